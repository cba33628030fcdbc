// Stand-in of Unity's built-in components and assets that src/ uses (physics, rendering, audio, animation,
// textures, terrain, navigation, UI), written from the callers in src/: not Unity's code. Nothing is drawn
// or played: each keeps what was set, so the host can read it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
        internal virtual Vector3 Center => default;
        internal virtual Vector3 Size => new Vector3(1, 1, 1);

        /// <summary>
        /// The box stays aligned with the world axes whatever the rotation, unlike Unity's
        /// BoxCollider, which turns with its object.
        /// </summary>
        void Box(out Vector3 min, out Vector3 max)
        {
            var s = transform.lossyScale;
            var c = transform.TransformPoint(Center);
            var h = Vector3.Scale(s, Size) / 2;
            h = new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z));
            min = c - h; max = c + h;
        }

        internal bool Overlaps(Collider other)
        {
            Box(out var a0, out var a1); other.Box(out var b0, out var b1);
            return a0.x <= b1.x && b0.x <= a1.x && a0.y <= b1.y && b0.y <= a1.y && a0.z <= b1.z && b0.z <= a1.z;
        }

        /// <summary>Distance along the ray to this box, or -1 when the ray misses it.</summary>
        internal float Cross(Ray ray)
        {
            Box(out var min, out var max);
            float near = 0, far = float.MaxValue;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0) { if (o[i] < lo[i] || o[i] > hi[i]) return -1; continue; }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2)); far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : -1;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
        internal override Vector3 Center => center;
        internal override Vector3 Size => size;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
    }

    public class ControllerColliderHit
    {
        public Collider collider { get; set; }
        public Vector3 moveDirection { get; set; }
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Texture : Object { }

    public enum TextureFormat { ARGB32, RGB24 }

    /// <summary>Holds real pixels.</summary>
    public class Texture2D : Texture
    {
        public readonly int width, height;
        Color[] pixels;
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height; pixels = new Color[width * height];
        }
        public Color[] GetPixels(int miplevel) => (Color[])pixels.Clone();
        public void SetPixels(Color[] colors, int miplevel) => pixels = (Color[])colors.Clone();
        public Color32[] GetPixels32(int miplevel) => Array.ConvertAll(pixels, c => (Color32)c);
        public void SetPixels32(Color32[] colors, int miplevel) =>
            pixels = Array.ConvertAll(colors, c => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f));
        /// <summary>
        /// Both do nothing here. In Unity, Apply uploads the pixels to the GPU and Compress changes
        /// the format; here the pixels are already what GetPixels returns.
        /// </summary>
        public void Apply(bool updateMipmaps) { }
        public void Compress(bool highQuality) { }
    }

    public class SplatPrototype { }
    public class TerrainData : Object { public SplatPrototype[] splatPrototypes = new SplatPrototype[0]; }
    public class Terrain : Behaviour { public TerrainData terrainData; }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public bool flipY;
    }

    public class LineRenderer : Component
    {
        /// <summary>
        /// There is room for two points only, unlike Unity's LineRenderer, whose count is set by
        /// positionCount; index 2 or more throws here.
        /// </summary>
        public readonly Vector3[] positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = new Color(1, 1, 1);
    }

    public class GUIText : Behaviour { public string text = ""; }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        public void SetInteger(string name, int value) => integers[name] = value;
    }

    public class Animation : Behaviour
    {
        public string playing;
        public void Play(string animation) => playing = animation;
        public void Stop(string name) { if (playing == name) playing = null; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        /// <summary>
        /// isPlaying stays true until Stop is called, whereas in Unity it turns false when the clip
        /// ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.AI
{
    public enum ObstacleAvoidanceType { NoObstacleAvoidance, LowQualityObstacleAvoidance, MedQualityObstacleAvoidance, GoodQualityObstacleAvoidance, HighQualityObstacleAvoidance }

    /// <summary>There is no mesh: while enabled, the agent walks straight toward its destination.</summary>
    public class NavMeshAgent : Behaviour
    {
        bool hasDestination;
        Vector3 target;
        public float speed = 3.5f;
        public float radius = 0.5f;
        public ObstacleAvoidanceType obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;

        public Vector3 destination
        {
            get => hasDestination ? target : transform.position;
            set { target = value; hasDestination = true; }
        }

        internal void Move(float dt)
        {
            if (!hasDestination) return;
            var to = target - transform.position;
            float d = to.Length, step = speed * dt;
            transform.position = d <= step ? target : transform.position + to * (step / d);
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour { public Color color = new Color(1, 1, 1); }
    public class Text : Graphic { public string text = ""; }
    public class Image : Graphic { public Sprite sprite; }

    public class InputField : Behaviour
    {
        public string text = "";
        public int characterLimit;
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>src/ only names this namespace; scenes load through Application.</summary>
    public static class SceneManager { }
}
