/*
 * Checks a pp component's geometry routines against shapes worked out by hand. They cover
 * tile-against-zone classification and clipping, segment and line intersection, triangulation of a
 * concave outline and its recovery from a mesh, a hull over points, and string splitting. Rect and
 * Area give closed rectangles and shoelace areas, so clipped results can be compared by area as
 * well as by points.
 */
using System.Linq;
using UnityEngine;
using UnityScript.Lang;
using Xunit;

public class PpTests
{
	static pp P() { return new GameObject("Camera").AddComponent<pp>(); }
	// Closed rectangle, counter-clockwise.
	static Vector2[] Rect(float x0, float y0, float x1, float y1)
	{
		// The fifth point repeats the first, which closes the outline.
		return new[] { new Vector2(x0, y0), new Vector2(x1, y0), new Vector2(x1, y1), new Vector2(x0, y1), new Vector2(x0, y0) };
	}
	static float Area(Vector2[] o)
	{
		float a = 0;
		// Shoelace sum over every edge j to i, with j starting at the last point so the
		// wrap-around edge counts; for Rect(0, 0, 1, 1) the terms are 0, 0, 1, 1, 0, giving 2 / 2
		// = 1, and Abs makes either winding give the same area.
		for (int i = 0, j = o.Length - 1; i < o.Length; j = i++) a += o[j].x * o[i].y - o[i].x * o[j].y;
		return Mathf.Abs(a) / 2;
	}
	// L-shaped zone of area 3, the notch at (1..2, 1..2); open outline.
	static readonly Vector2[] L = { new Vector2(0, 0), new Vector2(2, 0), new Vector2(2, 1), new Vector2(1, 1), new Vector2(1, 2), new Vector2(0, 2) };

	[Fact]
	public void Tile_inside_crossing_and_outside_a_zone()
	{
		pp p = P();
		Vector2[] zone = L.Concat(new[] { L[0] }).ToArray();
		// 1 means wholly inside, -1 outside and 0 crossing; tiles that only share edges with the
		// zone still count as inside or outside.
		Assert.Equal(1, p.pos_PolyInPoly(Rect(0.25f, 0.25f, 0.75f, 0.75f), zone));
		Assert.Equal(1, p.pos_PolyInPoly(Rect(0, 0, 1, 1), zone));
		Assert.Equal(-1, p.pos_PolyInPoly(Rect(1.25f, 1.25f, 1.75f, 1.75f), zone));
		Assert.Equal(-1, p.pos_PolyInPoly(Rect(2, 0, 3, 1), zone));
		// The zone's inner corner (1,1) lies in the tile: the overlap is an L of 6 points.
		Vector2[] tile = Rect(0.5f, 0.5f, 1.5f, 1.5f);
		Assert.Equal(0, p.pos_PolyInPoly(tile, zone));
		// The result is a UnityScript Array, turned into a Vector2[] to compare points.
		Vector2[] cut = (Vector2[])p.intersectionPoly(tile, zone).ToBuiltin(typeof(Vector2));
		Vector2[] want = { new Vector2(1.5f, 1), new Vector2(1, 1), new Vector2(1, 1.5f), new Vector2(0.5f, 1.5f), new Vector2(0.5f, 0.5f), new Vector2(1.5f, 0.5f) };
		Assert.Equal(6, cut.Length);
		// The clipped outline may start at any of its points, so the walk starts where want[0] is
		// and steps both lists together, which still fixes the order.
		int s = System.Array.FindIndex(cut, v => v == want[0]);
		for (int i = 0; i < 6; i++) Assert.True(cut[(s + i) % 6] == want[i], string.Join(" ", cut));
		// The 1 by 1 tile loses its 0.5 by 0.5 corner in the notch: 1 - 0.25 = 0.75.
		Assert.Equal(0.75f, Area(cut), 4);
		// The tile turned the other way, crossing an edge of a square zone.
		Vector2[] half = (Vector2[])p.intersectionPoly(Rect(1.5f, 0.25f, 2.5f, 0.75f).Reverse().ToArray(), Rect(0, 0, 2, 1)).ToBuiltin(typeof(Vector2));
		// The tile's part left of x = 2 spans 1.5..2 by 0.25..0.75, a four-corner piece of 0.5 ×
		// 0.5 = 0.25.
		Assert.Equal(4, half.Length);
		Assert.Equal(0.25f, Area(half), 4);
	}

	[Fact]
	public void Segments_and_lines_crossing_or_not()
	{
		pp p = P();
		Assert.Equal(new Vector2(1, 1), p.intersection_segments(new Vector2(0, 0), new Vector2(2, 2), new Vector2(0, 2), new Vector2(2, 0)));
		// The lines meet at (2,0), beyond the first segment.
		Vector2 a = new Vector2(0, 0), b = new Vector2(1, 0), c = new Vector2(2, -1), d = new Vector2(2, 1);
		Assert.Equal(new Vector2(-1000, -1000), p.intersection_segments(a, b, c, d));
		Assert.Equal(new Vector2(2, 0), p.intersection_line(a, b, c, d));
		Assert.Equal(new Vector2(-1000, -1000), p.intersection_segments(a, b, new Vector2(0, 1), new Vector2(1, 1)));
		// Parallel lines: the segment version gives (-1000, -1000) and the line version (-1001,
		// -1001).
		Assert.Equal(new Vector2(-1001, -1001), p.intersection_line(a, b, new Vector2(0, 1), new Vector2(1, 1)));
		// Neighbouring edges meet exactly at their shared end.
		Assert.True(p.intersection_segments(new Vector2(0.1f, 0.3f), new Vector2(0.7f, 0.9f), new Vector2(0.7f, 0.9f), new Vector2(1.3f, 0.2f)) == new Vector2(0.7f, 0.9f));
	}

	[Fact]
	public void Concave_outline_triangulated_to_its_area_and_read_back_from_the_mesh()
	{
		pp p = P();
		p.initTriangulator(L);
		int[] t = p.Triangulate();
		// Six outline points make four triangles, so twelve indices.
		Assert.Equal(12, t.Length);
		float sum = 0;
		for (int i = 0; i < t.Length; i += 3)
		{
			// Twice each triangle's signed area; every one must be negative (clockwise), and the
			// areas add up to the L's 2 × 2 - 1 = 3.
			float a2 = (L[t[i + 1]].x - L[t[i]].x) * (L[t[i + 2]].y - L[t[i]].y) - (L[t[i + 1]].y - L[t[i]].y) * (L[t[i + 2]].x - L[t[i]].x);
			Assert.True(a2 < 0);
			sum -= a2 / 2;
		}
		Assert.Equal(3f, sum, 4);
		// The outline of a mesh face comes back in the order it was built from.
		Mesh m = new Mesh();
		// A seventh vertex off the z = -0.5 plane and the triangle 0, 1, 6 reaching it are added,
		// yet the expected outline is still just L in order.
		m.vertices = L.Select(v => new Vector3(v.x, v.y, -0.5f)).Concat(new[] { new Vector3(0, 0, 0.5f) }).ToArray();
		m.triangles = t.Concat(new[] { 0, 1, 6 }).ToArray();
		GameObject go = new GameObject("_wall");
		go.AddComponent<MeshFilter>().mesh = m;
		Assert.Equal(L, p.VerticesOfMesh(go));
	}

	[Fact]
	public void Hull_of_a_point_set()
	{
		pp p = P();
		p.list_rezult = new Array(new object[] { new Vector2(1, 1), new Vector2(0, 0), new Vector2(2, 2), new Vector2(2, 0), new Vector2(1, 0), new Vector2(0, 2) });
		// These are the indices of (0,0), (2,0), (2,2) and (0,2); the inner point (1,1) and the
		// edge point (1,0) are left out.
		Assert.Equal(new object[] { 1, 3, 2, 5 }, p.graham().Cast<object>().ToArray());
	}

	[Fact]
	public void ToArray_drops_the_trailing_empty_piece()
	{
		pp p = P();
		// A trailing separator leaves no empty last piece, while an empty piece between two
		// separators is kept.
		Assert.Equal(new object[] { "11", "20", "30" }, p.toArray("11*20*30*", "*").Cast<object>().ToArray());
		Assert.Equal(new object[] { "a", "", "b" }, p.toArray("a**b", "*").Cast<object>().ToArray());
	}
}
