using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Laying tiles on walls, the room and the floor and the layout rules under it (_core).
[Collection("scene")]
public class LayingTests : IClassFixture<ServiceFixture>
{
	readonly ServiceFixture service;

	public LayingTests(ServiceFixture service) { this.service = service; }

	static float Area(Vector2[] p)
	{
		float s = 0;
		for (int i = 0; i < p.Length; i++) s += p[i].x * p[(i + 1) % p.Length].y - p[(i + 1) % p.Length].x * p[i].y;
		return Mathf.Abs(s) / 2;
	}

	static List<Transform> Tiles(Transform surface)
	{
		var tiles = new List<Transform>();
		foreach (Transform t in surface) if (t.name == "plitka(Clone)") tiles.Add(t);
		return tiles;
	}

	// A laid tile's outline in its surface's frame, in metres from the surface's centre.
	static Vector2[] OnSurface(pp p, Transform tile, Transform surface)
	{
		Vector2[] o = p.VerticesOfMesh(tile.gameObject);
		var r = new Vector2[o.Length];
		for (int i = 0; i < o.Length; i++)
		{
			Vector3 l = surface.InverseTransformPoint(tile.TransformPoint(new Vector3(o[i].x, o[i].y, 0)));
			r[i] = new Vector2(l.x * surface.localScale.x, l.y * surface.localScale.y);
		}
		return r;
	}

	// Every tile lies on the surface, within its bounds, and together they cover it but for the joints:
	// tiles at the edges are cut, none stick out. Returns the tiles whose outline is whole.
	static List<Vector2[]> AssertCovers(pp p, Transform surface, float joints)
	{
		float w = surface.localScale.x, h = surface.localScale.y, area = 0;
		var whole = new List<Vector2[]>();
		List<Transform> tiles = Tiles(surface);
		Assert.NotEmpty(tiles);
		foreach (Transform tile in tiles)
		{
			Vector2[] o = OnSurface(p, tile, surface);
			foreach (Vector2 v in o)
				Assert.True(Mathf.Abs(v.x) <= w / 2 + 1e-3f && Mathf.Abs(v.y) <= h / 2 + 1e-3f, surface.name + " " + surface.position + ": " + v.ToString("F3"));
			area += Area(o);
			if (Mathf.Abs(Area(o) - tile.lossyScale.x * tile.lossyScale.y) < 1e-4f) whole.Add(o);
		}
		Assert.InRange(area / (w * h), joints, 1.0001f);
		return whole;
	}

	static (global_sc, _core) Scene3D()
	{
		Host.ClearScene();
		global_sc g = new GameObject("Main").AddComponent<global_sc>();
		var camera = new GameObject("Camera");
		camera.AddComponent<pp>();
		_core core = camera.AddComponent<_core>();
		Host.Frame();
		return (g, core);
	}

	// A catalogue tile as _core.create_menu makes it.
	static void Tile(global_sc g, _core core, string name, int tip, float w, float h)
	{
		var d = new TileInMenuData();
		d._iUser.name = name;
		d._iUser.tip = tip;
		d._iUser.size = new Vector3(w, h, 0.008f);
		d._iUser.tex = new Texture2D(4, 4) { name = tip + "*" + w + "*" + h + "*" };
		d._iUser.mat = g.create_material(d);
		d._iUser.conturMesh = core.create_mesh(d);
		g.MenuTile.Push(d);
	}

	// The player's input; a line "#name" runs the check of that name once the lines before it are done.
	sealed class Script : TextReader
	{
		readonly Queue<string> lines;
		readonly Dictionary<string, Action> checks;
		public Script(string text, Dictionary<string, Action> checks) { lines = new Queue<string>(text.Replace("\r", "").Split('\n')); this.checks = checks; }
		public override string ReadLine()
		{
			if (lines.Count == 0) return null;
			string line = lines.Dequeue();
			if (checks.TryGetValue(line, out Action check)) check();
			return line;
		}
	}

	const string Script4 = @"frames 10
click ""Меню. Работа""
frames 2
click ""Проект 1.""
frames 30
click ""Перейти к укладке плитки""
frames 30
click ""Выберите производ""
frames 10
click ""Керамика Юг""
frames 10
click ""Выберите коллекци""
frames 10
click ""Классика""
frames 30
click 48 197
frames 10
move 640 360
frames 3
click 640 360
frames 10
screen
click ""Уложить плитку на все стены""
frames 30
scene
#walls
click 1196 635
frames 3
click 1196 635
frames 3
click 1196 635
frames 3
click 1196 635
frames 3
click 1196 635
frames 3
click 1196 635
frames 3
move 640 360
frames 3
click 640 360
frames 10
screen
click ""Очистить все стены и пол""
frames 10
#cleared
move 640 360
frames 3
click 640 360
frames 10
click ""Уложить плитку на пол""
frames 30
#floor
quit";

	[Fact]
	public void WallMenuTilesTheRoomClearsItAndTilesTheFloor()
	{
		Host.ClearScene();
		global_sc g = new GameObject("Main").AddComponent<global_sc>();
		Host.Frame();
		g.url_base = service.Url;
		var output = new StringWriter();
		Transform room = null;
		pp p = null;
		var checks = new Dictionary<string, Action>
		{
			// a click on a wall with the tile in hand opened the wall menu; "whole room" tiled every wall:
			// the tiles are children of the wall, within it, cut at its edges
			["#walls"] = () =>
			{
				string text = output.ToString();
				Assert.Contains("tip=\"Уложить плитку на стену\"", text);
				Assert.Contains(" parent=_wall {", text);
				room = GameObject.Find("room").transform;
				p = (pp)GameObject.Find("Camera").GetComponent("pp");
				int walls = 0;
				foreach (Transform s in room) if (s.name == "_wall") { AssertCovers(p, s, 0.97f); walls++; }
				Assert.Equal(4, walls);
				Assert.Empty(Tiles(GameObject.Find("pol").transform));
				Assert.Contains((TileInMenuData[])g.ListUseTile.ToBuiltin(typeof(TileInMenuData)), t => t._iUser.name == "Белая 30x30");
			},
			// the floor's menu: clear all walls and the floor
			["#cleared"] = () =>
			{
				Assert.Contains("tip=\"Уложить плитку на пол\"", output.ToString());
				foreach (Transform s in room) Assert.Empty(Tiles(s));
			},
			["#floor"] = () => AssertCovers(p, GameObject.Find("pol").transform, 0.97f),
		};
		Player.Run(new Script(Script4, checks), output);
		Assert.DoesNotContain("at _core.", output.ToString());
		Assert.NotNull(p);
	}

	// The second tile of a two-tile pattern is registered in ListUseTile as itself, not as the first,
	// and its record names it: with another second tile of the same size the layout is another one.
	[Theory]
	[InlineData("51_2_0", 51, 31)]
	[InlineData("51_2_1", 51, 32)]
	[InlineData("61_2_01", 61, 61)]
	[InlineData("9_1", 0, 0)]
	public void SecondTileOfATwoTilePatternIsItself(string pattern, int tip1, int tip2)
	{
		var (g, core) = Scene3D();
		Tile(g, core, "первая", tip1, 0.2f, 0.2f);
		Tile(g, core, "вторая", tip2, 0.1f, 0.2f);
		typeof(_core).GetMethod("create_Combe" + pattern).Invoke(core, new object[] { 0, 0, 1, 0.002f });
		var names = new SortedSet<string>();
		foreach (TileInCombeData t in core.myCombeData._iUser.list_Combe) names.Add(((TileInMenuData)g.ListUseTile[t._iUser.tile_in_ListUseTile])._iUser.name);
		Assert.Equal(new[] { "вторая", "первая" }, names);
		int first = core.add_ListUseCombe(core.myCombeData);
		Tile(g, core, "третья", tip2, 0.1f, 0.2f);
		typeof(_core).GetMethod("create_Combe" + pattern).Invoke(core, new object[] { 0, 0, 2, 0.002f });
		Assert.NotEqual(first, core.add_ListUseCombe(core.myCombeData));
	}

	// A layout honours the delta_move it is given, turns each tile by its R once (a 30x60 tile laid
	// upright, s_u 1), lands on the surface and is cut at its edges.
	[Fact]
	public void LayoutIsShiftedByDeltaMoveTurnsEachTileOnceAndLandsOnTheSurface()
	{
		var (g, core) = Scene3D();
		Tile(g, core, "кабанчик", 0, 0.3f, 0.6f);
		core.create_Combe0_1_0(1, 0, 0.004f);
		GameObject wall = GameObject.CreatePrimitive(PrimitiveType.Cube);
		wall.name = "_wall";
		wall.transform.position = new Vector3(2, 1.2f, 3);
		wall.transform.eulerAngles = new Vector3(0, 90, 0);
		wall.transform.localScale = new Vector3(1, 0.8f, 0.01f);
		var delta = new Vector2(0.1f, 0.05f);
		core.StartCoroutine(core.create_list_centers2(wall, 0, delta, core.myCombeData, core.meshInSize(core.mesh_square, 1, 0.8f, 0), 1, 0.8f, 0, 1, Vector2.zero));
		for (int i = 0; i < 5; i++) Host.Frame();
		foreach (GameObject o in Host.Objects) if (o.name == "plitka(Clone)") Assert.Same(wall.transform, o.transform.parent);
		List<Vector2[]> whole = AssertCovers(core._pp, wall.transform, 0.97f);
		Assert.NotEmpty(whole);
		foreach (Vector2[] o in whole)
		{
			Vector2 min = o[0], max = o[0];
			foreach (Vector2 v in o) { min = Vector2.Min(min, v); max = Vector2.Max(max, v); }
			Assert.Equal(0.6f, max.x - min.x, 3);
			Assert.Equal(0.3f, max.y - min.y, 3);
			// the centres lie on the lattice (0.604, 0.304) moved by delta_move
			Vector2 c = (min + max) / 2 - delta;
			Assert.Equal(0, Mathf.Abs(c.x / 0.604f - Mathf.Round(c.x / 0.604f)), 2);
			Assert.Equal(0, Mathf.Abs(c.y / 0.304f - Mathf.Round(c.y / 0.304f)), 2);
		}
	}

	// On a 3 x 2.7 m wall with 2 mm joints: "Плетенка" of a 30x60 tile laid upright, the triangles of 21_1_1 laid
	// upright and the cut squares of 91_1_0 cover it, no two tiles on one place, and "Со смещением на 1/2" rows
	// stand one joint apart.
	[Theory]
	[InlineData("0_1_4", 1, 0, 0.3f, 0.6f)]
	[InlineData("0_1_1", 0, 0, 0.3f, 0.6f)]
	[InlineData("21_1_1", 1, 21, 0.2f, 0.1732f)]
	[InlineData("91_1_0", 0, 91, 0.21f, 0.21f)]
	public void UprightWeaveCoversTheWallAndOffsetRowsKeepOneJoint(string pattern, int s_u, int tip, float w, float h)
	{
		var (g, core) = Scene3D();
		Tile(g, core, "плитка", tip, w, h);
		typeof(_core).GetMethod("create_Combe" + pattern).Invoke(core, new object[] { s_u, 0, 0.002f });
		GameObject wall = GameObject.CreatePrimitive(PrimitiveType.Cube);
		wall.name = "_wall";
		wall.transform.localScale = new Vector3(3, 2.7f, 0.01f);
		core.StartCoroutine(core.create_list_centers2(wall, 0, Vector2.zero, core.myCombeData, core.meshInSize(core.mesh_square, 3, 2.7f, 0), 3, 2.7f, 1, s_u, Vector2.zero));
		for (int i = 0; i < 5; i++) Host.Frame();
		var rows = new SortedSet<float>();
		foreach (Vector2[] o in AssertCovers(core._pp, wall.transform, 0.96f)) rows.Add(Mathf.Round(o.Min(v => v.y) * 10000) / 10000);
		float[] r = rows.ToArray();
		List<Transform> tiles = Tiles(wall.transform);
		Assert.Equal(tiles.Count, tiles.Select(t => t.position).Distinct().Count());
		if (pattern == "0_1_1") for (int i = 1; i < r.Length; i++) Assert.Equal(0.602f, r[i] - r[i - 1], 4);
	}

	// Tip 101 (round tile): a circle of 36 points for a tile of 5 cm and more, of 12 below.
	[Fact]
	public void RoundTileOutlineIsACircle()
	{
		var (g, core) = Scene3D();
		Tile(g, core, "круг", 101, 0.2f, 0.2f);
		Tile(g, core, "кружок", 101, 0.04f, 0.04f);
		Vector2[] big = ((TileInMenuData)g.MenuTile[0])._iUser.conturMesh, small = ((TileInMenuData)g.MenuTile[1])._iUser.conturMesh;
		Assert.Equal(36, big.Length);
		Assert.Equal(12, small.Length);
		foreach (Vector2 v in big) Assert.Equal(0.5f, v.magnitude, 4);
	}
}
