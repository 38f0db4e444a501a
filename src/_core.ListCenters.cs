/*
 * Builds tiled layouts for wall zones and moves the laid tiles onto walls. create_list_centers
 * walks each tile kind of a CombeData pattern over a grid of column and row steps around its start
 * point. For each grid position it turns the tile outline with _pp.rotate, passes it with the zone
 * outline to _pp.pos_PolyInPoly, and pushes the tile into list_centers unless the result is -1;
 * then it starts show_tiles on test_Empty. create_list_centers2 gives test_Empty a fresh holder
 * before that call, waits two frames and hands the holder to move_childs, which reparents the
 * holder's children onto the wall at the given center. normalizedMesh re-centres a wall's outline
 * and moves its size into the scale, with meshInSize and sizeInMesh converting outlines between
 * normalized and sized coordinates.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityScript.Lang;
using System.Runtime.CompilerServices;
public partial class _core : MonoBehaviour
{
    /// <summary>
    /// Drops a small green cube marker at c_tile, turned about z by the field r. The position is
    /// set before the parent, so c_tile acts as a world position (with no parent, local equals
    /// world), and assigning the parent afterwards keeps that world pose under test_Empty.
    /// </summary>
    public virtual void create_point3(Vector3 c_tile)
    {
        GameObject _wall = GameObject.CreatePrimitive(PrimitiveType.Cube);
        _wall.transform.localScale = new Vector3(0.03f, 0.03f, 0.05f);
        _wall.transform.localPosition = c_tile;
        float eulerAngles_z = r;
        Vector3 _eulerAngles = _wall.transform.eulerAngles;
        _eulerAngles.z = eulerAngles_z;
        _wall.transform.eulerAngles = _eulerAngles;
        _wall.GetComponent<Renderer>().material.color = Color.green;
        _wall.transform.parent = test_Empty.transform;
    }
    /// <summary>
    /// Same marker as create_point3, named "centr", but parented first, so c_tile is taken in
    /// _wall's local frame. Its z angle, the field r, is written in world angles before parenting.
    /// </summary>
    public virtual void create_point4(GameObject _wall, Vector3 c_tile)
    {
        GameObject wall = GameObject.CreatePrimitive(PrimitiveType.Cube);
        wall.transform.localScale = new Vector3(0.03f, 0.03f, 0.05f);
        wall.name = "centr";
        float eulerAngles_z = r;
        Vector3 _eulerAngles = wall.transform.eulerAngles;
        _eulerAngles.z = eulerAngles_z;
        wall.transform.eulerAngles = _eulerAngles;
        wall.GetComponent<Renderer>().material.color = Color.green;
        wall.transform.parent = _wall.transform;
        wall.transform.localPosition = c_tile;
    }
    public virtual void OnGUI()
    {
        GUI.BeginGroup(new Rect(200, 160, Screen.width - 200, Screen.height - 160));
        GUI.EndGroup();
    }
    /// <summary>
    /// Coroutine that rewrites _wall's mesh outline so it spans a unit box centred on the origin,
    /// moves the measured size into localScale x and y, and adds to the local x and z the world
    /// offset between the object's origin and the old outline centre. All the work happens in its
    /// first step; it ends one frame later.
    /// </summary>
    public virtual IEnumerator normalizedMesh(GameObject _wall, int k)
    {
        Vector3 _pos = _wall.transform.position;
        Vector3 _position = _wall.transform.localPosition;
        Vector3 _rotate = _wall.transform.eulerAngles;
        Vector3 _scale = _wall.transform.localScale;
        Vector2 point1 = new Vector2(0, 0);
        // A throwaway cube at _wall's local origin converts that point to world x and z; its
        // position is read before Destroy, which only takes effect at the end of the frame.
        GameObject _p1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
        _p1.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        _p1.transform.parent = _wall.transform;
        _p1.transform.localPosition = new Vector3(0, 0, 0);
        point1 = new Vector2(_p1.transform.position.x, _p1.transform.position.z);
        UnityEngine.Object.Destroy(_p1);
        // Outline in sized units: the output of _pp.VerticesOfMesh scaled by localScale x and y,
        // closed by meshInSize with a copy of its first point.
        Vector2[] vertices = meshInSize(_pp.VerticesOfMesh(_wall), _scale.x, _scale.y, 0);
        float w = 0;
        float h = 0;
        // Bounding box of the sized outline, started from values of plus and minus 1000; w and h
        // become its width and height.
        float minX = 1000;
        float maxX = -1000;
        float minY = 1000;
        float maxY = -1000;
        Vector2 point = default(Vector2);
        {
            int i = 0;
            while (i < vertices.Length)
            {
                point = vertices[i];
                if (point.x < minX)
                    minX = point.x;
                if (point.x > maxX)
                    maxX = point.x;
                if (point.y < minY)
                    minY = point.y;
                if (point.y > maxY)
                    maxY = point.y;
                i++;
            }
        }
        w = maxX - minX;
        h = maxY - minY;
        // Second bounding box, this time of the unscaled outline; only its centre is used below.
        Vector2[] vertices_Mesh = _pp.VerticesOfMesh(_wall);
        float minX_Mesh = 1000;
        float maxX_Mesh = -1000;
        float minY_Mesh = 1000;
        float maxY_Mesh = -1000;
        {
            int i = 0;
            while (i < vertices_Mesh.Length)
            {
                point = vertices_Mesh[i];
                if (point.x < minX_Mesh)
                    minX_Mesh = point.x;
                if (point.x > maxX_Mesh)
                    maxX_Mesh = point.x;
                if (point.y < minY_Mesh)
                    minY_Mesh = point.y;
                if (point.y > maxY_Mesh)
                    maxY_Mesh = point.y;
                i++;
            }
        }
        float w_Mesh = maxX_Mesh - minX_Mesh;
        float h_Mesh = maxY_Mesh - minY_Mesh;
        Vector2 point2 = new Vector2(0, 0);
        // The unscaled box centre, given in _wall's local frame, is converted to world x and z by
        // a second throwaway cube.
        GameObject _p2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
        _p2.transform.parent = _wall.transform;
        _p2.transform.localPosition = new Vector3(minX_Mesh + w_Mesh / 2, minY_Mesh + h_Mesh / 2, 0);
        point2 = new Vector2(_p2.transform.position.x, _p2.transform.position.z);
        UnityEngine.Object.Destroy(_p2);
        // Centre of the sized box divided by its size, so it is in normalized units. Example:
        // outline 0..1 on both axes with localScale (2, 4) gives a sized box of 0..2 by 0..4, w =
        // 2, h = 4, center = (0.5, 0.5). sizeInMesh then maps the corner (2, 4) to (1, 1) minus
        // (0.5, 0.5) = (0.5, 0.5), so the new outline spans -0.5..0.5.
        Vector2 center = new Vector2((maxX + minX) / 2 / w, (maxY + minY) / 2 / h);
        // World x-z offset from _wall's origin to the old outline centre; it is added to the local
        // x and z below.
        Vector2 direct = point2 - point1;
        // sizeInMesh drops the closing point that meshInSize added, so change_mesh_tile gets one
        // point per original vertex.
        change_mesh_tile(_wall, sizeInMesh(vertices, w, h, center));
        // The scale now carries the size, so the normalized outline times the scale reproduces the
        // measured w by h.
        Vector3 _localScale = _wall.transform.localScale;
        _localScale.x = w;
        _wall.transform.localScale = _localScale;
        _localScale = _wall.transform.localScale;
        _localScale.y = h;
        _wall.transform.localScale = _localScale;
        float localPosition_x = _wall.transform.localPosition.x + direct.x;
        Vector3 _localPosition = _wall.transform.localPosition;
        _localPosition.x = localPosition_x;
        _wall.transform.localPosition = _localPosition;
        float localPosition_z = _wall.transform.localPosition.z + direct.y;
        _localPosition = _wall.transform.localPosition;
        _localPosition.z = localPosition_z;
        _wall.transform.localPosition = _localPosition;
        yield return null;
    }
    /// <summary>
    /// Multiplies each point by w + from_edge and h + from_edge and appends a copy of the first
    /// scaled point, so n points give a closed outline of n + 1. Example: (0.5, -0.5) with w = 0.3,
    /// h = 0.2 and from_edge = 0 gives (0.15, -0.1). An empty input returns a single point at (0,
    /// 0).
    /// </summary>
    public virtual Vector2[] meshInSize(Vector2[] polyCords, float w, float h, float from_edge)
    {
        var temp = new Vector2[polyCords.Length + 1];
        Vector2 tl_tempV2 = default(Vector2);
        int i = 0;
        for (; i < polyCords.Length; i++)
        {
            tl_tempV2 = polyCords[i];
            tl_tempV2.x = tl_tempV2.x * (w + from_edge);
            tl_tempV2.y = tl_tempV2.y * (h + from_edge);
            temp[i] = tl_tempV2;
        }
        // Here i equals polyCords.Length, the extra slot; this closing point is the one sizeInMesh
        // drops.
        temp[i] = temp[0];
        return temp;
    }
    /// <summary>
    /// Inverse of meshInSize for a closed outline: it drops the last point, divides x by w and y by
    /// h, then subtracts center. An empty input throws, since the array length would be -1.
    /// </summary>
    public virtual Vector2[] sizeInMesh(Vector2[] polyCords, float w, float h, Vector2 center)
    {
        Vector2[] temp = new Vector2[polyCords.Length - 1];
        Vector2 tl_tempV2 = default(Vector2);
        for (int i = 0; i < polyCords.Length - 1; i++)
        {
            tl_tempV2 = polyCords[i];
            tl_tempV2.x = tl_tempV2.x / w;
            tl_tempV2.y = tl_tempV2.y / h;
            tl_tempV2 = tl_tempV2 - center;
            temp[i] = tl_tempV2;
        }
        return temp;
    }
    /// <summary>
    /// The zone outline in the order of the tile outlines (clockwise, negative shoelace sum), which
    /// create_list_centers and cut_zone test the tiles against. center and r place the zone on the
    /// wall and turn its tiles; the outline itself stays in the zone's frame.
    /// </summary>
    public virtual Vector2[] OreintedBorders(Vector2[] polyCords_zone, Vector2 center, float r)
    {
        // Shoelace sum, twice the signed area, with % wrapping the last point back to the first.
        // Example: (0,0), (1,0), (1,1), (0,1) gives 0 + 1 + 1 + 0 = 2, which is positive, so that
        // order is reversed. A sum of exactly zero, as for an empty or degenerate outline, keeps
        // the order given.
        float summ = 0;
        for (int i = 0; i < polyCords_zone.Length; i++)
            summ = summ + (polyCords_zone[i].x * polyCords_zone[(i + 1) % polyCords_zone.Length].y - polyCords_zone[i].y * polyCords_zone[(i + 1) % polyCords_zone.Length].x);
        // The method works on a clone, so the caller's array keeps its order.
        Vector2[] temp = (Vector2[])polyCords_zone.Clone();
        if (summ > 0)
            System.Array.Reverse(temp);
        return temp;
    }
    public virtual void save()
    {
    }
    public virtual void download()
    {
    }
    /// <summary>
    /// Fills list_centers with one TileInSceneData per grid position whose result is not -1, for
    /// every tile kind in myCombeData, then starts show_tiles with r and the zone outline.
    /// base_point 1 to 4 pins the grid to a zone corner, and 0 leaves it unpinned. s_u == 1 swaps
    /// the tile's width and height in that pinning.
    /// </summary>
    public virtual void create_list_centers(float r, Vector2 delta_move, CombeData myCombeData, Vector2[] polyCords_zone, float w_zone, float h_zone, int base_point, int s_u)
    {
        Debug.Log("create_list_centers=");
        Debug.Log("r=" + r);
        Vector2[] polyCords = null;
        // Each call starts the list over, so entries from an earlier call are dropped.
        list_centers.Clear();
        GameObject save_p = null;
        float _w_zone = w_zone;
        float _h_zone = h_zone;
        // For base_point 0 the walk extent is squared to the larger side, so 3 by 2 becomes 3 by
        // 3. The corner pinning below uses the unsquared w_zone and h_zone.
        if (base_point == 0)
            if (_w_zone > _h_zone)
                _h_zone = _w_zone;
            else _w_zone = _h_zone;
        CombeData zoneCombe = myCombeData;
        float R = r;
        Vector2 sm = new Vector2(0, 0);
        // count numbers the tile kinds; sm is set only for the first kind and reused for the rest,
        // so every kind shares one shift.
        int count = 0;
        UnityScript.Lang.Array array = zoneCombe._iUser.list_Combe;
        {
            System.Collections.IEnumerator combeEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array);
            while (combeEnum.MoveNext())
            {
                object combeItem = combeEnum.Current;
                TileInCombeData tileCombe = (TileInCombeData)combeItem;
                TileInListTipData tileInListTip = tileCombe._iUser.TileInListTip;
                UnityScript.Lang.UnityRuntimeServices.Update(combeEnum, tileCombe);
                int tp = tileInListTip._iUser.tip;
                object menuItem = mainObject.ListUseTile[tileCombe._iUser.tile_in_ListUseTile];
                TileInMenuData tileInMenu = (TileInMenuData)menuItem;
                UnityScript.Lang.UnityRuntimeServices.Update(combeEnum, tileCombe);
                float w = tileInMenu._iUser.size.x;
                float h = tileInMenu._iUser.size.y;
                // polyCords is the tile's closed outline in size units. polyCords2_tile, a shared
                // field, only serves as a buffer of the same length and is overwritten for each
                // grid position below.
                polyCords = meshInSize(tileInListTip._iUser.contur, w, h, 0);
                polyCords2_tile = meshInSize(tileInListTip._iUser.contur, w, h, 0);
                Vector2 next_ver = tileCombe._iUser._vector[0];
                UnityScript.Lang.UnityRuntimeServices.Update(combeEnum, tileCombe);
                Vector2 nex_str = tileCombe._iUser._vector[1];
                UnityScript.Lang.UnityRuntimeServices.Update(combeEnum, tileCombe);
                // Some patterns give the row step first: the walks below need a column step with x and a row step with y.
                if (next_ver.x == 0 || nex_str.y == 0) { Vector2 row = next_ver; next_ver = nex_str; nex_str = row; }
                Vector2 step = default(Vector2);
                Vector2 pos = tileCombe._iUser.start;
                UnityScript.Lang.UnityRuntimeServices.Update(combeEnum, tileCombe);
                Vector2 pos_with_wuv = new Vector2(0, 0);
                pos_with_wuv = pos_with_wuv + tileCombe._iUser.start;
                UnityScript.Lang.UnityRuntimeServices.Update(combeEnum, tileCombe);
                // sdvig_V2 shifts only the walk that sizes the grid; the tile positions below
                // start from pos without it.
                pos_with_wuv = pos_with_wuv + sdvig_V2;
                int start_v = 0;
                int end_v = 0;
                int start_vb = 0;
                // Walks the start point left one column step at a time until it passes the left
                // edge of the zone. end_v counts the columns stepped, as a negative number. As with
                // the rows below, the step is taken as positive whichever way the column vector points.
                while (pos_with_wuv.x > -_w_zone / 2)
                {
                    pos_with_wuv.x = pos_with_wuv.x - Mathf.Abs(next_ver.x);
                    end_v--;
                }
                // Same walk upwards to the top edge, counting rows into start_v. nex_str.y must be
                // non-zero here, and next_ver.x above, or the walk does not end.
                while (pos_with_wuv.y < _h_zone / 2)
                {
                    if (nex_str.y < 0)
                        pos_with_wuv.y = pos_with_wuv.y + -nex_str.y;
                    else
                        pos_with_wuv.y = pos_with_wuv.y + nex_str.y;
                    start_v--;
                }
                // Both counts get two extra steps of margin, and end_sb and start_s keep them as
                // positive bounds. Example: start x = 0.3, half-width 1, column step 0.5: x goes
                // 0.3, -0.2, -0.7, -1.2, so end_v = -3, then -5, end_sb = 5, and the loop below
                // visits columns -5 to 6. Start y = 0.3, half-height 1, row step 0.4 gives start_v
                // = -2, then -4, start_s = 4, and rows -4 to 3.
                end_v -= 2;
                start_v -= 2;
                int end_sb = -end_v;
                int start_s = -start_v;
                // md is where the walks stopped. Each case below flips md's signs for its corner
                // and sets sm so that the flipped md plus sm lands half a tile plus shov_edge in
                // from that corner.
                Vector2 md = pos_with_wuv;
                if (base_point == 0)
                {
                }
                else if (count == 0 && base_point == 1)
                {
                    // Corner at minus half the zone width and height. Example: zone 2 by 1, tile
                    // 0.3 by 0.2, shov_edge 0.01, md (-1.2, 1.1) flipped to (-1.2, -1.1). The
                    // target is (-0.84, -0.39), so sm = (0.36, 0.71).
                    md.y = md.y * -1;
                    sm = new Vector2((-0.5f)*w_zone + w/2 + shov_edge, 
                                    (-0.5f)*h_zone + h/2 + shov_edge) - 
                        md;
                    // With s_u == 1 the tile's w and h trade places in the half-tile inset.
                    if (s_u == 1)
                        {
                            sm = new Vector2((-0.5f)*w_zone + h/2 + shov_edge, 
                                        (-0.5f)*h_zone + w/2 + shov_edge) - 
                                md;
                        }
                    }
                else if ((count == 0 && base_point == 2))
                {
                    // Corner at minus half the width and plus half the height; md keeps both
                    // signs.
                    md = md * 1;
                    sm = new Vector2((-0.5f)*w_zone + w/2 + shov_edge, 
                                    0.5f*h_zone - h/2 - shov_edge) - 
                        md;
                    if (s_u == 1)
                        {
                            sm = new Vector2((-0.5f)*w_zone + h/2 + shov_edge, 
                                        0.5f*h_zone + w/2 + mainObject.SHOV / 100f - shov_edge) - 
                                md;
                        }
                    }
                else if ((count == 0 && base_point == 3))
                {
                    // Corner at plus half the width and plus half the height; only md.x is
                    // flipped.
                    md.x = md.x * -1;
                    sm = new Vector2((0.5f)*w_zone - w/2 - shov_edge, 
                                    0.5f*h_zone - h/2 - shov_edge) - 
                        md;
                    if (s_u == 1)
                        {
                            sm = new Vector2((0.5f)*w_zone + h/2 + mainObject.SHOV / 100f - shov_edge, 
                                        0.5f*h_zone + w/2 + mainObject.SHOV / 100f - shov_edge) - 
                                md;
                        }
                    }
                else if ((count == 0 && base_point == 4))
                {
                    // Corner at plus half the width and minus half the height; both signs of md
                    // are flipped.
                    md = md * -1;
                    sm = new Vector2((0.5f)*w_zone - w/2 - shov_edge, 
                                    (-0.5f)*h_zone + h/2 + shov_edge) - 
                        md;
                    if (s_u == 1)
                        {
                            sm = new Vector2((0.5f)*w_zone + h/2 + mainObject.SHOV / 100f - shov_edge, 
                                        (-0.5f)*h_zone + w/2 + shov_edge) - 
                                md;
                        }
                    }
                UnityEngine.Debug.Log("sm =" + sm.ToString("f2"));
                // The outer loop runs over columns (end_v) and the inner over rows; start_v is
                // reset for each column.
                while (end_v < end_sb + 2)
                {
                    start_v = -start_s;
                    for (; start_v < start_s; start_v++)
                    {
                        // Lattice point: pos plus whole multiples of the row and column steps.
                        step = pos + start_v * nex_str + end_v * next_ver;
                        // The stored position adds delta_move and the corner shift sm to the
                        // lattice point.
                        Vector2 pos_with_wuv_korr = step + delta_move + sm;
                        int cv = 0;
                        Vector2[] tilePoly = polyCords;
                        for (int j = 0; j < tilePoly.Length; j++)
                        {
                            // Each outline point goes through _pp.rotate with the tile kind's R,
                            // is offset to the tile position, and goes through _pp.rotate again
                            // with -R, where R equals r. The result overwrites polyCords2_tile in
                            // place, closing point included.
                            Vector2 turned = _pp.rotate(tilePoly[j], tileCombe._iUser.R);
                            UnityScript.Lang.UnityRuntimeServices.Update(combeEnum, tileCombe);
                            polyCords2_tile[cv] = _pp.rotate(turned + pos_with_wuv_korr, 0 - R);
                            cv++;
                        }
                        // A result of -1 skips the tile; 1 and 0 are both kept.
                        int res = _pp.pos_PolyInPoly(polyCords2_tile, polyCords_zone);
                        // Built before the result check, so one is also allocated for skipped
                        // positions. It stores the position before the second _pp.rotate and only
                        // the tile kind's own R as its z angle.
                        TileInSceneData TileInSc = new TileInSceneData();
                        TileInSc._iUser.tip = tileInListTip._iUser.tip;
                        TileInSc._iUser.tex_name = tileInMenu._iUser.tex.name;
                        TileInSc._iUser.pos = pos_with_wuv_korr;
                        TileInSc._iUser.rot = new Vector3(0, 0, tileCombe._iUser.R);
                        UnityScript.Lang.UnityRuntimeServices.Update(combeEnum, tileCombe);
                        TileInSc._iUser.scale = tileInMenu._iUser.size;

                        if (res == -1)
                        {
                            continue;
                        }
                        if (res == 1)
                            list_centers.Push(TileInSc);
                        else if ((res == 0))
                            list_centers.Push(TileInSc);
                    }
                    end_v++;
                }
                count++;
            }
        }
        // show_tiles gets test_Empty as it is at this moment, so a caller sets test_Empty first,
        // as create_list_centers2 does.
        StartCoroutine(show_tiles(test_Empty, s_u, r, polyCords_zone));
    }
    /// <summary>
    /// Coroutine that orients the outline, makes a new holder, fills it through
    /// create_list_centers, waits two frames, moves the holder's children onto the wall at center
    /// with move_childs, and destroys the holder.
    /// </summary>
    public virtual IEnumerator create_list_centers2(GameObject wall, float r, Vector2 delta_move, CombeData myCombeData, Vector2[] polyCords_zone, float w_zone, float h_zone, int base_point, int s_u, Vector2 center)
    {
        Debug.Log("create_list_centers2=");
        Debug.Log(wall.name);
        Debug.Log("r=" + r);
        // One layout in a holder of its own (walls are tiled side by side); show_tiles cuts it a
        // frame later, then the tiles move onto the wall.
        polyCords_zone = OreintedBorders(polyCords_zone, center, r);
        // new GameObject() gives the holder the default name "New Game Object", which is the name
        // move_childs searches for when it destroys one object at its end.
        test_Empty = new GameObject();
        create_list_centers(r, delta_move, myCombeData, polyCords_zone, w_zone, h_zone, base_point, s_u);
        // Kept in a local because test_Empty is a shared field that another call may replace
        // during the waits.
        GameObject laid = test_Empty;
        yield return null;
        yield return null;
        move_childs(laid, wall, center, r);
        // Children that move_childs reparented are no longer under the holder and survive this
        // Destroy; anything still inside goes with it.
        UnityEngine.Object.Destroy(laid);
        yield return null;
    }
    /// <summary>
    /// Coroutine that waits one second and orients the outline. Then, twice over, for each outline
    /// point it puts an empty under the wall at that point (x nudged by 0.0036), moves it with
    /// move_childs, and reruns create_list_centers. Each run clears list_centers and restarts
    /// show_tiles on whatever test_Empty then holds, so n points start 2 × n layouts.
    /// </summary>
    public virtual IEnumerator create_list_centers2_dubl(GameObject wall, float r, Vector2 delta_move, CombeData myCombeData, Vector2[] polyCords_zone, float w_zone, float h_zone, int base_point, int s_u, Vector2 center)
    {
        Debug.Log("create_list_centers2=");
        Debug.Log(wall.name);
        Debug.Log("r=" + r);
        yield return new WaitForSeconds(1);
        polyCords_zone = OreintedBorders(polyCords_zone, center, r);
        list_centers.Clear();
        {
            Vector2[] borders = polyCords_zone;
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (Vector2 p in borders)
                {
                    // The empty has no children, so move_childs only repositions and unparents it
                    // and moves nothing onto the wall. It also keeps the default name that
                    // move_childs searches for.
                    GameObject empty = new GameObject();
                    empty.transform.parent = wall.transform;
                    empty.transform.localPosition = new Vector3(p.x + 0.0036f, p.y, 0);
                    yield return null;
                    move_childs(empty, wall, center, 0);
                    yield return null;
                    create_list_centers(r, delta_move, myCombeData, polyCords_zone, w_zone, h_zone, base_point, s_u);
                }
            }
        }
        yield return null;
    }
    /// <summary>
    /// Moves everything under the holder test_Empty onto wall. The holder first takes the wall's
    /// world rotation and the wall-local point center (with z 0), carrying its children along, and
    /// is then unparented. r is only compared with zero: a non-zero r puts the children into a new
    /// "_zone" group first.
    /// </summary>
    public virtual void move_childs(GameObject test_Empty, GameObject wall, Vector2 center, float r)
    {
        test_Empty.transform.eulerAngles = wall.transform.eulerAngles;
        test_Empty.transform.parent = wall.transform;
        test_Empty.transform.localPosition = new Vector3(0, 0, 0) + (Vector3)center;
        // Unparenting keeps the world pose, so the holder stays at center on the wall in world
        // space.
        test_Empty.transform.parent = null;
        // Children are copied out first, because reparenting them while enumerating the holder's
        // transform would change the list being walked.
        UnityScript.Lang.Array childs = new UnityScript.Lang.Array();
        {
            System.Collections.IEnumerator childEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(test_Empty.transform);
            while (childEnum.MoveNext())
            {
                object childItem = childEnum.Current;
                Transform childs_tra = (Transform)childItem;
                childs.Push(childs_tra.transform);
                UnityScript.Lang.UnityRuntimeServices.Update(childEnum, childs_tra);
            }
        }
        // A wall named "_zone", such as the group made in the next branch, takes the children
        // directly.
        if (wall.name == "_zone")
        {
            System.Collections.IEnumerator zoneEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(childs);
            while (zoneEnum.MoveNext())
            {
                object zoneItem = zoneEnum.Current;
                Transform obj2 = (Transform)zoneItem;
                if (obj2 != null)
                    if (wall != null)
                        if (wall.transform != null)
                        {
                            // Assigning parent keeps each child's world position. Local z is then
                            // zeroed so the tile lies on the parent's plane, as in the other two
                            // branches.
                            obj2.transform.parent = wall.transform;
                            UnityScript.Lang.UnityRuntimeServices.Update(zoneEnum, obj2);
                            float localPositio_a0_z = 0;
                            Vector3 _localPosition = obj2.transform.localPosition;
                            _localPosition.z = localPositio_a0_z;
                            obj2.transform.localPosition = _localPosition;
                            UnityScript.Lang.UnityRuntimeServices.Update(zoneEnum, obj2);
                        }
            }
        }
        else
        if (r != 0)
        {
            // Non-zero r: a new "_zone" group at the holder's world pose takes the children, and
            // is then parented to the wall as one block.
            GameObject new_empty = new GameObject();
            new_empty.transform.position = test_Empty.transform.position;
            new_empty.transform.eulerAngles = test_Empty.transform.eulerAngles;
            new_empty.name = "_zone";
            {
                System.Collections.IEnumerator newZoneEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(childs);
                while (newZoneEnum.MoveNext())
                {
                    object newZoneItem = newZoneEnum.Current;
                    Transform obj1 = (Transform)newZoneItem;
                    if (obj1 != null)
                        if (wall != null)
                            if (wall.transform != null)
                            {
                                obj1.transform.parent = new_empty.transform;
                                UnityScript.Lang.UnityRuntimeServices.Update(newZoneEnum, obj1);
                                float localPositio_a0_z = 0;
                                Vector3 _localPosition = obj1.transform.localPosition;
                                _localPosition.z = localPositio_a0_z;
                                obj1.transform.localPosition = _localPosition;
                                UnityScript.Lang.UnityRuntimeServices.Update(newZoneEnum, obj1);
                            }
                }
            }
            // Parenting the group last keeps its world pose, and with it the tiles inside.
            new_empty.transform.parent = wall.transform;
        }
        else
        {
            {
                System.Collections.IEnumerator wallEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(childs);
                while (wallEnum.MoveNext())
                {
                    object wallItem = wallEnum.Current;
                    Transform obj = (Transform)wallItem;
                    if (obj != null)
                        if (wall != null)
                            if (wall.transform != null)
                            {
                                // SetParent with one argument also keeps the world pose, like the
                                // parent assignments above.
                                obj.SetParent(wall.transform);
                                UnityScript.Lang.UnityRuntimeServices.Update(wallEnum, obj);
                                float localPositio_a0_z = 0;
                                Vector3 _localPosition = obj.transform.localPosition;
                                _localPosition.z = localPositio_a0_z;
                                obj.transform.localPosition = _localPosition;
                                UnityScript.Lang.UnityRuntimeServices.Update(wallEnum, obj);
                            }
                }
            }
        }
        // "New Game Object" is the default name given by new GameObject(). This removes one such
        // object found in the scene, such as the unused _Empty2 of show_tiles.
        UnityEngine.Object.Destroy(GameObject.Find("New Game Object"));
    }
    /// <summary>
    /// Moves the wall's direct children named "plitka(Clone)" under zone, keeping their world
    /// poses; other children stay on the wall. They are collected first so that reparenting does
    /// not disturb the enumeration of the wall's transform.
    /// </summary>
    public virtual void move_childs_wallInZone(GameObject wall, GameObject zone)
    {
        Debug.Log("move_childs_wallInZone=");
        UnityScript.Lang.Array childs = new UnityScript.Lang.Array();
        {
            System.Collections.IEnumerator childEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(wall.transform);
            while (childEnum.MoveNext())
            {
                object childItem = childEnum.Current;
                Transform childs_tra = (Transform)childItem;
                if (childs_tra.gameObject.name == "plitka(Clone)")
                {
                    childs.Push(childs_tra.transform);
                    UnityScript.Lang.UnityRuntimeServices.Update(childEnum, childs_tra);
                }
            }
        }
        {
            System.Collections.IEnumerator moveEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(childs);
            while (moveEnum.MoveNext())
            {
                object moveItem = moveEnum.Current;
                Transform obj2 = (Transform)moveItem;
                if (obj2 != null)
                    if (wall != null)
                        if (wall.transform != null)
                        {
                            obj2.transform.parent = zone.transform;
                            UnityScript.Lang.UnityRuntimeServices.Update(moveEnum, obj2);
                        }

            }
        }
    }
    /// <summary>
    /// Variant of move_childs without center or r. The holder takes only the wall's x and y Euler
    /// angles and keeps its own z, sits at the wall's origin and is unparented. Only children named
    /// "plitka(Clone)" then move onto the wall, keeping their world poses and with no z flattening;
    /// the other children stay in the holder.
    /// </summary>
    public virtual void move_childs2(GameObject test_Empty, GameObject wall)
    {
        Debug.Log("move_childs2=");
        float eulerAngles_x = wall.transform.eulerAngles.x;
        Vector3 _eulerAngles = test_Empty.transform.eulerAngles;
        _eulerAngles.x = eulerAngles_x;
        test_Empty.transform.eulerAngles = _eulerAngles;
        float eulerAngles_y = wall.transform.eulerAngles.y;
        _eulerAngles = test_Empty.transform.eulerAngles;
        _eulerAngles.y = eulerAngles_y;
        test_Empty.transform.eulerAngles = _eulerAngles;
        test_Empty.transform.parent = wall.transform;
        // Placed at the wall origin through a temporary parent, then unparented; the world pose
        // stays.
        test_Empty.transform.localPosition = new Vector3(0, 0, 0);
        test_Empty.transform.parent = null;
        UnityScript.Lang.Array childs = new UnityScript.Lang.Array();
        {
            System.Collections.IEnumerator childEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(test_Empty.transform);
            while (childEnum.MoveNext())
            {
                object childItem = childEnum.Current;
                Transform childs_tra = (Transform)childItem;
                childs.Push(childs_tra.transform);
                UnityScript.Lang.UnityRuntimeServices.Update(childEnum, childs_tra);
            }
        }
        Debug.Log("move_childs2 перенесем на =" + wall.name);
        {
            System.Collections.IEnumerator moveEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(childs);
            while (moveEnum.MoveNext())
            {
                object moveItem = moveEnum.Current;
                Transform obj2 = (Transform)moveItem;
                if (obj2 != null)
                    if (wall != null)
                        if (wall.transform != null)
                            if (obj2.gameObject.name == "plitka(Clone)")
                            {
                                obj2.transform.parent = wall.transform;
                                UnityScript.Lang.UnityRuntimeServices.Update(moveEnum, obj2);
                            }
            }
        }
    }
}
