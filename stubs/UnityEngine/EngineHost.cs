// Stand-in for the Unity engine: the player loop, the scene's object registry, Instantiate and the script callbacks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static Action<int> SceneBuilder;
        public static string PrefsPath;
        public static bool QuitRequested;
        public static Action<string> Output = Console.WriteLine;
        public static int ExceptionCount;

        const double Step = 1.0 / 60;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, List<GameObject>> byName = new Dictionary<string, List<GameObject>>();
        static readonly Dictionary<string, List<GameObject>> byTag = new Dictionary<string, List<GameObject>>();
        static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<Object> toDestroy = new List<Object>();
        internal static int pendingLevel = -1;

        /// <summary>Every live scene object (not prefabs), in creation order.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        // ---- the world ----

        /// <summary>A fresh world: no objects, prefabs or invokes; time 0; input cleared; PlayerPrefs reloaded.</summary>
        public static void Reset()
        {
            foreach (var go in objects) Kill(go, false);
            objects.Clear(); byName.Clear(); byTag.Clear(); invokes.Clear(); toDestroy.Clear();
            pendingLevel = -1;
            away = 0;
            Time.now = Time.real = Time.fixedNow = 0;
            Time.deltaTime = 0; Time.timeScale = 1;
            AudioListener.volume = 1; AudioListener.pause = false;
            Input.Clear();
            QuitRequested = false;
            ExceptionCount = 0;
            PlayerPrefs.Load();
        }

        /// <summary>Destroys every scene object at once, then builds scene n.</summary>
        public static void LoadScene(int n)
        {
            foreach (var go in objects) Kill(go);
            objects.Clear(); byName.Clear(); byTag.Clear(); toDestroy.Clear();
            invokes.RemoveAll(i => i.target.destroyed);
            pendingLevel = -1;
            SceneBuilder?.Invoke(n);
        }

        /// <summary>Takes go and its children out of the scene: a template for Instantiate only.</summary>
        public static GameObject AsPrefab(GameObject go)
        {
            go.isPrefab = true;
            Unindex(go);
            objects.Remove(go);
            foreach (var c in go.transform.children) AsPrefab(c.go);
            return go;
        }

        /// <summary>One frame of 1/60 s.</summary>
        public static void Frame()
        {
            Input.BeginFrame();
            Time.real += Step + away;
            away = 0;
            Time.deltaTime = (float)(Step * Time.timeScale);
            Time.now += Step * Time.timeScale;

            foreach (var mb in Live(null))
                if (!mb.started && IsLive(mb)) { mb.started = true; Call(mb, "Start"); }

            while (Time.fixedNow + Step <= Time.now + 1e-9)
            {
                Time.fixedNow += Step;
                foreach (var go in objects.ToArray())
                    if (!go.destroyed && go.activeInHierarchy)
                        foreach (var c in go.components.ToArray())
                            if (c is Rigidbody rb) rb.Step((float)Step);
                foreach (var mb in Live("FixedUpdate")) if (IsLive(mb)) Call(mb, "FixedUpdate");
            }

            foreach (var mb in Live("Update")) if (IsLive(mb)) Call(mb, "Update");

            var due = invokes.FindAll(i => i.due <= Time.now + 1e-9);
            due.Sort((a, b) => a.due.CompareTo(b.due));
            foreach (var inv in due)
            {
                if (!invokes.Remove(inv) || inv.target.destroyed) continue;
                if (Method(inv.target.GetType(), inv.method) == null) Output("Trying to Invoke method: " + inv.target.GetType().Name + "." + inv.method + " couldn't be called.");
                else Call(inv.target, inv.method);
            }

            foreach (var o in toDestroy.ToArray()) DestroyNow(o);
            toDestroy.Clear();
            if (pendingLevel >= 0) LoadScene(pendingLevel);
            PlayerPrefs.Flush();
            Input.EndFrame();
        }

        static double away;

        /// <summary>After this frame the player is away from the game for that long (a full-screen
        /// advert over it): real time goes on, no frame runs, game time stands.</summary>
        public static void Away(float seconds)
        {
            away += seconds;
        }

        /// <summary>Still enabled on an active scene object (an earlier script of the frame may have changed that).</summary>
        static bool IsLive(MonoBehaviour mb) => mb.enabled && !mb.destroyed && !mb.go.isPrefab && mb.go.activeInHierarchy;

        /// <summary>Enabled MonoBehaviours on active scene objects; with a method name, the started ones that have it.</summary>
        static List<MonoBehaviour> Live(string method)
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in objects)
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (c is MonoBehaviour mb && mb.enabled && mb.awoken && (method == null || mb.started && Method(mb.GetType(), method) != null)) list.Add(mb);
            return list;
        }

        // ---- registry and look-ups ----

        internal static void Register(GameObject go) { objects.Add(go); Index(go); }

        internal static void Index(GameObject go)
        {
            if (go.isPrefab || go.destroyed) return;
            Add(byName, go.name ?? "", go);
            Add(byTag, go.tag, go);
        }
        internal static void Unindex(GameObject go)
        {
            if (byName.TryGetValue(go.name ?? "", out var l)) l.Remove(go);
            if (byTag.TryGetValue(go.tag, out l)) l.Remove(go);
        }
        static void Add(Dictionary<string, List<GameObject>> d, string key, GameObject go)
        {
            if (!d.TryGetValue(key, out var l)) d[key] = l = new List<GameObject>();
            l.Add(go);
        }

        internal static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                var cut = name.TrimStart('/').Split('/', 2);
                return Find(cut[0]).transform.Find(cut[1]).gameObject;
            }
            if (byName.TryGetValue(name, out var l))
                foreach (var go in l)
                    if (go.activeInHierarchy) return go;
            // A name that matches no active object gives a fresh object of that name here; Unity's
            // GameObject.Find returns null.
            return new GameObject(name);
        }

        internal static List<GameObject> WithTag(string tag)
        {
            // An unknown tag gives an empty list here; Unity's FindGameObjectsWithTag throws for a
            // tag that is not defined.
            return byTag.TryGetValue(tag, out var l) ? l.FindAll(go => go.activeInHierarchy) : new List<GameObject>();
        }
        internal static GameObject FirstWithTag(string tag)
        {
            if (byTag.TryGetValue(tag, out var l))
                foreach (var go in l)
                    if (go.activeInHierarchy) return go;
            // An unknown tag gives null here; Unity's FindWithTag throws for a tag that is not
            // defined.
            return null;
        }

        internal static Object FindOfType(Type type)
        {
            foreach (var go in objects)
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        // ---- components and lifecycle ----

        /// <summary>Adds a component; blank = made by GetComponent for the unwritten scene (colliders of size 0).</summary>
        internal static Component Add(GameObject go, Type type, bool blank)
        {
            if (go.destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type == typeof(Transform) || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
                return null;
            var c = (Component)Activator.CreateInstance(type, true);
            if (blank && c is BoxCollider box) box.size = Vector3.zero;
            if (blank && c is SphereCollider sphere) sphere.radius = 0;
            c.go = go;
            go.components.Add(c);
            if (!go.isPrefab && go.activeInHierarchy) Awake(c);
            return c;
        }

        static void Awake(Component c)
        {
            if (c.awoken) return;
            c.awoken = true;
            // Only Awake is sent; Unity follows Awake with OnEnable on an enabled script, and this
            // step sends none.
            if (c is MonoBehaviour mb) Call(mb, "Awake");
        }

        /// <summary>Awake for components of an object (and children) that has just become active.</summary>
        internal static void AwakeTree(GameObject go)
        {
            if (go.isPrefab || go.destroyed || !go.activeInHierarchy) return;
            foreach (var c in go.components.ToArray()) Awake(c);
            foreach (var t in go.transform.children.ToArray()) AwakeTree(t.go);
        }

        static readonly Dictionary<(Type, string), Action<MonoBehaviour>> methods = new Dictionary<(Type, string), Action<MonoBehaviour>>();

        /// <summary>A parameterless instance method of that name (private or inherited ones too), compiled once a type.</summary>
        static Action<MonoBehaviour> Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var call)) return call;
            MethodInfo m = null;
            for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (m != null)
            {
                var p = Expression.Parameter(typeof(MonoBehaviour));
                call = Expression.Lambda<Action<MonoBehaviour>>(Expression.Call(Expression.Convert(p, m.DeclaringType), m), p).Compile();
            }
            return methods[(type, name)] = call;
        }

        /// <summary>Runs a script callback; an exception is printed, counted, and the frame goes on.</summary>
        static void Call(MonoBehaviour mb, string name)
        {
            var call = Method(mb.GetType(), name);
            if (call == null) return;
            try { call(mb); }
            catch (Exception ex)
            {
                var trace = (ex.StackTrace ?? "").TrimStart();
                int nl = trace.IndexOf('\n');
                var first = (nl < 0 ? trace : trace.Substring(0, nl)).Trim();
                if (first.StartsWith("at ")) first = first.Substring(3);
                ExceptionCount++;
                Output("Exception in " + mb.GetType().Name + "." + name + ": " + ex.Message + " at " + first);
            }
        }

        internal static void AddInvoke(MonoBehaviour mb, string method, float time) => invokes.Add((mb, method, Time.now + time));
        internal static void CancelInvoke(MonoBehaviour mb, string method) => invokes.RemoveAll(i => ReferenceEquals(i.target, mb) && (method == null || i.method == method));

        // ---- destroy ----

        internal static void DestroyLater(Object o)
        {
            if (!(o is null) && !toDestroy.Contains(o)) toDestroy.Add(o);
        }

        internal static void DestroyNow(Object o)
        {
            if (o is null || o.destroyed) return;
            if (o is GameObject go)
            {
                go.transform.parentT?.children.Remove(go.transform);
                go.transform.parentT = null;
                Kill(go);
                RemoveTree(go);
            }
            else if (o is Component c && !(c is Transform))
            {
                // A script destroyed on its own leaves without OnDestroy here; Unity calls
                // OnDestroy on it. Destroying a Transform is skipped silently, where Unity logs an
                // error.
                c.go?.components.Remove(c);
                c.destroyed = true;
            }
            else if (!(o is Component)) o.destroyed = true;
        }

        /// <summary>Marks the object and its children destroyed; with notify, each script that woke first
        /// gets OnDestroy once, its object's parts still there, as in Unity (a new world after Reset
        /// sends none to the old one).</summary>
        static void Kill(GameObject go, bool notify = true)
        {
            if (notify) SendOnDestroy(go);
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
            foreach (var t in go.transform.children) Kill(t.go, false);
        }

        static void SendOnDestroy(GameObject go)
        {
            foreach (var c in go.components.ToArray())
                if (!c.destroyed && c.awoken && c is MonoBehaviour mb) Call(mb, "OnDestroy");
            foreach (var t in go.transform.children.ToArray()) SendOnDestroy(t.go);
        }

        static void RemoveTree(GameObject go)
        {
            Unindex(go);
            objects.Remove(go);
            foreach (var t in go.transform.children) RemoveTree(t.go);
        }

        // ---- Instantiate ----

        /// <summary>
        /// Clones an object with its children and components. Fields are copied member-wise (arrays and lists as new
        /// containers); references to objects or components inside the source hierarchy point at the clone's parts.
        /// </summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original is null || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            var source = original as GameObject ?? (original as Component)?.go;
            if (source is null)
            {
                var copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var made = new List<GameObject>();
            var root = CopyTree(source, map, made);
            root.name = source.name + "(Clone)";
            root.transform.localPosition = position ?? source.transform.position;
            root.transform.localRotation = rotation ?? source.transform.rotation;
            foreach (var pair in map)
                if (pair.Key is Component src && !(src is Transform)) CopyFields(src, (Component)pair.Value, map);
            foreach (var go in made)
                if (go.activeInHierarchy)
                    foreach (var c in go.components.ToArray()) Awake(c);
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map, List<GameObject> made)
        {
            var dst = new GameObject(src.name);
            made.Add(dst);
            map[src] = dst;
            dst.tag = src.tag;
            dst.SetActiveSilently(src.activeSelf);
            foreach (var c in src.components)
            {
                if (c is Transform t)
                {
                    map[t] = dst.transform;
                    dst.transform.localPosition = t.localPosition;
                    dst.transform.localRotation = t.localRotation;
                    dst.transform.localScale = t.localScale;
                    continue;
                }
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.go = dst;
                dst.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in src.transform.children)
            {
                var d = CopyTree(child.go, map, made);
                d.transform.parentT = dst.transform;
                dst.transform.children.Add(d.transform);
            }
            return dst;
        }

        static readonly Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            var type = src.GetType();
            if (!fieldCache.TryGetValue(type, out var fields))
            {
                fields = new List<FieldInfo>();
                for (var t = type; t != typeof(Component) && t != null; t = t.BaseType)
                    fields.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
                fieldCache[type] = fields;
            }
            // Every instance field is copied, private ones too. Plain class objects and containers
            // other than one-dimensional arrays and List<T> are shared with the source. Unity's
            // Instantiate copies only serialized fields and duplicates serializable class
            // instances.
            foreach (var f in fields) f.SetValue(dst, Remap(f.GetValue(src), map));
        }

        static object Remap(object v, Dictionary<object, object> map)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case Array a when a.Rank == 1:
                    var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) arr.SetValue(Remap(a.GetValue(i), map), i);
                    return arr;
                case IList l when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var list = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var x in l) list.Add(Remap(x, map));
                    return list;
                default: return v;
            }
        }
    }
}
