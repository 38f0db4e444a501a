// Stand-in for the Unity engine: meshes, materials, shaders and textures (PNG through StbImageSharp / StbImageWriteSharp).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		Vector3[] v = new Vector3[0], n = new Vector3[0];
		Vector2[] uv_ = new Vector2[0];
		int[] tri = new int[0];
		public Mesh() { name = ""; }
		public Vector3[] vertices { get => (Vector3[])v.Clone(); set { v = (Vector3[])value.Clone(); RecalculateBounds(); } }
		public Vector3[] normals { get => (Vector3[])n.Clone(); set => n = (Vector3[])value.Clone(); }
		public Vector2[] uv { get => (Vector2[])uv_.Clone(); set => uv_ = (Vector2[])value.Clone(); }
		/// <summary>
		/// Indices are stored without a range check and bounds are left as they were, unlike Unity,
		/// which rejects indices past the vertex array with an error and recalculates bounds when
		/// triangles are assigned.
		/// </summary>
		public int[] triangles { get => (int[])tri.Clone(); set => tri = (int[])value.Clone(); }
		public Bounds bounds { get; set; }
		public void Clear() => Clear(true);
		/// <summary>
		/// keepVertexLayout is ignored because this stub keeps no vertex layout, so the data is
		/// cleared either way.
		/// </summary>
		public void Clear(bool keepVertexLayout) { v = new Vector3[0]; n = new Vector3[0]; uv_ = new Vector2[0]; tri = new int[0]; }
		public void RecalculateBounds()
		{
			if (v.Length == 0) { bounds = new Bounds(); return; }
			var b = new Bounds(v[0], Vector3.zero);
			foreach (var p in v) b.Encapsulate(p);
			bounds = b;
		}
		public void RecalculateNormals()
		{
			var nn = new Vector3[v.Length];
			for (int i = 0; i + 2 < tri.Length; i += 3)
			{
				Vector3 f = Vector3.Cross(v[tri[i + 1]] - v[tri[i]], v[tri[i + 2]] - v[tri[i]]);
				nn[tri[i]] += f; nn[tri[i + 1]] += f; nn[tri[i + 2]] += f;
			}
			for (int i = 0; i < nn.Length; i++) nn[i] = nn[i].normalized;
			n = nn;
		}
		internal override Object CloneAsset() { var m = new Mesh { name = name }; m.v = v; m.n = n; m.uv_ = uv_; m.tri = tri; m.bounds = bounds; return m; }

		/// <summary>Combines meshes; with useMatrices the vertices are put through each instance's transform.</summary>
		public void CombineMeshes(CombineInstance[] parts, bool mergeSubMeshes = true, bool useMatrices = true)
		{
			// mergeSubMeshes is ignored and the result is always one triangle list, unlike Unity,
			// which gives each instance its own submesh when it is false.
			var vs = new List<Vector3>(); var ns = new List<Vector3>(); var us = new List<Vector2>(); var ts = new List<int>();
			foreach (var c in parts)
			{
				if (c.mesh == null) continue;
				int b = vs.Count;
				foreach (var p in c.mesh.v) vs.Add(useMatrices ? c.transform.MultiplyPoint3x4(p) : p);
				foreach (var p in c.mesh.n) ns.Add(useMatrices ? c.transform.MultiplyVector(p).normalized : p);
				us.AddRange(c.mesh.uv_);
				foreach (int t in c.mesh.tri) ts.Add(t + b);
			}
			v = vs.ToArray(); n = ns.Count == vs.Count ? ns.ToArray() : new Vector3[0]; uv_ = us.Count == vs.Count ? us.ToArray() : new Vector2[0]; tri = ts.ToArray();
			RecalculateBounds();
		}

		/// <summary>The engine's primitive meshes (unit cube, 10x10 plane of 10x10 cells facing +y, UV sphere of radius 0.5).</summary>
		internal static Mesh Primitive(PrimitiveType type)
		{
			var vs = new List<Vector3>(); var ns = new List<Vector3>(); var us = new List<Vector2>(); var ts = new List<int>();
			if (type == PrimitiveType.Cube)
			{
				Vector3[] dirs = { Vector3.forward, Vector3.back, Vector3.up, Vector3.down, Vector3.right, Vector3.left };
				foreach (var f in dirs)
				{
					Vector3 u = Mathf.Abs(f.y) > 0.5f ? Vector3.right : Vector3.up, r = Vector3.Cross(u, f);
					int b = vs.Count;
					foreach (var (a, c) in new[] { (-1f, -1f), (1f, -1f), (1f, 1f), (-1f, 1f) })
					{ vs.Add((f + r * a + u * c) * 0.5f); ns.Add(f); us.Add(new Vector2((a + 1) / 2, (c + 1) / 2)); }
					ts.AddRange(new[] { b, b + 1, b + 2, b, b + 2, b + 3 });
				}
			}
			else if (type == PrimitiveType.Sphere)
			{
				int lat = 16, lon = 24;
				for (int i = 0; i <= lat; i++)
					for (int j = 0; j <= lon; j++)
					{
						float th = Mathf.PI * i / lat, ph = 2 * Mathf.PI * j / lon;
						var p = new Vector3(Mathf.Sin(th) * Mathf.Cos(ph), Mathf.Cos(th), Mathf.Sin(th) * Mathf.Sin(ph));
						vs.Add(p * 0.5f); ns.Add(p); us.Add(new Vector2((float)j / lon, 1f - (float)i / lat));
					}
				for (int i = 0; i < lat; i++)
					for (int j = 0; j < lon; j++)
					{
						int a = i * (lon + 1) + j, b = a + lon + 1;
						ts.AddRange(new[] { a, a + 1, b, a + 1, b + 1, b });
					}
			}
			else
			{
				int cells = 10; float size = 10f;
				for (int i = 0; i <= cells; i++)
					for (int j = 0; j <= cells; j++)
					{
						float x = size / 2 - size * j / cells, z = size / 2 - size * i / cells;
						vs.Add(new Vector3(x, 0, z)); ns.Add(Vector3.up); us.Add(new Vector2((float)j / cells, (float)i / cells));
					}
				for (int i = 0; i < cells; i++)
					for (int j = 0; j < cells; j++)
					{
						int a = i * (cells + 1) + j, b = a + cells + 1;
						ts.AddRange(new[] { a, b, a + 1, a + 1, b, b + 1 });
					}
			}
			var m = new Mesh { name = type.ToString() };
			m.v = vs.ToArray(); m.n = ns.ToArray(); m.uv_ = us.ToArray(); m.tri = ts.ToArray();
			m.RecalculateBounds();
			return m;
		}
	}

	/// <summary>
	/// Only the top three rows exist, unlike Unity's four-row matrix, so there is no projective row
	/// and no MultiplyPoint.
	/// </summary>
	public struct Matrix4x4
	{
		public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23;
		public static Matrix4x4 identity => new Matrix4x4 { m00 = 1, m11 = 1, m22 = 1 };
		public Vector3 MultiplyPoint3x4(Vector3 p) => new Vector3(m00 * p.x + m01 * p.y + m02 * p.z + m03, m10 * p.x + m11 * p.y + m12 * p.z + m13, m20 * p.x + m21 * p.y + m22 * p.z + m23);
		public Vector3 MultiplyVector(Vector3 p) => new Vector3(m00 * p.x + m01 * p.y + m02 * p.z, m10 * p.x + m11 * p.y + m12 * p.z, m20 * p.x + m21 * p.y + m22 * p.z);
	}

	public struct CombineInstance
	{
		public Mesh mesh { get; set; }
		/// <summary>Defaults to identity when never set.</summary>
		public Matrix4x4 transform { get => m_set ? m_t : Matrix4x4.identity; set { m_t = value; m_set = true; } }
		Matrix4x4 m_t; bool m_set;
	}

	public sealed class MeshFilter : Component
	{
		Mesh m;
		internal bool ownMesh;
		public Mesh sharedMesh { get => m; set { m = value; ownMesh = false; } }
		/// <summary>As in the engine: the first access makes this filter's own copy of the shared mesh.</summary>
		public Mesh mesh
		{
			get { if (!ownMesh) { m = m == null ? new Mesh() : (Mesh)m.CloneAsset(); ownMesh = true; } return m; }
			set { m = value; ownMesh = true; }
		}
	}

	public sealed class Shader : Object
	{
		/// <summary>
		/// Always returns a new shader with the given name, unlike Unity, which returns null when
		/// no shader of that name exists.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	public sealed class Material : Object
	{
		Dictionary<string, object> props = new Dictionary<string, object>();
		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public Vector2 mainTextureScale { get; set; } = Vector2.one;
		public Vector2 mainTextureOffset { get; set; } = Vector2.zero;
		public Material(Shader s) { shader = s; name = s?.name ?? ""; }
		public Material(Material m) { shader = m.shader; color = m.color; mainTexture = m.mainTexture; mainTextureScale = m.mainTextureScale; mainTextureOffset = m.mainTextureOffset; props = new Dictionary<string, object>(m.props); name = m.name; }
		public void SetTexture(string p, Texture t) { if (p == "_MainTex") mainTexture = t; else props[p] = t; }
		public void SetFloat(string p, float f) => props[p] = f;
		internal override Object CloneAsset() => new Material(this);
	}

	public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	/// <summary>Pixels are kept bottom row first, as in the engine.</summary>
	public sealed class Texture2D : Texture
	{
		Color[] px;
		public TextureFormat format { get; private set; }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { Resize(width, height); this.format = format; }
		public override int width { get => base.width; set { } }
		public override int height { get => base.height; set { } }
		public bool Resize(int w, int h) { base.width = w; base.height = h; px = new Color[Math.Max(0, w * h)]; for (int i = 0; i < px.Length; i++) px[i] = new Color(0, 0, 0, 1); return true; }
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) px[y * width + x] = c; }
		/// <summary>
		/// Does nothing because there is no GPU copy, unlike Unity, where SetPixel changes reach
		/// rendering only after Apply.
		/// </summary>
		public void Apply() { }
		/// <summary>No renderer: the screen reads as blank (black) pixels.</summary>
		public void ReadPixels(Rect src, int dx, int dy)
		{
			for (int y = 0; y < (int)src.height; y++) for (int x = 0; x < (int)src.width; x++) SetPixel(dx + x, dy + y, new Color(0, 0, 0, 1));
		}

		public byte[] EncodeToPNG()
		{
			var data = new byte[width * height * 4];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					Color32 c = px[(height - 1 - y) * width + x];
					int i = (y * width + x) * 4;
					data[i] = c.r; data[i + 1] = c.g; data[i + 2] = c.b; data[i + 3] = c.a;
				}
			using var ms = new MemoryStream();
			new StbImageWriteSharp.ImageWriter().WritePng(data, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, ms);
			return ms.ToArray();
		}

		/// <summary>Decodes PNG/JPG; false (texture unchanged) when the bytes are not an image.</summary>
		public bool LoadImage(byte[] bytes)
		{
			StbImageSharp.ImageResult img;
			try { img = StbImageSharp.ImageResult.FromMemory(bytes, StbImageSharp.ColorComponents.RedGreenBlueAlpha); }
			catch (Exception) { return false; }
			if (img == null) return false;
			Resize(img.Width, img.Height);
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					int i = (y * width + x) * 4;
					px[(height - 1 - y) * width + x] = new Color32(img.Data[i], img.Data[i + 1], img.Data[i + 2], img.Data[i + 3]);
				}
			return true;
		}
		internal override Object CloneAsset() { var t = new Texture2D(width, height, format, false) { name = name }; t.px = (Color[])px.Clone(); return t; }
	}
}
