/*
 * Tests stand-alone props and effects: trigger doors that show an [E] prompt and teleport the
 * player or load a level, a riddle texture and a grindstone that react to the player being near,
 * objects that place themselves or push rigidbodies, timed effect spawns and removals, per-layer
 * terrain shader globals and an agent following a target. The player is moved between triggers
 * spaced along x. Each assertion reads what the Host recorded, such as drawn GUI items, the loaded
 * level, audio and animation state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>Walk-through props, effects, terrain shader values, following a target.</summary>
public class PropTests : World
{
    static GameObject Trigger(string name, float x)
    {
        var g = At(Make(name), x, 0, 0);
        g.AddComponent<BoxCollider>();
        return g;
    }

    /// <summary>
    /// True when any entry in Host.Drawn matches the given text or texture.
    /// </summary>
    static bool Drew(object what) => Host.Drawn.Any(d => Equals(d.what, what));

    [Fact]
    public void DoorsPromptMoveThePlayerAndLoadTheirLevel()
    {
        Host.RegisterScene("Casa", () => { });
        var player = Trigger("Heroe", 100);
        player.tag = "Player";
        At(Make("Spawn_Point_02"), 7, 0, 7);
        var door = Trigger("Puerta", 0).AddComponent<Door_enter>();
        (door.N, door.myLevel, door.loadscreen) = (2, "Casa", new Texture());
        var silent = Trigger("Silenciosa", 50).AddComponent<Door_exit_teleport_silent>();
        silent.N = 5;
        var climb = Trigger("Escalera", -50).AddComponent<Door_enter_climb_teleport>();
        climb.gameObject.AddComponent<AudioSource>();
        climb.Sound = new AudioClip();
        var riddle = Trigger("Acertijo", 200).AddComponent<GUIAppear>();
        riddle.riddle = new Texture();
        var stone = Trigger("Afilador", 300).AddComponent<Blacksmith_grindstone>();
        stone.gameObject.AddComponent<AudioSource>();
        stone.Grindstone = Make("Piedra");
        stone.Grindstone.AddComponent<Animation>();
        Host.Frame();
        // The player starts at x 100, outside every trigger, so no Enter prompt is drawn.
        Assert.False(Drew("[E] Enter"));

        player.transform.position = new Vector3(50, 0, 0);
        Host.Frame();
        // At the silent exit door the prompt reads [E] Exit, and pressing E moves the player to
        // the origin.
        Assert.True(Drew("[E] Exit"));
        Host.KeysDown.Add(KeyCode.E);
        Host.Frame();
        Assert.Equal(default(Vector3), player.transform.position);

        player.transform.position = new Vector3(-50, 0, 0);
        Host.Frame();
        Host.KeysDown.Add(KeyCode.E);
        Host.Frame();
        // The climb teleport also puts the player at the origin, and it plays its Sound clip on
        // the trigger's AudioSource.
        Assert.Equal(new Vector3(0, 0, 0), player.transform.position);
        Assert.True(climb.GetComponent<AudioSource>().isPlaying);
        Assert.True(climb.GetComponent<AudioSource>().clip == climb.Sound);

        player.transform.position = new Vector3(200, 0, 0);
        Host.Frame();
        Host.Frame();
        // Two frames pass at the riddle before its texture is checked. Moving on to the grindstone
        // stops the texture from being drawn.
        Assert.True(Drew(riddle.riddle));
        player.transform.position = new Vector3(300, 0, 0);
        Host.Frame();
        Assert.False(Drew(riddle.riddle));
        // Near the grindstone, its Grindstone_turn animation and its sound play. Both stop once
        // the player is 100 units away.
        Assert.Equal("Grindstone_turn", stone.Grindstone.GetComponent<Animation>().playing);
        Assert.True(stone.GetComponent<AudioSource>().isPlaying);
        player.transform.position = new Vector3(400, 0, 0);
        Host.Frame();
        Assert.Null(stone.Grindstone.GetComponent<Animation>().playing);
        Assert.False(stone.GetComponent<AudioSource>().isPlaying);

        player.transform.position = new Vector3(0, 0, 0);
        Host.Frame();
        // Back at the origin, where the entering door sits, the prompt reads [E] Enter and E loads
        // Casa. The load destroys the door object.
        Assert.True(Drew("[E] Enter"));
        Host.KeysDown.Add(KeyCode.E);
        Host.Frame();
        Assert.Equal("Casa", Application.loadedLevelName);
        Assert.True(door == null);
    }

    [Fact]
    public void PropsPlaceThemselvesPushBodiesAndLockTheCursor()
    {
        var placed = Make("Colocado");
        placed.AddComponent<Player_position_01>().spawnPosition = new Vector3(1, 2, 3);
        var cursor = Make("Cursor").AddComponent<ag>();
        Host.Frame();
        Assert.Equal(new Vector3(1, 2, 3), placed.transform.position);
        Assert.Equal((true, false), (Screen.lockCursor, Cursor.visible));
        Host.KeysHeld.Add(KeyCode.Tab);
        Host.Frame();
        Assert.Equal((false, true), (Screen.lockCursor, Cursor.visible));

        var pusher = Make("Jugador").AddComponent<player_collider>();
        var box = Make("Caja");
        var body = box.AddComponent<Rigidbody>();
        var hit = new ControllerColliderHit { collider = box.AddComponent<BoxCollider>(), moveDirection = new Vector3(1, 0.5f, -1) };
        Host.Click("Jugador", "OnControllerColliderHit", hit);
        // The move direction 1, 0.5, -1 gives a velocity of 2, 0, -2: the y part is dropped and
        // the rest is doubled.
        Assert.Equal(new Vector3(2, 0, -2), body.velocity);
        body.velocity = default;
        hit.moveDirection = new Vector3(1, -0.5f, 0);
        Host.Click("Jugador", "OnControllerColliderHit", hit);
        body.isKinematic = true;
        hit.moveDirection = new Vector3(1, 0, 0);
        Host.Click("Jugador", "OnControllerColliderHit", hit);
        // A downward move and then a kinematic body both leave the velocity at zero.
        Assert.Equal(default(Vector3), body.velocity);
    }

    [Fact]
    public void TheDemoShowsAndSpawnsEffectsAndEffectsEndOnTime()
    {
        // One hundred prefabs, each with a 0.5 s deadTime. After Z the label shows entry 100, so
        // the array size fixes that number.
        var effects = Enumerable.Range(0, 100).Select(i =>
        {
            var e = Make("Efecto" + i);
            e.AddComponent<DeadTime>().deadTime = 0.5f;
            return Host.Prefab(e).transform;
        }).ToArray();
        var demo = Make("Demo").AddComponent<DemoSceneCode>();
        demo.Effect = effects;
        demo.Text1 = Make("Label").AddComponent<GUIText>();
        Host.Frame();
        Assert.Equal("1:BloodEffect1", demo.Text1.text);
        // The first effect is spawned at height 5.
        Assert.Equal(5, GameObject.Find("Efecto0(Clone)").transform.position.y);

        Host.KeysDown.Add(KeyCode.Z);
        Host.Frame();
        Host.Frame();
        Assert.Equal("100:OtherMagicEffect20", demo.Text1.text);
        Host.KeysDown.Add(KeyCode.X);
        Host.Frame();
        Host.KeysDown.Add(KeyCode.X);
        Host.Frame();
        Assert.Equal(1, demo.i);
        demo.i = 3;
        Host.KeysDown.Add(KeyCode.X);
        Host.Frame();
        // From the state set on the line above, X is expected to spawn Efecto4 at height 0.01.
        // After C is pressed and 0.6 s pass, which is longer than its 0.5 s deadTime, the clone is
        // gone.
        Assert.Equal(0.01f, GameObject.Find("Efecto4(Clone)").transform.position.y);
        Host.KeysDown.Add(KeyCode.C);
        Host.Frame();
        Host.Run(0.6f);
        Assert.Null(GameObject.Find("Efecto4(Clone)"));

        var gone = Make("Flash");
        gone.AddComponent<DestroyEffect>();
        var later = Make("Humo");
        later.AddComponent<BL_DeadTime>().deadTime = 0.2f;
        var sword = Make("Espada").AddComponent<Espadas>();
        (sword.ASource, sword.Sounds) = (sword.gameObject.AddComponent<AudioSource>(), new[] { new AudioClip(), new AudioClip() });
        Host.Frame();
        // DestroyEffect's object is gone after one frame, BL_DeadTime's object lasts until its 0.2
        // s run out, and Espadas plays one of its two clips right away.
        Assert.True(gone == null);
        Assert.True(later != null);
        Assert.Contains(sword.ASource.clip, sword.Sounds);
        Assert.True(sword.ASource.isPlaying);
        Host.Run(0.25f);
        Assert.True(later == null);
    }

    [Fact]
    public void TheTerrainSetsItsShaderValuesPerLayer()
    {
        var terrain = Make("Terreno");
        terrain.AddComponent<Terrain>().terrainData = new TerrainData { splatPrototypes = new[] { new SplatPrototype(), new SplatPrototype(), new SplatPrototype() } };
        var script = terrain.AddComponent<TriPlanarTerrainScript>();
        var bump = new Texture2D(4, 4, TextureFormat.RGB24, false);
        script.bumpTextures[1] = bump;
        (script.tilesPerMeter[0], script.tilesPerMeter[2], script.tilesPerMeter[5]) = (4, 0.5f, 7);
        Host.Frame();
        // Only layer 1 was given a bump texture, and that texture is passed through unchanged.
        Assert.Same(bump, Host.ShaderGlobals["_BumpMap1"]);
        var blank = (Texture2D)Host.ShaderGlobals["_BumpMap0"];
        // Layer 0 gets a generated 16 by 16 bump map whose green reads 0.5. The last of spec map
        // 2's 256 pixels is 0.1, 0.1, 0, 0.
        Assert.Equal((16, 16), (blank.width, blank.height));
        Assert.Equal(0.5f, blank.GetPixels(0)[0].g, 2);
        Assert.Equal(new Color(0.1f, 0.1f, 0, 0), ((Texture2D)Host.ShaderGlobals["_SpecMap2"]).GetPixels(0)[255]);
        // Each layer's scale is the reciprocal of its tilesPerMeter: 4 gives 0.25, layer 1 left at
        // its default gives 1, and 0.5 gives 2.
        Assert.Equal(new object[] { 0.25f, 1f, 2f }, Enumerable.Range(0, 3).Select(i => Host.ShaderGlobals["_TerrainTexScale" + i]));
        // Three splat layers mean no globals for a fourth, and index 5, beyond them, is reset from
        // 7 to 1.
        Assert.False(Host.ShaderGlobals.ContainsKey("_BumpMap3"));
        Assert.Equal(1f, script.tilesPerMeter[5]);
    }

    [Fact]
    public void AnAgentRepathsOnlyWhenItsTargetMovedOverOneUnit()
    {
        var target = Make("Objetivo");
        var follower = Make("Perseguidor");
        var agent = follower.AddComponent<NavMeshAgent>();
        // Speed 0 keeps the follower at the origin, so any destination change comes only from
        // repathing. A move of 0.8 is ignored, and a move to 3 is followed.
        agent.speed = 0;
        follower.AddComponent<nav>().target = target.transform;
        Host.Frame();
        target.transform.position = new Vector3(0.8f, 0, 0);
        Host.Frame();
        Assert.Equal(default(Vector3), agent.destination);
        target.transform.position = new Vector3(3, 0, 0);
        Host.Frame();
        Assert.Equal(new Vector3(3, 0, 0), agent.destination);
    }
}
