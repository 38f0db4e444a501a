/*
 * Builds tile-layout patterns: each method fills a fresh CombeData with one entry per tile in the
 * repeating unit, giving the tile's start offset, its rotation R in degrees, its index from
 * add_ListUseTile and two step vectors in _vector. Sizes come from tiles looked up in
 * mainObject.MenuTile, the joint width is shov, and every entry uses mainObject.listTip[0] as its
 * tip. When s_u is 1, most methods swap the components of the step vectors and add 90 degrees to
 * R. Each entry gets a "*"-joined text record, built only after all its adjustments, and is then
 * pushed onto list_Combe. A failed size check sets mainObject.gl_MSG and returns early.
 */
using UnityEngine;

public partial class _core : MonoBehaviour {
    /// <summary>
    /// Makes a three-tile unit from one tile: one entry at the origin and two more turned a further
    /// 90 degrees, placed above and below the x axis at the same x.
    /// </summary>
    public virtual void create_Combe0_1_4(int s_u, int active_plitka, float shov) {
        active_Combe = "0_1_4";
        myCombeData = new CombeData();
        myTileInMenuData = (TileInMenuData)mainObject.MenuTile[active_plitka];
        // The tile is registered before the size check, so a rejected tile has already gone
        // through add_ListUseTile, and myCombeData is left with no entries.
        int tileIndex = add_ListUseTile(myTileInMenuData);
        // Passes only when one side is exactly half of the other, compared as floats with no
        // tolerance; a 10 by 20 or 20 by 10 tile passes, while 10 by 15 sets the message and
        // returns.
        if (myTileInMenuData._iUser.size.y != myTileInMenuData._iUser.size.x / 2f && myTileInMenuData._iUser.size.x != myTileInMenuData._iUser.size.y / 2f) {
            mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nДля этого способа укладки, плитка\nдолжна иметь соотношение сторон 1:2!";
            return;
        }
        float rotation = 0;
        myTileInListTipData = (TileInListTipData)mainObject.listTip[0];
        // period spans one long and one short side plus two joints; with a 10 by 20 tile and shov
        // 2 it is 10 + 20 + 4 = 34, and rowStep is 20 + 2 = 22.
        float period = myTileInMenuData._iUser.size.x + myTileInMenuData._iUser.size.y + 2f * shov;
        float offsetY = 0;
        float offsetX = 0;
        float rowStep = myTileInMenuData._iUser.size.y + 1f * shov;
        // For a tile wider than tall, every entry gets an extra 90 degrees and the row step uses
        // the width, so a 20 by 10 tile ends up with the same steps and offsets as a 10 by 20 one.
        if (!(myTileInMenuData._iUser.size.y >= myTileInMenuData._iUser.size.x)) {
            rotation = 90f;
            period = myTileInMenuData._iUser.size.y + myTileInMenuData._iUser.size.x + 2f * shov;
            offsetY = 0;
            offsetX = 0;
            rowStep = myTileInMenuData._iUser.size.x + 1f * shov;
        }

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new Vector2(0f, 0f);
        myTileInCombeData._iUser.R = 0 + rotation;
        myTileInCombeData._iUser.tile_in_ListUseTile = tileIndex;
        // Default layout: the first vector steps by period along x and the second by rowStep along
        // y; the offset values are zero in this method.
        myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(period, offsetY), new Vector2(offsetX, rowStep) };
        if (s_u == 1) {
            // Transposed layout: the components of each vector are swapped, so with the numbers
            // above the vectors become (22, 0) and (0, 34).
            myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(rowStep, offsetX), new Vector2(offsetY, period) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
        }
        // The record is tip, R, start, both vectors, texture name and tile name joined with "*" in
        // that order; it is built after the s_u branch so it holds the final rotation and vectors.
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // The second tile sits half of each side plus one joint to the right of the first, and a
        // quarter of the long side plus a quarter joint up; for 10 by 20 and shov 2 that is (5 +
        // 10 + 2, 5 + 0.5) = (17, 5.5).
        myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.x / 2f + myTileInMenuData._iUser.size.y / 2f + shov, myTileInMenuData._iUser.size.y / 4f + shov / 4f);
        // Here the long side is x, so the quarter offset uses x instead of y, giving the same (17,
        // 5.5) for a 20 by 10 tile.
        if (!(myTileInMenuData._iUser.size.y >= myTileInMenuData._iUser.size.x)) myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.x / 2f + myTileInMenuData._iUser.size.y / 2f + shov, myTileInMenuData._iUser.size.x / 4f + shov / 4f);
        myTileInCombeData._iUser.R = 90f + rotation;
        myTileInCombeData._iUser.tile_in_ListUseTile = tileIndex;
        myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(period, offsetY), new Vector2(offsetX, rowStep) };
        if (s_u == 1) {
            myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(rowStep, offsetX), new Vector2(offsetY, period) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
            // In the transposed layout the start turns with the tile: (x, y) becomes (-y, x).
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // The third tile mirrors the second below the x axis, giving (17, -5.5) for the same
        // example; under s_u 1 it turns to (5.5, 17).
        myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.x / 2f + myTileInMenuData._iUser.size.y / 2f + shov, -myTileInMenuData._iUser.size.y / 4f - shov / 4f);
        if (!(myTileInMenuData._iUser.size.y >= myTileInMenuData._iUser.size.x)) myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.x / 2f + myTileInMenuData._iUser.size.y / 2f + shov, -myTileInMenuData._iUser.size.x / 4f - shov / 4f);
        myTileInCombeData._iUser.R = 90f + rotation;
        myTileInCombeData._iUser.tile_in_ListUseTile = tileIndex;
        myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(period, offsetY), new Vector2(offsetX, rowStep) };
        if (s_u == 1) {
            myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(rowStep, offsetX), new Vector2(offsetY, period) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
    }

    /// <summary>
    /// Builds a two-tile unit from one tile with no size check; both entries keep the tile's own
    /// orientation unless s_u is 1. active_Combe is set to "0_1_5", and Debug.Log writes that label
    /// to the Unity console.
    /// </summary>
    public virtual void create_Combe0_1_51(int s_u, int active_plitka, float shov) {
        active_Combe = "0_1_5";
        Debug.Log("create_Combe0_1_5=");
        myCombeData = new CombeData();
        myTileInMenuData = (TileInMenuData)mainObject.MenuTile[active_plitka];
        int tileIndex = add_ListUseTile(myTileInMenuData);
        myTileInListTipData = (TileInListTipData)mainObject.listTip[0];

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new Vector2(0f, 0f);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = tileIndex;
        // period is one and a half tile widths plus two joints, and rowStep is one height plus a
        // joint; for a 20 by 10 tile with shov 2 that is 30 + 4 = 34 and 12.
        float period = 1.5f * myTileInMenuData._iUser.size.x + 2f * shov;
        float offsetY = 0;
        float offsetX = 0;
        float rowStep = myTileInMenuData._iUser.size.y + shov;
        myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(period, offsetY), new Vector2(offsetX, rowStep) };
        if (s_u == 1) {
            myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(rowStep, offsetX), new Vector2(offsetY, period) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
        }
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // The second tile is shifted three quarters of a width plus a joint to the right and half
        // a row up, (15 + 2, 5 + 1) = (17, 6) in the example.
        myTileInCombeData._iUser.start = new Vector2(0.75f * myTileInMenuData._iUser.size.x + shov, myTileInMenuData._iUser.size.y / 2f + shov / 2f);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = tileIndex;
        myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(period, offsetY), new Vector2(offsetX, rowStep) };
        if (s_u == 1) {
            myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(rowStep, offsetX), new Vector2(offsetY, period) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
            // Under s_u 1 the start is computed directly from the sizes as (y + shov, x / 2 +
            // shov), which is (12, 12) in the example.
            myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.y + shov, myTileInMenuData._iUser.size.x / 2f + shov);
        }
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
    }

    /// <summary>
    /// Combines two tiles, possibly of different sizes, into a two-entry unit, each registered
    /// through add_ListUseTile; no sizes are checked. myTileInMenuData holds the first tile and the
    /// local secondTile holds the second throughout.
    /// </summary>
    public virtual void create_Combe0_2_1(int s_u, int active_plitka1, int active_plitka2, float shov) {
        active_Combe = "0_2_1";
        myCombeData = new CombeData();
        myTileInMenuData = (TileInMenuData)mainObject.MenuTile[active_plitka1];
        int firstIndex = add_ListUseTile(myTileInMenuData);
        TileInMenuData secondTile = (TileInMenuData)mainObject.MenuTile[active_plitka2];
        int secondIndex = add_ListUseTile(secondTile);
        myTileInListTipData = (TileInListTipData)mainObject.listTip[0];

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new Vector2(0f, 0f);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = firstIndex;
        // The step vectors mix both tiles: the first is (first width + joint, second height +
        // joint) and the second is (second width + joint, minus first height minus joint). With a
        // 30 by 30 first tile, a 10 by 10 second tile and shov 2, they are (32, 12) and (12, -32).
        float stepX1 = myTileInMenuData._iUser.size.x + shov;
        float stepY1 = secondTile._iUser.size.y + shov;
        float stepX2 = secondTile._iUser.size.x + shov;
        float stepY2 = -myTileInMenuData._iUser.size.y - shov;
        myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(stepX1, stepY1), new Vector2(stepX2, stepY2) };
        if (s_u == 1) {
            // Under s_u 1 both vectors have their components swapped, giving (12, 32) and (-32,
            // 12) in that example.
            myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(stepY1, stepX1), new Vector2(stepY2, stepX2) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
        }
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // The second tile is placed to the left by half of each width plus a joint, with y raised
        // by half the height difference: (-15 - 2 - 5, 15 - 5) = (-22, 10) in the example.
        myTileInCombeData._iUser.start = new Vector2(-myTileInMenuData._iUser.size.x / 2f - shov - secondTile._iUser.size.x / 2f, myTileInMenuData._iUser.size.y / 2f - secondTile._iUser.size.y / 2f);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = secondIndex;
        myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(stepX1, stepY1), new Vector2(stepX2, stepY2) };
        if (s_u == 1) {
            myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(stepY1, stepX1), new Vector2(stepY2, stepX2) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90f;
            // The transposed start is the default start with its two components swapped, (10, -22)
            // in the example.
            myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.y / 2f - secondTile._iUser.size.y / 2f, -myTileInMenuData._iUser.size.x / 2f - shov - secondTile._iUser.size.x / 2f);
        }
        // This record names the second tile's texture and name, because myTileInMenuData still
        // holds the first tile.
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + secondTile._iUser.tex.name + "*" + secondTile._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
    }

    /// <summary>
    /// Lays two tiles of identical size in a unit where the second entry is turned 90 degrees. Both
    /// tiles are registered before the checks, so a rejection leaves them registered and
    /// myCombeData empty.
    /// </summary>
    public virtual void create_Combe0_2_2(int s_u, int active_plitka1, int active_plitka2, float shov) {
        active_Combe = "0_2_2";
        myCombeData = new CombeData();
        myTileInMenuData = (TileInMenuData)mainObject.MenuTile[active_plitka1];
        int firstIndex = add_ListUseTile(myTileInMenuData);
        TileInMenuData secondTile = (TileInMenuData)mainObject.MenuTile[active_plitka2];
        int secondIndex = add_ListUseTile(secondTile);
        myTileInListTipData = (TileInListTipData)mainObject.listTip[0];
        // Only the first tile is tested for being square, by exact float equality; the next check
        // then requires the second tile to match it in both dimensions.
        if (myTileInMenuData._iUser.size.y == myTileInMenuData._iUser.size.x) {
            mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nДля этого способа укладки, плитка\nдолжна быть - ПРЯМОУГОЛЬНОЙ!";
            return;
        }
        if (!(myTileInMenuData._iUser.size.y == secondTile._iUser.size.y && myTileInMenuData._iUser.size.x == secondTile._iUser.size.x)) {
            mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nДля этого способа укладки, плитки\nдолжны быть - ОДИНАКОВЫ!";
            return;
        }
        // The first vector moves diagonally by one width plus a joint on both axes. The second
        // moves by width plus height plus two joints in x and by width minus height in y. For a 20
        // by 10 tile with shov 2 they are (22, 22) and (32, 10).
        float stepX1 = myTileInMenuData._iUser.size.x + 1f * shov;
        float stepY1 = myTileInMenuData._iUser.size.x + 1f * shov;
        float stepX2 = myTileInMenuData._iUser.size.x + myTileInMenuData._iUser.size.y + 2f * shov;
        float stepY2 = myTileInMenuData._iUser.size.x - myTileInMenuData._iUser.size.y;

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new Vector2(0f, 0f);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = firstIndex;
        myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(stepX1, stepY1), new Vector2(stepX2, stepY2) };
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // The turned tile sits half of each side plus a joint to the right and half the side
        // difference up, (10 + 5 + 2, 10 - 5) = (17, 5) in the example.
        myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.x / 2f + myTileInMenuData._iUser.size.y / 2f + shov, myTileInMenuData._iUser.size.x / 2f - myTileInMenuData._iUser.size.y / 2f);
        myTileInCombeData._iUser.R = 90f;
        myTileInCombeData._iUser.tile_in_ListUseTile = secondIndex;
        myTileInCombeData._iUser._vector = new Vector2[] { new Vector2(stepX1, stepY1), new Vector2(stepX2, stepY2) };
        // The second entry's record uses secondTile's texture and name; only sizes were checked,
        // so the two tiles can still differ in texture.
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + secondTile._iUser.tex.name + "*" + secondTile._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
    }
}
