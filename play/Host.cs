using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the role of the device: runs the frames, taps buttons and presses keys through the
/// game's own input path, and prints the screen and the PlayerPrefs as text.
/// </summary>
public class Host
{
	/// <summary>Frames run after a tap's mouse up, so the tapped action shows its effect.</summary>
	const int FramesAfterTap = 3;
	/// <summary>Longest wait (frames) for the game's tap cooldown before a tap.</summary>
	const int MaxCooldownFrames = 600;

	readonly List<Button> blanks = new List<Button>();
	bool quit;

	/// <summary>A fresh start of the program; <paramref name="seed"/> starts the random numbers, so
	/// a test runs the same way each time.</summary>
	public Host(string prefsPath, int seed = 1)
	{
		UnityEngine.Random.InitState(seed);
		// a new start of the program: the game's and the plug-ins' statics as a fresh process has them
		FreshStatics(typeof(SLOTS).Assembly);
		FreshStatics(typeof(GoogleAnalyticsV4).Assembly);
		EngineHost.PrefsPath = prefsPath;
		EngineHost.Reset();
		EngineHost.SceneBuilder = SCENE_0.build;
		EngineHost.LoadScene(0);
		EngineHost.Frame();
	}

	/// <summary>First values of the static fields, taken before any game code ran.</summary>
	static Dictionary<FieldInfo, object> firstStatics;

	/// <summary>Every static field of the assembly's types back to its first value (containers
	/// copied, so what the game adds to them is not kept).</summary>
	static void FreshStatics(Assembly assembly)
	{
		if (firstStatics == null) firstStatics = new Dictionary<FieldInfo, object>();
		foreach (Type t in assembly.GetTypes())
		{
			if (t.IsGenericTypeDefinition) continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (f.IsLiteral || f.IsInitOnly) continue;
				object first;
				if (firstStatics.TryGetValue(f, out first)) f.SetValue(null, Copy(first));
				else firstStatics[f] = Copy(f.GetValue(null));
			}
		}
	}

	static object Copy(object v)
	{
		if (v is Array) return ((Array)v).Clone();
		if (v is System.Collections.IEnumerable && !(v is string) && v.GetType().IsGenericType)
			return Activator.CreateInstance(v.GetType(), v);
		return v;
	}

	public bool Quit { get { return quit || EngineHost.QuitRequested; } }

	/// <summary>Taps the button whose action string is <paramref name="action"/>: mouse down over
	/// it for a frame, then up for a frame, and the game's click recorders, raycast and
	/// Button.Update do the rest.</summary>
	public void Tap(string action)
	{
		for (int i = 0; i < MaxCooldownFrames && Button.min_time_to_press_any_button_again > 0 && !Quit; i++)
			EngineHost.Frame();

		Button target = FindButton(action);
		if (target == null && !action.StartsWith("open_world_") && !ActionsOfTheScene().Contains(action)) target = BlankButton(action);
		// a button of the scene or of a prefab that is not on the screen now, or a lobby tile that
		// the lobby did not make: the tap lands on nothing
		if (target == null) EngineHost.Output("tap " + action + ": not on the screen");
		Vector3 screen = Camera.main.WorldToScreenPoint(target != null ? target.transform.position : new Vector3(-1000f, -1000f, 0f));
		Input.SetMouse(screen, true);
		EngineHost.Frame();
		Input.SetMouse(screen, false);
		EngineHost.Frame();
		for (int i = 0; i < FramesAfterTap; i++) EngineHost.Frame();
	}

	/// <summary>The scene's button for the action, among those on the screen and not hidden (the
	/// lobby row's tiles, which a player drags into view, and the host's blank ones count as on it):
	/// first an enabled one that a tap at its place reaches (no other collider in front), then any
	/// enabled one, then one that is switched off (the tap then lands where it is, as a player's
	/// would); the start class's and the game's buttons before the host's blank ones.</summary>
	Button FindButton(string action)
	{
		List<Button> all = new List<Button>();
		foreach (GameObject g in EngineHost.Objects)
			if (g != null && g.transform.parent == null)
				all.AddRange(g.GetComponentsInChildren<Button>());
		HashSet<Button> row = new HashSet<Button>(GameObject.Find("POSUV_SVETOV").GetComponentsInChildren<Button>());
		return all.Where(b => b != null && b.akciaPoKliknuti == action && b.gameObject.activeInHierarchy
				&& (row.Contains(b) || blanks.Contains(b) || OnTheScreen(b.transform) && !Hidden(b)))
			.OrderBy(b => b.enabled && Reached(b.gameObject) ? 0 : b.enabled ? 1 : 2)
			.ThenBy(b => blanks.Contains(b) ? 1 : 0)
			.FirstOrDefault();
	}

	/// <summary>Whether a tap at the object's place, on the screen, hits the object itself.</summary>
	static bool Reached(GameObject g)
	{
		Camera cam = Camera.main;
		RaycastHit hit;
		return OnTheScreen(g.transform) && Physics.Raycast(cam.ScreenPointToRay(cam.WorldToScreenPoint(g.transform.position)), out hit, 1000000)
			&& hit.collider != null && hit.collider.gameObject == g;
	}

	/// <summary>Whether the object is on the screen now: its place within the screen, and not
	/// shrunk to nothing (with its closed window).</summary>
	static bool OnTheScreen(Transform t)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(t.position);
		return p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height && !Shrunk(t);
	}

	/// <summary>Whether the button is switched off and not shown, as a machine's buttons in the lobby.</summary>
	static bool Hidden(Button b)
	{
		Renderer[] looks = b.GetComponentsInChildren<Renderer>();
		return !b.enabled && looks.Length > 0 && looks.All(r => !r.enabled);
	}

	/// <summary>Whether the object is shrunk to nothing, as a popup that scale_by_state closed.</summary>
	static bool Shrunk(Transform t)
	{
		Vector3 scale = t.lossyScale;
		return Math.Abs(scale.x) < 1e-3f || Math.Abs(scale.y) < 1e-3f;
	}

	/// <summary>The actions of the buttons that the start class, the prefabs or the game made
	/// (the host's blank ones left out): those in the scene, and those of the prefabs that the
	/// scene's components hold.</summary>
	HashSet<string> ActionsOfTheScene()
	{
		HashSet<string> actions = new HashSet<string>();
		HashSet<GameObject> seen = new HashSet<GameObject>();
		foreach (GameObject g in EngineHost.Objects.ToList())
		{
			if (g == null) continue;
			foreach (Button b in g.GetComponentsInChildren<Button>())
				if (b.gameObject == g && !blanks.Contains(b)) actions.Add(b.akciaPoKliknuti);
			foreach (MonoBehaviour m in g.GetComponentsInChildren<MonoBehaviour>())
			{
				if (m.gameObject != g) continue;
				foreach (FieldInfo f in m.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					foreach (GameObject p in Prefabs(f.GetValue(m)))
						if (p != null && seen.Add(p))
							foreach (Button b in p.GetComponentsInChildren<Button>()) actions.Add(b.akciaPoKliknuti);
			}
		}
		return actions;
	}

	static IEnumerable<GameObject> Prefabs(object value)
	{
		if (value is GameObject) yield return (GameObject)value;
		else if (value is IEnumerable<GameObject>)
			foreach (GameObject g in (IEnumerable<GameObject>)value) yield return g;
	}

	/// <summary>A button of the unwritten scene: alone at a free spot far from everything, so no
	/// other collider is on its ray; its parent's name lets it through the tutorial gate.</summary>
	Button BlankButton(string action)
	{
		GameObject parent = new GameObject("TUTORIAL_" + action);
		parent.transform.position = new Vector3(5000f + 10f * blanks.Count, 5000f, 0f);
		GameObject g = new GameObject(action);
		g.transform.SetParent(parent.transform);
		g.transform.localPosition = Vector3.zero;
		g.AddComponent<BoxCollider>();
		Button b = g.AddComponent<Button>();
		b.akciaPoKliknuti = action;
		b.onOffClick = true;
		blanks.Add(b);
		return b;
	}

	/// <summary>Presses a key for one frame.</summary>
	public void Key(KeyCode k)
	{
		Input.PressKey(k);
		EngineHost.Frame();
	}

	/// <summary>Runs that many seconds of frames (60 a second), stopping if the game quits.</summary>
	public void Wait(float seconds)
	{
		int frames = (int)Math.Round(seconds * 60f);
		for (int i = 0; i < frames && !Quit; i++) EngineHost.Frame();
	}

	/// <summary>The screen as text: each shown TextMesh as "name: text", then the money.</summary>
	public string Show()
	{
		List<string> lines = new List<string>();
		foreach (GameObject root in EngineHost.Objects.Where(g => g != null && g.transform.parent == null).ToList())
		{
			MeshRenderer[] renderers = root.GetComponentsInChildren<MeshRenderer>();
			foreach (TextMesh t in root.GetComponentsInChildren<TextMesh>())
			{
				if (!t.gameObject.activeInHierarchy || string.IsNullOrEmpty(t.text)) continue;
				if (Shrunk(t.transform)) continue;
				MeshRenderer r = renderers.FirstOrDefault(m => m.gameObject == t.gameObject);
				if (r != null && !r.enabled) continue;
				lines.Add(t.gameObject.name + ": " + t.text.Replace("\r", "").Replace("\n", " | "));
			}
		}
		lines.Add("money: " + PlayerPrefs.GetInt("money"));
		return string.Join("\n", lines);
	}

	/// <summary>Every PlayerPrefs key=value, sorted by key.</summary>
	public string Prefs()
	{
		return string.Join("\n", PlayerPrefs.All.Select(p => p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
	}

	/// <summary>The command loop: tap, key, wait, show, prefs, quit; ends at the end of the
	/// input, at quit or when the game calls Application.Quit.</summary>
	public int Run(TextReader input, TextWriter output)
	{
		Action<string> before = EngineHost.Output;
		EngineHost.Output = s => output.WriteLine(s);
		try
		{
			string line;
			while (!Quit && (line = input.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0) continue;
				int sp = line.IndexOf(' ');
				string cmd = sp < 0 ? line : line.Substring(0, sp);
				string arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
				switch (cmd)
				{
				case "tap": Tap(arg); break;
				case "key":
					KeyCode k;
					if (Enum.TryParse(arg, true, out k)) Key(k);
					else output.WriteLine("unknown key: " + arg);
					break;
				case "wait":
					float s;
					if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out s)) Wait(s);
					else output.WriteLine("bad seconds: " + arg);
					break;
				case "show": output.WriteLine(Show()); break;
				case "prefs": output.WriteLine(Prefs()); break;
				case "quit": quit = true; break;
				default: output.WriteLine("unknown command: " + line); break;
				}
				output.Flush();
			}
		}
		finally
		{
			EngineHost.Output = before;
		}
		return 0;
	}
}
