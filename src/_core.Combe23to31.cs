/*
 * Builds tile-laying patterns ("combes") inside the _core MonoBehaviour. Each create_Combe method
 * looks up one or two tiles in mainObject.MenuTile by index, registers them through
 * add_ListUseTile, and checks their tip values where the pattern needs it. It then fills a fresh
 * myCombeData with TileInCombeData entries. Each entry carries a start offset, a rotation R in
 * degrees, a tile index, two repeat vectors in _vector and a '*'-joined serializator_combe string.
 * The methods overwrite the shared fields active_Combe, myCombeData, myTileInMenuData,
 * myTileInListTipData and myTileInCombeData on every call, and they report a rejected tile
 * combination through mainObject.gl_MSG.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class _core : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Lays out four entries: the first tile at 0° and 180°, then the second tile at 0° and 180°,
	/// all repeating on one diagonal lattice. s_u == 1 selects the turned variant, shov is the
	/// joint width, and active_plitka1/active_plitka2 are indexes into mainObject.MenuTile. The
	/// check looks only at the second tile's tip, which must be 22. If it is not, the method sets
	/// gl_MSG and pushes no entries.
	/// </summary>
	public virtual void create_Combe23_2_1(int s_u, int active_plitka1, int active_plitka2, float shov)
	{
		// This tag records which pattern the current myCombeData was built by, so later code can
		// tell the layouts apart.
		this.active_Combe = "23_2_1";
		UnityEngine.Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe23_2_1 active_plitka1=", active_plitka1), " active_plitka2="), active_plitka2));
		// A new CombeData replaces the previous one, so the entries pushed below are not mixed
		// with those from an earlier call.
		this.myCombeData = new CombeData();
		this.myTileInMenuData = new TileInMenuData();
		object tileObject = this.mainObject.MenuTile[active_plitka1];
		// MenuTile holds untyped elements. If an element is not already a TileInMenuData, Boo's
		// runtime coercion converts it before the cast.
		if (!(tileObject is TileInMenuData))
		{
			tileObject = RuntimeServices.Coerce(tileObject, typeof(TileInMenuData));
		}
		this.myTileInMenuData = (TileInMenuData)tileObject;
		// The returned index is what each entry stores in tile_in_ListUseTile. Registration runs
		// before the type check below, so it also happens when the combination is rejected.
		int firstTileIndex = this.add_ListUseTile(this.myTileInMenuData);
		object secondTileObject = this.mainObject.MenuTile[active_plitka2];
		if (!(secondTileObject is TileInMenuData))
		{
			secondTileObject = RuntimeServices.Coerce(secondTileObject, typeof(TileInMenuData));
		}
		TileInMenuData secondTile = (TileInMenuData)secondTileObject;
		int secondTileIndex = this.add_ListUseTile(secondTile);
		this.myTileInListTipData = new TileInListTipData();
		// Every entry of this pattern shares listTip[0]. Its tip value becomes the first field of
		// each serializator_combe string.
		object tipObject = this.mainObject.listTip[0];
		if (!(tipObject is TileInListTipData))
		{
			tipObject = RuntimeServices.Coerce(tipObject, typeof(TileInListTipData));
		}
		this.myTileInListTipData = (TileInListTipData)tipObject;
		// Only the second tile's tip is compared, against the fixed value 22. The first tile's tip
		// is not examined here.
		if (secondTile._iUser.tip != 22)
		{
			this.mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nДля этого способа укладки, \nтипы плиток должны быть разные!";
		}
		else
		{
			// All four vectors come from the first tile's size plus a full joint on each side.
			// Example: size (30, 15) and shov 0.5 give vector0 = (31, 16) and vector1 = (31, -16),
			// a diagonal lattice.
			float vector0X = System.Convert.ToSingle(this.myTileInMenuData._iUser.size.x + 2f * shov);
			float vector0Y = System.Convert.ToSingle(this.myTileInMenuData._iUser.size.y + 2f * shov);
			float vector1X = System.Convert.ToSingle(this.myTileInMenuData._iUser.size.x + 2f * shov);
			float vector1Y = System.Convert.ToSingle(-this.myTileInMenuData._iUser.size.y - 2f * shov);
			this.myTileInCombeData = new TileInCombeData();
			this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
			// The anchor entry sits at the origin. That is why its s_u branch turns only the
			// vectors and R: rotating (0, 0) would change nothing.
			this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, 0);
			this.myTileInCombeData._iUser.R = System.Convert.ToSingle(0);
			this.myTileInCombeData._iUser.tile_in_ListUseTile = firstTileIndex;
			this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector0X, vector0Y), new UnityEngine.Vector2(vector1X, vector1Y)};
			// The turned variant swaps x and y inside each vector and also swaps which vector
			// comes first. With the example, (31, 16) and (31, -16) become (-16, 31) and (16, 31).
			if (s_u == 1)
			{
				this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector1Y, vector1X), new UnityEngine.Vector2(vector0Y, vector0X)};
				this.myTileInCombeData._iUser.R = this.myTileInCombeData._iUser.R + 90f;
			}
			// Fields are joined with '*' in this order: tip, R, start, vector0, vector1, texture
			// name, tile name. The Vector2 values are appended in their string form.
			this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.myTileInListTipData._iUser.tip, "*"), this.myTileInCombeData._iUser.R), "*"), this.myTileInCombeData._iUser.start), "*"), this.myTileInCombeData._iUser._vector[0]), "*"), this.myTileInCombeData._iUser._vector[1]), "*"), this.myTileInMenuData._iUser.tex.name), "*"), this.myTileInMenuData._iUser.name);
			this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
			this.myTileInCombeData = new TileInCombeData();
			this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
			// The first tile is placed again at 180°, offset by one size plus one joint. Example:
			// (-30.5, -15.5); in the turned variant this becomes (15.5, -30.5) and R becomes 270.
			this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInMenuData._iUser.size.x - 1f * shov, -this.myTileInMenuData._iUser.size.y - 1f * shov);
			this.myTileInCombeData._iUser.R = System.Convert.ToSingle(180);
			this.myTileInCombeData._iUser.tile_in_ListUseTile = firstTileIndex;
			this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector0X, vector0Y), new UnityEngine.Vector2(vector1X, vector1Y)};
			if (s_u == 1)
			{
				this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector1Y, vector1X), new UnityEngine.Vector2(vector0Y, vector0X)};
				this.myTileInCombeData._iUser.R = this.myTileInCombeData._iUser.R + 90f;
				// When rotated, the start turns with the tile: (x, y) becomes (-y, x).
				this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
			}
			this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.myTileInListTipData._iUser.tip, "*"), this.myTileInCombeData._iUser.R), "*"), this.myTileInCombeData._iUser.start), "*"), this.myTileInCombeData._iUser._vector[0]), "*"), this.myTileInCombeData._iUser._vector[1]), "*"), this.myTileInMenuData._iUser.tex.name), "*"), this.myTileInMenuData._iUser.name);
			this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
			this.myTileInCombeData = new TileInCombeData();
			this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
			// The second tile at 0° sits one first-tile width plus two joints to the left, for
			// example (-31, 0). Its placement uses the first tile's size, not its own.
			this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInMenuData._iUser.size.x - 2f * shov, System.Convert.ToSingle(0));
			this.myTileInCombeData._iUser.R = System.Convert.ToSingle(0);
			// This entry and the next one point at the second tile's registration index. Their
			// serialization strings carry the second tile's texture and name, but still the shared
			// listTip[0] tip.
			this.myTileInCombeData._iUser.tile_in_ListUseTile = secondTileIndex;
			this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector0X, vector0Y), new UnityEngine.Vector2(vector1X, vector1Y)};
			if (s_u == 1)
			{
				this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector1Y, vector1X), new UnityEngine.Vector2(vector0Y, vector0X)};
				this.myTileInCombeData._iUser.R = this.myTileInCombeData._iUser.R + 90f;
				this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
			}
			this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.myTileInListTipData._iUser.tip, "*"), this.myTileInCombeData._iUser.R), "*"), this.myTileInCombeData._iUser.start), "*"), this.myTileInCombeData._iUser._vector[0]), "*"), this.myTileInCombeData._iUser._vector[1]), "*"), secondTile._iUser.tex.name), "*"), secondTile._iUser.name);
			this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
			this.myTileInCombeData = new TileInCombeData();
			this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
			// The second tile at 180° sits one first-tile height plus two joints down. Example:
			// (0, -16), which the turned variant moves to (16, 0).
			this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(System.Convert.ToSingle(0), -this.myTileInMenuData._iUser.size.y - 2f * shov);
			this.myTileInCombeData._iUser.R = System.Convert.ToSingle(180);
			this.myTileInCombeData._iUser.tile_in_ListUseTile = secondTileIndex;
			this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector0X, vector0Y), new UnityEngine.Vector2(vector1X, vector1Y)};
			if (s_u == 1)
			{
				this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector1Y, vector1X), new UnityEngine.Vector2(vector0Y, vector0X)};
				this.myTileInCombeData._iUser.R = this.myTileInCombeData._iUser.R + 90f;
				this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
			}
			this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.myTileInListTipData._iUser.tip, "*"), this.myTileInCombeData._iUser.R), "*"), this.myTileInCombeData._iUser.start), "*"), this.myTileInCombeData._iUser._vector[0]), "*"), this.myTileInCombeData._iUser._vector[1]), "*"), secondTile._iUser.tex.name), "*"), secondTile._iUser.name);
			this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
		}
	}

	/// <summary>
	/// Lays out two entries on a rectangular lattice: the first tile at 0° and the second tile at
	/// 180°. Both tiles must have the same tip. A mismatch sets gl_MSG and pushes nothing, although
	/// both tiles have already been registered by then.
	/// </summary>
	public virtual void create_Combe23_2_2(int s_u, int active_plitka1, int active_plitka2, float shov)
	{
		this.active_Combe = "23_2_2";
		UnityEngine.Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe23_2_2 active_plitka1=", active_plitka1), " active_plitka2="), active_plitka2));
		this.myCombeData = new CombeData();
		this.myTileInMenuData = new TileInMenuData();
		object tileObject = this.mainObject.MenuTile[active_plitka1];
		if (!(tileObject is TileInMenuData))
		{
			tileObject = RuntimeServices.Coerce(tileObject, typeof(TileInMenuData));
		}
		this.myTileInMenuData = (TileInMenuData)tileObject;
		int firstTileIndex = this.add_ListUseTile(this.myTileInMenuData);
		object secondTileObject = this.mainObject.MenuTile[active_plitka2];
		if (!(secondTileObject is TileInMenuData))
		{
			secondTileObject = RuntimeServices.Coerce(secondTileObject, typeof(TileInMenuData));
		}
		TileInMenuData secondTile = (TileInMenuData)secondTileObject;
		int secondTileIndex = this.add_ListUseTile(secondTile);
		this.myTileInListTipData = new TileInListTipData();
		object tipObject = this.mainObject.listTip[0];
		if (!(tipObject is TileInListTipData))
		{
			tipObject = RuntimeServices.Coerce(tipObject, typeof(TileInListTipData));
		}
		this.myTileInListTipData = (TileInListTipData)tipObject;
		// Unlike create_Combe23_2_1, this compares the two tiles' tip values with each other
		// rather than against a fixed number.
		if (this.myTileInMenuData._iUser.tip != secondTile._iUser.tip)
		{
			this.mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nДля этого способа укладки, \nтипы плиток должны совпадать!";
		}
		else
		{
			// The vectors are axis-aligned and come from the first tile's size plus two joints.
			// Example: size (30, 15) and shov 0.5 give (31, 0) and (0, 16); the turned variant
			// gives (16, 0) and (0, 31).
			float vector0X = System.Convert.ToSingle(this.myTileInMenuData._iUser.size.x + 2f * shov);
			float vector0Y = System.Convert.ToSingle(0);
			float vector1X = System.Convert.ToSingle(0);
			float vector1Y = System.Convert.ToSingle(this.myTileInMenuData._iUser.size.y + 2f * shov);
			this.myTileInCombeData = new TileInCombeData();
			this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
			this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, 0);
			this.myTileInCombeData._iUser.R = System.Convert.ToSingle(0);
			this.myTileInCombeData._iUser.tile_in_ListUseTile = firstTileIndex;
			this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector0X, vector0Y), new UnityEngine.Vector2(vector1X, vector1Y)};
			if (s_u == 1)
			{
				this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector1Y, vector1X), new UnityEngine.Vector2(vector0Y, vector0X)};
				this.myTileInCombeData._iUser.R = this.myTileInCombeData._iUser.R + 90f;
			}
			this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.myTileInListTipData._iUser.tip, "*"), this.myTileInCombeData._iUser.R), "*"), this.myTileInCombeData._iUser.start), "*"), this.myTileInCombeData._iUser._vector[0]), "*"), this.myTileInCombeData._iUser._vector[1]), "*"), this.myTileInMenuData._iUser.tex.name), "*"), this.myTileInMenuData._iUser.name);
			this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
			this.myTileInCombeData = new TileInCombeData();
			this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
			// The 180° copy is shifted right by one joint, for example (0.5, 0). In the turned
			// variant this becomes (0, 0.5) with R = 270.
			this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(1f * shov, System.Convert.ToSingle(0));
			this.myTileInCombeData._iUser.R = System.Convert.ToSingle(180);
			this.myTileInCombeData._iUser.tile_in_ListUseTile = secondTileIndex;
			this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector0X, vector0Y), new UnityEngine.Vector2(vector1X, vector1Y)};
			if (s_u == 1)
			{
				this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector1Y, vector1X), new UnityEngine.Vector2(vector0Y, vector0X)};
				this.myTileInCombeData._iUser.R = this.myTileInCombeData._iUser.R + 90f;
				this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
			}
			this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.myTileInListTipData._iUser.tip, "*"), this.myTileInCombeData._iUser.R), "*"), this.myTileInCombeData._iUser.start), "*"), this.myTileInCombeData._iUser._vector[0]), "*"), this.myTileInCombeData._iUser._vector[1]), "*"), secondTile._iUser.tex.name), "*"), secondTile._iUser.name);
			this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
		}
	}

	/// <summary>
	/// Builds a single-entry pattern from one tile, with a lattice sheared along x so each row
	/// shifts sideways by a fixed offset. The method has no tip check, so it never writes gl_MSG.
	/// The same tile is registered twice through add_ListUseTile.
	/// </summary>
	public virtual void create_Combe31_1_0(int s_u, int active_plitka, float shov)
	{
		this.active_Combe = "31_1_0";
		UnityEngine.Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", this.active_Combe), " active_plitka="), active_plitka));
		this.myCombeData = new CombeData();
		this.myTileInMenuData = new TileInMenuData();
		object tileObject = this.mainObject.MenuTile[active_plitka];
		if (!(tileObject is TileInMenuData))
		{
			tileObject = RuntimeServices.Coerce(tileObject, typeof(TileInMenuData));
		}
		this.myTileInMenuData = (TileInMenuData)tileObject;
		int firstTileIndex = this.add_ListUseTile(this.myTileInMenuData);
		int secondTileIndex = this.add_ListUseTile(this.myTileInMenuData);
		this.myTileInListTipData = new TileInListTipData();
		object tipObject = this.mainObject.listTip[0];
		if (!(tipObject is TileInListTipData))
		{
			tipObject = RuntimeServices.Coerce(tipObject, typeof(TileInListTipData));
		}
		this.myTileInListTipData = (TileInListTipData)tipObject;
		// 1.0471976 is π/3 radians, so the divisor is tan 60° ≈ 1.732. Example: height 10 gives an
		// offset of about 5.774.
		float chevronOffset = System.Convert.ToSingle(this.myTileInMenuData._iUser.size.y / UnityEngine.Mathf.Tan(1.0471976f));
		// With size (40, 10) and shov 1, vector0 = (40 - 5.774 + 1, 0) = (35.226, 0) and vector1 =
		// (5.774, 11). Each row up is therefore shifted 5.774 sideways.
		float vector0X = System.Convert.ToSingle(this.myTileInMenuData._iUser.size.x - chevronOffset + 1f * shov);
		float vector0Y = System.Convert.ToSingle(0);
		float vector1X = chevronOffset;
		float vector1Y = System.Convert.ToSingle(this.myTileInMenuData._iUser.size.y + 1f * shov);
		this.myTileInCombeData = new TileInCombeData();
		this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
		this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, 0);
		this.myTileInCombeData._iUser.R = System.Convert.ToSingle(0);
		this.myTileInCombeData._iUser.tile_in_ListUseTile = secondTileIndex;
		this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector0X, vector0Y), new UnityEngine.Vector2(vector1X, vector1Y)};
		// The turned variant swaps components and order here too. The example vectors become (11,
		// 5.774) and (0, 35.226), and R becomes 90.
		if (s_u == 1)
		{
			this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector1Y, vector1X), new UnityEngine.Vector2(vector0Y, vector0X)};
			this.myTileInCombeData._iUser.R = this.myTileInCombeData._iUser.R + 90f;
		}
		this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.myTileInListTipData._iUser.tip, "*"), this.myTileInCombeData._iUser.R), "*"), this.myTileInCombeData._iUser.start), "*"), this.myTileInCombeData._iUser._vector[0]), "*"), this.myTileInCombeData._iUser._vector[1]), "*"), this.myTileInMenuData._iUser.tex.name), "*"), this.myTileInMenuData._iUser.name);
		this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
	}

	/// <summary>
	/// Pairs two chevron tiles of opposite direction: the first turned to 90° and the second to
	/// -90°, side by side along x. On a wrong combination it sets gl_MSG, clears list_Combe and
	/// returns before any tip record is read or any entry is built.
	/// </summary>
	public virtual void create_Combe31_2_0(int s_u, int active_plitka, int active_plitka2, float shov)
	{
		this.active_Combe = "31_2_0";
		UnityEngine.Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", this.active_Combe), " active_plitka1="), active_plitka), " active_plitka2="), active_plitka2));
		this.myCombeData = new CombeData();
		this.myTileInMenuData = new TileInMenuData();
		object tileObject = this.mainObject.MenuTile[active_plitka];
		if (!(tileObject is TileInMenuData))
		{
			tileObject = RuntimeServices.Coerce(tileObject, typeof(TileInMenuData));
		}
		this.myTileInMenuData = (TileInMenuData)tileObject;
		int firstTileIndex = this.add_ListUseTile(this.myTileInMenuData);
		object secondTileObject = this.mainObject.MenuTile[active_plitka2];
		if (!(secondTileObject is TileInMenuData))
		{
			secondTileObject = RuntimeServices.Coerce(secondTileObject, typeof(TileInMenuData));
		}
		TileInMenuData secondTile = (TileInMenuData)secondTileObject;
		int secondTileIndex = this.add_ListUseTile(secondTile);
		// Accepts exactly the pairs (31, 32) and (32, 31). Any other combination, including two
		// tiles of the same tip, falls through to the error branch.
		if (this.myTileInMenuData._iUser.tip == 31 && secondTile._iUser.tip == 32 || this.myTileInMenuData._iUser.tip == 32 && secondTile._iUser.tip == 31)
		{
		}
		else
		{
			this.mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nТипы плиток, для этого способа укладки\nдолжны быть РАЗНОНАПРАВЛЕННЫЕ шевроны!";
			// Both tiles have already been registered at this point. Only the new CombeData's list
			// is cleared.
			this.myCombeData._iUser.list_Combe.Clear();
			return;
		}
		this.myTileInListTipData = new TileInListTipData();
		// Each tile gets its own tip record from fixed listTip positions 7 and 8, instead of the
		// shared listTip[0] used by the other patterns.
		object tipObject = this.mainObject.listTip[7];
		if (!(tipObject is TileInListTipData))
		{
			tipObject = RuntimeServices.Coerce(tipObject, typeof(TileInListTipData));
		}
		this.myTileInListTipData = (TileInListTipData)tipObject;
		object secondTipObject = this.mainObject.listTip[8];
		if (!(secondTipObject is TileInListTipData))
		{
			secondTipObject = RuntimeServices.Coerce(secondTipObject, typeof(TileInListTipData));
		}
		TileInListTipData secondTip = (TileInListTipData)secondTipObject;
		// The lattice is built only from the first tile's size. Example: size (40, 10) and shov 1
		// give offset ≈ 5.774, vector0 = (22, 0) and vector1 = (0, 35.226). Here the height goes
		// along x, because both tiles are turned a quarter.
		float chevronOffset = System.Convert.ToSingle(this.myTileInMenuData._iUser.size.y / UnityEngine.Mathf.Tan(1.0471976f));
		float vector0X = System.Convert.ToSingle(2f * this.myTileInMenuData._iUser.size.y + 2f * shov);
		float vector0Y = System.Convert.ToSingle(0);
		float vector1X = System.Convert.ToSingle(0);
		float vector1Y = System.Convert.ToSingle(this.myTileInMenuData._iUser.size.x - chevronOffset + 1f * shov);
		this.myTileInCombeData = new TileInCombeData();
		this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
		this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, 0);
		// The first chevron starts at 90°. The turned variant adds 90, giving 180.
		this.myTileInCombeData._iUser.R = System.Convert.ToSingle(90);
		this.myTileInCombeData._iUser.tile_in_ListUseTile = firstTileIndex;
		this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector0X, vector0Y), new UnityEngine.Vector2(vector1X, vector1Y)};
		if (s_u == 1)
		{
			this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector1Y, vector1X), new UnityEngine.Vector2(vector0Y, vector0X)};
			this.myTileInCombeData._iUser.R = this.myTileInCombeData._iUser.R + 90f;
		}
		this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.myTileInListTipData._iUser.tip, "*"), this.myTileInCombeData._iUser.R), "*"), this.myTileInCombeData._iUser.start), "*"), this.myTileInCombeData._iUser._vector[0]), "*"), this.myTileInCombeData._iUser._vector[1]), "*"), this.myTileInMenuData._iUser.tex.name), "*"), this.myTileInMenuData._iUser.name);
		this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
		this.myTileInCombeData = new TileInCombeData();
		this.myTileInCombeData._iUser.TileInListTip = secondTip;
		// The second chevron is placed one second-tile height plus one joint to the right.
		// Example: height 10 and shov 1 give (11, 0), which the turned variant moves to (0, 11).
		this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(secondTile._iUser.size.y + shov, 0);
		// -90° turns the second chevron the opposite way from the first. The turned variant adds
		// 90, giving 0.
		this.myTileInCombeData._iUser.R = System.Convert.ToSingle(-90);
		this.myTileInCombeData._iUser.tile_in_ListUseTile = secondTileIndex;
		this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector0X, vector0Y), new UnityEngine.Vector2(vector1X, vector1Y)};
		if (s_u == 1)
		{
			this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(vector1Y, vector1X), new UnityEngine.Vector2(vector0Y, vector0X)};
			this.myTileInCombeData._iUser.R = this.myTileInCombeData._iUser.R + 90f;
			this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
		}
		// Unlike the other entries in this file, this string starts with secondTip's tip, so it
		// can be told apart from the first chevron's entry.
		this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(secondTip._iUser.tip, "*"), this.myTileInCombeData._iUser.R), "*"), this.myTileInCombeData._iUser.start), "*"), this.myTileInCombeData._iUser._vector[0]), "*"), this.myTileInCombeData._iUser._vector[1]), "*"), secondTile._iUser.tex.name), "*"), secondTile._iUser.name);
		this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
	}
}
