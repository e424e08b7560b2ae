// The player: the host's part that Unity plays on a phone. It builds the first scene, stands in for the
// scenes (a table of the scripts each one holds) and the inspector (placeholder assets), runs frames on the
// engine stand-in and reads an input script, one command a line, printing what the game does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
	/// <summary>Scene name to the scripts on its one object; a name with a leading '-' starts disabled.</summary>
	static readonly Dictionary<string, string[]> Scenes = new Dictionary<string, string[]>
	{
		{ "MainScene", new[] { "MainScene", "-BlankPage" } },
		{ "mode_select", new[] { "MainScene", "-BlankPage" } },
		{ "about_com", new[] { "about_com", "-TestingModule" } },
		{ "InApp", new[] { "InAppLink" } },
		{ "level1", new[] { "level1" } },
		{ "warmup_timer", new[] { "warmup_timer" } },
		{ "playdtd", new[] { "DottoDot" } },
		{ "deadlydots", new[] { "deadlydots" } },
		{ "Tutorial", new[] { "Tutorial" } },
		{ "Splash", new[] { "Splash" } },
	};
	static readonly string[] Companions = { "ServerAds", "UpgradeVersion", "BroadCast", "CrossPromAds" };
	/// <summary>Plain values for inspector numbers that the code needs non-zero.</summary>
	static readonly Dictionary<string, float> Numbers = new Dictionary<string, float>
	{
		{ "MainScene.marginSpringiness", 500 }, { "MainScene.touchSpeed", 1 }, { "MainScene.coastSpeed", 2 },
	};
	const int PlaceholderSize = 64;

	static Vector2 pointer;
	static bool pressed;

	public static int Main(string[] args)
	{
		string data = "player-data", script = null;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--data") data = args[++i];
			else if (args[i] == "--screen")
			{
				string[] wh = args[++i].Split('x');
				Screen.width = int.Parse(wh[0]);
				Screen.height = int.Parse(wh[1]);
			}
			else if (args[i] == "--dont-keep-activities") WebViewObject.dontKeepActivities = true;
			else script = args[i];
		}
		Directory.CreateDirectory(data);
		Engine.DataPath = Path.GetFullPath(data);
		PlayerPrefs.FilePath = Path.Combine(Engine.DataPath, "prefs.txt");
		Resources.Folder = FindResources();
		Engine.Inspector = Fill;
		Engine.SceneBuilder = name => Scenes.ContainsKey(name) && Scenes[name].All(s => Script(s) != null) ? () => Build(name) : (Action)null;

		GameObject camera = new GameObject("Camera");
		camera.AddComponent(Script("JalvonixEngineData"), true);
		foreach (string c in Companions)
			if (Script(c) != null && Script(c).IsSubclassOf(typeof(MonoBehaviour))) camera.AddComponent(Script(c), true);

		TextReader input = script == null ? Console.In : new StreamReader(script);
		string line;
		while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
		{
			try { Run(line.Trim()); }
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) { Engine.Out("error: cannot read the command: " + line); }
		}
		// A quit destroys every object, as Unity does, so their OnDestroy runs.
		if (Engine.QuitRequested)
			foreach (GameObject go in Engine.objects.ToArray()) Engine.Destroy(go);
		PlayerPrefs.Save();
		return 0;
	}

	static void Run(string line)
	{
		string[] a = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0 || a[0].StartsWith("#")) return;
		switch (a[0])
		{
			case "wait":
				int frames = a[1].EndsWith("s") ? (int)Math.Round(F(a[1].TrimEnd('s')) / Engine.Step) : int.Parse(a[1]);
				for (int i = 0; i < frames && !Engine.QuitRequested; i++) Frame(null);
				break;
			case "tap":
				Pointer(EventType.MouseDown, F(a[1]), F(a[2]), true);
				Pointer(EventType.MouseUp, F(a[1]), F(a[2]), false);
				break;
			case "drag":
				if (a.Length < 5 || a.Length % 2 == 0) throw new FormatException();
				Pointer(EventType.MouseDown, F(a[1]), F(a[2]), true);
				for (int i = 3; i < a.Length; i += 2) Pointer(EventType.MouseDrag, F(a[i]), F(a[i + 1]), true);
				Pointer(EventType.MouseUp, pointer.x, Screen.height - pointer.y, false);
				break;
			case "key":
				if (a[1] != "Escape") throw new FormatException();
				Input.Set(pointer, pressed, KeyCode.Escape, true);
				Frame(new Event { type = EventType.KeyDown, keyCode = KeyCode.Escape });
				Input.Set(pointer, pressed, KeyCode.Escape, false);
				Frame(new Event { type = EventType.KeyUp, keyCode = KeyCode.Escape });
				break;
			case "type":
				Frame(new Event { type = EventType.KeyDown, text = line.Substring(line.IndexOf(' ') + 1) });
				break;
			case "load":
				Application.LoadLevel(a[1]);
				Frame(null);
				break;
			case "dump":
				Engine.Out("dump:");
				foreach (DrawnControl c in GUI.Drawn) Engine.Out("  " + c);
				break;
			case "prefs":
				Engine.Out("prefs:");
				foreach (KeyValuePair<string, object> kv in PlayerPrefs.All) Engine.Out("  " + kv.Key + " = " + kv.Value);
				break;
			default:
				Engine.Out("error: unknown command: " + line);
				break;
		}
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>A frame with the pointer at x,y (GUI coordinates, y from the top).</summary>
	static void Pointer(EventType type, float x, float y, bool down)
	{
		pointer = new Vector2(x, Screen.height - y);
		pressed = down;
		Input.Set(pointer, pressed, KeyCode.None, false);
		Frame(new Event { type = type });
	}

	static void Frame(Event e)
	{
		if (e == null) Input.Set(pointer, pressed, KeyCode.None, false);
		Engine.Frame(e);
	}

	static Type Script(string name) { return typeof(Player).Assembly.GetType(name.TrimStart('-')); }

	static void Build(string scene)
	{
		GameObject go = new GameObject(scene);
		foreach (string s in Scenes[scene]) go.AddComponent(Script(s), !s.StartsWith("-"));
	}

	/// <summary>The inspector: placeholders for the public asset fields a scene would have set, before Awake.</summary>
	static void Fill(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			string name = c.GetType().Name + "." + f.Name;
			Type t = f.FieldType;
			if (t == typeof(Texture) || t == typeof(Texture2D)) f.SetValue(c, Blank(name));
			else if (t == typeof(Texture[]) || t == typeof(Texture2D[]))
			{
				// Every Texture or Texture2D array field gets exactly three blank 64-pixel
				// textures, while in Unity the array holds whatever count and images the scene set
				// in the inspector.
				Array arr = Array.CreateInstance(t.GetElementType(), 3);
				for (int i = 0; i < 3; i++) arr.SetValue(Blank(name + "[" + i + "]"), i);
				f.SetValue(c, arr);
			}
			else if (t == typeof(GUISkin)) f.SetValue(c, new GUISkin { name = name });
			else if (t == typeof(GUIStyle)) f.SetValue(c, new GUIStyle { name = name });
			else if (t == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = name });
			else if (t == typeof(Font)) f.SetValue(c, new Font { name = name });
			else if (t == typeof(float) && Numbers.ContainsKey(name)) f.SetValue(c, Numbers[name]);
		}
	}

	static Texture2D Blank(string name) { return new Texture2D(PlaceholderSize, PlaceholderSize) { name = name }; }

	static string FindResources()
	{
		foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
			for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
				if (Directory.Exists(Path.Combine(d.FullName, "Assets", "Resources"))) return Path.Combine(d.FullName, "Assets", "Resources");
		throw new DirectoryNotFoundException("Assets/Resources");
	}
}
