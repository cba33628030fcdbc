/*
 * Builds marker objects and buildings through World's helpers, sets INICIO's static counters and
 * resources, then drives the scene with Host.Run, Host.Frame or Host.Click on a shop button, and
 * checks where clones were placed, how the counters moved and whether a building was destroyed.
 */
using UnityEngine;
using Xunit;

/// <summary>Towers and buildings appear at their markers; buildings' energy and levels.</summary>
public class BuildingTests : World
{
    [Fact]
    public void TowersTakeTheFirstFreeMarkerAndBuildingsAppearOnceBuilt()
    {
        LoadCity();
        var tower = Host.Prefab(Make("Torre"));
        var store = Host.Prefab(Make("Almacen"));
        // Four tower markers at x = 10, 20, 30 and 40 share one prefab; with TORRE1 at 1 the
        // single clone is expected on the first marker, at (10, 0, 50).
        for (int i = 1; i <= 4; i++) At(Make($"Tower ({i})"), 10 * i, 0, 50).AddComponent<GenerarTower>().TORRE = tower;
        At(Make("ALMACEN"), -30, 0, 50).AddComponent<GenerarTower>().TORRE = store;
        INICIO.TORRE1 = 1;
        Host.Run(0.3f);
        Assert.Equal(new Vector3(10, 0, 50), GameObject.Find("Torre(Clone)").transform.position);
        Assert.Equal(1, INICIO.TORRE1);

        (INICIO.Wood, INICIO.Iron, INICIO.Gold) = (470, 270, 135);
        // After the purchase Wood - 50 is expected to be 0, so Wood ends at 50 and the tower took
        // 420 of the 470; TORRE2 becomes 1 while TORRE3 stays 0.
        Host.Click("Tienda", "COMPRATORRES");
        Host.Frame();
        Assert.Equal((1, 0, 0), (INICIO.TORRE2, INICIO.TORRE3, INICIO.Wood - 50));
        Assert.False(INICIO.GeneTOWER);

        Host.Click("Tienda", "CompraAlmacen");
        Host.Frame();
        Assert.Equal(new Vector3(-30, 0, 50), GameObject.Find("Almacen(Clone)").transform.position);
        Assert.Equal((1, false), (INICIO.Almacx, INICIO.GeneTOWER2));
        GameObject.Find("Almacen(Clone)").name = "Construido";
        INICIO.GeneTOWER2 = true;
        Host.Frame();
        Assert.Null(GameObject.Find("Almacen(Clone)"));
    }

    [Fact]
    public void ABuildingGrowsWithTheTownCentreAndADestroyedOneKeepsItsLevelAside()
    {
        (INICIO.CENTROCIUDAD, INICIO.ALMACEN) = (3, 2);
        var building = Make("AlmacenX");
        building.AddComponent<BoxCollider>();
        var b = building.AddComponent<ConstrucPlayer>();
        (b.Edificio, b.BarraTodo, b.Barra, b.WacthTower) = (true, Make("BarraTodo", building), Make("Barra", building), Make("Vigia", active: false));
        // CENTROCIUDAD 3 and ALMACEN 2 are set before the building exists; after 0.1 s its energy
        // is expected to be 105 and the watchtower, created inactive, to be switched on.
        b.EXPLO = Host.Prefab(Make("Explosion"));
        Host.Run(0.1f);
        Assert.Equal(5 + 25 * 4, b.Energia);
        Assert.True(b.WacthTower.activeSelf);

        b.Energia = 1;
        // With energy at 1, an object named ARMAEne carrying a collider is placed at (0, 4.4, 0),
        // and one frame later ALM is expected at 2 and ALMACEN at 0.
        At(Make("ARMAEne"), 0, 4.4f, 0).AddComponent<BoxCollider>();
        Host.Frame();
        Assert.Equal((2, 0), (INICIO.ALM, INICIO.ALMACEN));
        // The overloaded == is true for a destroyed object, so this detects the destruction even
        // though the variable still holds the reference.
        Assert.True(building == null);
    }
}
