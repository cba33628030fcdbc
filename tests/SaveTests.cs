/*
 * Drives the save component and the tutorial through simulated frames. Raising INICIO.Salvar or
 * INICIO.Cargar and running one frame makes the component on "Guardar" write or read a
 * line-per-value text file under the test's own data path, then clear the flag. The tests check
 * that values sit at fixed zero-based line indexes and come back on load, that a shortened file
 * still restores the early lines, and that loading with no save folder writes a fresh file. The
 * tutorial test steps through ten panels and checks that each step pauses time and advances
 * INICIO.Tuto.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The game is saved to Potk9.sys and loaded back; the tutorial.</summary>
public class SaveTests : World
{
    /// <summary>
    /// The path sits under dataPath, which World makes new for each test, so every test starts with
    /// no save folder.
    /// </summary>
    string File9 => Path.Combine(dataPath, "Potk9", "Potk9.sys");

    [Fact]
    public void EveryValueIsSavedAtItsLineAndLoadedBack()
    {
        Make("Guardar").AddComponent<PuntoControlS>();
        (INICIO.NIVEL, INICIO.Gold, INICIO.Wood, INICIO.CENTROCIUDAD, INICIO.Wizar, INICIO.MiPlayerON, INICIO.FLAG) = (4, 120, 33, 2, true, "Ana", 5);
        (INICIO.Magic, INICIO.GuerreroX, INICIO.BARRACAS, INICIO.TORRE4, INICIO.CARPINTERO, INICIO.PosicionMap) = (3, true, 2, 1, 2, new Vector2(12.5f, -7));
        // Lets the new component run its first frame before the save flag is raised.
        Host.Frame();
        INICIO.Salvar = true;
        Host.Frame();
        Assert.False(INICIO.Salvar);
        var lines = File.ReadAllLines(File9);
        // Indexes are zero-based, so lines[32] holds Gold ("120"), and PosicionMap is split across
        // two lines: x at 67 and y at 68.
        Assert.Equal(629, lines.Length);
        // The bool is written as "True" and the float as "12.5", so the file holds the values'
        // plain text forms.
        Assert.Equal(("4", "120", "33", "2", "True", "12.5", "-7"), (lines[31], lines[32], lines[33], lines[54], lines[60], lines[67], lines[68]));
        Assert.Equal(("Ana", "5", "3", "True", "2", "1"), (lines[82], lines[84], lines[85], lines[86], lines[87], lines[88]));

        (INICIO.NIVEL, INICIO.Gold, INICIO.Wood, INICIO.CENTROCIUDAD, INICIO.Wizar, INICIO.MiPlayerON, INICIO.FLAG) = (0, 0, 0, 0, false, "-", 0);
        (INICIO.Magic, INICIO.GuerreroX, INICIO.BARRACAS, INICIO.TORRE4, INICIO.CARPINTERO, PositionMap.X) = (0, false, 0, 0, 0, 0);
        // PositionMap.X was cleared above instead of INICIO.PosicionMap, because loading puts the
        // saved map x back into PositionMap.X, which the next assertions check.
        INICIO.Cargar = true;
        Host.Frame();
        Assert.False(INICIO.Cargar);
        // NIVEL and CENTROCIUDAD are compared as floats (4f, 2f), while the others are ints, a
        // bool and a string.
        Assert.Equal((4f, 120, 33, 2f, true, "Ana", 5), (INICIO.NIVEL, INICIO.Gold, INICIO.Wood, INICIO.CENTROCIUDAD, INICIO.Wizar, INICIO.MiPlayerON, INICIO.FLAG));
        Assert.Equal((3, true, 2, 1, 12.5f, 1), (INICIO.Magic, INICIO.GuerreroX, INICIO.BARRACAS, INICIO.TORRE4, PositionMap.X, INICIO.Aserrx));

        // Take(85) plus Skip(89) drops indexes 85 to 88, the lines that held Magic, GuerreroX,
        // BARRACAS and TORRE4, which leaves 625 lines.
        File.WriteAllLines(File9, lines.Take(85).Concat(lines.Skip(89)));
        Assert.Equal(625, File.ReadAllLines(File9).Length);
        (INICIO.Magic, INICIO.BARRACAS, INICIO.Gold) = (9, 9, 0);
        INICIO.Cargar = true;
        Host.Frame();
        // Gold at index 32 still loads as 120 from the shorter file, while Magic and BARRACAS keep
        // the 9s set just before.
        Assert.Equal((9, 9, 120), (INICIO.Magic, INICIO.BARRACAS, INICIO.Gold));
    }

    [Fact]
    public void WithNoFolderLoadingWritesAFreshSave()
    {
        Make("Guardar").AddComponent<PuntoControlS>();
        INICIO.Gold = 77;
        Host.Frame();
        // No save is made first, so the load finds no folder and instead writes a file with the
        // current values, putting Gold 77 at index 32.
        INICIO.Cargar = true;
        Host.Frame();
        Assert.False(INICIO.Cargar);
        Assert.Equal("77", File.ReadAllLines(File9)[32]);
    }

    [Fact]
    public void EachTutorialStepShowsOnceItsGoalIsMetAndPausesPlay()
    {
        GameObject[] panels = null;
        Host.RegisterScene("Escena1", () =>
        {
            var t = Make("Tutorial").AddComponent<Tutorial>();
            // The panels array is captured so the test can inspect the panels after the scene
            // builder has run.
            t.tutos = panels = Enumerable.Range(0, 10).Select(i => Make("Tuto" + i, active: false)).ToArray();
            // Adding ar to each panel gives the later clicks on "Tuto0" and the other panels a
            // CerrarTUTO handler to call.
            foreach (var p in t.tutos) p.AddComponent<ar>();
        });
        Host.Load("Escena1");
        Host.Run(2.9f);
        Assert.False(panels[0].activeSelf);
        // The first panel appears only between 2.9 and 3.1 seconds after the load. Showing it sets
        // timeScale to 0 and Tuto to 1.
        Host.Run(0.2f);
        Assert.Equal((true, 0f, 1), (panels[0].activeSelf, Time.timeScale, INICIO.Tuto));

        Host.Click("Tuto0", "CerrarTUTO");
        Assert.Equal(1, Time.timeScale);
        Host.Frame();
        Assert.False(panels[1].activeSelf);
        // Step 1 waits for any wood. Setting Wood to 1 shows panel 1 within a frame and moves Tuto
        // to 2.
        INICIO.Wood = 1;
        Host.Frame();
        Assert.Equal((true, 0f, 2), (panels[1].activeSelf, Time.timeScale, INICIO.Tuto));
        Host.Click("Tuto1", "CerrarTUTO");
        INICIO.CIUDADELA = true;
        Host.Frame();
        // CIUDADELA alone does not yet show panel 3. With Wood at 65, two frames show panels 2 and
        // 3, one step per frame, and Tuto reaches 4.
        Assert.False(panels[3].activeSelf);
        INICIO.Wood = 65;
        Host.Frame();
        Host.Frame();
        Assert.Equal((true, true, 4), (panels[2].activeSelf, panels[3].activeSelf, INICIO.Tuto));

        (INICIO.Baya, INICIO.Wood, INICIO.Iron) = (40, 150, 50);
        // With these resources, four frames advance four steps, to panel 7 and Tuto 8.
        for (int i = 0; i < 4; i++) Host.Frame();
        Assert.Equal((true, 8), (panels[7].activeSelf, INICIO.Tuto));
        INICIO.CIUDADELA = false;
        Host.Frame();
        Assert.Equal((true, 0f, 9), (panels[8].activeSelf, Time.timeScale, INICIO.Tuto));
        Host.Click("Tuto8", "CerrarTUTO");
        INICIO.Guerreros = 1;
        // Tuto moves to 10 at once, but panel 9 appears and time pauses only about two seconds
        // later.
        Host.Run(1.9f);
        Assert.Equal((false, 1f, 10), (panels[9].activeSelf, Time.timeScale, INICIO.Tuto));
        Host.Run(0.2f);
        Assert.Equal((true, 0f), (panels[9].activeSelf, Time.timeScale));

        Host.RegisterScene("Escena2", () => Make("Tutorial").AddComponent<Tutorial>().tutos = new[] { Make("Otro", active: false) });
        INICIO.Tuto = 0;
        Host.Load("Escena2");
        Time.timeScale = 1;
        Host.Run(4);
        // In Escena2, with Tuto back at 0 and a single panel, four seconds pass with time unpaused
        // and Tuto unchanged.
        Assert.Equal((1f, 0), (Time.timeScale, INICIO.Tuto));
    }
}
