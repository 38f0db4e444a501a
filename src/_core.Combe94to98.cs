/*
 * Builds tile "Combe" layouts and helper scene objects. Each create_Combe method replaces
 * myCombeData with a new CombeData. It reads one or two menu tiles from mainObject.MenuTile and a
 * tip from mainObject.listTip. It fills one or two TileInCombeData entries with a start offset, a
 * rotation R and two step vectors made from tile size plus seam width shov. Each entry is pushed
 * onto list_Combe. The fields myTileInMenuData, myTileInListTipData and myTileInCombeData are
 * overwritten on each call. show_Combe logs whatever layout the last call left, and the
 * create_zone/tile/point helpers place Unity primitives, several of them using the class field r
 * for rotation.
 */
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityScript.Lang;

public partial class _core : MonoBehaviour
{
	/// <summary>
	/// Builds a two-tile layout from two menu tiles. The first tile sits at the origin with R 0.
	/// The second is shifted up-left by half a tile plus half a seam and turned to 45. Both tiles
	/// use step vectors from the first tile's size only.
	/// </summary>
	public virtual void create_Combe94_2_0(int s_u, int active_plitka1, int active_plitka2, float shov)
	{
		// The layout id is set first so the log line below can include it.
		active_Combe = "94_2_0";
		Debug.Log((object)RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", active_Combe), " active_plitka1="), (object)active_plitka1), " active_plitka2="), (object)active_plitka2));
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		// MenuTile items are untyped, so each one is coerced to TileInMenuData when it is not
		// already one. active_plitka1 and active_plitka2 must be valid indexes into MenuTile.
		object firstMenuItem = mainObject.MenuTile[active_plitka1];
		if (!(firstMenuItem is TileInMenuData))
		{
			firstMenuItem = RuntimeServices.Coerce(firstMenuItem, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)firstMenuItem;
		// add_ListUseTile returns an int for this menu tile, which is stored later as
		// tile_in_ListUseTile. It is called for the first tile, then for the second.
		int firstUseTile = add_ListUseTile(myTileInMenuData);
		object secondMenuItem = mainObject.MenuTile[active_plitka2];
		if (!(secondMenuItem is TileInMenuData))
		{
			secondMenuItem = RuntimeServices.Coerce(secondMenuItem, typeof(TileInMenuData));
		}
		TileInMenuData value = (TileInMenuData)secondMenuItem;
		int secondUseTile = add_ListUseTile(value);
		myTileInListTipData = new TileInListTipData();
		// Every tile in this layout uses tip entry 0.
		object tipItem = mainObject.listTip[0];
		if (!(tipItem is TileInListTipData))
		{
			tipItem = RuntimeServices.Coerce(tipItem, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)tipItem;
		// Step is tile size plus seam. For example, size (0.3, 0.6) with shov 0.01 gives stepX
		// 0.31 and stepY 0.61. x and y are zeros that fill the unused vector components.
		float stepX = myTileInMenuData._iUser.size.x + shov;
		float x = (float)0;
		float y = (float)0;
		float stepY = myTileInMenuData._iUser.size.y + shov;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2((float)0, (float)0);
		myTileInCombeData._iUser.R = (float)0;
		myTileInCombeData._iUser.tile_in_ListUseTile = firstUseTile;
		// _vector[0] steps along X by stepX and _vector[1] steps along Y by stepY.
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
				new Vector2(stepX, x),
				new Vector2(y, stepY)
		};
		// s_u is compared as a float, so only exactly 1 rotates the layout; 0 or any other value
		// keeps it unrotated. With the numbers above, the rotated vectors are (0, 0.31) and (0.61,
		// 0), and R becomes 90.
		if ((float)s_u == (float)1)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
					new Vector2(x, stepX),
					new Vector2(stepY, y)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + (float)90;
		}
		// The record is tip, R, start, _vector[0], _vector[1], texture asset name and menu tile
		// name, joined by '*' in that order. It must be built after the s_u branch so it carries
		// the final R and vectors.
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((Object)myTileInMenuData._iUser.tex).name), "*"), myTileInMenuData._iUser.name);
		// The first tile goes onto list_Combe before the second.
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		// A new entry is started for the second tile. The field ends up holding this second entry.
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The start offset is -(size.x/2 + shov/2) on X and +(size.y/2 + shov/2) on Y. For size
		// (0.3, 0.3) with shov 0.002, that gives (-0.151, 0.151).
		myTileInCombeData._iUser.start = new Vector2((0f - myTileInMenuData._iUser.size.x) / (float)2 - shov / (float)2, myTileInMenuData._iUser.size.y / (float)2 + (float)1 * shov / (float)2);
		// With s_u == 1, the 90 added below gives a final R of 135.
		myTileInCombeData._iUser.R = 45f;
		// This stores the index that add_ListUseTile returned for the second menu tile.
		myTileInCombeData._iUser.tile_in_ListUseTile = secondUseTile;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
				new Vector2(stepX, x),
				new Vector2(y, stepY)
		};
		if ((float)s_u == (float)1)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
					new Vector2(x, stepX),
					new Vector2(stepY, y)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + (float)90;
			// The turned start turns with the tile: (x, y) becomes (-y, x).
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		// The texture and name fields here are read from value, which is the second menu
		// tile.
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((Object)value._iUser.tex).name), "*"), value._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}

	/// <summary>
	/// Builds a single-tile layout at the origin with R 0 from one menu tile and tip 0.
	/// </summary>
	public virtual void create_Combe95_1_0(int s_u, int active_plitka, float shov)
	{
		active_Combe = "95_1_0";
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		object menuItem = mainObject.MenuTile[active_plitka];
		if (!(menuItem is TileInMenuData))
		{
			menuItem = RuntimeServices.Coerce(menuItem, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuItem;
		// Registers the menu tile; the returned index goes into tile_in_ListUseTile.
		int useTile = add_ListUseTile(myTileInMenuData);
		myTileInListTipData = new TileInListTipData();
		object tipItem = mainObject.listTip[0];
		if (!(tipItem is TileInListTipData))
		{
			tipItem = RuntimeServices.Coerce(tipItem, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)tipItem;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2((float)0, (float)0);
		myTileInCombeData._iUser.R = (float)0;
		myTileInCombeData._iUser.tile_in_ListUseTile = useTile;
		// These are the same step values as in the two-tile layout: tile size plus seam on each
		// axis.
		float stepX = myTileInMenuData._iUser.size.x + shov;
		float x = (float)0;
		float y = (float)0;
		float stepY = myTileInMenuData._iUser.size.y + shov;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
				new Vector2(stepX, x),
				new Vector2(y, stepY)
		};
		// With s_u == 1, _vector[0] becomes (stepY, 0) and _vector[1] becomes (0, stepX). For size
		// (0.3, 0.6) with shov 0.01, that gives (0.61, 0) and (0, 0.31), with R 90.
		if ((float)s_u == (float)1)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
					new Vector2(stepY, y),
					new Vector2(x, stepX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + (float)90;
		}
		// The record is built after the rotation branch, so it reflects the final R and vectors.
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((Object)myTileInMenuData._iUser.tex).name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}

	/// <summary>
	/// Does the same work as create_Combe95_1_0. Only the active_Combe id differs.
	/// </summary>
	public virtual void create_Combe97_1_0(int s_u, int active_plitka, float shov)
	{
		active_Combe = "97_1_0";
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		object menuItem = mainObject.MenuTile[active_plitka];
		if (!(menuItem is TileInMenuData))
		{
			menuItem = RuntimeServices.Coerce(menuItem, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuItem;
		// Registers the menu tile before the entry is built; the returned index is stored below.
		int useTile = add_ListUseTile(myTileInMenuData);
		myTileInListTipData = new TileInListTipData();
		object tipItem = mainObject.listTip[0];
		if (!(tipItem is TileInListTipData))
		{
			tipItem = RuntimeServices.Coerce(tipItem, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)tipItem;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2((float)0, (float)0);
		myTileInCombeData._iUser.R = (float)0;
		myTileInCombeData._iUser.tile_in_ListUseTile = useTile;
		float stepX = myTileInMenuData._iUser.size.x + shov;
		float x = (float)0;
		float y = (float)0;
		float stepY = myTileInMenuData._iUser.size.y + shov;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
				new Vector2(stepX, x),
				new Vector2(y, stepY)
		};
		// The rotated vectors are (stepY, 0) and (0, stepX), and R goes from 0 to 90.
		if ((float)s_u == (float)1)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
					new Vector2(stepY, y),
					new Vector2(x, stepX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + (float)90;
		}
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((Object)myTileInMenuData._iUser.tex).name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}

	/// <summary>
	/// Single-tile layout like create_Combe95_1_0, except R starts at 45. With s_u == 1, R ends at
	/// 135.
	/// </summary>
	public virtual void create_Combe98_1_0(int s_u, int active_plitka, float shov)
	{
		active_Combe = "98_1_0";
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		object menuItem = mainObject.MenuTile[active_plitka];
		if (!(menuItem is TileInMenuData))
		{
			menuItem = RuntimeServices.Coerce(menuItem, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuItem;
		int useTile = add_ListUseTile(myTileInMenuData);
		myTileInListTipData = new TileInListTipData();
		object tipItem = mainObject.listTip[0];
		if (!(tipItem is TileInListTipData))
		{
			tipItem = RuntimeServices.Coerce(tipItem, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)tipItem;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2((float)0, (float)0);
		// This starting angle of 45 is the only setting that separates this layout from the 95 and
		// 97 ones.
		myTileInCombeData._iUser.R = 45f;
		myTileInCombeData._iUser.tile_in_ListUseTile = useTile;
		float stepX = myTileInMenuData._iUser.size.x + shov;
		float x = (float)0;
		float y = (float)0;
		float stepY = myTileInMenuData._iUser.size.y + shov;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
				new Vector2(stepX, x),
				new Vector2(y, stepY)
		};
		if ((float)s_u == (float)1)
		{
			// The vector components are swapped in the same way as in the other single-tile
			// layouts.
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
					new Vector2(stepY, y),
					new Vector2(x, stepX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + (float)90;
		}
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((Object)myTileInMenuData._iUser.tex).name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}

	/// <summary>
	/// Builds a two-tile layout from fixed indexes: menu tile 3 gives the size, tip 6 goes to the
	/// first tile and tip 0 to the second. This method does not call add_ListUseTile and sets
	/// neither tile_in_ListUseTile nor serializator_combe. It also leaves active_Combe unchanged.
	/// </summary>
	public virtual void create_Combe6_1(int s_u, float shov)
	{
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		object menuItem = mainObject.MenuTile[3];
		if (!(menuItem is TileInMenuData))
		{
			menuItem = RuntimeServices.Coerce(menuItem, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuItem;
		object secondMenuItem = mainObject.MenuTile[1];
		if (!(secondMenuItem is TileInMenuData))
		{
			secondMenuItem = RuntimeServices.Coerce(secondMenuItem, typeof(TileInMenuData));
		}
		TileInMenuData tileInMenuData = (TileInMenuData)secondMenuItem;
		myTileInListTipData = new TileInListTipData();
		// Tip 6 is read for the first tile.
		object tipItem = mainObject.listTip[6];
		if (!(tipItem is TileInListTipData))
		{
			tipItem = RuntimeServices.Coerce(tipItem, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)tipItem;
		// Tip 0 is read for the second tile.
		object secondTipItem = mainObject.listTip[0];
		if (!(secondTipItem is TileInListTipData))
		{
			secondTipItem = RuntimeServices.Coerce(secondTipItem, typeof(TileInListTipData));
		}
		TileInListTipData value = (TileInListTipData)secondTipItem;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2((float)0, (float)0);
		myTileInCombeData._iUser.R = (float)0;
		// R gains 90 here, and the s_u block further down sets it to 90. With s_u == 1 the first
		// tile ends at 90.
		if ((float)s_u == (float)1)
		{
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + (float)90;
		}
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
				new Vector2(myTileInMenuData._iUser.size.x + shov, (float)0),
				new Vector2((float)0, myTileInMenuData._iUser.size.y + shov)
		};
		// These step values come from menu tile 3, which is held in myTileInMenuData.
		float stepX = myTileInMenuData._iUser.size.x + shov;
		float x = (float)0;
		float y = (float)0;
		float stepY = myTileInMenuData._iUser.size.y + shov;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
				new Vector2(stepX, x),
				new Vector2(y, stepY)
		};
		if ((float)s_u == (float)1)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
					new Vector2(stepY, y),
					new Vector2(x, stepX)
			};
			myTileInCombeData._iUser.R = (float)90;
		}
		// The first tile's entry is pushed before the second one is built.
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		// The second tile uses tip 0 (value) rather than tip 6.
		myTileInCombeData._iUser.TileInListTip = value;
		// The start is moved down-left by half a tile plus a full seam. For size (0.3, 0.3) with
		// shov 0.01, that gives (-0.16, -0.16).
		myTileInCombeData._iUser.start = new Vector2((0f - myTileInMenuData._iUser.size.x) / (float)2 - shov, (0f - myTileInMenuData._iUser.size.y) / (float)2 - shov);
		myTileInCombeData._iUser.R = 45f;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
				new Vector2(stepX, x),
				new Vector2(y, stepY)
		};
		if ((float)s_u == (float)1)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
					new Vector2(stepY, y),
					new Vector2(x, stepX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + (float)90;
			// When rotated, the size components trade places: X uses size.y and Y uses size.x. For
			// size (0.3, 0.6) with shov 0.01, the start becomes (-0.31, -0.16), and R is 135.
			myTileInCombeData._iUser.start = new Vector2((0f - myTileInMenuData._iUser.size.y) / (float)2 - shov, (0f - myTileInMenuData._iUser.size.x) / (float)2 - shov);
		}
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}

	/// <summary>
	/// Two-tile layout like create_Combe6_1, but with menu tiles 3 and 4 and tips 6 and 4. The
	/// second tile keeps R 0, so with s_u == 1 both tiles end at 90. This method does not register
	/// tiles, build serializator_combe or set active_Combe.
	/// </summary>
	public virtual void create_Combe6_2(int s_u, float shov)
	{
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		object menuItem = mainObject.MenuTile[3];
		if (!(menuItem is TileInMenuData))
		{
			menuItem = RuntimeServices.Coerce(menuItem, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuItem;
		object secondMenuItem = mainObject.MenuTile[4];
		if (!(secondMenuItem is TileInMenuData))
		{
			secondMenuItem = RuntimeServices.Coerce(secondMenuItem, typeof(TileInMenuData));
		}
		TileInMenuData tileInMenuData = (TileInMenuData)secondMenuItem;
		myTileInListTipData = new TileInListTipData();
		object tipItem = mainObject.listTip[6];
		if (!(tipItem is TileInListTipData))
		{
			tipItem = RuntimeServices.Coerce(tipItem, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)tipItem;
		// Tip 4 goes to the second tile.
		object secondTipItem = mainObject.listTip[4];
		if (!(secondTipItem is TileInListTipData))
		{
			secondTipItem = RuntimeServices.Coerce(secondTipItem, typeof(TileInListTipData));
		}
		TileInListTipData value = (TileInListTipData)secondTipItem;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2((float)0, (float)0);
		myTileInCombeData._iUser.R = (float)0;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
				new Vector2(myTileInMenuData._iUser.size.x + shov, (float)0),
				new Vector2((float)0, myTileInMenuData._iUser.size.y + shov)
		};
		// The step values come from menu tile 3 only.
		float stepX = myTileInMenuData._iUser.size.x + shov;
		float x = (float)0;
		float y = (float)0;
		float stepY = myTileInMenuData._iUser.size.y + shov;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
				new Vector2(stepX, x),
				new Vector2(y, stepY)
		};
		if ((float)s_u == (float)1)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
					new Vector2(stepY, y),
					new Vector2(x, stepX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + (float)90;
		}
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = value;
		// This offset has the same form as in create_Combe6_1: half a tile plus a full seam,
		// down-left.
		myTileInCombeData._iUser.start = new Vector2((0f - myTileInMenuData._iUser.size.x) / (float)2 - shov, (0f - myTileInMenuData._iUser.size.y) / (float)2 - shov);
		myTileInCombeData._iUser.R = (float)0;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
				new Vector2(stepX, x),
				new Vector2(y, stepY)
		};
		if ((float)s_u == (float)1)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
					new Vector2(stepY, y),
					new Vector2(x, stepX)
			};
			// Start and R are set independently here, so the order of these two lines does not
			// matter. The swapped size components match the rotated step vectors.
			myTileInCombeData._iUser.start = new Vector2((0f - myTileInMenuData._iUser.size.y) / (float)2 - shov, (0f - myTileInMenuData._iUser.size.x) / (float)2 - shov);
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + (float)90;
		}
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}

	/// <summary>
	/// Builds a single-tile layout from menu tile 5 and tip 7, with no registration, record string
	/// or layout id.
	/// </summary>
	public virtual void create_Combe8_1(int s_u, float shov)
	{
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		object menuItem = mainObject.MenuTile[5];
		if (!(menuItem is TileInMenuData))
		{
			menuItem = RuntimeServices.Coerce(menuItem, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuItem;
		myTileInListTipData = new TileInListTipData();
		object tipItem = mainObject.listTip[7];
		if (!(tipItem is TileInListTipData))
		{
			tipItem = RuntimeServices.Coerce(tipItem, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)tipItem;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2((float)0, (float)0);
		myTileInCombeData._iUser.R = (float)0;
		// The step is this tile's size plus seam. For size (0.2, 0.2) with shov 0, each step is
		// 0.2.
		float stepX = myTileInMenuData._iUser.size.x + shov;
		float x = (float)0;
		float y = (float)0;
		float stepY = myTileInMenuData._iUser.size.y + shov;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
				new Vector2(stepX, x),
				new Vector2(y, stepY)
		};
		if ((float)s_u == (float)1)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
					new Vector2(stepY, y),
					new Vector2(x, stepX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + (float)90;
		}
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}

	/// <summary>
	/// Logs every entry of the current myCombeData. It must come after a create_Combe call has set
	/// myCombeData.
	/// </summary>
	public virtual void show_Combe()
	{
		Debug.Log((object)"show_Combe=");
		CombeData combeData = myCombeData;
		Array list_Combe = combeData._iUser.list_Combe;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object)list_Combe);
		while (enumerator.MoveNext())
		{
			object item = enumerator.Current;
			// Items in list_Combe are untyped and are coerced when they are not TileInCombeData.
			if (!(item is TileInCombeData))
			{
				item = RuntimeServices.Coerce(item, typeof(TileInCombeData));
			}
			TileInCombeData tileInCombeData = (TileInCombeData)item;
			TileInListTipData tileInListTipData = tileInCombeData._iUser.TileInListTip;
			// The Update calls pass the same element back to the enumerator; nothing in the loop
			// changes it between calls.
			UnityRuntimeServices.Update(enumerator, tileInCombeData);
			int tip = tileInListTipData._iUser.tip;
			Debug.Log((object)RuntimeServices.op_Addition("show_def TileInListTipData /tip/ =", (object)tip));
			Vector2[] tipContur = tileInListTipData._iUser.contur;
			// One line is logged per contour point of the tip; an empty contour logs none.
			for (int i = 0; i < tipContur.Length; i++)
			{
				Debug.Log((object)RuntimeServices.op_Addition("show_def TileInListTipData /contur/ =", (object)tipContur[i]));
			}
			Debug.Log((object)RuntimeServices.op_Addition("show_def TileInCombeData /R/ =", (object)tileInCombeData._iUser.R));
			UnityRuntimeServices.Update(enumerator, tileInCombeData);
			Debug.Log((object)RuntimeServices.op_Addition("show_def TileInCombeData /tile_in_ListUseTile/ =", (object)tileInCombeData._iUser.tile_in_ListUseTile));
			UnityRuntimeServices.Update(enumerator, tileInCombeData);
			Vector2[] _vector = tileInCombeData._iUser._vector;
			for (int j = 0; j < _vector.Length; j++)
			{
				// "f3" prints three decimals, so a step of 0.302 appears as (0.302, 0.000).
				Debug.Log((object)RuntimeServices.op_Addition("show_def TileInCombeData /_vector/ =", _vector[j].ToString("f3")));
			}
		}
	}

	/// <summary>
	/// Creates a blue plane for a zone of w_zone by h_zone units centred at c_zone. Unity's
	/// built-in plane is 10 units square, so scale is size/10; for example, a 2 by 1 zone gets
	/// scale (0.2, 1, 0.1).
	/// </summary>
	public virtual GameObject create_zone(Vector3 c_zone, float w_zone, float h_zone)
	{
		GameObject plane = GameObject.CreatePrimitive(PrimitiveType.Plane);
		plane.transform.localScale = new Vector3(w_zone / 10f, 1f, h_zone / 10f);
		plane.transform.localPosition = c_zone;
		float x = 90f;
		// The angles are read back before each edit, so setting z to 180 keeps the x value of 90
		// that was set just before. Together the two turns stand the plane up in the XY plane.
		Vector3 angles = plane.transform.localEulerAngles;
		angles.x = x;
		plane.transform.localEulerAngles = angles;
		float z = 180f;
		Vector3 angles2 = plane.transform.localEulerAngles;
		angles2.z = z;
		plane.transform.localEulerAngles = angles2;
		plane.GetComponent<Renderer>().material.color = Color.blue;
		return plane;
	}

	/// <summary>
	/// Creates an empty object at the zone's world position. The empty object is not parented to
	/// the zone.
	/// </summary>
	public virtual GameObject create_empty(GameObject zone)
	{
		GameObject empty = new GameObject();
		empty.transform.position = zone.transform.position;
		return empty;
	}

	/// <summary>
	/// Creates a green plane for a tile, sized by the same rule as create_zone. The tile is placed
	/// before it is parented, so c_tile acts as a world position. The parent assignment keeps that
	/// world position.
	/// </summary>
	public virtual GameObject create_tile(GameObject zone, Vector3 c_tile, float w_tile, float h_tile)
	{
		GameObject tile = GameObject.CreatePrimitive(PrimitiveType.Plane);
		tile.transform.localScale = new Vector3(w_tile / 10f, 1f, h_tile / 10f);
		tile.transform.localPosition = c_tile;
		// Z is set to -0.01 so the tile sits slightly off the zone plane.
		float z = -0.01f;
		Vector3 position = tile.transform.localPosition;
		position.z = z;
		tile.transform.localPosition = position;
		// The rotation is set in world space, with the field r added to the X turn.
		tile.transform.eulerAngles = new Vector3((float)90 + r, -90f, (float)90);
		tile.GetComponent<Renderer>().material.color = Color.green;
		tile.transform.parent = zone.transform;
		return tile;
	}

	public virtual GameObject create_tile2(GameObject zone, Vector3 c_tile, float w_tile, float h_tile)
	{
		// Clones mainObject.brick. Here w_tile and h_tile are used as scale directly, with a thin
		// depth of 0.002.
		GameObject tile = Object.Instantiate<GameObject>(mainObject.brick);
		tile.transform.localScale = new Vector3(w_tile, h_tile, 0.002f);
		((Object)tile).name = "plitka(Clone)";
		tile.transform.localPosition = c_tile;
		// Setting the parent keeps the world position from c_tile. The z edit below then sets the
		// local z to 0 in the zone's space.
		tile.transform.parent = zone.transform;
		float z = (float)0;
		Vector3 position = tile.transform.localPosition;
		position.z = z;
		tile.transform.localPosition = position;
		return tile;
	}

	/// <summary>
	/// Puts a small red cube at c_tile as a marker. c_tile acts as a world position because the
	/// parent is set last. The cube's world Z angle is set to r.
	/// </summary>
	public virtual void create_point(GameObject zone, Vector3 c_tile)
	{
		GameObject point = GameObject.CreatePrimitive(PrimitiveType.Cube);
		point.transform.localScale = new Vector3(0.03f, 0.03f, 0.03f);
		point.transform.localPosition = c_tile;
		float z = r;
		Vector3 angles = point.transform.eulerAngles;
		angles.z = z;
		point.transform.eulerAngles = angles;
		point.GetComponent<Renderer>().material.color = Color.red;
		point.transform.parent = zone.transform;
	}

	/// <summary>
	/// Marker cube like create_point, but with a caller-chosen colour and a taller Z size.
	/// </summary>
	public virtual void create_point2(GameObject zone, Vector3 c_tile, Color _color)
	{
		GameObject point = GameObject.CreatePrimitive(PrimitiveType.Cube);
		point.transform.localScale = new Vector3(0.02f, 0.02f, 0.05f);
		point.transform.localPosition = c_tile;
		float z = r;
		Vector3 angles = point.transform.eulerAngles;
		angles.z = z;
		point.transform.eulerAngles = angles;
		point.GetComponent<Renderer>().material.color = _color;
		// When zone is null, which in Unity includes a destroyed object, the cube is left at world
		// c_tile. Otherwise it is parented and c_tile is applied again as a position relative to
		// the zone.
		if ((Object)zone != (Object)null)
		{
			point.transform.parent = zone.transform;
			point.transform.localPosition = c_tile;
		}
	}
}
