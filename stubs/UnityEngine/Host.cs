// Stand-in for the Unity engine: the host's side (frame loop, input feed, recorded GUI) and the Input class the scripts read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Backspace = 8, Return = 13,
		A = 97, D = 100, E = 101, G = 103, I = 105, K = 107, O = 111, R = 114, S = 115, W = 119, Z = 122,
		Delete = 127,
		LeftShift = 304, LeftControl = 306
	}

	/// <summary>Input as the scripts read it, fed by <see cref="Host"/>. mousePosition has a bottom-left origin.</summary>
	public static class Input
	{
		internal static Vector2 mouse;                       // GUI coordinates (top-left origin)
		internal static Vector2 mouseDelta;
		internal static float wheel;
		internal static HashSet<int> held = new HashSet<int>(), down = new HashSet<int>(), up = new HashSet<int>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();

		public static Vector3 mousePosition => new Vector3(mouse.x, Screen.height - mouse.y, 0f);
		public static bool GetMouseButton(int b) => held.Contains(b);
		public static bool GetMouseButtonDown(int b) => down.Contains(b);
		public static bool GetMouseButtonUp(int b) => up.Contains(b);
		public static bool GetKey(KeyCode k) => keys.Contains(k);
		public static bool GetKeyDown(KeyCode k) => keysDown.Contains(k);
		/// <summary>"Mouse ScrollWheel" (wheel units), "Mouse X"/"Mouse Y" (0.1 per pixel, y up).</summary>
		public static float GetAxis(string n)
		{
			switch (n)
			{
				case "Mouse ScrollWheel": return wheel;
				case "Mouse X": return mouseDelta.x * 0.1f;
				case "Mouse Y": return -mouseDelta.y * 0.1f;
				default: return 0f;
			}
		}
	}

	/// <summary>
	/// The host's API for the player. The host builds the scene (new GameObject, AddComponent), then calls
	/// <see cref="Frame"/> repeatedly. Input calls (MouseMove, MouseDown, …) are queued and take effect in the next Frame,
	/// in the order given: Input.* then reports them during that frame, and each becomes one GUI event (one OnGUI pass).
	/// </summary>
	public static class Host
	{
		/// <summary>One recorded GUI control of the last frame's repaint pass.</summary>
		public sealed class Control
		{
			/// <summary>Button, Toggle, TextField, Slider, Label, Box, Texture, Window or ScrollView.</summary>
			public string Kind;
			/// <summary>Screen rect in GUI coordinates (top-left origin), after group, window and scroll offsets.</summary>
			public Rect Rect;
			/// <summary>Text of the content, rich-text tags removed.</summary>
			public string Text;
			public string Tooltip;
			/// <summary>Name given by GUI.SetNextControlName, or "".</summary>
			public string Name;
			/// <summary>Toggle: "on"/"off"; Slider: its value; TextField: its text; else null.</summary>
			public string Value;
			internal string key; internal Rect clip;
			public override string ToString() => Kind + " " + Rect + " \"" + Text + "\"" + (Tooltip != "" ? " tip=\"" + Tooltip + "\"" : "") + (Name != "" ? " name=" + Name : "") + (Value != null ? " value=" + Value : "");
		}

		/// <summary>Screen size (default 1280x720).</summary>
		public static int ScreenWidth = 1280, ScreenHeight = 720;
		/// <summary>Game time added per frame: Time.deltaTime (default 1/30 s). Time.time and realtimeSinceStartup advance by it.</summary>
		public static float TimeStep = 1f / 30f;
		/// <summary>Log sink for Debug.Log, OpenURL, ExternalEval, screenshots (default Console.WriteLine).</summary>
		public static Action<string> Log = Console.WriteLine;
		/// <summary>Scene name given to Application.LoadLevel; the host loads it and sets this back to null.</summary>
		public static string RequestedLevel;
		/// <summary>Set by Application.Quit.</summary>
		public static bool QuitRequested;
		/// <summary>Application.loadedLevelName.</summary>
		public static string LevelName { get => Application.loadedLevelName; set => Application.loadedLevelName = value; }
		/// <summary>The controls drawn in the last frame's repaint pass, in drawing order (windows after the main GUI).</summary>
		public static IReadOnlyList<Control> Controls => GUI.last;
		/// <summary>All live GameObjects (not destroyed), in creation order.</summary>
		public static IReadOnlyList<GameObject> Objects => Scene.Live();
		/// <summary>Number of script exceptions caught (each is logged through Log, and the frame goes on).</summary>
		public static int Exceptions;

		static readonly List<(EventType type, int button, KeyCode key, char ch, float x, float y)> queue = new List<(EventType, int, KeyCode, char, float, float)>();
		static GameObject over, pressed;

		/// <summary>Moves the mouse to (x, y) in GUI coordinates (top-left origin). With a button held this is a drag.</summary>
		public static void MouseMove(float x, float y) => queue.Add((EventType.MouseMove, 0, KeyCode.None, '\0', x, y));
		/// <summary>Presses a mouse button (0 left, 1 right, 2 middle).</summary>
		public static void MouseDown(int button = 0) => queue.Add((EventType.MouseDown, button, KeyCode.None, '\0', 0, 0));
		/// <summary>Releases a mouse button.</summary>
		public static void MouseUp(int button = 0) => queue.Add((EventType.MouseUp, button, KeyCode.None, '\0', 0, 0));
		/// <summary>Turns the wheel: delta is the "Mouse ScrollWheel" axis (0.1 a notch, positive away from the user); GUI scroll views move 60 px a notch.</summary>
		public static void Wheel(float delta) => queue.Add((EventType.ScrollWheel, 0, KeyCode.None, '\0', delta, 0));
		/// <summary>Presses a key (held until KeyUp).</summary>
		public static void KeyDown(KeyCode key) => queue.Add((EventType.KeyDown, 0, key, key == KeyCode.Backspace ? '\b' : '\0', 0, 0));
		/// <summary>Releases a key.</summary>
		public static void KeyUp(KeyCode key) => queue.Add((EventType.KeyUp, 0, key, '\0', 0, 0));
		/// <summary>Types text: one character event per char, sent to the focused text field ("\b" deletes the last character).</summary>
		public static void Type(string text) { foreach (char c in text) queue.Add((EventType.KeyDown, -1, KeyCode.None, c, 0, 0)); }

		/// <summary>
		/// Runs one frame: input → Start of new behaviours → mouse messages (OnMouseEnter/Over/Exit/Down/Drag/Up) →
		/// Update → coroutines → LateUpdate → destroyed objects removed → OnGUI (one pass per queued input event, then the repaint
		/// pass that records the controls) → end-of-frame coroutines → destroyed objects removed → clock advanced.
		/// </summary>
		public static void Frame()
		{
			Time.frameCount++;
			var guiEvents = ApplyInput();
			Event.current = new Event(EventType.Repaint) { rawMouse = Input.mouse };

			foreach (var b in Behaviours())
				if (!b.started && b.enabled) { b.started = true; Scene.Call(b, "Start"); }
			MouseMessages();
			foreach (var b in Behaviours()) if (b.started && b.enabled && Alive(b)) Scene.Call(b, "Update");
			Scene.RunCoroutines(false);
			foreach (var b in Behaviours()) if (b.started && b.enabled && Alive(b)) Scene.Call(b, "LateUpdate");
			Scene.FlushDestroyed();

			var guis = new List<MonoBehaviour>();
			foreach (var b in Behaviours()) if (b.started && Scene.FindMethod(b.GetType(), "OnGUI") != null) guis.Add(b);
			foreach (var e in guiEvents) GUI.Pass(e, guis);
			GUI.Pass(new Event(EventType.Repaint) { rawMouse = Input.mouse }, guis);
			Event.current = new Event(EventType.Repaint) { rawMouse = Input.mouse };

			Scene.RunCoroutines(true);
			Scene.FlushDestroyed();
			Time.now += TimeStep; Time.real += TimeStep;
			Input.down.Clear(); Input.up.Clear(); Input.keysDown.Clear();
			Input.wheel = 0; Input.mouseDelta = Vector2.zero;
		}

		/// <summary>
		/// Destroys every object at once except those named in keepNames (with their children) and those given to
		/// DontDestroyOnLoad; for a level load. With no names at all it is a full reset (DontDestroyOnLoad objects go too).
		/// Coroutines of destroyed behaviours stop; GUI focus is cleared.
		/// </summary>
		public static void ClearScene(params string[] keepNames)
		{
			var keep = new HashSet<string>(keepNames ?? new string[0]);
			bool all = keep.Count == 0;
			foreach (var g in Scene.Live())
				if (!g.destroyed && g.transform.parent == null && (all || !g.keep) && !keep.Contains(g.name)) Scene.Destroy(g, true);
			Scene.toDestroy.Clear();
			GUI.hot = GUI.focusKey = GUI.target = null; GUI.focusName = "";
			GUI.last = new List<Control>();
			over = pressed = null;
		}

		static bool Alive(MonoBehaviour b) => !b.destroyed && b.gameObject != null && b.gameObject.activeInHierarchy;
		static List<MonoBehaviour> Behaviours()
		{
			var l = new List<MonoBehaviour>();
			foreach (var g in Scene.Live())
				if (g.activeInHierarchy) foreach (var c in g.components) if (c is MonoBehaviour b && !b.destroyed) l.Add(b);
			return l;
		}

		static List<Event> ApplyInput()
		{
			var events = new List<Event>();
			EventModifiers Mods() => Input.keys.Contains(KeyCode.LeftControl) ? EventModifiers.Control : 0;
			foreach (var q in queue)
			{
				Event e = null;
				switch (q.type)
				{
					case EventType.MouseMove:
						var p = new Vector2(q.x, q.y);
						Input.mouseDelta += p - Input.mouse;
						if (Input.held.Count > 0) e = new Event(EventType.MouseDrag) { delta = p - Input.mouse };
						Input.mouse = p;
						break;
					case EventType.MouseDown:
						Input.held.Add(q.button); Input.down.Add(q.button);
						e = new Event(EventType.MouseDown);
						break;
					case EventType.MouseUp:
						Input.held.Remove(q.button); Input.up.Add(q.button);
						e = new Event(EventType.MouseUp);
						break;
					case EventType.ScrollWheel:
						Input.wheel += q.x;
						e = new Event(EventType.ScrollWheel) { delta = new Vector2(0, -q.x * 30f) };
						break;
					case EventType.KeyDown:
						if (q.button != -1) { Input.keys.Add(q.key); Input.keysDown.Add(q.key); }
						e = new Event(EventType.KeyDown) { keyCode = q.key, character = q.ch };
						break;
					case EventType.KeyUp:
						Input.keys.Remove(q.key);
						e = new Event(EventType.KeyUp) { keyCode = q.key };
						break;
				}
				if (e != null) { e.rawMouse = Input.mouse; e.modifiers = Mods(); events.Add(e); }
			}
			queue.Clear();
			return events;
		}

		/// <summary>OnMouse* messages to the object whose collider the ray from Camera.main through the mouse hits (left button).</summary>
		static void MouseMessages()
		{
			GameObject hitObj = null;
			var cam = Camera.main;
			if (cam != null && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out RaycastHit hit)) hitObj = hit.collider.gameObject;
			if (over != hitObj)
			{
				if (over != null) Scene.Send(over, "OnMouseExit", null, true);
				over = hitObj;
				if (over != null) Scene.Send(over, "OnMouseEnter", null, true);
			}
			if (over != null) Scene.Send(over, "OnMouseOver", null, true);
			if (Input.GetMouseButtonDown(0) && over != null) { pressed = over; Scene.Send(pressed, "OnMouseDown", null, true); }
			else if (pressed != null && Input.GetMouseButton(0)) Scene.Send(pressed, "OnMouseDrag", null, true);
			if (Input.GetMouseButtonUp(0) && pressed != null)
			{
				Scene.Send(pressed, "OnMouseUp", null, true);
				if (over == pressed) Scene.Send(pressed, "OnMouseUpAsButton", null, true);
				pressed = null;
			}
		}
	}
}
