/*
 * Builds tile-laying pattern descriptions. Each create_Combe method takes one or two tiles from
 * mainObject.MenuTile, registers them through add_ListUseTile, and fills a new CombeData in the
 * myCombeData field with one TileInCombeData entry per tile. Each entry carries a start offset, an
 * angle R, the index returned by add_ListUseTile, the same two step vectors as every other entry
 * of its pattern, and a '*'-joined text form of those values. The joint width shov is added into
 * every step and offset. With s_u equal to 1 the pattern is laid turned: R gains 90 and x and y
 * are exchanged in the steps. The methods pass data only through shared fields (active_Combe,
 * myCombeData, myTileInMenuData, myTileInListTipData, myTileInCombeData), so each call overwrites
 * what the previous one left there.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

public partial class _core : MonoBehaviour
{
	/// <summary>
	/// Two-entry pattern from one tile: the first copy sits at the origin and the second at the
	/// middle of the cell spanned by the two steps. The x step is one and a half tile widths plus
	/// two joints, and the y step is one tile height plus one joint. Example: a 30x20 tile with
	/// shov 0.2 gives steps (45.4,0) and (0,20.2), and the second copy starts at (22.7,10.1),
	/// exactly half of each step.
	/// </summary>
	public virtual void create_Combe52_1_0(int s_u, int active_plitka, float shov)
	{
		// active_Combe keeps a text tag for the pattern last built; each of these methods sets it
		// first.
		active_Combe = "52_1_0";
		Debug.Log((object)"create_Combe52_1_0=");
		// A fresh CombeData is made on each call, so list_Combe starts empty and entries from an
		// earlier pattern never mix into this one.
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		// MenuTile is read as a plain object. When the element is not already a TileInMenuData,
		// Boo's RuntimeServices.Coerce is asked to convert it, and the cast below throws
		// InvalidCastException if the result is still another type.
		object menuTile = mainObject.MenuTile[active_plitka];
		if (!(menuTile is TileInMenuData))
		{
			menuTile = RuntimeServices.Coerce(menuTile, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuTile;
		// The index returned here is stored in each entry's tile_in_ListUseTile and is how an
		// entry refers to its tile. The tile is registered once, and both copies share the index.
		int useTileIndex = add_ListUseTile(myTileInMenuData);
		myTileInListTipData = new TileInListTipData();
		// Every pattern uses the first listTip entry. The same object is linked into each entry,
		// and its tip value opens each serialized string.
		object listTip = mainObject.listTip[0];
		if (!(listTip is TileInListTipData))
		{
			listTip = RuntimeServices.Coerce(listTip, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)listTip;
		myTileInCombeData = new TileInCombeData();
		// The first copy is the anchor of the pattern, with a zero start and a zero angle.
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2((float)0, (float)0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = useTileIndex;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
			new Vector2(myTileInMenuData._iUser.size.x + shov, (float)0),
			new Vector2((float)0, 2f * myTileInMenuData._iUser.size.y + 2f * shov)
		};
		// The four step parts are kept as locals so the second entry reuses exactly the same steps
		// and the turned branch can rebuild them from the parts.
		float vectorAX = 1.5f * myTileInMenuData._iUser.size.x + 2f * shov;
		float vectorAY = 0f;
		float vectorBX = 0f;
		float vectorBY = myTileInMenuData._iUser.size.y + shov;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
			new Vector2(vectorAX, vectorAY),
			new Vector2(vectorBX, vectorBY)
		};
		// With s_u 1 the steps become (vectorBY,0) and (0,vectorAX), for example (20.2,0) and
		// (0,45.4) for the tile above, and R gains 90. Any other s_u value keeps the unturned
		// layout.
		if (1 == s_u)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
				new Vector2(vectorBY, vectorBX),
				new Vector2(vectorAY, vectorAX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
		}
		// Text form of the entry: tip, R, start, both steps, texture name and tile name, joined by
		// '*' in that order as seven parts. It is built after the s_u branch so it records the
		// final values, and each value becomes text through Boo's op_Addition.
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((UnityEngine.Object)myTileInMenuData._iUser.tex).name), "*"), myTileInMenuData._iUser.name);
		// The anchor is pushed before the second entry is built, so the list order is anchor
		// first, then the offset copy.
		myCombeData._iUser.list_Combe.Push((object)myTileInCombeData);
		// The second copy starts from a new entry object, with the same tip link and tile index as
		// the first.
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The start is half of each step, (vectorAX/2, vectorBY/2): 0.75 of the width plus one
		// joint across, and half the height plus half a joint up.
		myTileInCombeData._iUser.start = new Vector2(0.75f * myTileInMenuData._iUser.size.x + shov, myTileInMenuData._iUser.size.y / 2f + shov / 2f);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = useTileIndex;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
			new Vector2(vectorAX, vectorAY),
			new Vector2(vectorBX, vectorBY)
		};
		// The turned case gives the same steps as the anchor's, so both entries keep moving as one
		// unit.
		if (1 == s_u)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
				new Vector2(vectorBY, vectorBX),
				new Vector2(vectorAY, vectorAX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
			// The turned start turns with the tile: (x, y) becomes (-y, x). With a 30x20 tile and
			// a 0.2 joint it gives (-10.1,22.7).
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		// Serialized after the start is turned, so the string holds the final start.
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((UnityEngine.Object)myTileInMenuData._iUser.tex).name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push((object)myTileInCombeData);
	}

	/// <summary>
	/// Single-entry straight grid: one tile at the origin, repeated every tile width plus a joint
	/// across and every tile height plus a joint up. For a 30x20 tile with shov 0.2 the steps are
	/// (30.2,0) and (0,20.2). Turned, they become (20.2,0) and (0,30.2) with R 90.
	/// </summary>
	public virtual void create_Combe61_1_0(int s_u, int active_plitka, float shov)
	{
		active_Combe = "61_2_0";
		// Logs the tag and the menu index of the chosen tile.
		Debug.Log((object)RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", active_Combe), " active_plitka="), (object)active_plitka));
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		object menuTile = mainObject.MenuTile[active_plitka];
		if (!(menuTile is TileInMenuData))
		{
			menuTile = RuntimeServices.Coerce(menuTile, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuTile;
		int useTileIndex = add_ListUseTile(myTileInMenuData);
		myTileInListTipData = new TileInListTipData();
		object listTip = mainObject.listTip[0];
		if (!(listTip is TileInListTipData))
		{
			listTip = RuntimeServices.Coerce(listTip, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)listTip;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2((float)0, (float)0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = useTileIndex;
		float vectorAX = myTileInMenuData._iUser.size.x + shov;
		float vectorAY = 0f;
		float vectorBX = 0f;
		float vectorBY = myTileInMenuData._iUser.size.y + shov;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
			new Vector2(vectorAX, vectorAY),
			new Vector2(vectorBX, vectorBY)
		};
		if (1 == s_u)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
				new Vector2(vectorBY, vectorBX),
				new Vector2(vectorAY, vectorAX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
		}
		// Only one entry is pushed, so list_Combe holds a single item after this call.
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((UnityEngine.Object)myTileInMenuData._iUser.tex).name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push((object)myTileInCombeData);
	}

	/// <summary>
	/// Builds the same single-entry straight grid as create_Combe61_1_0, step for step, without the
	/// log line.
	/// </summary>
	public virtual void create_Combe62_1_0(int s_u, int active_plitka, float shov)
	{
		active_Combe = "61_2_0";
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		object menuTile = mainObject.MenuTile[active_plitka];
		if (!(menuTile is TileInMenuData))
		{
			menuTile = RuntimeServices.Coerce(menuTile, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuTile;
		int useTileIndex = add_ListUseTile(myTileInMenuData);
		myTileInListTipData = new TileInListTipData();
		object listTip = mainObject.listTip[0];
		if (!(listTip is TileInListTipData))
		{
			listTip = RuntimeServices.Coerce(listTip, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)listTip;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2((float)0, (float)0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = useTileIndex;
		float vectorAX = myTileInMenuData._iUser.size.x + shov;
		float vectorAY = 0f;
		float vectorBX = 0f;
		float vectorBY = myTileInMenuData._iUser.size.y + shov;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
			new Vector2(vectorAX, vectorAY),
			new Vector2(vectorBX, vectorBY)
		};
		if (1 == s_u)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
				new Vector2(vectorBY, vectorBX),
				new Vector2(vectorAY, vectorAX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
		}
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((UnityEngine.Object)myTileInMenuData._iUser.tex).name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push((object)myTileInCombeData);
	}

	/// <summary>
	/// Two different tiles form one unit: tile 1 at the origin and tile 2 to its left. Each step
	/// mixes both sizes: A = (w1+shov, h2+shov) and B = (w2+shov, -(h1+shov)). Example: tile 1 at
	/// 30x20, tile 2 at 20x10 and shov 0.2 give A (30.2,10.2) and B (20.2,-20.2), and tile 2 starts
	/// at (-25.2,5).
	/// </summary>
	public virtual void create_Combe61_2_01(int s_u, int active_plitka1, int active_plitka2, float shov)
	{
		active_Combe = "61_2_0";
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		object menuTile = mainObject.MenuTile[active_plitka1];
		if (!(menuTile is TileInMenuData))
		{
			menuTile = RuntimeServices.Coerce(menuTile, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuTile;
		int firstTileIndex = add_ListUseTile(myTileInMenuData);
		// The second tile is kept only in a local variable; the myTileInMenuData field still holds
		// the first tile after this call.
		object secondMenuTile = mainObject.MenuTile[active_plitka2];
		if (!(secondMenuTile is TileInMenuData))
		{
			secondMenuTile = RuntimeServices.Coerce(secondMenuTile, typeof(TileInMenuData));
		}
		TileInMenuData tileInMenuData = (TileInMenuData)secondMenuTile;
		// The second tile is registered separately so its entry can carry its own index.
		int secondTileIndex = add_ListUseTile(tileInMenuData);
		myTileInListTipData = new TileInListTipData();
		object listTip = mainObject.listTip[0];
		if (!(listTip is TileInListTipData))
		{
			listTip = RuntimeServices.Coerce(listTip, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)listTip;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2((float)0, (float)0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = firstTileIndex;
		float vectorAX = myTileInMenuData._iUser.size.x + shov;
		float vectorAY = tileInMenuData._iUser.size.y + shov;
		float vectorBX = tileInMenuData._iUser.size.x + shov;
		float vectorBY = 0f - myTileInMenuData._iUser.size.y - shov;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
			new Vector2(vectorAX, vectorAY),
			new Vector2(vectorBX, vectorBY)
		};
		// Turning exchanges x and y within each step and keeps the steps in their order. For the
		// sizes above, A becomes (10.2,30.2) and B becomes (-20.2,20.2).
		if (1 == s_u)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
				new Vector2(vectorAY, vectorAX),
				new Vector2(vectorBY, vectorBX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
		}
		// The anchor's text ends with tile 1's texture and name.
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((UnityEngine.Object)myTileInMenuData._iUser.tex).name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push((object)myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The x offset is half of each width plus one joint, negated; the y offset is half of tile
		// 1's height minus half of tile 2's. With the sizes above that gives -(15+0.2+10) = -25.2
		// and 10-5 = 5.
		myTileInCombeData._iUser.start = new Vector2((float)-1 * myTileInMenuData._iUser.size.x / 2f + (float)-1 * shov - tileInMenuData._iUser.size.x / 2f, myTileInMenuData._iUser.size.y / 2f - tileInMenuData._iUser.size.y / 2f);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = secondTileIndex;
		// Tile 2 reuses exactly tile 1's steps, so the pair repeats together.
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
			new Vector2(vectorAX, vectorAY),
			new Vector2(vectorBX, vectorBY)
		};
		if (1 == s_u)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
				new Vector2(vectorAY, vectorAX),
				new Vector2(vectorBY, vectorBX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
			// The turned start is the plain x/y exchange of the unturned one, matching how the
			// steps are turned here: (-25.2,5) becomes (5,-25.2).
			myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.y / 2f - tileInMenuData._iUser.size.y / 2f, (float)-1 * myTileInMenuData._iUser.size.x / 2f + (float)-1 * shov - tileInMenuData._iUser.size.x / 2f);
		}
		// This entry's text ends with tile 2's texture and name, while the tip still comes from
		// the shared listTip entry.
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((UnityEngine.Object)tileInMenuData._iUser.tex).name), "*"), tileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push((object)myTileInCombeData);
	}

	/// <summary>
	/// Two tiles on the first tile's straight grid: tile 1 at the origin, and tile 2 at R 45 placed
	/// at (-vectorAX/2, vectorBY/2). Only tile 1's size enters the geometry; tile 2 supplies just
	/// its index, texture and name. Example: tile 1 at 30x20 with shov 0.2 gives steps (30.2,0) and
	/// (0,20.2), and tile 2 starts at (-15.1,10.1).
	/// </summary>
	public virtual void create_Combe61_2_0(int s_u, int active_plitka1, int active_plitka2, float shov)
	{
		active_Combe = "61_2_0";
		Debug.Log((object)RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", active_Combe), " active_plitka1="), (object)active_plitka1), " active_plitka2="), (object)active_plitka2));
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		object menuTile = mainObject.MenuTile[active_plitka1];
		if (!(menuTile is TileInMenuData))
		{
			menuTile = RuntimeServices.Coerce(menuTile, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuTile;
		int firstTileIndex = add_ListUseTile(myTileInMenuData);
		object secondMenuTile = mainObject.MenuTile[active_plitka2];
		if (!(secondMenuTile is TileInMenuData))
		{
			secondMenuTile = RuntimeServices.Coerce(secondMenuTile, typeof(TileInMenuData));
		}
		TileInMenuData tileInMenuData = (TileInMenuData)secondMenuTile;
		int secondTileIndex = add_ListUseTile(tileInMenuData);
		myTileInListTipData = new TileInListTipData();
		object listTip = mainObject.listTip[0];
		if (!(listTip is TileInListTipData))
		{
			listTip = RuntimeServices.Coerce(listTip, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)listTip;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2((float)0, (float)0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = firstTileIndex;
		float vectorAX = myTileInMenuData._iUser.size.x + shov;
		float vectorAY = 0f;
		float vectorBX = 0f;
		float vectorBY = myTileInMenuData._iUser.size.y + shov;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
			new Vector2(vectorAX, vectorAY),
			new Vector2(vectorBX, vectorBY)
		};
		// Unlike the one-tile methods, turning here exchanges x and y inside each step and keeps
		// their order, giving (0,30.2) then (20.2,0) for the tile above.
		if (1 == s_u)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
				new Vector2(vectorAY, vectorAX),
				new Vector2(vectorBY, vectorBX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
		}
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((UnityEngine.Object)myTileInMenuData._iUser.tex).name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push((object)myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The start is half of each step, negated across: -(w1+shov)/2 across and (h1+shov)/2 up.
		myTileInCombeData._iUser.start = new Vector2((float)-1 * myTileInMenuData._iUser.size.x / 2f + (float)-1 * shov / 2f, myTileInMenuData._iUser.size.y / 2f + shov / 2f);
		// Tile 2 is the only entry laid at an angle; turning adds 90, giving 135.
		myTileInCombeData._iUser.R = 45f;
		myTileInCombeData._iUser.tile_in_ListUseTile = secondTileIndex;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
			new Vector2(vectorAX, vectorAY),
			new Vector2(vectorBX, vectorBY)
		};
		if (1 == s_u)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
				new Vector2(vectorAY, vectorAX),
				new Vector2(vectorBY, vectorBX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
			// When turned, the start turns with the tile: (x, y) becomes (-y, x).
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		// The text uses tile 2's texture and name and records R as 45 or 135.
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((UnityEngine.Object)tileInMenuData._iUser.tex).name), "*"), tileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push((object)myTileInCombeData);
	}

	/// <summary>
	/// Same geometry as create_Combe61_2_0 in every step; only the active_Combe tag and the log
	/// text differ.
	/// </summary>
	public virtual void create_Combe62_2_0(int s_u, int active_plitka1, int active_plitka2, float shov)
	{
		active_Combe = "62_2_0";
		Debug.Log((object)RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", active_Combe), " active_plitka1="), (object)active_plitka1), " active_plitka2="), (object)active_plitka2));
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		object menuTile = mainObject.MenuTile[active_plitka1];
		if (!(menuTile is TileInMenuData))
		{
			menuTile = RuntimeServices.Coerce(menuTile, typeof(TileInMenuData));
		}
		myTileInMenuData = (TileInMenuData)menuTile;
		int firstTileIndex = add_ListUseTile(myTileInMenuData);
		object secondMenuTile = mainObject.MenuTile[active_plitka2];
		if (!(secondMenuTile is TileInMenuData))
		{
			secondMenuTile = RuntimeServices.Coerce(secondMenuTile, typeof(TileInMenuData));
		}
		TileInMenuData tileInMenuData = (TileInMenuData)secondMenuTile;
		int secondTileIndex = add_ListUseTile(tileInMenuData);
		myTileInListTipData = new TileInListTipData();
		object listTip = mainObject.listTip[0];
		if (!(listTip is TileInListTipData))
		{
			listTip = RuntimeServices.Coerce(listTip, typeof(TileInListTipData));
		}
		myTileInListTipData = (TileInListTipData)listTip;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2((float)0, (float)0);
		myTileInCombeData._iUser.R = 0;
		myTileInCombeData._iUser.tile_in_ListUseTile = firstTileIndex;
		float vectorAX = myTileInMenuData._iUser.size.x + shov;
		float vectorAY = 0f;
		float vectorBX = 0f;
		float vectorBY = myTileInMenuData._iUser.size.y + shov;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
			new Vector2(vectorAX, vectorAY),
			new Vector2(vectorBX, vectorBY)
		};
		if (1 == s_u)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
				new Vector2(vectorAY, vectorAX),
				new Vector2(vectorBY, vectorBX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
		}
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((UnityEngine.Object)myTileInMenuData._iUser.tex).name), "*"), myTileInMenuData._iUser.name);
		myCombeData._iUser.list_Combe.Push((object)myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// Half of each step, as in create_Combe61_2_0: (-15.1,10.1) for a 30x20 tile with shov
		// 0.2.
		myTileInCombeData._iUser.start = new Vector2((float)-1 * myTileInMenuData._iUser.size.x / 2f + (float)-1 * shov / 2f, myTileInMenuData._iUser.size.y / 2f + shov / 2f);
		myTileInCombeData._iUser.R = 45f;
		myTileInCombeData._iUser.tile_in_ListUseTile = secondTileIndex;
		myTileInCombeData._iUser._vector = new Vector2[2]
		{
			new Vector2(vectorAX, vectorAY),
			new Vector2(vectorBX, vectorBY)
		};
		if (1 == s_u)
		{
			myTileInCombeData._iUser._vector = new Vector2[2]
			{
				new Vector2(vectorAY, vectorAX),
				new Vector2(vectorBY, vectorBX)
			};
			myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
			// The start is turned as (x, y) to (-y, x), so (-15.1,10.1) becomes (-10.1,-15.1).
			myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
		}
		myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip, "*"), (object)myTileInCombeData._iUser.R), "*"), (object)myTileInCombeData._iUser.start), "*"), (object)myTileInCombeData._iUser._vector[0]), "*"), (object)myTileInCombeData._iUser._vector[1]), "*"), ((UnityEngine.Object)tileInMenuData._iUser.tex).name), "*"), tileInMenuData._iUser.name);
		// The pattern ends with two entries: tile 1 first, then tile 2.
		myCombeData._iUser.list_Combe.Push((object)myTileInCombeData);
	}
}
