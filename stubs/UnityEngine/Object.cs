// Stand-in for the Unity engine: UnityEngine.Object (destroyed objects equal null) and GameObject.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get => objectName; set => objectName = value; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => ReferenceEquals(this, o) || o is null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        internal Object ShallowCopy() => (Object)MemberwiseClone();

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => EngineHost.Clone(original, position, rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)EngineHost.Clone(original, null, null);

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type type) => EngineHost.FindOfType(type);

        /// <summary>Removed at the end of the current frame.</summary>
        public static void Destroy(Object obj) => EngineHost.DestroyLater(obj);
        public static void DestroyImmediate(Object obj) => EngineHost.DestroyNow(obj);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab;
        bool active = true;
        string tagName = "Untagged";

        public Transform transform { get; }

        public GameObject(string name)
        {
            transform = new Transform();
            transform.go = this;
            components.Add(transform);
            base.name = name;
            EngineHost.Register(this);
        }

        public override string name
        {
            get => base.name;
            set { EngineHost.Unindex(this); base.name = value; EngineHost.Index(this); }
        }

        public string tag
        {
            get => tagName;
            set { EngineHost.Unindex(this); tagName = value; EngineHost.Index(this); }
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parentT is null || transform.parentT.go.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (activeInHierarchy) EngineHost.AwakeTree(this);
        }

        internal void SetActiveSilently(bool value) => active = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type) => EngineHost.Add(this, type, false);

        /// <summary>The first component of that type; a blank one is added (the scene would hold it) when there is none.</summary>
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        Component GetComponent(Type type)
        {
            foreach (var c in components)
                if (type.IsInstanceOfType(c)) return c;
            // When the object has no component of that type, this stub adds a blank one and
            // returns it, while Unity's GetComponent returns null.
            return EngineHost.Add(this, type, true);
        }

        /// <summary>Components of that type on this object and its children, skipping inactive objects.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, List<T> found)
        {
            if (!go.activeInHierarchy) return;
            foreach (var c in go.components)
                if (c is T t) found.Add(t);
            foreach (var child in go.transform.children.ToArray())
                Collect(child.go, found);
        }

        /// <summary>An active scene object of that name; a new blank one when the scene has none.</summary>
        public static GameObject Find(string name) => EngineHost.Find(name);
        public static GameObject FindGameObjectWithTag(string tag) => EngineHost.FirstWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => EngineHost.WithTag(tag).ToArray();
    }

    internal class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }
}
