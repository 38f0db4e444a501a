using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Geometry and string helpers, a component on "Camera" in both scenes. Polygons given as
/// Vector2[] to the polygon tests are closed: the last point repeats the first.
/// </summary>
public class pp : MonoBehaviour
{
	// Points for graham().
	public Array list_rezult = new Array();
	// Working lists of intersectionPoly, as in _2D.KorobClip.cs.
	private Array intersectionVertices = new Array();
	private Array new_zoneVertices = new Array();
	private Array new_plitkaVertices = new Array();
	private Array result = new Array();
	// Outline given to initTriangulator.
	private Vector2[] m_points = new Vector2[0];

	//----- строки
	// Keeps only the characters listed in allowed.
	public virtual string checkString_allPlace(string s, string allowed)
	{
		string rez = "";
		foreach (char c in s)
		{
			if (allowed.IndexOf(c) != -1) rez += c;
		}
		return rez;
	}
	// Keeps the characters listed in allowed or inside the character ranges of range ("a-zA-Z0-9").
	public virtual string checkString_allPlace2(string s, string allowed, string range)
	{
		string rez = "";
		foreach (char c in s)
		{
			if (allowed.IndexOf(c) != -1 || Regex.IsMatch(c.ToString(), "[" + range + "]")) rez += c;
		}
		return rez;
	}
	public virtual bool checkString_IS(string s, string what)
	{
		return s.IndexOf(what, System.StringComparison.Ordinal) != -1;
	}
	// Breaks the text into lines at spaces so that each line drawn with style fits in width.
	public virtual string checkText(string s, float width, GUIStyle style)
	{
		string rez = "";
		foreach (string par in s.Split('\n'))
		{
			string line = "";
			foreach (string word in par.Split(' '))
			{
				string probe = line == "" ? word : line + " " + word;
				if (line != "" && style.CalcSize(new GUIContent(probe)).x > width)
				{
					rez += line + "\n";
					line = word;
				}
				else line = probe;
			}
			rez += line + "\n";
		}
		return rez.Substring(0, rez.Length - 1);
	}
	// Splits s at sep; an empty piece after a trailing sep is dropped ("a*b*" gives a, b).
	public virtual Array toArray(string s, string sep)
	{
		Array rez = new Array(s.Split(new string[] { sep }, System.StringSplitOptions.None));
		if ((string)rez[rez.length - 1] == "") rez.Pop();
		return rez;
	}
	// An emptied field reads as 0; other text that is not a number keeps current.
	public virtual float toFloat(string s, float current)
	{
		float f;
		if (float.TryParse(s, out f)) return f;
		return s == "" ? 0 : current;
	}
	// The text behind a field of stars: each star keeps the next character of real in turn, and
	// any other character is a typed one, taken where it stands.
	public virtual string fromStars(string real, string stars)
	{
		string s = "";
		for (int j = 0, k = 0; j < stars.Length; j++) s += (stars[j] == '*' && k < real.Length) ? real[k++] : stars[j];
		return s;
	}
	public virtual int toCount(string s, string what)
	{
		int n = 0;
		for (int i = s.IndexOf(what, System.StringComparison.Ordinal); i != -1; i = s.IndexOf(what, i + what.Length, System.StringComparison.Ordinal)) n++;
		return n;
	}
	public virtual string toReplace(string s, string what, string by)
	{
		return s.Replace(what, by);
	}

	//----- геометрия
	// Counter-clockwise by angle degrees, as _core.rotate.
	public virtual Vector2 rotate(Vector2 point, float angle)
	{
		if (angle == 0) return point;
		Vector2 new_point = new Vector2(0, 0);
		new_point.x = point.x * Mathf.Cos(angle / 180 * Mathf.PI) - point.y * Mathf.Sin(angle / 180 * Mathf.PI);
		new_point.y = point.x * Mathf.Sin(angle / 180 * Mathf.PI) + point.y * Mathf.Cos(angle / 180 * Mathf.PI);
		return new_point;
	}
	// Crossing point of segments p1-p2 and p3-p4, or (-1000,-1000) when they do not cross
	// (parallel segments included). A crossing at an end point returns that point exactly.
	public virtual Vector2 intersection_segments(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4)
	{
		float d = (p2.x - p1.x) * (p4.y - p3.y) - (p2.y - p1.y) * (p4.x - p3.x);
		if (d == 0) return new Vector2(-1000, -1000);
		float ua = ((p3.x - p1.x) * (p4.y - p3.y) - (p3.y - p1.y) * (p4.x - p3.x)) / d;
		float ub = ((p3.x - p1.x) * (p2.y - p1.y) - (p3.y - p1.y) * (p2.x - p1.x)) / d;
		if (ua < 0 || ua > 1 || ub < 0 || ub > 1) return new Vector2(-1000, -1000);
		if (ub == 0) return p3;
		if (ub == 1) return p4;
		if (ua == 0) return p1;
		if (ua == 1) return p2;
		return p1 + ua * (p2 - p1);
	}
	// Crossing point of the lines through p1-p2 and p3-p4, or (-1001,-1001) when they are parallel.
	public virtual Vector2 intersection_line(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4)
	{
		float d = (p2.x - p1.x) * (p4.y - p3.y) - (p2.y - p1.y) * (p4.x - p3.x);
		if (d == 0) return new Vector2(-1001, -1001);
		float ua = ((p3.x - p1.x) * (p4.y - p3.y) - (p3.y - p1.y) * (p4.x - p3.x)) / d;
		return p1 + ua * (p2 - p1);
	}
	public virtual bool is_pointInPoly(Vector2 point, Vector2[] poly)
	{
		bool c = false;
		for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
		{
			if ((poly[i].y > point.y) != (poly[j].y > point.y) && point.x < (poly[j].x - poly[i].x) * (point.y - poly[i].y) / (poly[j].y - poly[i].y) + poly[i].x) c = !c;
		}
		return c;
	}
	// 1: polyCords1 inside polyCords2, 0: they cross (or polyCords2 lies inside polyCords1),
	// -1: outside; an outline running along the other one counts as neither.
	public virtual int pos_PolyInPoly(Vector2[] polyCords1, Vector2[] polyCords2)
	{
		int[] sides = count_sides(polyCords1, polyCords2);
		if (sides[0] > 0 && sides[1] > 0) return 0;
		if (sides[0] > 0) return 1;
		if (sides[1] > 0) return count_sides(polyCords2, polyCords1)[0] > 0 ? 0 : -1;
		// The whole outline lies on the other one: the middle of the polygon decides.
		Vector2 middle = Vector2.zero;
		for (int i = 0; i < polyCords1.Length - 1; i++) middle += polyCords1[i];
		return is_pointInPoly(middle / (polyCords1.Length - 1), polyCords2) ? 1 : -1;
	}
	// How many pieces of polyCords1's edges, cut where polyCords2's outline meets them, lie inside
	// and outside polyCords2; pieces on that outline count as neither.
	private int[] count_sides(Vector2[] polyCords1, Vector2[] polyCords2)
	{
		int[] sides = new int[2];
		for (int i = 0; i < polyCords1.Length - 1; i++)
		{
			Vector2 a = polyCords1[i], b = polyCords1[i + 1];
			List<float> cuts = new List<float> { 0, 1 };
			for (int j = 0; j < polyCords2.Length - 1; j++)
			{
				Vector2 pr = intersection_segments(a, b, polyCords2[j], polyCords2[j + 1]);
				if (pr != new Vector2(-1000, -1000)) cuts.Add(Vector2.Distance(a, pr) / Vector2.Distance(a, b));
				if (point_in_segment(polyCords2[j], a, b)) cuts.Add(Vector2.Distance(a, polyCords2[j]) / Vector2.Distance(a, b));
			}
			cuts.Sort();
			for (int k = 1; k < cuts.Count; k++)
			{
				Vector2 m = a + (b - a) * (cuts[k - 1] + cuts[k]) / 2;
				if (cuts[k] - cuts[k - 1] < 0.00001f || pos_PointOnSidePoly(m, polyCords2)) continue;
				sides[is_pointInPoly(m, polyCords2) ? 0 : 1]++;
			}
		}
		return sides;
	}
	// Outline of the overlap of the tile and the zone (open, in order), traced as in _2D.KorobClip.cs
	// from crossing to crossing along the zone or the tile until the start is reached again.
	// Empty when the outlines do not overlap.
	public virtual Array intersectionPoly(Vector2[] plitkaVertices, Vector2[] zoneVertices)
	{
		Vector2 res_tek = default(Vector2);
		Vector2 res_last = default(Vector2);
		Vector2 res_inter;
		int v_num;
		intersectionVertices.Clear();
		new_zoneVertices.Clear();
		new_plitkaVertices.Clear();
		result = new Array();
		// The tracing needs both outlines turned the same way.
		if (area_signed(plitkaVertices) * area_signed(zoneVertices) < 0) plitkaVertices = reverse_list(plitkaVertices);
		for (v_num = 1; v_num < zoneVertices.Length; v_num++)
		{
			res_last = zoneVertices[v_num - 1];
			for (int j = 1; j < plitkaVertices.Length; j++)
			{
				res_inter = intersection_segments(res_last, zoneVertices[v_num], plitkaVertices[j - 1], plitkaVertices[j]);
				if (res_inter != new Vector2(-1000, -1000) && !intersectionVertices_contains(res_inter)) intersectionVertices.Push(res_inter);
			}
		}
		if (intersectionVertices.length > 1)
		{
			insert_intersections(zoneVertices, new_zoneVertices);
			insert_intersections(plitkaVertices, new_plitkaVertices);
			Vector2[] st_points = (Vector2[])intersectionVertices.ToBuiltin(typeof(Vector2));
			Vector2[] Tzc = (Vector2[])new_zoneVertices.ToBuiltin(typeof(Vector2));
			Vector2[] Tpc = (Vector2[])new_plitkaVertices.ToBuiltin(typeof(Vector2));
			// The start is a crossing after which the zone runs into the tile.
			Vector2 st_p_p = st_points[0];
			for (v_num = Tzc.Length - 1; v_num >= 0; v_num--)
			{
				if (intersectionVertices_contains(Tzc[v_num]) && zone_goes_in(Tzc, v_num, Tpc, plitkaVertices)) st_p_p = Tzc[v_num];
			}
			res_tek = st_p_p;
			Array segment_1;
			for (int vr = 0; vr < Tzc.Length + Tpc.Length; vr++)
			{
				// Along the zone while it runs in the tile, else along the tile.
				v_num = arrayIndexOf(Tzc, res_tek);
				if (v_num != -1 && zone_goes_in(Tzc, v_num, Tpc, plitkaVertices)) segment_1 = getSegment(v_num, Tzc);
				else segment_1 = getSegment(arrayIndexOf(Tpc, res_tek), Tpc);
				foreach (object seg in segment_1)
				{
					if (!resultVertices_contains((Vector2)seg)) result.Push(seg);
				}
				if (segment_1.length != 0) res_tek = (Vector2)segment_1[segment_1.length - 1];
				if (res_tek == st_p_p) return result;
			}
			// The trace did not close.
			result.Clear();
		}
		else if (pos_PolyInPoly(plitkaVertices, zoneVertices) == 1)
		{
			for (v_num = 0; v_num < plitkaVertices.Length - 1; v_num++) result.Push(plitkaVertices[v_num]);
		}
		else if (pos_PolyInPoly(zoneVertices, plitkaVertices) == 1)
		{
			for (v_num = 0; v_num < zoneVertices.Length - 1; v_num++) result.Push(zoneVertices[v_num]);
		}
		return result;
	}
	// At the crossing Tzc[z] the zone goes on into the tile, or along a tile edge the way the
	// tile runs.
	private bool zone_goes_in(Vector2[] Tzc, int z, Vector2[] Tpc, Vector2[] plitkaVertices)
	{
		Vector2 dz = Tzc[(z + 1) % Tzc.Length] - Tzc[z];
		int t = arrayIndexOf(Tpc, Tzc[z]);
		if (t != -1)
		{
			if (same_way(dz, Tpc[(t + 1) % Tpc.Length] - Tpc[t])) return true;
			if (same_way(dz, Tpc[(t + Tpc.Length - 1) % Tpc.Length] - Tpc[t])) return false;
		}
		return is_pointInPoly((Tzc[z] + Tzc[(z + 1) % Tzc.Length]) / 2, plitkaVertices);
	}
	private bool same_way(Vector2 a, Vector2 b)
	{
		a = a / a.magnitude;
		b = b / b.magnitude;
		return Mathf.Abs(a.x * b.y - a.y * b.x) < 0.0001f && Vector2.Dot(a, b) > 0;
	}
	// Copies the closed outline into list (open), with the crossing points put into their edges
	// in order along each edge.
	private void insert_intersections(Vector2[] outline, Array list)
	{
		List<Vector2> in_segment = new List<Vector2>();
		list.Push(outline[0]);
		for (int v_num = 1; v_num < outline.Length; v_num++)
		{
			Vector2 res_tek = outline[v_num - 1];
			in_segment.Clear();
			foreach (object res_tek_ in intersectionVertices)
			{
				Vector2 inter_pt = (Vector2)res_tek_;
				if (point_in_segment(inter_pt, res_tek, outline[v_num]) && !list_contains(inter_pt, list) && !in_segment.Contains(inter_pt)) in_segment.Add(inter_pt);
			}
			in_segment.Sort((a, b) => Vector2.Distance(res_tek, a).CompareTo(Vector2.Distance(res_tek, b)));
			foreach (Vector2 x in in_segment) list.Push(x);
			if ((Vector2)list[list.length - 1] != outline[v_num]) list.Push(outline[v_num]);
		}
		// Drops the repeated closing vertex.
		list.Pop();
	}
	// The points of list from index num up to the next crossing point, going round.
	private Array getSegment(int num, Vector2[] list)
	{
		Array seg = new Array();
		if (num == -1) return seg;
		seg.Push(list[num]);
		for (int k = 1; k <= list.Length; k++)
		{
			seg.Push(list[(num + k) % list.Length]);
			if (intersectionVertices_contains(list[(num + k) % list.Length])) break;
		}
		return seg;
	}
	private int arrayIndexOf(Vector2[] list, Vector2 point)
	{
		for (int i = 0; i < list.Length; i++)
		{
			if (list[i] == point) return i;
		}
		return -1;
	}
	private bool point_in_segment(Vector2 point, Vector2 a, Vector2 b)
	{
		Vector2 ab = b - a;
		Vector2 ap = point - a;
		float len = ab.magnitude;
		if (len == 0) return Vector2.Distance(a, point) < 0.00001f;
		float dot = (ap.x * ab.x + ap.y * ab.y) / len;
		return Mathf.Abs(ab.x * ap.y - ab.y * ap.x) / len < 0.00001f && dot > -0.00001f && dot < len + 0.00001f;
	}
	private bool pos_PointOnSidePoly(Vector2 point, Vector2[] poly)
	{
		for (int j = 0; j < poly.Length - 1; j++)
		{
			if (point_in_segment(point, poly[j], poly[j + 1])) return true;
		}
		return false;
	}
	private bool list_contains(Vector2 point, IEnumerable list)
	{
		foreach (object m_v in list)
		{
			if ((Vector2)m_v == point) return true;
		}
		return false;
	}
	private bool intersectionVertices_contains(Vector2 point) { return list_contains(point, intersectionVertices); }
	private bool resultVertices_contains(Vector2 point) { return list_contains(point, result); }
	// Twice the signed area: positive for a counter-clockwise outline.
	private float area_signed(Vector2[] poly)
	{
		float a = 0;
		for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++) a += poly[j].x * poly[i].y - poly[i].x * poly[j].y;
		return a;
	}
	// Convex hull of the points in list_rezult: their indices counter-clockwise, from the lowest point.
	public virtual Array graham()
	{
		Array rez = new Array();
		int n = list_rezult.length;
		if (n == 0) return rez;
		int first = 0;
		for (int i = 1; i < n; i++)
		{
			Vector2 p = (Vector2)list_rezult[i];
			Vector2 f = (Vector2)list_rezult[first];
			if (p.y < f.y || (p.y == f.y && p.x < f.x)) first = i;
		}
		Vector2 p0 = (Vector2)list_rezult[first];
		List<int> order = new List<int>();
		for (int i = 0; i < n; i++)
		{
			if (i != first) order.Add(i);
		}
		order.Sort((a, b) =>
		{
			Vector2 va = (Vector2)list_rezult[a] - p0;
			Vector2 vb = (Vector2)list_rezult[b] - p0;
			float c = va.x * vb.y - va.y * vb.x;
			if (c != 0) return c > 0 ? -1 : 1;
			return va.sqrMagnitude.CompareTo(vb.sqrMagnitude);
		});
		rez.Push(first);
		foreach (int i in order)
		{
			while (rez.length > 1)
			{
				Vector2 a = (Vector2)list_rezult[(int)rez[rez.length - 2]];
				Vector2 b = (Vector2)list_rezult[(int)rez[rez.length - 1]];
				Vector2 c = (Vector2)list_rezult[i];
				if ((b.x - a.x) * (c.y - b.y) - (b.y - a.y) * (c.x - b.x) > 0) break;
				rez.Pop();
			}
			rez.Push(i);
		}
		return rez;
	}
	// True when the plane through p1, p2, p3 is the plane through p4, p5, p6.
	public virtual bool equalPlanes(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4, Vector3 p5, Vector3 p6)
	{
		Vector3 n1 = Vector3.Cross(p2 - p1, p3 - p1).normalized;
		Vector3 n2 = Vector3.Cross(p5 - p4, p6 - p4).normalized;
		return Vector3.Cross(n1, n2).magnitude < 0.001f && Mathf.Abs(Vector3.Dot(n1, p4 - p1)) < 0.001f;
	}
	public virtual bool listV3_Contains(Array list, Vector3 v)
	{
		foreach (object m_v in list)
		{
			if ((Vector3)m_v == v) return true;
		}
		return false;
	}
	public virtual Vector2[] reverse_list(Vector2[] list)
	{
		Vector2[] rez = new Vector2[list.Length];
		for (int i = 0; i < list.Length; i++) rez[i] = list[list.Length - 1 - i];
		return rez;
	}

	//----- меш
	public virtual void initTriangulator(Vector2[] points)
	{
		m_points = points;
	}
	// Triangles (indices into the outline) of a simple, also concave, outline by ear clipping.
	// The triangles are clockwise whichever way the outline runs.
	public virtual int[] Triangulate()
	{
		List<int> indices = new List<int>();
		int n = m_points.Length;
		if (n < 3) return indices.ToArray();
		List<int> V = new List<int>();
		bool ccw = area_signed(m_points) > 0;
		for (int v = 0; v < n; v++) V.Add(ccw ? v : n - 1 - v);
		int count = 2 * V.Count;
		for (int v = V.Count - 1; V.Count > 2;)
		{
			// No ear left: the outline is not simple.
			if (count-- <= 0) break;
			int u = v % V.Count;
			v = (u + 1) % V.Count;
			int w = (v + 1) % V.Count;
			if (is_ear(V[u], V[v], V[w], V))
			{
				indices.Add(V[w]);
				indices.Add(V[v]);
				indices.Add(V[u]);
				V.RemoveAt(v);
				count = 2 * V.Count;
			}
		}
		return indices.ToArray();
	}
	// a, b, c is an ear: turning left, with no other outline point in it.
	private bool is_ear(int a, int b, int c, List<int> V)
	{
		Vector2 A = m_points[a], B = m_points[b], C = m_points[c];
		if ((B.x - A.x) * (C.y - A.y) - (B.y - A.y) * (C.x - A.x) <= 0) return false;
		foreach (int k in V)
		{
			Vector2 P = m_points[k];
			if (P == A || P == B || P == C) continue;
			if ((B.x - A.x) * (P.y - A.y) - (B.y - A.y) * (P.x - A.x) >= 0 && (C.x - B.x) * (P.y - B.y) - (C.y - B.y) * (P.x - B.x) >= 0 && (A.x - C.x) * (P.y - C.y) - (A.y - C.y) * (P.x - C.x) >= 0) return false;
		}
		return true;
	}
	public virtual Mesh Triangle(Vector3 a, Vector3 b, Vector3 c)
	{
		Mesh mesh = new Mesh();
		mesh.vertices = new Vector3[] { a, b, c };
		mesh.triangles = new int[] { 0, 1, 2 };
		return mesh;
	}
	// The outline (x, y, local and unscaled) of the mesh face lying at the z of the first
	// triangle: its edges used by one triangle only, chained from the lowest vertex index
	// towards its lower neighbour, so an outline built by change_mesh_tile comes back in order.
	public virtual Vector2[] ConturOfMesh(GameObject go)
	{
		Mesh mesh = ((MeshFilter)go.GetComponent(typeof(MeshFilter))).mesh;
		Vector3[] vertices = mesh.vertices;
		int[] triangs = mesh.triangles;
		if (triangs.Length == 0) return new Vector2[0];
		float z_first = vertices[triangs[0]].z;
		Dictionary<long, int> edges = new Dictionary<long, int>();
		for (int i = 0; i < triangs.Length; i += 3)
		{
			if (vertices[triangs[i]].z != z_first || vertices[triangs[i + 1]].z != z_first || vertices[triangs[i + 2]].z != z_first) continue;
			for (int k = 0; k < 3; k++)
			{
				int a = triangs[i + k], b = triangs[i + (k + 1) % 3];
				long back = (long)b * vertices.Length + a;
				if (edges.ContainsKey(back)) edges.Remove(back);
				else edges[(long)a * vertices.Length + b] = b;
			}
		}
		Dictionary<int, int> next = new Dictionary<int, int>();
		foreach (KeyValuePair<long, int> e in edges) next[(int)(e.Key / vertices.Length)] = e.Value;
		int start = int.MaxValue;
		foreach (int a in next.Keys) start = Mathf.Min(start, a);
		List<int> chain = new List<int>();
		for (int a = start; next.ContainsKey(a) && chain.Count < next.Count; a = next[a])
		{
			chain.Add(a);
			if (next[a] == start) break;
		}
		if (chain.Count > 2 && chain[1] > chain[chain.Count - 1]) chain.Reverse(1, chain.Count - 1);
		Vector2[] rez = new Vector2[chain.Count];
		for (int i = 0; i < rez.Length; i++) rez[i] = new Vector2(vertices[chain[i]].x, vertices[chain[i]].y);
		return rez;
	}
	public virtual Vector2[] VerticesOfMesh(GameObject go)
	{
		return ConturOfMesh(go);
	}
	// Folds the size and centre of the mesh face into the object's scale and position, so the
	// mesh spans the unit square -0.5..0.5 that the tile filling (_3D.full) counts on.
	public virtual void good_mesh_square(GameObject go)
	{
		Mesh mesh = ((MeshFilter)go.GetComponent(typeof(MeshFilter))).mesh;
		Vector3[] vertices = mesh.vertices;
		Vector2 min = new Vector2(float.MaxValue, float.MaxValue);
		Vector2 max = new Vector2(float.MinValue, float.MinValue);
		foreach (Vector3 v in vertices)
		{
			min = Vector2.Min(min, new Vector2(v.x, v.y));
			max = Vector2.Max(max, new Vector2(v.x, v.y));
		}
		Vector2 size = max - min;
		Vector2 centre = (max + min) / 2;
		if (size == Vector2.one && centre == Vector2.zero) return;
		for (int i = 0; i < vertices.Length; i++)
		{
			vertices[i].x = (vertices[i].x - centre.x) / size.x;
			vertices[i].y = (vertices[i].y - centre.y) / size.y;
		}
		mesh.vertices = vertices;
		mesh.RecalculateBounds();
		go.transform.position = go.transform.TransformPoint(new Vector3(centre.x, centre.y, 0));
		Vector3 scale = go.transform.localScale;
		scale.x *= size.x;
		scale.y *= size.y;
		go.transform.localScale = scale;
	}
}
