public partial class _core : UnityEngine.MonoBehaviour {
	/* function */
	public virtual void create_Combe0_2_3 (int s_u, int active_plitka1, int active_plitka2, float shov)  {
		((_core)this).active_Combe = "0_2_3";
		((_core)this).myCombeData = new CombeData();
		((_core)this).myTileInMenuData = new TileInMenuData();
		((_core)this).myTileInMenuData = (TileInMenuData)((_core)this).mainObject.MenuTile[active_plitka1]; 
		// create_Combe0_2_3 replaces myCombeData with a new, empty one and pushes two pieces onto
		// its list_Combe. The first is tile_1 at the origin and the second is tile_2 shifted along
		// x. Both pieces carry the same pair of repeat vectors, so the two tiles repeat together
		// as one unit. The int returned by add_ListUseTile is stored later as tile_in_ListUseTile,
		// which ties each piece back to its used-tile entry.
		int tile_1 = this.add_ListUseTile(this.myTileInMenuData); 
		// The second menu tile lives only in this local. The first is held in the shared field
		// myTileInMenuData, and both piece blocks below read their sizes from these two
		// references.
		TileInMenuData myTileInMenuData2 = (TileInMenuData)((_core)this).mainObject.MenuTile[active_plitka2]; 
		// Each of the two tiles is passed to add_ListUseTile once, in this order, before any piece
		// is built.
		int tile_2 = this.add_ListUseTile(myTileInMenuData2); 
		// Both tiles must have the same size.y, because one row height e_1 is shared by both. On a
		// mismatch only gl_MSG is set; there is no return, so both pieces are still built and
		// pushed.
		if (((_core)this).myTileInMenuData._iUser.size.y != myTileInMenuData2._iUser.size.y) 
		{
			((_core)this).mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nШирина плитки, для этого способа укладки\nдолжна быть - ОДИНАКОВОЙ!";
		} 
		
		((_core)this).myTileInListTipData = new TileInListTipData();
		((_core)this).myTileInListTipData = (TileInListTipData)((_core)this).mainObject.listTip[0]; 
		((_core)this).myTileInCombeData = new TileInCombeData();
		((_core)this).myTileInCombeData._iUser.TileInListTip = ((_core)this).myTileInListTipData; 
		((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2((float)0, (float)0);
		((_core)this).myTileInCombeData._iUser.R = (int)0; 
		((_core)this).myTileInCombeData._iUser.tile_in_ListUseTile = (int)tile_1; 
		((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2((((_core)this).myTileInMenuData._iUser.size.x) + (shov) + (myTileInMenuData2._iUser.size.x) + (shov), (float)0), new UnityEngine.Vector2((float)0, (((_core)this).myTileInMenuData._iUser.size.y) + (shov))}; 
		// a_1 is the step to the next repeat along x: both tile lengths plus a seam after each.
		// With size.x 30 and 20 and shov 0.5, a_1 = 30 + 0.5 + 20 + 0.5 = 51.
		var a_1 = ((((_core)this).myTileInMenuData._iUser.size.x) + (shov) + (myTileInMenuData2._iUser.size.x) + (shov)); 
		// b_1 and c_1 are the zero components, so the unturned vectors are (a_1, 0) and (0, e_1).
		// Because of this, only one step moves in x and the other only in y.
		var b_1 = ((float)0); 
		var c_1 = ((float)0); 
		// e_1 is the row step: the first tile's size.y plus one seam. For example, 10 + 0.5 =
		// 10.5. The second tile's size.y is not used here, which is why the width check above
		// compares the two.
		var e_1 = ((((_core)this).myTileInMenuData._iUser.size.y) + (shov)); 
		((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(a_1, b_1), new UnityEngine.Vector2(c_1, e_1)}; 
		// Only s_u equal to 1 turns the layout; any other value keeps it unturned. Turning swaps
		// the steps to (e_1, 0) and (0, a_1), for example (10.5, 0) and (0, 51), and adds 90 to R.
		if (s_u == (int)1) 
		{
			((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(e_1, c_1), new UnityEngine.Vector2(b_1, a_1)}; 
			((_core)this).myTileInCombeData._iUser.R = ((_core)this).myTileInCombeData._iUser.R + 90f; 
		} 
		
		((_core)this).myTileInCombeData._iUser.serializator_combe = ((_core)this).myTileInListTipData._iUser.tip + "*" + ((_core)this).myTileInCombeData._iUser.R + "*" + ((_core)this).myTileInCombeData._iUser.start + "*" + ((_core)this).myTileInCombeData._iUser._vector[0] + "*" + ((_core)this).myTileInCombeData._iUser._vector[1] + "*" + ((UnityEngine.Object)((_core)this).myTileInMenuData._iUser.tex).name + "*" + ((_core)this).myTileInMenuData._iUser.name; 
		((_core)this).myCombeData._iUser.list_Combe.Push((object)((_core)this).myTileInCombeData); 
		((_core)this).myTileInCombeData = new TileInCombeData();
		((_core)this).myTileInCombeData._iUser.TileInListTip = ((_core)this).myTileInListTipData; 
		((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2(((_core)this).myTileInMenuData._iUser.size.x / 2 + (shov) + (myTileInMenuData2._iUser.size.x / 2), (float)0);
		((_core)this).myTileInCombeData._iUser.R = (int)0; 
		((_core)this).myTileInCombeData._iUser.tile_in_ListUseTile = (int)tile_2; 
		((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(a_1, b_1), new UnityEngine.Vector2(c_1, e_1)}; 
		// The second piece starts at half of each tile's length plus one seam: 15 + 0.5 + 10 =
		// 25.5 on x in the example. When turned, the same offset moves to y, giving (0, 25.5),
		// matching the swapped vectors.
		if (s_u == (int)1) 
		{
			((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(e_1, c_1), new UnityEngine.Vector2(b_1, a_1)}; 
			((_core)this).myTileInCombeData._iUser.R = ((_core)this).myTileInCombeData._iUser.R + 90f; 
			((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2((float)0, ((_core)this).myTileInMenuData._iUser.size.x / 2 + (shov) + (myTileInMenuData2._iUser.size.x / 2)); 
		} 
		
		((_core)this).myTileInCombeData._iUser.serializator_combe = ((_core)this).myTileInListTipData._iUser.tip + "*" + ((_core)this).myTileInCombeData._iUser.R + "*" + ((_core)this).myTileInCombeData._iUser.start + "*" + ((_core)this).myTileInCombeData._iUser._vector[0] + "*" + ((_core)this).myTileInCombeData._iUser._vector[1] + "*" + ((UnityEngine.Object)myTileInMenuData2._iUser.tex).name + "*" + myTileInMenuData2._iUser.name; 
		((_core)this).myCombeData._iUser.list_Combe.Push((object)((_core)this).myTileInCombeData); 
	}
	
	/// <summary>
	/// create_Combe0_2_5 builds five pieces in a fresh myCombeData. Four are copies of tile_1 at R
	/// 0, 90, 180 and 270, each at its own start, and the fifth is tile_2 at R 0. All five share
	/// one square repeat of side a_2. Every start is computed only from the first tile's size and
	/// shov.
	/// </summary>
	public virtual void create_Combe0_2_5 (int s_u, int active_plitka1, int active_plitka2, float shov)  {
		((_core)this).active_Combe = "0_2_5";
		((_core)this).myCombeData = new CombeData();
		((_core)this).myTileInMenuData = new TileInMenuData();
		((_core)this).myTileInMenuData = (TileInMenuData)((_core)this).mainObject.MenuTile[active_plitka1]; 
		// As in the other builders, both tiles are passed to add_ListUseTile here, before the
		// square check below.
		int tile_1 = this.add_ListUseTile(this.myTileInMenuData); 
		TileInMenuData myTileInMenuData2 = (TileInMenuData)((_core)this).mainObject.MenuTile[active_plitka2]; 
		int tile_2 = this.add_ListUseTile(myTileInMenuData2); 
		// The second tile must be square (size.x equal to size.y), otherwise the layout is
		// refused.
		if (myTileInMenuData2._iUser.size.y != myTileInMenuData2._iUser.size.x) 
		{
			((_core)this).mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nДля этого способа укладки, вторая плитка\nдолжна иметь соотношение сторон 1:1!";
			// Returning here leaves active_Combe set to "0_2_5" and myCombeData as the new empty
			// instance with no pieces. Both tiles have already gone through add_ListUseTile.
			return;
		} 
		
		((_core)this).myTileInListTipData = new TileInListTipData();
		((_core)this).myTileInListTipData = (TileInListTipData)((_core)this).mainObject.listTip[0]; 
		// a_2 is the first tile's length plus its width plus four seams. With size 30 × 10 and
		// shov 0.5, a_2 = 30 + 10 + 2 = 42.
		var a_2 = ((((_core)this).myTileInMenuData._iUser.size.x) + (((_core)this).myTileInMenuData._iUser.size.y) + (shov * (float)4)); 
		// b_2 and c_2 are zero, so the unturned steps are (42, 0) and (0, 42) in the example.
		var b_2 = ((float)0); 
		var c_2 = ((float)0); 
		// d is computed the same way as a_2, so the repeat cell is always square, 42 × 42 in the
		// example.
		var d = ((((_core)this).myTileInMenuData._iUser.size.x) + (((_core)this).myTileInMenuData._iUser.size.y) + (shov * (float)4)); 
		((_core)this).myTileInCombeData = new TileInCombeData();
		((_core)this).myTileInCombeData._iUser.TileInListTip = ((_core)this).myTileInListTipData; 
		((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2((float)0, (float)0);
		((_core)this).myTileInCombeData._iUser.R = (int)0; 
		((_core)this).myTileInCombeData._iUser.tile_in_ListUseTile = (int)tile_1; 
		((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(a_2, b_2), new UnityEngine.Vector2(c_2, d)}; 
		// Turning puts (0, a_2) first and (d, 0) second. Since a_2 equals d, this is the same
		// square lattice with the two steps listed in the other order. This differs from the
		// component swap used in create_Combe0_2_3.
		if (s_u == (int)1) 
		{
			((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(b_2, a_2), new UnityEngine.Vector2(d, c_2)}; 
			((_core)this).myTileInCombeData._iUser.R = ((_core)this).myTileInCombeData._iUser.R + 90f; 
		} 
		
		((_core)this).myTileInCombeData._iUser.serializator_combe = ((_core)this).myTileInListTipData._iUser.tip + "*" + ((_core)this).myTileInCombeData._iUser.R + "*" + ((_core)this).myTileInCombeData._iUser.start + "*" + ((_core)this).myTileInCombeData._iUser._vector[0] + "*" + ((_core)this).myTileInCombeData._iUser._vector[1] + "*" + ((UnityEngine.Object)((_core)this).myTileInMenuData._iUser.tex).name + "*" + ((_core)this).myTileInMenuData._iUser.name; 
		((_core)this).myCombeData._iUser.list_Combe.Push((object)((_core)this).myTileInCombeData); 
		((_core)this).myTileInCombeData = new TileInCombeData();
		((_core)this).myTileInCombeData._iUser.TileInListTip = ((_core)this).myTileInListTipData; 
		((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2(((_core)this).myTileInMenuData._iUser.size.x / 2 + ((_core)this).myTileInMenuData._iUser.size.y / 2 + (shov * (float)1), ((_core)this).myTileInMenuData._iUser.size.y / 2 - ((_core)this).myTileInMenuData._iUser.size.x / 2 + (shov * (float)0));
		((_core)this).myTileInCombeData._iUser.R = 90f; 
		((_core)this).myTileInCombeData._iUser.tile_in_ListUseTile = (int)tile_1; 
		((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(a_2, b_2), new UnityEngine.Vector2(c_2, d)}; 
		// In the turned layout, here and in the following blocks, the start turns with the tile:
		// (x, y) becomes (-y, x).
		if (s_u == (int)1) 
		{
			((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(b_2, a_2), new UnityEngine.Vector2(d, c_2)}; 
			((_core)this).myTileInCombeData._iUser.R = ((_core)this).myTileInCombeData._iUser.R + 90f; 
			((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2(-((_core)this).myTileInCombeData._iUser.start.y, ((_core)this).myTileInCombeData._iUser.start.x);
		} 
		
		((_core)this).myTileInCombeData._iUser.serializator_combe = ((_core)this).myTileInListTipData._iUser.tip + "*" + ((_core)this).myTileInCombeData._iUser.R + "*" + ((_core)this).myTileInCombeData._iUser.start + "*" + ((_core)this).myTileInCombeData._iUser._vector[0] + "*" + ((_core)this).myTileInCombeData._iUser._vector[1] + "*" + ((UnityEngine.Object)((_core)this).myTileInMenuData._iUser.tex).name + "*" + ((_core)this).myTileInMenuData._iUser.name; 
		((_core)this).myCombeData._iUser.list_Combe.Push((object)((_core)this).myTileInCombeData); 
		((_core)this).myTileInCombeData = new TileInCombeData();
		((_core)this).myTileInCombeData._iUser.TileInListTip = ((_core)this).myTileInListTipData; 
		((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2(((_core)this).myTileInMenuData._iUser.size.y + (shov * (float)1), -((_core)this).myTileInMenuData._iUser.size.x - (shov * (float)2));
		((_core)this).myTileInCombeData._iUser.R = 180f; 
		((_core)this).myTileInCombeData._iUser.tile_in_ListUseTile = (int)tile_1; 
		((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(a_2, b_2), new UnityEngine.Vector2(c_2, d)}; 
		// The third copy of tile_1 has R 180 and starts at (size.y + shov, -size.x - 2·shov). In
		// the example that is (10.5, -31); turned, it becomes (31, 10.5) with R 270.
		if (s_u == (int)1) 
		{
			((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(b_2, a_2), new UnityEngine.Vector2(d, c_2)}; 
			((_core)this).myTileInCombeData._iUser.R = ((_core)this).myTileInCombeData._iUser.R + 90f; 
			((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2(-((_core)this).myTileInCombeData._iUser.start.y, ((_core)this).myTileInCombeData._iUser.start.x);
		} 
		
		((_core)this).myTileInCombeData._iUser.serializator_combe = ((_core)this).myTileInListTipData._iUser.tip + "*" + ((_core)this).myTileInCombeData._iUser.R + "*" + ((_core)this).myTileInCombeData._iUser.start + "*" + ((_core)this).myTileInCombeData._iUser._vector[0] + "*" + ((_core)this).myTileInCombeData._iUser._vector[1] + "*" + ((UnityEngine.Object)((_core)this).myTileInMenuData._iUser.tex).name + "*" + ((_core)this).myTileInMenuData._iUser.name; 
		((_core)this).myCombeData._iUser.list_Combe.Push((object)((_core)this).myTileInCombeData); 
		((_core)this).myTileInCombeData = new TileInCombeData();
		((_core)this).myTileInCombeData._iUser.TileInListTip = ((_core)this).myTileInListTipData; 
		((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2(-((_core)this).myTileInMenuData._iUser.size.x / 2 + ((_core)this).myTileInMenuData._iUser.size.y / 2 - (shov * (float)1), -((_core)this).myTileInMenuData._iUser.size.y / 2 - ((_core)this).myTileInMenuData._iUser.size.x / 2 - (shov * (float)2));
		((_core)this).myTileInCombeData._iUser.R = 270f; 
		((_core)this).myTileInCombeData._iUser.tile_in_ListUseTile = (int)tile_1; 
		((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(a_2, b_2), new UnityEngine.Vector2(c_2, d)}; 
		// The fourth copy of tile_1 has R 270 and starts at (-x/2 + y/2 - shov, -y/2 - x/2 -
		// 2·shov). In the example that is (-15 + 5 - 0.5, -5 - 15 - 1) = (-10.5, -21).
		if (s_u == (int)1) 
		{
			((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(b_2, a_2), new UnityEngine.Vector2(d, c_2)}; 
			((_core)this).myTileInCombeData._iUser.R = ((_core)this).myTileInCombeData._iUser.R + 90f; 
			((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2(-((_core)this).myTileInCombeData._iUser.start.y, ((_core)this).myTileInCombeData._iUser.start.x);
		} 
		
		((_core)this).myTileInCombeData._iUser.serializator_combe = ((_core)this).myTileInListTipData._iUser.tip + "*" + ((_core)this).myTileInCombeData._iUser.R + "*" + ((_core)this).myTileInCombeData._iUser.start + "*" + ((_core)this).myTileInCombeData._iUser._vector[0] + "*" + ((_core)this).myTileInCombeData._iUser._vector[1] + "*" + ((UnityEngine.Object)((_core)this).myTileInMenuData._iUser.tex).name + "*" + ((_core)this).myTileInMenuData._iUser.name; 
		((_core)this).myCombeData._iUser.list_Combe.Push((object)((_core)this).myTileInCombeData); 
		((_core)this).myTileInCombeData = new TileInCombeData();
		((_core)this).myTileInCombeData._iUser.TileInListTip = ((_core)this).myTileInListTipData; 
		((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2(-((_core)this).myTileInMenuData._iUser.size.x / 2 + (((_core)this).myTileInMenuData._iUser.size.x + ((_core)this).myTileInMenuData._iUser.size.y) / 2 - (shov * (float)1), ((_core)this).myTileInMenuData._iUser.size.y / 2 - (((_core)this).myTileInMenuData._iUser.size.x + ((_core)this).myTileInMenuData._iUser.size.y) / 2 - (shov * (float)1));
		((_core)this).myTileInCombeData._iUser.R = (int)0; 
		((_core)this).myTileInCombeData._iUser.tile_in_ListUseTile = (int)tile_2; 
		((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(a_2, b_2), new UnityEngine.Vector2(c_2, d)}; 
		// The fifth piece is the square tile_2 at R 0. Its start is (-x/2 + (x+y)/2 - shov, y/2 -
		// (x+y)/2 - shov), using only the first tile's size: (4.5, -15.5) in the example. Its
		// serialized string takes the texture and name from myTileInMenuData2, not from the first
		// tile.
		if (s_u == (int)1) 
		{
			((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(b_2, a_2), new UnityEngine.Vector2(d, c_2)}; 
			((_core)this).myTileInCombeData._iUser.R = ((_core)this).myTileInCombeData._iUser.R + 90f; 
			((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2(-((_core)this).myTileInCombeData._iUser.start.y, ((_core)this).myTileInCombeData._iUser.start.x);
		} 
		
		((_core)this).myTileInCombeData._iUser.serializator_combe = ((_core)this).myTileInListTipData._iUser.tip + "*" + ((_core)this).myTileInCombeData._iUser.R + "*" + ((_core)this).myTileInCombeData._iUser.start + "*" + ((_core)this).myTileInCombeData._iUser._vector[0] + "*" + ((_core)this).myTileInCombeData._iUser._vector[1] + "*" + ((UnityEngine.Object)myTileInMenuData2._iUser.tex).name + "*" + myTileInMenuData2._iUser.name; 
		((_core)this).myCombeData._iUser.list_Combe.Push((object)((_core)this).myTileInCombeData); 
	}
	
	/// <summary>
	/// create_Combe11_1_0 uses one menu tile and pushes two pieces of it onto a new myCombeData,
	/// both at R 0 (or both at 90 when turned). The second piece sits at half of each repeat step
	/// from the first, so the pattern repeats with two copies per cell.
	/// </summary>
	public virtual void create_Combe11_1_0 (int s_u, int active_plitka, float shov)  {
		((_core)this).active_Combe = "11_1_0";
		((_core)this).myCombeData = new CombeData();
		((_core)this).myTileInMenuData = new TileInMenuData();
		((_core)this).myTileInMenuData = (TileInMenuData)((_core)this).mainObject.MenuTile[active_plitka]; 
		// The same tile index goes into both pieces' tile_in_ListUseTile, since only one tile is
		// registered.
		int tile = this.add_ListUseTile(this.myTileInMenuData); 
		((_core)this).myTileInListTipData = new TileInListTipData();
		((_core)this).myTileInListTipData = (TileInListTipData)((_core)this).mainObject.listTip[0]; 
		((_core)this).myTileInCombeData = new TileInCombeData();
		((_core)this).myTileInCombeData._iUser.TileInListTip = ((_core)this).myTileInListTipData; 
		((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2((float)0, (float)0);
		((_core)this).myTileInCombeData._iUser.R = (int)0; 
		((_core)this).myTileInCombeData._iUser.tile_in_ListUseTile = (int)tile; 
		((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2((((_core)this).myTileInMenuData._iUser.size.x) + (shov), (float)0), new UnityEngine.Vector2((float)0, ((float)2) * ((_core)this).myTileInMenuData._iUser.size.y + ((float)2) * (shov))}; 
		// a_3 is one tile length plus one seam. The vectors built from a_3 and d_1 replace those
		// assigned just above, so the final steps are (size.x + shov, 0) and (0, size.y + shov).
		var a_3 = ((((_core)this).myTileInMenuData._iUser.size.x) + (shov)); 
		var b_3 = ((float)0); 
		var c_3 = ((float)0); 
		// d_1 is one tile width plus one seam. With size 20 × 10 and shov 1, a_3 = 21 and d_1 =
		// 11.
		var d_1 = ((((_core)this).myTileInMenuData._iUser.size.y) + (shov)); 
		((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(a_3, b_3), new UnityEngine.Vector2(c_3, d_1)}; 
		// Only s_u equal to 1 turns the layout. The steps become (d_1, 0) and (0, a_3), for
		// example (11, 0) and (0, 21), and R goes to 90. The second piece then starts at half of
		// these: (10.5, 5.5) turned becomes (-5.5, 10.5).
		if (s_u == (int)1) 
		{
			((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(d_1, c_3), new UnityEngine.Vector2(b_3, a_3)}; 
			((_core)this).myTileInCombeData._iUser.R = ((_core)this).myTileInCombeData._iUser.R + 90f; 
		} 
		
		((_core)this).myTileInCombeData._iUser.serializator_combe = ((_core)this).myTileInListTipData._iUser.tip + "*" + ((_core)this).myTileInCombeData._iUser.R + "*" + ((_core)this).myTileInCombeData._iUser.start + "*" + ((_core)this).myTileInCombeData._iUser._vector[0] + "*" + ((_core)this).myTileInCombeData._iUser._vector[1] + "*" + ((UnityEngine.Object)((_core)this).myTileInMenuData._iUser.tex).name + "*" + ((_core)this).myTileInMenuData._iUser.name; 
		((_core)this).myCombeData._iUser.list_Combe.Push((object)((_core)this).myTileInCombeData); 
		((_core)this).myTileInCombeData = new TileInCombeData();
		((_core)this).myTileInCombeData._iUser.TileInListTip = ((_core)this).myTileInListTipData; 
		((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2(((_core)this).myTileInMenuData._iUser.size.x / 2 + shov / 2, ((_core)this).myTileInMenuData._iUser.size.y / 2 + shov / 2);
		((_core)this).myTileInCombeData._iUser.R = (int)0; 
		((_core)this).myTileInCombeData._iUser.tile_in_ListUseTile = (int)tile; 
		((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(a_3, b_3), new UnityEngine.Vector2(c_3, d_1)}; 
		// When turned, the second copy's start turns with the tile: (x, y) becomes (-y, x).
		if (s_u == (int)1) 
		{
			((_core)this).myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{ new UnityEngine.Vector2(d_1, c_3), new UnityEngine.Vector2(b_3, a_3)}; 
			((_core)this).myTileInCombeData._iUser.R = ((_core)this).myTileInCombeData._iUser.R + 90f; 
			((_core)this).myTileInCombeData._iUser.start = new UnityEngine.Vector2(-((_core)this).myTileInCombeData._iUser.start.y, ((_core)this).myTileInCombeData._iUser.start.x);
		} 
		
		((_core)this).myTileInCombeData._iUser.serializator_combe = ((_core)this).myTileInListTipData._iUser.tip + "*" + ((_core)this).myTileInCombeData._iUser.R + "*" + ((_core)this).myTileInCombeData._iUser.start + "*" + ((_core)this).myTileInCombeData._iUser._vector[0] + "*" + ((_core)this).myTileInCombeData._iUser._vector[1] + "*" + ((UnityEngine.Object)((_core)this).myTileInMenuData._iUser.tex).name + "*" + ((_core)this).myTileInMenuData._iUser.name; 
		((_core)this).myCombeData._iUser.list_Combe.Push((object)((_core)this).myTileInCombeData); 
	}
	
}
