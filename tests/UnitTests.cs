/*
 * Runs unit control in the match scene, through clicks on "Unidades", "Grupos", "Camara", "Pausa"
 * and "INICIO" and through taps added to Host.Touches. The tests follow stock counters such as
 * Arqueros and Carpintero as units deploy into field counters such as Play1 and Play3, and as
 * recruiting or retreating destroys the clones and returns them to stock. Other checks read
 * NavMeshAgent destinations, the target statics a tap sets, distances covered over simulated
 * seconds, and wood gained from gathering.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>Deploy and recall, command groups, gather and retreat, in the example's match scene.</summary>
public class UnitTests : World
{
    public UnitTests()
    {
        LoadCity();
    }

    static GameObject Find(string name) => GameObject.Find(name);
    static float Distance(GameObject a, GameObject b) => Vector3.Distance(a.transform.position, b.transform.position);

    /// <summary>A tap on the map where the world point (x, z) lies under the camera.</summary>
    static void Tap(float x, float z) =>
        Host.Touches.Add(new Touch { position = new Vector2(Screen.width / 2f + x, Screen.height / 2f + z), tapCount = 1, phase = TouchPhase.Began });

    [Fact]
    public void UnitsDeployBesideTheTownCentreAndReturnToStockWhenRecruited()
    {
        INICIO.Arqueros = 2;
        Host.Run(0.3f);
        // Deploying takes one archer from stock (Arqueros 2→1, Play1 1) and places an active clone
        // 9 to 18 units from CargaPlayers, at z below −9.
        Host.Click("Unidades", "aArquero");
        var archer = Find("Player Archer(Clone)");
        Assert.True(archer.activeSelf);
        Assert.InRange(Distance(archer, Find("CargaPlayers")), 9, 18);
        Assert.True(archer.transform.position.z < -9);
        Assert.Equal((1, 1), (INICIO.Arqueros, INICIO.Play1));

        // AllArqueros deploys the whole remaining stock: Arqueros 0 and Play1 2.
        Host.Click("Unidades", "AllArqueros");
        Assert.Equal((0, 2), (INICIO.Arqueros, INICIO.Play1));
        Host.Frame();
        int counted = INICIO.DenominacionPlayer;
        Host.Click("Unidades", "aArquero");
        // With stock empty, aArquero changes nothing, not even DenominacionPlayer.
        Assert.Equal((2, counted), (INICIO.Play1, INICIO.DenominacionPlayer));

        Host.Run(0.3f);
        // RECLUTAR sets Recluta and Bar 4. Within five seconds both archers are back in stock and
        // their clones are destroyed.
        Host.Click("INICIO", "RECLUTAR");
        Assert.Equal((true, 4), (INICIO.Recluta, INICIO.Bar));
        Host.Run(5);
        Assert.Equal((2, 0), (INICIO.Arqueros, INICIO.Play1));
        Assert.Null(Find("Player Archer(Clone)"));

        (INICIO.Recluta, INICIO.Bar) = (false, 0);
        // With Bar at 0, RECLUTAR does not set Recluta.
        Host.Click("INICIO", "RECLUTAR");
        Assert.False(INICIO.Recluta);

        (INICIO.Carpintero, INICIO.Arqueros, counted) = (1, 0, INICIO.DenominacionPlayer);
        // Of these five clicks, only AldeanoCarpintero changes the counts (Carpintero 1→0,
        // DenominacionPlayer +1). Arquero adds nothing while Arqueros is 0.
        foreach (var button in new[] { "AldeanoCarpintero", "Bola", "Bola", "Arquero", "Bola" }) Host.Click("Camara", button);
        Assert.Equal((0, counted + 1), (INICIO.Carpintero, INICIO.DenominacionPlayer));
        Assert.True(Find("Aldeano Carpintero(Clone)").activeSelf);
    }

    [Fact]
    public void ATappedTargetCallsItsGroupAndAPausedGroupHolds()
    {
        var groups = Make("Grupos").AddComponent<Grupos>();
        (groups.hq, groups.X, groups.NoTocar) = (new[] { Make("G1"), Make("G2"), Make("G3"), Make("G4") }, Make("X"), Make("NoTocar", active: false));
        var stop = Make("Stop (2)").AddComponent<BtnDefen>();
        (stop.Stop, stop.Play) = (Make("StopBtn"), Make("PlayBtn", active: false));
        Make("Pausa").AddComponent<EsperaIMagen>();
        Host.Run(0.3f);
        INICIO.DenominacionPlayer = 0;
        // With DenominacionPlayer at 0, choosing group 2 sets GRUPOS to 2 but leaves SelecUnity
        // false. Once an archer is deployed, the same click sets it true.
        Host.Click("Grupos", "Grupo2");
        Assert.Equal((2, false), (INICIO.GRUPOS, INICIO.SelecUnity));

        INICIO.Arqueros = 1;
        Host.Click("Unidades", "aArquero");
        Host.Run(0.2f);
        var archer = Find("Player Archer(Clone)");
        Host.Click("Grupos", "Grupo2");
        Assert.True(INICIO.SelecUnity);
        INICIO.GrupoPausa2 = true;
        var target = Find("Estructura");
        // The tap at (0, −60) lands on "Estructura": it becomes ObjetivoTemporal and the tap
        // clears the group's pause flag. In one second the archer then closes in by more than 3
        // units.
        Tap(0, -60);
        Host.Frame();
        Assert.Equal(target, INICIO.ObjetivoTemporal);
        Assert.False(INICIO.GrupoPausa2);
        float before = Distance(archer, target);
        Host.Run(1);
        Assert.True(Distance(archer, target) < before - 3);

        // stopArmas2 sets GrupoPausa2 again. After 0.3 seconds the archer stays within 0.01 units
        // for a full second, and BtnDefen has swapped to showing Play instead of Stop.
        Host.Click("Pausa", "stopArmas2");
        Assert.True(INICIO.GrupoPausa2);
        Host.Run(0.3f);
        var held = archer.transform.position;
        Host.Run(1);
        Assert.True(Vector3.Distance(held, archer.transform.position) < 0.01f);
        Assert.True(stop.Play.activeSelf);
        Assert.False(stop.Stop.activeSelf);
    }

    [Fact]
    public void AMinerSentForIronTakesTheIronNearItWhateverGoldLiesAround()
    {
        // The iron (tag "Rubble") and the gold (tag "Oro") sit at mirrored x. With HERRERO 1, the
        // miner's agent heads exactly to the iron's position.
        var iron = At(Make("Hierro", tag: "Rubble"), 10, 0, 20);
        At(Make("Oro2", tag: "Oro"), -10, 0, 20);
        (INICIO.Minero, INICIO.HERRERO) = (1, 1);
        Host.Run(0.3f);
        Host.Click("Unidades", "aMinero");
        Host.Run(0.2f);
        Assert.Equal(iron.transform.position, Find("Aldeano Mina(Clone)").GetComponent<NavMeshAgent>().destination);
    }

    [Fact]
    public void ACarpenterSentToATreeGathersAndRetreatsIntoStock()
    {
        var far = At(Make("Arbol2", tag: "Arbol"), -45, 0, 30);
        // The tree gets a collider so that the tap below can hit it, and an EnergiaConstruccion
        // marked as wood with 30 energy.
        far.AddComponent<BoxCollider>().size = new Vector3(8, 8, 8);
        var node = far.AddComponent<EnergiaConstruccion>();
        (node.Madera, node.Energia, node.BarraTodo, node.Barra) = (true, 30, Make("BarraTodo", far), Make("Barra", far));
        Host.Run(0.3f);
        Host.Click("Unidades", "aCarpintero");
        Host.Run(0.2f);
        var carpenter = Find("Aldeano Carpintero(Clone)");
        Assert.Equal((0, 1), (INICIO.Carpintero, INICIO.Play3));

        Host.Click("Camara", "SELECCIONArbol");
        Assert.True(INICIO.SelecUnity2);
        // After SELECCIONArbol, a tap at the tree's x and z sets ArbolTemporal and sends the
        // carpenter's agent to the tree's position.
        Tap(-45, 30);
        Host.Frame();
        Assert.Equal(far, INICIO.ArbolTemporal);
        Assert.Equal(far.transform.position, carpenter.GetComponent<NavMeshAgent>().destination);
        int wood = INICIO.Wood;
        Host.Run(15);
        Assert.True(Distance(carpenter, far) < 5);
        // After 15 seconds the carpenter is within 5 units of the tree, and Wood has risen by 1
        // plus CARPINTERO.
        Assert.Equal(wood + 1 + INICIO.CARPINTERO, INICIO.Wood);

        (INICIO.Wood, INICIO.AlmacenGeneral) = (64, 65);
        var axe = At(Make("ARMAM"), -45, 0, 30);
        axe.AddComponent<BoxCollider>();
        Host.Frame();
        axe.SetActive(false);
        Host.Frame();
        // With Wood 64 and AlmacenGeneral 65, one frame with ARMAM active at the tree and then
        // deactivating it leaves Wood at 66. Reactivating it adds nothing more.
        Assert.Equal(66, INICIO.Wood);
        axe.SetActive(true);
        Host.Frame();
        Assert.Equal(66, INICIO.Wood);

        Host.Click("INICIO", "HUIR");
        Assert.True(INICIO.HUIRs);
        Host.Run(15);
        // HUIR sends the carpenter back: within 15 seconds the clone is destroyed and Carpintero
        // 1, Play3 0 are restored. A second HUIR clears HUIRs, sets HUIRstop and drops
        // ArbolTemporal.
        Assert.Null(Find("Aldeano Carpintero(Clone)"));
        Assert.Equal((1, 0), (INICIO.Carpintero, INICIO.Play3));
        Host.Click("INICIO", "HUIR");
        Assert.Equal((false, true), (INICIO.HUIRs, INICIO.HUIRstop));
        Assert.Null(INICIO.ArbolTemporal);
    }
}
