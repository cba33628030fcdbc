/*
 * Exercises whole fights in the city scene. LoadMission registers and loads a scene that builds
 * the city plus a mission castle with its own enemy prefab. Deploy loads the plain city and places
 * a unit through the Unidades buttons. Hit simulates a weapon contact by placing a collider on a
 * target for one frame and then destroying it. The tests read INICIO's static counters, the
 * castle's timer text and object lifetimes to check countdowns, waves, damage, deaths, mission
 * completion and leaving the city. Static INICIO fields are always set before the action that
 * reads them.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>Fights, enemy waves and the end of a mission, in the example's match scene.</summary>
public class MissionTests : World
{
    /// <summary>
    /// Assigned inside the Escena1 builder, so it refers to the castle built by the most recent
    /// LoadMission.
    /// </summary>
    EnergiaConstruccion castle;

    /// <summary>
    /// Builds an enemy tagged Finish with a 2-unit box, an agent, an animator and EnemigoBeta. Its
    /// bar sits under BarraTodo, its selection marker starts hidden, and it is returned as a prefab
    /// for Instantiate or for SoldadoENE.
    /// </summary>
    static GameObject EnemyPrefab()
    {
        var e = Make("Enemigo", tag: "Finish");
        e.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
        e.AddComponent<NavMeshAgent>();
        e.AddComponent<Animator>();
        var en = e.AddComponent<EnemigoBeta>();
        en.BarraTodo = Make("BarraTodo", e);
        en.Barra = Make("Barra", en.BarraTodo);
        en.OBJETIVO = Make("Select", e, active: false);
        en.EXPLO = Host.Prefab(Make("Explosion"));
        return Host.Prefab(e);
    }

    /// <summary>"Escena1": the match scene with the mission's objective, a castle 40 units away.</summary>
    void LoadMission(float energy = 1000)
    {
        // Ciudad is registered as well, so the later scene changes back to the city have a
        // builder.
        Host.RegisterScene("Ciudad", Ciudad.Build);
        Host.RegisterScene("Escena1", () =>
        {
            Ciudad.Build();
            var g = At(Make("Castillo", tag: "Construction"), 0, 0, 40);
            g.AddComponent<BoxCollider>().size = new Vector3(10, 10, 10);
            castle = g.AddComponent<EnergiaConstruccion>();
            (castle.OBJETIVOMision, castle.Edificio, castle.Energia) = (true, true, energy);
            castle.BarraTodo = Make("BarraTodo", g);
            castle.Barra = Make("Barra", castle.BarraTodo);
            (castle.ARMAS, castle.OBJETIVO, castle.EXPLO) = (Make("Armas", g), Make("Select", g, active: false), Host.Prefab(Make("Explosion")));
            castle.Timer = Make("Timer", g);
            castle.Timer.AddComponent<TextMesh>();
            castle.SoldadoENE = new[] { EnemyPrefab() };
        });
        Host.Load("Escena1");
    }

    /// <summary>
    /// The weapon collider is created at the target's exact position and left for one frame so
    /// contact callbacks fire. It is then destroyed, and a second frame runs so the removal has
    /// taken effect before the caller asserts. The name passed in is the weapon name the target
    /// sees, which is how the tests choose ARMA, ARMAEne or the explosive ball.
    /// </summary>
    static GameObject Hit(string weapon, GameObject target)
    {
        var w = At(Make(weapon), target.transform.position.x, target.transform.position.y, target.transform.position.z);
        w.AddComponent<BoxCollider>();
        Host.Frame();
        Object.Destroy(w);
        Host.Frame();
        return w;
    }

    /// <summary>
    /// Reads the castle timer's current text.
    /// </summary>
    string Clock => castle.Timer.GetComponent<TextMesh>().text;

    [Fact]
    public void TheCountdownRunsThenTheWaveSpawnsItsSoldiersAndTheMatchGoesOn()
    {
        LoadMission();
        Host.Run(3.1f);
        // After 3.1 s the clock reads 9:57, which fits a countdown from 10:00.
        Assert.Equal("9:57", Clock);

        // One hit followed by 2 s takes the clock from 9:57 to 9:07. That is 50 seconds gone where
        // plain waiting accounts for only 2, so the hit is expected to cut the countdown.
        Hit("ARMA", castle.gameObject);
        Host.Run(2);
        Assert.Equal("9:07", Clock);
        // Frames are stepped until STATES leaves 0, with at most 3000 steps so that a stalled
        // countdown cannot loop forever.
        for (int i = 0; i < 3000 && INICIO.STATES == 0; i++) Host.Frame();
        Assert.Equal(1, INICIO.STATES);
        Host.Run(0.1f);
        Assert.Equal("", Clock);
        var soldier = GameObject.Find("Enemigo(Clone)");
        var offset = soldier.transform.position - castle.transform.position;
        // The spawned soldier is expected 12 to 15 units from the castle, measured on the ground
        // plane with the y part dropped.
        Assert.InRange(Vector3.Distance(new Vector3(offset.x, 0, offset.z), default), 12, 15);
        Assert.Equal(0, castle.MaximoGenerado);
        Assert.False(INICIO.Reset);
        // ENEMIGOS is captured after the wave, so the final assert shows that twelve more seconds
        // of play add no further soldiers.
        int spawned = INICIO.ENEMIGOS;

        INICIO.Arqueros = 1;
        Host.Click("Unidades", "aArquero");
        var archer = GameObject.Find("Player Archer(Clone)");
        Host.Run(0.1f);
        var from = archer.transform.position;
        // With ObjetivoTemporal set to the castle, the archer is expected to move more than one
        // unit within a second.
        INICIO.ObjetivoTemporal = castle.gameObject;
        Host.Run(1);
        Assert.True(Vector3.Distance(archer.transform.position, from) > 1);
        Host.Run(12);
        Assert.Equal(spawned, INICIO.ENEMIGOS);
    }

    [Fact]
    public void AnEnemyGoesForADeployedUnitAndDiesUnderItsWeapons()
    {
        LoadCity();
        INICIO.Arqueros = 1;
        INICIO.Sword = 2;
        Host.Run(0.3f);
        Host.Click("Unidades", "aArquero");
        Host.Run(0.2f);
        var archer = GameObject.Find("Player Archer(Clone)");
        Assert.Equal("Target", archer.tag);

        // The enemy is placed 25 units along x from the archer and is expected to close at least
        // 10 units within 3 seconds.
        var enemy = Object.Instantiate(EnemyPrefab(), archer.transform.position + new Vector3(25, 0, 0), Quaternion.identity).GetComponent<EnemigoBeta>();
        int enemies = INICIO.ENEMIGOS, left = INICIO.ObjetivoEnemigos, score = INICIO.Puntos;
        float start = Vector3.Distance(enemy.transform.position, archer.transform.position);
        Host.Run(3);
        Assert.True(Vector3.Distance(enemy.transform.position, archer.transform.position) < start - 10);

        Hit("ARMA", enemy.gameObject);
        // One ARMA hit with Sword at 2 is expected to leave the enemy at 2 energy, written as 5 -
        // 1 - 2. The second hit destroys the enemy and leaves an explosion clone.
        Assert.Equal(5 - 1 - 2, enemy.Energia);
        Hit("ARMA", enemy.gameObject);
        Assert.True(enemy == null);
        Assert.NotNull(GameObject.Find("Explosion(Clone)"));
        // A kill lowers ENEMIGOS and ObjetivoEnemigos by one each and raises Puntos by one.
        Assert.Equal((enemies - 1, left - 1, score + 1), (INICIO.ENEMIGOS, INICIO.ObjetivoEnemigos, INICIO.Puntos));
    }

    [Fact]
    public void AFallenObjectiveEndsTheMissionAndItsUnitsAreBanked()
    {
        LoadMission(energy: 1);
        INICIO.Guerreros = 1;
        Host.Run(0.3f);
        Host.Click("Unidades", "aGuerrero");
        Host.Run(0.2f);
        Assert.Equal(0, INICIO.Guerreros);

        int standing = INICIO.ENEMIGOSRestar, scanned = INICIO.Denominacion;
        Hit("ARMA", castle.gameObject);
        // Destroying the objective lowers both ENEMIGOSRestar and Denominacion by exactly one.
        Assert.Equal((standing - 1, scanned - 1), (INICIO.ENEMIGOSRestar, INICIO.Denominacion));
        var panel = GameObject.Find("INICIO").GetComponent<INICIO>().MisionOK;
        Assert.False(panel.activeSelf);
        // The mission panel stays hidden at first, then within 1.1 s it appears and timeScale
        // drops to 0.
        Host.Run(1.1f);
        Assert.True(panel.activeSelf);
        Assert.Equal(0, Time.timeScale);

        Host.Click("INICIO", "MissionOKs");
        // Confirming returns the deployed warrior to Guerreros, sets NIVEL to 1 and requests a
        // save. After one more second the city is reloaded and the save file exists under the data
        // path.
        Assert.Equal((1, 1f), (INICIO.Guerreros, INICIO.NIVEL));
        Assert.True(INICIO.Salvar);
        Host.Run(1);
        Assert.Equal("Ciudad", Application.loadedLevelName);
        Assert.True(File.Exists(Path.Combine(dataPath, "Potk9", "Potk9.sys")));
    }

    [Fact]
    public void LeavingTheCityCountsAFailureBanksTheUnitsAndReloads()
    {
        INICIO.Arqueros = 1;
        var archer = Deploy("aArquero", "Player Archer(Clone)");
        (INICIO.Abandonos2, INICIO.CENTROCIUDAD) = (5, 2);
        Host.Click("INICIO", "Ciudad");
        // Leaving banks the archer back to 1, clears Abandonos2 from 5 to 0, sets CENTROCIUDAD
        // from 2 to 1 and zeroes Play1. The archer is gone once the city reloads.
        Assert.Equal((1, 0, 1f, 0), (INICIO.Arqueros, INICIO.Abandonos2, INICIO.CENTROCIUDAD, INICIO.Play1));
        Host.Run(1);
        Assert.True(archer == null);
        Assert.Equal("Ciudad", Application.loadedLevelName);
    }

    // ---- the damage and death rules the fights rest on ----

    GameObject Deploy(string button, string name)
    {
        LoadCity();
        Host.Run(0.3f);
        Host.Click("Unidades", button);
        Host.Run(0.2f);
        return GameObject.Find(name);
    }

    [Fact]
    public void AnExplosiveBallLowersAShieldedUnitAndAKilledArcherLeavesNoCount()
    {
        (INICIO.Arqueros, INICIO.Shield) = (2, 12);
        var archer = Deploy("aArquero", "Player Archer(Clone)").GetComponent<PlayerBeta>();
        archer.Energia = 20;
        Hit("ARMABolaEXP(Clone)", archer.gameObject);
        Assert.Equal(14, archer.Energia);

        INICIO.Shield = 0;
        archer.Energia = 1;
        // Play1 counts the deployed archer, so killing it with shield 0 and energy 1 is expected
        // to bring the count back to 0.
        Assert.Equal(1, INICIO.Play1);
        Hit("ARMAEne", archer.gameObject);
        Assert.True(archer == null);
        Assert.Equal(0, INICIO.Play1);
    }

    [Fact]
    public void ATowerGetsItsBonusOnce()
    {
        // With TOWER at 1 and Torre set on the prefab, the instantiated copy is expected to read
        // 10 energy after 0.1 s.
        INICIO.TOWER = 1;
        var tower = Make("TowerW1");
        tower.AddComponent<Animator>();
        tower.AddComponent<PlayerBeta>().Torre = true;
        var copy = Object.Instantiate(Host.Prefab(tower), default, Quaternion.identity).GetComponent<PlayerBeta>();
        Host.Run(0.1f);
        Assert.Equal(10, copy.Energia);
    }

    [Fact]
    public void AGathererLeavesTheWoodModeAloneAndTakesTheBerryBushItTouches()
    {
        INICIO.Recolector = 1;
        var gatherer = Deploy("aRecolector", "Aldeano Recolector(Clone)");
        // Setting SelecUnity2 while a gatherer is deployed is expected to leave the flag set after
        // a frame.
        INICIO.SelecUnity2 = true;
        Host.Frame();
        Assert.True(INICIO.SelecUnity2);

        // With ALMACEN at 1, a Bayas-tagged bush dropped onto the gatherer becomes its navigation
        // destination.
        INICIO.ALMACEN = 1;
        Host.Frame();
        var bush = At(Make("Arbusto", tag: "Bayas"), gatherer.transform.position.x, gatherer.transform.position.y, gatherer.transform.position.z);
        bush.AddComponent<BoxCollider>();
        Host.Run(0.1f);
        Assert.Equal(bush.transform.position, gatherer.GetComponent<NavMeshAgent>().destination);
    }

    [Fact]
    public void AnExplosiveBallTakesElevenFromABuilding()
    {
        // Deploy is used here only to load the city. No object is named none, so the returned
        // value is ignored.
        Deploy("aArquero", "none");
        var centre = GameObject.Find("CargaPlayers").GetComponent<ConstrucPlayer>();
        float before = centre.Energia;
        Hit("ARMABolaEXP(Clone)", centre.gameObject);
        Assert.Equal(before - 11, centre.Energia);
    }

    [Fact]
    public void AnEnemyTouchedByASecondUnitTakesItAsTarget()
    {
        Deploy("aArquero", "none");
        // The enemy stands far from the city units. A first Target touches it for one frame and
        // moves 30 units away, then a second Target arrives, and the enemy's destination is
        // expected to be the second one's position.
        var enemy = Object.Instantiate(EnemyPrefab(), new Vector3(100, 0, 100), Quaternion.identity);
        Host.Run(0.1f);
        var first = At(Make("Primero", tag: "Target"), 100, 0, 101);
        first.AddComponent<BoxCollider>();
        Host.Frame();
        first.transform.position = new Vector3(130, 0, 100);
        var second = At(Make("Segundo", tag: "Target"), 100, 0, 99);
        second.AddComponent<BoxCollider>();
        Host.Run(0.1f);
        Assert.Equal(second.transform.position, enemy.GetComponent<NavMeshAgent>().destination);
    }
}
