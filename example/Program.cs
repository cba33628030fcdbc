/*
 * Drives one match of "Ciudad" from the command line. The arguments become a list of clicks sorted
 * by time, a starting stock is set, and Host loads the scene. The loop then steps fixed 0.02 s
 * frames, delivering each click just before the first frame whose time has reached it. It prints
 * the HUD once per second of frames and stops early if the game asks to quit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for a match: loads "Ciudad", runs its frames and delivers the clicks given as
/// object:method@second, as a button's onClick would. Usage: Example [seconds] [object:method@second ...]
/// </summary>
public static class Program
{
    const float Step = 0.02f;

    public static void Main(string[] args)
    {
        // The first argument sets the length only if it parses as a number. Otherwise, as with no
        // arguments, the run lasts 12 seconds.
        float seconds = args.Length > 0 && float.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var s) ? s : 12;
        var clicks = args.Where(a => a.Contains(':')).ToList();
        if (clicks.Count == 0)
            clicks = new List<string> { "Tienda:CompraCarpintero@1", "Unidades:aCarpintero@2", "Tienda:CompraAlmacen@3", "INICIO:TradesOn@4", "Mercado:CompraMadera@5", "Mercado:Cerrar@5", "Unidades:aArquero@6", "INICIO:x1@8" };
        var plan = clicks.Select(c =>
        {
            var at = c.Split('@');
            var call = at[0].Split(':');
            // A click without "@" is timed at 0, so it goes out before the first frame.
            return (obj: call[0], method: call[1], time: at.Length > 1 ? float.Parse(at[1], CultureInfo.InvariantCulture) : 0f);
        }).OrderBy(c => c.time).ToList();

        Host.DataPath = Path.Combine(Path.GetTempPath(), "game-example");
        Directory.CreateDirectory(Host.DataPath);
        Console.WriteLine("persistentDataPath: " + Host.DataPath);
        // a stock to trade and build with, as a saved game would bring
        INICIO.Gold = 200; INICIO.Wood = 60; INICIO.Iron = 30; INICIO.Baya = 60; INICIO.Arqueros = 2;
        Host.RegisterScene("Ciudad", Ciudad.Build);
        Host.Load("Ciudad");

        // With the default 12 s this gives 600 frames, and a HUD line every 50.
        int frames = (int)Math.Round(seconds / Step), perSecond = (int)Math.Round(1 / Step);
        for (int f = 1; f <= frames && !Host.QuitRequested; f++)
        {
            float now = f * Step;
            while (plan.Count > 0 && plan[0].time <= now)
            {
                Console.WriteLine($"  click {plan[0].obj}:{plan[0].method}");
                Host.Click(plan[0].obj, plan[0].method);
                plan.RemoveAt(0);
            }
            Host.Frame(Step);
            // now counts frames times Step, not Time.timeScale, so the printed second follows the
            // frame count even after a click changes the speed.
            if (f % perSecond == 0) Console.WriteLine($"{now,4:0}s  {Hud()}");
        }
        string save = Path.Combine(Host.DataPath, "Potk9", "Potk9.sys");
        Console.WriteLine("save file: " + save + (File.Exists(save) ? "" : " (not written in this run)"));
    }

    static string Text(string name) => GameObject.Find(name)?.GetComponent<Text>()?.text;

    static string Hud() =>
        $"gold {Text("GOLD")}  wood {Text("WOOD")}  iron {Text("IRON")}  berries {Text("BAYA")}  units {Text("RESTO")}  storage {Text("Alma")}  | " +
        $"level {INICIO.NIVEL}  score {INICIO.Puntos}  out: {INICIO.Play1} soldiers {INICIO.Play3} villagers  speed x{Time.timeScale}" +
        (GameObject.Find("NoMoney") ? "  [NoMoney]" : "") + (GameObject.Find("NoPopul") ? "  [NoPopul]" : "");
}
