// Stand-in for the Unity engine: objects, the scene of GameObjects, components and the Transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Has three values, with Sphere, Cube and Plane as 0, 1 and 2, unlike Unity's enum, which also
	/// has Capsule, Cylinder and Quad and numbers Cube 3 and Plane 4.
	/// </summary>
	public enum PrimitiveType { Sphere, Cube, Plane }
	/// <summary>
	/// Only Self exists, unlike Unity, which also has World.
	/// </summary>
	public enum Space { Self }

	public class Object
	{
		static int nextId = 1;
		internal readonly int id = nextId++;
		internal bool destroyed;
		string m_name = "";
		public virtual string name { get => m_name; set => m_name = value; }
		public override string ToString() => name + " (" + GetType().FullName + ")";
		public override bool Equals(object o) => o is Object x ? this == x : (o == null && destroyed);
		public override int GetHashCode() => id;

		static bool Dead(Object o) => (object)o == null || o.destroyed;
		public static bool operator ==(Object a, Object b) => Dead(a) && Dead(b) || (object)a == (object)b && !Dead(a);
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static void Destroy(Object o) => Scene.Destroy(o, false);
		public static void DestroyImmediate(Object o) => Scene.Destroy(o, true);
		/// <summary>
		/// Marks the root of the hierarchy, unlike Unity, which honours only root objects and logs
		/// a warning for the rest.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) { GameObject g = o as GameObject ?? (o as Component)?.gameObject; if (g != null) g.transform.root.gameObject.keep = true; }
		public static T Instantiate<T>(T o) where T : Object => (T)Scene.Clone(o, null, null);
		public static T Instantiate<T>(T o, Vector3 pos, Quaternion rot) where T : Object => (T)Scene.Clone(o, pos, rot);
		/// <summary>Copy for Instantiate of non-scene objects (materials, meshes, textures).</summary>
		internal virtual Object CloneAsset() => (Object)MemberwiseClone();
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf_ = true, keep;
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf => activeSelf_;
		public bool activeInHierarchy { get { for (Transform t = transform; t != null; t = t.parent) if (!t.gameObject.activeSelf_) return false; return !destroyed; } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] types) : this(name, true) { foreach (Type t in types) AddComponent(t); }
		/// <summary>inScene false: an asset (bundle placeholder), not in the scene until instantiated.</summary>
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { go = this };
			components.Add(transform);
			if (inScene) Scene.objects.Add(this);
		}

		/// <summary>
		/// Only sets the flag, unlike Unity, which sends OnEnable or OnDisable to the object's
		/// behaviours.
		/// </summary>
		public void SetActive(bool v) { activeSelf_ = v; }
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type t)
		{
			var c = (Component)Activator.CreateInstance(t, true);
			c.go = this;
			components.Add(c);
			Mesh m = GetComponent<MeshFilter>()?.sharedMesh;
			if (m != null && c is MeshCollider mc) mc.sharedMesh = m;
			if (m != null && c is BoxCollider bc) { m.RecalculateBounds(); bc.center = m.bounds.center; bc.size = m.bounds.size; }
			// Awake and OnEnable run even on an inactive object, unlike Unity, which waits until
			// the object becomes active.
			if (c is MonoBehaviour mb) Scene.Awake(mb);
			return c;
		}
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type t) { foreach (var c in components) if (!c.destroyed && t.IsInstanceOfType(c)) return c; return null; }
		public Component GetComponent(string type)
		{
			foreach (var c in components)
				if (!c.destroyed) for (Type t = c.GetType(); t != null; t = t.BaseType) if (t.Name == type || t.FullName == type) return c;
			return null;
		}
		public T[] GetComponents<T>() { var l = new List<T>(); foreach (var c in components) if (!c.destroyed && c is T x) l.Add(x); return l.ToArray(); }

		public static GameObject Find(string name)
		{
			// Compares the whole name, so a path such as parent/child finds nothing, unlike
			// Unity's Find, which follows the path through the hierarchy.
			foreach (var g in Scene.Live()) if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An unknown tag gives an empty array, unlike Unity, which throws for a tag that is
			// not defined.
			var l = new List<GameObject>();
			foreach (var g in Scene.Live()) if (g.tag == tag && g.activeInHierarchy) l.Add(g);
			return l.ToArray();
		}
		public static GameObject CreatePrimitive(PrimitiveType type) => Scene.Primitive(type);
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go?.transform;
		public override string name { get => go.name; set => go.name = value; }
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(string t) => go.GetComponent(t);
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain flag, so toggling it sends no OnEnable or OnDisable as Unity does.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float s) { seconds = s; } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public class AsyncOperation : YieldInstruction { }

	/// <summary>A running coroutine: a stack of enumerators (nested ones run first).</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		internal float waitUntil = -1f;
		internal int frame;
		internal bool endOfFrame;
		internal Coroutine waitFor;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public Coroutine StartCoroutine(IEnumerator routine) => Scene.StartCoroutine(this, routine);
	}

	public sealed class Transform : Component, IEnumerable
	{
		internal Transform par;
		internal List<Transform> children = new List<Transform>();
		Vector3 lp, ls = Vector3.one;
		Quaternion lr = Quaternion.identity;
		internal Transform() { }

		public Vector3 localPosition { get => lp; set => lp = value; }
		public Quaternion localRotation { get => lr; set => lr = value; }
		public Vector3 localScale { get => ls; set => ls = value; }
		public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }
		public Vector3 position { get => par == null ? lp : par.TransformPoint(lp); set => lp = par == null ? value : par.InverseTransformPoint(value); }
		public Quaternion rotation { get => par == null ? lr : par.rotation * lr; set => lr = par == null ? value : Quaternion.Inverse(par.rotation) * value; }
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		/// <summary>World length of each local axis (exact for turns by multiples of 90° under non-uniform parents), with the sign of the scales on the way.</summary>
		public Vector3 lossyScale { get { Vector3 s = Sign(); return new Vector3(TransformVector(Vector3.right).magnitude * s.x, TransformVector(Vector3.up).magnitude * s.y, TransformVector(Vector3.forward).magnitude * s.z); } }
		Vector3 Sign() { Vector3 s = par == null ? Vector3.one : par.Sign(); return new Vector3(ls.x < 0 ? -s.x : s.x, ls.y < 0 ? -s.y : s.y, ls.z < 0 ? -s.z : s.z); }
		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
		public Vector3 right { get => rotation * Vector3.right; set => rotation = Quaternion.FromToRotation(Vector3.right, value); }
		public Transform parent { get => par; set => SetParent(value, true); }
		public Transform root { get { Transform t = this; while (t.par != null) t = t.par; return t; } }
		public int childCount => children.Count;
		public Transform GetChild(int i) => children[i];
		public IEnumerator GetEnumerator() => new List<Transform>(children).GetEnumerator();
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/')) { Transform f = null; foreach (var c in t.children) if (c.name == part) { f = c; break; } if (f == null) return null; t = f; }
			return t;
		}

		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == par) return;
			Vector3 wp = position; Quaternion wr = rotation;
			Vector3[] w = { TransformVector(Vector3.right), TransformVector(Vector3.up), TransformVector(Vector3.forward) };
			par?.children.Remove(this);
			par = p;
			p?.children.Add(this);
			if (worldPositionStays)
			{
				position = wp; rotation = wr;
				// the new local axes must map to the same world axes: scale = length of each world axis in the parent's space
				Vector3 o = ls;
				for (int i = 0; i < 3; i++) { float m = (p == null ? w[i] : p.InverseTransformVector(w[i])).magnitude; ls[i] = o[i] < 0 ? -m : m; }
			}
		}

		public Vector3 TransformPoint(Vector3 p) { Vector3 v = lp + lr * Vector3.Scale(ls, p); return par == null ? v : par.TransformPoint(v); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = par == null ? p : par.InverseTransformPoint(p);
			v = Quaternion.Inverse(lr) * (v - lp);
			return new Vector3(ls.x != 0 ? v.x / ls.x : 0, ls.y != 0 ? v.y / ls.y : 0, ls.z != 0 ? v.z / ls.z : 0);
		}
		public Vector3 TransformDirection(Vector3 d) => rotation * d;
		public Vector3 TransformVector(Vector3 d) => TransformPoint(d) - TransformPoint(Vector3.zero);
		public Vector3 InverseTransformVector(Vector3 d) => InverseTransformPoint(d) - InverseTransformPoint(Vector3.zero);

		public void Translate(Vector3 d) => Translate(d, Space.Self);
		public void Translate(Vector3 d, Space s) => position = position + (s == Space.Self ? TransformDirection(d) : d);
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}

	public static class Time
	{
		internal static float now, real;
		/// <summary>
		/// A fixed step from the host, not the measured length of the last frame.
		/// </summary>
		public static float deltaTime => Host.TimeStep;
		public static float realtimeSinceStartup => real;
		public static int frameCount { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object m) => Host.Log("" + m);
	}

	public static class Screen
	{
		public static int width => Host.ScreenWidth;
		public static int height => Host.ScreenHeight;
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Application
	{
		/// <summary>
		/// A Data folder beside the program, unlike Unity's player, which uses a folder named after
		/// the executable.
		/// </summary>
		public static string dataPath => System.IO.Path.Combine(AppContext.BaseDirectory, "Data");
		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel(string name) { Host.RequestedLevel = name; }
		public static void Quit() { Host.QuitRequested = true; }
		/// <summary>
		/// OpenURL and ExternalEval only log their argument, so nothing is opened or evaluated.
		/// </summary>
		public static void OpenURL(string url) => Host.Log("OpenURL: " + url);
		public static void ExternalEval(string script) => Host.Log("ExternalEval: " + script);
		public static void CaptureScreenshot(string file) => CaptureScreenshot(file, 1);
		public static void CaptureScreenshot(string file, int superSize)
		{
			int k = Math.Max(1, superSize);
			// Writes the file at once from a blank (black) texture of the screen size, unlike
			// Unity, which saves the rendered frame.
			var t = new Texture2D(Screen.width * k, Screen.height * k);
			System.IO.File.WriteAllBytes(file, t.EncodeToPNG());
			Host.Log("CaptureScreenshot: " + file);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Always returns a new 2x2 texture named after the path, unlike Unity, which returns null
		/// when no resource exists there and loads an asset of the stored type.
		/// </summary>
		public static Object Load(string name) => new Texture2D(2, 2) { name = name };
		/// <summary>
		/// Frees nothing and returns an empty operation.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
	}

	/// <summary>The scene: live objects, destroy queue, cloning, and coroutines.</summary>
	internal static class Scene
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> toDestroy = new List<Object>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static List<GameObject> Live() { var l = new List<GameObject>(); foreach (var g in objects) if (!g.destroyed) l.Add(g); return l; }

		internal static MethodInfo FindMethod(Type t, string name)
		{
			if (methods.TryGetValue((t, name), out var m)) return m;
			for (Type x = t; x != null && m == null; x = x.BaseType)
				foreach (var mi in x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1) { m = mi; break; }
			return methods[(t, name)] = m;
		}

		/// <summary>Calls a message method on one behaviour; an IEnumerator result runs as a coroutine.</summary>
		internal static bool Call(MonoBehaviour b, string name, object arg = null)
		{
			var m = FindMethod(b.GetType(), name);
			if (m == null) return false;
			var ps = m.GetParameters();
			object r;
			try { r = m.Invoke(b, ps.Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException x) { Report(x.InnerException); return true; }
			if (r is IEnumerator e) StartCoroutine(b, e);
			return true;
		}

		/// <summary>As the engine: an exception in a script is logged and the frame goes on.</summary>
		internal static void Report(Exception x)
		{
			Host.Log("Exception: " + x.GetType().Name + ": " + x.Message + "\n" + x.StackTrace);
			Host.Exceptions++;
		}

		internal static void Send(GameObject g, string name, object arg, bool startedOnly = false)
		{
			foreach (var c in g.components.ToArray()) if (c is MonoBehaviour b && !b.destroyed && (b.started || !startedOnly)) Call(b, name, arg);
		}

		internal static void Awake(MonoBehaviour b) { Call(b, "Awake"); Call(b, "OnEnable"); }

		internal static void Destroy(Object o, bool now)
		{
			if ((object)o == null || o.destroyed) return;
			if (!now) { if (!toDestroy.Contains(o)) toDestroy.Add(o); return; }
			if (o is GameObject g)
			{
				foreach (var c in new List<Transform>(g.transform.children)) Destroy(c.gameObject, true);
				foreach (var c in g.components) if (c is MonoBehaviour b) { Call(b, "OnDisable"); Call(b, "OnDestroy"); }
				foreach (var c in g.components) c.destroyed = true;
				g.transform.par?.children.Remove(g.transform);
				g.transform.par = null;
				g.destroyed = true;
				objects.Remove(g);
			}
			else if (o is Component c)
			{
				if (c is Transform) return;
				// Only OnDestroy is called, unlike Unity, which sends OnDisable first to an
				// enabled behaviour.
				if (c is MonoBehaviour b) Call(b, "OnDestroy");
				c.destroyed = true;
				c.go.components.Remove(c);
			}
			else o.destroyed = true;
		}

		internal static void FlushDestroyed()
		{
			var l = new List<Object>(toDestroy);
			toDestroy.Clear();
			foreach (var o in l) Destroy(o, true);
		}

		internal static GameObject Primitive(PrimitiveType type, string name = null, bool inScene = true)
		{
			var g = new GameObject(name ?? type.ToString(), inScene);
			Mesh m = Mesh.Primitive(type);
			g.AddComponent<MeshFilter>().sharedMesh = m;
			g.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Diffuse"));
			if (type == PrimitiveType.Cube) g.AddComponent<BoxCollider>();
			else if (type == PrimitiveType.Sphere) g.AddComponent<SphereCollider>();
			else g.AddComponent<MeshCollider>().sharedMesh = m;
			return g;
		}

		// ---- Instantiate ----
		internal static Object Clone(Object o, Vector3? pos, Quaternion? rot)
		{
			if (o is GameObject || o is Component)
			{
				GameObject src = o as GameObject ?? ((Component)o).gameObject;
				var map = new Dictionary<object, object>();
				var g = CopyTree(src.transform, null, map).gameObject;
				g.name = src.name + "(Clone)";
				g.transform.position = pos ?? src.transform.position;
				g.transform.rotation = rot ?? src.transform.rotation;
				var pairs = new List<KeyValuePair<object, object>>(map);
				foreach (var kv in pairs) if (kv.Key is Component c && !(c is Transform)) CopyFields(c, (Component)kv.Value, map);
				foreach (var kv in pairs) if (kv.Value is MonoBehaviour b) Awake(b);
				return o is GameObject ? g : (Object)map[o];
			}
			return o.CloneAsset();
		}

		static Transform CopyTree(Transform s, Transform parent, Dictionary<object, object> map)
		{
			var g = new GameObject(s.gameObject.name) { tag = s.gameObject.tag, layer = s.gameObject.layer };
			g.activeSelf_ = s.gameObject.activeSelf_;
			map[s.gameObject] = g; map[s] = g.transform;
			if (parent != null) { g.transform.par = parent; parent.children.Add(g.transform); }
			g.transform.localPosition = s.localPosition; g.transform.localRotation = s.localRotation; g.transform.localScale = s.localScale;
			foreach (var c in s.gameObject.components)
			{
				if (c is Transform || c.destroyed) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = g; g.components.Add(n); map[c] = n;
			}
			foreach (var ch in s.children) CopyTree(ch, g.transform, map);
			return g.transform;
		}

		/// <summary>Engine components: every field copied. Scripts: the fields the engine would serialize (public ones).</summary>
		static void CopyFields(Component s, Component d, Dictionary<object, object> map)
		{
			bool script = s is MonoBehaviour;
			for (Type t = s.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (t == typeof(MonoBehaviour) || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute))) continue;
					// Non-public script fields are skipped even when marked SerializeField, unlike
					// Unity, which copies those too.
					if (script && t.Assembly != typeof(Object).Assembly && (!f.IsPublic || !Serializable(f.FieldType))) continue;
					object v = f.GetValue(s);
					if (v != null && map.TryGetValue(v, out var m)) v = m;
					else if (v is Array a && script) { var b = (Array)a.Clone(); for (int i = 0; i < b.Length; i++) { var e = b.GetValue(i); if (e != null && map.TryGetValue(e, out var me)) b.SetValue(me, i); } v = b; }
					f.SetValue(d, v);
				}
			if (d is Renderer r) r.ownMaterial = false;
			if (d is MeshFilter mf) mf.ownMesh = false;
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
				|| t.Namespace == "UnityEngine" && t.IsValueType || t.IsDefined(typeof(SerializableAttribute), false) && !typeof(ICollection).IsAssignableFrom(t);
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator e)
		{
			var c = new Coroutine { owner = b };
			if (e == null) { c.done = true; return c; }
			c.stack.Push(e);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		/// <summary>Runs the coroutine until it waits for something.</summary>
		internal static void Step(Coroutine c)
		{
			c.waitUntil = -1f; c.endOfFrame = false; c.waitFor = null; c.frame = Time.frameCount;
			while (!c.done)
			{
				if (c.owner.destroyed || c.owner.go == null || c.owner.go.destroyed) { c.done = true; break; }
				if (c.stack.Count == 0) { c.done = true; break; }
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception x) { Report(x); c.done = true; break; }
				if (!more) { c.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
				if (y is Coroutine other) { if (!other.done) { c.waitFor = other; return; } continue; }
				if (y is WaitForSeconds w) { c.waitUntil = Time.now + w.seconds; return; }
				if (y is WaitForEndOfFrame) { c.endOfFrame = true; return; }
				if (y is WWW www) { www.Wait(); return; }
				return;
			}
			coroutines.Remove(c);
		}

		/// <summary>Resumes the coroutines due in this phase of the frame.</summary>
		internal static void RunCoroutines(bool endOfFrame)
		{
			foreach (var c in coroutines.ToArray())
			{
				if (c.done) { coroutines.Remove(c); continue; }
				if (c.endOfFrame != endOfFrame || !endOfFrame && c.frame == Time.frameCount) continue;
				if (c.waitFor != null && !c.waitFor.done) continue;
				if (c.waitUntil >= 0f && Time.now < c.waitUntil - 1E-4f) continue;
				// An inactive object's coroutines are held and resume once it is active again,
				// unlike Unity, which stops them when the object is deactivated.
				if (c.owner.go != null && !c.owner.go.activeInHierarchy && !c.owner.go.destroyed) continue;
				Step(c);
			}
		}
	}
}
