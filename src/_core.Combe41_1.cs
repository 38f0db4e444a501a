/*
 * Builds tile layouts for the _core component from one menu tile's size and a gap width shov,
 * using 60-degree trigonometry (1.0471975512 rad is pi/3). Each method resets myCombeData, looks
 * up the chosen menu tile and the type entry at listTip index 9, and works out the two vectors
 * stored on every tile. It then pushes one TileInCombeData per tile into
 * myCombeData._iUser.list_Combe: create_Combe41_1_1 pushes two tiles and create_Combe41_1_2 pushes
 * eight. When s_u is 1, each tile's vector components swap, its R gains 90 and its start becomes
 * (-y, x). Results live in shared fields, so each call replaces the previous layout.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class _core : MonoBehaviour
{
	/// <summary>
	/// Builds layout 41_1_1 from the menu tile at index active_plitka. One tile sits at the origin
	/// with R 0 and one sits a tile height plus shov lower with R 180. Only s_u equal to 1 selects
	/// the swapped orientation; any other value leaves tiles unswapped.
	/// </summary>
	public virtual void create_Combe41_1_1(int s_u, int active_plitka, float shov)
	{
		// Shared field; after the call it names the layout that myCombeData now holds.
		active_Combe = "41_1_1";
		// Boo's RuntimeServices.op_Addition joins mixed values into one log string; logging has no
		// effect on the layout.
		Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", active_Combe), " active_plitka="), active_plitka), " shov="), shov));
		// A new CombeData replaces the earlier one, so tiles from a previous call are not carried
		// over.
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		// The cast throws if the entry at active_plitka is not a TileInMenuData, and this happens
		// before anything is pushed.
		myTileInMenuData = (TileInMenuData)mainObject.MenuTile[active_plitka];
		// add_ListUseTile registers the menu tile and returns an index; every tile pushed below
		// stores that same index.
		int tile_in_ListUseTile = add_ListUseTile(myTileInMenuData);
		myTileInListTipData = new TileInListTipData();
		// Every tile of this layout shares the entry at index 9 of listTip; its tip opens each
		// tile's record.
		myTileInListTipData = (TileInListTipData)mainObject.listTip[9];
		// delta_w3 is the horizontal run of a 60-degree slope over the tile height: tan(pi/3) is
		// about 1.732, so size.y 0.1 gives about 0.0577.
		float delta_w3 = myTileInMenuData._iUser.size.y / Mathf.Tan(1.0471975512f);
		Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe41_1_2 myTileInMenuData._iUser.tip=", myTileInMenuData._iUser.tip), "delta_w3="), delta_w3.ToString("f3")));
		Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe41_1_2 myTileInMenuData._iUser.tip=", myTileInMenuData._iUser.tip), "par1="), myTileInMenuData._iUser.par1.ToString("f3")));
		Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe41_1_2 myTileInMenuData._iUser.tip=", myTileInMenuData._iUser.tip), "myTileInMenuData._iUser.size="), myTileInMenuData._iUser.size.ToString("f3")));
		// x1 and x2 are equal: tile width less that slope run, plus one gap. y1 and y2 are one
		// height plus gap, up and down. Example size (0.3, 0.1), shov 0.002: x1 = 0.3 - 0.0577 +
		// 0.002 = 0.2443, y1 = 0.102, y2 = -0.102.
		float x1 = ((float)1 * myTileInMenuData._iUser.size.x) - delta_w3 + (((float)1 * shov));
		float y1 = ((float)1 * myTileInMenuData._iUser.size.y) + ((float)1 * shov);
		float x2 = ((float)1 * myTileInMenuData._iUser.size.x) - delta_w3 + ((float)1 * shov);
		float y2 = -((float)1 * myTileInMenuData._iUser.size.y) - ((float)1 * shov);
		Vector2 start1 = new Vector2(0f, -1.5f * (myTileInMenuData._iUser.size.y + shov));
		Vector2 start2 = new Vector2(0f, 0.5f * (myTileInMenuData._iUser.size.y + shov));
		
		// The first tile sits at the origin, so the swapped orientation leaves its start
		// unchanged.
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(0, 0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(x1, y1), new Vector2(x2, y2) };
		if (s_u == 1)
		{
			// Swapped orientation: each vector's components trade places and the two vectors
			// change order; with the example numbers the pair becomes (-0.102, 0.2443) and (0.102,
			// 0.2443).
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(y2, x2), new Vector2(y1, x1) };
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
		}
		
		// The record joins tip, R, start, both vectors, texture name and tile name with '*'. It is
		// built after the s_u block so that it holds the final R, start and vectors.
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		// Each tile gets its own TileInCombeData; the one just pushed is not touched again.
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// With the example numbers this start is (0, -0.102), which turns to (0.102, 0) when s_u
		// is 1.
		myTileInCombeData._iUser.start = new Vector2(0, -myTileInMenuData._iUser.size.y - shov);
		myTileInCombeData._iUser.R = 180;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(x1, y1), new Vector2(x2, y2) };
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(y2, x2), new Vector2(y1, x1) };
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90.0f;
			// In the swapped orientation the start turns with the tile: (x, y) becomes (-y, x).
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}
	
	/// <summary>
	/// Builds layout 41_1_2 from the same inputs as create_Combe41_1_1. Two tiles are placed from
	/// start2 with R 0 and 180, then six from start1 with R 0, 300, 240, 180, 120 and 60.
	/// </summary>
	public virtual void create_Combe41_1_2(int s_u, int active_plitka, float shov)
	{
		active_Combe = "41_1_2";
		Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", active_Combe), " active_plitka="), active_plitka), " shov="), shov));
		// As in create_Combe41_1_1, the previous layout is dropped and the menu tile, its use
		// index and listTip entry 9 are shared by all eight tiles.
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		myTileInMenuData = (TileInMenuData)mainObject.MenuTile[active_plitka];
		int tile_in_ListUseTile = add_ListUseTile(myTileInMenuData);
		myTileInListTipData = new TileInListTipData();
		myTileInListTipData = (TileInListTipData)mainObject.listTip[9];
		float delta_w3 = myTileInMenuData._iUser.size.y / Mathf.Tan(1.0471975512f);
		Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe41_1_1 myTileInMenuData._iUser.tip=", myTileInMenuData._iUser.tip), "delta_w3="), delta_w3.ToString("f3")));
		Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe41_1_1 myTileInMenuData._iUser.tip=", myTileInMenuData._iUser.tip), "par1="), myTileInMenuData._iUser.par1.ToString("f3")));
		Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe41_1_1 myTileInMenuData._iUser.tip=", myTileInMenuData._iUser.tip), "myTileInMenuData._iUser.size="), myTileInMenuData._iUser.size.ToString("f3")));
		// size.y / sin(pi/3) is the tile height measured along the 60-degree slant, with sin about
		// 0.866. x1 is the width plus two slanted heights plus two gaps; y1 is four heights plus
		// three gaps. Example size (0.3, 0.1), shov 0.002: slant 0.1155, x1 = 0.3 + 0.2309 + 0.004
		// = 0.5349, y1 = 0.406.
		float x1 = ((float)1 * myTileInMenuData._iUser.size.x) + 2.0f * ((float)1 * myTileInMenuData._iUser.size.y / Mathf.Sin(1.0471975512f)) + 2.0f * ((float)1 * shov);
		float y1 = 4.0f * ((float)1 * myTileInMenuData._iUser.size.y) + 3.0f * ((float)1 * shov);

		// Both vectors step back one slanted height from x1. The first adds two gaps and rises
		// half of y1 plus a gap; the second adds one gap and drops by the same amount. Example: x2
		// = 0.4235, y2 = 0.203 + 0.002 = 0.205, x3 = 0.4215, y3 = -0.205.
		float x2 = ((float)1 * x1) - ((float)1 * myTileInMenuData._iUser.size.y) / Mathf.Sin(1.0471975512f) + 2.0f * ((float)1 * shov);
		float y2 = (float)1*y1 / 2.0f + ((float)1*shov);
		
		float x3 = ((float)1 * x1) - ((float)1 * myTileInMenuData._iUser.size.y) / Mathf.Sin(1.0471975512f) + ((float)1 * shov);
		float y3 = -(float)1*y1 / 2.0f - ((float)1*shov);
		
		// start1 lies one and a half pitches (height plus gap) below the origin, and start2 lies
		// half a pitch above it; example (0, -0.153) and (0, 0.051).
		Vector2 start1 = new Vector2(0f, -1.5f * (myTileInMenuData._iUser.size.y + shov));
		
		Vector2 start2 = new Vector2(0f, 0.5f * (myTileInMenuData._iUser.size.y + shov));
		
		// Below 0.003 shov is kept, from 0.003 up to below 0.006 it is halved, and from 0.006 on
		// it becomes 0, so 0.004 gives 0.002 and 0.01 gives 0. The vectors and both starts above
		// already used the full value; only the per-tile offsets below see the reduced gap.
		shov = (shov < 0.003f) ? shov : (shov < 0.006f ? shov / 2f : 0f);

		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// For every tile here, the value passed to _pp.rotate equals its R modulo 360; for
		// example, -60 goes with R 300 and -180 with R 180.
		myTileInCombeData._iUser.start = _pp.rotate(start2, 0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(x2, y2), new Vector2(x3, y3) };
		if (s_u == 1)
		{
			// Same swap as in create_Combe41_1_1: components trade places and the vectors change
			// order, so the example pair becomes (-0.205, 0.4215) and (0.205, 0.4235).
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(y3, x3), new Vector2(y2, x2) };
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The second tile uses start2 with 180, the same value it takes as R.
		myTileInCombeData._iUser.start = _pp.rotate(start2, 180);
		myTileInCombeData._iUser.R = 180;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(x2, y2), new Vector2(x3, y3) };
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(y3, x3), new Vector2(y2, x2) };
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90.0f;
			// With s_u == 1 every tile's start turns with the tile: (x, y) becomes (-y, x).
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The remaining six tiles all start from start1 and differ only in the value passed to
		// _pp.rotate, in R and in a small offset built from the reduced shov.
		myTileInCombeData._iUser.start = _pp.rotate(start1, 0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(x2, y2), new Vector2(x3, y3) };
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(y3, x3), new Vector2(y2, x2) };
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90.0f;
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The offset (-shov, 0) uses the reduced gap; with the example shov 0.002, which stays
		// unreduced below 0.003, it is (-0.002, 0).
		myTileInCombeData._iUser.start = _pp.rotate(start1, -60.0f) + new Vector2(-shov, 0f);
		myTileInCombeData._iUser.R = 300;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(x2, y2), new Vector2(x3, y3) };
		
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(y3, x3), new Vector2(y2, x2) };
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90.0f;
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// This tile takes the same x-only offset as the R 300 tile.
		myTileInCombeData._iUser.start = _pp.rotate(start1, -120.0f) + new Vector2(-shov, 0f);
		myTileInCombeData._iUser.R = 240;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(x2, y2), new Vector2(x3, y3) };
		
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(y3, x3), new Vector2(y2, x2) };
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90.0f;
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// Among the start1 tiles, only this one is offset along y alone, by -shov.
		myTileInCombeData._iUser.start = _pp.rotate(start1, -180.0f) + new Vector2(0f, -shov);
		myTileInCombeData._iUser.R = 180;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(x2, y2), new Vector2(x3, y3) };
		
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(y3, x3), new Vector2(y2, x2) };
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90.0f;
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The R 120 and R 60 tiles are offset on both axes; with shov 0.01 the reduced gap is 0
		// and this offset is (0, 0).
		myTileInCombeData._iUser.start = _pp.rotate(start1, 120.0f) + new Vector2(-shov, -shov);
		myTileInCombeData._iUser.R = 120;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(x2, y2), new Vector2(x3, y3) };
		
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(y3, x3), new Vector2(y2, x2) };
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90.0f;
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// As with every tile, the offset is added before the s_u block, so it turns with the start
		// when s_u is 1.
		myTileInCombeData._iUser.start = _pp.rotate(start1, 60.0f) + new Vector2(-shov, -shov);
		myTileInCombeData._iUser.R = 60;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(x2, y2), new Vector2(x3, y3) };
		
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(y3, x3), new Vector2(y2, x2) };
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90.0f;
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(myTileInListTipData._iUser.tip, "*"), myTileInCombeData._iUser.R), "*"), myTileInCombeData._iUser.start), "*"), myTileInCombeData._iUser._vector[0]), "*"), myTileInCombeData._iUser._vector[1]), "*"), myTileInMenuData._iUser.tex.name), "*"), myTileInMenuData._iUser.name);
		// After this eighth push, myCombeData holds the full layout; the method returns nothing
		// and leaves its results in the shared fields.
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}
}
