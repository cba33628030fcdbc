/*
 * Builds a small match scene with an INICIO component, a citadel and one tagged node of each kind,
 * then runs half a second. It checks that each node's tag is rewritten and the node lands in the
 * matching INICIO target list, that the match flag is set and that the troop totals are copied.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A match scene starts.</summary>
public class MatchStartTests : World
{
    /// <summary>
    /// Each node carries an EnergiaConstruccion with both bar children assigned, and sits at its
    /// own x position.
    /// </summary>
    static GameObject Node(string name, string tag, float x)
    {
        var g = At(Make(name, tag: tag), x, 0, 0);
        var e = g.AddComponent<EnergiaConstruccion>();
        e.BarraTodo = Make("BarraTodo", g);
        e.Barra = Make("Barra", g);
        return g;
    }

    [Fact]
    public void TheSceneIsScannedAndTheTroopsCounted()
    {
        var inicio = Make("INICIO").AddComponent<INICIO>();
        inicio.Ciudadela = Make("Ciudadela");
        Make("CargaPlayers");
        var site = Node("Site", "Construction", 10);
        var rubble = Node("Rubble", "Rubble", 20);
        var oro = Node("Oro", "Oro", 30);
        var arbol = Node("Arbol", "Arbol", 40);
        var bush = Node("Bush", "Bush", 50);
        INICIO.Arqueros = 3; INICIO.Caballero = 2; INICIO.Cannon = 1;

        Host.Run(0.5f);

        Assert.Equal(new[] { "Finish", "Gain", "Gold", "Madera", "Bayas" }, new[] { site, rubble, oro, arbol, bush }.Select(g => g.tag));
        Assert.Contains(site, INICIO.Objetivo);
        Assert.Contains(rubble, INICIO.ObjetivoRecursos);
        Assert.Contains(arbol, INICIO.ObjetivoRecursos2);
        Assert.Contains(bush, INICIO.ObjetivoRecursos3);
        Assert.Contains(oro, INICIO.ObjetivoRecursos4);
        Assert.True(INICIO.START);
        Assert.Equal(5, INICIO.ENEMIGOS);
        Assert.Equal((3, 2, 1), (INICIO.ArquerosT, INICIO.CaballeroT, INICIO.CannonT));
        // The citadel object is expected to be switched off once the scene scan has run.
        Assert.False(inicio.Ciudadela.activeSelf);
    }
}
