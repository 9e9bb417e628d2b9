// Stand-in for the Unity engine: camera, renderers, text, particles, colliders, rigidbody, audio and art assets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Orthographic camera looking along +z.</summary>
    public class Camera : Behaviour
    {
        const float orthographicSize = 5;
        static float aspect => (float)Screen.width / Screen.height;

        /// <summary>The Camera of the object tagged MainCamera.</summary>
        public static Camera main => EngineHost.FirstWithTag("MainCamera")?.GetComponent<Camera>();

        public Ray ScreenPointToRay(Vector3 p)
        {
            var c = transform.position;
            float x = c.x + (p.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect;
            float y = c.y + (p.y / Screen.height - 0.5f) * 2 * orthographicSize;
            // This ray always points along +z from the camera's plane, with the view height fixed
            // at 10 units, whatever the camera's rotation or projection; Unity's ray follows the
            // camera's own rotation and settings.
            return new Ray(new Vector3(x, y, c.z), new Vector3(0, 0, 1));
        }

        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            var c = transform.position;
            return new Vector3(((w.x - c.x) / (2 * orthographicSize * aspect) + 0.5f) * Screen.width,
                               ((w.y - c.y) / (2 * orthographicSize) + 0.5f) * Screen.height, w.z - c.z);
        }
    }

    public class Renderer : Component
    {
        bool isEnabled = true;
        public bool enabled { get => isEnabled; set => isEnabled = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission = true;
        /// <summary>Nothing is drawn.</summary>
        public void Emit(int count) { }
    }

    public class Collider : Component
    {
        bool isEnabled = true;
        public bool enabled { get => isEnabled; set => isEnabled = value; }
        internal virtual bool Hit(Ray ray, out float distance) { distance = 0; return false; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;

        internal override bool Hit(Ray ray, out float distance)
        {
            distance = 0;
            if (size == Vector3.zero) return false;
            // The box stays axis-aligned: it ignores the object's rotation, and it has no center
            // offset. In Unity, a BoxCollider turns with its object and is shifted by center.
            Vector3 s = transform.lossyScale, c = transform.position;
            var half = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2;
            // a box shrunk to nothing across the view (a popup scaled to 0) takes no tap
            if (half.x == 0 || half.y == 0) return false;
            float tMin = 0, tMax = float.MaxValue;
            if (!Slab(ray.origin.x, ray.direction.x, c.x - half.x, c.x + half.x, ref tMin, ref tMax)) return false;
            if (!Slab(ray.origin.y, ray.direction.y, c.y - half.y, c.y + half.y, ref tMin, ref tMax)) return false;
            if (!Slab(ray.origin.z, ray.direction.z, c.z - half.z, c.z + half.z, ref tMin, ref tMax)) return false;
            distance = tMin;
            return true;
        }

        static bool Slab(float o, float d, float min, float max, ref float tMin, ref float tMax)
        {
            if (Math.Abs(d) < 1e-8f) return o >= min && o <= max;
            float t1 = (min - o) / d, t2 = (max - o) / d;
            if (t1 > t2) (t1, t2) = (t2, t1);
            tMin = Math.Max(tMin, t1);
            tMax = Math.Min(tMax, t2);
            return tMin <= tMax;
        }
    }

    public class SphereCollider : Collider
    {
        internal float radius = 0.5f;

        internal override bool Hit(Ray ray, out float distance)
        {
            distance = 0;
            Vector3 s = transform.lossyScale, c = transform.position;
            float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            if (r <= 0) return false;
            var oc = ray.origin - c;
            float b = Vector3.Dot(oc, ray.direction), q = oc.sqrMagnitude - r * r, disc = b * b - q;
            if (disc < 0) return false;
            float t = -b - (float)Math.Sqrt(disc);
            if (t < 0) return false;
            distance = t;
            return true;
        }
    }

    /// <summary>
    /// A body thrown by AddForce/AddTorque: it flies under gravity each fixed step and comes to rest once its local
    /// height is below the table (y -29.1), turned in whole 90-degree steps so that one face (child) points up.
    /// </summary>
    public class Rigidbody : Component
    {
        /// <summary>
        /// Gravity is three times Earth's, and the only floor is a fixed height. Force acts as on
        /// unit mass. Unity's Rigidbody uses Physics.gravity, its mass and collisions.
        /// </summary>
        const float TableY = -29.1f, Gravity = -9.81f * 3;
        Vector3 velocity, angularVelocity;
        bool resting;

        public void AddForce(float x, float y, float z) { velocity += new Vector3(x, y, z) * Time.fixedDeltaTime; resting = false; }
        public void AddTorque(float x, float y, float z) { angularVelocity += new Vector3(x, y, z) * Time.fixedDeltaTime; resting = false; }

        internal void Step(float dt)
        {
            if (resting) return;
            var t = transform;
            velocity.y += Gravity * dt;
            t.localPosition += velocity * dt;
            t.Rotate(angularVelocity * (dt * 180f / Mathf.PI));
            if (t.localPosition.y < TableY && velocity.y <= 0)
            {
                velocity = angularVelocity = Vector3.zero;
                resting = true;
                Settle(t);
            }
        }

        /// <summary>Picks a random face (child) and turns the body in whole 90-degree steps so it points up.</summary>
        static void Settle(Transform t)
        {
            var faces = t.children.FindAll(c => c.localPosition != Vector3.zero);
            var turns = new List<Vector3>();
            for (int x = 0; x < 4; x++)
                for (int y = 0; y < 4; y++)
                    for (int z = 0; z < 4; z++)
                        turns.Add(new Vector3(x * 90, y * 90, z * 90));
            if (faces.Count > 0)
            {
                var p = faces[Random.Range(0, faces.Count)].localPosition;
                var axis = Math.Abs(p.x) >= Math.Abs(p.y) && Math.Abs(p.x) >= Math.Abs(p.z) ? new Vector3(Math.Sign(p.x), 0, 0)
                         : Math.Abs(p.y) >= Math.Abs(p.z) ? new Vector3(0, Math.Sign(p.y), 0) : new Vector3(0, 0, Math.Sign(p.z));
                var parentRot = t.parent is null ? Quaternion.identity : t.parent.rotation;
                var up = turns.FindAll(e => (parentRot * (Quaternion.Euler(e) * axis)).y > 0.99f);
                if (up.Count > 0) turns = up;
            }
            t.localEulerAngles = turns[Random.Range(0, turns.Count)];
        }
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        /// <summary>Every clip played by PlayOneShot, in order (no sound is made); a switched-off
        /// source plays nothing, as in Unity.</summary>
        public List<AudioClip> played = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip) { if (enabled && gameObject.activeInHierarchy) played.Add(clip); }
        /// <summary>
        /// volumeScale is dropped here; in Unity it scales the clip's loudness.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) => PlayOneShot(clip);
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1;
        public static bool pause { get; set; }
    }

    /// <summary>Placeholder art: only a name.</summary>
    public class Sprite : Object
    {
        public Sprite() { }
    }

    /// <summary>Placeholder sound: only a name.</summary>
    public class AudioClip : Object
    {
        public AudioClip() { }
    }
}
