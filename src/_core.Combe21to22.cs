/*
 * Builds three tile layouts (combes) on the shared _core state: 21_1_1, 22_1_0 and 22_2_0. Each
 * method records the layout id in active_Combe and replaces myCombeData. It resolves the chosen
 * menu tile or tiles from mainObject.MenuTile and the first entry of mainObject.listTip, registers
 * each tile through add_ListUseTile, and then pushes one TileInCombeData per tile position into
 * list_Combe. Within a method, every placed tile carries the same two period vectors, plus its own
 * start offset, rotation R and a '*'-joined serializator_combe string. When s_u is 1 the pattern
 * is turned: the vectors trade coordinates, R gains 90 and non-zero starts map (x, y) to (-y, x).
 */
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

public partial class _core : MonoBehaviour
{
	/// <summary>
	/// Places four copies of one menu tile in two rows, alternating 0 and 180 degree turns, and
	/// repeats them by a unit one tile plus two seams wide and two tiles plus two seams high.
	/// Overwrites active_Combe, myCombeData, myTileInMenuData, myTileInListTipData and
	/// myTileInCombeData, so myTileInCombeData ends holding the last tile pushed.
	/// </summary>
	public virtual void create_Combe21_1_1(int s_u, int active_plitka, float shov)
	{
		active_Combe = "21_1_1";
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		// The stored item is passed through Boo's RuntimeServices.Coerce only when it is not
		// already a TileInMenuData; the cast that follows then needs that type.
		object menuItem = mainObject.MenuTile[active_plitka];
		if (menuItem as TileInMenuData == null)
		{
			menuItem = RuntimeServices.Coerce(menuItem, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuItem;
		// The index returned here is written into every placed tile as tile_in_ListUseTile, which
		// ties each placed tile to its entry in the used-tile list.
		int tileIndex = add_ListUseTile(myTileInMenuData);
		myTileInListTipData = new TileInListTipData();
		// Only listTip[0] is read. Its tip is what every serialization string starts with,
		// whatever the menu tile's own tip is.
		object tipItem = mainObject.listTip[0];
		if (tipItem as TileInListTipData == null)
		{
			tipItem = RuntimeServices.Coerce(tipItem, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)tipItem;
		// A steps across one tile width plus a seam on each side. B steps up two tile heights plus
		// two seams, because the repeating unit stacks two rows. Example: size 30x60 and shov 2
		// give A = (34, 0) and B = (0, 124).
		float vectorAx = myTileInMenuData._iUser.size.x + 2f * shov;
		float vectorAy = 0;
		float vectorBx = 0;
		float vectorBy = 2f * myTileInMenuData._iUser.size.y + 2f * shov;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The first tile sits at the origin with R 0, so in the turned layout only its vectors and
		// R change; (0, 0) needs no remapping.
		myTileInCombeData._iUser.start = new Vector2(0, 0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = tileIndex;
		myTileInCombeData._iUser._vector = new Vector2[] {
			new Vector2(vectorAx, vectorAy),
			new Vector2(vectorBx, vectorBy)
		};
		if (s_u == 1)
		{
			// Swapping x and y exchanges the grid's axes. In the example the vectors become (124,
			// 0) and (0, 34).
			myTileInCombeData._iUser._vector = new Vector2[] {
				new Vector2(vectorBy, vectorBx),
				new Vector2(vectorAy, vectorAx)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
		}
		// Fields are joined with '*' in this fixed order: tip, R, start, vector 0, vector 1,
		// texture name, tile name. R and the Vector2 values appear as their default ToString text.
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The second tile starts half a tile width plus a seam to the right and is turned 180
		// degrees. In the example its start is (17, 0).
		myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.x / 2f + shov, 0);
		myTileInCombeData._iUser.R = 180f;
		myTileInCombeData._iUser.tile_in_ListUseTile = tileIndex;
		myTileInCombeData._iUser._vector = new Vector2[] {
			new Vector2(vectorAx, vectorAy),
			new Vector2(vectorBx, vectorBy)
		};
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] {
				new Vector2(vectorBy, vectorBx),
				new Vector2(vectorAy, vectorAx)
			};
			// The 180 degree tile becomes 270 here, and in the example its start (17, 0) becomes
			// (0, 17).
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
			// In the turned layout the start turns with the tile: (x, y) becomes (-y, x).
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The third tile shares the second tile's x but sits one row up (tile height plus a seam)
		// with R 0. In the example it starts at (17, 62), or at (-62, 17) when turned.
		myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.x / 2f + shov, myTileInMenuData._iUser.size.y + shov);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = tileIndex;
		myTileInCombeData._iUser._vector = new Vector2[] {
			new Vector2(vectorAx, vectorAy),
			new Vector2(vectorBx, vectorBy)
		};
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] {
				new Vector2(vectorBy, vectorBx),
				new Vector2(vectorAy, vectorAx)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The fourth tile is one full A step across and one row up, turned 180 degrees. In the
		// example it starts at (34, 62); turned, it starts at (-62, 34) with R 270.
		myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.x + shov * 2f, myTileInMenuData._iUser.size.y + shov);
		myTileInCombeData._iUser.R = 180f;
		myTileInCombeData._iUser.tile_in_ListUseTile = tileIndex;
		myTileInCombeData._iUser._vector = new Vector2[] {
			new Vector2(vectorAx, vectorAy),
			new Vector2(vectorBx, vectorBy)
		};
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] {
				new Vector2(vectorBy, vectorBx),
				new Vector2(vectorAy, vectorAx)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}

	/// <summary>
	/// Places two copies of one menu tile side by side, the second turned 180 degrees, with a
	/// repeating unit one tile high. It logs the chosen index first and shares the same _core
	/// fields as the other builders.
	/// </summary>
	public virtual void create_Combe22_1_0(int s_u, int active_plitka, float shov)
	{
		Debug.Log("create_Combe22_1_0 active_plitka=" + active_plitka);
		active_Combe = "22_1_0";
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		object menuItem = mainObject.MenuTile[active_plitka];
		if (menuItem as TileInMenuData == null)
		{
			menuItem = RuntimeServices.Coerce(menuItem, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuItem;
		int tileIndex = add_ListUseTile(myTileInMenuData);
		myTileInListTipData = new TileInListTipData();
		object tipItem = mainObject.listTip[0];
		if (tipItem as TileInListTipData == null)
		{
			tipItem = RuntimeServices.Coerce(tipItem, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)tipItem;
		float vectorAx = myTileInMenuData._iUser.size.x + 2f * shov;
		float vectorAy = 0;
		float vectorBx = 0;
		// Unlike 21_1_1, B spans a single tile height plus two seams. In the 30x60, shov 2
		// example, A = (34, 0) and B = (0, 64).
		float vectorBy = myTileInMenuData._iUser.size.y + 2f * shov;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(0, 0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = tileIndex;
		myTileInCombeData._iUser._vector = new Vector2[] {
			new Vector2(vectorAx, vectorAy),
			new Vector2(vectorBx, vectorBy)
		};
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] {
				new Vector2(vectorBy, vectorBx),
				new Vector2(vectorAy, vectorAx)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
		}
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The turned partner starts one seam left of the origin. In the example that is (-2, 0);
		// the turned layout gives (0, -2) with R 270.
		myTileInCombeData._iUser.start = new Vector2(-1f * shov, 0);
		myTileInCombeData._iUser.R = 180f;
		myTileInCombeData._iUser.tile_in_ListUseTile = tileIndex;
		myTileInCombeData._iUser._vector = new Vector2[] {
			new Vector2(vectorAx, vectorAy),
			new Vector2(vectorBx, vectorBy)
		};
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] {
				new Vector2(vectorBy, vectorBx),
				new Vector2(vectorAy, vectorAx)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}

	/// <summary>
	/// Alternates two menu tiles in the 22_1_0 arrangement: the first at the origin with R 0 and
	/// the second at (-shov, 0) with R 180. It requires both tiles to share the same tip.
	/// </summary>
	public virtual void create_Combe22_2_0(int s_u, int active_plitka1, int active_plitka2, float shov)
	{
		Debug.Log("create_Combe22_2_0 active_plitka1=" + active_plitka1 + " active_plitka2=" + active_plitka2);
		active_Combe = "22_2_0";
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		object menuItem = mainObject.MenuTile[active_plitka1];
		if (menuItem as TileInMenuData == null)
		{
			menuItem = RuntimeServices.Coerce(menuItem, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuItem;
		int firstTileIndex = add_ListUseTile(myTileInMenuData);
		object secondItem = mainObject.MenuTile[active_plitka2];
		if (secondItem as TileInMenuData == null)
		{
			secondItem = RuntimeServices.Coerce(secondItem, typeof(TileInMenuData));
		}
		TileInMenuData secondTile = (TileInMenuData)secondItem;
		// Both tiles are registered with add_ListUseTile, and active_Combe and myCombeData are
		// already reset, before the tip check. A rejected pair therefore still leaves those
		// effects behind.
		int secondTileIndex = add_ListUseTile(secondTile);
		myTileInListTipData = new TileInListTipData();
		object tipItem = mainObject.listTip[0];
		if (tipItem as TileInListTipData == null)
		{
			tipItem = RuntimeServices.Coerce(tipItem, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)tipItem;
		// Compares the menu tiles' own tip fields, not the listTip entry. On a mismatch it puts a
		// message in mainObject.gl_MSG saying the tile types must match for this layout, and
		// returns with list_Combe still empty.
		if (myTileInMenuData._iUser.tip != secondTile._iUser.tip)
		{
			mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nДля этого способа укладки, \nтипы плиток должны совпадать!";
			return;
		}
		// The vectors come from the first tile's size only, and B adds a single seam. In the
		// 30x60, shov 2 example, A = (34, 0) and B = (0, 62).
		float vectorAx = myTileInMenuData._iUser.size.x + 2f * shov;
		float vectorAy = 0;
		float vectorBx = 0;
		float vectorBy = myTileInMenuData._iUser.size.y + 1f * shov;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(0, 0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = firstTileIndex;
		myTileInCombeData._iUser._vector = new Vector2[] {
			new Vector2(vectorAx, vectorAy),
			new Vector2(vectorBx, vectorBy)
		};
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] {
				new Vector2(vectorBy, vectorBx),
				new Vector2(vectorAy, vectorAx)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
		}
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(-1f * shov, 0);
		myTileInCombeData._iUser.R = 180f;
		// This position is linked to the second tile's entry rather than the first.
		myTileInCombeData._iUser.tile_in_ListUseTile = secondTileIndex;
		myTileInCombeData._iUser._vector = new Vector2[] {
			new Vector2(vectorAx, vectorAy),
			new Vector2(vectorBx, vectorBy)
		};
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] {
				new Vector2(vectorBy, vectorBx),
				new Vector2(vectorAy, vectorAx)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		// Texture and name come from secondTile, while the leading tip is still taken from
		// listTip[0].
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + secondTile._iUser.tex.name + "*" + secondTile._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}
}
