// The start of the program: builds the scenes "2D" and "3D", runs the engine stand-in's frame loop and feeds it the user's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Player
{
	static readonly Assembly scripts = typeof(global_sc).Assembly;
	static TextWriter output;

	public static void Main(string[] args)
	{
		Console.OutputEncoding = Encoding.UTF8;
		using (TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In)
			Run(input, Console.Out);
	}

	/// <summary>Loads scene "2D", then runs the commands of input until quit, its end or Application.Quit.</summary>
	public static void Run(TextReader input, TextWriter output)
	{
		Player.output = output;
		Host.Log = output.WriteLine;
		Load("2D");
		string line;
		while (!Host.QuitRequested && (line = input.ReadLine()) != null)
		{
			var words = new List<string>();
			foreach (Match m in Regex.Matches(line, "\"([^\"]*)\"|(\\S+)")) words.Add(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
			if (words.Count == 0 || words[0].StartsWith("#")) continue;
			if (words[0] == "quit") break;
			Command(words[0], words.GetRange(1, words.Count - 1));
		}
		output.Flush();
	}

	static void Command(string cmd, List<string> a)
	{
		float N(int i) => float.Parse(a[i], CultureInfo.InvariantCulture);
		switch (cmd)
		{
			case "frames": for (int i = (int)N(0); i > 0 && !Host.QuitRequested; i--) Frame(); break;
			case "click":
				if (a.Count == 1) { Host.Control c = Find(a[0]); if (c == null) { output.WriteLine("no control \"" + a[0] + "\""); break; } a = new List<string> { F(c.Rect.center.x), F(c.Rect.center.y) }; }
				Click(N(0), N(1), 0); break;
			case "rclick": Click(N(0), N(1), 1); break;
			case "press": Host.MouseMove(N(0), N(1)); Host.MouseDown(0); Frame(); break;
			case "drag": case "move": Host.MouseMove(N(0), N(1)); Frame(); break;
			case "release": Host.MouseMove(N(0), N(1)); Host.MouseUp(0); Frame(); break;
			case "type": Host.Type(a[0]); Frame(); break;
			case "key": Host.KeyDown(Key(a[0])); Frame(); Host.KeyUp(Key(a[0])); Frame(); break;
			case "hold": Host.KeyDown(Key(a[0])); break;
			case "unhold": Host.KeyUp(Key(a[0])); break;
			case "wheel": Host.Wheel(N(0)); Frame(); break;
			case "screen": foreach (Host.Control c in Host.Controls) output.WriteLine(c); break;
			case "scene":
				foreach (GameObject g in Host.Objects)
				{
					var names = new List<string>();
					foreach (Component c in g.GetComponents<Component>()) if (!(c is Transform)) names.Add(c.GetType().Name);
					Transform t = g.transform;
					output.WriteLine(g.name + " [" + g.tag + "]" + (g.activeSelf ? "" : " inactive") + " pos=" + t.position.ToString("F2") + " rot=" + t.eulerAngles.ToString("F1")
						+ " scale=" + t.localScale.ToString("F2") + (t.parent != null ? " parent=" + t.parent.name : "") + " {" + string.Join(", ", names) + "}");
				}
				break;
			default: output.WriteLine("unknown command: " + cmd); break;
		}
	}

	static string F(float v) => v.ToString(CultureInfo.InvariantCulture);

	static KeyCode Key(string name) => (KeyCode)Enum.Parse(typeof(KeyCode), name, true);

	static void Click(float x, float y, int button)
	{
		// a click spans frames: the button stays held one frame between down and up
		Host.MouseMove(x, y); Host.MouseDown(button); Frame(); Frame();
		Host.MouseUp(button); Frame();
	}

	/// <summary>The last frame's control whose text or tooltip holds the text; buttons, toggles and fields first,
	/// one whose text or tooltip is the whole text before them (click "3" is the button "3", not a wall's "350").</summary>
	static Host.Control Find(string text)
	{
		Host.Control any = null, part = null;
		foreach (Host.Control c in Host.Controls)
			if ((c.Text ?? "").Contains(text) || (c.Tooltip ?? "").Contains(text))
			{
				if (c.Kind == "Button" || c.Kind == "Toggle" || c.Kind == "TextField")
				{
					if (c.Text == text || c.Tooltip == text) return c;
					part = part ?? c;
				}
				any = any ?? c;
			}
		return part ?? any;
	}

	static void Frame()
	{
		Host.Frame();
		if (Host.RequestedLevel != null)
		{
			string level = Host.RequestedLevel;
			Host.RequestedLevel = null;
			Load(level);
		}
	}

	/// <summary>Builds a scene as the engine's scene file would, keeping "Main" across loads.</summary>
	static void Load(string level)
	{
		Host.ClearScene("Main");
		Host.LevelName = level;
		if (GameObject.Find("Main") == null) Add(new GameObject("Main"), "global_sc");
		new GameObject("room");
		var camera = new GameObject("Camera") { tag = "MainCamera" };
		Camera view = camera.AddComponent<Camera>();
		if (level == "2D")
		{
			view.orthographic = true;
			// The plan's home view: _2D.move keeps the camera within 6..14 and centres it on (10, 10).
			camera.transform.position = new Vector3(10, 20, 10);
			camera.transform.rotation = Quaternion.Euler(90, 0, 0);
			new GameObject("modelCamera").AddComponent<Camera>();
			// The box mesh the plan copies; kept away from the plan's rays.
			GameObject kub = GameObject.CreatePrimitive(PrimitiveType.Cube);
			kub.name = "kub";
			kub.transform.position = new Vector3(-1000, -100, -1000);
			// The floor under the plan: _2D.Update adds outline points where the click's ray hits "pol".
			GameObject pol = GameObject.CreatePrimitive(PrimitiveType.Cube);
			pol.name = "pol";
			pol.transform.localScale = new Vector3(1000, 0.01f, 1000);
			Add(camera, "_2D", "pp");
			// The door and window styles the scene file gives the plan (scene "3D" picks a door by its texture's name, "door1".."door5").
			foreach (FieldInfo f in typeof(_2D).GetFields()) if (Regex.IsMatch(f.Name, "^(door|window)[0-9]_texture$")) f.SetValue(camera.GetComponent<_2D>(), new Texture2D(2, 2) { name = f.Name.Replace("_texture", "") });
		}
		else
		{
			camera.transform.position = new Vector3(0, 1.6f, -4);
			camera.transform.rotation = Quaternion.Euler(15, 0, 0);
			var light = new GameObject("Directional Light");
			light.AddComponent<Light>();
			light.transform.rotation = Quaternion.Euler(50, -30, 0);
			Add(camera, "_3D", "_core", "report", "pp");
			// _core's test field (a Plane with a collider at c_zone) is set in the scene file away from the rooms, as "kub" in "2D".
			camera.GetComponent<_core>().c_zone = new Vector3(-1000, -100, -1000);
		}
	}

	/// <summary>Adds the scripts by class name; one not in the build yet is skipped.</summary>
	static void Add(GameObject go, params string[] types)
	{
		foreach (string name in types)
		{
			Type t = scripts.GetType(name);
			if (t != null) go.AddComponent(t);
			else output.WriteLine("not in the build: " + name);
		}
	}
}
