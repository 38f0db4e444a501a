// Stand-in for the Unity engine: camera, light, renderers, colliders and ray casts.

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		/// <summary>Viewport rect, normalized (0..1).</summary>
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public Rect pixelRect
		{
			get => new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height);
			set => rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height);
		}
		public float aspect => pixelRect.height > 0 ? pixelRect.width / pixelRect.height : 1f;

		/// <summary>The camera on the object tagged "MainCamera", else the first enabled camera.</summary>
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (var g in Scene.Live())
				{
					if (!g.activeInHierarchy) continue;
					var c = g.GetComponent<Camera>();
					if (c == null || !c.enabled) continue;
					if (g.tag == "MainCamera") return c;
					if (first == null) first = c;
				}
				// When no enabled camera is tagged "MainCamera", this returns the first enabled
				// camera found, whereas Unity's Camera.main gives null in that case.
				return first;
			}
		}

		float HalfH => Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
		Vector2 ToNdc(Vector3 s) { Rect r = pixelRect; return new Vector2((s.x - r.x) / r.width * 2f - 1f, (s.y - r.y) / r.height * 2f - 1f); }

		/// <summary>Screen point (bottom-left origin; z = distance along the view) to world.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			Vector2 n = ToNdc(s);
			Vector3 local = orthographic
				? new Vector3(n.x * orthographicSize * aspect, n.y * orthographicSize, s.z)
				: new Vector3(n.x * HalfH * aspect * s.z, n.y * HalfH * s.z, s.z);
			return transform.position + transform.rotation * local;
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
			Rect r = pixelRect;
			float nx, ny;
			if (orthographic) { nx = l.x / (orthographicSize * aspect); ny = l.y / orthographicSize; }
			else { float z = Mathf.Abs(l.z) < 1E-6f ? 1E-6f : l.z; nx = l.x / (z * HalfH * aspect); ny = l.y / (z * HalfH); }
			return new Vector3(r.x + (nx + 1f) * 0.5f * r.width, r.y + (ny + 1f) * 0.5f * r.height, l.z);
		}
		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 p = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane));
			return new Ray(p, orthographic ? transform.forward : p - transform.position);
		}
	}

	public sealed class Light : Behaviour
	{
		public float intensity { get; set; } = 1f;
	}

	public sealed class ReflectionProbe : Behaviour { }

	public class Renderer : Component
	{
		Material mat;
		internal bool ownMaterial;
		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get => mat; set { mat = value; ownMaterial = false; } }
		/// <summary>As in the engine: the first access makes this renderer's own copy of the shared material.</summary>
		public Material material
		{
			get { if (!ownMaterial && mat != null) { mat = new Material(mat); ownMaterial = true; } return mat; }
			set { mat = value; ownMaterial = true; }
		}
		public Bounds bounds
		{
			get
			{
				var mf = GetComponent<MeshFilter>();
				var m = mf?.sharedMesh;
				if (m == null || m.vertices.Length == 0) return new Bounds(transform.position, Vector3.zero);
				var b = new Bounds(transform.TransformPoint(m.vertices[0]), Vector3.zero);
				foreach (var v in m.vertices) b.Encapsulate(transform.TransformPoint(v));
				return b;
			}
		}
	}
	public sealed class MeshRenderer : Renderer { }

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		/// <summary>Ray in world space; nearest hit distance along it (world units), or false.</summary>
		internal virtual bool Hit(Ray ray, out float dist, out Vector3 point) { dist = 0; point = Vector3.zero; return false; }

		/// <summary>Local-space ray helpers: hit distance t in local units maps to a world point.</summary>
		internal void ToLocal(Ray ray, out Vector3 o, out Vector3 d)
		{
			o = transform.InverseTransformPoint(ray.origin);
			d = transform.InverseTransformPoint(ray.origin + ray.direction) - o;
		}
		internal bool Finish(Ray ray, Vector3 o, Vector3 d, float t, out float dist, out Vector3 point)
		{
			point = transform.TransformPoint(o + d * t);
			dist = Vector3.Distance(ray.origin, point);
			return true;
		}
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public Vector3 size { get; set; } = Vector3.one;
		internal override bool Hit(Ray ray, out float dist, out Vector3 point)
		{
			dist = 0; point = Vector3.zero;
			ToLocal(ray, out Vector3 o, out Vector3 d);
			Vector3 mn = center - size * 0.5f, mx = center + size * 0.5f;
			float t0 = float.NegativeInfinity, t1 = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(d[i]) < 1E-12f) { if (o[i] < mn[i] || o[i] > mx[i]) return false; continue; }
				float a = (mn[i] - o[i]) / d[i], b = (mx[i] - o[i]) / d[i];
				if (a > b) { float x = a; a = b; b = x; }
				t0 = Mathf.Max(t0, a); t1 = Mathf.Min(t1, b);
				if (t0 > t1) return false;
			}
			if (t0 < 0f) return false;
			return Finish(ray, o, d, t0, out dist, out point);
		}
	}

	public sealed class SphereCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public float radius { get; set; } = 0.5f;
		internal override bool Hit(Ray ray, out float dist, out Vector3 point)
		{
			dist = 0; point = Vector3.zero;
			// The test runs in local space, so a non-uniformly scaled sphere is hit as an
			// ellipsoid; Unity instead keeps a sphere and scales the radius by the largest
			// absolute axis of the lossy scale.
			ToLocal(ray, out Vector3 o, out Vector3 d);
			Vector3 oc = o - center;
			float a = Vector3.Dot(d, d), b = 2f * Vector3.Dot(oc, d), c = Vector3.Dot(oc, oc) - radius * radius, disc = b * b - 4 * a * c;
			if (disc < 0 || c < 0) return false;
			float t = (-b - Mathf.Sqrt(disc)) / (2 * a);
			if (t < 0) return false;
			return Finish(ray, o, d, t, out dist, out point);
		}
	}

	public sealed class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }
		/// <summary>Front faces only (clockwise winding, as the engine), nearest triangle.</summary>
		internal override bool Hit(Ray ray, out float dist, out Vector3 point)
		{
			dist = 0; point = Vector3.zero;
			Mesh m = sharedMesh;
			if (m == null) return false;
			ToLocal(ray, out Vector3 o, out Vector3 d);
			Vector3[] v = m.vertices; int[] tr = m.triangles;
			float best = float.PositiveInfinity;
			for (int i = 0; i + 2 < tr.Length; i += 3)
			{
				Vector3 a = v[tr[i]], e1 = v[tr[i + 1]] - a, e2 = v[tr[i + 2]] - a;
				if (Vector3.Dot(Vector3.Cross(e1, e2), d) >= 0f) continue;
				Vector3 p = Vector3.Cross(d, e2);
				float det = Vector3.Dot(e1, p);
				if (Mathf.Abs(det) < 1E-12f) continue;
				Vector3 s = o - a;
				float u = Vector3.Dot(s, p) / det;
				if (u < 0f || u > 1f) continue;
				Vector3 q = Vector3.Cross(s, e1);
				float w = Vector3.Dot(d, q) / det;
				if (w < 0f || u + w > 1f) continue;
				float t = Vector3.Dot(e2, q) / det;
				if (t >= 0f && t < best) best = t;
			}
			if (float.IsPositiveInfinity(best)) return false;
			return Finish(ray, o, d, best, out dist, out point);
		}
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public float distance { get; set; }
		public Collider collider { get; set; }
		/// <summary>
		/// This is always the collider's own transform, while in Unity it is the transform of the
		/// attached Rigidbody when there is one.
		/// </summary>
		public Transform transform => collider?.transform;
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;
		public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray, out hit, float.PositiveInfinity, DefaultRaycastLayers);
		/// <summary>Nearest enabled collider of an active object hit by the ray (world space).</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = default(RaycastHit);
			float best = maxDistance;
			bool any = false;
			foreach (var g in Scene.Live())
			{
				if (!g.activeInHierarchy || (layerMask & (1 << g.layer)) == 0) continue;
				foreach (var c in g.components)
				{
					if (!(c is Collider col) || !col.enabled || col.destroyed) continue;
					if (col.Hit(ray, out float d, out Vector3 p) && d <= best) { best = d; any = true; hit = new RaycastHit { point = p, distance = d, collider = col }; }
				}
			}
			return any;
		}
	}
}
