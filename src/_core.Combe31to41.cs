/*
 * Builds ready-made tile layouts, one method per layout name, for one or two tiles picked from
 * mainObject.MenuTile. Each method stores the layout name in active_Combe and logs the call. It
 * then replaces myCombeData with a fresh CombeData and fills its list_Combe with one or two
 * TileInCombeData pieces. Each piece gets a tip entry from mainObject.listTip, a start offset, a
 * rotation R in degrees, an index from add_ListUseTile and two repeat vectors. It also gets a
 * '*'-joined text record of those values. The shared my* fields are overwritten on every call, so
 * they describe only the layout built most recently.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class _core : MonoBehaviour
{
    /// <summary>
    /// Two-tile layout of opposite chevrons tilted +30° and −30°. It accepts only a tip 31 tile
    /// paired with a tip 32 tile. Any other pair leaves myCombeData with an empty list. s_u == 1
    /// builds the same layout turned a quarter.
    /// </summary>
    public virtual void create_Combe31_2_1(int s_u, int active_plitka, int active_plitka2, float shov)
    {
        active_Combe = "31_2_1";
        // Logs the layout name followed by both menu indices.
        Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", active_Combe), " active_plitka1="), (object)active_plitka), " active_plitka2="), (object)active_plitka2));
        // A new CombeData on every call means pieces from an earlier layout never carry over into
        // this one.
        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        object u = mainObject.MenuTile[active_plitka];
        // Boo's RuntimeServices.Coerce converts a list item that is not already a TileInMenuData;
        // the cast on the next line relies on it.
        if (!(u is TileInMenuData)) u = RuntimeServices.Coerce(u, typeof(TileInMenuData));
        myTileInMenuData = ((TileInMenuData)(u));
        // add_ListUseTile returns an int index. That index is what a piece later keeps in
        // tile_in_ListUseTile to point back to its tile.
        int a = add_ListUseTile(myTileInMenuData);
        int b = add_ListUseTile(myTileInMenuData);
        object v = mainObject.MenuTile[active_plitka2];
        if (!(v is TileInMenuData)) v = RuntimeServices.Coerce(v, typeof(TileInMenuData));
        TileInMenuData c = ((TileInMenuData)(v));
        int e = add_ListUseTile(c);
        // True only for the pairs (31, 32) and (32, 31). The empty statement lets those pairs fall
        // through to the build below. (31, 31) or (32, 32) take the else branch. Note that both
        // tiles have already gone through add_ListUseTile before this check.
        if (myTileInMenuData._iUser.tip == 31 && c._iUser.tip == 32 || myTileInMenuData._iUser.tip == 32 && c._iUser.tip == 31);
        else
        {
            // On rejection a message is left in mainObject.gl_MSG and the list is cleared. The
            // early return keeps active_Combe set to this layout but with no pieces.
            mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nТипы плиток, для этого способа укладки\nдолжны быть РАЗНОНАПРАВЛЕННЫЕ шевроны!";
            myCombeData._iUser.list_Combe.Clear();
            return;
        }
        myTileInListTipData = new TileInListTipData();
        // The tip entries come from fixed positions: index 7 for the first piece and index 8 for
        // the second.
        object x = mainObject.listTip[7];
        if (!(x is TileInListTipData)) x = RuntimeServices.Coerce(x, typeof(TileInListTipData));
        myTileInListTipData = ((TileInListTipData)(x));
        object y = mainObject.listTip[8];
        if (!(y is TileInListTipData)) y = RuntimeServices.Coerce(y, typeof(TileInListTipData));
        TileInListTipData h = ((TileInListTipData)(y));
        // i is how far a 60° slanted end reaches along the tile, size.y / tan 60°. For a 30×10
        // tile, i ≈ 10 / 1.732 ≈ 5.77.
        var i = myTileInMenuData._iUser.size.y/Mathf.Tan (Mathf.PI/3);
        // k is the repeat step across, one chevron pair wide. For 30×10 with shov 0: 2 × (30 −
        // 5.77) × 0.866 ≈ 41.97. Each of the two tiles adds one joint.
        var k = 2*(myTileInMenuData._iUser.size.x-i)*Mathf.Sin(Mathf.PI/3)+2*shov;
        var m = 0f;
        var n = 0f;
        // p is the repeat step along the stripe, size.y / sin 60° plus one joint. For a 10-high
        // tile: 10 / 0.866 ≈ 11.55.
        var p = myTileInMenuData._iUser.size.y/Mathf.Sin(Mathf.PI/3)+shov;
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new Vector2(0, 0);
        // R is stored in degrees; this first chevron leans +30°.
        myTileInCombeData._iUser.R = 30f;
        myTileInCombeData._iUser.tile_in_ListUseTile = b;
        // The two repeat vectors are across (k, 0) and along (0, p). Both pieces use them, so the
        // pair repeats as one unit.
        myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(k, m), new Vector2(n, p)};
        // The turned variant swaps x and y in each vector and swaps their order, giving (p, 0) and
        // (0, k). It also adds 90° to R.
        if (s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(p, n), new Vector2(m, k)};
            myTileInCombeData._iUser.R += 90f;
        }
        // Text record: tip, R, start, both vectors, texture name and tile name, in that order,
        // joined by '*'. Each part is the value's string form.
        myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip,"*"),(object)myTileInCombeData._iUser.R),"*"),(object)myTileInCombeData._iUser.start),"*"),(object)myTileInCombeData._iUser._vector[0]),"*"),(object)myTileInCombeData._iUser._vector[1]),"*"),(object)myTileInMenuData._iUser.tex.name),"*"),myTileInMenuData._iUser.name);
        // The first piece must be pushed before myTileInCombeData is replaced by the next new
        // object.
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = h;
        // The second chevron starts half a step across. With equal 30×10 tiles and shov 0, this
        // gives (30 − 5.77) × 0.866 ≈ 20.98, half of k. The start uses the second tile's length
        // but the first tile's i.
        myTileInCombeData._iUser.start = new Vector2((c._iUser.size.x-i)*Mathf.Sin(Mathf.PI/3)+shov, 0);
        // −30° mirrors the first piece's +30°, forming the opposite chevron.
        myTileInCombeData._iUser.R = -30;
        myTileInCombeData._iUser.tile_in_ListUseTile = e;
        myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(k, m), new Vector2(n, p)};
        if (s_u == 1) {
            myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(p, n), new Vector2(m, k)};
            myTileInCombeData._iUser.R += 90f;
            // In the turned layout the start turns with the tile: (x, y) becomes (-y, x).
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }
        myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)h._iUser.tip,"*"),(object)myTileInCombeData._iUser.R),"*"),(object)myTileInCombeData._iUser.start),"*"),(object)myTileInCombeData._iUser._vector[0]),"*"),(object)myTileInCombeData._iUser._vector[1]),"*"),(object)c._iUser.tex.name),"*"),c._iUser.name);
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
    }
    /// <summary>
    /// One-tile layout using tip entry 0. Each row repeats one tile length across and shifts back
    /// by the slant width between rows.
    /// </summary>
    public virtual void create_Combe32_1_0(int s_u, int active_plitka, float shov)
    {
        active_Combe = "32_1_0";
        Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", active_Combe), " active_plitka="), (object)active_plitka));
        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        // Same coerce-then-cast lookup as in the other layouts.
        object m = mainObject.MenuTile[active_plitka];
        if (!(m is TileInMenuData)) m = RuntimeServices.Coerce(m, typeof(TileInMenuData));
        myTileInMenuData = ((TileInMenuData)(m));
        int a = add_ListUseTile(myTileInMenuData);
        myTileInListTipData = new TileInListTipData();
        object p = mainObject.listTip[0];
        if (!(p is TileInListTipData)) p = RuntimeServices.Coerce(p, typeof(TileInListTipData));
        myTileInListTipData = ((TileInListTipData)(p));
        // For a 30×10 tile, b ≈ 5.77.
        var b = myTileInMenuData._iUser.size.y/Mathf.Tan (Mathf.PI/3);
        // Step across is the tile length minus its slant plus one joint. For 30×10 with shov 0, c
        // ≈ 24.23.
        var c = myTileInMenuData._iUser.size.x-b+1*shov;
        var e = 0f;
        // The negative h moves each next row back by b. This lets the slanted ends of neighbouring
        // rows line up.
        var h = -b;
        // Step between rows is the tile height plus one joint.
        var i = myTileInMenuData._iUser.size.y+1*shov;
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new Vector2(0, 0);
        myTileInCombeData._iUser.R = 0f;
        myTileInCombeData._iUser.tile_in_ListUseTile = a;
        // Vectors (c, 0) and (−b, y + shov), so (24.23, 0) and (−5.77, 10) for the example tile.
        myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(c, e), new Vector2(h, i)};
        if (s_u == 1) {
            // Turned variant: (y + shov, −b) and (0, c), with R raised to 90°.
            myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(i, h), new Vector2(e, c)};
            myTileInCombeData._iUser.R += 90f;
        }
        // Record is written after any turn, so it holds the final R and vectors.
        myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip,"*"),(object)myTileInCombeData._iUser.R),"*"),(object)myTileInCombeData._iUser.start),"*"),(object)myTileInCombeData._iUser._vector[0]),"*"),(object)myTileInCombeData._iUser._vector[1]),"*"),(object)myTileInMenuData._iUser.tex.name),"*"),myTileInMenuData._iUser.name);
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
    }
    /// <summary>
    /// Two-tile layout of opposite chevrons laid side by side at 90° and −90°. It uses the same tip
    /// 31/32 pairing rule as create_Combe31_2_1. Here the tip entries are taken in reverse order: 8
    /// first, then 7.
    /// </summary>
    public virtual void create_Combe32_2_0(int s_u, int active_plitka, int active_plitka2, float shov)
    {
        active_Combe = "32_2_0";
        Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", active_Combe), " active_plitka1="), (object)active_plitka), " active_plitka2="), (object)active_plitka2));
        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        object t = mainObject.MenuTile[active_plitka];
        if (!(t is TileInMenuData)) t = RuntimeServices.Coerce(t, typeof(TileInMenuData));
        myTileInMenuData = ((TileInMenuData)(t));
        int a = add_ListUseTile(myTileInMenuData);
        object u = mainObject.MenuTile[active_plitka2];
        if (!(u is TileInMenuData)) u = RuntimeServices.Coerce(u, typeof(TileInMenuData));
        TileInMenuData b = ((TileInMenuData)(u));
        int c = add_ListUseTile(b);
        // Same pairing test as create_Combe31_2_1. A mismatched pair clears the list and returns
        // before any piece is made.
        if (myTileInMenuData._iUser.tip == 31 && b._iUser.tip == 32 || myTileInMenuData._iUser.tip == 32 && b._iUser.tip == 31);
        else
        {
            mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nТипы плиток, для этого способа укладки\nдолжны быть РАЗНОНАПРАВЛЕННЫЕ шевроны!";
            myCombeData._iUser.list_Combe.Clear();
            return;
        }
        myTileInListTipData = new TileInListTipData();
        // Index 8 goes to the first piece and index 7 to the second, the reverse of
        // create_Combe31_2_1.
        object w = mainObject.listTip[8];
        if (!(w is TileInListTipData)) w = RuntimeServices.Coerce(w, typeof(TileInListTipData));
        myTileInListTipData = ((TileInListTipData)(w));
        object x = mainObject.listTip[7];
        if (!(x is TileInListTipData)) x = RuntimeServices.Coerce(x, typeof(TileInListTipData));
        TileInListTipData e = ((TileInListTipData)(x));
        var h = myTileInMenuData._iUser.size.y/Mathf.Tan (Mathf.PI/3);
        // i spans two tile heights and two joints. n is the tile length minus its slant plus one
        // joint. For 30×10 with shov 1: i = 22 and n ≈ 25.23.
        var i = 2*myTileInMenuData._iUser.size.y+2*shov;
        var k = 0f;
        var m = 0f;
        var n = myTileInMenuData._iUser.size.x-h+1*shov;
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new Vector2(0, 0);
        // The pieces stand at 90° and −90°, so the height size.y runs across the layout.
        myTileInCombeData._iUser.R = 90;
        myTileInCombeData._iUser.tile_in_ListUseTile = a;
        // Vectors (i, 0) and (0, n); both pieces share them.
        myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(i, k), new Vector2(m, n)};
        if (s_u == 1) {
            myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(n, m), new Vector2(k, i)};
            myTileInCombeData._iUser.R += 90f;
        }
        myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip,"*"),(object)myTileInCombeData._iUser.R),"*"),(object)myTileInCombeData._iUser.start),"*"),(object)myTileInCombeData._iUser._vector[0]),"*"),(object)myTileInCombeData._iUser._vector[1]),"*"),(object)myTileInMenuData._iUser.tex.name),"*"),myTileInMenuData._iUser.name);
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = e;
        // The second piece sits one height plus one joint across, taken from the second tile's
        // size. With a 10-high tile and shov 1 this is 11, half of i.
        myTileInCombeData._iUser.start = new Vector2(b._iUser.size.y+shov, 0);
        myTileInCombeData._iUser.R = -90f;
        myTileInCombeData._iUser.tile_in_ListUseTile = c;
        myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(i, k), new Vector2(m, n)};
        if (s_u == 1) {
            myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(n, m), new Vector2(k, i)};
            myTileInCombeData._iUser.R += 90f;
            // Same quarter-turn of the start as in create_Combe31_2_1, keeping the second stripe
            // beside the first after the vectors swap.
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }
        // The record uses the second tile's texture and name with tip entry e.
        myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)e._iUser.tip,"*"),(object)myTileInCombeData._iUser.R),"*"),(object)myTileInCombeData._iUser.start),"*"),(object)myTileInCombeData._iUser._vector[0]),"*"),(object)myTileInCombeData._iUser._vector[1]),"*"),(object)b._iUser.tex.name),"*"),b._iUser.name);
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
    }
    /// <summary>
    /// Mirror of create_Combe31_2_1. It uses the same steps and pairing rule, but the first piece
    /// leans −30° and the second +30°. The tip entries are taken as 8 then 7.
    /// </summary>
    public virtual void create_Combe32_2_1(int s_u, int active_plitka, int active_plitka2, float shov)
    {
        active_Combe = "32_2_1";
        Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", active_Combe), " active_plitka1="), (object)active_plitka), " active_plitka2="), (object)active_plitka2));
        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        object t = mainObject.MenuTile[active_plitka];
        if (!(t is TileInMenuData)) t = RuntimeServices.Coerce(t, typeof(TileInMenuData));
        myTileInMenuData = ((TileInMenuData)(t));
        int a = add_ListUseTile(myTileInMenuData);
        object u = mainObject.MenuTile[active_plitka2];
        if (!(u is TileInMenuData)) u = RuntimeServices.Coerce(u, typeof(TileInMenuData));
        TileInMenuData b = ((TileInMenuData)(u));
        int c = add_ListUseTile(b);
        // Rejects any pair other than one tip 31 and one tip 32 tile, in either order.
        if (myTileInMenuData._iUser.tip == 31 && b._iUser.tip == 32 || myTileInMenuData._iUser.tip == 32 && b._iUser.tip == 31);
        else
        {
            mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nТипы плиток, для этого способа укладки\nдолжны быть РАЗНОНАПРАВЛЕННЫЕ шевроны!";
            myCombeData._iUser.list_Combe.Clear();
            return;
        }
        myTileInListTipData = new TileInListTipData();
        object w = mainObject.listTip[8];
        if (!(w is TileInListTipData)) w = RuntimeServices.Coerce(w, typeof(TileInListTipData));
        myTileInListTipData = ((TileInListTipData)(w));
        object x = mainObject.listTip[7];
        if (!(x is TileInListTipData)) x = RuntimeServices.Coerce(x, typeof(TileInListTipData));
        TileInListTipData e = ((TileInListTipData)(x));
        var h = myTileInMenuData._iUser.size.y/Mathf.Tan (Mathf.PI/3);
        // Same across step as create_Combe31_2_1. For 30×10 with shov 0: i ≈ 41.97.
        var i = 2*(myTileInMenuData._iUser.size.x-h)*Mathf.Sin(Mathf.PI/3)+2*shov;
        var k = 0f;
        var m = 0f;
        // Same along step: n ≈ 11.55 for a 10-high tile with shov 0.
        var n = myTileInMenuData._iUser.size.y/Mathf.Sin(Mathf.PI/3)+shov;
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new Vector2(0, 0);
        // −30° here against +30° in create_Combe31_2_1 is what mirrors the whole layout.
        myTileInCombeData._iUser.R = -30f;
        myTileInCombeData._iUser.tile_in_ListUseTile = a;
        myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(i, k), new Vector2(m, n)};
        if (s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(n, m), new Vector2(k, i)};
            myTileInCombeData._iUser.R += 90f;
        }
        myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip,"*"),(object)myTileInCombeData._iUser.R),"*"),(object)myTileInCombeData._iUser.start),"*"),(object)myTileInCombeData._iUser._vector[0]),"*"),(object)myTileInCombeData._iUser._vector[1]),"*"),(object)myTileInMenuData._iUser.tex.name),"*"),myTileInMenuData._iUser.name);
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = e;
        // Half a step across, about 20.98 for the 30×10 example, computed from the second tile's
        // length.
        myTileInCombeData._iUser.start = new Vector2((b._iUser.size.x-h)*Mathf.Sin(Mathf.PI/3)+shov, 0);
        // +30° opposes the first piece's −30°.
        myTileInCombeData._iUser.R = 30f;
        myTileInCombeData._iUser.tile_in_ListUseTile = c;
        myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(i, k), new Vector2(m, n)};
        if (s_u == 1) {
            myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(n, m), new Vector2(k, i)};
            myTileInCombeData._iUser.R += 90f;
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }
        myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)e._iUser.tip,"*"),(object)myTileInCombeData._iUser.R),"*"),(object)myTileInCombeData._iUser.start),"*"),(object)myTileInCombeData._iUser._vector[0]),"*"),(object)myTileInCombeData._iUser._vector[1]),"*"),(object)b._iUser.tex.name),"*"),b._iUser.name);
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
    }
    /// <summary>
    /// One-tile layout built from two copies of the same tile using tip entry 9. The second copy is
    /// turned 180° and shifted across.
    /// </summary>
    public virtual void create_Combe41_1_0(int s_u, int active_plitka, float shov)
    {
        active_Combe = "41_1_0";
        Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("create_Combe", active_Combe), " active_plitka="), (object)active_plitka));
        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        object m = mainObject.MenuTile[active_plitka];
        if (!(m is TileInMenuData)) m = RuntimeServices.Coerce(m, typeof(TileInMenuData));
        myTileInMenuData = ((TileInMenuData)(m));
        // One index serves both pieces, since both use the same tile.
        int a = add_ListUseTile(myTileInMenuData);
        myTileInListTipData = new TileInListTipData();
        object p = mainObject.listTip[9];
        if (!(p is TileInListTipData)) p = RuntimeServices.Coerce(p, typeof(TileInListTipData));
        myTileInListTipData = ((TileInListTipData)(p));
        var b = myTileInMenuData._iUser.size.y/Mathf.Tan (Mathf.PI/3);
        // Step across covers two tiles without their slants, plus two joints. For 30×10 with shov
        // 0: 2 × 24.23 ≈ 48.46.
        var c = 2*(myTileInMenuData._iUser.size.x-b)+2*shov;
        var e = 0f;
        // Unlike create_Combe32_1_0, the row shift is +b, so each next row moves forward by the
        // slant width.
        var h = b;
        var i = myTileInMenuData._iUser.size.y+shov;
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new Vector2(0, 0);
        myTileInCombeData._iUser.R = 0f;
        myTileInCombeData._iUser.tile_in_ListUseTile = a;
        // Vectors (c, 0) and (b, y + shov), so (48.46, 0) and (5.77, 10) for the example tile.
        myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(c, e), new Vector2(h, i)};
        if (s_u == 1) {
            myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(i, h), new Vector2(e, c)};
            myTileInCombeData._iUser.R += 90f;
        }
        myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip,"*"),(object)myTileInCombeData._iUser.R),"*"),(object)myTileInCombeData._iUser.start),"*"),(object)myTileInCombeData._iUser._vector[0]),"*"),(object)myTileInCombeData._iUser._vector[1]),"*"),(object)myTileInMenuData._iUser.tex.name),"*"),myTileInMenuData._iUser.name);
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // The turned copy begins one slanted tile length plus a joint across, about 24.23 for the
        // example. That is half of c.
        myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.x-b+shov, 0);
        // 180° turns this copy end for end relative to the first piece at 0°.
        myTileInCombeData._iUser.R = 180f;
        myTileInCombeData._iUser.tile_in_ListUseTile = a;
        myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(c, e), new Vector2(h, i)};
        if (s_u == 1) {
            myTileInCombeData._iUser._vector = new Vector2[]{new Vector2(i, h), new Vector2(e, c)};
            myTileInCombeData._iUser.R += 90f;
            // In the turned layout the start turns with the tile: (x, y) becomes (-y, x).
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }
        // The record holds this copy's R and start after any quarter turn.
        myTileInCombeData._iUser.serializator_combe = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)myTileInListTipData._iUser.tip,"*"),(object)myTileInCombeData._iUser.R),"*"),(object)myTileInCombeData._iUser.start),"*"),(object)myTileInCombeData._iUser._vector[0]),"*"),(object)myTileInCombeData._iUser._vector[1]),"*"),(object)myTileInMenuData._iUser.tex.name),"*"),myTileInMenuData._iUser.name);
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
    }
}
