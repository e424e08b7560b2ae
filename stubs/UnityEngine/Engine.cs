// Engine stand-in (not Unity): the frame loop that the player drives, and the static services the scripts call
// (Time, Screen, Application, Input, Debug, Handheld, SystemInfo). Time is simulated: each frame is one fixed step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side of the stand-in: the player sets it up and calls Frame.</summary>
	public static class Engine
	{
		public const float Step = 1f / 30f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<WWW> requests = new List<WWW>();
		internal static string pendingLevel;
		public static Action<string> Output = Console.WriteLine;
		/// <summary>The builder of a scene by name; null when the scene is not in the build.</summary>
		public static Func<string, Action> SceneBuilder;
		/// <summary>Sets a new component's inspector fields, before its Awake.</summary>
		public static Action<Component> Inspector = c => { };
		public static bool QuitRequested;
		public static string DataPath;

		public static void Out(string line) { Output(line); }

		internal static void Call(MonoBehaviour m, string method)
		{
			MethodInfo mi = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (mi == null) return;
			try
			{
				object r = mi.Invoke(m, null);
				if (r is IEnumerator) StartCoroutine(m, (IEnumerator)r, null);
			}
			catch (TargetInvocationException e) { Error(m, method, e.InnerException); }
		}

		static void Error(MonoBehaviour m, string where, Exception e)
		{
			Out("error: " + m.GetType().Name + "." + where + ": " + e.GetType().Name + ": " + e.Message + " " + FirstFrame(e));
		}
		static string FirstFrame(Exception e)
		{
			string s = e.StackTrace ?? "";
			int i = s.IndexOf(" in ");
			return i < 0 ? "" : "(" + s.Substring(i + 4).Split('\n')[0].Trim() + ")";
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = name };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			try
			{
				if (c.routine.MoveNext()) c.waitingOn = c.routine.Current;
				else c.done = true;
			}
			catch (Exception e) { c.done = true; Error(c.owner, "coroutine " + (c.methodName ?? c.routine.GetType().Name), e); }
		}

		static bool Ready(object w)
		{
			if (w is WaitForSeconds) return Time.time >= ((WaitForSeconds)w).until - 0.0001f;
			if (w is WWW) return ((WWW)w).isDone;
			if (w is Coroutine) return ((Coroutine)w).done;
			return true;
		}

		internal static void Destroy(GameObject go)
		{
			if (go == null || go.destroyed) return;
			go.destroyed = true;
			foreach (Component c in go.components)
			{
				MonoBehaviour m = c as MonoBehaviour;
				if (m == null) continue;
				Call(m, "OnDestroy");
				behaviours.Remove(m);
				coroutines.ForEach(k => { if (k.owner == m) k.done = true; });
			}
			objects.Remove(go);
		}

		/// <summary>One frame: input, Start/Update, coroutines, OnGUI for the input event and a repaint, then a pending level load.</summary>
		public static void Frame(Event input)
		{
			WWW.WaitAll(requests);
			Time.time += Step * Time.timeScale;
			Time.deltaTime = Step * Time.timeScale;
			Time.frameCount++;
			foreach (MonoBehaviour m in behaviours.ToArray())
			{
				if (m.gameObject.destroyed || !m.enabled) continue;
				if (!m.started) { m.started = true; Call(m, "Start"); }
				if (m.enabled && !m.gameObject.destroyed) Call(m, "Update");
			}
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && Ready(c.waitingOn)) Advance(c);
			coroutines.RemoveAll(c => c.done);
			// Unity sends a Layout event to OnGUI before every other event; here OnGUI sees only
			// this frame's input event, if any, and then one Repaint.
			if (input != null) GuiPass(input);
			GUI.drawn.Clear();
			GuiPass(new Event { type = EventType.Repaint });
			PlayerPrefs.Flush();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Action build = SceneBuilder(level);
				if (build == null)
				{
					Out("log: Level '" + level + "' couldn't be loaded because it has not been added to the build settings.");
					return;
				}
				foreach (GameObject go in objects.ToArray())
					if (!go.keep) Destroy(go);
				Application.loadedLevelName = level;
				Out("scene: " + level);
				build();
			}
		}

		static void GuiPass(Event e)
		{
			Event.current = e;
			bool up = e.type == EventType.MouseUp;
			foreach (MonoBehaviour m in behaviours.ToArray())
			{
				if (m.gameObject.destroyed || !m.enabled || !m.started) continue;
				GUI.Begin(m);
				Call(m, "OnGUI");
			}
			if (up) GUIUtility.hotControl = 0;
			Event.current = null;
		}
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
		public static int frameCount;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size; Unity reports the real screen or window size.
		/// </summary>
		public static int width = 480, height = 800;
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		/// <summary>
		/// Only prints the address; Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Engine.Out("url: " + url); }
		public static void Quit() { Engine.Out("quit"); Engine.QuitRequested = true; }
		public static string persistentDataPath { get { return Folder("persistent"); } }
		public static string temporaryCachePath { get { return Folder("cache"); } }
		/// <summary>
		/// Always Spanish here; Unity returns the device's language.
		/// </summary>
		public static SystemLanguage systemLanguage { get { return SystemLanguage.Spanish; } }
		static string Folder(string sub)
		{
			string p = Path.Combine(Engine.DataPath, sub);
			Directory.CreateDirectory(p);
			return p;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Out("log: " + message); }
	}

	public static class Handheld
	{
		public static void Vibrate() { Engine.Out("vibrate"); }
	}

	public static class SystemInfo
	{
		public static string deviceModel = "Stand-in Phone";
		public static string deviceName = "stand-in";
		public static string operatingSystem = "Android OS 4.1.1";
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	/// <summary>One pointer (mouse button 0 and touch 0 together) and the Back key, set by the player per frame.</summary>
	public static class Input
	{
		static bool down, up, held, keyDown, keyUp;
		static Vector2 pos, last;
		/// <summary>The player's input for the coming frame.</summary>
		public static void Set(Vector2 pointer, bool pressed, KeyCode key, bool keyPressed)
		{
			last = pos;
			pos = pointer;
			down = pressed && !held;
			up = !pressed && held;
			held = pressed;
			keyDown = key == KeyCode.Escape && keyPressed;
			keyUp = key == KeyCode.Escape && !keyPressed;
		}
		public static Vector3 mousePosition { get { return new Vector3(pos.x, pos.y, 0); } }
		/// <summary>
		/// Only button 0 is known; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int b) { return b == 0 && down; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && up; }
		/// <summary>
		/// Only Escape is known, and any other key reads as never pressed; Unity reports every key.
		/// </summary>
		public static bool GetKeyDown(KeyCode k) { return k == KeyCode.Escape && keyDown; }
		public static bool GetKeyUp(KeyCode k) { return k == KeyCode.Escape && keyUp; }
		public static int touchCount { get { return held || up ? 1 : 0; } }
		/// <summary>
		/// The index is ignored and the one pointer is returned; Unity returns the touch at that
		/// index.
		/// </summary>
		public static Touch GetTouch(int i)
		{
			TouchPhase phase = down ? TouchPhase.Began : up ? TouchPhase.Ended : pos.x != last.x || pos.y != last.y ? TouchPhase.Moved : TouchPhase.Stationary;
			return new Touch { phase = phase, position = pos, deltaPosition = down ? Vector2.zero : pos - last };
		}
	}
}
