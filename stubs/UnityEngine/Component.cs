// Stand-in for the Unity engine: Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, started;

        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        public override string name { get => go is null ? base.name : go.name; set { if (go is null) base.name = value; else go.name = value; } }

        public T GetComponent<T>() => go.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        /// <summary>
        /// Setting enabled here only stores the flag and calls no OnEnable or OnDisable, unlike
        /// Unity, which calls them when the flag changes.
        /// </summary>
        public bool enabled { get => isEnabled; set => isEnabled = value; }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls the named method of this object after that many game seconds.</summary>
        public void Invoke(string methodName, float time) => EngineHost.AddInvoke(this, methodName, time);
        public void CancelInvoke(string methodName) => EngineHost.CancelInvoke(this, methodName);
        public static void print(object message) => EngineHost.Output(message == null ? "Null" : message.ToString());
    }

    public class Transform : Component
    {
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        Vector3 localScl = Vector3.one;
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        internal Quaternion localRotation { get => localRot; set => localRot = value.IsZero ? Quaternion.identity : value; }
        public Vector3 localScale { get => localScl; set => localScl = value; }
        public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRot = Quaternion.Euler(value); }

        public Vector3 position
        {
            get => parentT is null ? localPos : parentT.TransformPoint(localPos);
            set => localPos = parentT is null ? value : parentT.InverseTransformPoint(value);
        }
        internal Quaternion rotation
        {
            get => parentT is null ? localRot : parentT.rotation * localRot;
            set => localRotation = parentT is null ? value : Quaternion.Inverse(parentT.rotation) * (value.IsZero ? Quaternion.identity : value);
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => parentT is null ? localScl : Vector3.Scale(parentT.lossyScale, localScl);

        Vector3 TransformPoint(Vector3 p)
        {
            var v = localPos + localRot * Vector3.Scale(localScl, p);
            return parentT is null ? v : parentT.TransformPoint(v);
        }
        Vector3 InverseTransformPoint(Vector3 p)
        {
            var v = Quaternion.Inverse(localRot) * ((parentT is null ? p : parentT.InverseTransformPoint(p)) - localPos);
            return new Vector3(Div(v.x, localScl.x), Div(v.y, localScl.y), Div(v.z, localScl.z));
        }
        static float Div(float a, float b) => b == 0 ? 0 : a / b;

        public Transform parent { get => parentT; set => SetParent(value); }
        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            for (var t = p; !(t is null); t = t.parentT)
                if (ReferenceEquals(t, this)) return;
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                localScl = p is null ? scale : new Vector3(Div(scale.x, p.lossyScale.x), Div(scale.y, p.lossyScale.y), Div(scale.z, p.lossyScale.z));
            }
            if (!(p is null) && p.go.isPrefab && !go.isPrefab) EngineHost.AsPrefab(go);
            if (go.activeInHierarchy) EngineHost.AwakeTree(go);
        }

        /// <summary>Child by name or path "a/b" (inactive children too); missing ones are made as blank children.</summary>
        public Transform Find(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
            {
                var next = t.children.Find(c => c.go.name == part);
                // A name or path part with no matching child gets a new blank child made here, so
                // Find never gives null in this stub, unlike Unity, which returns null when no
                // child matches.
                if (next is null)
                {
                    var made = new GameObject(part);
                    made.transform.SetParent(t, false);
                    next = made.transform;
                }
                t = next;
            }
            return t;
        }

        public void Rotate(Vector3 eulers) => localRot = localRot * Quaternion.Euler(eulers);
        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 t) => position += rotation * t;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
    }
}
