/*
 * Builds the "Ciudad" scene out of plain objects. Build is registered by Program and makes the
 * town centre, the INICIO panels and cameras, the HUD, the shop, the unit buttons and the resource
 * nodes. It then fills each script's inspector fields with the objects that script needs. Each
 * small helper adds one thing to an object and returns it, so calls nest, as in
 * Place(Box(Make(...), 8), x, z). Units, the explosion and the stump are built the same way and
 * then given to Host.Prefab, which takes them out of the scene so they take no part in frames.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// The host's part for the scene "Ciudad": the objects a match is made of, from src's own classes, with the
/// inspector fields set as the scene would set them. Prefabs stay outside the scene.
/// </summary>
public static class Ciudad
{
    /// <summary>The unit prefabs in ToquGene's order: button n spawns Objetivo[n - 1].</summary>
    public static readonly string[] Units =
    {
        "Player Archer", "Player Mago", "Player Mago2", "Player Guerrero", "Player Pikero", "Player Assasin", "Player Caballero",
        "Player ArmoredKnight", "Aldeano Mina", "Aldeano Carpintero", "Player Catapult", "Aldeano Recolector", "Player Ballista",
    };

    /// <summary>
    /// The tag is set in the initializer, so every object has one. SetActive runs after parenting,
    /// so active = false hides this object and its children, and true still leaves it hidden under
    /// an inactive parent.
    /// </summary>
    public static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.parent = parent.transform;
        g.SetActive(active);
        return g;
    }

    static GameObject Box(GameObject g, float size)
    {
        // Adds a cube collider centred on the object, with every edge equal to size: Box(g, 8)
        // reaches 4 units each way from g.
        g.AddComponent<BoxCollider>().size = new Vector3(size, size, size);
        return g;
    }

    static GameObject Place(GameObject g, float x, float z)
    {
        g.transform.position = new Vector3(x, 0, z);
        return g;
    }

    static GameObject Label(string name, GameObject parent)
    {
        var g = Make(name, parent);
        g.AddComponent<Text>();
        return g;
    }

    /// <summary>A health bar: BarraTodo, shown when hit, holding Barra, scaled to the health left.</summary>
    static GameObject Bar(GameObject owner, out GameObject barra)
    {
        // BarraTodo hangs under the owner and Barra under BarraTodo. The outer object is returned
        // and the inner one goes out, so a caller such as Node fills both fields in one statement.
        var all = Make("BarraTodo", owner);
        barra = Make("Barra", all);
        return all;
    }

    static GameObject Explosion()
    {
        var e = Make("Explosion");
        e.AddComponent<DeadTime>().deadTime = 1;
        return Host.Prefab(e);
    }

    static GameObject Unit(string name, GameObject explosion, bool active = false)
    {
        var u = Box(Make(name, tag: "Player", active: active), 2);
        u.AddComponent<NavMeshAgent>();
        u.AddComponent<Animator>();
        var all = Bar(u, out var barra);
        bool villager = name.StartsWith("Aldeano");
        // The weapon child's name follows the unit: "Aldeano Mina" gives "ARMAG", "Aldeano
        // Carpintero" gives "ARMAM", "Aldeano Recolector" gives "ARMAR", and every other name
        // gives "ARMA".
        string weapon = name == "Aldeano Carpintero" ? "ARMAM" : name == "Aldeano Mina" ? "ARMAG" : name == "Aldeano Recolector" ? "ARMAR" : "ARMA";
        // A 3-unit box centred 1.5 ahead on local z covers 0 to 3 forward. That is 2 units past
        // the unit's own box, which ends at 1.
        Box(Make(weapon, u), 3).transform.localPosition = new Vector3(0, 0, 1.5f);
        if (villager)
        {
            // The job flags come from the weapon name, so exactly one is true for each of the
            // three villagers in Units. Any other "Aldeano" name would get none.
            var a = u.AddComponent<AldeanoBeta>();
            (a.AldeanoMaderero, a.AldeanoMinero, a.AldeanoRecolector) = (weapon == "ARMAM", weapon == "ARMAG", weapon == "ARMAR");
            (a.BarraTodo, a.Barra, a.EXPLO) = (all, barra, explosion);
        }
        else
        {
            var p = u.AddComponent<PlayerBeta>();
            // Only "Player Archer" is an archer; every other soldier gets PlayerBeta with Arquero
            // false.
            p.Arquero = name == "Player Archer";
            (p.BarraTodo, p.Barra, p.EXPLO) = (all, barra, explosion);
        }
        // The unit leaves the scene together with its bar and weapon, so none of them runs frames
        // while it is held as a prefab.
        return Host.Prefab(u);
    }

    static GameObject Node(string name, string tag, float x, float z, GameObject explosion, GameObject stump)
    {
        var n = Place(Box(Make(name, tag: tag), 8), x, z);
        var e = n.AddComponent<EnergiaConstruccion>();
        // The tag picks the resource flag: "Arbol" sets Madera, "Bush" sets Arbusto, "Oro" sets
        // MinaOro and "Rubble" sets MinaHierro. "Construction" sets none.
        e.Energia = 30;
        (e.Madera, e.Arbusto, e.MinaOro, e.MinaHierro) = (tag == "Arbol", tag == "Bush", tag == "Oro", tag == "Rubble");
        e.BarraTodo = Bar(n, out e.Barra);
        (e.EXPLO, e.Tocon) = (explosion, stump);
        return n;
    }

    static GameObject Camera(string name)
    {
        var cam = Make(name);
        cam.transform.position = new Vector3(0, 100, 0);
        // A 90° turn about x (both parts cos 45°) points the camera's forward straight down from
        // height 100 onto the y = 0 plane where Place puts nodes.
        cam.transform.rotation = new Quaternion(0.70710678f, 0, 0, 0.70710678f);
        cam.AddComponent<Camera>();
        return cam;
    }

    public static void Build()
    {
        // One explosion and one stump prefab are shared by the town centre, every unit and every
        // node.
        var explosion = Explosion();
        var stump = Host.Prefab(Make("Tocon"));

        // the town centre, where units appear and return
        var carga = Box(Make("CargaPlayers"), 12);
        var centre = carga.AddComponent<ConstrucPlayer>();
        centre.BarraTodo = Bar(carga, out centre.Barra);
        centre.EXPLO = explosion;

        // the panels and cameras INICIO switches
        var inicio = Make("INICIO").AddComponent<INICIO>();
        var trade = Make("Mercado", active: false);
        var comercio = trade.AddComponent<Comercio>();
        trade.AddComponent<ar>();
        (comercio.NoMoney, comercio.NoSpace, comercio.GOLD) = (Make("NoMoneyTrade", trade, false), Make("NoSpace", trade, false), Label("GoldTrade", trade));
        inicio.TRADE = trade;
        inicio.Ciudadela = Make("Ciudadela", active: false);
        // The cameras come in city/map pairs, and only the map cameras start inactive.
        inicio.CAMARAS = new[] { Make("CamCity"), Make("CamMap", active: false), Make("CamCity2"), Make("CamMap2", active: false) };
        inicio.ZOOMx = Make("ZOOM");
        inicio.ZOOMx.AddComponent<Animator>();
        (inicio.ZoomMas, inicio.ZoomMenos) = (Make("ZoomMas"), Make("ZoomMenos", active: false));
        (inicio.MejorasCentroCiudad, inicio.MejorasUnidades, inicio.MejorasCuarteles) = (Make("MejorasCentroCiudad", active: false), Make("MejorasUnidades", active: false), Make("MejorasCuarteles", active: false));
        (inicio.MejorasAserra, inicio.MejorasMina, inicio.MejorasAlmacen) = (Make("MejorasAserra", active: false), Make("MejorasMina", active: false), Make("MejorasAlmacen", active: false));
        (inicio.ArquerosF, inicio.SalirPartida, inicio.MisionOK) = (Make("ArquerosF", active: false), Make("SalirPartida", active: false), Make("MisionOK", active: false));
        Make("PuntoControlS").AddComponent<PuntoControlS>();

        // the HUD
        var hud = Make("HUD").AddComponent<Elementos>();
        (hud.GOLD, hud.WOOD, hud.IRON, hud.BAYA, hud.RESTO, hud.Alma) =
            (Label("GOLD", hud.gameObject), Label("WOOD", hud.gameObject), Label("IRON", hud.gameObject), Label("BAYA", hud.gameObject), Label("RESTO", hud.gameObject), Label("Alma", hud.gameObject));

        // the shop
        var shop = Make("Tienda").AddComponent<DesactivaCompra>();
        (shop.NoMoney, shop.NoPopul) = (Make("NoMoney", shop.gameObject, false), Make("NoPopul", shop.gameObject, false));

        // the unit buttons and the camera that taps go through: both look down on the map
        var prefabs = Units.Select(n => Unit(n, explosion)).ToArray();
        var unidades = Camera("Unidades").AddComponent<ToquGene>();
        unidades.Objetivo = prefabs;
        // Each Unit call builds a fresh prefab, so Toque gets a second set, separate from
        // ToquGene's.
        var toque = Camera("Camara").AddComponent<Toque>();
        // Toque.Bola never activates what it spawns, so its prefabs are active ones
        (toque.Objetivo, toque.NoToca, toque.CENTROS, toque.GeneradorPlayers) = (Units.Select(n => Unit(n, explosion, true)).ToArray(), Make("NoToca"), Make("CENTROS", active: false), Make("Generador").transform);
        Make("CamINICIO");

        // resources around the town centre, and one enemy building
        Node("Arbol", "Arbol", 20, 0, explosion, stump);
        Node("Bush", "Bush", -20, 0, explosion, stump);
        Node("Oro", "Oro", 0, 25, explosion, stump);
        // The enemy stands 60 units south. Its "Construction" tag leaves every resource flag
        // false, and the lines below mark it as a building with an inactive Select child.
        var enemy = Node("Estructura", "Construction", 0, -60, explosion, stump);
        var building = enemy.GetComponent<EnergiaConstruccion>();
        building.Edificio = true;
        building.OBJETIVO = Make("Select", enemy, false);
    }
}
