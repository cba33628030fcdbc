/*
 * Drives the menu flow from start to finish: level-gated map buttons, a click that starts an
 * asynchronous scene load with a progress bar, menu buttons that jump to other scenes, and a
 * loader that changes resolution before it loads. A second test checks timer-driven components
 * that show, hide and flip objects on schedule. Scenes are registered with builder callbacks
 * before they load, and Host.Run advances simulated time, so each assertion checks state at a
 * known moment.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Choose a map and load it; menu timers.</summary>
public class MenuTests : World
{
    [Fact]
    public void MapsUnlockUpToTheLevelAndTheChosenSceneLoadsWithItsProgress()
    {
        Host.RegisterScene("Escena3", () => Make("Mapa3"));
        // With NIVEL at 1, the assertion after the run expects exactly the first two of the four
        // map buttons to be switched on.
        INICIO.NIVEL = 1;
        var maps = Make("Mapas").AddComponent<Mapas>();
        maps.ir = Enumerable.Range(0, 4).Select(i => Make("ir" + i, active: false)).ToArray();
        Make("Botones").AddComponent<MAPASBtn>();
        var bar = Make("Barra").AddComponent<Barra>();
        bar.Fondos = Make("Fondos", active: false);
        var fill = Make("Relleno").AddComponent<Barreo>();
        // Jugador and Musica are checked again after the scene change, where both are expected to
        // survive while the bar object is destroyed.
        var kept = Make("Jugador");
        kept.AddComponent<PlayerloadLevel>();
        var music = Make("Musica");
        music.AddComponent<AudioSource>();
        music.AddComponent<musica>();
        Host.Run(2.1f);
        Assert.Equal(new[] { true, true, false, false }, maps.ir.Select(b => b.activeSelf));
        Assert.True(music.GetComponent<AudioSource>().isPlaying);

        // The click sets ENEMIGOS to 1 and the loading flag at once, but the async operation is
        // only expected after the next tick.
        Host.Click("Botones", "Mapa3");
        Assert.Equal((1, true), (INICIO.ENEMIGOS, INICIO.Carg));
        Host.Run(0.1f);
        Assert.NotNull(INICIO.async);
        Assert.Equal(0, bar.transform.localScale.x);
        Host.Frame();
        // One frame into the load, the bar and its fill both read a quarter scale and the backdrop
        // is shown.
        Assert.Equal((0.25f, 0.25f, true), (bar.transform.localScale.x, fill.transform.localScale.x, bar.Fondos.activeSelf));
        Host.Run(0.1f);
        Assert.Equal("Escena3", Application.loadedLevelName);
        Assert.True(bar == null);
        Assert.True(kept != null && music != null);

        // Escena3 is registered again with a builder that creates a Menus object, and the load on
        // the next line uses that builder.
        Host.RegisterScene("Escena3", () => Make("Menus").AddComponent<Menus>());
        Host.Load("Escena3");
        Host.Click("Menus", "MENU");
        Host.Run(0.3f);
        Assert.Equal("Ciudad", Application.loadedLevelName);
        Make("Botones").AddComponent<MAPASBtn>();
        Host.Click("Botones", "LISTAR");
        Host.Run(0.3f);
        Assert.Equal("List", Application.loadedLevelName);

        var load = Make("Cargador");
        load.AddComponent<Animator>();
        var l = load.AddComponent<Load>();
        (l.LOAD, l.Escene, l.Carg) = (true, "Ciudad", Make("Carg", active: false));
        // HD is set before the loader runs, so after 1.2 seconds the screen is expected at 568 by
        // 319, and the scene change follows within another 0.3 seconds.
        INICIO.HD = true;
        Host.Run(1.2f);
        Assert.Equal((568, 319), (Screen.width, Screen.height));
        Host.Run(0.3f);
        Assert.Equal("Ciudad", Application.loadedLevelName);
        Assert.True(kept != null);
    }

    [Fact]
    public void MenuObjectsAppearAndCycleOnTheirTimers()
    {
        var banner = Make("Banner").AddComponent<ActivaBanner>();
        (banner.A, banner.B, banner.Tiempo, banner.Tiempo2) = (Make("A", active: false), Make("B", active: false), 0.5f, 0.2f);
        var late = Make("Inter").AddComponent<ActivaIntersicial>();
        (late.A, late.Tiempo) = (Make("Anuncio", active: false), 0.3f);
        var analiti = Make("Analiti").AddComponent<ActivaAnaliti>();
        analiti.OBJ = Make("Panel", active: false);
        var tempo = Make("Tempo").AddComponent<Tempo>();
        tempo.a = Make("TempoA", active: false);
        var temporiador = Make("Temporiador").AddComponent<Temporiador>();
        (temporiador.a, temporiador.b) = (Make("Ta", active: false), Make("Tb", active: false));
        var espera = Make("Espera").AddComponent<Espera>();
        (espera.Cone, espera.Lista) = (Make("Cone", active: false), Make("Lista", active: false));
        var flip = Make("Flip");
        flip.AddComponent<SpriteRenderer>();
        flip.AddComponent<RotateSprite>();
        var done = Make("Done").AddComponent<Done>();
        var screen = Make("Pantalla").AddComponent<screen>();
        (screen.btn1, screen.btn2, screen.btn3) = (Make("b1"), Make("b2"), Make("b3"));
        // The static btn value 1 selects the second of the three screen buttons, so the first
        // frame expects only btn2 to be active.
        global::screen.btn = 1;

        Host.Frame();
        Assert.True(espera.Cone.activeSelf);
        Assert.Equal(new[] { false, true, false }, new[] { screen.btn1, screen.btn2, screen.btn3 }.Select(b => b.activeSelf));
        // Six frames are sampled because the flip alternates over time, and the test only requires
        // that both states appear, not a fixed period.
        var flips = Enumerable.Range(0, 6).Select(_ => { Host.Frame(); return flip.GetComponent<SpriteRenderer>().flipY; }).ToList();
        Assert.Contains(true, flips);
        Assert.Contains(false, flips);
        // By this point Espera is expected to have swapped its Cone object for its Lista object,
        // and Tempo's object is on.
        Assert.Equal((false, true, true), (espera.Cone.activeSelf, espera.Lista.activeSelf, tempo.a.activeSelf));
        Assert.False(late.A.activeSelf);
        Host.Run(0.2f);
        Assert.True(late.A.activeSelf && temporiador.a.activeSelf && temporiador.b.activeSelf);
        Assert.False(done.pas);
        Host.Run(0.1f);
        Assert.True(done.pas);
        Assert.False(banner.A.activeSelf);
        Host.Run(0.1f);
        Assert.True(banner.A.activeSelf && !banner.B.activeSelf);
        // The banner's first object comes on just after 0.5 s, then gives way to the second. After
        // that both go dark and the first returns, so the banner repeats a cycle.
        Host.Run(0.75f);
        Assert.True(!banner.A.activeSelf && banner.B.activeSelf && analiti.OBJ.activeSelf);
        Host.Run(0.35f);
        Assert.True(!banner.A.activeSelf && !banner.B.activeSelf);
        Host.Run(0.3f);
        Assert.True(banner.A.activeSelf);
    }
}
