/*
 * Creates named HUD widgets, attaches the script under test to each, sets INICIO's static values
 * and runs a frame, then reads back the shown text, colour, sprite or active flag. The sprite
 * arrays are named s0, s1 and so on, so a sprite's name gives the index a script picked. The
 * market fact instead fires button handlers through Host.Click and checks the resources, the
 * warning panels and Time.timeScale.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The HUD follows INICIO's values every frame.</summary>
public class HudTests : World
{
    /// <summary>
    /// Returns the component through GetComponent after adding it, so the test holds the same
    /// instance the scripts will find on that object.
    /// </summary>
    static T Widget<T>(string name) where T : Component, new()
    {
        var g = Make(name);
        g.AddComponent<T>();
        return g.GetComponent<T>();
    }

    /// <summary>
    /// Each sprite is named after its index, so an assert on the name checks which entry of the
    /// array was chosen.
    /// </summary>
    static Sprite[] Sprites(int n) => Enumerable.Range(0, n).Select(i => new Sprite { name = "s" + i }).ToArray();

    [Fact]
    public void TextsColoursSpritesAndObjectsFollowTheState()
    {
        LoadCity();
        var wood = GameObject.Find("WOOD");
        wood.AddComponent<ColorMax>();
        // Five bars named Bar (1) to Bar (5); with Bar at 3 the first three are expected to have a
        // green channel of 1 and the last two 0.
        var bars = Enumerable.Range(1, 5).Select(i => Widget<Image>($"Bar ({i})")).ToArray();
        foreach (var b in bars) b.gameObject.AddComponent<BAR>();
        var x1 = Widget<Image>("X1").gameObject.AddComponent<CambiaSprite>();
        x1.Sprites = Sprites(3);
        var tower = Widget<SpriteRenderer>("TOWER").gameObject.AddComponent<CambiaSprite>();
        tower.Sprites = Sprites(6);
        var tc = Widget<SpriteRenderer>("TC (1)").gameObject.AddComponent<Ciudadela>();
        var tc2 = Widget<SpriteRenderer>("TC (2)").gameObject.AddComponent<Ciudadela>();
        tc.Spr = tc2.Spr = Sprites(4);
        var ajusta = Make("Ajusta").AddComponent<Ajusta>();
        ajusta.fo = Enumerable.Range(0, 8).Select(i => Make("fo" + i)).ToArray();
        var selec = Make("SelecUnit (2)").AddComponent<EsperaIMagen>();
        selec.a = Make("Marca", active: false);
        // A first frame runs with the default state, before the values under test are set.
        Host.Frame();

        (INICIO.Gold, INICIO.Wood, INICIO.Arqueros, INICIO.Carpintero, INICIO.Population, INICIO.Bar) = (40, 0, 2, 1, 5, 3);
        (INICIO.X1, INICIO.TOWER, INICIO.CENTROCIUDAD, INICIO.Carp, INICIO.SelecUnity3) = (2, 3, 2, 1, true);
        Host.Frame();
        // RESTO is expected to read 3/5 and Units to be 3, with Arqueros 2, Carpintero 1 and
        // Population 5.
        Assert.Equal(("40", "0", "3/5", "65"), (Text("GOLD"), Text("WOOD"), Text("RESTO"), Text("Alma")));
        Assert.Equal(3, INICIO.Units);
        // Wood 0 is expected to turn the WOOD text red, Wood 30 orange (1, 0.7, 0) and Wood 65 red
        // again.
        Assert.Equal(new Color(1, 0, 0, 1), wood.GetComponent<Text>().color);
        Assert.Equal(new[] { 1f, 1f, 1f, 0f, 0f }, bars.Select(b => b.color.g));
        // The sprite index need not equal the value: TOWER 3 shows s2 here and TOWER 0 shows s5
        // later, while the two town-centre icons, sharing one array with CENTROCIUDAD 2, show s1
        // and s2.
        Assert.Equal(("s2", "s2", "s1", "s2"), (x1.GetComponent<Image>().sprite.name, tower.GetComponent<SpriteRenderer>().sprite.name,
            tc.GetComponent<SpriteRenderer>().sprite.name, tc2.GetComponent<SpriteRenderer>().sprite.name));
        // Of the checked entries 7, 2, 3 and 4, only fo[2] is expected on at first; after Play1 is
        // set to 1, fo[7] is expected on as well.
        Assert.Equal(new[] { false, true, false, false }, new[] { 7, 2, 3, 4 }.Select(i => ajusta.fo[i].activeSelf));
        Assert.True(selec.a.activeSelf);

        (INICIO.Wood, INICIO.TOWER, INICIO.Play1, INICIO.SelecUnity3) = (30, 0, 1, false);
        Host.Frame();
        Assert.Equal(new Color(1, 0.7f, 0, 1), wood.GetComponent<Text>().color);
        Assert.Equal("s5", tower.GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(ajusta.fo[7].activeSelf);
        Assert.False(selec.a.activeSelf);
        INICIO.Wood = 65;
        Host.Frame();
        Assert.Equal(new Color(1, 0, 0, 1), wood.GetComponent<Text>().color);
    }

    [Fact]
    public void LabelsPricesAndIconsFollowTheirValues()
    {
        var space = Widget<Text>("CantidadEspacio");
        space.gameObject.AddComponent<Cantidad>();
        var price = Widget<Text>("Price");
        price.gameObject.AddComponent<PRICES>();
        var store = Widget<Text>("PreciosAlmacen");
        store.gameObject.AddComponent<Barraca>();
        var goal = Widget<Text>("Objetivos");
        goal.gameObject.AddComponent<Obetiv>();
        var origin = Widget<TextMesh>("Origen");
        var copy = Widget<TextMesh>("Copia");
        copy.gameObject.AddComponent<CopiaTexto>().Origen = origin.gameObject;
        var camp = Widget<SpriteRenderer>("Campamento").gameObject.AddComponent<CampSprite>();
        camp.Spr = Sprites(9);
        var flag = Widget<SpriteRenderer>("Bandera").gameObject.AddComponent<Banderas>();
        flag.Sprites = Sprites(29);
        var abandon = Make("Abandonar").AddComponent<Abandonar2>();
        abandon.a = Make("BotonAbandonar");
        var arms = Make("Armas").AddComponent<Armados>();
        arms.Armas = new[] { Make("A1", active: false), Make("A2", active: false), Make("A3", active: false), Make("A4", active: false) };
        var saved = Make("Salvado").AddComponent<Salvado>();
        saved.Save = Make("Disco", active: false);
        var name = Widget<Text>("Nombre").gameObject.AddComponent<Nombre>();
        name.nameDisplay = name.GetComponent<Text>();
        var loading = Make("Cameo").AddComponent<Cameo>();
        loading.Cam = Make("CamCarga", active: false);
        var icon = Make("Abandonar6");
        icon.AddComponent<Niveles>();
        var icon2 = Make("Abandonar5");
        icon2.AddComponent<Niveles>();

        (INICIO.AlmacenGeneral, INICIO.NIVEL, INICIO.TradeMejora, INICIO.ObjetivoEnemigos, INICIO.CAMP, INICIO.FLAG) = (100, 16, 20, 7, 8, 28);
        (origin.text, INIs.Nuevo, INICIO.MiPlayerON, INICIO.Carg, INICIO.Abandonos2) = ("hola", true, "Ana", true, 1);
        // One frame updates every label at once, so all the values set above are checked together
        // against their expected outputs.
        Host.Frame();
        Assert.Equal(("727", "100", "33", "7"), (space.text, price.text, store.text, goal.text));
        // CopiaTexto is expected to copy the origin's "hola", and CAMP 8 and FLAG 28 pick the last
        // sprites of arrays of 9 and 29.
        Assert.Equal(("hola", "s8", "s28", "Ana"), (copy.text, camp.GetComponent<SpriteRenderer>().sprite.name, flag.GetComponent<SpriteRenderer>().sprite.name, name.nameDisplay.text));
        Assert.True(abandon.a.activeSelf && saved.Save.activeSelf && loading.Cam.activeSelf);
        // With the state above, only the first two of the four weapons are expected to be active.
        Assert.Equal(new[] { true, true, false, false }, arms.Armas.Select(a => a.activeSelf));
        // Both icons carry Niveles, but at NIVEL 16 only Abandonar6 is expected to be destroyed;
        // the overloaded == tells a destroyed object from a live one.
        Assert.True(icon == null);
        Assert.True(icon2 != null);

        (INICIO.NIVEL, INIs.Nuevo, INICIO.Carg) = (0, false, false);
        // Clearing NIVEL, Nuevo and Carg is expected to hide, on the very next frame, the three
        // indicators that were shown above.
        Host.Frame();
        Assert.False(abandon.a.activeSelf || saved.Save.activeSelf || loading.Cam.activeSelf);
    }

    static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    [Fact]
    public void TheMarketTradesAtItsPricesAndHoldsTheGamePaused()
    {
        LoadCity();
        Host.Click("INICIO", "TradesOn");
        Host.Frame();
        // Opening the market is expected to pause the game by setting Time.timeScale to 0.
        Assert.Equal(0, Time.timeScale);
        var market = GameObject.Find("Mercado").GetComponent<Comercio>();

        (INICIO.Gold, INICIO.Wood, INICIO.AlmacenGeneral, INICIO.TradeMejora) = (150, 10, 200, 5);
        Host.Click("Mercado", "CompraMadera");
        // The first purchase is expected to take Gold from 150 to 50 and Wood from 10 to 95, that
        // is 100 gold for 85 wood with TradeMejora 5.
        Assert.Equal((50, 95), (INICIO.Gold, INICIO.Wood));
        // A second purchase with only 50 gold is expected to fail, show NoMoney and leave Wood at
        // 95.
        Host.Click("Mercado", "CompraMadera");
        Assert.True(market.NoMoney.activeSelf);
        Assert.Equal(95, INICIO.Wood);

        (INICIO.Gold, INICIO.Wood) = (100, 150);
        // With 100 gold but Wood at 150 and AlmacenGeneral 200, the purchase is expected to be
        // refused with NoSpace, leaving Gold and Wood unchanged.
        Host.Click("Mercado", "CompraMadera");
        Assert.True(market.NoSpace.activeSelf);
        Assert.Equal((100, 150), (INICIO.Gold, INICIO.Wood));

        INICIO.Baya = 120;
        // Selling berries is expected to take Baya from 120 to 5 and bring Gold from 100 to 200.
        Host.Click("Mercado", "VendeBaya");
        Assert.Equal((200, 5), (INICIO.Gold, INICIO.Baya));
        // A frame after trading is expected to keep the game paused and GoldTrade showing 200.
        Host.Frame();
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("200", Text("GoldTrade"));

        // Closing the market is expected to restore timeScale 1 and remove the Mercado object by
        // the next frame.
        Host.Click("Mercado", "Cerrar");
        Host.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.Null(GameObject.Find("Mercado"));
    }
}
