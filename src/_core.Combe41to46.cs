/*
 * Builds two tile layouts ("combes") in shared _core fields. Each create_ method sets
 * active_Combe, starts a fresh myCombeData and registers the chosen menu tiles through
 * add_ListUseTile. It then fills myTileInCombeData once per tile with a start offset, a rotation
 * R, the used-tile index and two repeat vectors, and writes a '*'-joined serializator_combe string
 * before pushing the entry into myCombeData._iUser.list_Combe. When s_u is 1, every entry switches
 * to a quarter-turned variant. shov is added as a gap into each offset and vector, and the filled
 * myCombeData is the call's result.
 */
using UnityEngine;

public partial class _core : MonoBehaviour {

    /// <summary>
    /// Places six tiles around a common centre. Entries 0 and 1 use the tile at active_plitka1, and
    /// entries 2–5 use the tile at active_plitka2. All six share one corner offset, rotated by a
    /// running angle through 30, 30+A, 150, 150+A, 270 and 270+A (A = angleA1), which gives a
    /// threefold repeat.
    /// </summary>
    public void create_Combe41_2_1(int s_u, int active_plitka1, int active_plitka2, float shov)
    {
        active_Combe = "41_2_1";
        Debug.Log("create_Combe" + active_Combe + " active_plitka1=" + (active_plitka1) + " active_plitka2=" + (active_plitka2));
        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        // The geometry below reads only this first tile's size. The second tile contributes only
        // its index tile_2 and its texture and name, which go into entries 2–5.
        myTileInMenuData = ((TileInMenuData)mainObject.MenuTile[active_plitka1]);
        // add_ListUseTile returns the index that each entry stores in tile_in_ListUseTile.
        int tile_1 = add_ListUseTile(myTileInMenuData);
        TileInMenuData myTileInMenuData2;
        myTileInMenuData2 = new TileInMenuData();
        myTileInMenuData2 = ((TileInMenuData)mainObject.MenuTile[active_plitka2]);
        int tile_2 = add_ListUseTile(myTileInMenuData2);


        myTileInListTipData = new TileInListTipData();
        // Every entry references the first item of mainObject.listTip, and its tip opens each
        // serialized string.
        myTileInListTipData = ((TileInListTipData)mainObject.listTip[0]);

        // The constant is 60 degrees in radians, so the tangent is √3 and tg_60 = h/√3; h = 1
        // gives about 0.577.
        float tg_60 = myTileInMenuData._iUser.size.y / Mathf.Tan((float) 1.0471975511965976); // 1*60/180*Mathf.PI   1*60*(Mathf.PI/180)


        float wid = myTileInMenuData._iUser.size.x;
        float hods = myTileInMenuData._iUser.size.y;
        // This is half the diagonal of the tile enlarged by one seam. The expression evaluates
        // left to right as (w+s)²/4 for each axis. With w = 2, h = 1 and s = 0 it gives √1.25 ≈
        // 1.118.
        float gipo = Mathf.Sqrt((wid + shov) / 2 * (wid + shov) / 2 + (hods + shov) / 2 * (hods + shov) / 2);
        // Asin of h over that half diagonal, in degrees: about 63.43 for the 2×1 example. For a
        // tall narrow tile the ratio exceeds 1 (w = 0.1, h = 1 gives about 1.99), and Asin then
        // yields NaN, which spreads into every start.
        float angleB1 = Mathf.Asin(hods / gipo) / Mathf.PI * 180;
        // This reduces to A = 120 - B, so each A + B step is 120 degrees and three steps close the
        // circle; in the example 120 - 63.43 = 56.57.
        float angleA1 = (360 - angleB1 * 3) / 3;
        // The running angle passed to _pp.rotate starts at 30 and grows by A and B alternately,
        // entry by entry, so the order of the blocks below decides each entry's angle.
        float gr_rotate = 30;

        Debug.Log("create_Combe41_2_1 myTileInMenuData._iUser.tip="+myTileInMenuData._iUser.tip + "angleA="+angleB1.ToString("f3")+ " angleB=" + angleA1.ToString("f3"));

        //===================1строка
        Vector2 start_plitka = new Vector2(myTileInMenuData._iUser.size.x / 2 + shov, -myTileInMenuData._iUser.size.y / 2 - shov);

        // longTriangle = √(h²/3 + h²) = 2h/√3, which is 1.155 for h = 1. longTrapEvb then adds the
        // width and one seam, giving 3.155 for w = 2 and s = 0.
        float longTriangle = Mathf.Sqrt((tg_60 * tg_60) + (hods * hods));
        float longTrapEvb = wid + longTriangle + shov;
        float helpGip = (float) longTrapEvb / 2;
        // znamKat = √(L² - (L/2)²) = L·√3/2, the height of an equilateral triangle with side L;
        // that is 2.732 for L = 3.155.
        float znamKat = Mathf.Sqrt((longTrapEvb * longTrapEvb) - (helpGip * helpGip));

        // Without seams the vectors (L·√3/2, -L/2) and (0, L) have equal length with 120 degrees
        // between them, a hexagonal lattice; the seam terms widen the gaps. Example: (2.732,
        // -1.577) and (0, 3.155).
        float x01 = znamKat + 2 * shov;
        float y01 = -helpGip - 1 * shov;

        float x02 = 0;
        float y02 = longTrapEvb + 2 * shov;

        

        //0 экран  первый угол
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // The corner offset (w/2 + s, -h/2 - s) is negated and passed to _pp.rotate with
        // -gr_rotate, here 30; the other five entries reuse this offset at their own running
        // angle.
        myTileInCombeData._iUser.start = _pp.rotate(-start_plitka * 1, -gr_rotate);
        // R is set directly for each entry (330, 30, 210, 270, 90, 150) and does not come from
        // gr_rotate.
        myTileInCombeData._iUser.R = 330;
        myTileInCombeData._iUser.tile_in_ListUseTile = tile_1;
        myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(x01, y01), new Vector2(x02, y02) };
        // When s_u is 1, each vector's components are swapped to (y, x), R gains 90 and start
        // becomes (-y, x); every entry of this layout applies the same three changes.
        if (s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(y01, x01), new Vector2(y02, x02) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }
        // The fields joined with '*' are tip, R, start, both vectors as Vector2 strings, texture
        // name and tile name. Entries 0 and 1 take the first tile's names.
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        // The entry is pushed only after serialization, so the string already reflects the s_u
        // changes.
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        //1 (экран  первый угол)
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // The second entry sits at 30 + A, which is 86.57 in the 2×1 example.
        gr_rotate = gr_rotate + angleA1;

        myTileInCombeData._iUser.start = _pp.rotate(-start_plitka * 1, -gr_rotate);
        myTileInCombeData._iUser.R = 30;
        myTileInCombeData._iUser.tile_in_ListUseTile = tile_1;
        myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(x01, y01), new Vector2(x02, y02) };
        if (s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(y01, x01), new Vector2(y02, x02) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            // In quarter-turn mode the start turns with the tile: (x, y) becomes (-y, x).
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }

        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);




        //2  второй угол
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // 30 + A + B = 150, the first entry's angle plus 120 degrees.
        gr_rotate = gr_rotate + angleB1;

        myTileInCombeData._iUser.start = _pp.rotate(-start_plitka * 1, -gr_rotate);
        myTileInCombeData._iUser.R = 210;
        // From this entry on, the second registered tile is used.
        myTileInCombeData._iUser.tile_in_ListUseTile = tile_2;
        myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(x01, y01), new Vector2(x02, y02) };
        if (s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(y01, x01), new Vector2(y02, x02) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }

        // Names now come from myTileInMenuData2, as in the remaining entries.
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData2._iUser.tex.name + "*" + myTileInMenuData2._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        //3 последний угол
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // The running angle is now 150 + A.
        gr_rotate = gr_rotate + angleA1;

        myTileInCombeData._iUser.start = _pp.rotate(-start_plitka * 1, -gr_rotate);
        myTileInCombeData._iUser.R = 270;
        myTileInCombeData._iUser.tile_in_ListUseTile = tile_2;
        myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(x01, y01), new Vector2(x02, y02) };
        if (s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(y01, x01), new Vector2(y02, x02) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }

        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData2._iUser.tex.name + "*" + myTileInMenuData2._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        //4
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // The running angle is now 270, another 120 degrees on.
        gr_rotate = gr_rotate + angleB1;

        myTileInCombeData._iUser.start = _pp.rotate(-start_plitka * 1, -gr_rotate);
        myTileInCombeData._iUser.R = 90;
        myTileInCombeData._iUser.tile_in_ListUseTile = tile_2;
        myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(x01, y01), new Vector2(x02, y02) };
        if (s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(y01, x01), new Vector2(y02, x02) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }

        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData2._iUser.tex.name + "*" + myTileInMenuData2._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        //5
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // 270 + A is the last step; gr_rotate is local, so each call restarts at 30.
        gr_rotate = gr_rotate + angleA1;

        myTileInCombeData._iUser.start = _pp.rotate(-start_plitka * 1, -gr_rotate);
        myTileInCombeData._iUser.R = 150;
        myTileInCombeData._iUser.tile_in_ListUseTile = tile_2;
        myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(x01, y01), new Vector2(x02, y02) };
        if (s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(y01, x01), new Vector2(y02, x02) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }

        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData2._iUser.tex.name + "*" + myTileInMenuData2._iUser.name;

        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
    }

    /// <summary>
    /// Places four copies of one tile. Entries 0 and 1 are stacked at y = 0 and y = -(h+s), turned
    /// 0 and 180. Entries 2 and 3 are shifted right by w/2 and down by a further half tile, again
    /// turned 0 and 180. The block repeats by (w + s, 0) and (0, 3h + 2s).
    /// </summary>
    public void create_Combe46_1_0(int s_u, int active_plitka, float shov)
    {
        active_Combe = "46_1_0";
        Debug.Log("create_Combe" + active_Combe + " active_plitka=" + (active_plitka));

        myCombeData = new CombeData();

        myTileInMenuData = new TileInMenuData();
        myTileInMenuData = ((TileInMenuData)mainObject.MenuTile[active_plitka]);
        int tile_1 = add_ListUseTile(myTileInMenuData);

        myTileInListTipData = new TileInListTipData();
        myTileInListTipData = ((TileInListTipData)mainObject.listTip[0]);




        // Example w = 2, h = 1, s = 0.1 gives repeat vectors (2.1, 0) and (0, 3.2).
        float x1 = 1 * myTileInMenuData._iUser.size.x + 1 * shov;
        float y1 = 0;

        float x2 = 0;
        float y2 = 3 * myTileInMenuData._iUser.size.y + 2 * shov;

        //0
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // The start is at the origin, so this branch has no start turn; (-0, 0) would be the same
        // point.
        myTileInCombeData._iUser.start = new Vector2(0, 0);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = tile_1;
        myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(x1, y1), new Vector2(x2, y2) };
        if (s_u == 1)
        {
            // Here the vectors swap order as well as components, giving (3h+2s, 0) and (0, w+s),
            // e.g. (3.2, 0) and (0, 2.1).
            myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(y2, x2), new Vector2(y1, x1) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
        }
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        //1///////////////////////////////
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // One tile height plus a seam below entry 0, turned 180: (0, -1.1) in the example, which
        // the s_u turn makes (1.1, 0).
        myTileInCombeData._iUser.start = new Vector2(0, -myTileInMenuData._iUser.size.y - 1 * shov);
        myTileInCombeData._iUser.R = 180;
        myTileInCombeData._iUser.tile_in_ListUseTile = tile_1;
        myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(x1, y1), new Vector2(x2, y2) };
        if (s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(y2, x2), new Vector2(y1, x1) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }

        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        //2///////////////////////////////
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // Half a width right and 1.5 heights plus 1.5 seams down: (1, -1.65) in the example, or
        // (1.65, 1) after the s_u turn.
        myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.x / 2, -1.5f * myTileInMenuData._iUser.size.y - 1.5f * shov);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = tile_1;
        myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(x1, y1), new Vector2(x2, y2) };
        if (s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(y2, x2), new Vector2(y1, x1) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }

        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        //3///////////////////////////////
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // One more height and seam below entry 2, turned 180: (1, -2.65) in the example.
        myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.x / 2, -2.5f * myTileInMenuData._iUser.size.y - 2.5f * shov);
        myTileInCombeData._iUser.R = 180;
        myTileInCombeData._iUser.tile_in_ListUseTile = tile_1;
        myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(x1, y1), new Vector2(x2, y2) };
        if (s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[2] { new Vector2(y2, x2), new Vector2(y1, x1) };
            myTileInCombeData._iUser.R = myTileInCombeData._iUser.R + 90;
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }

        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        // After this push, myCombeData holds the four entries of this layout.
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

    }








 }
