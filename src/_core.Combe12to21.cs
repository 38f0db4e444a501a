/*
 * Builds three fixed tile layouts, each as a set of placements of menu tiles that repeat across a
 * plane along two period vectors. Each builder takes tiles from mainObject.MenuTile by index and
 * registers each through add_ListUseTile to get an index that its placements record. The layout
 * type comes from mainObject.listTip[0]. For each placement it fills a TileInCombeData with a
 * start offset, rotation R and the period vectors, encodes these into a '*'-separated string, and
 * pushes it onto list_Combe of the CombeData held in myCombeData. The shared fields active_Combe,
 * myCombeData, myTileInMenuData, myTileInListTipData and myTileInCombeData are overwritten on each
 * call, so one builder's result lasts only until the next call. When s_u is 1, every placement is
 * turned: the period vectors change axes and R rises by 90.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

public partial class _core : MonoBehaviour {
	/// <summary>
	/// Lays out two tile kinds in a four-placement cell: the first tile at the origin and again
	/// diagonally offset, the second tile beside it along x and along y. Both periods add the two
	/// tile sizes plus two joints (shov), so with tiles of 30 by 30 and 20 by 20 and shov 2,
	/// periodX is 30 + 20 + 4 = 54. Any s_u other than 1 leaves the layout unturned.
	/// </summary>
	public virtual void create_Combe12_2_0(global::System.Int32 s_u, global::System.Int32 active_plitka1, global::System.Int32 active_plitka2, global::System.Single shov) {
		this.active_Combe = "12_2_0";
		global::UnityEngine.Debug.Log(((((("create_Combe" + this.active_Combe) + " active_plitka1=") + active_plitka1) + " active_plitka2=") + active_plitka2));
		// A new CombeData replaces the previous result, so myCombeData holds no placements from an
		// earlier call.
		this.myCombeData = new global::CombeData();
		this.myTileInMenuData = new global::TileInMenuData();
		// The as-cast yields null when the MenuTile entry is not a TileInMenuData, and the size
		// reads below would then throw a NullReferenceException.
		this.myTileInMenuData = ((global::TileInMenuData)(this.mainObject.MenuTile[active_plitka1] as global::TileInMenuData));
		// add_ListUseTile is called once per tile, before any placement is built. Its result,
		// converted to int, is the index that every placement of this tile stores in
		// tile_in_ListUseTile.
		global::System.Int32 firstTileIndex = global::System.Convert.ToInt32(this.add_ListUseTile(this.myTileInMenuData));
		global::TileInMenuData tileInMenuData = default(global::TileInMenuData);
		tileInMenuData = new global::TileInMenuData();
		tileInMenuData = ((global::TileInMenuData)(this.mainObject.MenuTile[active_plitka2] as global::TileInMenuData));
		global::System.Int32 secondTileIndex = global::System.Convert.ToInt32(this.add_ListUseTile(tileInMenuData));
		this.myTileInListTipData = new global::TileInListTipData();
		// The layout type always comes from the first entry of listTip, whatever tiles were
		// chosen, and its tip value leads each serialized string.
		this.myTileInListTipData = ((global::TileInListTipData)(this.mainObject.listTip[((global::System.Int32)0)] as global::TileInListTipData));
		global::System.Single periodX = this.myTileInMenuData._iUser.size.x + tileInMenuData._iUser.size.x + 2f * shov;
		// periodXy and periodYx stay 0, so the unturned vectors are axis-aligned: (periodX, 0) and
		// (0, periodY).
		global::System.Single periodXy = 0;
		global::System.Single periodYx = 0;
		global::System.Single periodY = this.myTileInMenuData._iUser.size.y + tileInMenuData._iUser.size.y + 2f * shov;
		this.myTileInCombeData = new global::TileInCombeData();
		this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
		// The first placement sits at the origin, and rotating (0, 0) leaves it unchanged, so its
		// s_u branch needs no start update.
		this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2(0, 0);
		this.myTileInCombeData._iUser.R = ((global::System.Single)0);
		this.myTileInCombeData._iUser.tile_in_ListUseTile = firstTileIndex;
		this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
			new global::UnityEngine.Vector2(periodX, periodXy),
			new global::UnityEngine.Vector2(periodYx, periodY)};
		// When turned, the first vector becomes (0, periodX) and the second (periodY, 0), so the
		// periodX repeat now runs along y.
		if (s_u == 1) {
			this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
				new global::UnityEngine.Vector2(periodXy, periodX),
				new global::UnityEngine.Vector2(periodY, periodYx)};
			this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90f);
		}
		// Encodes the placement as tip*R*start*vector0*vector1*texture name*tile name, using the
		// default string form of the float and the vectors. All fields must be final before this
		// line, because later changes do not reach the string.
		this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)0)]) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)1)]) + "*") + this.myTileInMenuData._iUser.tex.name) + "*") + this.myTileInMenuData._iUser.name);
		this.myCombeData._iUser.list_Combe.push(this.myTileInCombeData);
		// Starts the next placement from a new TileInCombeData, so none of the previous
		// placement's fields carry over.
		this.myTileInCombeData = new global::TileInCombeData();
		this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
		// The second copy of the first tile sits half of both tiles plus one joint away on each
		// axis. For the example sizes its start is (15 + 10 + 2, -15 - 10 - 2) = (27, -27), and
		// (27, 27) when turned.
		this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2((this.myTileInMenuData._iUser.size.x / 2f + tileInMenuData._iUser.size.x / 2f + 1f * shov), (-this.myTileInMenuData._iUser.size.y / 2f - tileInMenuData._iUser.size.y / 2f - 1f * shov));
		this.myTileInCombeData._iUser.R = ((global::System.Single)0);
		this.myTileInCombeData._iUser.tile_in_ListUseTile = firstTileIndex;
		this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
			new global::UnityEngine.Vector2(periodX, periodXy),
			new global::UnityEngine.Vector2(periodYx, periodY)};
		if (s_u == 1) {
			this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
				new global::UnityEngine.Vector2(periodXy, periodX),
				new global::UnityEngine.Vector2(periodY, periodYx)};
			this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90f);
			// Turned, each later placement's start turns with the tile: (x, y) becomes (-y, x).
			this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
		}
		this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)0)]) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)1)]) + "*") + this.myTileInMenuData._iUser.tex.name) + "*") + this.myTileInMenuData._iUser.name);
		this.myCombeData._iUser.list_Combe.push(this.myTileInCombeData);
		this.myTileInCombeData = new global::TileInCombeData();
		this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
		// The second tile is offset along x by half of each size plus half a joint. For the
		// example sizes that is 15 + 10 + 1 = 26, giving (26, 0), and (0, 26) when turned.
		this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2((this.myTileInMenuData._iUser.size.x / 2f + tileInMenuData._iUser.size.x / 2f + .5f * shov), 0);
		this.myTileInCombeData._iUser.R = ((global::System.Single)0);
		this.myTileInCombeData._iUser.tile_in_ListUseTile = secondTileIndex;
		this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
			new global::UnityEngine.Vector2(periodX, periodXy),
			new global::UnityEngine.Vector2(periodYx, periodY)};
		if (s_u == 1) {
			this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
				new global::UnityEngine.Vector2(periodXy, periodX),
				new global::UnityEngine.Vector2(periodY, periodYx)};
			this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90f);
			this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
		}
		// Placements three and four record secondTileIndex and serialize the second tile's texture
		// and name, while the first two use the first tile's.
		this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)0)]) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)1)]) + "*") + tileInMenuData._iUser.tex.name) + "*") + tileInMenuData._iUser.name);
		this.myCombeData._iUser.list_Combe.push(this.myTileInCombeData);
		this.myTileInCombeData = new global::TileInCombeData();
		this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
		// The fourth placement mirrors the third along y: (0, 26) in the example, and (-26, 0)
		// when turned.
		this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2(0, (this.myTileInMenuData._iUser.size.y / 2f + tileInMenuData._iUser.size.y / 2f + .5f * shov));
		this.myTileInCombeData._iUser.R = ((global::System.Single)0);
		this.myTileInCombeData._iUser.tile_in_ListUseTile = secondTileIndex;
		this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
			new global::UnityEngine.Vector2(periodX, periodXy),
			new global::UnityEngine.Vector2(periodYx, periodY)};
		if (s_u == 1) {
			this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
				new global::UnityEngine.Vector2(periodXy, periodX),
				new global::UnityEngine.Vector2(periodY, periodYx)};
			this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90f);
			this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
		}
		this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)0)]) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)1)]) + "*") + tileInMenuData._iUser.tex.name) + "*") + tileInMenuData._iUser.name);
		this.myCombeData._iUser.list_Combe.push(this.myTileInCombeData);
	}
	/// <summary>
	/// Builds the same four placements, starts and turning as create_Combe12_2_0, but each period
	/// holds only one joint. With the same 30 and 20 tiles and shov 2, periodX is 30 + 20 + 2 = 52.
	/// The starts still use one joint on the diagonal and half a joint on the axes, so the
	/// placements sit closer together across cells than within one.
	/// </summary>
	public virtual void create_Combe13_2_0(global::System.Int32 s_u, global::System.Int32 active_plitka1, global::System.Int32 active_plitka2, global::System.Single shov) {
		this.active_Combe = "13_2_0";
		global::UnityEngine.Debug.Log(((((("create_Combe" + this.active_Combe) + " active_plitka1=") + active_plitka1) + " active_plitka2=") + active_plitka2));
		// Any earlier placement list is dropped here, as in create_Combe12_2_0.
		this.myCombeData = new global::CombeData();
		this.myTileInMenuData = new global::TileInMenuData();
		this.myTileInMenuData = ((global::TileInMenuData)(this.mainObject.MenuTile[active_plitka1] as global::TileInMenuData));
		global::System.Int32 firstTileIndex = global::System.Convert.ToInt32(this.add_ListUseTile(this.myTileInMenuData));
		global::TileInMenuData tileInMenuData = default(global::TileInMenuData);
		tileInMenuData = new global::TileInMenuData();
		tileInMenuData = ((global::TileInMenuData)(this.mainObject.MenuTile[active_plitka2] as global::TileInMenuData));
		global::System.Int32 secondTileIndex = global::System.Convert.ToInt32(this.add_ListUseTile(tileInMenuData));
		this.myTileInListTipData = new global::TileInListTipData();
		this.myTileInListTipData = ((global::TileInListTipData)(this.mainObject.listTip[((global::System.Int32)0)] as global::TileInListTipData));
		global::System.Single periodX = this.myTileInMenuData._iUser.size.x + tileInMenuData._iUser.size.x + 1f * shov;
		global::System.Single periodXy = 0;
		global::System.Single periodYx = 0;
		global::System.Single periodY = this.myTileInMenuData._iUser.size.y + tileInMenuData._iUser.size.y + 1f * shov;
		this.myTileInCombeData = new global::TileInCombeData();
		this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
		this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2(0, 0);
		this.myTileInCombeData._iUser.R = ((global::System.Single)0);
		this.myTileInCombeData._iUser.tile_in_ListUseTile = firstTileIndex;
		this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
			new global::UnityEngine.Vector2(periodX, periodXy),
			new global::UnityEngine.Vector2(periodYx, periodY)};
		if (s_u == 1) {
			this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
				new global::UnityEngine.Vector2(periodXy, periodX),
				new global::UnityEngine.Vector2(periodY, periodYx)};
			this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90f);
		}
		this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)0)]) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)1)]) + "*") + this.myTileInMenuData._iUser.tex.name) + "*") + this.myTileInMenuData._iUser.name);
		this.myCombeData._iUser.list_Combe.push(this.myTileInCombeData);
		this.myTileInCombeData = new global::TileInCombeData();
		this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
		// Same diagonal offset as in create_Combe12_2_0: (27, -27) for the example sizes, and (27,
		// 27) when turned.
		this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2((this.myTileInMenuData._iUser.size.x / 2f + tileInMenuData._iUser.size.x / 2f + 1f * shov), (-this.myTileInMenuData._iUser.size.y / 2f - tileInMenuData._iUser.size.y / 2f - 1f * shov));
		this.myTileInCombeData._iUser.R = ((global::System.Single)0);
		this.myTileInCombeData._iUser.tile_in_ListUseTile = firstTileIndex;
		this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
			new global::UnityEngine.Vector2(periodX, periodXy),
			new global::UnityEngine.Vector2(periodYx, periodY)};
		if (s_u == 1) {
			this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
				new global::UnityEngine.Vector2(periodXy, periodX),
				new global::UnityEngine.Vector2(periodY, periodYx)};
			this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90f);
			this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
		}
		this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)0)]) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)1)]) + "*") + this.myTileInMenuData._iUser.tex.name) + "*") + this.myTileInMenuData._iUser.name);
		this.myCombeData._iUser.list_Combe.push(this.myTileInCombeData);
		this.myTileInCombeData = new global::TileInCombeData();
		this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
		// For the example sizes this is (15 + 10 + 1, 0) = (26, 0), the same as the third
		// placement of create_Combe12_2_0.
		this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2((this.myTileInMenuData._iUser.size.x / 2f + tileInMenuData._iUser.size.x / 2f + .5f * shov), 0);
		this.myTileInCombeData._iUser.R = ((global::System.Single)0);
		this.myTileInCombeData._iUser.tile_in_ListUseTile = secondTileIndex;
		this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
			new global::UnityEngine.Vector2(periodX, periodXy),
			new global::UnityEngine.Vector2(periodYx, periodY)};
		if (s_u == 1) {
			this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
				new global::UnityEngine.Vector2(periodXy, periodX),
				new global::UnityEngine.Vector2(periodY, periodYx)};
			this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90f);
			this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
		}
		// From here on the string carries the second tile's texture and name, matching
		// secondTileIndex.
		this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)0)]) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)1)]) + "*") + tileInMenuData._iUser.tex.name) + "*") + tileInMenuData._iUser.name);
		this.myCombeData._iUser.list_Combe.push(this.myTileInCombeData);
		this.myTileInCombeData = new global::TileInCombeData();
		this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
		this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2(0, (this.myTileInMenuData._iUser.size.y / 2f + tileInMenuData._iUser.size.y / 2f + .5f * shov));
		this.myTileInCombeData._iUser.R = ((global::System.Single)0);
		this.myTileInCombeData._iUser.tile_in_ListUseTile = secondTileIndex;
		this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
			new global::UnityEngine.Vector2(periodX, periodXy),
			new global::UnityEngine.Vector2(periodYx, periodY)};
		if (s_u == 1) {
			this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
				new global::UnityEngine.Vector2(periodXy, periodX),
				new global::UnityEngine.Vector2(periodY, periodYx)};
			this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90f);
			this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
		}
		this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)0)]) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)1)]) + "*") + tileInMenuData._iUser.tex.name) + "*") + tileInMenuData._iUser.name);
		this.myCombeData._iUser.list_Combe.push(this.myTileInCombeData);
	}
	/// <summary>
	/// Lays one tile out twice in a cell, with the copy turned 180 degrees beside the original. The
	/// x period holds two joints and the y period one: for a 40 by 20 tile and shov 2, periodX is
	/// 44 and periodY is 22. Unlike the two-tile builders, it writes no log line.
	/// </summary>
	public virtual void create_Combe21_1_0(global::System.Int32 s_u, global::System.Int32 active_plitka, global::System.Single shov) {
		this.active_Combe = "21_1_0";
		this.myCombeData = new global::CombeData();
		this.myTileInMenuData = new global::TileInMenuData();
		this.myTileInMenuData = ((global::TileInMenuData)(this.mainObject.MenuTile[active_plitka] as global::TileInMenuData));
		// Both placements share this single index, since only one tile is registered.
		global::System.Int32 tileIndex = global::System.Convert.ToInt32(this.add_ListUseTile(this.myTileInMenuData));
		this.myTileInListTipData = new global::TileInListTipData();
		this.myTileInListTipData = ((global::TileInListTipData)(this.mainObject.listTip[((global::System.Int32)0)] as global::TileInListTipData));
		global::System.Single periodX = this.myTileInMenuData._iUser.size.x + 2f * shov;
		global::System.Single periodXy = 0;
		global::System.Single periodYx = 0;
		global::System.Single periodY = this.myTileInMenuData._iUser.size.y + shov;
		this.myTileInCombeData = new global::TileInCombeData();
		this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
		this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2(0, 0);
		this.myTileInCombeData._iUser.R = ((global::System.Single)0);
		this.myTileInCombeData._iUser.tile_in_ListUseTile = tileIndex;
		this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
			new global::UnityEngine.Vector2(periodX, periodXy),
			new global::UnityEngine.Vector2(periodYx, periodY)};
		// When turned, the vectors become (periodY, 0) and (0, periodX). This keeps the
		// x-direction vector first, unlike the two-tile builders, where the first turned vector
		// points along y.
		if (s_u == 1) {
			this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
				new global::UnityEngine.Vector2(periodY, periodYx),
				new global::UnityEngine.Vector2(periodXy, periodX)};
			this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90f);
		}
		this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)0)]) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)1)]) + "*") + this.myTileInMenuData._iUser.tex.name) + "*") + this.myTileInMenuData._iUser.name);
		this.myCombeData._iUser.list_Combe.push(this.myTileInCombeData);
		this.myTileInCombeData = new global::TileInCombeData();
		this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
		// The copy starts half a tile plus one joint along x, (20 + 2, 0) = (22, 0) for the
		// example. It is turned 180 degrees, so a turned layout gives it R = 270.
		this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2((this.myTileInMenuData._iUser.size.x / 2f + shov), 0);
		this.myTileInCombeData._iUser.R = ((global::System.Single)180f);
		this.myTileInCombeData._iUser.tile_in_ListUseTile = tileIndex;
		this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
			new global::UnityEngine.Vector2(periodX, periodXy),
			new global::UnityEngine.Vector2(periodYx, periodY)};
		if (s_u == 1) {
			this.myTileInCombeData._iUser._vector = new global::UnityEngine.Vector2[] {
				new global::UnityEngine.Vector2(periodY, periodYx),
				new global::UnityEngine.Vector2(periodXy, periodX)};
			this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90f);
			// When turned, start is set directly rather than rotated from the unturned value:
			// (size.y + shov, size.x / 2 + shov), which is (20 + 2, 20 + 2) = (22, 22) for the
			// example tile.
			this.myTileInCombeData._iUser.start = new global::UnityEngine.Vector2((this.myTileInMenuData._iUser.size.y + shov), (this.myTileInMenuData._iUser.size.x / 2f + shov));
		}
		// Both placements serialize the same tile's texture and name, since the layout uses a
		// single tile.
		this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)0)]) + "*") + this.myTileInCombeData._iUser._vector[((global::System.Int32)1)]) + "*") + this.myTileInMenuData._iUser.tex.name) + "*") + this.myTileInMenuData._iUser.name);
		this.myCombeData._iUser.list_Combe.push(this.myTileInCombeData);
	}
}
