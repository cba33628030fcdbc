// Stand-in of what Unity's player does natively (frame loop, messages, coroutines, triggers, navigation,
// scene loading) and the host's calls that the example and the tests use. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.AI;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]

namespace UnityEngine
{
    public static class Host
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object target, float at)> doomed = new List<(Object, float)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static string nextLevel;
        static AsyncOperation loading;
        internal static float scaledTime;
        internal static int frame;

        // ---- what the host sets before a frame ----
        public static readonly HashSet<KeyCode> KeysHeld = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        public static readonly List<Touch> Touches = new List<Touch>();
        public static TouchStick Stick = new TouchStick();
        public static string DataPath = System.IO.Path.GetTempPath();
        public static void Seed(int seed) => Random.rng = new System.Random(seed);

        // ---- what the host reads after a frame ----
        public static readonly List<(Rect place, object what)> Drawn = new List<(Rect, object)>();
        public static readonly Dictionary<string, object> ShaderGlobals = new Dictionary<string, object>();
        public static readonly Dictionary<string, object> Prefs = new Dictionary<string, object>();
        public static readonly List<string> Errors = new List<string>();
        public static readonly List<string> Printed = new List<string>();
        public static bool QuitRequested;
        public static bool Quiet;

        /// <summary>Registers the builder that makes a scene's objects when the scene named is loaded.</summary>
        public static void RegisterScene(string name, Action builder) => builders[name] = builder;

        /// <summary>Loads a scene at once, as the player does at its start.</summary>
        public static void Load(string name) => SwitchTo(name);

        /// <summary>Ends everything: no scene, no prefab, no routine, time and input back to their start.</summary>
        public static void Reset()
        {
            foreach (var g in scene.ToList()) Remove(g);
            scene.Clear(); routines.Clear(); doomed.Clear(); touching.Clear(); builders.Clear();
            nextLevel = null; loading = null; scaledTime = 0; frame = 0;
            Time.timeScale = 1; Time.deltaTime = 0; Application.loadedLevelName = "";
            KeysHeld.Clear(); KeysDown.Clear(); Axes.Clear(); Touches.Clear(); Stick = new TouchStick();
            Drawn.Clear(); ShaderGlobals.Clear(); Prefs.Clear(); Errors.Clear(); Printed.Clear(); QuitRequested = false;
        }

        /// <summary>Takes an object and its children out of the scene: it becomes a prefab.</summary>
        public static GameObject Prefab(GameObject root)
        {
            foreach (var g in Tree(root)) scene.Remove(g);
            return root;
        }

        /// <summary>A button's onClick: calls the public method on every script of the named object.</summary>
        public static void Click(string objectName, string method, params object[] args)
        {
            var target = Find(g => g.name == objectName) ?? scene.FirstOrDefault(g => g.name == objectName)
                ?? throw new ArgumentException("no object named " + objectName);
            int calls = 0;
            foreach (var c in target.components.OfType<MonoBehaviour>().ToList())
            {
                var m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null);
                if (m == null) continue;
                calls++;
                Call(c, m, args);
            }
            if (calls == 0) throw new ArgumentException(objectName + " has no script with " + method);
        }

        /// <summary>Runs one frame of the given step in seconds.</summary>
        public static void Frame(float step = 0.02f)
        {
            frame++;
            Time.deltaTime = step * Time.timeScale;
            scaledTime += Time.deltaTime;
            // Async loads advance 0.25 a frame whatever the scene, so a load started before a
            // frame completes at the end of its fourth frame. In Unity the time depends on the
            // load.
            if (loading != null) loading.progress = Math.Min(1f, loading.progress + 0.25f);

            var live = Behaviours().ToList();
            foreach (var b in live) Awake(b);
            foreach (var b in Behaviours().Where(b => b.awoken && !b.started).ToList())
                if (Running(b)) { b.started = true; Send(b, "Start"); }
            // Only Awake, Start, Update, OnGUI and the trigger messages are sent. Unity's
            // OnEnable, OnDisable, FixedUpdate, LateUpdate and OnDestroy never are.
            foreach (var b in live) if (b.started && Running(b)) Send(b, "Update");

            foreach (var r in routines.ToList())
            {
                // A routine ends only when its owner is destroyed. Unity also stops coroutines
                // when the object is deactivated, which does not happen here.
                if (r.owner.destroyed) { routines.Remove(r); continue; }
                if (r.Ready()) Advance(r);
            }
            Triggers();
            foreach (var agent in scene.SelectMany(g => g.components).OfType<NavMeshAgent>().ToList())
                if (agent.enabled && agent.gameObject.activeInHierarchy) agent.Move(Time.deltaTime);
            Drawn.Clear();
            // OnGUI runs once a frame, whereas Unity calls it once per GUI event, several times a
            // frame.
            foreach (var b in Behaviours().Where(b => b.started).ToList()) if (Running(b)) Send(b, "OnGUI");

            foreach (var d in doomed.Where(d => d.at <= scaledTime).ToList()) { doomed.Remove(d); Remove(d.target); }
            if (loading != null && loading.progress >= 1) { nextLevel = loading.level; loading.isDone = true; loading = null; }
            if (nextLevel != null) { var level = nextLevel; nextLevel = null; SwitchTo(level); }
            KeysDown.Clear(); Touches.Clear();
        }

        /// <summary>Runs frames for the given seconds of real time.</summary>
        public static void Run(float seconds, float step = 0.02f)
        {
            for (float t = 0; t < seconds - step / 2; t += step) Frame(step);
        }

        // ---- the engine's side ----
        internal static void Join(GameObject g) => scene.Add(g);

        internal static GameObject Find(Func<GameObject, bool> match) => scene.FirstOrDefault(g => g.activeInHierarchy && match(g));

        internal static void Log(object message)
        {
            Printed.Add(message?.ToString());
            if (Printed.Count > 1000) Printed.RemoveAt(0);
        }

        internal static void Keep(Object target)
        {
            var g = target as GameObject ?? (target as Component)?.gameObject;
            if (g != null) foreach (var x in Tree(g)) x.kept = true;
        }

        internal static void Destroy(Object target, float t)
        {
            if (target is null) return;
            doomed.Add((target, scaledTime + t));
        }

        internal static void LoadLevel(string name) => nextLevel = name;

        internal static AsyncOperation LoadLevelAsync(string name) => loading = new AsyncOperation { level = name };

        static void SwitchTo(string name)
        {
            foreach (var g in scene.Where(g => !g.kept).ToList()) Remove(g);
            loading = null;
            Application.loadedLevelName = name;
            if (builders.TryGetValue(name, out var build)) build();
        }

        static IEnumerable<GameObject> Tree(GameObject root) =>
            new[] { root }.Concat(root.transform.children.SelectMany(c => Tree(c.gameObject)));

        static void Remove(Object target)
        {
            if (target.destroyed) return;
            if (target is Component c && !(c is Transform))
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            var root = target as GameObject ?? (target as Transform)?.gameObject;
            if (root == null) { target.destroyed = true; return; }
            root.transform.parent?.children.Remove(root.transform);
            foreach (var g in Tree(root).ToList())
            {
                g.destroyed = true;
                foreach (var x in g.components) x.destroyed = true;
                scene.Remove(g);
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours() => scene.SelectMany(g => g.components).OfType<MonoBehaviour>();

        static bool Running(Behaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        static void Awake(MonoBehaviour b)
        {
            if (b.awoken || b.destroyed || !b.gameObject.activeInHierarchy) return;
            b.awoken = true;
            Send(b, "Awake");
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Message(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[(type, name)] = m;
        }

        /// <summary>Sends a message by name; one that returns IEnumerator runs as a coroutine.</summary>
        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            var m = Message(b.GetType(), message);
            if (m == null || m.GetParameters().Length != args.Length) return;
            if (Call(b, m, args) is IEnumerator routine) StartRoutine(b, routine);
        }

        static object Call(MonoBehaviour b, MethodInfo m, object[] args)
        {
            try { return m.Invoke(b, args); }
            catch (TargetInvocationException e) { Fault(b, m.Name, e.InnerException); return null; }
        }

        static void Fault(MonoBehaviour b, string where, Exception e)
        {
            // Unity logs a script's exception and goes on with the other scripts.
            string line = $"{b.GetType().Name}.{where} on {b.gameObject.name}: {e.GetType().Name}: {e.Message}";
            if (!Errors.Contains(line) && !Quiet) Console.Error.WriteLine(line);
            Errors.Add(line);
            if (Errors.Count > 1000) Errors.RemoveAt(0);
        }

        // ---- Instantiate: a copy of the hierarchy with its components' fields, references remapped ----
        internal static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var root = original as GameObject ?? (original as Component)?.gameObject
                ?? throw new ArgumentException("Instantiate takes a GameObject or a Component");
            var map = new Dictionary<Object, Object>();
            var copy = CopyTree(root, null, map);
            copy.name = root.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                CopyFields(pair.Key, pair.Value, map);
            foreach (var b in Tree(copy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList()) Awake(b);
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            g.SetActive(source.activeSelf);
            if (source.transform.GetType() != typeof(Transform)) g.AddComponent(source.transform.GetType());
            map[source] = g;
            map[source.transform] = g.transform;
            g.transform.parentTransform = parent;
            parent?.children.Add(g.transform);
            g.transform.localPosition = source.transform.localPosition;
            g.transform.localRotation = source.transform.localRotation;
            g.transform.localScale = source.transform.localScale;
            if (source.transform is RectTransform r) ((RectTransform)g.transform).anchoredPosition = r.anchoredPosition;
            foreach (var c in source.components.Where(c => !(c is Transform))) map[c] = g.AddComponent(c.GetType());
            foreach (var child in source.transform.children) CopyTree(child.gameObject, g.transform, map);
            return g;
        }

        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    // Unity copies what it serializes: public fields, and the fields of its own components.
                    bool ours = t.Assembly == typeof(Host).Assembly;
                    // Private fields of src scripts are skipped even when marked SerializeField,
                    // which Unity would copy.
                    if (f.Attributes.HasFlag(FieldAttributes.NotSerialized) || !(f.IsPublic || ours)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out var mapped) ? mapped : o;
            if (value is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is Array values) return values.Clone();
            // Lists and other references that are not Objects are shared by the original and the
            // copy, whereas Unity gives the copy its own serialized list.
            return value;
        }

        // ---- coroutines ----
        sealed class Routine
        {
            public MonoBehaviour owner;
            public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public object wait;
            public float until;
            public int since;
            public Coroutine handle = new Coroutine();

            public bool Ready()
            {
                if (frame <= since) return false;
                switch (wait)
                {
                    case WaitForSeconds _: return scaledTime >= until;
                    case AsyncOperation op: return op.isDone;
                    case CustomYieldInstruction c: return !c.keepWaiting;
                    case Coroutine c: return c.done;
                    default: return true;
                }
            }
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Routine { owner = owner };
            r.stack.Push(routine);
            routines.Add(r);
            Advance(r);
            return r.handle;
        }

        static void Advance(Routine r)
        {
            while (r.stack.Count > 0)
            {
                var top = r.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Fault(r.owner, "coroutine", e); r.stack.Clear(); break; }
                if (!more) { r.stack.Pop(); continue; }
                if (top.Current is IEnumerator inner) { r.stack.Push(inner); continue; }
                r.wait = top.Current;
                r.since = frame;
                if (r.wait is WaitForSeconds w) r.until = scaledTime + w.seconds;
                return;
            }
            r.handle.done = true;
            routines.Remove(r);
        }

        // ---- physics, plainly: trigger overlaps of world boxes, and rays against them ----
        static List<Collider> Colliders() => scene.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components).OfType<Collider>().ToList();

        /// <summary>
        /// Any two overlapping colliders on different objects trigger, with no trigger flag or
        /// Rigidbody needed as in Unity. Exit is sent only when both colliders are still active.
        /// </summary>
        static void Triggers()
        {
            var all = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                    if (all[i].gameObject != all[j].gameObject && all[i].Overlaps(all[j])) now.Add((all[i], all[j]));
            foreach (var p in now) Tell(p, touching.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
            var still = new HashSet<Collider>(Colliders());
            foreach (var p in touching.Where(p => !now.Contains(p)))
                if (still.Contains(p.Item1) && still.Contains(p.Item2)) Tell(p, "OnTriggerExit");
            touching = now;
        }

        static void Tell((Collider a, Collider b) p, string message)
        {
            foreach (var s in p.a.gameObject.components.OfType<MonoBehaviour>().ToList()) if (Running(s)) Send(s, message, p.b);
            foreach (var s in p.b.gameObject.components.OfType<MonoBehaviour>().ToList()) if (Running(s)) Send(s, message, p.a);
        }

        /// <summary>
        /// A ray that starts inside a box hits it at distance 0, whereas Unity's Raycast ignores
        /// colliders that contain the ray's origin.
        /// </summary>
        internal static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            float best = float.MaxValue;
            foreach (var c in Colliders())
            {
                float d = c.Cross(ray);
                if (d >= 0 && d < best) { best = d; hit.collider = c; }
            }
            return hit.collider != null;
        }
    }
}
