/*
 * Resizes, copies and grid-fills the "plitka(Clone)" children of a wall object, and builds wall
 * cubes from the room outline points held on mainObject. undo_full regrows cut pieces at the
 * wall's ±0.5 local edges to the full size read from their texture name. full adds rows of copies
 * beyond those edges after a shift by move, and full_pol fills each empty cell of a grid spanned
 * by the existing pieces. All three convert mainObject.SHOV into the wall's local units by
 * dividing by 100 and then by the wall's local scale. create_Walls and create_Walls_old walk
 * consecutive outline points; the first keeps each wall cube and the second keeps only its scale,
 * while delete_model trims the parallel model lists.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class _3D : MonoBehaviour {

    /// <summary>
    /// Walks the wall's pieces and regrows any piece that is narrower or shorter than the full size
    /// and touches a wall edge. The piece's inner boundary stays in place and the piece grows back
    /// out across the edge. Only pieces tagged "g" or "v" are changed; other tags are left as they
    /// are.
    /// </summary>
    public virtual void undo_full(GameObject wall) {
        // SHOV/100 per wall local unit: SHOV 2 on a wall of scale x 4 gives 0.02 / 4 = 0.005, so a
        // piece edge within 0.005 of ±0.5 counts as touching that edge.
        float _SHOV_X = (((this.mainObject.SHOV / 100f) / wall.transform.localScale.x));
        float _SHOV_Y = (((this.mainObject.SHOV / 100f) / wall.transform.localScale.y));
        int chld = 0;
        UnityScript.Lang.Array name2 = new UnityScript.Lang.Array();
        // Visits children by index from last to first; nothing is added or removed here, so each
        // child is seen once.
        for (int i = (chld = wall.transform.childCount) - 1; i >= 0; i--) {
            Transform child = wall.transform.GetChild(i);
            if (child.gameObject.name == "plitka(Clone)") {
                /*УДАЛЕНИЕ ЗАЛИВКИ ВНУТРИ ОГРАНИЧЕННОЙ ПЛИТКОЙ ОБЛАСТИ*/
                name2.Clear();
                // The piece's texture name is split on "*". Fields 1 and 2 must parse as
                // invariant-culture numbers, or the parse or the index throws. Divided by 100,
                // they give the full piece size. Dividing again by the wall's scale gives local
                // units, so ScaleX 0.6 on a wall of scale x 2 means a full local width of 0.3.
                name2 = this._pp.toArray(child.GetComponent<Renderer>().material.mainTexture.name.ToString(), "*");
                float ScaleX = (float.Parse((string)name2[1], System.Globalization.CultureInfo.InvariantCulture) / 100f);
                float ScaleY = (float.Parse((string)name2[2], System.Globalization.CultureInfo.InvariantCulture) / 100f);
                /*ГОРИЗОНТАЛЬ*/
                if (child.gameObject.tag == "g") {
                    /*ЗАПОЛНЕНИЕ МОДЕЛ*/
                    if (!((child.localScale.x >= (((float)ScaleX) / wall.transform.localScale.x)))) {
                        // A short "g" piece whose right edge plus SHOV reaches 0.5 is regrown. The
                        // "f3" string test also catches a sum such as 0.4996 that float error
                        // leaves just under 0.5 but that prints as 0.500. Example: wall scale x 2,
                        // ScaleX 0.6, SHOV 0, piece at x 0.4 with width 0.2; its right edge is at
                        // 0.5, so it qualifies.
                        if (((((float)(child.localPosition.x + (child.localScale.x / 2.0f))) + _SHOV_X)) >= 0.5f || ((((float)(child.localPosition.x + (child.localScale.x / 2.0f))) + _SHOV_X)).ToString("f3") == "0.500") {
                            // Keeps the left edge fixed. In the example, the left edge 0.3 plus
                            // half the full width (0.15) gives a new centre of 0.45 and a width of
                            // 0.3, so the piece now reaches 0.6, past the wall edge.
                            float _x = (child.localPosition.x - (child.localScale.x / 2.0f)) + ((ScaleX / 2.0f) / wall.transform.localScale.x);
                            child.localPosition = new Vector3(_x, child.localPosition.y, child.localPosition.z);
                            float _x2 = ((float)ScaleX) / wall.transform.localScale.x;
                            child.localScale = new Vector3(_x2, child.localScale.y, child.localScale.z);
                        }
                        // Mirror test for the left wall edge, anchored at the piece's right edge.
                        // It reads the position and scale the block above may just have changed;
                        // in the example the new left edge 0.3 is far from -0.5, so the piece is
                        // not regrown twice.
                        if ((child.localPosition.x - (child.localScale.x / 2.0f)) - _SHOV_X <= -0.5f || ((child.localPosition.x - (child.localScale.x / 2.0f)) - _SHOV_X).ToString("f3") == "-0.500") {
                            float _x = (child.localPosition.x + (child.localScale.x / 2.0f)) - ((ScaleX / 2.0f) / wall.transform.localScale.x);
                            child.localPosition = new Vector3(_x, child.localPosition.y, child.localPosition.z);
                            float _x2 = ((float)ScaleX) / wall.transform.localScale.x;
                            child.localScale = new Vector3(_x2, child.localScale.y, child.localScale.z);
                        }
                    }
                    // The same pair of tests on the y axis, using ScaleY and the wall's y scale,
                    // for the top (0.5) and bottom (-0.5) edges.
                    if (!((child.localScale.y >= (((float)ScaleY) / wall.transform.localScale.y)))) {
                        if (((((float)(child.localPosition.y + (child.localScale.y / 2.0f))) + _SHOV_Y)) >= 0.5f || ((((float)(child.localPosition.y + (child.localScale.y / 2.0f))) + _SHOV_Y)).ToString("f3") == "0.500") {
                            float _y = (child.localPosition.y - (child.localScale.y / 2.0f)) + ((ScaleY / 2.0f) / wall.transform.localScale.y);
                            child.localPosition = new Vector3(child.localPosition.x, _y, child.localPosition.z);
                            float _y2 = ((float)ScaleY) / wall.transform.localScale.y;
                            child.localScale = new Vector3(child.localScale.x, _y2, child.localScale.z);
                        }
                        if ((child.localPosition.y - (child.localScale.y / 2.0f)) - _SHOV_Y <= -0.5f || ((child.localPosition.y - (child.localScale.y / 2.0f)) - _SHOV_Y).ToString("f3") == "-0.500") {
                            float _y = (child.localPosition.y + (child.localScale.y / 2.0f)) - ((ScaleY / 2.0f) / wall.transform.localScale.y);
                            child.localPosition = new Vector3(child.localPosition.x, _y, child.localPosition.z);
                            float _y2 = ((float)ScaleY) / wall.transform.localScale.y;
                            child.localScale = new Vector3(child.localScale.x, _y2, child.localScale.z);
                        }
                    }
                } else if (child.gameObject.tag == "v") {
                    /*ВЕРТИКАЛЬ*/
                    /*ЗАПОЛНЕНИЕ МОДЕЛ*/
                    if (!((child.localScale.y >= (((float)ScaleY) / wall.transform.localScale.y)))) {
                        // A "v" piece is turned, so its scale.y spans the wall's x axis and holds
                        // the ScaleY field. The edge tests on x therefore use scale.y, and the
                        // regrown length is ScaleY divided by the wall's x scale.
                        if (((((float)(child.localPosition.x + (child.localScale.y / 2.0f))) + _SHOV_X)) >= 0.5f || ((((float)(child.localPosition.x + (child.localScale.y / 2.0f))) + _SHOV_X)).ToString("f3") == "0.500") {
                            float _x = (child.localPosition.x - (child.localScale.y / 2.0f)) + ((ScaleY / 2) / wall.transform.localScale.x);
                            child.localPosition = new Vector3(_x, child.localPosition.y, child.localPosition.z);
                            float _x2 = ((float)ScaleY) / wall.transform.localScale.x;
                            child.localScale = new Vector3(child.localScale.x, _x2, child.localScale.z);
                        }
                        if ((child.localPosition.x - (child.localScale.y / 2.0f)) - _SHOV_X <= -0.5f || ((child.localPosition.x - (child.localScale.y / 2.0f)) - _SHOV_X).ToString("f3") == "-0.500") {
                            float _x = (child.localPosition.x + (child.localScale.y / 2.0f)) - ((ScaleY / 2) / wall.transform.localScale.x);
                            child.localPosition = new Vector3(_x, child.localPosition.y, child.localPosition.z);
                            float _x2 = ((float)ScaleY) / wall.transform.localScale.x;
                            child.localScale = new Vector3(child.localScale.x, _x2, child.localScale.z);
                        }
                    }
                    // Likewise, scale.x of a "v" piece spans the wall's y axis and is regrown to
                    // ScaleX over the wall's y scale at the top and bottom edges.
                    if (!((child.localScale.x >= (((float)ScaleX) / wall.transform.localScale.y)))) {
                        if (((((float)(child.localPosition.y + (child.localScale.x / 2.0f))) + _SHOV_Y)) >= 0.5f || ((((float)(child.localPosition.y + (child.localScale.x / 2.0f))) + _SHOV_Y)).ToString("f3") == "0.500") {
                            float _y = (child.localPosition.y - (child.localScale.x / 2.0f)) + ((ScaleX / 2) / wall.transform.localScale.y);
                            child.localPosition = new Vector3(child.localPosition.x, _y, child.localPosition.z);
                            float _y2 = ((float)ScaleX) / wall.transform.localScale.y;
                            child.localScale = new Vector3(_y2, child.localScale.y, child.localScale.z);
                        }
                        if ((child.localPosition.y - (child.localScale.x / 2.0f)) - _SHOV_Y <= -0.5f || ((child.localPosition.y - (child.localScale.x / 2.0f)) - _SHOV_Y).ToString("f3") == "-0.500") {
                            float _y = (child.localPosition.y + (child.localScale.x / 2.0f)) - ((ScaleX / 2) / wall.transform.localScale.y);
                            child.localPosition = new Vector3(child.localPosition.x, _y, child.localPosition.z);
                            float _y2 = ((float)ScaleX) / wall.transform.localScale.y;
                            child.localScale = new Vector3(_y2, child.localScale.y, child.localScale.z);
                        }
                    }
                }
            }/*конец удаления общей залики*/
        }/*END удаления залики*/
    }

    /// <summary>
    /// For each piece near a wall edge, adds a strip of copies beyond that edge, stepped by piece
    /// size plus SHOV, covering the region opened when the layout is shifted by move. The four
    /// edges are tested separately, so a corner piece can spawn strips in two directions. Each
    /// clone differs from its source only on the axis being extended.
    /// </summary>
    public virtual void full(GameObject wall, Vector2 move) {
        GameObject plitka_clone = null;
        // SHOV in local units per axis, as in undo_full; HSHOV goes with x and VSHOV with y.
        float HSHOV = (((this.mainObject.SHOV / 100f) / wall.transform.localScale.x));
        float VSHOV = (((this.mainObject.SHOV / 100f) / wall.transform.localScale.y));
        float new_pos = 0.0f;
        // The wall's local extent is taken as -0.5 to 0.5 on both axes.
        float _minY = -0.5f;
        float _maxY = 0.5f;
        float _minX = -0.5f;
        float _maxX = 0.5f;
        foreach (Transform child in wall.transform) {
            if (child.gameObject.name == "plitka(Clone)") {
                if (child.gameObject.tag == "v") {
                    // A "v" piece is turned, so its scale.x is its height on the wall and its
                    // scale.y is its width.
                    float ScaleY = child.localScale.x;
                    float ScaleX = child.localScale.y;
                    // Goes on only when the piece's bottom lies within two VSHOV of the wall's
                    // bottom edge. Example: VSHOV 0.01, ScaleY 0.2 and y -0.38 give a bottom of
                    // -0.48, which is not above -0.5 + 0.02, so the test passes.
                    if (!(child.localPosition.y - ScaleY / 2 > _minY + VSHOV * 2)) {
                        // Skips the strip when the bottom plus move.y is still at or below one
                        // VSHOV above the edge. In the example, -0.48 + 0.05 = -0.43 is above
                        // -0.49, so copies are made.
                        if (!(child.localPosition.y - ScaleY / 2 + move.y <= _minY + VSHOV)) {
                            // The first copy sits one piece plus one SHOV below the source: -0.38
                            // - 0.2 - 0.01 = -0.59.
                            new_pos = child.localPosition.y - ScaleY - VSHOV;
                            // Adds copies until the position passes the edge minus move.y minus
                            // one step. In the example the limit is -0.5 - 0.05 - 0.2 - 0.01 =
                            // -0.76: -0.59 is placed, the next value (-0.80) ends the loop, and
                            // one copy is made.
                            while (new_pos > _minY - move.y - ScaleY - VSHOV) {
                                // Each clone starts at the source's world pose and is reparented
                                // to the wall. It then gets the source's local scale and position
                                // before one axis is replaced. Setting the parent keeps the world
                                // pose, so copying the local values makes the clone match its
                                // source in wall space.
                                plitka_clone = (GameObject)UnityEngine.Object.Instantiate(child.gameObject, child.position, child.rotation);
                                plitka_clone.transform.parent = wall.transform;
                                // Instantiate names a copy after its source with "(Clone)"
                                // appended, so the name is reset to keep the name checks in this
                                // class matching the new piece.
                                plitka_clone.gameObject.name = "plitka(Clone)";
                                plitka_clone.transform.localScale = child.localScale;
                                plitka_clone.transform.localPosition = child.localPosition;
                                var new_pos0 = new_pos;
                                var loc_pos0 = plitka_clone.transform.localPosition;
                                loc_pos0.y = new_pos0;
                                plitka_clone.transform.localPosition = loc_pos0;
                                new_pos -= ScaleY + VSHOV;
                            }
                        }
                    }
                    // Top edge: the same scheme upward, starting one step above the piece and
                    // stopping past 0.5 minus move.y plus one step.
                    if (!(child.localPosition.y + ScaleY / 2 < _maxY - VSHOV * 2)) {
                        if (!(child.localPosition.y + ScaleY / 2 + move.y >= _maxY - VSHOV)) {
                            new_pos = child.localPosition.y + ScaleY + VSHOV;
                            while (new_pos < _maxY - move.y + ScaleY + VSHOV) {
                                plitka_clone = (GameObject)UnityEngine.Object.Instantiate(child.gameObject, child.position, child.rotation);
                                plitka_clone.transform.parent = wall.transform;
                                plitka_clone.gameObject.name = "plitka(Clone)";
                                plitka_clone.transform.localScale = child.localScale;
                                plitka_clone.transform.localPosition = child.localPosition;
                                var new_pos1 = new_pos;
                                var loc_pos1 = plitka_clone.transform.localPosition;
                                loc_pos1.y = new_pos1;
                                plitka_clone.transform.localPosition = loc_pos1;
                                new_pos += ScaleY + VSHOV;
                            }
                        }
                    }
                    // The left edge uses a wider band of 2.5 HSHOV, against the two used for the
                    // top and bottom.
                    if (!(child.localPosition.x - ScaleX / 2 > _minX + HSHOV * 2.5f)) {
                        if (!(child.localPosition.x - ScaleX / 2 + move.x <= _minX + HSHOV)) {
                            new_pos = child.localPosition.x - ScaleX - HSHOV;
                            while (new_pos > _minX - move.x - ScaleX - HSHOV) {
                                plitka_clone = (GameObject)UnityEngine.Object.Instantiate(child.gameObject, child.position, child.rotation);
                                plitka_clone.transform.parent = wall.transform;
                                plitka_clone.gameObject.name = "plitka(Clone)";
                                plitka_clone.transform.localScale = child.localScale;
                                plitka_clone.transform.localPosition = child.localPosition;
                                var new_pos2 = new_pos;
                                var loc_pos2 = plitka_clone.transform.localPosition;
                                loc_pos2.x = new_pos2;
                                plitka_clone.transform.localPosition = loc_pos2;
                                new_pos -= ScaleX + HSHOV;
                            }
                        }
                    }
                    // Right edge. Here move.x is subtracted from the piece's edge in the skip
                    // test, while the other three edges add move.
                    if (!(child.localPosition.x + ScaleX / 2 < _maxX - HSHOV * 2.5f)) {
                        if (!(child.localPosition.x + ScaleX / 2 - move.x <= _maxX - HSHOV)) {
                            new_pos = child.localPosition.x + ScaleX + HSHOV;
                            while (new_pos < _maxX - move.x + ScaleX + HSHOV) {
                                plitka_clone = (GameObject)UnityEngine.Object.Instantiate(child.gameObject, child.position, child.rotation);
                                plitka_clone.transform.parent = wall.transform;
                                plitka_clone.gameObject.name = "plitka(Clone)";
                                plitka_clone.transform.localScale = child.localScale;
                                plitka_clone.transform.localPosition = child.localPosition;
                                var new_pos3 = new_pos;
                                var loc_pos3 = plitka_clone.transform.localPosition;
                                loc_pos3.x = new_pos3;
                                plitka_clone.transform.localPosition = loc_pos3;
                                new_pos += ScaleX + HSHOV;
                            }
                        }
                    }
                } else {
                    // Pieces with any other tag use their own scale axes directly. The four blocks
                    // below repeat the ones above with these sizes.
                    float ScaleY = child.localScale.y;
                    float ScaleX = child.localScale.x;
                    if (!(child.localPosition.y - ScaleY / 2 > _minY + VSHOV * 2)) {
                        if (!(child.localPosition.y - ScaleY / 2 + move.y <= _minY + VSHOV)) {
                            new_pos = child.localPosition.y - ScaleY - VSHOV;
                            while (new_pos > _minY - move.y - ScaleY - VSHOV) {
                                plitka_clone = (GameObject)UnityEngine.Object.Instantiate(child.gameObject, child.position, child.rotation);
                                plitka_clone.transform.parent = wall.transform;
                                plitka_clone.gameObject.name = "plitka(Clone)";
                                plitka_clone.transform.localScale = child.localScale;
                                plitka_clone.transform.localPosition = child.localPosition;
                                var new_pos0 = new_pos;
                                var loc_pos0 = plitka_clone.transform.localPosition;
                                loc_pos0.y = new_pos0;
                                plitka_clone.transform.localPosition = loc_pos0;
                                new_pos -= ScaleY + VSHOV;
                            }
                        }
                    }
                    if (!(child.localPosition.y + ScaleY / 2 < _maxY - VSHOV * 2)) {
                        if (!(child.localPosition.y + ScaleY / 2 + move.y >= _maxY - VSHOV)) {
                            new_pos = child.localPosition.y + ScaleY + VSHOV;
                            while (new_pos < _maxY - move.y + ScaleY + VSHOV) {
                                plitka_clone = (GameObject)UnityEngine.Object.Instantiate(child.gameObject, child.position, child.rotation);
                                plitka_clone.transform.parent = wall.transform;
                                plitka_clone.gameObject.name = "plitka(Clone)";
                                plitka_clone.transform.localScale = child.localScale;
                                plitka_clone.transform.localPosition = child.localPosition;
                                var new_pos1 = new_pos;
                                var loc_pos1 = plitka_clone.transform.localPosition;
                                loc_pos1.y = new_pos1;
                                plitka_clone.transform.localPosition = loc_pos1;
                                new_pos += ScaleY + VSHOV;
                            }
                        }
                    }
                    if (!(child.localPosition.x - ScaleX / 2 > _minX + HSHOV * 2.5f)) {
                        if (!(child.localPosition.x - ScaleX / 2 + move.x <= _minX + HSHOV)) {
                            new_pos = child.localPosition.x - ScaleX - HSHOV;
                            while (new_pos > _minX - move.x - ScaleX - HSHOV) {
                                plitka_clone = (GameObject)UnityEngine.Object.Instantiate(child.gameObject, child.position, child.rotation);
                                plitka_clone.transform.parent = wall.transform;
                                plitka_clone.gameObject.name = "plitka(Clone)";
                                plitka_clone.transform.localScale = child.localScale;
                                plitka_clone.transform.localPosition = child.localPosition;
                                var new_pos2 = new_pos;
                                var loc_pos2 = plitka_clone.transform.localPosition;
                                loc_pos2.x = new_pos2;
                                plitka_clone.transform.localPosition = loc_pos2;
                                new_pos -= ScaleX + HSHOV;
                            }
                        }
                    }
                    if (!(child.localPosition.x + ScaleX / 2 < _maxX - HSHOV * 2.5f)) {
                        if (!(child.localPosition.x + ScaleX / 2 - move.x <= _maxX - HSHOV)) {
                            new_pos = child.localPosition.x + ScaleX + HSHOV;
                            while (new_pos < _maxX - move.x + ScaleX + HSHOV) {
                                plitka_clone = (GameObject)UnityEngine.Object.Instantiate(child.gameObject, child.position, child.rotation);
                                plitka_clone.transform.parent = wall.transform;
                                plitka_clone.gameObject.name = "plitka(Clone)";
                                plitka_clone.transform.localScale = child.localScale;
                                plitka_clone.transform.localPosition = child.localPosition;
                                var new_pos3 = new_pos;
                                var loc_pos3 = plitka_clone.transform.localPosition;
                                loc_pos3.x = new_pos3;
                                plitka_clone.transform.localPosition = loc_pos3;
                                new_pos += ScaleX + HSHOV;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Coroutine that fills each empty cell of a grid spanned by the current pieces with copies of
    /// the child at index 1. It finds the pieces' position range and sizes a matrix from it, with a
    /// cell step of piece size plus SHOV. It marks the cells that hold a piece, then puts a copy
    /// into each unmarked cell. All the work comes before its single yield, so every clone exists
    /// after the first step of the coroutine.
    /// </summary>
    public virtual IEnumerator full_pol(GameObject wall, Vector2 move) {
        GameObject plitka_clone = null;
        float SHOV_X = (((this.mainObject.SHOV / 100f) / wall.transform.localScale.x));
        float SHOV_Y = (((this.mainObject.SHOV / 100f) / wall.transform.localScale.y));
        float new_pos = 0.0f;
        // Seeds for the range search: the minimum starts at 1.5 and the maximum at -1.5, so a
        // piece inside that span replaces them.
        float _minY = 1.5f;
        float _maxY = -1.5f;
        float _minX = 1.5f;
        float _maxX = -1.5f;
        float ScaleY = 0f;
        float ScaleX = 0f;
        int children = 0;
        Transform pl = null;
        children = wall.transform.childCount;
        // With no children the coroutine ends at once. The template comes from GetChild(1), so at
        // least two children are needed to get past the next line.
        if (children > 0) {
            /*Определение стартового размера плиток*/
            pl = wall.transform.GetChild(1);
            // Cell size per axis; for a "v" template the scale axes are swapped, as in full.
            if (pl.gameObject.tag == "v") {
                ScaleY = pl.localScale.x;
                ScaleX = pl.localScale.y;
            } else {
                ScaleY = pl.localScale.y;
                ScaleX = pl.localScale.x;
            }
        } else yield break;
        foreach (Transform child in wall.transform) {
            if (child.gameObject.name == "plitka(Clone)") {
                // "coordinate > bound == false" holds when the coordinate is at or below the
                // bound. So _minX and _minY take the smallest coordinates and _maxX and _maxY the
                // largest, over "plitka(Clone)" children only.
                if (child.localPosition.y > _minY == false) {
                    _minY = child.localPosition.y;
                }
                if ((child.localPosition.x) > _minX == false) {
                    _minX = child.localPosition.x;
                }
                if ((child.localPosition.y) < _maxY == false) {
                    _maxY = child.localPosition.y;
                }
                if ((child.localPosition.x) < _maxX == false) {
                    _maxX = child.localPosition.x;
                }
            }
        }
        /*Построение двумерной матрицы*/
        int st = UnityScript.Lang.UnityBuiltins.parseInt(((((_maxX - _minX) / (ScaleX + SHOV_X)) + (ScaleX + SHOV_X)))) + 1;
        // Both counts (st above, ra here) take span over step, add one step, truncate and add one.
        // Example: x from -0.4 to 0.4 with step 0.2 gives 0.8 / 0.2 + 0.2 = 4.2, truncated to 4,
        // so st is 5 columns at -0.4, -0.2, 0, 0.2 and 0.4.
        int ra = UnityScript.Lang.UnityBuiltins.parseInt(((((_maxY - _minY) / (ScaleY + SHOV_Y)) + (ScaleY + SHOV_Y)))) + 1;
        int i = 0;
        int j = 0;
        // m_c[column, row] holds 1 where a piece was found and 0 where a copy is needed.
        var m_c = new int[st, ra];
        for (i = 0; i < st; ++i)
            for (j = 0; j < ra; ++j) m_c[i, j] = 0;
        /*Заполнение матрицы нулями и единицами*/
        children = 0;
        int i_st = 0;
        int i_ra = 0;
        foreach (Transform child in wall.transform) {
            if (child.gameObject.name == "plitka(Clone)") {
                // The cell index uses the same formula as the counts. A piece at x 0 in the
                // example gets (0 + 0.4) / 0.2 + 0.2 = 2.2, which is column 2. The largest
                // coordinate maps to 4.2, the last column.
                i_st = UnityScript.Lang.UnityBuiltins.parseInt((child.localPosition.x - _minX) / (ScaleX + SHOV_X) + (ScaleX + SHOV_X));
                i_ra = UnityScript.Lang.UnityBuiltins.parseInt((child.localPosition.y - _minY) / (ScaleY + SHOV_Y) + (ScaleY + SHOV_Y));
                m_c[i_st, i_ra] = 1;
            }
        }
        /*Заливка*/
        for (i = 0; i < st; ++i)
            for (j = 0; j < ra; ++j)
                if (m_c[i, j] == 0) {
                    // Each empty cell gets a copy of the template, placed at column i and row j by
                    // inverting the index formula: column 2 in the example lands at 2 * 0.2 - 0.4
                    // = 0.
                    plitka_clone = (GameObject)UnityEngine.Object.Instantiate(pl.gameObject, pl.position, pl.rotation);
                    plitka_clone.transform.parent = wall.transform;
                    plitka_clone.gameObject.name = "plitka(Clone)";
                    plitka_clone.transform.localScale = pl.localScale;
                    // z is set to -0.05 for every filled copy rather than taken from the template.
                    plitka_clone.transform.localPosition = new Vector3(i * (ScaleX + SHOV_X) + _minX, j * (ScaleY + SHOV_Y) + _minY, -0.05f);
                }
        /*Конец заливки*/
        yield return null;
    }

    /// <summary>
    /// Rebuilds the wall cubes from the outline points in active_room3, one cube per consecutive
    /// pair. Each cube goes into active_wall_room, and a small "_back" child of it goes into
    /// wall_back. Point x and z give the floor plan; the height comes from H_Room.
    /// </summary>
    public virtual void create_Walls() {
        this.mainObject.active_wall_room.Clear();
        this.mainObject.wall_back.Clear();
        var active_room3_row_length = this.mainObject.active_room3.length;
        // Fewer than two points make no segment. Both lists are already cleared at this point, so
        // they are left empty.
        if (active_room3_row_length < 2) return;
        float dist = 0.0f;
        float _mediumX = 0.0f;
        float _mediumY = 0.0f;
        float _secondX = 0.0f;
        float _secondY = 0.0f;
        float new_pos_x = 0.0f;
        float new_pos_z = 0.0f;
        for (int i = 0; i < active_room3_row_length; i++) {
            // _mediumX and _mediumY hold the previous point, _secondX and _secondY the current
            // one; the first point only seeds the previous pair.
            Vector3 _2 = (Vector3)this.mainObject.active_room3[i];
            if (i == 0) {
                _mediumX = _2.x;
                _mediumY = _2.z;
            } else {
                _secondX = _2.x;
                _secondY = _2.z;
                GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                obj.transform.parent = GameObject.Find("room").transform;
                // change_mesh_tile reshapes the primitive's mesh from a unit square with corners
                // at ±0.5.
                this.change_mesh_tile(obj, new Vector2[] { new Vector2(-0.5f, -0.5f), new Vector2(-0.5f, 0.5f), new Vector2(0.5f, 0.5f), new Vector2(0.5f, -0.5f) }, true);
                this.mainObject.active_wall_room.Push(obj.transform);
                // Segment length in the floor plane, used later for the cube's x scale and in the
                // angle.
                dist = Mathf.Sqrt(((_mediumX - _secondX) * (_mediumX - _secondX)) + ((_mediumY - _secondY) * (_mediumY - _secondY)));
                // Steps back from the current point toward the previous one by half the
                // difference, which puts the cube at the segment's midpoint on each axis. For
                // example, points at x 0 and 4 give 4 - 2 = 2.
                if (!(_secondX <= _mediumX)) {
                    new_pos_x = _2.x - (Mathf.Abs(_secondX - _mediumX) / 2);
                } else {
                    new_pos_x = _2.x + (Mathf.Abs(_secondX - _mediumX) / 2);
                }
                if (!(_secondY <= _mediumY)) {
                    new_pos_z = _2.z - (Mathf.Abs(_secondY - _mediumY) / 2);
                } else {
                    new_pos_z = _2.z + (Mathf.Abs(_secondY - _mediumY) / 2);
                }
                // The height is H_Room/100 and the centre sits at half of it, so the cube's bottom
                // is at y 0.
                obj.transform.position = new Vector3(new_pos_x, ((this.mainObject.H_Room / 100f) / 2f), new_pos_z);
                // The eight branches turn asin of (z change / length) into a yaw that points the
                // cube's local x from the previous point to the current one. Along +x this gives
                // 0, along -x 180, along +z 360 - 90 = 270, along -z -90 - 180 = -270, and a 45
                // degree step with x and z both growing gives -45.
                if (!(_secondX <= _mediumX) && _mediumY == _secondY) {
                    obj.transform.rotation = Quaternion.Euler(0f, (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))), 0f);
                } else if (!(_secondX >= _mediumX) && _mediumY == _secondY) {
                    obj.transform.rotation = Quaternion.Euler(0f, 180f - (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))), 0f);
                } else if (_secondX == _mediumX && !(_mediumY <= _secondY)) {
                    obj.transform.rotation = Quaternion.Euler(0f, (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))) - 180f, 0f);
                } else if (_secondX == _mediumX && !(_mediumY >= _secondY)) {
                    obj.transform.rotation = Quaternion.Euler(0f, 360f - (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))), 0f);
                } else if (!(_secondX >= _mediumX) && !(_mediumY >= _secondY)) {
                    obj.transform.rotation = Quaternion.Euler(0f, (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))) - 180f, 0f);
                } else if (!(_secondX <= _mediumX) && !(_mediumY >= _secondY)) {
                    obj.transform.rotation = Quaternion.Euler(0f, 180f - (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))) - 180f, 0f);
                } else if (!(_secondX >= _mediumX) && !(_mediumY <= _secondY)) {
                    obj.transform.rotation = Quaternion.Euler(0f, (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))) - 180f, 0f);
                } else if (!(_secondX <= _mediumX) && !(_mediumY <= _secondY)) {
                    obj.transform.rotation = Quaternion.Euler(0f, 360f - (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))), 0f);
                } else {
                    // The branches above cover every pair of distinct points, so this one is
                    // reached only when both points share x and z.
                    UnityEngine.Debug.Log("rotation не определен");
                    obj.transform.rotation = Quaternion.Euler(0f, 180f - (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))), 0f);
                }
                // The extra 0.001 on the length and the 0.001 depth make the cube a thin slab
                // slightly longer than its segment.
                obj.transform.localScale = new Vector3((dist + 0.001f), ((float)(this.mainObject.H_Room / 100f)), 0.001f);
                obj.GetComponent<Renderer>().material.shader = this.mainObject._shader_1;
                obj.gameObject.GetComponent<Renderer>().material.color = this.mainObject.SHOV_Color;
                obj.gameObject.name = "_wall";
                // A tiny cube child named "_back" is attached to each wall and collected in
                // wall_back, in the same order as active_wall_room.
                var back = GameObject.CreatePrimitive(PrimitiveType.Cube);
                back.transform.parent = obj.transform;
                back.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                back.transform.localScale = new Vector3(0.01f, 0.01f, 0.5f);
                // Local z 100 is multiplied by the parent's 0.001 depth, so the marker sits about
                // 0.1 units from the wall centre along the wall's local z axis.
                back.transform.localPosition = new Vector3(0f, 0f, 100f);
                back.gameObject.name = "_back";
                this.mainObject.wall_back.Push(back.transform);
                // The current point becomes the previous one; no segment joins the last point back
                // to the first unless the list repeats it.
                _mediumX = _secondX;
                _mediumY = _secondY;
            }
        }
    }

    /// <summary>
    /// Scans active_room3_old and pushes one Vector3 of bound differences to active_wall_room_old.
    /// </summary>
    public virtual void create_Pol_old() {
        //Определение размеров_контура_Пола +++++++++++++++++++++++++++++++++++
        float _minX = -10.0f;
        float _maxX = 10.0f;
        float _minY = -10.0f;
        float _maxY = 10.0f;
        // The comparisons make _minX the largest of -10 and every x, and _maxX the smallest of 10
        // and every x (likewise for z). Points with x 3 and 5 give _minX 5 and _maxX 3.
        for (int i = 0; i < this.mainObject.active_room3_old.length; i++) {
            Vector3 _2 = (Vector3)this.mainObject.active_room3_old[i];
            if (!(_2.x <= _minX)) {
                _minX = _2.x;
            }
            if (!(_2.x >= _maxX)) {
                _maxX = _2.x;
            }
            if (!(_2.z <= _minY)) {
                _minY = _2.z;
            }
            if (!(_2.z >= _maxY)) {
                _maxY = _2.z;
            }
        }
        // Stores min minus max for x and z, with a depth of 0.001; in the example the x entry is 5
        // - 3 = 2. create_Walls_old clears active_wall_room_old, so this entry survives only if
        // this method runs after it.
        this.mainObject.active_wall_room_old.Push(new Vector3(_minX - _maxX, _minY - _maxY, 0.001f));
    }

    /// <summary>
    /// Repeats create_Walls' geometry on active_room3_old but keeps only each wall's local scale,
    /// in active_wall_room_old. Each cube is temporary and gets its shader and texture before being
    /// destroyed.
    /// </summary>
    public virtual void create_Walls_old() {
        this.mainObject.active_wall_room_old.Clear();
        var active_room3_old_row_length = this.mainObject.active_room3_old.length;
        if (active_room3_old_row_length < 2) return;
        float dist = 0.0f;
        float _mediumX = 0.0f;
        float _mediumY = 0.0f;
        float _secondX = 0.0f;
        float _secondY = 0.0f;
        float new_pos_x = 0.0f;
        float new_pos_z = 0.0f;
        for (int i = 0; i < active_room3_old_row_length; i++) {
            Vector3 _2 = (Vector3)this.mainObject.active_room3_old[i];
            if (i == 0) {
                _mediumX = _2.x;
                _mediumY = _2.z;
            } else {
                _secondX = _2.x;
                _secondY = _2.z;
                GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                obj.transform.parent = GameObject.Find("room").transform;
                obj.GetComponent<Renderer>().material.shader = this.mainObject._shader_1;
                obj.GetComponent<Renderer>().material.mainTexture = this._Texture;
                dist = Mathf.Sqrt(((_mediumX - _secondX) * (_mediumX - _secondX)) + ((_mediumY - _secondY) * (_mediumY - _secondY)));
                if (!(_secondX <= _mediumX)) {
                    new_pos_x = _2.x - (Mathf.Abs(_secondX - _mediumX) / 2);
                } else {
                    new_pos_x = _2.x + (Mathf.Abs(_secondX - _mediumX) / 2);
                }
                if (!(_secondY <= _mediumY)) {
                    new_pos_z = _2.z - (Mathf.Abs(_secondY - _mediumY) / 2);
                } else {
                    new_pos_z = _2.z + (Mathf.Abs(_secondY - _mediumY) / 2);
                }
                obj.transform.position = new Vector3(new_pos_x, ((this.mainObject.H_Room / 100f) / 2f), new_pos_z);
                if (!(_secondX <= _mediumX) && _mediumY == _secondY) {
                    obj.transform.rotation = Quaternion.Euler(0f, (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))), 0f);
                } else if (!(_secondX >= _mediumX) && _mediumY == _secondY) {
                    obj.transform.rotation = Quaternion.Euler(0f, 180f - (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))), 0f);
                } else if (_secondX == _mediumX && !(_mediumY <= _secondY)) {
                    obj.transform.rotation = Quaternion.Euler(0f, (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))) - 180f, 0f);
                } else if (_secondX == _mediumX && !(_mediumY >= _secondY)) {
                    obj.transform.rotation = Quaternion.Euler(0f, 360f - (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))), 0f);
                } else if (!(_secondX >= _mediumX) && !(_mediumY >= _secondY)) {
                    obj.transform.rotation = Quaternion.Euler(0f, (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))) - 180f, 0f);
                } else if (!(_secondX <= _mediumX) && !(_mediumY >= _secondY)) {
                    obj.transform.rotation = Quaternion.Euler(0f, 180f - (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))) - 180f, 0f);
                } else if (!(_secondX >= _mediumX) && !(_mediumY <= _secondY)) {
                    obj.transform.rotation = Quaternion.Euler(0f, (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))) - 180f, 0f);
                } else if (!(_secondX <= _mediumX) && !(_mediumY <= _secondY)) {
                    obj.transform.rotation = Quaternion.Euler(0f, 360f - (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))), 0f);
                } else {
                    UnityEngine.Debug.Log("rotation не определен");
                    obj.transform.rotation = Quaternion.Euler(0f, 180f - (((Mathf.Asin(((((float)(_secondY - _mediumY)) / dist))) * 180) / ((float)System.Math.PI))), 0f);
                }
                obj.transform.localScale = new Vector3((dist + 0.001f), ((float)(this.mainObject.H_Room / 100f)), 0.001f);
                // The recorded scale is (length + 0.001, H_Room/100, 0.001); position and rotation
                // are not stored.
                this.mainObject.active_wall_room_old.Push(obj.transform.localScale);
                // Unity's Destroy removes the cube later in the frame rather than at once, so it
                // stays under "room" until then.
                Destroy(obj);
                _mediumX = _secondX;
                _mediumY = _secondY;
            }
        }
    }

    /// <summary>
    /// Writes only a log line.
    /// </summary>
    public virtual void create_Korobs_old() {
        UnityEngine.Debug.Log("create_Korobs_old");
    }

    /// <summary>
    /// Removes model ID from active_models_room and its three consecutive entries from
    /// active_model_room, which holds three items per model.
    /// </summary>
    public virtual void delete_model(int ID) {
        this.mainObject.active_models_room.RemoveAt(ID);
        // Each RemoveAt shifts later items down, so repeating index ID*3 three times removes items
        // 6, 7 and 8 for ID 2.
        this.mainObject.active_model_room.RemoveAt(ID * 3);
        this.mainObject.active_model_room.RemoveAt(ID * 3);
        this.mainObject.active_model_room.RemoveAt(ID * 3);
    }
}
