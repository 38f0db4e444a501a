/*
 * Builds family-11 tile layouts from tiles chosen in the main object's menu, in three forms: two
 * copies of one tile tilted by -alfa and +alfa, and three tiles turned 0, 60 and 120 degrees from
 * either one tile or two tiles of equal size. Each method replaces the shared fields active_Combe,
 * myCombeData, myTileInMenuData, myTileInListTipData and myTileInCombeData, reads a menu tile and
 * the first listTip entry, and registers the tile through add_ListUseTile. For every placed tile
 * it fills start, R and the two vectors in _vector. When s_u is 1 the whole layout gets a quarter
 * turn before each tile's values are joined with '*' into serializator_combe and pushed onto
 * myCombeData's list_Combe.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class _core : MonoBehaviour
{

    /// <summary>
    /// Places two copies of one menu tile, tilted by -alfa and +alfa, where alfa is the angle of
    /// the tile's diagonal measured from its height. s_u equal to 1 turns the layout a quarter
    /// turn; any other value leaves it as computed.
    /// </summary>
    public virtual void create_Combe11_1_1( int s_u,  int active_plitka,  float shov)
    {
        active_Combe = "11_1_1";
        // A fresh CombeData replaces the previous one, so the tiles pushed below go into this new
        // instance and not into an earlier layout.
        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        // MenuTile entries are untyped. When an entry is not already a TileInMenuData, Boo's
        // RuntimeServices.Coerce converts it, and the cast that follows throws if the result still
        // has another type.
        object menuTile = mainObject.MenuTile[active_plitka];
        if (!(menuTile is TileInMenuData)) menuTile = RuntimeServices.Coerce(menuTile, typeof(TileInMenuData));
        myTileInMenuData = (TileInMenuData)menuTile;
        // add_ListUseTile returns an index, and both tiles of this layout store it in
        // tile_in_ListUseTile.
        int tile_in_ListUseTile = add_ListUseTile(myTileInMenuData);
        myTileInListTipData = new TileInListTipData();
        // The tip always comes from the first listTip entry, whatever tile is chosen.
        object tipEntry = mainObject.listTip[0];
        if (!(tipEntry is TileInListTipData)) tipEntry = RuntimeServices.Coerce(tipEntry, typeof(TileInListTipData));
        myTileInListTipData = (TileInListTipData)tipEntry;
        // alfa is atan(x / y) converted to degrees. For a square tile it is 45; for a tile 2 wide
        // and 1 high it is about 63.4.
        float alfa = Mathf.Atan(myTileInMenuData._iUser.size.x/myTileInMenuData._iUser.size.y)*180/3.14159265358979f;
        // ras and ras2 are the x parts of the half-height vector (0, y/2) after rotate is applied
        // with -alfa and with +alfa. Their difference sets how far the second tile sits from the
        // first.
        float ras = rotate(new UnityEngine.Vector2(0f, myTileInMenuData._iUser.size.y/2f), -alfa).x;
        float ras2 = rotate(new UnityEngine.Vector2(0f, myTileInMenuData._iUser.size.y/2f), alfa).x;
        // ras3 is half the tile diagonal, about 0.707 for a 1 by 1 tile. Plus one joint width it
        // becomes ff, the second vector's length.
        float ras3 = Mathf.Sqrt(Mathf.Pow(myTileInMenuData._iUser.size.x, 2) + Mathf.Pow(myTileInMenuData._iUser.size.y, 2))/2f;

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
            // The first tile sits at the origin. The quarter turn maps (0, 0) to itself, so this
            // tile needs no start adjustment when s_u is 1.
            myTileInCombeData._iUser.start = new UnityEngine.Vector2(0f, 0f);
            myTileInCombeData._iUser.R = -alfa;
            myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
            myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(myTileInMenuData._iUser.size.x + shov, 0f), new UnityEngine.Vector2(0f, 2*myTileInMenuData._iUser.size.y+2*shov)};

            // cc equals exactly twice the second tile's start x (ras - ras2 + shov). dd and ee are
            // zero, so the unturned vectors are (cc, 0) and (0, ff).
            float cc = ((float)ras - (float)ras2)*2 + 2*shov;
            float dd = 0;
            float ee = 0;
            float ff = ras3 + shov;
            myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)cc, (float)dd), new UnityEngine.Vector2((float)ee, (float)ff)};

            // For s_u 1 the lengths trade axes: (cc, 0) and (0, ff) become (ff, 0) and (0, cc).
            if (s_u==1)
               myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ff, (float)ee), new UnityEngine.Vector2((float)dd, (float)cc)};
            // R gains 90 degrees as part of the same turn.
            if (s_u==1)
               myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;

            // Built after the s_u adjustments, so the string records the turned R, start and
            // vectors. The fields are tip, R, start, both vectors, texture name and tile name, in
            // that order and joined by '*'.
            myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip
            	+ "*" + myTileInCombeData._iUser.R
            	+ "*" + myTileInCombeData._iUser.start
            	+ "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1]
            	+ "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        // Tiles are pushed in placement order. The second tile below reuses the same tip, menu
        // tile and list index.
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
            // The second tile is shifted along x by ras - ras2 plus one joint and tilted the other
            // way, by +alfa.
            myTileInCombeData._iUser.start = new UnityEngine.Vector2((float)ras - (float)ras2 + shov, 0f);
            myTileInCombeData._iUser.R = alfa;
            myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
            // Both tiles use the same two vectors, so they repeat on one common grid.
            myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)cc, (float)dd), new UnityEngine.Vector2((float)ee, (float)ff)};
            if (s_u==1)
               myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ff, (float)ee), new UnityEngine.Vector2((float)dd, (float)cc)};
            if (s_u==1)
               myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            // When turned, the start turns with the tile: (x, y) becomes (-y, x).
            if (s_u==1)
               myTileInCombeData._iUser.start = new UnityEngine.Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);

            myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip
            	+ "*" + myTileInCombeData._iUser.R
            	+ "*" + myTileInCombeData._iUser.start
            	+ "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1]
            	+ "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
    }

    /// <summary>
    /// Places three copies of one menu tile with R 0, 60 and 120. Their start points come from one
    /// offset passed through rotate at angles 120 degrees apart, and the offset chosen depends on
    /// whether the tile is wider than it is high.
    /// </summary>
    public virtual void create_Combe11_1_2( int s_u,  int active_plitka,  float shov)
    {
        active_Combe = "11_1_2";
        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        object menuTile = mainObject.MenuTile[active_plitka];
        if (!(menuTile is TileInMenuData)) menuTile = RuntimeServices.Coerce(menuTile, typeof(TileInMenuData));
        myTileInMenuData = (TileInMenuData)menuTile;
        int tile_in_ListUseTile = add_ListUseTile(myTileInMenuData);
        myTileInListTipData = new TileInListTipData();
        object tipEntry = mainObject.listTip[0];
        if (!(tipEntry is TileInListTipData)) tipEntry = RuntimeServices.Coerce(tipEntry, typeof(TileInListTipData));
        myTileInListTipData = (TileInListTipData)tipEntry;
        // ras_us is half the tile diagonal, sqrt((x*x + y*y) / 4). For a tile 1 wide and 2 high it
        // is about 1.118.
        float ras_us = Mathf.Sqrt((myTileInMenuData._iUser.size.x*myTileInMenuData._iUser.size.x + myTileInMenuData._iUser.size.y*myTileInMenuData._iUser.size.y)/4f);
            // These are the defaults for a tile no wider than high, squares included. For x 1, y 2
            // and shov 0, ov1 is (1.618, 1) and ov2 is (1.618, -1).
            float ov1_x = ras_us + myTileInMenuData._iUser.size.x/2f + 2*shov;
            float ov1_y =  myTileInMenuData._iUser.size.y/2f + 1*shov;
            float ov2_x = ras_us + myTileInMenuData._iUser.size.x/2f + 2*shov;
            float ov2_y = -myTileInMenuData._iUser.size.y/2f - 1*shov;
        // Only a strictly wider tile switches to other vectors. For x 2, y 1 and shov 0, ov1
        // becomes (2, 0) and ov2 becomes (1, 1.618).
        if (myTileInMenuData._iUser.size.x>myTileInMenuData._iUser.size.y) {
           ov1_x = myTileInMenuData._iUser.size.x + 2 *shov;
           ov1_y = 0f *shov;
           ov2_x = myTileInMenuData._iUser.size.x/2f + 1*shov;
           ov2_y =  ras_us + myTileInMenuData._iUser.size.y/2f + 2*shov;
        }
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
            // For a wider tile the offset is half the height plus half a joint, rotated by -90.
            // Otherwise it is minus half the width minus half a joint, rotated by 0. The later
            // tiles step each angle by -120.
            if (myTileInMenuData._iUser.size.x>myTileInMenuData._iUser.size.y)
               myTileInCombeData._iUser.start = rotate(new UnityEngine.Vector2(myTileInMenuData._iUser.size.y/2f + shov/2f, 0f), -90f);
            else
               myTileInCombeData._iUser.start = rotate(new UnityEngine.Vector2(-myTileInMenuData._iUser.size.x/2f - shov/2f, 0f), 0f);
            myTileInCombeData._iUser.R = 0;
            myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
            myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(myTileInMenuData._iUser.size.x + shov, 0f), new UnityEngine.Vector2(0f, 2*myTileInMenuData._iUser.size.y+2*shov)};
            // _vector ends up as ov1 and ov2, and all three tiles share these vectors.
            myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ov1_x, (float)ov1_y), new UnityEngine.Vector2((float)ov2_x, (float)ov2_y)};
            // For s_u 1 each vector has its components swapped, and the two vectors also trade
            // order: (ov2_y, ov2_x) comes first, then (ov1_y, ov1_x).
            if (s_u==1)
               myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ov2_y, (float)ov2_x), new UnityEngine.Vector2((float)ov1_y, (float)ov1_x)};
            if (s_u==1)
               myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            if (s_u==1)
               myTileInCombeData._iUser.start = new UnityEngine.Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);

            myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip
            	+ "*" + myTileInCombeData._iUser.R
            	+ "*" + myTileInCombeData._iUser.start
            	+ "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1]
            	+ "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
            // The second tile uses start angle -210 for a wider tile and -120 otherwise.
            if (myTileInMenuData._iUser.size.x>myTileInMenuData._iUser.size.y)
               myTileInCombeData._iUser.start = rotate(new UnityEngine.Vector2(myTileInMenuData._iUser.size.y/2f + shov/2f, 0), -210f);
            else
               myTileInCombeData._iUser.start = rotate(new UnityEngine.Vector2(-myTileInMenuData._iUser.size.x/2f - shov/2f, 0f), -120f);
            // R advances by 60 per tile, while the start angle steps by -120.
            myTileInCombeData._iUser.R = 60;
            myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
            myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ov1_x, (float)ov1_y), new UnityEngine.Vector2((float)ov2_x, (float)ov2_y)};
            if (s_u==1)
               myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ov2_y, (float)ov2_x), new UnityEngine.Vector2((float)ov1_y, (float)ov1_x)};
            if (s_u==1)
               myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            // When turned, every start turns with the tile: (x, y) becomes (-y, x).
            if (s_u==1)
               myTileInCombeData._iUser.start = new UnityEngine.Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);

            myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip
            	+ "*" + myTileInCombeData._iUser.R
            	+ "*" + myTileInCombeData._iUser.start
            	+ "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1]
            	+ "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
            // The third tile's angles, -330 or -240, complete the three positions.
            if (myTileInMenuData._iUser.size.x>myTileInMenuData._iUser.size.y)
              myTileInCombeData._iUser.start = rotate(new UnityEngine.Vector2(myTileInMenuData._iUser.size.y/2f + shov/2f, 0), -330f);
            else
               myTileInCombeData._iUser.start = rotate(new UnityEngine.Vector2(-myTileInMenuData._iUser.size.x/2f - shov/2f, 0f), -240f);
            // With s_u 1 this R becomes 210.
            myTileInCombeData._iUser.R = 120;
            myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
            myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ov1_x, (float)ov1_y), new UnityEngine.Vector2((float)ov2_x, (float)ov2_y)};
            if (s_u==1)
               myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ov2_y, (float)ov2_x), new UnityEngine.Vector2((float)ov1_y, (float)ov1_x)};
            if (s_u==1)
               myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            if (s_u==1)
               myTileInCombeData._iUser.start = new UnityEngine.Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);

            myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip
            	+ "*" + myTileInCombeData._iUser.R
            	+ "*" + myTileInCombeData._iUser.start
            	+ "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1]
            	+ "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
    }

    /// <summary>
    /// Uses the same three-tile layout as create_Combe11_1_2, but the second and third tiles come
    /// from another menu tile, active_plitka2. The pair is accepted only when both sizes match
    /// exactly.
    /// </summary>
    public virtual void create_Combe11_2_0( int s_u,  int active_plitka,  int active_plitka2,  float shov)
    {
        active_Combe = "11_2_0";
        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        object menuTile = mainObject.MenuTile[active_plitka];
        if (!(menuTile is TileInMenuData)) menuTile = RuntimeServices.Coerce(menuTile, typeof(TileInMenuData));
        myTileInMenuData = (TileInMenuData)menuTile;
        // Both tiles are registered through add_ListUseTile before their sizes are compared, so
        // both calls have run even when the pair is rejected.
        int tile_in_ListUseTile = add_ListUseTile(myTileInMenuData);
        // menuTile2 goes through the same coerce-then-cast step as the first entry.
        object menuTile2 = mainObject.MenuTile[active_plitka2];
        if (!(menuTile2 is TileInMenuData)) menuTile2 = RuntimeServices.Coerce(menuTile2, typeof(TileInMenuData));
        TileInMenuData myTileInMenuData2 = (TileInMenuData)menuTile2;
        int tile_in_ListUseTile2 = add_ListUseTile(myTileInMenuData2);
        // On a size mismatch only gl_MSG is set, to a message that the tile sizes must be equal.
        // active_Combe and myCombeData were already replaced above, and no tile is pushed.
        if ((myTileInMenuData._iUser.size.x != myTileInMenuData2._iUser.size.x)||(myTileInMenuData._iUser.size.y != myTileInMenuData2._iUser.size.y)) {
           mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nДля этого способа укладки, размеры плиток\nдолжны быдь одинаковы!";
        } else {
        myTileInListTipData = new TileInListTipData();
        object tipEntry = mainObject.listTip[0];
        if (!(tipEntry is TileInListTipData)) tipEntry = RuntimeServices.Coerce(tipEntry, typeof(TileInListTipData));
        myTileInListTipData = (TileInListTipData)tipEntry;
        // The geometry uses only the first tile's size, which the check above makes equal to the
        // second tile's size.
        float ras_us = Mathf.Sqrt((myTileInMenuData._iUser.size.x*myTileInMenuData._iUser.size.x + myTileInMenuData._iUser.size.y*myTileInMenuData._iUser.size.y)/4f);
        float ov1_x = ras_us + myTileInMenuData._iUser.size.x/2f + 2*shov;
        float ov1_y =  myTileInMenuData._iUser.size.y/2f + 1*shov;
        float ov2_x = ras_us + myTileInMenuData._iUser.size.x/2f + 2*shov;
        float ov2_y =  -myTileInMenuData._iUser.size.y/2f - 1*shov;
        if (myTileInMenuData._iUser.size.x>myTileInMenuData._iUser.size.y) {
           ov1_x = myTileInMenuData._iUser.size.x + 2 *shov;
           ov1_y = 0f *shov;
           ov2_x = myTileInMenuData._iUser.size.x/2f + 1*shov;
           ov2_y = ras_us + myTileInMenuData._iUser.size.y/2f + 2*shov;
        }
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        if (myTileInMenuData._iUser.size.x>myTileInMenuData._iUser.size.y)
           myTileInCombeData._iUser.start = rotate(new UnityEngine.Vector2(myTileInMenuData._iUser.size.y/2f + shov/2f, 0f), -90f);
        else
           myTileInCombeData._iUser.start = rotate(new UnityEngine.Vector2(-myTileInMenuData._iUser.size.x/2f - shov/2f, 0f), 0f);
            myTileInCombeData._iUser.R = 0;
            myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile;
            myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2(myTileInMenuData._iUser.size.x + shov, 0), new UnityEngine.Vector2(0, 2*myTileInMenuData._iUser.size.y+2*shov)};
            myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ov1_x, (float)ov1_y), new UnityEngine.Vector2((float)ov2_x, (float)ov2_y)};
            if (s_u==1)
               myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ov2_y, (float)ov2_x), new UnityEngine.Vector2((float)ov1_y, (float)ov1_x)};
            if (s_u==1)
               myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            if (s_u==1)
               myTileInCombeData._iUser.start = new UnityEngine.Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);

            myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip
            	+ "*" + myTileInCombeData._iUser.R
            	+ "*" + myTileInCombeData._iUser.start
            	+ "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1]
            	+ "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        if (myTileInMenuData._iUser.size.x>myTileInMenuData._iUser.size.y)
           myTileInCombeData._iUser.start = rotate(new UnityEngine.Vector2(myTileInMenuData._iUser.size.y/2f + shov/2f, 0), -210f);
        else
           myTileInCombeData._iUser.start = rotate(new UnityEngine.Vector2(-myTileInMenuData._iUser.size.x/2f - shov/2f, 0f), -120f);
            myTileInCombeData._iUser.R = 60;
            // From this tile on, the second menu tile's list index is stored. The serialized
            // string also takes its texture name and its tile name.
            myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile2;
            myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ov1_x, (float)ov1_y), new UnityEngine.Vector2((float)ov2_x, (float)ov2_y)};
            if (s_u==1)
               myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ov2_y, (float)ov2_x), new UnityEngine.Vector2((float)ov1_y, (float)ov1_x)};
            if (s_u==1)
               myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            if (s_u==1)
               myTileInCombeData._iUser.start = new UnityEngine.Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);

            myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip
            	+ "*" + myTileInCombeData._iUser.R
            	+ "*" + myTileInCombeData._iUser.start
            	+ "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1]
            	+ "*" + myTileInMenuData2._iUser.tex.name + "*" + myTileInMenuData2._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
            if (myTileInMenuData._iUser.size.x>myTileInMenuData._iUser.size.y)
              myTileInCombeData._iUser.start = rotate(new UnityEngine.Vector2(myTileInMenuData._iUser.size.y/2f + shov/2f, 0), -330f);
            else
               myTileInCombeData._iUser.start = rotate(new UnityEngine.Vector2(-myTileInMenuData._iUser.size.x/2f - shov/2f, 0f), -240f);
            // The third tile also comes from the second menu tile. With s_u 1 its R becomes 210.
            myTileInCombeData._iUser.R = 120;
            myTileInCombeData._iUser.tile_in_ListUseTile = tile_in_ListUseTile2;
            myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ov1_x, (float)ov1_y), new UnityEngine.Vector2((float)ov2_x, (float)ov2_y)};
            if (s_u==1)
               myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)ov2_y, (float)ov2_x), new UnityEngine.Vector2((float)ov1_y, (float)ov1_x)};
            if (s_u==1)
               myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            if (s_u==1)
               myTileInCombeData._iUser.start = new UnityEngine.Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);

            myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip
            	+ "*" + myTileInCombeData._iUser.R
            	+ "*" + myTileInCombeData._iUser.start
            	+ "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1]
            	+ "*" + myTileInMenuData2._iUser.tex.name + "*" + myTileInMenuData2._iUser.name;
        // After this last push, list_Combe holds one tile of the first kind followed by two tiles
        // of the second kind.
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        }
    }
}
