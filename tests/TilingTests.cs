/*
 * Drives the tiling scene through Player as a user would, then asserts on global_sc, on the _3D
 * and _core components of "Camera", and on the tiles in the scene. Play clears the scene, makes a
 * new "Main" on the in-process service and runs an optional setup. It then feeds a script of the
 * Room clicks, a checkpoint that records Host.Exceptions, and the test's own steps. It fails if
 * the count grew after the checkpoint or the output reports a missing control. Steps are command
 * strings, Actions that assert in place, and Func<string> that turn world points into screen
 * commands only when reached, once the scene they measure exists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Reflection;
using UnityEngine;
using Xunit;

// The tiling scene's jobs as a new user runs them: a 3 x 2.5 m room drawn with clicks in scene "2D", "Перейти к укладке плитки",
// then the player's input in scene "3D"; the results read from global_sc and the scene.
[Collection("scene")]
public class TilingTests : IClassFixture<ServiceFixture>, IDisposable
{
	/// <summary>
	/// One service and data folder shared by every test of the class.
	/// </summary>
	readonly ServiceFixture service;
	global_sc g;

	public TilingTests(ServiceFixture service) { this.service = service; }

	public void Dispose()
	{
		// Find returns one object at a time, so the loop repeats until none is left;
		// DestroyImmediate removes it at once, where a deferred Destroy would let Find return the
		// same object again forever.
		for (GameObject m = GameObject.Find("Main"); m != null; m = GameObject.Find("Main")) UnityEngine.Object.DestroyImmediate(m);
	}

	/// <summary>
	/// Five clicks close the outline at its starting point; the rectangle is 540 by 450 pixels, the
	/// same 1.2 ratio as the room's 3 by 2.5 m.
	/// </summary>
	static readonly object[] Room = { "frames 20", "click 370 135", "frames 3", "click 910 135", "frames 3", "click 910 585", "frames 3", "click 370 585", "frames 3", "click 370 135", "frames 5", "click \"Перейти к укладке плитки\"", "frames 10" };
	/// <summary>
	/// The frames after each click let the service's answers and the textures arrive before the
	/// next click.
	/// </summary>
	static readonly object[] Classic = { "click \"Выберите производ\"", "frames 20", "click \"Керамика Юг\"", "frames 20", "click \"Выберите коллекци\"", "frames 20", "click \"Классика\"", "frames 40" };
	/// <summary>
	/// Screen positions of two menu tiles: the first is scaled 0.3 × 0.6 × 0.009 in hand, and in
	/// the "2+" test Beige60 becomes tile 1 and White30 tile 0.
	/// </summary>
	const string White30 = "click 48 197", Beige60 = "click 48 337";
	/// <summary>
	/// The move comes first so the hover registers; the click then selects the wall under that
	/// point before the lay button.
	/// </summary>
	static readonly object[] LayFarWall = { "move 640 300", "frames 2", "click 640 300", "frames 2", "click \"Уложить плитку на стену\"", "frames 20" };

	// Draws the room, goes to tiling and runs the steps; no script may throw in scene "3D".
	string Play(Action plan, params object[] steps)
	{
		Dispose();
		Host.ClearScene();
		g = new GameObject("Main").AddComponent<global_sc>();
		Host.Frame();
		g.url_base = service.Url;
		// Setup that needs the new global_sc but must run before any input.
		plan?.Invoke();
		int errors = 0;
		// The checkpoint runs after Room, so exceptions raised while drawing in scene "2D" do not
		// fail a tiling test.
		var all = new List<object>(Room) { (Action)(() => errors = Host.Exceptions) };
		all.AddRange(steps);
		var output = new StringWriter();
		Player.Run(new Script(all), output);
		Assert.True(errors == Host.Exceptions && !output.ToString().Contains("no control"), output.ToString());
		return output.ToString();
	}

	static object[] Times(int n, string cmd) => Array.ConvertAll(new object[n], o => (object)cmd);
	static object[] Steps(params object[][] parts) { var l = new List<object>(); foreach (object[] p in parts) l.AddRange(p); return l.ToArray(); }
	/// <summary>
	/// WorldToScreenPoint counts y from the bottom and the commands count it from the top, hence
	/// Screen.height - y: y = 100 on a 720-pixel screen becomes 620. The invariant culture keeps a
	/// dot as the decimal separator.
	/// </summary>
	static string At(Vector3 p, string cmd)
	{
		Vector3 s = Camera.main.WorldToScreenPoint(p);
		return cmd + " " + s.x.ToString(CultureInfo.InvariantCulture) + " " + (Screen.height - s.y).ToString(CultureInfo.InvariantCulture);
	}
	/// <summary>
	/// Looked up on each use, because every Play builds a new "Camera".
	/// </summary>
	static _3D D => GameObject.Find("Camera").GetComponent<_3D>();
	static _core C => GameObject.Find("Camera").GetComponent<_core>();
	/// <summary>
	/// Reads a field by name, public or not; a wrong name makes GetField return null and the call
	/// throw.
	/// </summary>
	static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
	/// <summary>
	/// The "_wall" with the greatest z among the room's active walls.
	/// </summary>
	Transform Far() { Transform f = null; foreach (Transform w in g.active_wall_room) if (w.name == "_wall" && (f == null || w.position.z > f.position.z)) f = w; return f; }
	/// <summary>
	/// Collects "plitka(Clone)" objects at any depth under t; other objects are searched through,
	/// but a tile's own children are not.
	/// </summary>
	static List<Transform> Tiles(Transform t) { var l = new List<Transform>(); foreach (Transform c in t) if (c.name == "plitka(Clone)") l.Add(c); else l.AddRange(Tiles(c)); return l; }
	/// <summary>
	/// StartsWith takes "*" literally, so a prefix such as "94*" matches names that begin with
	/// those three characters.
	/// </summary>
	static int Count(List<Transform> tiles, string texture) => tiles.FindAll(t => t.GetComponent<Renderer>().sharedMaterial.mainTexture.name.StartsWith(texture)).Count;
	/// <summary>
	/// The tile nearest the zone's local origin; a zone with no tiles makes l[0] throw.
	/// </summary>
	static Transform Middle(Transform zone) { List<Transform> l = Tiles(zone); l.Sort((a, b) => a.localPosition.magnitude.CompareTo(b.localPosition.magnitude)); return l[0]; }
	/// <summary>
	/// Distance in the horizontal x-z plane, ignoring height.
	/// </summary>
	static float Flat(Vector3 a, Vector3 b) => Vector2.Distance(new Vector2(a.x, a.z), new Vector2(b.x, b.z));

	[Fact]
	public void CameraOrbitsPansZoomsTurnsAndShowsOneWallOrAll()
	{
		Transform cam = null;
		Vector3 p = default;
		// A left drag orbits: the yaw turns while the horizontal distance to the room's centre
		// stays. A right drag pans: the camera moves over 0.5 m with no part along its view. After
		// "Показать помещение целиком", one wheel step sets yaw 0 and z = center.z - 1.25 - 2 +
		// 0.3, that is center.z - 2.95. Thirty steps out give 6.7 to 7.3 m, and the click at 1250
		// 581 gives yaw 15 at 3.25 m. The 2D wall view is orthographic with only the far wall
		// active, and going back shows every wall again.
		Play(null, Steps(new object[] {
			(Action)(() => { cam = Camera.main.transform; p = cam.position; }),
			"press 700 300", "frames 8", "drag 750 300", "drag 800 300", "release 800 300",
			(Action)(() => { Assert.InRange(cam.eulerAngles.y, 10f, 180f); Assert.Equal(Flat(p, g.center_Room), Flat(cam.position, g.center_Room), 2); p = cam.position; }),
			(Action)(() => { Host.MouseMove(700, 300); Host.MouseDown(1); }), "frames 8", "drag 760 300", (Action)(() => Host.MouseUp(1)), "frames 1",
			(Action)(() => { Assert.True(Vector3.Distance(p, cam.position) > 0.5f); Assert.Equal(0f, Vector3.Dot(cam.position - p, cam.forward), 3); }),
			"click \"Показать помещение целиком\"", "move 640 360", "wheel 1",
			(Action)(() => { Assert.Equal(0f, cam.eulerAngles.y, 3); Assert.Equal(g.center_Room.z - 1.25f - 2f + 0.3f, cam.position.z, 3); }) },
			Times(30, "wheel -1"),
			new object[] {
			(Action)(() => Assert.InRange(Flat(cam.position, g.center_Room), 6.7f, 7.3f)),
			"click \"Показать помещение целиком\"", "click 1250 581",
			(Action)(() => { Assert.Equal(15f, cam.eulerAngles.y, 2); Assert.Equal(3.25f, Flat(cam.position, g.center_Room), 2); }),
			"click \"Показать помещение целиком\"" }, Classic, new object[] { White30, "move 640 300", "frames 2", "click 640 300", "frames 2", "click \"Стена прямо (2D)\"", "frames 2",
			(Action)(() => { Assert.True(Camera.main.orthographic); foreach (Transform w in g.active_wall_room) Assert.Equal(w == Far(), w.gameObject.activeSelf); }),
			"move 640 300", "frames 2", "click 640 300", "frames 2", "click \"Вернуться в 3D\"", "frames 2",
			(Action)(() => { Assert.False(Camera.main.orthographic); foreach (Transform w in g.active_wall_room) Assert.True(w.gameObject.activeSelf); }),
			// the light window opens over the catalogue (a new window comes in front) and closes
			"click \"Настройка освещения\"", "click \"закрыть\"", (Action)(() => Assert.False(D.window_light_enebled)) }));
	}

	[Fact]
	public void CatalogueGivesCollectionsPreviewsTilesAndTheTileInHand()
	{
		// The catalogue answers two manufacturers. Hovering a collection and clicking "превью"
		// opens the "preview" window for collection "1". Beige60 makes tile 1 active with the 0.3
		// × 0.6 × 0.009 scale. "2+" followed by White30 stores the combined pair as 1 then 0.
		Play(null, "click 125 72", "frames 2", "click \"Выберите производ\"", "frames 20",
			(Action)(() => Assert.Equal(2, g.list_manufacturer.length)),
			"click \"Керамика Юг\"", "frames 20", "click \"Выберите коллекци\"", "frames 20", "move 90 172", "frames 2", "click \"превью\"", "frames 3",
			(Action)(() => { Assert.Contains(Host.Controls, c => c.Kind == "Window" && c.Text == "preview"); Assert.Equal("1", g.num_preview); }),
			"click \"Классика\"", "frames 40", Beige60, "frames 2",
			(Action)(() => { Assert.Equal(2, g.list_plitka.length); Assert.Equal(1, F<int>(D, "active_plitka")); Assert.True(D.plitka.transform.localScale == new Vector3(0.3f, 0.6f, 0.009f)); Assert.NotNull(D.mouseTexture); }),
			"click \"2+\"", "frames 2", White30, "frames 2",
			(Action)(() => { Assert.Equal(1, (int)D.texture_for_combe[0]); Assert.Equal(0, (int)D.texture_for_combe[1]); Assert.True(D.is_2plus); }));
	}

	[Fact]
	public void PatternButtonsBuildTheirCombesAndTheDirectionTurnsThem()
	{
		// All six patterns are tried on the tile that Beige60 puts in hand.
		var steps = new List<object>(Classic) { Beige60, "frames 2" };
		var seen = new List<string>();
		foreach (string tip in new[] { "Прямая укладка", "Со смещением на 1/2", "Со смещением на 1/3", "Вдоль и поперек", "Плетенка", "Поперечные ряды" })
			steps.AddRange(new object[] { "click \"" + tip + "\"", (Action)(() => {
				// Each button must set a pattern number not seen before, build at least one tile
				// and show no message.
				Assert.DoesNotContain(D.active_num_Combe, seen);
				seen.Add(D.active_num_Combe);
				Assert.True(C.myCombeData._iUser.list_Combe.length > 0, tip);
				Assert.Equal("", g.gl_MSG); }) });
		steps.AddRange(new object[] { "click \"Прямая укладка\"", "click \"Направление укладки\"", "frames 2",
			(Action)(() => {
				TileInCombe t = ((TileInCombeData)C.myCombeData._iUser.list_Combe[0])._iUser;
				Assert.Equal("вертикальная укладка", g.tip_ukladki);
				Assert.Equal(1, C.s_u);
				Assert.Equal(90f, t.R);
				// Turning the direction stands the tile upright at 90, so the first step spans its
				// 0.6 m length plus the joint: with SHOV 0.5 that is 0.6 + 0.005 = 0.605.
				Assert.Equal(0.6f + g.SHOV / 100f, t._vector[0].x, 4); }),
			"click \"2+\"", "frames 2", White30, "frames 2", "click \"Две плитки в одном модуле\"",
			(Action)(() => {
				Assert.Equal("0_2_1", C.active_Combe);
				Assert.Equal(2, C.myCombeData._iUser.list_Combe.length);
				// every pattern of the menu reaches its builder through caseCombe
				foreach (Menu_Combe mc in g._Menu_Combe)
				{
					CombeData before = C.myCombeData;
					D.caseCombe(mc.num_Combe);
					// caseCombe must replace myCombeData with a new object for every menu pattern;
					// this is checked by reference, not by content.
					Assert.NotSame(before, C.myCombeData);
				}
			}) });
		Play(null, steps.ToArray());
	}

	// The walk that counts a layout's rows and columns takes the steps in either order and either sign: the six
	// trapezoids give the row step first, pairs laid upright a column step pointing left.
	[Theory]
	[InlineData("Шесть трапеций по кругу", false)]
	[InlineData("Трапеции парами", true)]
	public void TrapezoidPatternsWhoseStepsRunTheOtherWayAreLaid(string pattern, bool upright)
	{
		// The upright case turns the direction before picking the pattern; more than 300 tiles on
		// the far wall show that the layout filled the wall.
		Play(null, Steps(new object[] { "click \"Выберите производ\"", "frames 20", "click \"Керамика Юг\"", "frames 20", "click \"Выберите коллекци\"", "frames 20",
			"click \"Соты\"", "frames 40", "click 38 265", "frames 5" }, upright ? new object[] { "click \"Направление укладки\"", "frames 2" } : new object[0],
			new object[] { "click \"" + pattern + "\"", "frames 2" }, LayFarWall,
			new object[] { (Action)(() => Assert.True(Tiles(Far()).Count > 300, pattern)) }));
	}

	// A catalogue tile of another kind reaches its patterns: the square with rounded corners, "2+" and the
	// four-arc star lay "Со вставкой под 45°" on a wall.
	[Fact]
	public void RoundedSquareAndStarInsertLayTheirTwoTilePattern()
	{
		// The pattern key must be "94_2_0", and tiles with both texture prefixes, "94*" and "98*",
		// must appear on the far wall.
		Play(null, Steps(new object[] { "click \"Выберите производ\"", "frames 20", "click \"Северная плитка\"", "frames 20", "click \"Выберите коллекци\"", "frames 20",
			"click \"Срезанные углы\"", "frames 40", "click 50 611", "frames 2", "click \"2+\"", "frames 2", "click 26 237", "frames 2", "click \"Со вставкой под 45°\"", "frames 2" }, LayFarWall,
			new object[] { (Action)(() => { List<Transform> far = Tiles(Far()); Assert.Equal("94_2_0", C.active_Combe); Assert.True(Count(far, "94*") > 0 && Count(far, "98*") > 0); }) }));
	}

	[Fact]
	public void APatternTheTileCannotTakeShowsAMessageAndLaysNothing()
	{
		// The refused pattern leaves the combe empty, so after the message is closed, laying on
		// the far wall adds no tiles.
		Play(null, Steps(Classic, new object[] { White30, "frames 2", "click \"Плетенка\"", "frames 2",
			(Action)(() => { Assert.Contains("1:2", g.gl_MSG); Assert.Equal(0, C.myCombeData._iUser.list_Combe.length); }),
			"click \"Закрыть\"", "frames 2" }, LayFarWall,
			new object[] { (Action)(() => { Assert.Equal("", g.gl_MSG); Assert.Empty(Tiles(Far())); }) }));
	}

	[Fact]
	public void ZoneMovesTurnsResetsFlipsDragsAndGoes()
	{
		Item_zone z = null;
		GameObject zone = null;
		Vector3 joint = default, shift = default, start = default, strip = default;
		object[] offsetZone = { White30, "frames 2", "click \"Со смещением на 1/2\"", "frames 2" };
		// Clicking the far wall and then right-clicking it opens the move menu with tiles
		// selected; the first Item_zone and the active zone object are kept for the checks that
		// follow.
		object[] selectZone = { "click 90 650", "frames 2", "move 640 300", "frames 2", "click 640 300", "frames 2", "rclick 640 300", "frames 2",
			(Action)(() => { Assert.True(F<bool>(D, "window_menu_move")); Assert.NotEmpty(F<UnityScript.Lang.Array>(D, "plitks")); z = (Item_zone)F<UnityScript.Lang.Array>(D, "Zone_list")[0]; zone = F<GameObject>(D, "activeZone"); }) };
		// The shift sets z.move.x to 0.015 and puts a tile within 2 mm of the middle tile's old
		// place plus 0.015 m along the wall's right. The turn sets rotate to 15 and tilts the
		// tiles 15 either way, the reset zeros both, and the flip turns every tile to 180. The
		// bare strip beside the moved zone opens the zone menu, where clearing removes the zone.
		// The second round deletes the zone object itself.
		Play(null, Steps(Classic, offsetZone, LayFarWall, selectZone, new object[] {
			(Action)(() => start = Middle(zone.transform).position + Far().right * 0.015f),
			"click \"Сдвинуть влево\"", "frames 5",
			(Action)(() => { Assert.Equal(0.015f, z.move.x, 4); Assert.Contains(Tiles(zone.transform), t => Vector3.Distance(t.position, start) < 0.002f); Assert.NotEmpty(F<UnityScript.Lang.Array>(D, "plitks")); }),
			"click \"Повернуть по часовой\"", "frames 5", (Action)(() => { Assert.Equal(15f, z.rotate); float a = Middle(zone.transform).localEulerAngles.z; Assert.Equal(15f, Mathf.Min(a, 360f - a), 1); }),
			"click \"Сбросить сдвиг\"", "frames 5", (Action)(() => { Assert.Equal(Vector2.zero, z.move); Assert.Equal(0f, z.rotate); }),
			"click \"Перевернуть на 180\"", "frames 2",
			(Action)(() => {
				Assert.All(Tiles(zone.transform), t => Assert.Equal(180f, t.localEulerAngles.z, 2));
				// the joint left of the tile nearest the zone's centre, off the wall's centre marker "_back"
				Transform A = Middle(zone.transform), B = null;
				// B is the nearest tile left of A in A's row: same y within 1 mm and the greatest
				// x still below A's.
				foreach (Transform t in Tiles(zone.transform)) if (Mathf.Abs(t.localPosition.y - A.localPosition.y) < 0.001f && t.localPosition.x < A.localPosition.x && (B == null || t.localPosition.x > B.localPosition.x)) B = t;
				joint = (A.position + B.position) / 2f;
				// The drag covers 0.2 m along the row, starting from the joint between the two
				// tiles.
				shift = (A.position - B.position).normalized * 0.2f;
				start = zone.transform.position;
			}),
			(Func<string>)(() => At(joint, "move")), "frames 2", (Func<string>)(() => At(joint, "press")), "frames 2",
			(Func<string>)(() => At(joint + shift / 2f, "drag")), (Func<string>)(() => At(joint + shift, "drag")), (Func<string>)(() => At(joint + shift, "release")), "frames 2",
			(Action)(() => {
				// The zone must follow the drag within 5 mm, and z.pos must equal the zone's
				// transform position.
				Assert.True(Vector3.Distance(start + shift, zone.transform.position) < 0.005f);
				Assert.Equal(zone.transform.position, z.pos);
				// the strip of the wall the zone left
				Bounds w = Far().GetComponent<Renderer>().bounds;
				// The point lies 0.1 m inside the wall's edge on the side the zone moved away
				// from: a drag toward -x frees the max-x edge, any other the min-x edge; it is
				// 1.35 m high in the wall's plane.
				strip = new Vector3(shift.x < 0 ? w.max.x - 0.1f : w.min.x + 0.1f, 1.35f, Far().position.z);
			}),
			White30, "frames 2", (Func<string>)(() => At(strip, "move")), "frames 2", (Func<string>)(() => At(strip + Vector3.up * 0.01f, "move")), "frames 2", (Func<string>)(() => At(strip, "rclick")), "frames 2",
			(Action)(() => Assert.True(F<bool>(D, "window_menu_zone"))),
			"click \"Очистить стену\"", "frames 2",
			(Action)(() => { Assert.False(F<bool>(D, "window_menu_zone")); Assert.Empty(Tiles(Far())); Assert.Equal(0, F<UnityScript.Lang.Array>(D, "Zone_list").length); }) },
			offsetZone, LayFarWall, selectZone, new object[] { "click \"Удалить зону\"", "frames 2",
			(Action)(() => { Assert.Equal(0, F<UnityScript.Lang.Array>(D, "Zone_list").length); Assert.True(zone == null); Assert.Empty(Tiles(Far())); }) }));
	}

	[Fact]
	public void ReplacingTakesTilesOfTheSameSizeOneRowColumnWallRoomAndBorders()
	{
		// a second 30 x 30 tile, in the service's catalogue
		string tiles = Path.Combine(service.Data, "catalogue", "tiles.txt");
		// The 30 × 30 tile is appended only when the catalogue file lacks it, so later tests on
		// the same data folder do not add it twice.
		if (!File.ReadAllText(tiles).Contains("Серая")) File.AppendAllText(tiles, "33*Северная плитка*Новинки*k1.png*Серая 30x30*30*30*0.8*0*0*0*0*0*0*0.5*normal.png*1300\n");
		List<Transform> far = null, all = null;
		Transform hit = null;
		int grey = 0, row = 0;
		// Re-reads the far wall's tiles, the whole room's tiles and the hit tile; grey counts
		// far-wall tiles whose texture name lacks the "0*0.3*0.3*0*" prefix of the tiles laid
		// first.
		void Read() { far = Tiles(Far()); all = Tiles(GameObject.Find("room").transform); hit = D.active_ObjectHit; grey = far.Count - Count(far, "0*0.3*0.3*0*"); }
		// The beige tile is refused as a replacement and changes nothing, while the new
		// collection's 30 × 30 tile replaces just the clicked one. A row and then a column share
		// one tile, so grey becomes row + column - 1: a row of 10 and a column of 8 give 17.
		Play(null, Steps(Classic, new object[] { White30, "frames 2", "move 640 300", "frames 2", "click 640 300", "frames 2", "click \"Уложить плитку на все стены\"", "frames 30",
			Beige60, "frames 2", "move 640 300", "frames 2", "click 640 300", "frames 2",
			(Action)(() => { Read(); Assert.Equal("Заменить можно только плиткой\nтого же размера!", g.gl_MSG); Assert.Equal(far.Count, Count(far, "0*0.3*0.3*0*")); Assert.True(all.Count > far.Count); }),
			"click \"Закрыть\"", "frames 2", "click \"Керамика Юг\"", "frames 20", "click \"Северная плитка\"", "frames 20", "click \"Выберите коллекци\"", "frames 20", "click \"Новинки\"", "frames 40",
			White30, "frames 2", "move 640 300", "frames 2", "click 640 300", "frames 2",
			(Action)(() => { Read(); Assert.Equal(1, grey); Assert.Equal("", g.gl_MSG); row = far.FindAll(t => Mathf.Abs(t.localPosition.y - hit.localPosition.y) < 0.001f).Count; }),
			"rclick 640 300", "frames 2", "click \"Заменить ряд на стене\"", "frames 2", (Action)(() => { Read(); Assert.Equal(row, grey); }),
			"rclick 640 450", "frames 2", "click \"Заменить столбец на стене\"", "frames 2",
			(Action)(() => { int column = far.FindAll(t => Mathf.Abs(t.localPosition.x - hit.localPosition.x) < 0.001f).Count; Read(); Assert.Equal(row + column - 1, grey); }),
			"rclick 640 300", "frames 2", "click \"Ряд снизу на стене\"", "frames 60",
			(Action)(() => {
				// One tile height plus the joint below the hit tile, in the wall's local units:
				// with SHOV 0.5 and a wall scaled 2.5 in y, 0.305 / 2.5 = 0.122.
				float y = D.active_ObjectHit.localPosition.y - (0.3f + g.SHOV / 100f) / Far().localScale.y;
				Read();
				List<Transform> border = far.FindAll(t => Mathf.Abs(t.localPosition.y - y) < 0.001f);
				Assert.Equal(row, border.Count);
				Assert.Equal(0, Count(border, "0*0.3*0.3*0*"));
				// No tile's lower edge may reach below the wall's local bottom at -0.5.
				Assert.All(far, t => Assert.True(t.localPosition.y - t.localScale.y / 2f > -0.5f));
			}),
			"rclick 640 300", "frames 2", "click \"Заменить такие плитки на стене\"", "frames 2", (Action)(() => { Read(); Assert.Equal(far.Count, grey); Assert.NotEqual(0, Count(all, "0*0.3*0.3*0*")); }),
			"rclick 640 300", "frames 2", "click \"Заменить такие плитки на всех стенах\"", "frames 2", (Action)(() => { Read(); Assert.Equal(0, Count(all, "0*0.3*0.3*0*")); }),
 }));
	}

	[Fact]
	public void JointWidthSpacesTheTilesAndItsColourPaintsTheWalls()
	{
		// The slider click at 689.67 sets SHOV to 0.5, so the step of a 0.3 m tile becomes 0.3 +
		// 0.5 / 100 = 0.305.
		Play(null, Steps(new object[] { "click \"Установки параметров\"", "frames 2", "click 689.67 328", "frames 2", "click \"Установки параметров\"", "frames 2",
			(Action)(() => Assert.Equal(0.5f, g.SHOV)) }, Classic, new object[] { White30, "frames 2",
			(Action)(() => Assert.Equal(0.305f, ((TileInCombeData)C.myCombeData._iUser.list_Combe[0])._iUser._vector[0].x, 4)) }, LayFarWall, new object[] {
			(Action)(() => {
				// Tiles within 0.16 m of height 1.35, sorted by x, form one row; the centres of
				// its second and third tiles must be one 0.305 step apart.
				List<Transform> row = Tiles(Far()).FindAll(t => Mathf.Abs(t.position.y - 1.35f) < 0.16f);
				row.Sort((a, b) => a.position.x.CompareTo(b.position.x));
				Assert.Equal(0.305f, row[2].position.x - row[1].position.x, 3);
			}),
			"click \"Установки параметров\"", "frames 2", (Action)(() => Assert.DoesNotContain(Host.Controls, c => c.Kind == "Slider")), "click \"Установки параметров\"", "frames 2",
			"click \"Цвет шва\"", "frames 2", "click \"Черный\"", "frames 2",
			(Action)(() => { Assert.Equal(Color.black, g.SHOV_Color); foreach (Transform w in g.active_wall_room) Assert.Equal(Color.black, w.GetComponent<Renderer>().material.color); }) }));
	}

	[Fact]
	public void FurnitureIsPickedMovedByItsGizmoDeletedAndHiddenWithTheBoxes()
	{
		GameObject model = null;
		// at is the model's position, so its front face is at at.z - 0.225, half of its 0.45 m
		// depth; handle is the gizmo's "x" end.
		Vector3 handle = default, at = default;
		Play(() => {
			// Each model takes three Vector3 entries: a position, a zero vector and its size,
			// which matches the size on its ModelData.
			g.active_model_room.Push(new Vector3(10f, 0f, 10.5f)); g.active_model_room.Push(Vector3.zero); g.active_model_room.Push(new Vector3(0.6f, 0.85f, 0.45f));
			g.active_models_room.Push(new ModelData { name = "Раковина", scale = new Vector3(0.6f, 0.85f, 0.45f) });
			// A box is pushed the same way, 0.4 × 2.7 × 0.4 m, together with a square outline in
			// 654.
			g.active_korob_room.Push(new Vector3(11.2f, 1.35f, 11f)); g.active_korob_room.Push(Vector3.zero); g.active_korob_room.Push(new Vector3(0.4f, 2.7f, 0.4f));
			g.list_contur_korobs.Push((object)new[] { new[] { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) } });
		}, "click \"Скрыть модели\"", "click \"Скрыть короба\"", "frames 2",
			(Action)(() => {
				model = GameObject.Find("model");
				// A hidden model keeps its object, but neither its renderer nor its collider is
				// on.
				Assert.False(model.GetComponent<Renderer>().enabled || model.GetComponent<Collider>().enabled);
				Assert.Null(GameObject.Find("_korob"));
			}),
			"click \"Показать модели\"", "click \"Показать короба\"", "frames 2",
			(Action)(() => { Assert.True(model.GetComponent<Collider>().enabled); Assert.Equal(6, GameObject.Find("_korob").transform.childCount); at = model.transform.position; }),
			// low on its front: the ray passes over the room's centre (10, 0, 10) below 0.5 m
			(Func<string>)(() => At(at + new Vector3(0, 0.3f, -0.225f), "move")), "frames 2", (Func<string>)(() => At(at + new Vector3(0, 0.3f, -0.225f), "click")), "frames 2",
			(Action)(() => { Assert.Equal(0, D.activeIDmodel); Assert.Equal(Color.red, model.GetComponent<Renderer>().material.color); Assert.True(D.rulka.activeSelf); handle = D.rulka.transform.Find("x").position; }),
			(Func<string>)(() => At(handle, "move")), "frames 2", (Func<string>)(() => At(handle, "press")), "frames 10",
			(Func<string>)(() => At(handle + new Vector3(0.1f, 0, 0), "drag")), (Func<string>)(() => At(handle + new Vector3(0.2f, 0, 0), "drag")), (Func<string>)(() => At(handle + new Vector3(0.2f, 0, 0), "release")), "frames 2",
			(Action)(() => { Assert.Equal(at.x + 0.2f, model.transform.position.x, 2); Assert.Equal(model.transform.position, (Vector3)g.active_model_room[0]); Assert.Equal(0, D.activeIDmodel); }),
			"key Delete", "frames 2",
			(Action)(() => { Assert.True(model == null); Assert.Equal(0, g.active_model_room.length); Assert.Equal(0, g.active_models_room.length); }));
	}

	static string Post(string url, params string[] kv)
	{
		var form = new Dictionary<string, string>();
		// Arguments alternate key and value; a repeated key keeps its last value.
		for (int i = 0; i < kv.Length; i += 2) form[kv[i]] = kv[i + 1];
		using (var http = new HttpClient()) return http.PostAsync(url, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
	}

	[Fact]
	public void UndoRedoSaveThePlanAndBackKeepTheRoomAndClearingEmptiesIt()
	{
		int laid = 0;
		// A login new to each run, so the account the setup creates does not clash in the shared
		// data folder.
		string login = "tiler" + Guid.NewGuid().ToString("N").Substring(0, 6);
		// The account is created over HTTP before any input. Undo removes the laid tiles and redo
		// brings back the same count. The clicks at 575 354 and 734 354 focus the two fields
		// before typing. Saving clears is_change_project and lists the project under the login.
		// "2D" then holds 5 entries in active_room3, and returning to "3D" shows the same tile
		// count. Clearing all walls empties ListUseTile and the tile in hand.
		Play(() => Post(service.Url + "tile/account", "act", "create", "login", login, "password", "pw", "email", login + "@example.org"), Steps(Classic, new object[] { White30, "frames 2" }, LayFarWall, new object[] {
			(Action)(() => { laid = Tiles(Far()).Count; Assert.True(laid > 0); Assert.True(g.current_UNDO > 0); }),
			"click \"Отменить\"", "frames 5", (Action)(() => Assert.Empty(Tiles(Far()))),
			"click \"Повторить\"", "frames 5", (Action)(() => Assert.Equal(laid, Tiles(Far()).Count)),
			"click \"Меню. Работа\"", "frames 2", "click 575 354", "type \"" + login + "\"", "click 734 354", "type \"pw\"", "click \"Войти\"", "frames 20", "click \"Меню. Работа\"", "frames 2",
			(Action)(() => { Assert.NotEqual("", g.id_account); Assert.True(g.is_change_project); }),
			"click \"Сохранить проект\"", "frames 20",
			(Action)(() => { Assert.Contains("project", Post(service.Url + "tile/all_project", "login", login)); Assert.False(g.is_change_project); }),
			"click \"Перейти к планировке\"", "frames 10", (Action)(() => { Assert.Equal("2D", Host.LevelName); Assert.Equal(5, g.active_room3.length); }),
			"click \"Перейти к укладке плитки\"", "frames 40", (Action)(() => { Assert.Equal("3D", Host.LevelName); Assert.Equal(laid, Tiles(Far()).Count); }),
			"click \"Очистить все стены\"", "frames 3",
			(Action)(() => { Assert.Empty(Tiles(GameObject.Find("room").transform)); Assert.Equal(0, g.ListUseTile.length); Assert.Null(D.mouseTexture); }) }));
	}
}
