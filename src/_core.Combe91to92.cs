/*
 * Builds tile layout patterns as lists of placed tiles on the shared _core state. Each create
 * method resets active_Combe and myCombeData, reads the chosen menu tiles and the first tip entry,
 * and registers the tiles through add_ListUseTile. It then pushes one TileInCombeData per placed
 * tile into myCombeData's list_Combe. Every entry holds a start offset, a rotation R, two repeat
 * vectors and a star-separated string built from those fields. Each call overwrites the shared my*
 * fields, so the previous pattern is dropped; s_u equal to 1 selects the turned variant.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
	public partial class _core : MonoBehaviour
	{
		/// <summary>
		/// Places four main tiles in a two-by-two block turned 0, 90, 90 and 0 degrees, plus two
		/// insert tiles at 45 degrees. shov is the joint width added between tiles; active_plitka1
		/// and active_plitka2 index mainObject.MenuTile for the main and insert tiles.
		/// </summary>
		public virtual void create_Combe91_2_0(int s_u, int active_plitka1, int active_plitka2, float shov)
		{
			active_Combe = "91_2_0";
			Debug.Log((object)((((("create_Combe" + active_Combe) + " active_plitka1=") + active_plitka1) + " active_plitka2=") + active_plitka2));
			myCombeData = new CombeData();
			myTileInMenuData = new TileInMenuData();
			// A menu item is used directly when it is already a TileInMenuData and is otherwise
			// converted through the Boo runtime.
			object menuItem = mainObject.@MenuTile[active_plitka1];
			myTileInMenuData = (TileInMenuData)((menuItem is TileInMenuData) ? menuItem : global::Boo.Lang.Runtime.RuntimeServices.Coerce(menuItem, typeof(TileInMenuData)));
			// Entries store this returned index in tile_in_ListUseTile, so they refer to the tile
			// by position rather than holding the tile data.
			int mainTileIndex = add_ListUseTile(myTileInMenuData);
			object insertItem = mainObject.@MenuTile[active_plitka2];
			TileInMenuData tileInMenuData = (TileInMenuData)((insertItem is TileInMenuData) ? insertItem : global::Boo.Lang.Runtime.RuntimeServices.Coerce(insertItem, typeof(TileInMenuData)));
			int insertTileIndex = add_ListUseTile(tileInMenuData);
			myTileInListTipData = new TileInListTipData();
			// Every entry in both patterns uses the first tip in listTip.
			object tipItem = mainObject.@listTip[0];
			myTileInListTipData = (TileInListTipData)((tipItem is TileInListTipData) ? tipItem : global::Boo.Lang.Runtime.RuntimeServices.Coerce(tipItem, typeof(TileInListTipData)));
			// Both repeat steps span two tiles plus two joints, so the whole two-by-two block
			// repeats as a unit; for example, size 30 by 30 with shov 0.2 gives A = (60.4, 0) and
			// B = (0, 60.4).
			float repeatAx = 2f * myTileInMenuData.@_iUser.@size.x + 2f * shov;
			float repeatAy = 0;
			float repeatBx = 0;
			float repeatBy = 2f * myTileInMenuData.@_iUser.@size.y + 2f * shov;
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData.@_iUser.@TileInListTip = myTileInListTipData;
			myTileInCombeData.@_iUser.@start = new Vector2(0, 0);
			myTileInCombeData.@_iUser.@R = 0;
			myTileInCombeData.@_iUser.@tile_in_ListUseTile = mainTileIndex;
			myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAx, repeatAy), new Vector2(repeatBx, repeatBy) };
			// The turned variant swaps each vector's components, so in the example A becomes (0,
			// 60.4) and B becomes (60.4, 0), and 90 is added to R; the main-tile starts are kept
			// as set.
			if (s_u == 1)
			{
				myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAy, repeatAx), new Vector2(repeatBy, repeatBx) };
				myTileInCombeData.@_iUser.@R = myTileInCombeData.@_iUser.@R + 90f;
			}
			// Tip, R, start, both vectors, texture name and tile name are joined with '*' in that
			// order. The Vector2 parts use Unity's own text form, so splitting on '*' yields seven
			// fields as long as no name contains '*'. The string is built after the turn, so it
			// records the final values.
			myTileInCombeData.@_iUser.@serializator_combe = myTileInListTipData.@_iUser.@tip + "*" + myTileInCombeData.@_iUser.@R + "*" + myTileInCombeData.@_iUser.@start + "*" + myTileInCombeData.@_iUser.@_vector[0] + "*" + myTileInCombeData.@_iUser.@_vector[1] + "*" + myTileInMenuData.@_iUser.@tex.name + "*" + myTileInMenuData.@_iUser.@name;
			// Entries are pushed in order: the four main tiles first, then the two inserts.
			myCombeData.@_iUser.@list_Combe.Push(myTileInCombeData);
			// Each entry is a fresh object and the shared field is reassigned, so after the method
			// it refers only to the last entry.
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData.@_iUser.@TileInListTip = myTileInListTipData;
			// The second cell sits one tile width plus one joint to the right, at (30.2, 0) in the
			// example; when turned, its R becomes 180.
			myTileInCombeData.@_iUser.@start = new Vector2(myTileInMenuData.@_iUser.@size.x + 1f * shov, 0);
			myTileInCombeData.@_iUser.@R = 90f;
			myTileInCombeData.@_iUser.@tile_in_ListUseTile = mainTileIndex;
			myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAx, repeatAy), new Vector2(repeatBx, repeatBy) };
			if (s_u == 1)
			{
				myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAy, repeatAx), new Vector2(repeatBy, repeatBx) };
				myTileInCombeData.@_iUser.@R = myTileInCombeData.@_iUser.@R + 90f;
			}
			myTileInCombeData.@_iUser.@serializator_combe = myTileInListTipData.@_iUser.@tip + "*" + myTileInCombeData.@_iUser.@R + "*" + myTileInCombeData.@_iUser.@start + "*" + myTileInCombeData.@_iUser.@_vector[0] + "*" + myTileInCombeData.@_iUser.@_vector[1] + "*" + myTileInMenuData.@_iUser.@tex.name + "*" + myTileInMenuData.@_iUser.@name;
			myCombeData.@_iUser.@list_Combe.Push(myTileInCombeData);
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData.@_iUser.@TileInListTip = myTileInListTipData;
			// The third cell sits one tile height plus one joint up; its x term is zero for any
			// shov.
			myTileInCombeData.@_iUser.@start = new Vector2(0 * shov, myTileInMenuData.@_iUser.@size.y + 1f * shov);
			myTileInCombeData.@_iUser.@R = 90f;
			myTileInCombeData.@_iUser.@tile_in_ListUseTile = mainTileIndex;
			myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAx, repeatAy), new Vector2(repeatBx, repeatBy) };
			if (s_u == 1)
			{
				myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAy, repeatAx), new Vector2(repeatBy, repeatBx) };
				myTileInCombeData.@_iUser.@R = myTileInCombeData.@_iUser.@R + 90f;
			}
			myTileInCombeData.@_iUser.@serializator_combe = myTileInListTipData.@_iUser.@tip + "*" + myTileInCombeData.@_iUser.@R + "*" + myTileInCombeData.@_iUser.@start + "*" + myTileInCombeData.@_iUser.@_vector[0] + "*" + myTileInCombeData.@_iUser.@_vector[1] + "*" + myTileInMenuData.@_iUser.@tex.name + "*" + myTileInMenuData.@_iUser.@name;
			myCombeData.@_iUser.@list_Combe.Push(myTileInCombeData);
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData.@_iUser.@TileInListTip = myTileInListTipData;
			// The fourth cell is at (30.2, 30.2) in the example and is back at R 0, so equal
			// rotations sit on the diagonals.
			myTileInCombeData.@_iUser.@start = new Vector2(myTileInMenuData.@_iUser.@size.x + 1f * shov, myTileInMenuData.@_iUser.@size.y + 1f * shov);
			myTileInCombeData.@_iUser.@R = 0;
			myTileInCombeData.@_iUser.@tile_in_ListUseTile = mainTileIndex;
			myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAx, repeatAy), new Vector2(repeatBx, repeatBy) };
			if (s_u == 1)
			{
				myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAy, repeatAx), new Vector2(repeatBy, repeatBx) };
				myTileInCombeData.@_iUser.@R = myTileInCombeData.@_iUser.@R + 90f;
			}
			myTileInCombeData.@_iUser.@serializator_combe = myTileInListTipData.@_iUser.@tip + "*" + myTileInCombeData.@_iUser.@R + "*" + myTileInCombeData.@_iUser.@start + "*" + myTileInCombeData.@_iUser.@_vector[0] + "*" + myTileInCombeData.@_iUser.@_vector[1] + "*" + myTileInMenuData.@_iUser.@tex.name + "*" + myTileInMenuData.@_iUser.@name;
			myCombeData.@_iUser.@list_Combe.Push(myTileInCombeData);
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData.@_iUser.@TileInListTip = myTileInListTipData;
			// The first insert uses insertTileIndex and sits half a tile plus half a joint left
			// and up. In the example that is (-15.1, 15.1), which becomes (-15.1, -15.1) when
			// turned.
			myTileInCombeData.@_iUser.@start = new Vector2(-myTileInMenuData.@_iUser.@size.x / 2f - 1f * shov / 2f, myTileInMenuData.@_iUser.@size.y / 2f + 1f * shov / 2f);
			myTileInCombeData.@_iUser.@R = 45f;
			myTileInCombeData.@_iUser.@tile_in_ListUseTile = insertTileIndex;
			myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAx, repeatAy), new Vector2(repeatBx, repeatBy) };
			if (s_u == 1)
			{
				myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAy, repeatAx), new Vector2(repeatBy, repeatBx) };
				myTileInCombeData.@_iUser.@R = myTileInCombeData.@_iUser.@R + 90f;
				// When turned, each insert's start turns with the tile: (x, y) becomes (-y, x).
				myTileInCombeData.@_iUser.@start = new Vector2(-myTileInCombeData.@_iUser.@start.y, myTileInCombeData.@_iUser.@start.x);
			}
			// Insert entries take their texture and name from the insert tile's data, not from
			// myTileInMenuData.
			myTileInCombeData.@_iUser.@serializator_combe = myTileInListTipData.@_iUser.@tip + "*" + myTileInCombeData.@_iUser.@R + "*" + myTileInCombeData.@_iUser.@start + "*" + myTileInCombeData.@_iUser.@_vector[0] + "*" + myTileInCombeData.@_iUser.@_vector[1] + "*" + tileInMenuData.@_iUser.@tex.name + "*" + tileInMenuData.@_iUser.@name;
			myCombeData.@_iUser.@list_Combe.Push(myTileInCombeData);
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData.@_iUser.@TileInListTip = myTileInListTipData;
			// The second insert's x term has no half joint, so the example gives (15, -15.1),
			// which becomes (15.1, 15) when turned.
			myTileInCombeData.@_iUser.@start = new Vector2(myTileInMenuData.@_iUser.@size.x / 2f + 0 * shov / 2f, -myTileInMenuData.@_iUser.@size.y / 2f - 1f * shov / 2f);
			myTileInCombeData.@_iUser.@R = 45f;
			myTileInCombeData.@_iUser.@tile_in_ListUseTile = insertTileIndex;
			myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAx, repeatAy), new Vector2(repeatBx, repeatBy) };
			if (s_u == 1)
			{
				myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAy, repeatAx), new Vector2(repeatBy, repeatBx) };
				myTileInCombeData.@_iUser.@R = myTileInCombeData.@_iUser.@R + 90f;
				myTileInCombeData.@_iUser.@start = new Vector2(-myTileInCombeData.@_iUser.@start.y, myTileInCombeData.@_iUser.@start.x);
			}
			myTileInCombeData.@_iUser.@serializator_combe = myTileInListTipData.@_iUser.@tip + "*" + myTileInCombeData.@_iUser.@R + "*" + myTileInCombeData.@_iUser.@start + "*" + myTileInCombeData.@_iUser.@_vector[0] + "*" + myTileInCombeData.@_iUser.@_vector[1] + "*" + tileInMenuData.@_iUser.@tex.name + "*" + tileInMenuData.@_iUser.@name;
			myCombeData.@_iUser.@list_Combe.Push(myTileInCombeData);
		}
		/// <summary>
		/// Builds a three-tile pattern of one tile, all at 90 degrees, with repeat vectors skewed by
		/// deltaW1. s_u == 1 turns the pattern.
		/// </summary>
		public virtual void create_Combe92_1_0(int s_u, int active_plitka, float shov)
		{
			active_Combe = "92_1_0";
			// myCombeData is replaced, so any earlier pattern list is discarded before the three
			// entries are pushed.
			myCombeData = new CombeData();
			myTileInMenuData = new TileInMenuData();
			object menuItem = mainObject.@MenuTile[active_plitka];
			myTileInMenuData = (TileInMenuData)((menuItem is TileInMenuData) ? menuItem : global::Boo.Lang.Runtime.RuntimeServices.Coerce(menuItem, typeof(TileInMenuData)));
			int mainTileIndex = add_ListUseTile(myTileInMenuData);
			myTileInListTipData = new TileInListTipData();
			object tipItem = mainObject.@listTip[0];
			myTileInListTipData = (TileInListTipData)((tipItem is TileInListTipData) ? tipItem : global::Boo.Lang.Runtime.RuntimeServices.Coerce(tipItem, typeof(TileInListTipData)));
			// 0.7853982 is pi/4, so deltaW1 is par1 divided by 100 and scaled by sin 45 degrees
			// (about 0.7071); par1 = 100 gives roughly 0.707.
			float deltaW1 = myTileInMenuData.@_iUser.@par1 * Mathf.Sin(0.7853982f) / 100f;
			float deltaW2 = myTileInMenuData.@_iUser.@par2 * Mathf.Sin(0.7853982f) / 100f;
			Debug.Log((object)(("create_Combe0 par1=" + myTileInMenuData.@_iUser.@par1) + "delta_w1=" + deltaW1));
			Debug.Log((object)(("create_Combe0 par2=" + myTileInMenuData.@_iUser.@par2) + "delta_w2=" + deltaW2));
			// With size 30 by 10, shov 0 and par1 0, this gives A = (30, 10) and B = (60, -10).
			// deltaW1 lengthens A in both axes, and it shortens B in x while raising B's y by
			// twice as much.
			float repeatAx = 1f * myTileInMenuData.@_iUser.@size.x + deltaW1 + 2f * shov;
			float repeatAy = 1f * myTileInMenuData.@_iUser.@size.y + deltaW1 + shov;
			float repeatBx = 2f * myTileInMenuData.@_iUser.@size.x - deltaW1 + 2f * shov;
			float repeatBy = -myTileInMenuData.@_iUser.@size.y + 2f * deltaW1 - shov;
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData.@_iUser.@TileInListTip = myTileInListTipData;
			// In that example the three starts are (-15, 0), (-15, 10) and (15, 0), all at R 90.
			myTileInCombeData.@_iUser.@start = new Vector2(-0.5f * myTileInMenuData.@_iUser.@size.x - 0.5f * shov, 0);
			myTileInCombeData.@_iUser.@R = 90f;
			myTileInCombeData.@_iUser.@tile_in_ListUseTile = mainTileIndex;
			myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAx, repeatAy), new Vector2(repeatBx, repeatBy) };
			// Unlike the 91 pattern, the turn here is a true 90 degree rotation. In the example A
			// becomes (-10, 30), B becomes (10, 60), the first start becomes (0, -15), and R
			// becomes 180.
			if (s_u == 1)
			{
				// Turned, the vectors and the starts turn with the tile: (x, y) becomes (-y, x).
				myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(-repeatAy, repeatAx), new Vector2(-repeatBy, repeatBx) };
				myTileInCombeData.@_iUser.@R = myTileInCombeData.@_iUser.@R + 90f;
				myTileInCombeData.@_iUser.@start = new Vector2(-myTileInCombeData.@_iUser.@start.y, myTileInCombeData.@_iUser.@start.x);
			}
			// This uses the same seven-field layout as the 91 pattern and is written after the
			// turn, so it holds the rotated values.
			myTileInCombeData.@_iUser.@serializator_combe = myTileInListTipData.@_iUser.@tip + "*" + myTileInCombeData.@_iUser.@R + "*" + myTileInCombeData.@_iUser.@start + "*" + myTileInCombeData.@_iUser.@_vector[0] + "*" + myTileInCombeData.@_iUser.@_vector[1] + "*" + myTileInMenuData.@_iUser.@tex.name + "*" + myTileInMenuData.@_iUser.@name;
			myCombeData.@_iUser.@list_Combe.Push(myTileInCombeData);
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData.@_iUser.@TileInListTip = myTileInListTipData;
			// The second tile sits one tile height plus one joint above the first, shifted right
			// by deltaW1.
			myTileInCombeData.@_iUser.@start = new Vector2(-myTileInMenuData.@_iUser.@size.x / 2f + deltaW1 - 0.5f * shov, myTileInMenuData.@_iUser.@size.y + 1f * shov);
			myTileInCombeData.@_iUser.@R = 90f;
			myTileInCombeData.@_iUser.@tile_in_ListUseTile = mainTileIndex;
			myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAx, repeatAy), new Vector2(repeatBx, repeatBy) };
			if (s_u == 1)
			{
				myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(-repeatAy, repeatAx), new Vector2(-repeatBy, repeatBx) };
				myTileInCombeData.@_iUser.@R = myTileInCombeData.@_iUser.@R + 90f;
				myTileInCombeData.@_iUser.@start = new Vector2(-myTileInCombeData.@_iUser.@start.y, myTileInCombeData.@_iUser.@start.x);
			}
			myTileInCombeData.@_iUser.@serializator_combe = myTileInListTipData.@_iUser.@tip + "*" + myTileInCombeData.@_iUser.@R + "*" + myTileInCombeData.@_iUser.@start + "*" + myTileInCombeData.@_iUser.@_vector[0] + "*" + myTileInCombeData.@_iUser.@_vector[1] + "*" + myTileInMenuData.@_iUser.@tex.name + "*" + myTileInMenuData.@_iUser.@name;
			myCombeData.@_iUser.@list_Combe.Push(myTileInCombeData);
			myTileInCombeData = new TileInCombeData();
			myTileInCombeData.@_iUser.@TileInListTip = myTileInListTipData;
			// The third tile sits one tile width plus one joint to the right of the first, raised
			// by deltaW1 and lowered by half a joint.
			myTileInCombeData.@_iUser.@start = new Vector2(myTileInMenuData.@_iUser.@size.x / 2f + 0.5f * shov, deltaW1 - 0.5f * shov);
			myTileInCombeData.@_iUser.@R = 90f;
			myTileInCombeData.@_iUser.@tile_in_ListUseTile = mainTileIndex;
			myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(repeatAx, repeatAy), new Vector2(repeatBx, repeatBy) };
			if (s_u == 1)
			{
				myTileInCombeData.@_iUser.@_vector = new Vector2[] { new Vector2(-repeatAy, repeatAx), new Vector2(-repeatBy, repeatBx) };
				myTileInCombeData.@_iUser.@R = myTileInCombeData.@_iUser.@R + 90f;
				myTileInCombeData.@_iUser.@start = new Vector2(-myTileInCombeData.@_iUser.@start.y, myTileInCombeData.@_iUser.@start.x);
			}
			myTileInCombeData.@_iUser.@serializator_combe = myTileInListTipData.@_iUser.@tip + "*" + myTileInCombeData.@_iUser.@R + "*" + myTileInCombeData.@_iUser.@start + "*" + myTileInCombeData.@_iUser.@_vector[0] + "*" + myTileInCombeData.@_iUser.@_vector[1] + "*" + myTileInMenuData.@_iUser.@tex.name + "*" + myTileInMenuData.@_iUser.@name;
			// Only three entries are pushed here, and all of them use mainTileIndex.
			myCombeData.@_iUser.@list_Combe.Push(myTileInCombeData);
		}
	}
