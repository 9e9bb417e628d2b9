// Stand-in for the Unity engine: Time, Input, Physics, Application, Debug, Screen and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now, real, fixedNow;
        public static float time => (float)now;
        public static float realtimeSinceStartup => (float)real;
        public static float deltaTime { get; internal set; }
        /// <summary>
        /// Fixed at 1/60 s and read-only to the game in this stub; in Unity fixedDeltaTime defaults
        /// to 0.02 s and can be set.
        /// </summary>
        internal static float fixedDeltaTime => 1f / 60;
        public static float timeScale { get; set; } = 1;
    }

    /// <summary>The keys the game reads (Unity's numbers).</summary>
    public enum KeyCode
    {
        A = 97, F = 102, H = 104, K = 107, M = 109, P = 112, Q = 113,
        F1 = 282, F2, F3, F4, F6 = 287, F7, F9 = 290, F10, F11, F12,
    }

    /// <summary>Keys and the mouse as the host sets them for the coming frames.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        static bool mouseWanted, mouseHeld, mouseDown, mouseUp;

        public static Vector3 mousePosition { get; private set; }

        /// <summary>The key goes down for the next frame only.</summary>
        public static void PressKey(KeyCode k) => pressed.Add(k);
        public static void HoldKey(KeyCode k, bool isHeld) { if (isHeld) held.Add(k); else held.Remove(k); }
        /// <summary>Mouse position and button state kept from the next frame on; the change gives one frame of Down/Up.</summary>
        public static void SetMouse(Vector3 screenPos, bool buttonDown) { mousePosition = screenPos; mouseWanted = buttonDown; }

        public static bool GetKey(KeyCode k) => held.Contains(k) || down.Contains(k);
        public static bool GetKeyDown(KeyCode k) => down.Contains(k);
        /// <summary>
        /// Only button 0 ever reports here; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;

        internal static void BeginFrame()
        {
            down.UnionWith(pressed);
            pressed.Clear();
            mouseDown = mouseWanted && !mouseHeld;
            mouseUp = !mouseWanted && mouseHeld;
            mouseHeld = mouseWanted;
        }

        internal static void EndFrame() { down.Clear(); mouseDown = mouseUp = false; }

        internal static void Clear()
        {
            held.Clear(); pressed.Clear(); down.Clear();
            mouseWanted = mouseHeld = mouseDown = mouseUp = false;
            mousePosition = Vector3.zero;
        }
    }

    public struct Ray
    {
        internal Vector3 origin, direction;
        internal Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        internal Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray, out hit, float.PositiveInfinity);

        /// <summary>The nearest enabled box or sphere collider on an active scene object that the ray passes through.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            float best = maxDistance;
            bool found = false;
            foreach (var go in EngineHost.Objects)
            {
                if (!go.activeInHierarchy) continue;
                foreach (var c in go.components)
                    if (c is Collider col && col.enabled && col.Hit(ray, out float d) && d <= best)
                    {
                        if (found && d == best) continue;
                        best = d; found = true;
                        hit = new RaycastHit { collider = col, point = ray.GetPoint(d) };
                    }
            }
            return found;
        }
    }

    /// <summary>
    /// Unity also has NotReachable with value 0, which this stub leaves out.
    /// </summary>
    public enum NetworkReachability { ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        internal const int SystemSetting = -2;
    }

    /// <summary>The host plays the released game, as a player's phone runs it: no development build.</summary>
    public static class Debug
    {
        /// <summary>
        /// Always false in this stub; Unity gives true in the Editor and in development builds.
        /// </summary>
        public static bool isDebugBuild => false;
    }

    public static class Screen
    {
        /// <summary>
        /// Starts at 1280 by 720 and is changed only by the host, where Unity reports the device's
        /// real resolution.
        /// </summary>
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class Application
    {
        /// <summary>
        /// Always the local network in this stub, whatever the connection; Unity reports the
        /// device's current reachability.
        /// </summary>
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Fixed strings here; Unity takes version and productName from the player settings.
        /// </summary>
        public static string version => "1.0";
        public static string productName => "Slots";

        /// <summary>Scene n is built again at the end of the current frame.</summary>
        public static void LoadLevel(int n) => EngineHost.pendingLevel = n;
        public static void Quit() => EngineHost.QuitRequested = true;
        /// <summary>
        /// Only writes the address to the host's output in this stub; Unity opens it in the
        /// platform's browser or handler.
        /// </summary>
        public static void OpenURL(string url) => EngineHost.Output("OpenURL: " + url);

        /// <summary>Writes a blank (black) PNG of the screen's size.</summary>
        public static void CaptureScreenshot(string filename)
        {
            int w = Screen.width, h = Screen.height;
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
            {
                var row = new byte[1 + w * 3];   // filter byte 0, then RGB
                for (int y = 0; y < h; y++) z.Write(row, 0, row.Length);
            }
            using var f = File.Create(filename);
            f.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var ihdr = new byte[13];
            Put32(ihdr, 0, w); Put32(ihdr, 4, h);
            ihdr[8] = 8; ihdr[9] = 2;   // 8 bits, truecolour
            Chunk(f, "IHDR", ihdr);
            Chunk(f, "IDAT", raw.ToArray());
            Chunk(f, "IEND", new byte[0]);
        }

        static void Put32(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var head = new byte[8];
            Put32(head, 0, data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
            uint crc = 0xFFFFFFFF;
            foreach (var part in new[] { new ArraySegment<byte>(head, 4, 4), new ArraySegment<byte>(data) })
                foreach (var x in part)
                {
                    crc ^= x;
                    for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            var tail = new byte[4];
            Put32(tail, 0, (int)~crc);
            s.Write(head); s.Write(data); s.Write(tail);
        }
    }

    /// <summary>Saved values, kept in EngineHost.PrefsPath (one "type key value" line each) or in memory only.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static bool changed;

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) { values[key] = value; changed = true; }
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetString(string key, string value) { values[key] = value ?? ""; changed = true; }
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() { values.Clear(); changed = true; }

        /// <summary>Every key with its value, sorted by key.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All
        {
            get { var l = new List<KeyValuePair<string, object>>(values); l.Sort((a, b) => string.CompareOrdinal(a.Key, b.Key)); return l; }
        }

        internal static void Load()
        {
            values.Clear();
            changed = false;
            var path = EngineHost.PrefsPath;
            if (path == null || !File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                var p = line.Split('\t');
                if (p.Length != 3) continue;
                string key = Unescape(p[1]), v = Unescape(p[2]);
                if (p[0] == "i") values[key] = int.Parse(v);
                else values[key] = v;
            }
        }

        internal static void Flush()
        {
            if (!changed) return;
            changed = false;
            var path = EngineHost.PrefsPath;
            if (path == null) return;
            var sb = new StringBuilder();
            foreach (var kv in values)
            {
                string type = kv.Value is int ? "i" : "s";
                sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value.ToString())).Append('\n');
            }
            File.WriteAllText(path, sb.ToString());
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }
    }
}
