/*
 * Builds paving patterns from tiles picked in the menu: each method reads one or two tiles from
 * mainObject.MenuTile, registers them with add_ListUseTile, and pushes one entry per placed tile
 * into a fresh myCombeData. Each entry holds a start offset, a rotation R in degrees, two repeat
 * vectors that step the pattern across the surface, and a "*"-joined text of those values. The
 * argument s_u equal to 1 gives the crosswise variant: vector components are swapped and 90 is
 * added to R. The methods share and overwrite the fields active_Combe, myCombeData,
 * myTileInMenuData, myTileInListTipData and myTileInCombeData, so only the last pattern built
 * stays in them.
 */
using UnityEngine;


public partial class _core : MonoBehaviour
{
	/// <summary>
	/// Lays two copies of one tile: one at the origin and one at the centre of the cell spanned by
	/// the two repeat vectors; shov is the joint width added between tiles.
	/// </summary>
	public void create_Combe51_1_0(int s_u, int active_plitka, float shov)
	{
		active_Combe = "51_1_0";
		Debug.Log("create_Combe51_1_0=");
		// A new CombeData replaces the one from any earlier call, so the pattern starts empty.
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		// The cast with as yields null for an element of another type, and the size and name reads
		// below would then throw.
		myTileInMenuData = mainObject.MenuTile[active_plitka] as TileInMenuData;
		int tile_in_ListUseTile;
		// The index returned here is stored on every entry, so each placed tile points back to its
		// record in the used-tile list.
		tile_in_ListUseTile = add_ListUseTile(myTileInMenuData);

		myTileInListTipData = new TileInListTipData();
		// Entries always take their tip from the first element of listTip, not from the menu
		// tile's own tip.
		myTileInListTipData = mainObject.listTip[0] as TileInListTipData;

		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(0, 0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(myTileInMenuData._iUser.size.x + shov, 0), new Vector2(0, 2 * myTileInMenuData._iUser.size.y + 2 * shov) };
		// With size (2, 1) and shov 0.1, the first vector is (3.2, 0) and the second is (0, 1.1).
		float _x = 1.5f * myTileInMenuData._iUser.size.x + 2 * shov;
		float _y = 0;
		float _x_ = 0;
		float _y_ = 1 * myTileInMenuData._iUser.size.y + shov;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_x, _y), new Vector2(_x_, _y_) };
		if (s_u == 1)
		{
			// Crosswise, the first vector becomes (size.y + shov, 0) and the second (0, 1.5 *
			// size.x + 2 * shov); with the numbers above that is (1.1, 0) and (0, 3.2).
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_y_, _x_), new Vector2(_y, _x) };
			myTileInCombeData._iUser.R += 90;
		}
		// The text is tip*R*start*vector0*vector1*texture name*tile name, with each Vector2
		// written by its default ToString, so it records the values as they stand after the
		// crosswise change.
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);

		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// This start is exactly half of each repeat vector: half of 1.5 * size.x + 2 * shov and
		// half of size.y + shov. With size (2, 1) and shov 0.1 it is (1.6, 0.55).
		myTileInCombeData._iUser.start = new Vector2(0.75f * myTileInMenuData._iUser.size.x + 1 * shov, myTileInMenuData._iUser.size.y / 2 + 1 * shov / 2);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_x, _y), new Vector2(_x_, _y_) };
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_y_, _x_), new Vector2(_y, _x) };
			myTileInCombeData._iUser.R += 90;
			// When crosswise, the start turns with the tile: (x, y) becomes (-y, x).
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		// The text is built only after R and start have been turned, so the crosswise values are
		// the ones recorded.
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}

	/// <summary>
	/// Lays a single tile whose two repeat vectors point right-up and right-down, giving rows
	/// offset by half a step; it records its layout name as "5_1".
	/// </summary>
	public void create_Combe5_1dubl(int s_u, int active_plitka, float shov)
	{
		active_Combe = "5_1";
		Debug.Log("create_Combe5_1=");
		string name = string.Empty;
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		myTileInMenuData = mainObject.MenuTile[active_plitka] as TileInMenuData;
		int tile_in_ListUseTile;
		tile_in_ListUseTile = add_ListUseTile(myTileInMenuData);

		myTileInListTipData = new TileInListTipData();
		myTileInListTipData = mainObject.listTip[0] as TileInListTipData;

		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(0, 0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		float _x = 1 * myTileInMenuData._iUser.size.x + shov;
		float _y = 1 * myTileInMenuData._iUser.size.y + shov;
		// size.x - size.x / 4 is 0.75 * size.x. With size (2, 1) and shov 0.1, the vectors are
		// (1.6, 0.6) and (1.6, -0.6), which differ by (0, size.y + 2 * shov).
		float _x_ = 1 * (myTileInMenuData._iUser.size.x - myTileInMenuData._iUser.size.x / 4) + shov;
		float _y_ = myTileInMenuData._iUser.size.y / 2 + shov;
		float _x_1 = 1 * (myTileInMenuData._iUser.size.x - myTileInMenuData._iUser.size.x / 4) + shov;
		float _y_1 = -myTileInMenuData._iUser.size.y / 2 - shov;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_x_, _y_), new Vector2(_x_1, _y_1) };
		if (s_u == 1)
		{
			// Crosswise, each vector has its components swapped and the two trade places, giving
			// (-0.6, 1.6) and (0.6, 1.6) for the numbers above.
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_y_1, _x_1), new Vector2(_y_, _x_) };
			myTileInCombeData._iUser.R += 90;
		}
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}

	/// <summary>
	/// Lays one tile from active_plitka1 at the origin and three tiles from active_plitka2 sharing
	/// one start point, turned 0, -60 and 60 degrees.
	/// </summary>
	public void create_Combe51_2_0(int s_u, int active_plitka1, int active_plitka2, float shov)
	{
		active_Combe = "51_2_0";
		// очищаем массив
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		myTileInMenuData = mainObject.MenuTile[active_plitka1] as TileInMenuData;
		int tile_in_ListUseTile;
		// Both tiles are added to the used-tile list before the pair is checked, so this happens
		// even when the pair is rejected.
		tile_in_ListUseTile = add_ListUseTile(myTileInMenuData);
		TileInMenuData TileInMenuData2 = mainObject.MenuTile[active_plitka2] as TileInMenuData;
		int tile_in_ListUseTile2;
		tile_in_ListUseTile2 = add_ListUseTile(TileInMenuData2);
		// The pair must be tip 51 and tip 31 in either order. The layout below still always uses
		// active_plitka1 as the origin tile and active_plitka2 as the three turned ones.
		if ((myTileInMenuData._iUser.tip == 51 && TileInMenuData2._iUser.tip == 31) || (myTileInMenuData._iUser.tip == 31 && TileInMenuData2._iUser.tip == 51))
		{
		}
		else
		{
			// On a wrong pair, the message goes to mainObject.gl_MSG and the pattern is left
			// empty, while active_Combe already holds the new name.
			mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nТипы плиток, для этого способа укладки\nдолжны быть СОТА+ПРАВЫЙ шеврон!";
			myCombeData._iUser.list_Combe.Clear();
			return;
		}

		myTileInListTipData = new TileInListTipData();
		myTileInListTipData = mainObject.listTip[0] as TileInListTipData;
		// Dividing by sin 60°, about 0.866, stretches the second tile's height to about 1.155
		// times. With sizes (2, 1) and (1, 0.5) and shov 0.1, _x is about 2.677 and _y_ is 1.7.
		float _x = 1 * myTileInMenuData._iUser.size.x + shov + TileInMenuData2._iUser.size.y / Mathf.Sin(60f * Mathf.Deg2Rad);
		float _y = 0;
		float _x_ = 0;
		float _y_ = 1 * myTileInMenuData._iUser.size.y + TileInMenuData2._iUser.size.y + 2 * shov;

		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(0, 0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_x, _y), new Vector2(_x_, _y_) };
		if (s_u == 1)
		{
			// Here each vector only swaps its own components and keeps its place, giving (0, _x)
			// and (_y_, 0).
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_y, _x), new Vector2(_y_, _x_) };
			myTileInCombeData._iUser.R += 90;
		}
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The start sits left of the first tile by half of each tile's width plus a joint, with
		// the bottom edges lined up: with the sizes above it is (-1.6, 0.25).
		myTileInCombeData._iUser.start = new Vector2(-1 * myTileInMenuData._iUser.size.x / 2 - 1 * shov - TileInMenuData2._iUser.size.x / 2, 1 * myTileInMenuData._iUser.size.y / 2 - TileInMenuData2._iUser.size.y / 2);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile2;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_x, _y), new Vector2(_x_, _y_) };
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_y, _x), new Vector2(_y_, _x_) };
			myTileInCombeData._iUser.R += 90;
			// Crosswise, the two components of the start are swapped, not turned, so (-1.6, 0.25)
			// becomes (0.25, -1.6).
			myTileInCombeData._iUser.start = new Vector2(1 * myTileInMenuData._iUser.size.y / 2 - TileInMenuData2._iUser.size.y / 2, -1 * myTileInMenuData._iUser.size.x / 2 - 1 * shov - TileInMenuData2._iUser.size.x / 2);
		}
		// Texture and name come from the second tile, but the tip is still taken from the first
		// element of listTip.
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + TileInMenuData2._iUser.tex.name + "*" + TileInMenuData2._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(-1 * myTileInMenuData._iUser.size.x / 2 - 1 * shov - TileInMenuData2._iUser.size.x / 2, 1 * myTileInMenuData._iUser.size.y / 2 - TileInMenuData2._iUser.size.y / 2);
		// Same start as the entry before and different R, so the three copies of the second tile
		// fan out around one point.
		myTileInCombeData._iUser.R = -60;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile2;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_x, _y), new Vector2(_x_, _y_) };
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_y, _x), new Vector2(_y_, _x_) };
			myTileInCombeData._iUser.R += 90;
			myTileInCombeData._iUser.start = new Vector2(1 * myTileInMenuData._iUser.size.y / 2 - TileInMenuData2._iUser.size.y / 2, -1 * myTileInMenuData._iUser.size.x / 2 - 1 * shov - TileInMenuData2._iUser.size.x / 2);
		}
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + TileInMenuData2._iUser.tex.name + "*" + TileInMenuData2._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(-1 * myTileInMenuData._iUser.size.x / 2 - 1 * shov - TileInMenuData2._iUser.size.x / 2, 1 * myTileInMenuData._iUser.size.y / 2 - TileInMenuData2._iUser.size.y / 2);
		myTileInCombeData._iUser.R = 60;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile2;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_x, _y), new Vector2(_x_, _y_) };
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_y, _x), new Vector2(_y_, _x_) };
			myTileInCombeData._iUser.R += 90;
			myTileInCombeData._iUser.start = new Vector2(1 * myTileInMenuData._iUser.size.y / 2 - TileInMenuData2._iUser.size.y / 2, -1 * myTileInMenuData._iUser.size.x / 2 - 1 * shov - TileInMenuData2._iUser.size.x / 2);
		}
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + TileInMenuData2._iUser.tex.name + "*" + TileInMenuData2._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}

	/// <summary>
	/// Lays one tile from active_plitka1 at the origin and one unturned tile from active_plitka2
	/// beside it, with repeat vectors built from both tiles' sizes.
	/// </summary>
	public void create_Combe51_2_1(int s_u, int active_plitka1, int active_plitka2, float shov)
	{
		active_Combe = "51_2_1";
		// очищаем массив
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		myTileInMenuData = mainObject.MenuTile[active_plitka1] as TileInMenuData;
		int tile_in_ListUseTile;
		tile_in_ListUseTile = add_ListUseTile(myTileInMenuData);
		TileInMenuData TileInMenuData2 = mainObject.MenuTile[active_plitka2] as TileInMenuData;
		int tile_in_ListUseTile2;
		tile_in_ListUseTile2 = add_ListUseTile(TileInMenuData2);
		// The accepted pair here is tip 51 with tip 32, in either order; any other pair empties
		// the pattern and sets the message.
		if ((myTileInMenuData._iUser.tip == 51 && TileInMenuData2._iUser.tip == 32) || (myTileInMenuData._iUser.tip == 32 && TileInMenuData2._iUser.tip == 51))
		{
		}
		else
		{
			mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nТипы плиток, для этого способа укладки\nдолжны быть СОТА+ЛЕВЫЙ шеврон!";
			myCombeData._iUser.list_Combe.Clear();
			return;
		}

		myTileInListTipData = new TileInListTipData();
		myTileInListTipData = mainObject.listTip[0] as TileInListTipData;
		// With sizes (2, 1) and (1, 0.5) and shov 0.1, the vectors are (2.1, 0.6) and (1.1, -1.1).
		// Crosswise they become (0.6, 2.1) and (-1.1, 1.1).
		float _x = 1 * myTileInMenuData._iUser.size.x + shov;
		float _y = 1 * TileInMenuData2._iUser.size.y + shov;
		float _x_ = 1 * TileInMenuData2._iUser.size.x + shov;
		float _y_ = -1 * myTileInMenuData._iUser.size.y - shov;

		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(0, 0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_x, _y), new Vector2(_x_, _y_) };
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_y, _x), new Vector2(_y_, _x_) };
			myTileInCombeData._iUser.R += 90;
		}
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// Same offset as the second tile in the other two-tile method: (-1.6, 0.25) for the sizes
		// above, or (0.25, -1.6) crosswise.
		myTileInCombeData._iUser.start = new Vector2(-1 * myTileInMenuData._iUser.size.x / 2 - 1 * shov - TileInMenuData2._iUser.size.x / 2, 1 * myTileInMenuData._iUser.size.y / 2 - TileInMenuData2._iUser.size.y / 2);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile2;
		myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_x, _y), new Vector2(_x_, _y_) };
		if (s_u == 1)
		{
			myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(_y, _x), new Vector2(_y_, _x_) };
			myTileInCombeData._iUser.R += 90;
			myTileInCombeData._iUser.start = new Vector2(1 * myTileInMenuData._iUser.size.y / 2 - TileInMenuData2._iUser.size.y / 2, -1 * myTileInMenuData._iUser.size.x / 2 - 1 * shov - TileInMenuData2._iUser.size.x / 2);
		}
		myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + TileInMenuData2._iUser.tex.name + "*" + TileInMenuData2._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}
}
