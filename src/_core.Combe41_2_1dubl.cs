/*
 * Builds a six-slot tiling pattern from two menu tiles and stores it in myCombeData. Both tiles
 * come from mainObject.MenuTile and are registered through add_ListUseTile, and the shared type
 * entry comes from listTip[0]. All geometry comes from the first tile's size: two angles that
 * alternate around a full circle, and repeat steps of four tile lengths plus the joint. Each slot
 * gets its own TileInCombeData with a start, a fixed rotation R, two repeat vectors, a tile index
 * and a "*"-separated record, and is pushed in order. Slots 1 and 2 use the first tile and slots 3
 * to 6 use the second.
 */
using System;
using Boo.Lang.Runtime;

public partial class _core : UnityEngine.MonoBehaviour
{

    /// <summary>
    /// active_plitka1 and active_plitka2 index mainObject.MenuTile, shov is added once to each
    /// repeat step, and s_u equal to 1 turns every slot a quarter turn. Nothing is returned. The
    /// result is the six entries in myCombeData._iUser.list_Combe, and the fields myTileInMenuData,
    /// myTileInListTipData and myTileInCombeData are left holding the first tile, the type entry
    /// and the sixth slot.
    /// </summary>
    public virtual void create_Combe41_2_1dubl(int s_u, int active_plitka1, int active_plitka2, float shov)
    {
        // Stored before logging because the log line reads the id back from this field.
        this.active_Combe = "41_2_1";
        UnityEngine.Debug.Log((object)RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", this.active_Combe), " active_plitka1="), (object)active_plitka1), " active_plitka2="), (object)active_plitka2));
        // A fresh CombeData replaces the one held before, so this call does not append its six
        // slots to an earlier pattern.
        this.myCombeData = new CombeData();
        this.myTileInMenuData = new TileInMenuData();
        // MenuTile yields untyped objects. A value that is not already a TileInMenuData goes
        // through Boo's runtime coercion, and the cast that follows throws InvalidCastException if
        // the result still is not one.
        object firstTileObject = this.mainObject.MenuTile[active_plitka1];
        if (! (firstTileObject is TileInMenuData))
        {
            firstTileObject = RuntimeServices.Coerce(firstTileObject, typeof(TileInMenuData));
        }
        this.myTileInMenuData = (TileInMenuData)firstTileObject;
        // Slots 1 and 2 store the index returned here in tile_in_ListUseTile. The tile object
        // itself is not stored on the slot.
        int firstTileIndex = this.add_ListUseTile(this.myTileInMenuData);
        TileInMenuData secondTile = null as TileInMenuData;
        secondTile = new TileInMenuData();
        // The second tile goes through the same lookup and coercion. Only its index and its
        // texture and tile names are used, never its size.
        object secondTileObject = this.mainObject.MenuTile[active_plitka2];
        if (! (secondTileObject is TileInMenuData))
        {
            secondTileObject = RuntimeServices.Coerce(secondTileObject, typeof(TileInMenuData));
        }
        secondTile = (TileInMenuData)secondTileObject;
        int secondTileIndex = this.add_ListUseTile(secondTile);
        this.myTileInListTipData = new TileInListTipData();
        // All six slots share this one type entry from listTip[0]. It is set as TileInListTip, and
        // its tip heads each record string.
        object listTipObject = this.mainObject.listTip[0];
        if (! (listTipObject is TileInListTipData))
        {
            listTipObject = RuntimeServices.Coerce(listTipObject, typeof(TileInListTipData));
        }
        this.myTileInListTipData = (TileInListTipData)listTipObject;
        // Width and height come from the first tile only, so a second tile of another size still
        // gets the first tile's spacing and angles.
        float width = (float)this.myTileInMenuData._iUser.size.x;
        float height = (float)this.myTileInMenuData._iUser.size.y;
        // This is half the diagonal of a width-by-height rectangle, that is, the distance from its
        // centre to a corner.
        float halfDiagonal = (float)UnityEngine.Mathf.Sqrt((float)(((float)(width / 2 * (width / 2)) + ((float)height / 2 * ((float)height / 2)))));
        // Takes Asin of height over the half diagonal and converts radians to degrees by dividing
        // by pi as a float and multiplying by 180. The ratio stays at most 1 only when width is at
        // least height times the square root of 3. Otherwise Asin gives NaN, and every start below
        // becomes NaN. Example: width 4 and height 1 give a half diagonal of 2.062, a ratio of
        // 0.485 and an angleA of about 29.02.
        float angleA = (float)(UnityEngine.Mathf.Asin(height / halfDiagonal) / 3.14159274101257 * 180);
        // Three steps of angleA plus three of angleB make 360, so angleA plus angleB is always
        // 120. With angleA at 29.02, angleB is (360 - 87.06) / 3 = 90.98.
        float angleB = (float)((360 - angleA * 3) / 3);
        // The walk around the centre starts at 30 degrees. The six slot angles become 30, 30+B,
        // 150, 150+B, 270 and 270+B, so the odd slots sit 120 degrees apart and each even slot
        // lies angleB past the odd slot before it.
        float angle = 30;
        UnityEngine.Debug.Log((object)RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe41_2_1 myTileInMenuData._iUser.tip=", (object)this.myTileInMenuData._iUser.tip), "angleA="), angleA.ToString("f3")), " angleB="), angleB.ToString("f3")));
        // The corner is (width/2, -height/2). Every slot passes its negation, (-width/2,
        // height/2), to _pp.rotate, and only the angle argument differs between slots.
        UnityEngine.Vector2 corner = new UnityEngine.Vector2(this.myTileInMenuData._iUser.size.x / 2f, -((float)this.myTileInMenuData._iUser.size.y) / 2f);
        // Each repeat step spans four tile lengths plus one joint. A size of 4 by 1 with shov 0.1
        // gives stepX 16.1 and stepY 4.1. Both shift values stay 0, so the repeat vectors are
        // axis-aligned.
        float stepX = (float)(4 * this.myTileInMenuData._iUser.size.x + shov);
        float stepXShift = (float)0;
        float stepYShift = (float)0;
        float stepY = (float)(4 * this.myTileInMenuData._iUser.size.y + shov);
        // Slot 1. Every slot follows the same steps: a fresh object, the shared type entry, a
        // start from the current angle, a fixed R, a tile index, repeat vectors, an optional
        // quarter turn, the record string and the push.
        this.myTileInCombeData = new TileInCombeData();
        this.myTileInCombeData._iUser.TileInListTip = (TileInListTipData)this.myTileInListTipData;
        // The current angle is passed negated, while the corner argument is the same for all six
        // slots.
        this.myTileInCombeData._iUser.start = this._pp.rotate(-1f * corner, -angle);
        // Each slot's rotation is a fixed constant (330, 30, 210, 270, 90, 150) and does not come
        // from angleA or angleB.
        this.myTileInCombeData._iUser.R = (float)330;
        // Logs the slot number, R, the angle, the start and the start's distance from the origin,
        // so the six starts can be compared in the console.
        UnityEngine.Debug.Log((object)RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("1 ._iUser.R=", (object)this.myTileInCombeData._iUser.R), "angle="), angle.ToString("f3")), this.myTileInCombeData._iUser.start.ToString("f3")), "->"), (object)UnityEngine.Vector2.Distance(this.myTileInCombeData._iUser.start, new UnityEngine.Vector2((float)0, (float)0))));
        this.myTileInCombeData._iUser.tile_in_ListUseTile = (int)firstTileIndex;
        // Unturned repeat vectors: (stepX, 0) and (0, stepY).
        this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)stepX, (float)stepXShift), new UnityEngine.Vector2((float)stepYShift, (float)stepY)};
        // The s_u parameter hides the field of the same name, so this test uses the argument. When
        // it is 1, the layout is turned a quarter turn: the repeat vectors become (0, stepX) and
        // (stepY, 0), the tile's rotation gains 90 degrees and its start turns with it.
        if (s_u == 1)
        {
            this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)stepXShift, (float)stepX), new UnityEngine.Vector2((float)stepY, (float)stepYShift)};
            this.myTileInCombeData._iUser.R = (float)(((float)this.myTileInCombeData._iUser.R) + 90);
            this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
        }
        // The record is tip, R, start, vector 0, vector 1, texture name and tile name, separated
        // by "*". The vectors print through Vector2.ToString, which itself contains commas, so
        // anything that reads this string back must split on "*" and not on commas. The texture
        // and tile names come from the tile that the slot references.
        this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)this.myTileInListTipData._iUser.tip, "*"), (object)this.myTileInCombeData._iUser.R), "*"), (object)this.myTileInCombeData._iUser.start), "*"), (object)this.myTileInCombeData._iUser._vector[0]), "*"), (object)this.myTileInCombeData._iUser._vector[1]), "*"), (object)this.myTileInMenuData._iUser.tex.name), "*"), (object)this.myTileInMenuData._iUser.name);
        // Push appends, so list_Combe ends up in slot order 1 to 6.
        this.myCombeData._iUser.list_Combe.Push((object)this.myTileInCombeData);
        // Slot 2 starts from a new object, so filling it leaves the slot 1 entry already in the
        // list unchanged.
        this.myTileInCombeData = new TileInCombeData();
        this.myTileInCombeData._iUser.TileInListTip = (TileInListTipData)this.myTileInListTipData;
        // Step by angleB: with the example sizes, 30 becomes 120.98.
        angle += (float)angleB;
        this.myTileInCombeData._iUser.start = this._pp.rotate(-1f * corner, -angle);
        this.myTileInCombeData._iUser.R = (float)30;
        UnityEngine.Debug.Log((object)RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("2 ._iUser.R=", (object)this.myTileInCombeData._iUser.R), "angle="), angle.ToString("f3")), this.myTileInCombeData._iUser.start.ToString("f3")), "->"), (object)UnityEngine.Vector2.Distance(this.myTileInCombeData._iUser.start, new UnityEngine.Vector2((float)0, (float)0))));
        // Slot 2 still refers to the first tile.
        this.myTileInCombeData._iUser.tile_in_ListUseTile = (int)firstTileIndex;
        this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)stepX, (float)stepXShift), new UnityEngine.Vector2((float)stepYShift, (float)stepY)};
        if (s_u == 1)
        {
            this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)stepXShift, (float)stepX), new UnityEngine.Vector2((float)stepY, (float)stepYShift)};
            this.myTileInCombeData._iUser.R = (float)(((float)this.myTileInCombeData._iUser.R) + 90);
            // In the turned layout the start turns with the tile: (x, y) becomes (-y, x).
            this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
        }
        // Slots 1 and 2 write the first tile's texture and name into the record, and slots 3 to 6
        // write secondTile's.
        this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)this.myTileInListTipData._iUser.tip, "*"), (object)this.myTileInCombeData._iUser.R), "*"), (object)this.myTileInCombeData._iUser.start), "*"), (object)this.myTileInCombeData._iUser._vector[0]), "*"), (object)this.myTileInCombeData._iUser._vector[1]), "*"), (object)this.myTileInMenuData._iUser.tex.name), "*"), (object)this.myTileInMenuData._iUser.name);
        this.myCombeData._iUser.list_Combe.Push((object)this.myTileInCombeData);
        this.myTileInCombeData = new TileInCombeData();
        this.myTileInCombeData._iUser.TileInListTip = (TileInListTipData)this.myTileInListTipData;
        // Step by angleA: 120.98 + 29.02 = 150, exactly 120 past slot 1.
        angle += (float)angleA;
        this.myTileInCombeData._iUser.start = this._pp.rotate(-1f * corner, -angle);
        this.myTileInCombeData._iUser.R = (float)210;
        UnityEngine.Debug.Log((object)RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("3 ._iUser.R=", (object)this.myTileInCombeData._iUser.R), "angle="), angle.ToString("f3")), this.myTileInCombeData._iUser.start.ToString("f3")), "->"), (object)UnityEngine.Vector2.Distance(this.myTileInCombeData._iUser.start, new UnityEngine.Vector2((float)0, (float)0))));
        // From slot 3 on, the second tile's index is stored.
        this.myTileInCombeData._iUser.tile_in_ListUseTile = (int)secondTileIndex;
        this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)stepX, (float)stepXShift), new UnityEngine.Vector2((float)stepYShift, (float)stepY)};
        if (s_u == 1)
        {
            this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)stepXShift, (float)stepX), new UnityEngine.Vector2((float)stepY, (float)stepYShift)};
            this.myTileInCombeData._iUser.R = (float)(((float)this.myTileInCombeData._iUser.R) + 90);
            this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
        }
        // The record has the same field order as slots 1 and 2, but the last two fields now come
        // from secondTile.
        this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)this.myTileInListTipData._iUser.tip, "*"), (object)this.myTileInCombeData._iUser.R), "*"), (object)this.myTileInCombeData._iUser.start), "*"), (object)this.myTileInCombeData._iUser._vector[0]), "*"), (object)this.myTileInCombeData._iUser._vector[1]), "*"), (object)secondTile._iUser.tex.name), "*"), (object)secondTile._iUser.name);
        this.myCombeData._iUser.list_Combe.Push((object)this.myTileInCombeData);
        this.myTileInCombeData = new TileInCombeData();
        this.myTileInCombeData._iUser.TileInListTip = (TileInListTipData)this.myTileInListTipData;
        // angleB again, giving 240.98 in the example.
        angle += (float)angleB;
        this.myTileInCombeData._iUser.start = this._pp.rotate(-1f * corner, -angle);
        this.myTileInCombeData._iUser.R = (float)270;
        UnityEngine.Debug.Log((object)RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("4 ._iUser.R=", (object)this.myTileInCombeData._iUser.R), "angle="), angle.ToString("f3")), this.myTileInCombeData._iUser.start.ToString("f3")), "->"), (object)UnityEngine.Vector2.Distance(this.myTileInCombeData._iUser.start, new UnityEngine.Vector2((float)0, (float)0))));
        this.myTileInCombeData._iUser.tile_in_ListUseTile = (int)secondTileIndex;
        this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)stepX, (float)stepXShift), new UnityEngine.Vector2((float)stepYShift, (float)stepY)};
        if (s_u == 1)
        {
            this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)stepXShift, (float)stepX), new UnityEngine.Vector2((float)stepY, (float)stepYShift)};
            this.myTileInCombeData._iUser.R = (float)(((float)this.myTileInCombeData._iUser.R) + 90);
            this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
        }
        this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)this.myTileInListTipData._iUser.tip, "*"), (object)this.myTileInCombeData._iUser.R), "*"), (object)this.myTileInCombeData._iUser.start), "*"), (object)this.myTileInCombeData._iUser._vector[0]), "*"), (object)this.myTileInCombeData._iUser._vector[1]), "*"), (object)secondTile._iUser.tex.name), "*"), (object)secondTile._iUser.name);
        this.myCombeData._iUser.list_Combe.Push((object)this.myTileInCombeData);
        this.myTileInCombeData = new TileInCombeData();
        this.myTileInCombeData._iUser.TileInListTip = (TileInListTipData)this.myTileInListTipData;
        // angleA again brings the angle to 270, another 120 past slot 3.
        angle += (float)angleA;
        this.myTileInCombeData._iUser.start = this._pp.rotate(-1f * corner, -angle);
        this.myTileInCombeData._iUser.R = (float)90;
        UnityEngine.Debug.Log((object)RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("5 ._iUser.R=", (object)this.myTileInCombeData._iUser.R), "angle="), angle.ToString("f3")), this.myTileInCombeData._iUser.start.ToString("f3")), "->"), (object)UnityEngine.Vector2.Distance(this.myTileInCombeData._iUser.start, new UnityEngine.Vector2((float)0, (float)0))));
        this.myTileInCombeData._iUser.tile_in_ListUseTile = (int)secondTileIndex;
        this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)stepX, (float)stepXShift), new UnityEngine.Vector2((float)stepYShift, (float)stepY)};
        if (s_u == 1)
        {
            this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)stepXShift, (float)stepX), new UnityEngine.Vector2((float)stepY, (float)stepYShift)};
            this.myTileInCombeData._iUser.R = (float)(((float)this.myTileInCombeData._iUser.R) + 90);
            this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
        }
        this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)this.myTileInListTipData._iUser.tip, "*"), (object)this.myTileInCombeData._iUser.R), "*"), (object)this.myTileInCombeData._iUser.start), "*"), (object)this.myTileInCombeData._iUser._vector[0]), "*"), (object)this.myTileInCombeData._iUser._vector[1]), "*"), (object)secondTile._iUser.tex.name), "*"), (object)secondTile._iUser.name);
        this.myCombeData._iUser.list_Combe.Push((object)this.myTileInCombeData);
        this.myTileInCombeData = new TileInCombeData();
        this.myTileInCombeData._iUser.TileInListTip = (TileInListTipData)this.myTileInListTipData;
        // The last angleB step gives 360.98. One more angleA step would reach 390, which is 30
        // modulo 360, so the six angles close the circle.
        angle += (float)angleB;
        this.myTileInCombeData._iUser.start = this._pp.rotate(-1f * corner, -angle);
        this.myTileInCombeData._iUser.R = (float)150;
        UnityEngine.Debug.Log((object)RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("6 ._iUser.R=", (object)this.myTileInCombeData._iUser.R), "angle="), angle.ToString("f3")), this.myTileInCombeData._iUser.start.ToString("f3")), "->"), (object)UnityEngine.Vector2.Distance(this.myTileInCombeData._iUser.start, new UnityEngine.Vector2((float)0, (float)0))));
        this.myTileInCombeData._iUser.tile_in_ListUseTile = (int)secondTileIndex;
        this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)stepX, (float)stepXShift), new UnityEngine.Vector2((float)stepYShift, (float)stepY)};
        if (s_u == 1)
        {
            this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[]{new UnityEngine.Vector2((float)stepXShift, (float)stepX), new UnityEngine.Vector2((float)stepY, (float)stepYShift)};
            this.myTileInCombeData._iUser.R = (float)(((float)this.myTileInCombeData._iUser.R) + 90);
            this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
        }
        this.myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)this.myTileInListTipData._iUser.tip, "*"), (object)this.myTileInCombeData._iUser.R), "*"), (object)this.myTileInCombeData._iUser.start), "*"), (object)this.myTileInCombeData._iUser._vector[0]), "*"), (object)this.myTileInCombeData._iUser._vector[1]), "*"), (object)secondTile._iUser.tex.name), "*"), (object)secondTile._iUser.name);
        // Sixth and last push. After the method returns, myTileInCombeData still refers to this
        // slot.
        this.myCombeData._iUser.list_Combe.Push((object)this.myTileInCombeData);
    }
}
