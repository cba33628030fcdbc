/*
 * Tests the pieces of combat outside the units: projectiles that fly and burst, collision
 * cleaners, towers and launchers that fire prefabs on timers, doors driven by an animator integer,
 * and a player-side spawner with a delay. Each scenario is placed at its own x offset away from
 * the others. Solid gives each object a box collider at ground level and an optional tag.
 */
using UnityEngine;
using Xunit;

/// <summary>The parts of fights beside the units: projectiles, towers, doors, spawners.</summary>
public class ProjectileTests : World
{
    static GameObject Solid(string name, float x, float z, string tag = "Untagged")
    {
        var g = At(Make(name, tag: tag), x, 0, z);
        g.AddComponent<BoxCollider>();
        return g;
    }

    [Fact]
    public void ProjectilesFlyAndBurstOnTheirTargets()
    {
        var arrow = Solid("ARMAFlecha", 0, 0);
        // At speed 10 the arrow is expected at z 5 after 0.5 s and gone by 1.2 s, having reached
        // the Finish wall at z 12 and left a spark clone.
        arrow.AddComponent<Arrow>().Vel = 10;
        var burst = arrow.AddComponent<Deteccion>();
        burst.Party = Host.Prefab(Make("Chispas"));
        Solid("Muro", 0, 12, "Finish");
        Host.Run(0.5f);
        Assert.Equal(5, arrow.transform.position.z, 3);
        Host.Run(0.7f);
        Assert.True(arrow == null);
        Assert.NotNull(GameObject.Find("Chispas(Clone)"));

        var enemyShot = Solid("ARMAEne", 50, 0).AddComponent<Deteccion>();
        Solid("Roca", 50, 0);
        // An enemy shot survives touching an untagged rock but is destroyed once a Target-tagged
        // soldier overlaps it.
        Host.Frame();
        Assert.True(enemyShot != null);
        Solid("Soldado", 50, 0, "Target");
        Host.Frame();
        Assert.True(enemyShot == null);

        var fruit = Solid("Fruta", 100, 0, "Bayas");
        var cleaner = Solid("Limpia", 100, 0).AddComponent<LimpiaCol>();
        // The cleaner is expected to remove the overlapping Bayas fruit between 0.7 and 0.9 s, not
        // at once.
        Host.Run(0.7f);
        Assert.True(fruit != null);
        Host.Run(0.2f);
        Assert.True(fruit == null);

        var loose = Make("Suelto").AddComponent<BorraNoCOl>();
        var landed = Solid("Aterriza", 200, 0).AddComponent<BorraNoCOl>();
        landed.gameObject.AddComponent<Rigidbody>();
        Solid("Isla", 200, 0);
        // A BorraNoCOl with nothing to touch destroys itself within 0.2 s. The one touching the
        // island survives, sets Toc and loses its Rigidbody.
        Host.Run(0.2f);
        Assert.True(loose == null);
        Assert.True(landed != null && landed.Toc && landed.GetComponent<Rigidbody>() == null);
    }

    [Fact]
    public void TowersAimAtAPlayerUnitAndShootOnTheirTimer()
    {
        var unit = Solid("Soldado", 20, 0, "Target");
        (INICIO.ObjetivoPlayer[0], INICIO.DenominacionPlayer) = (unit, 1);
        var tower = Make("Torre");
        tower.AddComponent<Animator>();
        var look = tower.AddComponent<LookPerson>();
        (look.Objetivo, look.Shot) = (Host.Prefab(Make("Flecha")), true);
        Host.Frame();
        // The unit lies along +x, so after one frame the tower's forward is expected to point
        // along x, its animator is enabled and a first arrow exists.
        Assert.Equal(1f, tower.transform.rotation.Rotate(Vector3.forward).x, 3);
        Assert.True(tower.GetComponent<Animator>().enabled);
        Assert.NotNull(GameObject.Find("Flecha(Clone)"));
        Host.Run(1.2f);
        // Renaming the fired arrow lets Find tell it apart from the next clone, which is expected
        // within the following 0.2 s.
        GameObject.Find("Flecha(Clone)").name = "Disparada";
        Host.Run(0.2f);
        Assert.NotNull(GameObject.Find("Flecha(Clone)"));

        // With the unit moved 100 units away, no arrow is fired during the next 2 s.
        unit.transform.position = new Vector3(100, 0, 0);
        GameObject.Find("Flecha(Clone)").name = "Disparada";
        Host.Run(2);
        Assert.Null(GameObject.Find("Flecha(Clone)"));

        var launcher = Make("Lanzador").AddComponent<GeneraInter>();
        (launcher.Objetivo, launcher.MiraX, launcher.Shot) = (Host.Prefab(Make("Bola")), At(Make("Mira"), 0, 0, -10), true);
        Host.Frame();
        Assert.Equal(-1f, GameObject.Find("Bola(Clone)").transform.rotation.Rotate(Vector3.forward).z, 3);
        GameObject.Find("Bola(Clone)").name = "Lanzada";
        Host.Run(0.7f);
        Assert.Null(GameObject.Find("Bola(Clone)"));
        Host.Run(0.2f);
        Assert.NotNull(GameObject.Find("Bola(Clone)"));
    }

    [Fact]
    public void DoorsOpenForFinishUnitsExceptTheEnemyWallDoors()
    {
        var door = Solid("Puerta", 0, 0).AddComponent<Puerta>();
        door.a = door.gameObject.AddComponent<Animator>();
        var wall = Solid("Enemigo WallDoor", 50, 0).AddComponent<Puerta>();
        wall.a = wall.gameObject.AddComponent<Animator>();
        var unit = Solid("Unidad", 0, 0, "Finish");
        Host.Run(0.1f);
        // A Finish unit at the door sets Estados to 1, and moving it away returns the value to 0.
        // The door named Enemigo WallDoor never writes Estados, even with the unit on it.
        Assert.Equal(1, door.a.integers["Estados"]);
        unit.transform.position = new Vector3(50, 0, 0);
        Host.Run(0.1f);
        Assert.Equal(0, door.a.integers["Estados"]);
        Assert.False(wall.a.integers.ContainsKey("Estados"));
    }

    [Fact]
    public void APlayerSideSpawnerSendsOneSoldierAfterItsDelayAndTheSceneIsScannedAgain()
    {
        var inicio = Make("INICIO").AddComponent<INICIO>();
        inicio.Ciudadela = Make("Ciudadela");
        var camp = Solid("Campamento", 0, 0);
        var spawner = camp.AddComponent<EnergiaCPlayer>();
        (spawner.BarraTodo, spawner.Barra, spawner.OBJETIVO) = (Make("BarraTodo", camp), Make("Barra", camp), Make("Select", camp));
        (spawner.GENE, spawner.GENE2, spawner.TiempoGeneradoINI, spawner.TiempoGenerado) = (Host.Prefab(Make("Soldado")), Host.Prefab(Make("Jinete")), 1, 1);
        Host.Run(0.3f);
        int enemies = INICIO.ENEMIGOS;
        Host.Click("Campamento", "Genera");
        Host.Run(0.5f);
        Host.Click("Campamento", "Genera2");
        Host.Run(0.4f);
        Assert.Null(GameObject.Find("Soldado(Clone)"));
        Host.Run(0.2f);
        Assert.NotNull(GameObject.Find("Soldado(Clone)"));
        Assert.Null(GameObject.Find("Jinete(Clone)"));
        Assert.Equal(enemies + 1, INICIO.ENEMIGOS);
        Host.Frame();
        // A frame after the spawn, Reset is expected to read false.
        Assert.False(INICIO.Reset);
        Host.Run(2f);
        Assert.NotNull(GameObject.Find("Jinete(Clone)"));
    }
}
