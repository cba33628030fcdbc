/*
 * Loads the match scene, finds the DesactivaCompra component on "Tienda" and calls its purchase
 * handlers by name, the way the shop's buttons do. Each test sets resource statics, buys, and
 * checks the deducted costs, the raised counters, and the NoMoney or NoPopul panels that a
 * shortfall shows and the CerrarError handlers hide. It also drives AbandonarTerritorio, whose
 * "Os" handler lowers levels, requests a save and reloads "Ciudad", and whose "RESETEAR" handler
 * restores starting values.
 */
using UnityEngine;
using Xunit;

/// <summary>The shop's handlers, as its buttons call them in the match scene; abandon and reset.</summary>
public class ShopTests : World
{
    /// <summary>
    /// Kept for its NoMoney and NoPopul panels, which show whether a purchase failed.
    /// </summary>
    readonly DesactivaCompra shop;

    public ShopTests()
    {
        LoadCity();
        // One frame is run before the lookup, so the scene's components have started.
        Host.Frame();
        shop = GameObject.Find("Tienda").GetComponent<DesactivaCompra>();
    }

    void Buy(string what) => Host.Click("Tienda", what);

    [Fact]
    public void APurchaseSpendsScoresAndAppliesAndAShortfallShowsItsMessage()
    {
        (INICIO.Baya, INICIO.Gold) = (100, 50);
        // With 100 Baya and 50 Gold, CompraMago2 costs 60 Baya and 20 Gold (100−60=40, 50−20=30),
        // and raises Mago2, Mago2T and Puntos by one each.
        Buy("CompraMago2");
        Assert.Equal((40, 30, 1, 1, 1), (INICIO.Baya, INICIO.Gold, INICIO.Mago2, INICIO.Mago2T, INICIO.Puntos));
        Assert.False(shop.NoMoney.activeSelf);

        // Only 40 Baya are left, below the 60 needed, so the second purchase shows NoMoney and
        // leaves every value unchanged.
        Buy("CompraMago2");
        Assert.True(shop.NoMoney.activeSelf);
        Assert.Equal((40, 30, 1), (INICIO.Baya, INICIO.Gold, INICIO.Mago2));
        Buy("CerrarError");
        Assert.False(shop.NoMoney.activeSelf);

        (INICIO.Population, INICIO.Baya, INICIO.Gold) = (2, 1000, 1000);
        Host.Frame();
        // Resources are now ample, but after setting Population to 2 and running a frame, the
        // purchase fails on population: NoPopul shows and Mago2 stays 1.
        Buy("CompraMago2");
        Assert.True(shop.NoPopul.activeSelf);
        Assert.Equal(1, INICIO.Mago2);
        Buy("CerrarError2");
        Assert.False(shop.NoPopul.activeSelf);
    }

    [Fact]
    public void AnUpgradeChainStepsOneLevelAClickAndStopsAtTheTop()
    {
        (INICIO.Gold, INICIO.Iron) = (100000, 100000);
        // Each click raises Sword by 2. The first two clicks give 2 and 4.
        Buy("AmejoraEspada1");
        Assert.Equal(2, INICIO.Sword);
        Buy("AmejoraEspada1");
        Assert.Equal(4, INICIO.Sword);
        // Of these ten clicks only four take effect, stopping Sword at 12. One more click then
        // leaves both Sword and Gold unchanged.
        for (int i = 0; i < 10; i++) Buy("AmejoraEspada1");
        Assert.Equal(12, INICIO.Sword);
        int gold = INICIO.Gold;
        Buy("AmejoraEspada1");
        Assert.Equal((12, gold), (INICIO.Sword, INICIO.Gold));
    }

    [Fact]
    public void TownCentreTiersAndBuildingsRaiseTheirLevels()
    {
        (INICIO.Gold, INICIO.Wood, INICIO.Iron) = (10000, 10000, 10000);
        // From AlmacenGeneral 65, tier one adds 50 (to 115) and unlocks MEJOR and Archery. Tier
        // two adds 75 (to 190) and unlocks Pikeman.
        Buy("CompraCentroC");
        Assert.Equal((1f, 115, true, true), (INICIO.CENTROCIUDAD, INICIO.AlmacenGeneral, INICIO.MEJOR, INICIO.Archery));
        Buy("CompraCentroC2");
        Assert.Equal((2f, 190, true), (INICIO.CENTROCIUDAD, INICIO.AlmacenGeneral, INICIO.Pikeman));

        (INICIO.BARRACAS, INICIO.BAR, INICIO.CARPINTERO, INICIO.ASE, INICIO.ALMACEN, INICIO.ALM) = (1, 2, 1, 3, 0, 1);
        // Each building's level rises by its counter plus one, and the counter then resets:
        // BARRACAS 1+2+1=4, CARPINTERO 1+3+1=5, ALMACEN 0+1+1=2. The barracks purchase also sets
        // GeneTOWER2.
        Buy("CompraBarracas");
        Buy("CompraCarpinteros");
        Buy("CompraAlmacen");
        Assert.Equal((4, 0, 5, 0, 2, 0), (INICIO.BARRACAS, INICIO.BAR, INICIO.CARPINTERO, INICIO.ASE, INICIO.ALMACEN, INICIO.ALM));
        Assert.True(INICIO.GeneTOWER2);
    }

    [Fact]
    public void EachPurchaseTakesWhatItChecksAndCountsOnce()
    {
        (INICIO.Wood, INICIO.Iron) = (100, 100);
        // Storage space costs 21 Wood and 21 Iron and adds 99 to AlmacenGeneral, taking it from 65
        // to 164.
        Buy("ComporaEspacioAlmacen");
        Assert.Equal((100 - 21, 100 - 21, 65 + 99), (INICIO.Wood, INICIO.Iron, INICIO.AlmacenGeneral));
        (INICIO.Wood, INICIO.Iron) = (10, 10);
        // With only 10 of each, the purchase shows NoMoney and the capacity stays at 164.
        Buy("ComporaEspacioAlmacen");
        Assert.True(shop.NoMoney.activeSelf);
        Assert.Equal(164, INICIO.AlmacenGeneral);

        (INICIO.Population, INICIO.Baya, INICIO.Iron, INICIO.Wood, INICIO.Gold) = (50, 1000, 1000, 100, 1000);
        Buy("CompraCaballerox");
        Assert.Equal((1, 1), (INICIO.Caballero, INICIO.CaballeroT));
        int berries = INICIO.Baya;
        // A miner costs 25 Baya and 15 Wood (100−15=85). The upgrade below costs another 90 Baya
        // and 250 Gold, and sets Wizar.
        Buy("CompraMinero");
        Assert.Equal((berries - 25, 85), (INICIO.Baya, INICIO.Wood));
        Buy("CompraMago1Mejora");
        Assert.Equal((berries - 25 - 90, 1000 - 250, true), (INICIO.Baya, INICIO.Gold, INICIO.Wizar));

        (INICIO.Population, INICIO.Gold) = (8, 1000);
        // Population space is priced at 27 times the current Population. The first click costs
        // 8×27=216 and the second 9×27=243, with Population going 8→9→10.
        Buy("ComporaEspacio");
        Buy("ComporaEspacio");
        Assert.Equal((10, 1000 - 8 * 27 - 9 * 27), (INICIO.Population, INICIO.Gold));
    }

    [Fact]
    public void AbandoningCostsALevelAndEveryThirdATownCentreLevelAndResetRestoresTheStart()
    {
        var abandon = Make("Abandonar").AddComponent<AbandonarTerritorio>();
        abandon.A = Make("Dialogo");
        (INICIO.NIVEL, INICIO.CENTROCIUDAD, INICIO.Abandonos) = (4, 2, 1);
        // From NIVEL 4, CENTROCIUDAD 2 and Abandonos 1, abandoning lowers NIVEL to 3, counts
        // Abandonos 2, raises Salvar and hides A.
        Host.Click("Abandonar", "Os");
        Assert.Equal((3f, 2f, 2), (INICIO.NIVEL, INICIO.CENTROCIUDAD, INICIO.Abandonos));
        Assert.True(INICIO.Salvar);
        Assert.False(abandon.A.activeSelf);
        // The third abandon brings Abandonos to 3, which wraps it to 0 and also lowers
        // CENTROCIUDAD to 1. The frame after that loads "Ciudad" again, which destroys the old
        // component, so it compares equal to null.
        Host.Click("Abandonar", "Os");
        Assert.Equal((2f, 1f, 0), (INICIO.NIVEL, INICIO.CENTROCIUDAD, INICIO.Abandonos));
        Host.Frame();
        Assert.Equal("Ciudad", Application.loadedLevelName);
        Assert.True(abandon == null);

        abandon = Make("Abandonar").AddComponent<AbandonarTerritorio>();
        (INICIO.Baya, INICIO.Population, INICIO.Carpintero, INICIO.AlmacenGeneral, INICIO.Sword, INICIO.Balistica, INICIO.TOWER) = (3, 40, 7, 900, 6, 4, 2);
        // RESETEAR sets Baya, Population, Carpintero and AlmacenGeneral back to 15, 5, 1 and 65,
        // and sets the levels and upgrades back to zero.
        Host.Click("Abandonar", "RESETEAR");
        Assert.Equal((15, 5, 1, 65), (INICIO.Baya, INICIO.Population, INICIO.Carpintero, INICIO.AlmacenGeneral));
        Assert.Equal((0f, 0, 0, 0), (INICIO.NIVEL, INICIO.Sword, INICIO.Balistica, INICIO.TOWER));
    }
}
