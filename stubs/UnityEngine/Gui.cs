// Engine stand-in (not Unity): immediate-mode GUI. Nothing is painted: each control drawn in a repaint is
// recorded so the player can list it, and controls react to the frame's input event as Unity's do.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Event
	{
		public static Event current;
		public EventType type;
		/// <summary>The text a keyboard event types into the focused field.</summary>
		public string text;
		public KeyCode keyCode;
		public Vector2 mousePosition { get { return GUI.ToLocal(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)); } }
		public void Use() { type = EventType.Used; }
		public EventType GetTypeForControl(int id)
		{
			bool mouse = type == EventType.MouseDown || type == EventType.MouseUp || type == EventType.MouseDrag;
			return mouse && !GUI.enabled ? EventType.Ignore : type;
		}
	}

	public class GUIContent
	{
		public string text;
		public Texture image;
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
	}

	public class RectOffset { public int left, right, top, bottom; }

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public Font font;
		public TextAnchor alignment;
		public RectOffset padding = new RectOffset();
		public GUIStyle() { }
		/// <summary>
		/// Padding is not copied, and normal is the source's own state object, so changing the
		/// copy's normal also changes the source; Unity's copy constructor gives an independent
		/// copy of all settings.
		/// </summary>
		public GUIStyle(GUIStyle other)
		{
			name = other.name; normal = other.normal; font = other.font; alignment = other.alignment;
		}
		public static implicit operator GUIStyle(string name) { return GUI.skin.GetStyle(name); }
	}

	public class GUISkin : Object
	{
		public Font font;
		public GUIStyle box, button, label, textField, textArea, window, toggle;
		public GUIStyle[] customStyles;
		public GUISkin()
		{
			box = new GUIStyle { name = "box" }; button = new GUIStyle { name = "button" }; label = new GUIStyle { name = "label" };
			textField = new GUIStyle { name = "textfield" }; textArea = new GUIStyle { name = "textarea" }; window = new GUIStyle { name = "window" };
			toggle = new GUIStyle { name = "toggle" };
			customStyles = new GUIStyle[40];
			for (int i = 0; i < customStyles.Length; i++) customStyles[i] = new GUIStyle { name = "custom" + i };
		}
		public GUIStyle GetStyle(string style)
		{
			GUIStyle s = new[] { box, button, label, textField, textArea, window, toggle }.Concat(customStyles).FirstOrDefault(x => string.Equals(x.name, style, StringComparison.OrdinalIgnoreCase));
			return s ?? new GUIStyle { name = style };
		}
	}

	/// <summary>A control drawn in the last repaint, in screen coordinates.</summary>
	public class DrawnControl
	{
		public string kind, content, style;
		public Rect rect;
		public bool enabled;
		public override string ToString() { return kind + " " + rect + " " + content + (style != null ? " style=" + style : "") + (enabled ? "" : " disabled"); }
	}

	public static class GUIUtility
	{
		public static int hotControl;
		/// <summary>
		/// The hint and focus type are ignored, unlike Unity; ids just count up from the script's
		/// base set in Begin.
		/// </summary>
		public static int GetControlID(int hint, FocusType focus) { return GUI.NextId(); }
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			Vector2 p = pivot + GUI.offset;
			GUI.matrix = Matrix4x4.TRS(new Vector3(p.x, p.y, 0), Quaternion.Euler(0, 0, angle), Vector3.one)
				* Matrix4x4.TRS(new Vector3(-p.x, -p.y, 0), Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}

	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
		static GUISkin currentSkin;
		public static GUISkin skin { get { return currentSkin ?? defaultSkin; } set { currentSkin = value; } }
		public static bool enabled = true, changed;
		public static Color contentColor = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		internal static readonly List<DrawnControl> drawn = new List<DrawnControl>();
		public static IList<DrawnControl> Drawn { get { return drawn; } }
		internal static Vector2 offset;
		static Rect clip;
		static readonly Stack<Tuple<Vector2, Rect>> clips = new Stack<Tuple<Vector2, Rect>>();
		static int idBase, idCount;
		static string nextName, focusName;
		static float layoutY;

		/// <summary>Resets the per-script GUI state before a script's OnGUI, as Unity does.</summary>
		internal static void Begin(MonoBehaviour m)
		{
			idBase = (Engine.behaviours.IndexOf(m) + 1) * 100000;
			idCount = 0;
			currentSkin = null;
			enabled = true;
			matrix = Matrix4x4.identity;
			offset = Vector2.zero;
			clip = new Rect(-1e6f, -1e6f, 2e6f, 2e6f);
			clips.Clear();
			contentColor = Color.white;
		}
		internal static int NextId() { return idBase + ++idCount; }

		internal static Vector2 ToLocal(Vector2 screen)
		{
			Vector3 p = matrix.inverse.MultiplyPoint(new Vector3(screen.x, screen.y, 0));
			return new Vector2(p.x, p.y) - offset;
		}
		static bool Hit(Rect r)
		{
			Vector2 m = Event.current.mousePosition;
			return r.Contains(m) && clip.Contains(m + offset);
		}
		static EventType Type { get { return Event.current == null ? EventType.Layout : Event.current.type; } }

		static void Record(string kind, Rect r, string content, GUIStyle style)
		{
			if (Type != EventType.Repaint) return;
			Rect s = new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height);
			if (!matrix.IsIdentity)
			{
				Vector3 a = matrix.MultiplyPoint(new Vector3(s.x, s.y)), b = matrix.MultiplyPoint(new Vector3(s.xMax, s.y));
				Vector3 c = matrix.MultiplyPoint(new Vector3(s.x, s.yMax)), d = matrix.MultiplyPoint(new Vector3(s.xMax, s.yMax));
				float x0 = Math.Min(Math.Min(a.x, b.x), Math.Min(c.x, d.x)), y0 = Math.Min(Math.Min(a.y, b.y), Math.Min(c.y, d.y));
				float x1 = Math.Max(Math.Max(a.x, b.x), Math.Max(c.x, d.x)), y1 = Math.Max(Math.Max(a.y, b.y), Math.Max(c.y, d.y));
				s = new Rect(x0, y0, x1 - x0, y1 - y0);
			}
			drawn.Add(new DrawnControl { kind = kind, rect = s, content = content, style = style == null ? null : style.name, enabled = enabled });
		}
		static string Text(string t) { return "\"" + (t ?? "").Replace("\n", "\\n") + "\""; }
		static string Content(GUIContent c) { return c.image != null ? "[" + c.image.name + "]" : Text(c.text); }

		public static void DrawTexture(Rect r, Texture t) { Record("texture", r, t == null ? "[none]" : "[" + t.name + "]", null); }
		/// <summary>
		/// The scale mode is ignored and the whole rect is recorded; Unity fits or crops the image
		/// inside it.
		/// </summary>
		public static void DrawTexture(Rect r, Texture t, ScaleMode mode) { DrawTexture(r, t); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode mode, bool alphaBlend) { DrawTexture(r, t); }

		public static void Label(Rect r, string text) { Label(r, new GUIContent(text), skin.label); }
		public static void Label(Rect r, string text, GUIStyle style) { Label(r, new GUIContent(text), style); }
		public static void Label(Rect r, Texture image) { Label(r, new GUIContent(image), skin.label); }
		public static void Label(Rect r, GUIContent c, GUIStyle style) { Record("label", r, Content(c), style); }
		public static void Box(Rect r, string text) { Record("box", r, Text(text), skin.box); }
		public static void Box(Rect r, string text, GUIStyle style) { Record("box", r, Text(text), style); }

		public static bool Button(Rect r, string text) { return Button(r, new GUIContent(text), skin.button); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Button(r, new GUIContent(text), style); }
		public static bool Button(Rect r, Texture image) { return Button(r, new GUIContent(image), skin.button); }
		public static bool Button(Rect r, Texture image, GUIStyle style) { return Button(r, new GUIContent(image), style); }
		public static bool Button(Rect r, GUIContent c, GUIStyle style)
		{
			int id = NextId();
			Record("button", r, Content(c), style);
			return Press(id, r);
		}

		/// <summary>A press takes the control on mouse-down (as in Unity, even where a script made another control hot); it fires on mouse-up inside.</summary>
		static bool Press(int id, Rect r)
		{
			if (!enabled) return false;
			if (Type == EventType.MouseDown && Hit(r))
			{
				GUIUtility.hotControl = id;
				Event.current.Use();
			}
			else if (Type == EventType.MouseUp && GUIUtility.hotControl == id)
			{
				GUIUtility.hotControl = 0;
				Event.current.Use();
				if (Hit(r)) { changed = true; return true; }
			}
			return false;
		}

		/// <summary>
		/// Only the texts are kept, so any images in the contents are dropped; Unity draws them.
		/// </summary>
		public static int SelectionGrid(Rect r, int selected, GUIContent[] contents, int xCount, GUIStyle style)
		{
			return SelectionGrid(r, selected, contents.Select(c => c.text).ToArray(), xCount, style);
		}
		public static int SelectionGrid(Rect r, int selected, string[] texts, int xCount, GUIStyle style)
		{
			int rows = (texts.Length + xCount - 1) / xCount;
			float w = r.width / xCount, h = r.height / Math.Max(rows, 1);
			for (int i = 0; i < texts.Length; i++)
			{
				Rect cell = new Rect(r.x + i % xCount * w, r.y + i / xCount * h, w, h);
				int id = NextId();
				Record("button", cell, Text(texts[i]), style);
				if (Press(id, cell)) selected = i;
			}
			return selected;
		}

		public static void SetNextControlName(string name) { nextName = name; }
		public static void FocusControl(string name) { focusName = name; }

		public static string TextField(Rect r, string text, int maxLength, GUIStyle style) { return Field("textfield", r, text, maxLength, style, (char)0); }
		public static string TextField(Rect r, string text, int maxLength) { return Field("textfield", r, text, maxLength, skin.textField, (char)0); }
		public static string TextArea(Rect r, string text, int maxLength, GUIStyle style) { return Field("textarea", r, text, maxLength, style, (char)0); }
		public static string PasswordField(Rect r, string password, char mask, int maxLength, GUIStyle style) { return Field("password", r, password, maxLength, style, mask); }

		/// <summary>A text field: a press or FocusControl by name gives it the keyboard; typed text goes to the focused one.</summary>
		static string Field(string kind, Rect r, string text, int maxLength, GUIStyle style, char mask)
		{
			int id = NextId();
			string key = nextName ?? ("#" + id);
			nextName = null;
			text = text ?? "";
			Record(kind, r, Text(mask == 0 ? text : new string(mask, text.Length)), style);
			if (!enabled) return text;
			// As Unity's text field, a press inside takes the keyboard whatever control is hot.
			if (Type == EventType.MouseDown && Hit(r)) { focusName = key; Event.current.Use(); }
			else if (Type == EventType.KeyDown && focusName == key && Event.current.text != null)
			{
				// Typed text is only appended, with none of the cursor, deletion or selection that
				// Unity's field has.
				text += Event.current.text;
				if (maxLength > 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
				Event.current.Use();
				changed = true;
			}
			return text;
		}

		public delegate void WindowFunction(int id);
		public static Rect Window(int id, Rect r, WindowFunction func, string text) { return Window(id, r, func, text, skin.window); }
		/// <summary>
		/// The rect is returned as given; Unity returns where the window now is, which can differ
		/// once it is dragged.
		/// </summary>
		public static Rect Window(int id, Rect r, WindowFunction func, string text, GUIStyle style)
		{
			Record("window", r, Text(text), style);
			Push(new Vector2(r.x, r.y), r);
			try { func(id); }
			finally { Pop(); }
			return r;
		}

		public static Vector2 BeginScrollView(Rect r, Vector2 pos, Rect view)
		{
			// As Unity's scroll view: the position stays within the contents (0 where they fit) and is returned so.
			pos.x = Math.Min(Math.Max(pos.x, 0), Math.Max(view.width - r.width, 0));
			pos.y = Math.Min(Math.Max(pos.y, 0), Math.Max(view.height - r.height, 0));
			Push(new Vector2(r.x - pos.x - view.x, r.y - pos.y - view.y), r);
			return pos;
		}
		/// <summary>
		/// The two always-show flags are ignored, as no scrollbars are drawn here.
		/// </summary>
		public static Vector2 BeginScrollView(Rect r, Vector2 pos, Rect view, bool alwaysHorizontal, bool alwaysVertical) { return BeginScrollView(r, pos, view); }
		public static void EndScrollView() { Pop(); }

		/// <summary>Moves the contents by d and clips them to r (both in the current space).</summary>
		internal static void Push(Vector2 d, Rect r)
		{
			clips.Push(Tuple.Create(offset, clip));
			Rect s = new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height);
			float x0 = Math.Max(s.x, clip.x), y0 = Math.Max(s.y, clip.y);
			clip = new Rect(x0, y0, Math.Max(0, Math.Min(s.xMax, clip.xMax) - x0), Math.Max(0, Math.Min(s.yMax, clip.yMax) - y0));
			offset += d;
			layoutY = 0;
		}
		internal static void Pop()
		{
			Tuple<Vector2, Rect> t = clips.Pop();
			offset = t.Item1;
			clip = t.Item2;
		}
		internal static void LayoutLabel(string text, GUIStyle style)
		{
			// Height is a fixed 20 per line and width is the whole clip area; Unity measures the
			// text with the style.
			float h = 20 * (1 + (text ?? "").Count(ch => ch == '\n'));
			Record("label", new Rect(0, layoutY, clip.width, h), Text(text), style);
			layoutY += h;
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect r) { GUI.Push(new Vector2(r.x, r.y), r); }
		public static void EndArea() { GUI.Pop(); }
		public static void Label(string text) { GUI.LayoutLabel(text, GUI.skin.label); }
		public static void Label(string text, GUIStyle style) { GUI.LayoutLabel(text, style); }
	}
}
