/*
 * Tests the name and flag menus, the score file and the ranking screens. A typed name is offered
 * only past a length and is copied to INICIO on OK. The score file, named from the player's name,
 * points and flag, is written, written again and deleted under the data path. The ranking scenes
 * load or reset depending on which files exist. The last tests feed a text list into
 * GeneradorPaneles to build sorted rows with badges and flags, and drive ListarJugadores, which
 * copies scores into PlayerPrefs up to the Cirilla cutoff.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Name and flag; the score file and the ranking list.</summary>
public class RankingTests : World
{
    /// <summary>
    /// Creates an object, under the parent when one is given, carrying a UI Text component.
    /// </summary>
    static GameObject WithText(string name, GameObject parent = null)
    {
        var g = Make(name, parent);
        g.AddComponent<Text>();
        return g;
    }

    [Fact]
    public void ATypedNameBecomesThePlayersNameOnOkAndTheMenuShowsStart()
    {
        var menu = Make("Menu").AddComponent<MENUOn>();
        (menu.StartBTN, menu.Names, menu.FTPList) = (Make("Start", active: false), Make("Names", active: false), Make("FTPList", active: false));
        var field = Make("NameField", menu.Names);
        var input = field.AddComponent<InputField>();
        input.inputField = field.AddComponent<UnityEngine.UI.InputField>();
        input.nameDisplay = WithText("Typed", field).GetComponent<Text>();
        input.OK = Make("OK", menu.Names, active: false);
        Host.Run(0.3f);
        // After 0.3 s the names panel is expected to be showing.
        Assert.True(menu.Names.activeSelf);

        (input.inputField.text, input.nameDisplay.text) = ("Al", "Al");
        Host.Frame();
        Assert.False(input.OK.activeSelf);
        // Two letters leave OK hidden, and the field is expected to cap input at 12 characters.
        Assert.Equal(12, input.inputField.characterLimit);

        // Typing Anabel one letter at a time brings OK up by the sixth letter, while MiPlayerON
        // stays - until the name is accepted.
        for (int n = 1; n <= 6; n++)
        {
            (input.inputField.text, input.nameDisplay.text) = ("Anabel".Substring(0, n), "Anabel".Substring(0, n));
            Host.Frame();
        }
        Assert.True(input.OK.activeSelf);
        Assert.True(menu.Names.activeSelf);
        Assert.Equal("-", INICIO.MiPlayerON);

        // Aceptar copies the typed name to INICIO.MiPlayerON, requests a save, hides the names
        // panel and shows the start button.
        Host.Click("NameField", "Aceptar");
        Host.Frame();
        Assert.Equal("Anabel", INICIO.MiPlayerON);
        Assert.True(INICIO.Salvar);
        Assert.True(menu.StartBTN.activeSelf);
        Assert.False(menu.Names.activeSelf);

        INICIO.Salvar = false;
        Make("Banderas").AddComponent<FLAG>();
        // Flag7 sets FLAG to 7 and again requests a save.
        Host.Click("Banderas", "Flag7");
        Assert.Equal(7, INICIO.FLAG);
        Assert.True(INICIO.Salvar);
    }

    [Fact]
    public void TheScoreFileIsWrittenSavedAgainAndRemoved()
    {
        (INICIO.MiPlayerON, INICIO.Puntos, INICIO.FLAG) = ("Ana", 40, 3);
        // The expected file name puts the name, points and flag into the form {name@points$flag},
        // giving {Ana@40$3} here.
        string file = Path.Combine(dataPath, "Pmaore1", "{Ana@40$3}");
        var user = Make("Usuario");
        user.AddComponent<TextMesh>();
        user.AddComponent<GetUser>();
        var score = Make("Score").AddComponent<PuntoCPlayer>();
        score.UPloader2 = Make("UPloader2", active: false);
        Host.Run(0.2f);
        Assert.True(File.Exists(file));
        Assert.True(score.UPloader2.activeSelf);
        // Within 0.2 s the file exists, the upload object is shown and GetUser writes the same
        // string into its TextMesh.
        Assert.Equal("{Ana@40$3}", user.GetComponent<TextMesh>().text);

        File.Delete(file);
        Make("Rank").AddComponent<SalvaRank>();
        Host.Run(0.1f);
        // SalvaRank recreates the deleted file within 0.1 s, and BorraTemp then deletes it again.
        Assert.True(File.Exists(file));

        Make("Borra").AddComponent<BorraTemp>();
        Host.Run(0.2f);
        Assert.False(File.Exists(file));

        INICIO.Puntos = 0;
        Make("Score0").AddComponent<PuntoCPlayer>().UPloader2 = Make("UP0", active: false);
        var borra = Make("Borra0").AddComponent<BorraTemp>();
        Host.Run(0.2f);
        Assert.Empty(Directory.GetFiles(Path.Combine(dataPath, "Pmaore1")));
        // With zero points the score folder is expected to be empty, and BorraTemp destroys its
        // own object.
        Assert.True(borra == null);
    }

    [Fact]
    public void TheRankingScenesLoadAndLoadRankRemovesItsFile()
    {
        foreach (var scene in new[] { "0", "1", "2" }) Host.RegisterScene(scene, () => { });
        Directory.CreateDirectory(Path.Combine(dataPath, "Raore2"));
        File.WriteAllText(Path.Combine(dataPath, "Raore2", "maore2.sys"), "");
        Make("Rank").AddComponent<LoadRank>();
        Host.Frame();
        // With the maore2.sys file present, LoadRank loads scene 2 and deletes the file.
        Assert.Equal("2", Application.loadedLevelName);
        Assert.False(File.Exists(Path.Combine(dataPath, "Raore2", "maore2.sys")));

        Make("Boton").AddComponent<ranload2>();
        Host.Click("Boton", "Rank");
        Host.Frame();
        // ranload2's Rank button loads scene 1.
        Assert.Equal("1", Application.loadedLevelName);
    }

    [Fact]
    public void TheRankingMenusResetAndExitWhereTheScoreFolderIsMissingOrHoldsAScore()
    {
        Host.RegisterScene("0", () => { });
        string folder = Path.Combine(dataPath, "Pmaore1");
        INI.MiPlayerON = "Ana";
        Make("Ini").AddComponent<INI>();
        Host.Click("Ini", "Reset");
        Host.Frame();
        // Reset with no score folder clears INI.MiPlayerON and loads scene 0.
        Assert.Null(INI.MiPlayerON);
        Assert.Equal("0", Application.loadedLevelName);

        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "Pmaore1.sys"), "");
        File.WriteAllText(Path.Combine(folder, "{Ana@40$3}"), "");
        var ini = Make("Ini").AddComponent<INI>();
        Host.Click("Ini", "Reset");
        // With the folder present, Reset deletes it at once, and the INI object is gone the next
        // frame.
        Assert.False(Directory.Exists(folder));
        Host.Frame();
        Assert.True(ini == null);

        Make("Salir").AddComponent<Exit2>();
        Host.Click("Salir", "Exit");
        Assert.True(Host.QuitRequested);

        Host.QuitRequested = false;
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "{Ana@40$3}"), "");
        Host.Click("Salir", "Exit");
        Assert.False(Directory.Exists(folder));
        // Exit requests quit whether or not the folder exists, and when the folder holds a score
        // file it deletes the folder too.
        Assert.True(Host.QuitRequested);
    }

    /// <summary>A ranking row as the scene has it: texts, badges and a flag.</summary>
    static GameObject Row()
    {
        var row = Make("Row");
        row.AddComponent<Image>();
        row.AddComponent<Animator>().enabled = false;
        var pos = row.AddComponent<PlayerPos>();
        (pos.Master, pos.Gold, pos.Silver, pos.Bronce) = (Make("Master", row, active: false), Make("Gold", row, active: false), Make("Silver", row, active: false), Make("Bronce", row, active: false));
        (pos.postext, pos.playtext, pos.scoretext) = (WithText("Pos", row), WithText("Player", row), WithText("Score", row));
        (pos.postext2, pos.playtext2, pos.scoretext2) = (WithText("Pos2", row), WithText("Player2", row), WithText("Score2", row));
        var flag = Make("Flag", row);
        flag.AddComponent<Image>();
        var f = flag.AddComponent<FlagRankin>();
        // Twenty-nine sprites named flag0 to flag28 let each row's flag be checked by sprite name.
        // TITUL gets the row's player text.
        f.Flags = Enumerable.Range(0, 29).Select(i => new Sprite { name = "flag" + i }).ToArray();
        f.TITUL = pos.playtext;
        return Host.Prefab(row);
    }

    /// <summary>
    /// Returns the Pos, Player or Score text of a row. Any other child name falls back to Pos, and
    /// a row without PlayerPos yields null.
    /// </summary>
    static string Text(Transform row, string child) => row.gameObject.GetComponent<PlayerPos>() is PlayerPos p
        ? ((child == "Player" ? p.playtext : child == "Score" ? p.scoretext : p.postext).GetComponent<Text>().text) : null;

    [Fact]
    public void TheListBecomesRowsInScoreOrderAndNadaShowsTheNotice()
    {
        INICIO.MiPlayerON = "Cy";
        INICIO.FLAG = 9;
        var list = Make("FTPList");
        var mesh = list.AddComponent<TextMesh>();
        // With Nada as the list text, the Vacio notice is expected to be active and no rows are
        // created.
        mesh.text = "Nada";
        list.AddComponent<ad>();
        list.AddComponent<GetLists>().a = Make("Vacio", active: false);
        var panels = Make("Paneles").AddComponent<GeneradorPaneles>();
        panels.objetoAInstanciar = Row();
        Host.Run(0.3f);
        Assert.True(GameObject.Find("Vacio") != null);
        Assert.Empty(panels.transform.children);

        // Entries across braces and a newline become rows sorted by score: Ana 50, Cy 35, Bob 20.
        // Ana gets Master and Cy gets Gold. Cy's row shows flag9 rather than the 0 in its entry,
        // which matches INICIO.FLAG, since Cy is MiPlayerON.
        mesh.text = "{Bob@20$1}{Ana@50$2}\n{Cy@35$0}";
        Host.Run(0.3f);
        Assert.False(GameObject.Find("Vacio") != null);
        var rows = panels.transform.children;
        Assert.Equal(new[] { "Ana", "Cy", "Bob" }, rows.Select(r => Text(r, "Player")));
        Assert.Equal(new[] { "50", "35", "20" }, rows.Select(r => Text(r, "Score")));
        Assert.Equal(new[] { "1", "2", "3" }, rows.Select(r => Text(r, "Pos")));
        Assert.Equal(new[] { true, false, false }, rows.Select(r => r.gameObject.GetComponent<PlayerPos>().Master.activeSelf));
        Assert.True(rows[1].gameObject.GetComponent<PlayerPos>().Silver.activeSelf == false && rows[1].gameObject.GetComponent<PlayerPos>().Gold.activeSelf);
        Assert.Equal(new[] { "flag2", "flag9", "flag1" }, rows.Select(r => r.children.Single(c => c.name == "Flag").gameObject.GetComponent<Image>().sprite.name));
        // The local player's rank is 2, and only that row's animator is enabled.
        Assert.Equal(2, INICIO.RankingPos);
        Assert.True(rows[1].gameObject.GetComponent<Animator>().enabled);
        Assert.False(rows[0].gameObject.GetComponent<Animator>().enabled);
    }

    [Fact]
    public void ListarJugadoresListsTheScoresUpToCirilla()
    {
        (INICIO.Limit, INICIO.Puntaje, INICIO.Punto, INICIO.escala) = (3, new[] { 5, 7, 9 }, new int[3], 1.4f);
        INICIO.Posi = new[] { new Vector3(1, 2, 3), new Vector3(4, 5, 6), new Vector3(7, 8, 9) };
        PlayerPrefs.SetInt("Cirilla", 8);
        var list = Make("Lista").AddComponent<ListarJugadores>();
        list.Updating = Host.Prefab(Make("Entrada"));
        Host.Run(0.4f);
        // With Cirilla at 8, scores 5 and 7 are listed and 9 is not, so Cantidad is 2 and no
        // punt[2] is written. posi values are stored as text.
        Assert.Equal(2, PlayerPrefs.GetInt("Cantidad"));
        Assert.Equal((5, 7), (PlayerPrefs.GetInt("punt[0]"), PlayerPrefs.GetInt("punt[1]")));
        Assert.Equal(("4", 2), (Host.Prefs["posi[1].x"], PlayerPrefs.GetInt("Punto[1]")));
        Assert.False(Host.Prefs.ContainsKey("punt[2]"));
        Assert.Equal(1f, GameObject.Find("Entrada(Clone)").transform.localScale.x, 3);

        PlayerPrefs.SetInt("Cirilla", 5);
        Host.Prefs.Remove("Cantidad");
        Make("Lista2").AddComponent<ListarJugadores>().Updating = list.Updating;
        Host.Run(0.4f);
        // With Cirilla lowered to 5, only the score 5 is listed, so a score equal to the cutoff is
        // still counted.
        Assert.Equal(1, PlayerPrefs.GetInt("Cantidad"));
    }
}
