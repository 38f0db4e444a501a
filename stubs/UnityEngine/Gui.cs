// Stand-in for the Unity engine: immediate-mode GUI (GUI, GUILayout, styles, events) that records the controls of each frame.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	/// <summary>
	/// There is no Layout value, so passes are only input events and Repaint, and GUILayout places
	/// its controls within the same pass; Unity runs a separate Layout event before each of these
	/// passes.
	/// </summary>
	public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Used = 12 }
	public enum EventModifiers { Control = 2 }

	public sealed class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
		public int horizontal => left + right;
		public int vertical => top + bottom;
	}

	public sealed class GUIStyle
	{
		public string name { get; set; } = "";
		public int fontSize { get; set; }
		public bool richText { get; set; }
		public bool wordWrap { get; set; }
		public float fixedWidth { get; set; }
		public float fixedHeight { get; set; }
		public RectOffset padding { get; set; } = new RectOffset();
		public GUIStyle() { }
		public static GUIStyle none => new GUIStyle { name = "none" };

		internal static readonly Regex Tags = new Regex("</?(size|color|b|i|material|quad)(=[^>]*)?>");
		internal float Font(string text)
		{
			float fs = fontSize > 0 ? fontSize : 14;
			if (richText && text != null) { var m = Regex.Match(text, "<size=(\\d+)>"); if (m.Success) fs = float.Parse(m.Groups[1].Value); }
			return fs;
		}
		/// <summary>Deterministic text metrics: 0.55*fontSize per character, 1.2*fontSize per line, plus padding.</summary>
		public Vector2 CalcSize(GUIContent c)
		{
			if (c == null) return Vector2.zero;
			if (c.image != null && string.IsNullOrEmpty(c.text)) return new Vector2(c.image.width + padding.horizontal, c.image.height + padding.vertical);
			string t = c.text ?? "";
			float fs = Font(t);
			if (richText) t = Tags.Replace(t, "");
			string[] lines = t.Split('\n');
			int longest = 0;
			foreach (var l in lines) longest = Math.Max(longest, l.Length);
			Vector2 s = new Vector2(longest * 0.55f * fs + padding.horizontal, lines.Length * Mathf.Round(fs * 1.2f) + padding.vertical);
			if (fixedWidth > 0) s.x = fixedWidth;
			if (fixedHeight > 0) s.y = fixedHeight;
			return s;
		}
		public float CalcHeight(GUIContent c, float width)
		{
			if (fixedHeight > 0) return fixedHeight;
			if (!wordWrap || c?.text == null) return CalcSize(c).y;
			string t = richText ? Tags.Replace(c.text, "") : c.text;
			float fs = Font(c.text), perLine = Math.Max(1f, (width - padding.horizontal) / (0.55f * fs));
			int n = 0;
			foreach (var l in t.Split('\n')) n += Math.Max(1, (int)Math.Ceiling(l.Length / perLine));
			return n * Mathf.Round(fs * 1.2f) + padding.vertical;
		}
		public override string ToString() => "GUIStyle '" + name + "'";
	}

	public sealed class GUIContent
	{
		public string text { get; set; } = "";
		public Texture image { get; set; }
		public string tooltip { get; set; } = "";
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(Texture image, string tooltip) { this.image = image; this.tooltip = tooltip; }
		public static GUIContent none => new GUIContent();
		internal static GUIContent Of(string s) => new GUIContent(s);
		internal static GUIContent Of(Texture t) => new GUIContent(t);
	}

	public sealed class GUISettings
	{
		public Color cursorColor { get; set; } = Color.black;
	}

	public sealed class GUISkin : Object
	{
		public GUIStyle box { get; set; } = new GUIStyle { name = "box" };
		public GUIStyle label { get; set; } = new GUIStyle { name = "label" };
		public GUIStyle button { get; set; } = new GUIStyle { name = "button" };
		public GUIStyle toggle { get; set; } = new GUIStyle { name = "toggle" };
		public GUIStyle textField { get; set; } = new GUIStyle { name = "textfield" };
		public GUIStyle window { get; set; } = new GUIStyle { name = "window", padding = new RectOffset(8, 8, 20, 8) };
		public GUIStyle horizontalSlider { get; set; } = new GUIStyle { name = "horizontalslider" };
		public GUIStyle horizontalSliderThumb { get; set; } = new GUIStyle { name = "horizontalsliderthumb" };
		public GUIStyle scrollView { get; set; } = new GUIStyle { name = "scrollview" };
		public GUISettings settings { get; } = new GUISettings();
	}

	public sealed class GUILayoutOption
	{
		internal int kind; internal float value;
		internal GUILayoutOption(int kind, float value) { this.kind = kind; this.value = value; }
	}

	public sealed class Event
	{
		internal Vector2 rawMouse;
		public EventType type { get; set; } = EventType.Repaint;
		public EventType rawType { get; internal set; } = EventType.Repaint;
		/// <summary>Top-left origin, relative to the current group/window/scroll view.</summary>
		public Vector2 mousePosition { get => rawMouse - GUI.Offset; set => rawMouse = value + GUI.Offset; }
		public Vector2 delta { get; set; }
		public KeyCode keyCode { get; set; }
		public char character { get; set; }
		public EventModifiers modifiers { get; set; }
		public bool control => (modifiers & EventModifiers.Control) != 0;
		public bool isKey => rawType == EventType.KeyDown || rawType == EventType.KeyUp;
		public void Use() { type = EventType.Used; }
		public static Event current { get; set; } = new Event();
		public Event() { }
		internal Event(EventType t) { type = rawType = t; }
	}

	public static class GUIUtility
	{
		/// <summary>
		/// Empty body: nothing is rotated and later rects are used unchanged, whereas Unity rotates
		/// GUI.matrix around the pivot.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivot) { }
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		// ---- state of the current pass ----
		internal static List<Host.Control> records = new List<Host.Control>(), last = new List<Host.Control>();
		internal static bool repaint;
		internal static string target, hot, focusKey, focusName = "", nextName, lastName = "";
		/// <summary>Ctrl+A in the focused field: the next typed character (or Backspace) replaces the whole text.</summary>
		static bool selectAll;
		static List<(Vector2 off, Rect clip)> stack = new List<(Vector2, Rect)>();
		static Vector2 off; static Rect clip;
		/// <summary>Key prefix of the window being run ("" outside windows): each window's controls have their own keys.</summary>
		static string win = "";
		static List<(int id, Rect rect, WindowFunction f, GUIContent c, GUIStyle s)> windows = new List<(int, Rect, WindowFunction, GUIContent, GUIStyle)>();
		/// <summary>Window ids back to front (the engine's window depth), and the windows of the last repaint.</summary>
		static List<int> order = new List<int>();
		static List<(int id, Rect rect)> shown = new List<(int, Rect)>();
		static Dictionary<string, float> scrollAdjust = new Dictionary<string, float>(), contentHeight = new Dictionary<string, float>();
		static List<(string key, Rect rect)> scrolls = new List<(string, Rect)>();
		static GUISkin defaultSkin = new GUISkin();
		internal static Vector2 Offset => off;

		static GUISkin m_skin = defaultSkin;
		/// <summary>Null falls back to the default skin, as in the engine.</summary>
		public static GUISkin skin { get => m_skin; set => m_skin = value ?? defaultSkin; }
		public static Color color { get; set; } = Color.white;
		public static Color backgroundColor { get; set; } = Color.white;
		public static Color contentColor { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;
		public static bool changed { get; set; }
		/// <summary>
		/// This value is only stored and is reset to 0 for each behaviour; behaviours run in the
		/// order of the list given to Pass whatever their depth, unlike Unity, which orders the
		/// OnGUI calls of different scripts by it.
		/// </summary>
		public static int depth { get; set; }
		public static string tooltip { get; set; } = "";

		/// <summary>Runs one pass (an input event or the repaint) over the behaviours that have OnGUI.</summary>
		internal static void Pass(Event e, List<MonoBehaviour> guis)
		{
			Event.current = e;
			repaint = e.type == EventType.Repaint;
			if (repaint) records = new List<Host.Control>();
			if (e.type == EventType.MouseDown || e.type == EventType.ScrollWheel || e.type == EventType.MouseMove) target = Topmost(e.rawMouse);
			// click-to-focus: a press in a window brings it to the front
			if (e.type == EventType.MouseDown) { int f = shown.FindLastIndex(w => w.rect.Contains(e.rawMouse)); if (f >= 0) { order.Remove(shown[f].id); order.Add(shown[f].id); } }
			if (repaint) shown.Clear();
			foreach (var b in guis)
			{
				if (b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy) continue;
				skin = defaultSkin; color = backgroundColor = contentColor = Color.white; enabled = true; depth = 0; tooltip = "";
				stack.Clear(); off = Vector2.zero; clip = new Rect(0, 0, Screen.width, Screen.height);
				GUILayout.Reset(new Rect(0, 0, Screen.width, Screen.height));
				windows.Clear();
				Scene.Call(b, "OnGUI");
				stack.Clear(); off = Vector2.zero; clip = new Rect(0, 0, Screen.width, Screen.height);
				// windows are drawn back to front; a window new since the last repaint comes in front
				foreach (var w in windows) if (!order.Contains(w.id)) order.Add(w.id);
				windows.Sort((a, c) => order.IndexOf(a.id) - order.IndexOf(c.id));
				if (repaint) foreach (var w in windows) shown.Add((w.id, w.rect));
				for (int i = 0; i < windows.Count; i++) DoWindow(windows[i]);
			}
			if (e.type == EventType.MouseUp) hot = null;
			if (repaint) { last = records; order.RemoveAll(id => !shown.Exists(w => w.id == id)); }
		}

		static string Topmost(Vector2 p)
		{
			for (int i = last.Count - 1; i >= 0; i--)
			{
				var c = last[i];
				if (c.Kind == "Box" || c.Kind == "Label" || c.Kind == "Texture" || c.Kind == "ScrollView") continue;
				if (c.Rect.Contains(p) && c.clip.Contains(p)) return c.key;
			}
			return null;
		}

		static void DoWindow((int id, Rect rect, WindowFunction f, GUIContent c, GUIStyle s) w)
		{
			Record("Window", w.rect, w.c, w.s);
			Push(w.rect.position, w.rect);
			string outer = tooltip, outerWin = win; tooltip = ""; win = w.id + ":";
			GUILayout.Reset(new Rect(w.s.padding.left, w.s.padding.top, w.rect.width - w.s.padding.horizontal, w.rect.height - w.s.padding.vertical));
			try { w.f(w.id); } catch (Exception x) { Scene.Report(x); }
			tooltip = outer; win = outerWin;
			Pop();
		}

		static void Push(Vector2 delta, Rect screenClip)
		{
			stack.Add((off, clip));
			off += delta;
			float x0 = Mathf.Max(clip.x, screenClip.x), y0 = Mathf.Max(clip.y, screenClip.y);
			clip = new Rect(x0, y0, Mathf.Max(0, Mathf.Min(clip.xMax, screenClip.xMax) - x0), Mathf.Max(0, Mathf.Min(clip.yMax, screenClip.yMax) - y0));
		}
		static void Pop() { if (stack.Count == 0) return; (off, clip) = stack[stack.Count - 1]; stack.RemoveAt(stack.Count - 1); }
		static Rect ToScreen(Rect r) => new Rect(r.x + off.x, r.y + off.y, r.width, r.height);
		/// <summary>
		/// A control is identified by its window prefix, kind and rounded screen rect, so two
		/// controls of the same kind on the same rect share focus and press state; Unity tells
		/// controls apart by control IDs given out in call order instead.
		/// </summary>
		static string Key(string kind, Rect s) => win + kind + "|" + Math.Round(s.x, 1) + "|" + Math.Round(s.y, 1) + "|" + Math.Round(s.width, 1) + "|" + Math.Round(s.height, 1);
		static bool Hover(Rect s) => s.Contains(Event.current.rawMouse) && clip.Contains(Event.current.rawMouse);

		/// <summary>Records a control (repaint pass only), sets the tooltip when hovered; returns its key.</summary>
		internal static string Record(string kind, Rect r, GUIContent c, GUIStyle s, string value = null)
		{
			Rect sr = ToScreen(r);
			string key = Key(kind, sr), name = nextName ?? "";
			nextName = null; lastName = name;
			if (key == focusKey) focusName = name;
			if (c != null && !string.IsNullOrEmpty(c.tooltip) && Hover(sr)) tooltip = c.tooltip;
			if (repaint)
			{
				string text = c?.text ?? "";
				if (text.IndexOf('<') >= 0) text = GUIStyle.Tags.Replace(text, "");
				records.Add(new Host.Control { Kind = kind, Rect = sr, Text = text, Tooltip = c?.tooltip ?? "", Name = name, Value = value, key = key, clip = clip });
			}
			return key;
		}

		/// <summary>Mouse handling shared by buttons and toggles: true when released over the control that got the press.</summary>
		static bool Clicked(string key, Rect sr)
		{
			var e = Event.current;
			if (!enabled) return false;
			if (e.type == EventType.MouseDown && target == key) { hot = key; e.Use(); }
			else if (e.type == EventType.MouseUp && hot == key) { e.Use(); hot = null; if (sr.Contains(e.rawMouse)) { changed = true; return true; } }
			return false;
		}

		public static bool Button(Rect r, string t) => Button(r, GUIContent.Of(t), skin.button);
		public static bool Button(Rect r, string t, GUIStyle s) => Button(r, GUIContent.Of(t), s);
		public static bool Button(Rect r, Texture t, GUIStyle s) => Button(r, GUIContent.Of(t), s);
		public static bool Button(Rect r, GUIContent c, GUIStyle s) => Clicked(Record("Button", r, c, s), ToScreen(r));

		public static bool Toggle(Rect r, bool v, string t) => Toggle(r, v, GUIContent.Of(t), skin.toggle);
		public static bool Toggle(Rect r, bool v, GUIContent c, GUIStyle s) => Clicked(Record("Toggle", r, c, s, v ? "on" : "off"), ToScreen(r)) ? !v : v;

		public static void Label(Rect r, string t) => Label(r, GUIContent.Of(t), skin.label);
		public static void Label(Rect r, Texture t) => Label(r, GUIContent.Of(t), skin.label);
		public static void Label(Rect r, string t, GUIStyle s) => Label(r, GUIContent.Of(t), s);
		public static void Label(Rect r, Texture t, GUIStyle s) => Label(r, GUIContent.Of(t), s);
		public static void Label(Rect r, GUIContent c, GUIStyle s) => Record("Label", r, c, s);
		public static void Box(Rect r, Texture t) => Box(r, GUIContent.Of(t), skin.box);
		public static void Box(Rect r, string t, GUIStyle s) => Box(r, GUIContent.Of(t), s);
		public static void Box(Rect r, Texture t, GUIStyle s) => Box(r, GUIContent.Of(t), s);
		public static void Box(Rect r, GUIContent c, GUIStyle s) => Record("Box", r, c, s);
		public static void DrawTexture(Rect r, Texture t) => Record("Texture", r, GUIContent.Of(t), GUIStyle.none);

		public static string TextField(Rect r, string t, int max) => TextField(r, t, max, skin.textField);
		/// <summary>A press focuses the field; typed characters (and Backspace) from the host go to the focused field.</summary>
		public static string TextField(Rect r, string t, int max, GUIStyle s) => Edit("TextField", r, t ?? "", max, s);

		/// <summary>
		/// Editing only appends at the end or removes the last character (or clears the whole text
		/// after Ctrl+A); there is no caret, arrow-key movement, mouse selection, Delete or paste,
		/// all of which Unity's text field supports.
		/// </summary>
		static string Edit(string kind, Rect r, string t, int max, GUIStyle s)
		{
			string key = Record(kind, r, new GUIContent(t), s, t);
			var e = Event.current;
			if (!enabled) return t;
			if (e.type == EventType.MouseDown && target == key) { focusKey = key; focusName = lastName; selectAll = false; e.Use(); }
			else if (e.type == EventType.KeyDown && focusKey == key)
			{
				if (e.keyCode == KeyCode.A && e.control) { selectAll = true; e.Use(); return t; }
				if (e.character == '\b' || e.keyCode == KeyCode.Backspace) { if (selectAll) t = ""; else if (t.Length > 0) t = t.Substring(0, t.Length - 1); changed = true; e.Use(); }
				else if (e.character >= ' ' && e.character != '\u007f') { if (selectAll) t = ""; if (max < 0 || t.Length < max) { t += e.character; changed = true; } e.Use(); }
				else if (e.keyCode == KeyCode.None || e.keyCode == KeyCode.LeftShift || e.keyCode == KeyCode.LeftControl) return t;
				selectAll = false;
			}
			return t;
		}

		public static float HorizontalSlider(Rect r, float v, float left, float right) => HorizontalSlider(r, v, left, right, skin.horizontalSlider, skin.horizontalSliderThumb);
		/// <summary>A press or drag sets the value from the mouse x within the rect.</summary>
		public static float HorizontalSlider(Rect r, float v, float left, float right, GUIStyle s, GUIStyle thumb)
		{
			Rect sr = ToScreen(r);
			string key = Record("Slider", r, new GUIContent(""), s, v.ToString(System.Globalization.CultureInfo.InvariantCulture));
			var e = Event.current;
			if (!enabled) return v;
			bool set = false;
			if (e.type == EventType.MouseDown && target == key) { hot = key; set = true; }
			else if (e.type == EventType.MouseDrag && hot == key) set = true;
			else if (e.type == EventType.MouseUp && hot == key) { hot = null; e.Use(); }
			if (set && sr.width > 0)
			{
				e.Use(); changed = true;
				float f = Mathf.Clamp01((e.rawMouse.x - sr.x) / sr.width);
				v = left + f * (right - left);
			}
			return v;
		}

		public static void BeginGroup(Rect r) => BeginGroup(r, GUIContent.none, GUIStyle.none);
		public static void BeginGroup(Rect r, GUIContent c, GUIStyle s)
		{
			if (!string.IsNullOrEmpty(c.text) || c.image != null) Record("Box", r, c, s);
			Push(r.position, ToScreen(r));
		}
		public static void EndGroup() => Pop();

		/// <summary>Scroll view: content offset by the scroll position; the wheel over it scrolls (20 px per unit of Event.delta.y).</summary>
		internal static Vector2 Scroll(Rect r, Vector2 pos)
		{
			Rect sr = ToScreen(r);
			string key = Record("ScrollView", r, null, GUIStyle.none);
			contentHeight.TryGetValue(key, out float contentH);
			if (scrollAdjust.TryGetValue(key, out float a)) { pos.y += a; scrollAdjust.Remove(key); }
			pos.y = Mathf.Clamp(pos.y, 0, Mathf.Max(0, contentH - r.height));
			pos.x = Mathf.Max(0, pos.x);
			scrolls.Add((key, sr));
			Push(r.position - pos, sr);
			return pos;
		}
		internal static void EndScroll(float measured)
		{
			Pop();
			if (scrolls.Count == 0) return;
			var (key, sr) = scrolls[scrolls.Count - 1];
			scrolls.RemoveAt(scrolls.Count - 1);
			contentHeight[key] = measured;
			var e = Event.current;
			if (e.type == EventType.ScrollWheel && Hover(sr))
			{
				scrollAdjust[key] = (scrollAdjust.TryGetValue(key, out float a) ? a : 0) + e.delta.y * 20f;
				e.Use();
			}
		}

		public static Rect Window(int id, Rect r, WindowFunction f, string t) => Window(id, r, f, GUIContent.Of(t), skin.window);
		/// <summary>Windows are drawn after the OnGUI that declares them (on top), with their content offset by the window position.
		/// Ids are unique: a later call with the same id in the same OnGUI takes that window over.</summary>
		public static Rect Window(int id, Rect r, WindowFunction f, GUIContent c, GUIStyle s)
		{
			var w = (id, ToScreen(r), f, c, s ?? GUIStyle.none);
			int i = windows.FindIndex(x => x.id == id);
			if (i >= 0) windows[i] = w; else windows.Add(w);
			return r;
		}

		public static void SetNextControlName(string name) { nextName = name; }
		public static string GetNameOfFocusedControl() => focusKey == null ? "" : focusName ?? "";
	}

	public static class GUILayout
	{
		sealed class Group { public Rect area; public float y, maxY; }
		static List<Group> groups = new List<Group>();
		static Group Cur => groups[groups.Count - 1];
		internal static void Reset(Rect area) { groups.Clear(); groups.Add(new Group { area = area }); }

		public static GUILayoutOption Width(float w) => new GUILayoutOption(0, w);
		public static GUILayoutOption Height(float h) => new GUILayoutOption(1, h);

		/// <summary>Next rect of the current layout group: Width/Height options, else the full width and the text height.</summary>
		static Rect Next(GUIContent c, GUIStyle s, GUILayoutOption[] o)
		{
			var g = Cur;
			float? w = null, h = null;
			foreach (var op in o ?? new GUILayoutOption[0]) { if (op.kind == 0) w = op.value; else if (op.kind == 1) h = op.value; }
			float ww = w ?? Mathf.Max(0, g.area.width);
			float hh = h ?? (c != null ? s.CalcHeight(c, ww) : 0);
			Rect r = new Rect(g.area.x, g.area.y + g.y, ww, hh); g.y += hh + 2; g.maxY = Mathf.Max(g.maxY, g.y);
			return r;
		}

		public static void Label(string t, params GUILayoutOption[] o) => Label(GUIContent.Of(t), GUI.skin.label, o);
		public static void Label(GUIContent c, GUIStyle s, params GUILayoutOption[] o) => GUI.Label(Next(c, s, o), c, s);

		public static Vector2 BeginScrollView(Vector2 pos, params GUILayoutOption[] o) => BeginScrollView(pos, GUI.skin.scrollView, o);
		public static Vector2 BeginScrollView(Vector2 pos, GUIStyle s, params GUILayoutOption[] o)
		{
			Rect r = Next(null, GUIStyle.none, o);
			if (r.height == 0) r.height = Mathf.Max(0, Cur.area.height - r.y);
			pos = GUI.Scroll(r, pos);
			groups.Add(new Group { area = new Rect(0, 0, r.width, 0) });
			return pos;
		}
		public static void EndScrollView()
		{
			float h = groups.Count > 1 ? Cur.maxY : 0;
			if (groups.Count > 1) groups.RemoveAt(groups.Count - 1);
			GUI.EndScroll(h);
		}
	}
}

namespace UnityEngine.UI
{
	/// <summary>The UI text component (only the namespace is imported by the scripts).</summary>
	public class Text : Behaviour { }
}
