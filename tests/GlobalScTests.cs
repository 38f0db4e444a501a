/*
 * Builds each global_sc fresh on a "Main" object and fills its room lists, tile list and undo
 * stack by hand instead of through the scenes. The room test serialises the undo state into _data
 * with preporation_From_UNDO, empties everything, then steps the preporation_In_UNDO coroutine
 * with MoveNext, handing it _data only after the first step. It then checks the restored state and
 * serialises it again. The settings test redirects TILE_SETTINGS to a temporary file, so a second
 * global_sc reads what the first wrote.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// global_sc on "Main": the room through _data and back, the settings file, the materials of the used tiles.
[Collection("scene")]
public class GlobalScTests : IDisposable
{
	/// <summary>
	/// ClearScene comes first so the new global_sc finds no earlier scene objects; AddComponent
	/// alone is enough for it to load settings, with no frame needed.
	/// </summary>
	static global_sc Main()
	{
		Host.ClearScene();
		return new GameObject("Main").AddComponent<global_sc>();
	}

	// "Main" survives ClearScene (DontDestroyOnLoad): removed so the next test's GameObject.Find("Main") is its own.
	public void Dispose()
	{
		for (GameObject m = GameObject.Find("Main"); m != null; m = GameObject.Find("Main")) UnityEngine.Object.DestroyImmediate(m);
	}

	/// <summary>
	/// The texture name is the key getMat_ListUseTile matches; create_material builds the material
	/// from the filled-in tile data, so it carries that texture.
	/// </summary>
	static TileInMenuData Tile(global_sc g, string texture)
	{
		TileInMenuData t = new TileInMenuData();
		t._iUser.name = "Белая " + texture;
		t._iUser.size = new Vector3(0.3f, 0.6f, 0.008f);
		t._iUser.tex = new Texture2D(4, 4) { name = texture };
		t._iUser.mat = g.create_material(t);
		return t;
	}

	[Fact]
	public void RoomWithDoorAndBoxGoesThroughDataAndComesBackEqual()
	{
		global_sc g = Main();
		// Five points with the last equal to the first close the outline; the failed load at the
		// end checks that these same 5 remain.
		Vector3[] outline = { new Vector3(0, 1, 0), new Vector3(3, 1, 0), new Vector3(3, 1, 2.5f), new Vector3(0, 1, 2.5f), new Vector3(0, 1, 0) };
		// The door's four vectors go flat into active_door_room, and the round trip compares them
		// as that flat sequence.
		Vector3[] door = { new Vector3(0.1f, 0.5f, 30), Vector3.zero, new Vector3(0.9f, 2, 0.1f), new Vector3(1, 0, 0) };
		Vector3[] box = { new Vector3(1.5f, 0.5f, 1.2f), new Vector3(0, 45, 0), new Vector3(0.4f, 2.5f, 0.4f) };
		Vector2[][] contour = { new[] { new Vector2(1.3f, 1f), new Vector2(1.7f, 1f), new Vector2(1.7f, 1.4f), new Vector2(1.3f, 1.4f) } };
		foreach (Vector3 v in outline) g.active_room3.Push(v);
		foreach (Vector3 v in door) g.active_door_room.Push(v);
		g.active_door_1texture.Push(new Texture2D(2, 2) { name = "door3" });
		foreach (Vector3 v in box) g.active_korob_room.Push(v);
		g.list_contur_korobs.Push(contour);
		g.ListUseTile.Push(Tile(g, "0*30*60*0*"));
		// 250 and 0.15 differ from the 270 and 0.2 set before loading, so the later asserts prove
		// both values came back through _data.
		g.H_Room = 250;
		g.SHOV = 0.15f;
		CurrentPlay play = new CurrentPlay();
		play._my3D = new My3D();
		// tex_name equals the texture name of the used tile, so the loaded tile can be matched to
		// a material.
		play._my3D._tile.Push(new TileInScene { tip = 0, tag = "g", tex_name = "0*30*60*0*", pos = new Vector3(-0.2f, 0.1f, 0), rot = new Vector3(0, 0, 90), scale = new Vector3(0.3f, 0.6f, 0.002f), number_wall = 1 });
		Item_zone zone = new Item_zone { number_wall = 2, rotate = 30 };
		zone.kontur.Push(new Vector2(0.1f, 0.2f));
		zone.change.Push(new ChangeTile { tex_name = "0*30*60*0*", pos = new Vector3(0.5f, 0.5f, 0) });
		play._my3D._zone.Push(zone);
		// preporation_From_UNDO serialises the entry at current_UNDO, so the one pushed state is
		// made current.
		g.UNDO.Push(play);
		g.current_UNDO = 0;

		g.preporation_From_UNDO(false);
		string data = g._data;
		Assert.StartsWith("{", data);

		// a new project, then the load: the room comes back once _data arrives
		g.active_room3.Clear(); g.active_door_room.Clear(); g.active_door_1texture.Clear(); g.active_korob_room.Clear();
		g.list_contur_korobs.Clear(); g.ListUseTile.Clear(); g.UNDO.Clear();
		g.H_Room = 270;
		g.SHOV = 0.2f;
		g._data = string.Empty;
		IEnumerator load = g.preporation_In_UNDO();
		// With _data still empty, the first step must yield with is_preporation_In_UNDO raised, so
		// the coroutine waits for data instead of failing.
		Assert.True(load.MoveNext());
		Assert.True(g.is_preporation_In_UNDO);
		g._data = data;
		while (load.MoveNext()) { }
		Assert.False(g.is_preporation_In_UNDO);
		// An empty gl_MSG means the load left no error message.
		Assert.Equal(string.Empty, g.gl_MSG);

		Assert.Equal(outline, g.active_room3.Cast<Vector3>());
		Assert.Equal(door, g.active_door_room.Cast<Vector3>());
		Assert.Equal(box, g.active_korob_room.Cast<Vector3>());
		Assert.Equal("door3", ((Texture)g.active_door_1texture[0]).name);
		Assert.Equal(contour[0], ((Vector2[][])g.list_contur_korobs[0])[0]);
		Assert.Equal(250, g.H_Room);
		Assert.Equal(0.15f, g.SHOV);
		Assert.True(g.is_Tile);
		My3D back = ((CurrentPlay)g.UNDO[g.current_UNDO])._my3D;
		TileInScene tile = (TileInScene)back._tile[0];
		Assert.Equal(new Vector3(-0.2f, 0.1f, 0), tile.pos);
		Assert.Equal(1, tile.number_wall);
		Item_zone z = (Item_zone)back._zone[0];
		Assert.Equal(new Vector2(0.1f, 0.2f), (Vector2)z.kontur[0]);
		Assert.Equal("0*30*60*0*", ((ChangeTile)z.change[0]).tex_name);
		Assert.Same(((TileInMenuData)g.ListUseTile[0])._iUser.tex, g.getMat_ListUseTile("0*30*60*0*").mainTexture);

		// Serialising the reloaded state again must give the same string, so nothing carried by
		// _data is lost in the round trip.
		g.preporation_From_UNDO(false);
		Assert.Equal(data, g._data);

		// "*" is a failed load: the room stays as it is
		g._data = "*";
		load = g.preporation_In_UNDO();
		while (load.MoveNext()) { }
		// The count of 5 is the outline from the successful load, and the flag must drop on
		// failure as well.
		Assert.Equal(5, g.active_room3.length);
		Assert.False(g.is_preporation_In_UNDO);
	}

	[Fact]
	public void SettingsAreWrittenAndReadAtStart()
	{
		string file = Path.GetTempFileName();
		// The finally block clears the variable and deletes the file even if an assert fails.
		Environment.SetEnvironmentVariable("TILE_SETTINGS", file);
		try
		{
			global_sc g = Main();
			g.H_Room = 312.5f;
			g.SHOV = 0.25f;
			g.help = false;
			g.is_show_name_tile = true;
			g.url_base = "http://127.0.0.1:6001/";
			// The extra line is appended to what get_settings_str produces; the check below shows
			// reading ignores it.
			g.write_settings(g.get_settings_str() + "is_demo_version=False\n");

			// g still exists and no frame passes, so the values can only come from reading the
			// file when the component is added.
			global_sc h = new GameObject("Main").AddComponent<global_sc>();
			Assert.Equal(312.5f, h.H_Room);
			Assert.Equal(0.25f, h.SHOV);
			Assert.False(h.help);
			Assert.True(h.is_show_name_tile);
			Assert.Equal("http://127.0.0.1:6001/", h.url_base);
			Assert.Equal("tile/", h.path_tile);
			// the help texts come with it, one per index
			Assert.Equal("Отключить подсказки", h.help_list[8]);
			Assert.Equal("Стены пересекаются!\nИсправьте контур помещения.", h.help_list[11]);
			// An index with no help text holds an empty string, not null.
			Assert.Equal(string.Empty, h.help_list[1]);
			// the demo flag is no setting: a line for it changes nothing
			Assert.True(h.is_demo_version);
		}
		finally
		{
			Environment.SetEnvironmentVariable("TILE_SETTINGS", null);
			File.Delete(file);
		}
	}

	[Fact]
	public void UsedTileMaterialIsFoundByItsTextureName()
	{
		global_sc g = Main();
		TileInMenuData a = Tile(g, "0*30*60*0*"), b = Tile(g, "0*20*20*1*");
		g.ListUseTile.Push(a);
		g.ListUseTile.Push(b);
		// Each lookup returns the material of the tile whose texture name matches; an unknown name
		// gives null.
		Assert.Same(b._iUser.tex, g.getMat_ListUseTile("0*20*20*1*").mainTexture);
		Assert.Same(a._iUser.mat, g.getMat_ListUseTile("0*30*60*0*"));
		Assert.Null(g.getMat_ListUseTile("0*10*10*5*"));
	}
}
