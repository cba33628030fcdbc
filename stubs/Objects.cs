// Stand-in of Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform),
// written from the callers in src/: not Unity's code. The frame loop that drives it is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal bool destroyed;
        string objectName = "";
        public virtual string name { get => objectName; set => objectName = value; }

        static bool Missing(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => Missing(a) ? Missing(b) : !Missing(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Missing(o);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Host.Instantiate(original, position, rotation);
        public static void Destroy(Object obj, float t = 0) => Host.Destroy(obj, t);
        public static void DontDestroyOnLoad(Object target) => Host.Keep(target);
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool kept;
        bool active = true;
        /// <summary>
        /// Any string is stored as the tag here, whereas Unity throws when a tag is set that is not
        /// defined in the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            AddComponent<Transform>();
            Host.Join(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf => active;
        internal bool activeInHierarchy => active && (transform.parentTransform == null || transform.parentTransform.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        /// <summary>The host's part: a scene builder adds a component as the editor would.</summary>
        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            if (c is Transform t)
            {
                if (transform != null) { t.CopyPlace(transform); components.Remove(transform); }
                transform = t;
                components.Insert(0, t);
            }
            else components.Add(c);
            return c;
        }

        public static GameObject Find(string name) => Host.Find(g => g.name == name);
        public static GameObject FindWithTag(string tag) => Host.Find(g => g.tag == tag);
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag { get => owner.tag; set => owner.tag = value; }
        public override string name { get => owner.name; set => owner.name = value; }
        public Component GetComponent(Type type) => owner.GetComponent(type);
        public T GetComponent<T>() => owner.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;
        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartRoutine(this, routine);
        public static void print(object message) => Host.Log(message);
    }

    public class Transform : Component
    {
        [NonSerialized] internal Transform parentTransform;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        internal Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        internal Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);
        internal Vector3 TransformPoint(Vector3 p) => position + rotation.Rotate(Vector3.Scale(lossyScale, p));

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set
            {
                if (parentTransform == null) { localPosition = value; return; }
                var s = parentTransform.lossyScale;
                var p = parentTransform.rotation.Inverse.Rotate(value - parentTransform.position);
                localPosition = new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : Quaternion.Mul(parentTransform.rotation, localRotation);
            set => localRotation = parentTransform == null ? value : Quaternion.Mul(parentTransform.rotation.Inverse, value);
        }

        /// <summary>Setting the parent keeps the world position and rotation, as Unity does.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position; Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p; rotation = r;
            }
        }

        public void Translate(float x, float y, float z) => position += rotation.Rotate(new Vector3(x, y, z));
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q.Rotate(position - point);
            rotation = Quaternion.Mul(q, rotation);
        }

        internal void CopyPlace(Transform from)
        {
            localPosition = from.localPosition; localRotation = from.localRotation; localScale = from.localScale;
            parentTransform = from.parentTransform; children.AddRange(from.children);
            if (parentTransform != null) parentTransform.children[parentTransform.children.IndexOf(from)] = this;
            foreach (var c in children) c.parentTransform = this;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
    }
}
