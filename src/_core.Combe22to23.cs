/*
 * Builds tile-laying schemes on the shared _core state. Each create_Combe method looks up the
 * chosen menu tiles, registers them with add_ListUseTile and fills a new myCombeData.list_Combe
 * with placements. Each placement holds a start offset, a rotation R, two repeat vectors and a
 * '*'-joined text record. The repeat vectors are the first menu tile's size plus the joint width
 * shov, so the pattern cell grows with the joint. When s_u is 1, the whole scheme turns a quarter
 * turn: each vector pair is swapped into its rotated form, R gains 90 and every non-zero start
 * maps (x, y) to (-y, x). The methods overwrite shared fields (active_Combe, myCombeData,
 * myTileInMenuData, myTileInListTipData, myTileInCombeData), so each call replaces what the
 * previous call built.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public partial class _core : MonoBehaviour
{
	/// <summary>
	/// Builds scheme "22_2_1" as four placements on a diagonal lattice: the first tile at R 0 and R
	/// 180, then the second tile at R 0 and R 180. It goes on only when the second tile's tip
	/// equals 23; otherwise it sets only gl_MSG, and list_Combe stays empty.
	/// </summary>
	public virtual void create_Combe22_2_1(int s_u, int active_plitka1, int active_plitka2, float shov)
	{
		// Set before the tip check, so active_Combe names this scheme even when the scheme is
		// rejected and list_Combe stays empty.
		active_Combe = "22_2_1";
		UnityEngine.Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe22_2_1 active_plitka1=", active_plitka1), " active_plitka2="), active_plitka2));
		// A fresh CombeData gives an empty list_Combe on every call; the placements below are
		// pushed onto it in the order they are built.
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		myTileInMenuData = ((TileInMenuData)mainObject.MenuTile[active_plitka1]);
		// add_ListUseTile returns the index each placement stores in tile_in_ListUseTile. It runs
		// for both tiles before the tip check, so both are registered even when the scheme is
		// rejected.
		int i1 = add_ListUseTile(myTileInMenuData);
		TileInMenuData myTileInMenuData2 = ((TileInMenuData)mainObject.MenuTile[active_plitka2]);
		int i2 = add_ListUseTile(myTileInMenuData2);
		myTileInListTipData = new TileInListTipData();
		// Every placement takes the first listTip entry as its TileInListTip. The tip written at
		// the head of each serializator_combe comes from this entry, not from the menu tiles.
		myTileInListTipData = ((TileInListTipData)mainObject.listTip[0]);
		// Only the second tile's tip is tested, against the literal 23; the first tile's tip is
		// not compared here.
		if (myTileInMenuData2._iUser.tip != 23)
		{
			mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nДля этого способа укладки, \nтипы плиток должны быть разные!";
		}
		else
		{
			// All four size reads come from the first tile, so f3 equals f and f4 equals f2. The
			// second tile's size never enters the geometry.
			UnityEngine.Vector2 v2 = myTileInMenuData._iUser.size;
			float f = v2.x;
			UnityEngine.Vector2 v4 = myTileInMenuData._iUser.size;
			float f2 = v4.y;
			UnityEngine.Vector2 v6 = myTileInMenuData._iUser.size;
			float f3 = v6.x;
			UnityEngine.Vector2 v8 = myTileInMenuData._iUser.size;
			float f4 = v8.y;
			float f00;
			float f01;
			float f10;
			float f11;
			// The repeat vectors are (w+2s, h+2s) and (w+2s, -h-2s). Example: size (30, 15) with
			// shov 0.5 gives f00 31, f01 16, f10 31 and f11 -16, so the vectors are (31, 16) and
			// (31, -16).
			f00 = f + 2 * shov;
			f01 = f2 + 2 * shov;
			f10 = f3 + 2 * shov;
			f11 = -f4 - 2 * shov;
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
			// First placement: the first tile, unrotated, at the origin.
			myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, 0);
			myTileInCombeData._iUser.R = 0;
			myTileInCombeData._iUser.tile_in_ListUseTile = i1;
			myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f00, f01), new UnityEngine.Vector2(f10, f11) };
			// s_u is an int widened to float, so Approximately holds only for s_u == 1. The
			// swapped pair turns each vector by 90 degrees: (31, 16) becomes (-16, 31) and (31,
			// -16) becomes (16, 31). The origin start needs no turning.
			if (Mathf.Approximately(s_u, 1))
			{
				myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f11, f10), new UnityEngine.Vector2(f01, f00) };
				myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
			}
			// The record joins tip, R, start, both vectors, texture name and tile name with '*',
			// each turned into text by the Boo runtime addition. It reads the final R, start and
			// vectors, so it must come after the s_u branch.
			myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
			myCombeData._iUser.list_Combe.Push(myTileInCombeData);
			// A new TileInCombeData is made before each placement is filled, rather than editing
			// the one just pushed.
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
			UnityEngine.Vector2 v9 = myTileInMenuData._iUser.size;
			// Second placement: the first tile at R 180, started one joint width past its right
			// and lower edges at (w+s, -h-s). Example: (30.5, -15.5); with s_u 1 it becomes (15.5,
			// 30.5) at R 270.
			float f20 = v9.x + 1 * shov;
			UnityEngine.Vector2 v10 = myTileInMenuData._iUser.size;
			float f21 = -v10.y - 1 * shov;
			myTileInCombeData._iUser.start = new UnityEngine.Vector2(f20, f21);
			myTileInCombeData._iUser.R = 180;
			myTileInCombeData._iUser.tile_in_ListUseTile = i1;
			myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f00, f01), new UnityEngine.Vector2(f10, f11) };
			if (Mathf.Approximately(s_u, 1))
			{
				myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f11, f10), new UnityEngine.Vector2(f01, f00) };
				myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
				// In the rotated layout the start turns with the tile: (x, y) becomes (-y, x). The
				// third and fourth placements do the same.
				myTileInCombeData._iUser.start = new UnityEngine.Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
			}
			myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
			myCombeData._iUser.list_Combe.Push(myTileInCombeData);
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
			UnityEngine.Vector2 v13 = myTileInMenuData._iUser.size;
			// Third placement: the second tile (i2) at R 0, one full x step from the origin at
			// (w+2s, 0). Example: (31, 0), or (0, 31) at R 90 when rotated.
			float f40 = v13.x + 2 * shov;
			myTileInCombeData._iUser.start = new UnityEngine.Vector2(f40, 0);
			myTileInCombeData._iUser.R = 0;
			myTileInCombeData._iUser.tile_in_ListUseTile = i2;
			myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f00, f01), new UnityEngine.Vector2(f10, f11) };
			if (Mathf.Approximately(s_u, 1))
			{
				myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f11, f10), new UnityEngine.Vector2(f01, f00) };
				myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
				myTileInCombeData._iUser.start = new UnityEngine.Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
			}
			// From here the record carries the second tile's texture and name, while the tip still
			// comes from listTip[0].
			myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData2._iUser.tex.name), "*"), myTileInMenuData2._iUser.name);
			myCombeData._iUser.list_Combe.Push(myTileInCombeData);
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
			UnityEngine.Vector2 v18 = myTileInMenuData._iUser.size;
			// Fourth placement: the second tile at R 180, one full y step down at (0, -h-2s).
			// Example: (0, -16), or (16, 0) at R 270 when rotated.
			float f71 = -v18.y - 2 * shov;
			myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, f71);
			myTileInCombeData._iUser.R = 180;
			myTileInCombeData._iUser.tile_in_ListUseTile = i2;
			myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f00, f01), new UnityEngine.Vector2(f10, f11) };
			if (Mathf.Approximately(s_u, 1))
			{
				myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f11, f10), new UnityEngine.Vector2(f01, f00) };
				myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
				myTileInCombeData._iUser.start = new UnityEngine.Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
			}
			myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData2._iUser.tex.name), "*"), myTileInMenuData2._iUser.name);
			myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		}
	}
	
	/// <summary>
	/// Builds scheme "22_2_2": the first tile at the origin and the second tile turned 270 degrees.
	/// The two tiles must have different tip values; otherwise only the warning text is set and
	/// list_Combe stays empty.
	/// </summary>
	public virtual void create_Combe22_2_2(int s_u, int active_plitka1, int active_plitka2, float shov)
	{
		// Logs before active_Combe is set; the order does not change what gets built.
		UnityEngine.Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe22_2_2 active_plitka1=", active_plitka1), " active_plitka2="), active_plitka2));
		active_Combe = "22_2_2";
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		myTileInMenuData = ((TileInMenuData)mainObject.MenuTile[active_plitka1]);
		// Both tiles are registered before the tip comparison, so this happens even when the
		// scheme is rejected.
		int i1 = add_ListUseTile(myTileInMenuData);
		TileInMenuData myTileInMenuData2 = ((TileInMenuData)mainObject.MenuTile[active_plitka2]);
		int i2 = add_ListUseTile(myTileInMenuData2);
		myTileInListTipData = new TileInListTipData();
		// As in the other schemes, the first listTip entry supplies TileInListTip and the tip in
		// each record.
		myTileInListTipData = ((TileInListTipData)mainObject.listTip[0]);
		// Compares the two tiles' tip values directly; equal tips stop the build after setting
		// gl_MSG.
		if (myTileInMenuData._iUser.tip == myTileInMenuData2._iUser.tip)
		{
			mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nДля этого способа укладки, \nтипы плиток должны не совпадать!";
		}
		else
		{
			// Only the first tile's size is used. f0 and f1 are zero, so the repeat vectors are
			// axis-aligned: (w+2s, 0) and (0, h+2s).
			UnityEngine.Vector2 v2 = myTileInMenuData._iUser.size;
			float f = v2.x;
			float f0 = 0;
			float f1 = 0;
			UnityEngine.Vector2 v4 = myTileInMenuData._iUser.size;
			float f2 = v4.y;
			float f00;
			float f01;
			f00 = f + 2 * shov;
			f01 = f2 + 2 * shov;
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
			myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, 0);
			myTileInCombeData._iUser.R = 0;
			myTileInCombeData._iUser.tile_in_ListUseTile = i1;
			// Example: size (30, 15) with shov 0.5 gives (31, 0) and (0, 16). When rotated, the
			// pair becomes (16, 0) and (0, 31), which swaps the x and y steps.
			myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f00, f0), new UnityEngine.Vector2(f1, f01) };
			if (Mathf.Approximately(s_u, 1))
			{
				myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f01, f1), new UnityEngine.Vector2(f0, f00) };
				myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
			}
			myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
			myCombeData._iUser.list_Combe.Push(myTileInCombeData);
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
			// Second placement: the second tile at R 270, moved one joint width in -x. With s_u 1,
			// R becomes 360 and the start becomes (0, -shov).
			myTileInCombeData._iUser.start = new UnityEngine.Vector2(-1 * shov, 0);
			myTileInCombeData._iUser.R = 270;
			myTileInCombeData._iUser.tile_in_ListUseTile = i2;
			myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f00, f0), new UnityEngine.Vector2(f1, f01) };
			if (Mathf.Approximately(s_u, 1))
			{
				myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f01, f1), new UnityEngine.Vector2(f0, f00) };
				myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
				myTileInCombeData._iUser.start = new UnityEngine.Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
			}
			// This record uses the second tile's texture and name; the first record uses the first
			// tile's.
			myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData2._iUser.tex.name), "*"), myTileInMenuData2._iUser.name);
			myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		}
	}
	
	/// <summary>
	/// Builds scheme "23_1_0" from a single menu tile: the same tile at R 0 at the origin and at R
	/// 180 offset by shov, on the axis-aligned repeat vectors (w+2s, 0) and (0, h+2s). There is no
	/// tip check, so list_Combe always gets these two entries.
	/// </summary>
	public virtual void create_Combe23_1_0(int s_u, int active_plitka, float shov)
	{
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("create_Combe23_1_0 active_plitka=", active_plitka));
		active_Combe = "23_1_0";
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		myTileInMenuData = ((TileInMenuData)mainObject.MenuTile[active_plitka]);
		// One registration serves both placements, which share the index i1.
		int i1 = add_ListUseTile(myTileInMenuData);
		myTileInListTipData = new TileInListTipData();
		// TileInListTip and the record's tip again come from the first listTip entry.
		myTileInListTipData = ((TileInListTipData)mainObject.listTip[0]);
		UnityEngine.Vector2 v2 = myTileInMenuData._iUser.size;
		float f = v2.x;
		float f0 = 0;
		float f1 = 0;
		UnityEngine.Vector2 v4 = myTileInMenuData._iUser.size;
		float f2 = v4.y;
		float f00;
		float f01;
		// Example: size (30, 15) with shov 0.5 gives f00 31 and f01 16, so the vectors are (31, 0)
		// and (0, 16), or (16, 0) and (0, 31) when s_u is 1.
		f00 = f + 2 * shov;
		f01 = f2 + 2 * shov;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, 0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = i1;
		myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f00, f0), new UnityEngine.Vector2(f1, f01) };
		// The first placement stays at the origin, so only its vectors and R change when rotated.
		if (Mathf.Approximately(s_u, 1))
		{
			myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f01, f1), new UnityEngine.Vector2(f0, f00) };
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
		}
		// The record is built after the s_u branch, so it holds the final R and vectors.
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The 180-degree copy is offset by one joint width in +x. When s_u == 1, the start turns
		// with the tile.
		myTileInCombeData._iUser.start = new UnityEngine.Vector2(1 * shov, 0);
		myTileInCombeData._iUser.R = 180;
		// The R 180 copy reuses i1 and the first tile's texture and name; with s_u 1 its start
		// becomes (0, shov) and R becomes 270.
		myTileInCombeData._iUser.tile_in_ListUseTile = i1;
		myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f00, f0), new UnityEngine.Vector2(f1, f01) };
		if (Mathf.Approximately(s_u, 1))
		{
			myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f01, f1), new UnityEngine.Vector2(f0, f00) };
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
			myTileInCombeData._iUser.start = new UnityEngine.Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}
	
	/// <summary>
	/// Builds scheme "23_2_0", which matches "23_1_0" except that the R 180 copy is the second
	/// tile. Both tiles must have equal tip values; otherwise only gl_MSG is set, and list_Combe
	/// stays empty.
	/// </summary>
	public virtual void create_Combe23_2_0(int s_u, int active_plitka1, int active_plitka2, float shov)
	{
		active_Combe = "23_2_0";
		UnityEngine.Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe23_2_0 active_plitka1=", active_plitka1), " active_plitka2="), active_plitka2));
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		myTileInMenuData = ((TileInMenuData)mainObject.MenuTile[active_plitka1]);
		// Both tiles are registered before the tip check, so they are added even when the check
		// fails.
		int i1 = add_ListUseTile(myTileInMenuData);
		TileInMenuData myTileInMenuData2 = ((TileInMenuData)mainObject.MenuTile[active_plitka2]);
		int i2 = add_ListUseTile(myTileInMenuData2);
		myTileInListTipData = new TileInListTipData();
		myTileInListTipData = ((TileInListTipData)mainObject.listTip[0]);
		// Different tip values reject the scheme; only equal tips lead to the placements below.
		if (myTileInMenuData._iUser.tip != myTileInMenuData2._iUser.tip)
		{
			mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nДля этого способа укладки, \nтипы плиток должны совпадать!";
		}
		else
		{
			UnityEngine.Vector2 v2 = myTileInMenuData._iUser.size;
			float f = v2.x;
			float f0 = 0;
			float f1 = 0;
			UnityEngine.Vector2 v4 = myTileInMenuData._iUser.size;
			float f2 = v4.y;
			float f00;
			float f01;
			f00 = f + 2 * shov;
			// Only one joint width is added in y here, against two in x. Size (30, 15) with shov
			// 0.5 gives (31, 0) and (0, 15.5); when rotated, (15.5, 0) and (0, 31).
			f01 = f2 + 1 * shov;
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
			myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, 0);
			myTileInCombeData._iUser.R = 0;
			myTileInCombeData._iUser.tile_in_ListUseTile = i1;
			// The first tile sits at the origin at R 0; its vectors depend only on the first
			// tile's size.
			myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f00, f0), new UnityEngine.Vector2(f1, f01) };
			if (Mathf.Approximately(s_u, 1))
			{
				myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f01, f1), new UnityEngine.Vector2(f0, f00) };
				myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
			}
			myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
			myCombeData._iUser.list_Combe.Push(myTileInCombeData);
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
			// Second placement: the second tile at R 180, moved shov in +x. With s_u 1 the start
			// becomes (0, shov) and R becomes 270.
			myTileInCombeData._iUser.start = new UnityEngine.Vector2(1 * shov, 0);
			myTileInCombeData._iUser.R = 180;
			myTileInCombeData._iUser.tile_in_ListUseTile = i2;
			myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f00, f0), new UnityEngine.Vector2(f1, f01) };
			if (Mathf.Approximately(s_u, 1))
			{
				myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(f01, f1), new UnityEngine.Vector2(f0, f00) };
				myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
				myTileInCombeData._iUser.start = new UnityEngine.Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
			}
			// Uses the second tile's texture and name, while the geometry and tip come from the
			// first tile and listTip[0].
			myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData2._iUser.tex.name), "*"), myTileInMenuData2._iUser.name);
			myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		}
	}
}
