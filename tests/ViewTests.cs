/*
 * Loads the match scene, takes its INICIO component for panel and camera references, and calls
 * handlers by name to check game speed, panels that freeze and restore time, camera switching,
 * zoom, the joystick, billboards, rotators, a line renderer and the map position. The speed chosen
 * early on (2) is what the later menu closes are expected to restore, so the order of the steps
 * matters.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Game speed and panels; cameras and view, in the example's match scene.</summary>
public class ViewTests : World
{
    readonly INICIO inicio;

    public ViewTests()
    {
        LoadCity();
        Host.Frame();
        inicio = GameObject.Find("INICIO").GetComponent<INICIO>();
    }

    void Click(string method) => Host.Click("INICIO", method);

    [Fact]
    public void SpeedCyclesAndMenusFreezeAndRestoreTimeAndPanelsOpenAndClose()
    {
        // x1 cycles the speed 1→2→3→1. The fourth click leaves it at 2, the value that the later
        // closes restore.
        Click("x1");
        Assert.Equal(2, Time.timeScale);
        Click("x1");
        Assert.Equal(3, Time.timeScale);
        Click("x1");
        Assert.Equal(1, Time.timeScale);
        Click("x1");

        // Opening the citadel sets timeScale to 0. Closing it restores 2, the speed chosen before,
        // not 1.
        Click("CiudadelaOn");
        Assert.Equal((0f, true, true), (Time.timeScale, INICIO.CIUDADELA, inicio.Ciudadela.activeSelf));
        Click("CiudadelaOff");
        Assert.Equal((2f, false, false), (Time.timeScale, INICIO.CIUDADELA, inicio.Ciudadela.activeSelf));

        // Most handlers use the panel's own name, but TRADE answers to "Trades", SalirPartida to
        // "SalidaPart" and ArquerosF to "Arquero".
        foreach (var (panel, name) in new[] { (inicio.MejorasUnidades, "MejorasUnidades"), (inicio.MejorasCentroCiudad, "MejorasCentroCiudad"),
            (inicio.MejorasCuarteles, "MejorasCuarteles"), (inicio.MejorasAserra, "MejorasAserra"), (inicio.MejorasMina, "MejorasMina"),
            (inicio.MejorasAlmacen, "MejorasAlmacen"), (inicio.TRADE, "Trades"), (inicio.SalirPartida, "SalidaPart"), (inicio.ArquerosF, "Arquero") })
        {
            Click(name + "On");
            Assert.True(panel.activeSelf, name);
            Click(name + "Off");
            Assert.False(panel.activeSelf, name);
        }
        // The trade panel freezes time only after a frame has run. Closing it restores 2.
        Click("TradesOn");
        Host.Frame();
        Assert.Equal(0f, Time.timeScale);
        Click("TradesOff");
        Assert.Equal(2f, Time.timeScale);

        var features = Make("Features").AddComponent<Features>();
        features.hf = Enumerable.Range(0, 15).Select(i => Make("hf" + i, active: false)).ToArray();
        // FeaturesCentro7 toggles hf[11] on and then off. FeaturesCerrar deactivates the Features
        // object itself.
        Host.Click("Features", "FeaturesCentro7");
        Assert.True(features.hf[11].activeSelf);
        Host.Click("Features", "FeaturesCentro7");
        Assert.False(features.hf[11].activeSelf);
        Host.Click("Features", "FeaturesCerrar");
        Assert.False(features.gameObject.activeSelf);

        var help = Make("Ayuda");
        help.AddComponent<ar>();
        INICIO.Centros = true;
        Time.timeScale = 0;
        // Closing help hides it, clears Centros, and turns timeScale 0 back to the chosen 2.
        Host.Click("Ayuda", "Cerrar");
        Assert.Equal((false, false, 2f), (help.activeSelf, INICIO.Centros, Time.timeScale));
        var error = Make("Avisos").AddComponent<eh>();
        error.Error = Make("Error");
        Host.Click("Avisos", "OK");
        Assert.False(error.Error.activeSelf);

        Click("Exit");
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void CamerasSwitchZoomTogglesTheStickPansAndBillboardsFaceTheCamera()
    {
        // Of the four cameras, MapasCam activates those at indexes 1 and 3, and CityCam those at 0
        // and 2.
        Click("MapasCam");
        Assert.Equal(new[] { false, true, false, true }, inicio.CAMARAS.Select(c => c.activeSelf));
        Click("CityCam");
        Assert.Equal(new[] { true, false, true, false }, inicio.CAMARAS.Select(c => c.activeSelf));

        var animator = inicio.ZOOMx.GetComponent<Animator>();
        // ZOOMxx toggles: the first click shows ZoomMenos, sets ZOOM and Estados 1. The second
        // click shows ZoomMas, clears ZOOM and sets Estados 2.
        Click("ZOOMxx");
        Assert.Equal((false, true, true, 1), (inicio.ZoomMas.activeSelf, inicio.ZoomMenos.activeSelf, INICIO.ZOOM, animator.integers["Estados"]));
        Click("ZOOMxx");
        Assert.Equal((true, false, false, 2), (inicio.ZoomMas.activeSelf, inicio.ZoomMenos.activeSelf, INICIO.ZOOM, animator.integers["Estados"]));

        var bola = At(Make("BOLA"), -200, 0, 300);
        var moves = Make("Stick").AddComponent<Moves>();
        (moves.BOLA, moves.ctrl) = (bola.transform, moves.gameObject.AddComponent<TouchController>());
        Host.Stick.Held = true;
        // Just holding the stick, with no direction, moves the ball from (−200, 300) to (−148,
        // 278) in one frame.
        Host.Frame();
        Assert.Equal((-148f, 278f), (bola.transform.position.x, bola.transform.position.z));
        // Pointing the stick at (0, 1) moves z by −100 × 0.02 = −2 in one frame, from 278 to 276.
        // Releasing the stick leaves it there.
        Host.Stick.Vec = new Vector2(0, 1);
        Host.Frame();
        Assert.Equal(278 - 100 * 0.02f, bola.transform.position.z, 3);
        Host.Stick.Held = false;
        Host.Frame();
        Assert.Equal(278 - 100 * 0.02f, bola.transform.position.z, 3);

        GameObject.Find("CamINICIO").transform.position = new Vector3(5, 0, 7);
        GameObject.Find("Camara").GetComponent<Toque>().BOLA = bola.transform;
        // MueveBolaCero puts the ball at CamINICIO's position, (5, 0, 7).
        Host.Click("Camara", "MueveBolaCero");
        Assert.Equal(new Vector3(5, 0, 7), bola.transform.position);

        At(Make("CAMVision"), 10, 30, 0);
        var sign = Make("Cartel");
        sign.AddComponent<LookAt>();
        Host.Frame();
        // With CAMVision at (10, 30, 0) and the sign at the origin, LookAt turns the sign so that
        // its forward axis points along +x (x 1, z 0).
        var facing = sign.transform.rotation.Rotate(Vector3.forward);
        Assert.Equal(1f, facing.x, 3);
        Assert.Equal(0f, facing.z, 3);

        var spinner = Make("Giro").AddComponent<rotater>();
        spinner.xSpeed = 90;
        var tilted = Make("Inclinado");
        tilted.AddComponent<Rotar>();
        var line = Make("Linea");
        line.transform.localPosition = new Vector3(4, 0, 2);
        var alinea = line.AddComponent<Alinea>();
        (alinea.OBJ, alinea.s) = (At(Make("Extremo"), 8, 0, 6), 2);
        line.AddComponent<LineRenderer>();
        Host.Frame();
        // In one frame, xSpeed 90 turns the spinner only slightly (w between 0.99 and 0.9999), and
        // Rotar sets the y quaternion component to −0.414.
        Assert.InRange(spinner.transform.rotation.w, 0.99f, 0.9999f);
        Assert.Equal(-0.414f, tilted.transform.rotation.y);
        // Alinea divides both ends by s = 2: the line's local position (4, 0, 2) gives (2, 0, 1),
        // and OBJ at (8, 0, 6) gives (4, 0, 3).
        Assert.Equal((new Vector3(2, 0, 1), new Vector3(4, 0, 3)), (line.GetComponent<LineRenderer>().positions[0], line.GetComponent<LineRenderer>().positions[1]));

        (PositionMap.X, PositionMap.Y) = (30, 40);
        var map = Make("Mapa");
        map.AddComponent<RectTransform>();
        map.AddComponent<PositionMap>();
        Host.Run(0.5f);
        // Within half a second, PositionMap copies its static X and Y into INICIO.PosicionMap.
        Assert.Equal((30f, 40f), (INICIO.PosicionMap.x, INICIO.PosicionMap.y));
    }
}
