/*
 * Lets the user select, drag, resize and rotate one box in a top-down room editor, keeping its
 * transform and a shared room list in step. The list mainObject.active_korob_room stores three
 * entries per box (position, Euler rotation, size) at indexes id*3, id*3+1 and id*3+2, and
 * _2D.activeIDkorob holds the selected box's id or -1. Mouse callbacks set hover colors, select a
 * box by matching its transform position against the stored positions, and drag it, writing the
 * final x and z back on release. Update applies keyboard and wheel edits to the selected box while
 * it is under the cursor. OnGUI labels each contour edge of the selected box with its scaled
 * length, and GoodPosModel with is_intersection tests a candidate position against the other
 * boxes' rectangles.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
/// <summary>
/// The renderer's material color doubles as the box state: grey (166,166,166) when idle, pale
/// yellow (252,252,188) when hovered, and Color.yellow when selected; several handlers branch on
/// comparing against these exact values, so changing one color means changing every comparison.
/// </summary>
[Serializable]
public class _2D_korob : MonoBehaviour
{
    /// <summary>
    /// Editor controller found on the "Camera" object; it holds the selection ids for boxes, doors,
    /// windows and models, the hint text str1 and the camera mouse flags this script toggles.
    /// </summary>
    public _2D _2D;
    /// <summary>
    /// Shared scene state on the "Main" object; it owns the room list, the hover flag on_korob and
    /// the is_Tile lock.
    /// </summary>
    global_sc mainObject;
    /// <summary>
    /// Size entry (id*3+2) of the selected box, refreshed by Update each frame; OnGUI multiplies
    /// contour points by its x and z, so labels use the size Update last read.
    /// </summary>
    public Vector3 _Vector3;
    public Vector3 _rVector3;
    public float _rAngle;
    
    /// <summary>
    /// Cooldown flag for the R key: cleared by sleep_ for half a second so holding R rotates in
    /// 15-degree steps instead of once per frame.
    /// </summary>
    bool  is_sleep = true;
    
    Vector3 curScreenPointStart;
    
    /// <summary>
    /// Screen-space position of the box at mouse down; its z (camera depth) is reused while
    /// dragging so the box stays in its plane.
    /// </summary>
    Vector3 screenPoint;
    
    /// <summary>
    /// World-space distance from the mouse point to the box center at mouse down, added back while
    /// dragging so the box does not jump to the cursor.
    /// </summary>
    Vector3 offset;
    
    bool MouseDown = false;
    
    /// <summary>
    /// Real time of the last mouse down on a hovered active box; OnMouseUp compares against it to
    /// tell a click from a drag.
    /// </summary>
    double s_time;
    
    Vector3 curPosition;
    
    /// <summary>
    /// Transform whose x and z OnMouseUp writes to the room list after a drag.
    /// </summary>
    Transform curTransform;
    
    /// <summary>
    /// True while this box is both selected and under the cursor; set by OnMouseEnter or
    /// OnMouseDown, cleared by OnMouseExit.
    /// </summary>
    public bool on_active_korob;
    public Vector2 screenPoint2 = new Vector2();
    public Vector2 screenPoint3 = new Vector2();
    
    public virtual void Start()
    {
        // Both objects are looked up by name once; every handler below dereferences _2D and
        // mainObject without checks, so "Camera" and "Main" must exist with these components when
        // Start runs.
        _2D = ((_2D)(((UnityEngine.GameObject)(UnityEngine.GameObject.Find("Camera"))).GetComponent("_2D")));
        mainObject = ((global_sc)(((UnityEngine.GameObject)(UnityEngine.GameObject.Find("Main"))).GetComponent("global_sc")));
    }
    
    public virtual void Update()
    {
        // Only the hovered, active box reacts, and camera mouse control is switched off while it
        // does.
        if(mainObject.on_korob && on_active_korob)
        {
            this._2D.mouseCamera = false;
            if(((UnityEngine.Renderer)(GetComponent<Renderer>())).material.color == Color.yellow && this._2D.activeIDkorob != -1)
            {
                // The size is read before the is_Tile check, so _Vector3 stays current for OnGUI
                // even while editing is locked by tiles.
                _Vector3 = ((Vector3)(mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 2]));
                if(mainObject.is_Tile)
                {
                    return;
                }
                // The keys form one if/else chain, so only the first pressed of A, D, W, S, R or
                // the wheel acts in a frame; size steps are 0.01 per frame, so holding A for 100
                // frames adds 1.0 to x.
                if(UnityEngine.Input.GetKey(KeyCode.A))
                {
                    _Vector3.x = _Vector3.x + 0.01f;
                    mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 2] = _Vector3;
                    float _182_26 = _Vector3.x;
                    Vector3 _182_7 = ((UnityEngine.Component)(this)).transform.localScale;
                    _182_7.x = _182_26;
                    ((UnityEngine.Component)(this)).transform.localScale = _182_7;
                    // The panel width mirrors the size times 100, e.g. x = 1.25 shows as 125; W
                    // and S do the same for s_korob from z.
                    this._2D.w_korob = _Vector3.x * 100.0f;
                }
                else
                {
                    if(UnityEngine.Input.GetKey(KeyCode.D))
                    {
                        _Vector3.x = _Vector3.x - 0.01f;
                        mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 2] = _Vector3;
                        float _196_26 = _Vector3.x;
                        Vector3 _196_7 = ((UnityEngine.Component)(this)).transform.localScale;
                        _196_7.x = _196_26;
                        ((UnityEngine.Component)(this)).transform.localScale = _196_7;
                        this._2D.w_korob = _Vector3.x * 100.0f;
                    }
                    else
                    {
                        if(UnityEngine.Input.GetKey(KeyCode.W))
                        {
                            _Vector3.z = _Vector3.z + 0.01f;
                            mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 2] = _Vector3;
                            float _210_26 = _Vector3.z;
                            Vector3 _210_7 = ((UnityEngine.Component)(this)).transform.localScale;
                            _210_7.z = _210_26;
                            ((UnityEngine.Component)(this)).transform.localScale = _210_7;
                            this._2D.s_korob = _Vector3.z * 100.0f;
                        }
                        else
                        {
                            if(UnityEngine.Input.GetKey(KeyCode.S))
                            {
                                _Vector3.z = _Vector3.z - 0.01f;
                                mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 2] = _Vector3;
                                float _224_26 = _Vector3.z;
                                Vector3 _224_7 = ((UnityEngine.Component)(this)).transform.localScale;
                                _224_7.z = _224_26;
                                ((UnityEngine.Component)(this)).transform.localScale = _224_7;
                                this._2D.s_korob = _Vector3.z * 100.0f;
                            }
                            else
                            {
                                if(UnityEngine.Input.GetKey(KeyCode.R) && is_sleep)
                                {
                                    _rVector3 = ((Vector3)(mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 1]));
                                    // Steps through 0, 15, ..., 330 and wraps: a stored 330
                                    // becomes 0, and any value of 330 or more (such as 340 left by
                                    // the wheel) also resets to 0.
                                    if(_rVector3.y >= 330.0f)
                                    {
                                        _rVector3.y = 0.0f;
                                    }
                                    else
                                    {
                                        _rVector3.y = _rVector3.y + 15.0f;
                                    }
                                    mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 1] = _rVector3;
                                    ((UnityEngine.Component)(this)).transform.localRotation = Quaternion.Euler(((Vector3)(mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 1])));
                                    // Starts the cooldown; is_sleep stays false for 0.5 s so the R
                                    // branch is skipped until it ends.
                                    StartCoroutine(sleep_());
                                }
                                else
                                {
                                    if(UnityEngine.Input.GetAxis("Mouse ScrollWheel") != 0)
                                    {
                                        // Wheel delta is scaled by 50 degrees per unit, e.g. a
                                        // delta of 0.1 turns the box 5 degrees.
                                        _rAngle = UnityEngine.Input.GetAxis("Mouse ScrollWheel") * 50;
                                        _rVector3 = ((Vector3)(mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 1]));
                                        _rVector3.y = _rVector3.y + _rAngle;
                                        // Brings the angle back into 0 to 360 after one step: -5
                                        // becomes 355 and 365 becomes 5; a single step beyond a
                                        // full turn would not be fully wrapped.
                                        if(_rVector3.y < 0)
                                        {
                                            _rVector3.y = _rVector3.y + 360;
                                        }
                                        else
                                        {
                                            if(_rVector3.y > 360.0f)
                                            {
                                                _rVector3.y = _rVector3.y - 360.0f;
                                            }
                                        }
                                        mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 1] = _rVector3;
                                        // Shows the new angle on the panel and applies the stored
                                        // Euler angles, so the transform always follows the list
                                        // entry.
                                        this._2D.r_korob = _rVector3.y;
                                        ((UnityEngine.Component)(this)).transform.localRotation = Quaternion.Euler(((Vector3)(mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 1])));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Coroutine started by the R key; blocks further R rotations for half a second.
    /// </summary>
    public virtual IEnumerator sleep_()
    {
        is_sleep = false;
        yield return new WaitForSeconds(0.5f);
        is_sleep = true;
    }
    
    public virtual void OnMouseDown()
    {
        Debug.Log("OnMouseDown");
        // The click timer only starts when the box is hovered and already active, so a first click
        // that merely selects leaves s_time unchanged.
        if(mainObject.on_korob && on_active_korob)
        {
            s_time = UnityEngine.Time.realtimeSinceStartup;
        }
        // With nothing selected, looks the box up by position; a match makes it yellow, restores
        // its mesh via _2D, marks it active and clears any door, window and model selection so one
        // kind of object is selected at a time.
        if(this._2D.activeIDkorob == -1)
        {
            this._2D.activeIDkorob = findIndexOf(mainObject.active_korob_room, ((UnityEngine.Component)(this)).transform.position);
            if(this._2D.activeIDkorob != -1)
            {
                ((UnityEngine.Renderer)(GetComponent<Renderer>())).material.color = Color.yellow;
                this._2D.original_Mesh(((UnityEngine.Component)(((UnityEngine.Component)(this)).transform)).gameObject);
                on_active_korob = true;
                this._2D.str1 = string.Empty;
                this._2D.activeIDdoor = -1;
                this._2D.clear_Active_doors();
                this._2D.activeIDwindow = -1;
                this._2D.clear_Active_windows();
                this._2D.activeIDmodel = -1;
                this._2D.clear_Active_models();
            }
        }
        else
        {
            this._2D.original_Mesh(((UnityEngine.Component)(((UnityEngine.Component)(this)).transform)).gameObject);
            // Another box is selected: clear all box selections first, then select this one the
            // same way; clicking the already yellow box keeps the selection.
            if(((UnityEngine.Renderer)(GetComponent<Renderer>())).material.color != Color.yellow)
            {
                this._2D.activeIDkorob = -1;
                this._2D.clear_Active_korobs();
                this._2D.activeIDkorob = findIndexOf(mainObject.active_korob_room, ((UnityEngine.Component)(this)).transform.position);
                if(this._2D.activeIDkorob != -1)
                {
                    ((UnityEngine.Renderer)(GetComponent<Renderer>())).material.color = Color.yellow;
                    on_active_korob = true;
                    this._2D.str1 = string.Empty;
                    this._2D.activeIDdoor = -1;
                    this._2D.clear_Active_doors();
                    this._2D.activeIDwindow = -1;
                    this._2D.clear_Active_windows();
                    this._2D.activeIDmodel = -1;
                    this._2D.clear_Active_models();
                }
            }
        }
        MouseDown = true;
        // Records the box depth and the cursor-to-center offset used by OnMouseDrag.
        screenPoint = ((UnityEngine.Camera)(UnityEngine.Camera.main)).WorldToScreenPoint(((UnityEngine.Component)(this)).gameObject.transform.position);
        offset = ((UnityEngine.Component)(this)).gameObject.transform.position - UnityEngine.Camera.main.ScreenToWorldPoint(new Vector3(((Vector3)(UnityEngine.Input.mousePosition)).x, ((Vector3)(UnityEngine.Input.mousePosition)).y, screenPoint.z));
        curTransform = ((UnityEngine.Component)(this)).transform;
    }
    
    public virtual void OnMouseDrag()
    {
        this._2D.mouseCamera = false;
        // While tiles exist the box cannot move; a message is posted to gl_MSG instead.
        if(mainObject.is_Tile)
        {
            mainObject.gl_MSG = "Менять конструктив можно только\n при отсутствии плиток!";
        }
        else
        {
            if(mainObject.on_korob && on_active_korob)
            {
                Vector3 curScreenPoint = new Vector3(((Vector3)(UnityEngine.Input.mousePosition)).x, ((Vector3)(UnityEngine.Input.mousePosition)).y, screenPoint.z);
                // Converts the cursor to world space at the depth saved on mouse down, then adds
                // the offset so the grab point stays under the cursor.
                Vector3 curPosition = ((UnityEngine.Camera)(UnityEngine.Camera.main)).ScreenToWorldPoint(curScreenPoint) + offset;
                ((UnityEngine.Component)(this)).transform.position = curPosition;
                curTransform = ((UnityEngine.Component)(this)).transform;
            }
        }
    }
    
    /// <summary>
    /// Returns the id of the first box whose stored position is within 0.1 of item11 on both x and
    /// z, or -1; y is ignored. counter1 cycles 0,1,2 so only every third entry (a position) is
    /// compared, and i/3 turns the entry index into the box id, e.g. entry 6 gives box 2.
    /// </summary>
    public virtual int findIndexOf(object list, Vector3 item11)
    {
        int counter1 = 0;
        {
            int i_21 = default(int);
            for(i_21 = 0; i_21 < mainObject.active_korob_room.length; i_21++)
            {
                int _indexObject = default(int);
                _indexObject = UnityBuiltins.parseInt(i_21 / 3);
                if(counter1 == 0)
                {
                    Vector3 _Vec_ = (Vector3)mainObject.active_korob_room[i_21];
                    if(Mathf.Abs(_Vec_.x - item11.x) >= 0.1f || Mathf.Abs(_Vec_.z - item11.z) >= 0.1f)
                    {
                        if(_Vec_.x == item11.x && _Vec_.z == item11.z)
                        {
                            return _indexObject;
                        }
                    }
                    else
                    {
                        return _indexObject;
                    }
                    counter1 = counter1 + 1;
                }
                else
                {
                    if(counter1 == 1)
                    {
                        counter1 = counter1 + 1;
                    }
                    else
                    {
                        if(counter1 == 2)
                        {
                            counter1 = 0;
                        }
                    }
                }
            }
        }
        return -1;
    }
    
    public virtual void OnMouseUp()
    {
        // A release within 0.3 s of the recorded press counts as a click: a selected, active box
        // is deselected and drops back to the hover color.
        if(Math.Abs(UnityEngine.Time.realtimeSinceStartup - s_time) < 0.3f)
        {
            if(((Renderer)(GetComponent<Renderer>())).material.color == Color.yellow && on_active_korob)
            {
                this._2D.activeIDkorob = -1;
                ((Renderer)(GetComponent<Renderer>())).material.color = ((Color)(new Color32(252, 252, 188, 255)));
                this._2D.clear_Active_korobs();
            }
        }
        else
        {
            if(this._2D.activeIDkorob != -1 && mainObject.on_korob && on_active_korob)
            {
                // Otherwise the drag result is saved: only x and z of the position entry change,
                // keeping the stored y; this local shadows the _Vector3 field, which is left
                // untouched.
                Vector3 _Vector3 = ((Vector3)(mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 0]));
                _Vector3.x = curTransform.position.x;
                _Vector3.z = curTransform.position.z;
                mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 0] = _Vector3;
            }
        }
        // Set on every release, click or drag, so _2D knows the room data may have changed.
        this._2D.Change_room = true;
        MouseDown = false;
    }
    
    public virtual void OnMouseEnter()
    {
        // Marks the global hover flag; for an unselected box the camera may keep wheel scrolling,
        // while for the selected box the wheel is left to Update for rotation.
        mainObject.on_korob = true;
        if(((Renderer)(GetComponent<Renderer>())).material.color != Color.yellow)
        {
            this._2D.mouseCameraScroll = true;
        }
        else
        {
            this._2D.mouseCameraScroll = false;
            on_active_korob = true;
        }
        // Only unselected boxes switch to the hover color and show the hint text, so the yellow
        // selection color is never overwritten.
        if(((Renderer)(GetComponent<Renderer>())).material.color != Color.yellow)
        {
            ((Renderer)(GetComponent<Renderer>())).material.color = ((Color)(new Color32(252, 252, 188, 255)));
            this._2D.str1 = "Передвигайте объекты мышью или нажмите ПКМ!\n'Горячие' клавиши- A, D, W, S, R, Del";
        }
    }
    
    public virtual void OnMouseExit()
    {
        // Leaving the box stops Update and dragging for it; a selected box stays yellow, others
        // return to grey.
        mainObject.on_korob = false;
        on_active_korob = false;
        this._2D.mouseCameraScroll = true;
        if(((Renderer)(GetComponent<Renderer>())).material.color != Color.yellow)
        {
            ((UnityEngine.Renderer)(GetComponent<Renderer>())).material.color = ((Color)(new Color32(166, 166, 166, 255)));
        }
        this._2D.str1 = string.Empty;
    }
    
    /// <summary>
    /// Returns false if a box with the selected box's size centered at _pos would overlap any other
    /// box, true otherwise. Entries of the selected box are skipped as a block of three, so
    /// counter1 stays aligned: position at 0, rotation skipped at 1, size at 2, then the test.
    /// Rectangles are built from center ± half size and ignore rotation.
    /// </summary>
    public virtual bool GoodPosModel(Vector3 _pos)
    {
        Vector3 _Vec_ = (Vector3)mainObject.active_korob_room[(this._2D.activeIDkorob * 3) + 2];
        Vector3 _pos_;
        _pos_ = default(Vector3);
        Vector3 size_pos_;
        size_pos_ = default(Vector3);
        int counter;
        counter = 0;
        int counter1;
        counter1 = 0;
        foreach (Vector3 enu_item in mainObject.active_korob_room)
        {
            if(counter != (this._2D.activeIDkorob * 3) + 0 && counter != (this._2D.activeIDkorob * 3) + 1 && counter != (this._2D.activeIDkorob * 3) + 2)
            {
                if(counter1 == 0)
                {
                    _pos_ = (Vector3)mainObject.active_korob_room[counter];
                    counter1 = counter1 + 1;
                }
                else
                {
                    if(counter1 == 1)
                    {
                        counter1 = counter1 + 1;
                    }
                    else
                    {
                        if(counter1 == 2)
                        {
                            size_pos_ = (Vector3)mainObject.active_korob_room[counter];
                            counter1 = 0;
                            // Corners are passed in the order lower-left, upper-left, upper-right,
                            // lower-right, so Z_1 is the other box's minimum and Z_3 its maximum
                            // corner.
                            if(is_intersection(new Vector2(_pos.x - _Vec_.x / 2, _pos.z - _Vec_.z / 2), new Vector2(_pos.x - _Vec_.x / 2, _pos.z + _Vec_.z / 2), new Vector2(_pos.x + _Vec_.x / 2, _pos.z + _Vec_.z / 2), new Vector2(_pos.x + _Vec_.x / 2, _pos.z - _Vec_.z / 2), new Vector2(_pos_.x - size_pos_.x / 2, _pos_.z - size_pos_.z / 2), new Vector2(_pos_.x - size_pos_.x / 2, _pos_.z + size_pos_.z / 2), new Vector2(_pos_.x + size_pos_.x / 2, _pos_.z + size_pos_.z / 2), new Vector2(_pos_.x + size_pos_.x / 2, _pos_.z - size_pos_.z / 2)))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            counter++;
        }
        return true;
    }
    
    /// <summary>
    /// Tests two axis-aligned rectangles for overlap: the bounds of the P corners are found first,
    /// then the Z box given by Z_1 (min) and Z_3 (max) is checked per axis with the rule that two
    /// intervals overlap when either one's start lies inside the other. Touching edges count as
    /// overlap. Example on x: P spans 0..2, Z spans 1..3; 1 ≤ 0 fails but 0 ≤ 1 ≤ 2 holds, so x
    /// overlaps.
    /// </summary>
    public virtual bool is_intersection(Vector2 P_1, Vector2 P_2, Vector2 P_3, Vector2 P_4, Vector2 Z_1, Vector2 Z_2, Vector2 Z_3, Vector2 Z_4)
    {
        // Start values bound the search: P coordinates beyond ±1000 would give wrong bounds.
        Vector2 min_P = new Vector2(1000.0f, 1000.0f);
        Vector2 max_P = new Vector2(-1000.0f, -1000.0f);
        if(P_1.x < min_P.x)
        {
            min_P.x = P_1.x;
        }
        if(P_1.x > max_P.x)
        {
            max_P.x = P_1.x;
        }
        if(P_2.x < min_P.x)
        {
            min_P.x = P_2.x;
        }
        if(P_2.x > max_P.x)
        {
            max_P.x = P_2.x;
        }
        if(P_3.x < min_P.x)
        {
            min_P.x = P_3.x;
        }
        if(P_3.x > max_P.x)
        {
            max_P.x = P_3.x;
        }
        if(P_4.x < min_P.x)
        {
            min_P.x = P_4.x;
        }
        if(P_4.x > max_P.x)
        {
            max_P.x = P_4.x;
        }
        if(P_1.y < min_P.y)
        {
            min_P.y = P_1.y;
        }
        if(P_1.y > max_P.y)
        {
            max_P.y = P_1.y;
        }
        if(P_2.y < min_P.y)
        {
            min_P.y = P_2.y;
        }
        if(P_2.y > max_P.y)
        {
            max_P.y = P_2.y;
        }
        if(P_3.y < min_P.y)
        {
            min_P.y = P_3.y;
        }
        if(P_3.y > max_P.y)
        {
            max_P.y = P_3.y;
        }
        if(P_4.y < min_P.y)
        {
            min_P.y = P_4.y;
        }
        if(P_4.y > max_P.y)
        {
            max_P.y = P_4.y;
        }
        return (Z_1.x <= min_P.x && min_P.x <= Z_3.x || min_P.x <= Z_1.x && Z_1.x <= max_P.x) && (Z_1.y <= min_P.y && min_P.y <= Z_3.y || min_P.y <= Z_1.y && Z_1.y <= max_P.y);
    }
    
    /// <summary>
    /// Rotates point about the origin by angle degrees counter-clockwise in its own x/y plane; an
    /// angle of 0 returns the input. Example: (1, 0) by 90 gives about (0, 1).
    /// </summary>
    public virtual Vector2 rotate(Vector2 point, float angle)
    {
        if(angle != 0)
        {
            Vector2 _vec;
            _vec = new Vector2();
            _vec.x = point.x * Mathf.Cos(angle / 180 * Mathf.PI) - point.y * Mathf.Sin(angle / 180 * Mathf.PI);
            _vec.y = point.x * Mathf.Sin(angle / 180 * Mathf.PI) + point.y * Mathf.Cos(angle / 180 * Mathf.PI);
            return _vec;
        }
        return point;
    }
    
    public virtual void OnGUI()
    {
        // Labels are drawn whenever a box is selected and this box is not grey, i.e. when hovered
        // or selected; the contours come from the entry for activeIDkorob.
        if(this._2D.activeIDkorob != -1 && ((UnityEngine.Renderer)(GetComponent<Renderer>())).material.color != (Color)new Color32(166, 166, 166, 255))
        {
            this._2D.myStyle.richText = true;
            screenPoint2 = (Vector2)((UnityEngine.Camera)(UnityEngine.Camera.main)).WorldToScreenPoint(((UnityEngine.Component)(this)).transform.position);
            foreach (object contur in (IEnumerable)mainObject.list_contur_korobs[this._2D.activeIDkorob])
            {
                Vector2[] korob;
                // Each contour is a closed polygon of unit points; the element is converted to
                // Vector2[] if it is not one already.
                korob = contur as Vector2[] ?? (Vector2[])Boo.Lang.Runtime.RuntimeServices.Coerce(contur, typeof(Vector2[]));
                float y_ofset = default(float);
                y_ofset = 0;
                int ij;
                ij = 0;
                Vector2 p1;
                p1 = default(Vector2);
                Vector2 p2;
                p2 = default(Vector2);
                Vector2 p3;
                p3 = default(Vector2);
                float num;
                foreach (Vector2 point in korob)
                {
                    // Each vertex closes the edge from the previous one; vertex 0 pairs with the
                    // last vertex so the closing edge is labeled too.
                    if(ij != 0)
                    {
                        p1 = korob[ij - 1];
                        p2 = korob[ij];
                        p1.x = p1.x * _Vector3.x;
                        p2.x = p2.x * _Vector3.x;
                        p1.y = p1.y * _Vector3.z;
                        p2.y = p2.y * _Vector3.z;
                        // Edge points are scaled by the box size on x and z, and the length is
                        // shown times 100, e.g. a unit edge on a box of x = 2.5 reads 250.
                        num = Vector2.Distance(p1, p2) * 100;
                        p3 = p1 + (p2 - p1) / 2;
                        // The edge midpoint is turned by the negated yaw of the box so it lines up
                        // with the rotated box in the x/z plane before being placed relative to
                        // the box center.
                        p3 = rotate(p3, -((UnityEngine.Component)(this)).transform.localEulerAngles.y);
                        screenPoint3 = (Vector2)((UnityEngine.Camera)(UnityEngine.Camera.main)).WorldToScreenPoint(((UnityEngine.Component)(this)).transform.position + new Vector3(p3.x, 0, p3.y));
                        // Nudges the label away from the box center on screen: midpoints below the
                        // center move up 20 pixels, midpoints right of it move left 30, so text
                        // stays clear of the edge.
                        if(screenPoint2.y > screenPoint3.y)
                        {
                            screenPoint3.y = screenPoint3.y + 20;
                        }
                        if(screenPoint2.x < screenPoint3.x)
                        {
                            screenPoint3.x = screenPoint3.x - 30;
                        }
                        // Zero-length edges get no label; the screen y is flipped because GUI
                        // rectangles count y from the top, and "f0" rounds the length to whole
                        // units.
                        if(num != 0)
                        {
                            UnityEngine.GUI.Label(new Rect(screenPoint3.x, UnityEngine.Screen.height - screenPoint3.y, 20, 20), "<size=12><color=black>" + num.ToString("f0") + "</color></size>", this._2D.myStyle);
                        }
                    }
                    else
                    {
                        p1 = korob[korob.Length - 1];
                        p2 = korob[ij];
                        p1.x = p1.x * _Vector3.x;
                        p2.x = p2.x * _Vector3.x;
                        p1.y = p1.y * _Vector3.z;
                        p2.y = p2.y * _Vector3.z;
                        num = Vector2.Distance(p1, p2) * 100;
                        p3 = p1 + (p2 - p1) / 2;
                        p3 = rotate(p3, -((UnityEngine.Component)(this)).transform.localEulerAngles.y);
                        screenPoint3 = (Vector2)((UnityEngine.Camera)(UnityEngine.Camera.main)).WorldToScreenPoint(((UnityEngine.Component)(this)).transform.position + new Vector3(p3.x, 0, p3.y));
                        if(screenPoint2.y > screenPoint3.y)
                        {
                            screenPoint3.y = screenPoint3.y + 20;
                        }
                        if(screenPoint2.x < screenPoint3.x)
                        {
                            screenPoint3.x = screenPoint3.x - 30;
                        }
                        if(num != 0)
                        {
                            UnityEngine.GUI.Label(new Rect(screenPoint3.x, UnityEngine.Screen.height - screenPoint3.y, 20, 20), "<size=12><color=black>" + num.ToString("f0") + "</color></size>", this._2D.myStyle);
                        }
                    }
                    ij = ij + 1;
                }
                y_ofset += 15;
            }
        }
    }
    
}
