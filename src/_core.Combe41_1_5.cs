/*
 * Builds a combination of six copies of one menu tile, each with its own start point, rotation R
 * and pair of vectors, and stores them in a fresh CombeData. The chosen tile comes from
 * mainObject.MenuTile and a fixed tip record from mainObject.listTip. Side and step lengths are
 * derived from the tile size, par1 and the joint width shov. Tiles are then emitted at R = 0, 300,
 * 240, 180, 120 and 60. When s_u is 1, every tile is turned a further 90 degrees, and the results
 * stay in instance fields such as active_Combe and myCombeData.
 */
using UnityEngine;

public partial class _core : MonoBehaviour
{
    /// <summary>
    /// s_u picks the orientation (1 rotates everything by 90), active_plitka indexes MenuTile, and
    /// shov is the joint width: it is used in full for the lengths and the corner, then adjusted
    /// for the per-tile offsets.
    /// </summary>
    public virtual void create_Combe41_1_5(int s_u, int active_plitka, float shov)
    {
        // active_Combe names the combination being built and stays set after the method returns.
        active_Combe = "41_1_5";
        UnityEngine.Debug.Log(((((("create_Combe" + active_Combe) + " active_plitka=") + active_plitka) + " shov=") + shov));
        // Replacing myCombeData drops any list from an earlier create_Combe call; the six tiles
        // below go into this new list.
        this.myCombeData = new CombeData();
        this.myTileInMenuData = new TileInMenuData();
        // The instance created just above is replaced here. With as, an entry that is not a
        // TileInMenuData gives null, and the size reads that follow would throw
        // NullReferenceException.
        this.myTileInMenuData = (mainObject.MenuTile[active_plitka] as TileInMenuData);
        // The index returned here is written into tile_in_ListUseTile of all six tiles, so they
        // share one used-tile entry.
        int useTileIndex = this.add_ListUseTile(this.myTileInMenuData);
        this.myTileInListTipData = new TileInListTipData();
        // Index 9 of listTip is fixed whatever active_plitka is; its tip becomes the first field
        // of every serialized record.
        this.myTileInListTipData = (mainObject.listTip[9] as TileInListTipData);
        float lf_d1 = (this.myTileInMenuData._iUser.size.y / UnityEngine.Mathf.Tan(1.0471976f));
        UnityEngine.Debug.Log((((("create_Combe41_1_1 myTileInMenuData._iUser.tip=" + this.myTileInMenuData._iUser.tip) + "delta_w3=") + lf_d1.ToString("f3"))));
        UnityEngine.Debug.Log((((("create_Combe41_1_1 myTileInMenuData._iUser.tip=" + this.myTileInMenuData._iUser.tip) + "par1=") + this.myTileInMenuData._iUser.par1.ToString("f3"))));
        UnityEngine.Debug.Log((((("create_Combe41_1_1 myTileInMenuData._iUser.tip=" + this.myTileInMenuData._iUser.tip) + "myTileInMenuData._iUser.size=") + this.myTileInMenuData._iUser.size.ToString("f3"))));
        // strana_1 is the side: the tile width plus par1 taken in hundredths. For example, size.x
        // 0.2 with par1 0 gives 0.2.
        float strana_1 = (this.myTileInMenuData._iUser.size.x + (this.myTileInMenuData._iUser.par1 / 100));
        // 0.5235988 and 1.0471976 are 30° and 60° in radians, so katet_1 = strana_1/2 and katet_2
        // ≈ 0.866·strana_1; for 0.2 these are 0.1 and about 0.1732.
        float katet_1 = (strana_1 * UnityEngine.Mathf.Sin(0.5235988f));
        float katet_2 = (strana_1 * UnityEngine.Mathf.Sin(1.0471976f));
        // g1, g2 and g3 add one, two and three joint widths using shov as passed in, before it is
        // adjusted below. With shov 0.002 the example gives g1 = 0.102, g2 ≈ 0.1752 and g3 =
        // 0.206, while g4 stays 0.
        float g1_311 = (katet_1 + (1 * shov));
        float g2_312 = (katet_2 + (2 * shov));
        float g3_313 = (strana_1 + (3 * shov));
        float g4_314 = 0;
        // V1_315 is the tile's top-left corner pushed out by half a joint, also with the
        // unadjusted shov: size (0.2, 0.2) and shov 0.002 give (-0.101, 0.101).
        UnityEngine.Vector2 V1_315 = new UnityEngine.Vector2((-(this.myTileInMenuData._iUser.size.x / 2) - (shov / 2)), ((this.myTileInMenuData._iUser.size.y / 2) + (shov / 2)));
        // From here on, shov only feeds the small start offsets. Below 0.003 it is kept, from
        // 0.003 up to under 0.006 it is halved (0.004 becomes 0.002), and at 0.006 or more it
        // becomes 0.
        if ((shov >= 0.003f))
        {
            if ((shov >= 0.006f))
            {
                shov = 0;
            }
            else
            {
                shov = (shov / 2);
            }
        }
        // Each tile starts from a new TileInCombeData so nothing from the previous tile carries
        // over. This first one passes V1_315 to _pp.rotate with angle 0, gets R 0 and has no
        // offset.
        this.myTileInCombeData = new TileInCombeData();
        this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
        this.myTileInCombeData._iUser.start = this._pp.rotate(V1_315, 0);
        this.myTileInCombeData._iUser.R = 0;
        this.myTileInCombeData._iUser.tile_in_ListUseTile = useTileIndex;
        // All six tiles get this same pair, (g1, g2) and (g3, g4); only start and R differ between
        // them.
        this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{new UnityEngine.Vector2(g1_311, g2_312), new UnityEngine.Vector2(g3_313, g4_314)};
        // With s_u equal to 1, the vectors swap places and components to (g4, g3) then (g2, g1),
        // and R grows by 90. Start is turned 90° counter-clockwise as (x, y) → (-y, x), so the
        // example corner (-0.101, 0.101) becomes (-0.101, -0.101).
        if ((s_u == 1))
        {
            this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{new UnityEngine.Vector2(g4_314, g3_313), new UnityEngine.Vector2(g2_312, g1_311)};
            this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90);
            this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
        }
        // The record joins tip, R, start, both vectors, texture name and tile name with "*", in
        // that order. It is built after the s_u branch, so it holds the final values.
        this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[0]) + "*") + this.myTileInCombeData._iUser._vector[1]) + "*") + this.myTileInMenuData._iUser.tex.name) + "*") + this.myTileInMenuData._iUser.name);
        // Tiles are pushed in the order R = 0, 300, 240, 180, 120, 60, each plus 90 when s_u is 1.
        this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
        this.myTileInCombeData = new TileInCombeData();
        this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
        // Each next tile lowers the rotate angle by 60 while R steps down from 360 by 60. Here the
        // adjusted shov is subtracted from x only.
        this.myTileInCombeData._iUser.start = (this._pp.rotate(V1_315, -60) + new UnityEngine.Vector2(-shov, 0));
        this.myTileInCombeData._iUser.R = 300;
        this.myTileInCombeData._iUser.tile_in_ListUseTile = useTileIndex;
        this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{new UnityEngine.Vector2(g1_311, g2_312), new UnityEngine.Vector2(g3_313, g4_314)};
        if ((s_u == 1))
        {
            this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{new UnityEngine.Vector2(g4_314, g3_313), new UnityEngine.Vector2(g2_312, g1_311)};
            this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90);
            this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
        }
        this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[0]) + "*") + this.myTileInCombeData._iUser._vector[1]) + "*") + this.myTileInMenuData._iUser.tex.name) + "*") + this.myTileInMenuData._iUser.name);
        this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
        this.myTileInCombeData = new TileInCombeData();
        this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
        // Third tile: angle -120 and R 240, with the same x-only offset.
        this.myTileInCombeData._iUser.start = (this._pp.rotate(V1_315, -120) + new UnityEngine.Vector2(-shov, 0));
        this.myTileInCombeData._iUser.R = 240;
        this.myTileInCombeData._iUser.tile_in_ListUseTile = useTileIndex;
        this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{new UnityEngine.Vector2(g1_311, g2_312), new UnityEngine.Vector2(g3_313, g4_314)};
        if ((s_u == 1))
        {
            this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{new UnityEngine.Vector2(g4_314, g3_313), new UnityEngine.Vector2(g2_312, g1_311)};
            this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90);
            this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
        }
        this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[0]) + "*") + this.myTileInCombeData._iUser._vector[1]) + "*") + this.myTileInMenuData._iUser.tex.name) + "*") + this.myTileInMenuData._iUser.name);
        this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
        this.myTileInCombeData = new TileInCombeData();
        this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
        // Fourth tile: angle -180 and R 180; here the adjusted shov moves start down in y instead
        // of x.
        this.myTileInCombeData._iUser.start = (this._pp.rotate(V1_315, -180) + new UnityEngine.Vector2(0, -shov));
        this.myTileInCombeData._iUser.R = 180;
        this.myTileInCombeData._iUser.tile_in_ListUseTile = useTileIndex;
        this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{new UnityEngine.Vector2(g1_311, g2_312), new UnityEngine.Vector2(g3_313, g4_314)};
        if ((s_u == 1))
        {
            this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{new UnityEngine.Vector2(g4_314, g3_313), new UnityEngine.Vector2(g2_312, g1_311)};
            this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90);
            this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
        }
        this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[0]) + "*") + this.myTileInCombeData._iUser._vector[1]) + "*") + this.myTileInMenuData._iUser.tex.name) + "*") + this.myTileInMenuData._iUser.name);
        this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
        this.myTileInCombeData = new TileInCombeData();
        this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
        // Fifth tile: angle -240 and R 120; the offset subtracts the adjusted shov from both axes.
        this.myTileInCombeData._iUser.start = (this._pp.rotate(V1_315, -240) + new UnityEngine.Vector2(-shov, -shov));
        this.myTileInCombeData._iUser.R = 120;
        this.myTileInCombeData._iUser.tile_in_ListUseTile = useTileIndex;
        this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{new UnityEngine.Vector2(g1_311, g2_312), new UnityEngine.Vector2(g3_313, g4_314)};
        if ((s_u == 1))
        {
            this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{new UnityEngine.Vector2(g4_314, g3_313), new UnityEngine.Vector2(g2_312, g1_311)};
            this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90);
            this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
        }
        this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[0]) + "*") + this.myTileInCombeData._iUser._vector[1]) + "*") + this.myTileInMenuData._iUser.tex.name) + "*") + this.myTileInMenuData._iUser.name);
        this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
        this.myTileInCombeData = new TileInCombeData();
        this.myTileInCombeData._iUser.TileInListTip = this.myTileInListTipData;
        // Sixth tile: angle -300 and R 60, with the same two-axis offset. With an incoming shov of
        // 0.006 or more, every offset is (0, 0).
        this.myTileInCombeData._iUser.start = (this._pp.rotate(V1_315, -300) + new UnityEngine.Vector2(-shov, -shov));
        this.myTileInCombeData._iUser.R = 60;
        this.myTileInCombeData._iUser.tile_in_ListUseTile = useTileIndex;
        this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{new UnityEngine.Vector2(g1_311, g2_312), new UnityEngine.Vector2(g3_313, g4_314)};
        if ((s_u == 1))
        {
            this.myTileInCombeData._iUser._vector = new UnityEngine.Vector2[2]{new UnityEngine.Vector2(g4_314, g3_313), new UnityEngine.Vector2(g2_312, g1_311)};
            this.myTileInCombeData._iUser.R = (this.myTileInCombeData._iUser.R + 90);
            this.myTileInCombeData._iUser.start = new UnityEngine.Vector2(-this.myTileInCombeData._iUser.start.y, this.myTileInCombeData._iUser.start.x);
        }
        this.myTileInCombeData._iUser.serializator_combe = ((((((((((((this.myTileInListTipData._iUser.tip + "*") + this.myTileInCombeData._iUser.R) + "*") + this.myTileInCombeData._iUser.start) + "*") + this.myTileInCombeData._iUser._vector[0]) + "*") + this.myTileInCombeData._iUser._vector[1]) + "*") + this.myTileInMenuData._iUser.tex.name) + "*") + this.myTileInMenuData._iUser.name);
        // After this last push, list_Combe holds six entries that all share useTileIndex and the
        // same tip record.
        this.myCombeData._iUser.list_Combe.Push(this.myTileInCombeData);
    }
}
