/*
 * Draws the per-frame immediate-mode window for shifting, turning, flipping and deleting tile
 * layouts, and for switching the camera between perspective and an orthographic 2D view. Each call
 * picks one of three button sets: a zone set when plitks is non-empty, a selection set when
 * active_objectHit holds tiles, and a single-tile set when active_ObjectHit is a "plitka(Clone)".
 * Shifts and angles are written into myZone._iUser.move and rotate, then applied by the
 * offset_rotate_zone coroutine, or handled by offset_child_wall for whole walls and floors. Undo
 * is saved at once through save_Undo or left for later through need_save_Undo and is_offset.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class _3D : MonoBehaviour
{
    /// <summary>
    /// Runs on every GUI event while the window is shown, so each button test below is a per-frame
    /// check. Anything that must outlast one frame, such as is_SetWindow_menu_move and is_offset,
    /// lives in fields.
    /// </summary>
    public virtual void SetWindow_menu_move(int myId)
    {

		// The skin is set before anything is drawn so the background box and every control below
		// use it.
		GUI.skin = guiSkin;
        // The 242x104 background covers the full button grid: the right column ends at 206+32=238
        // and the third row ends at 70+32=102.
        GUI.Box(new Rect(0, 0, 242, 104), "", mainObject.myStyle_window_242x104);

        // is_SetWindow_menu_move is latched here and never reset in this method, so once window4
        // has contained m, later frames keep it armed.
        if (window4.Contains(m))
            is_SetWindow_menu_move = true;

        // Dismissal needs both the armed flag and m outside rect_plus(window4, 20). This keeps the
        // window from dropping before m has entered it at least once.
        if (!rect_plus(window4,20).Contains(m) && is_SetWindow_menu_move)
        {
            mouseTexture = null;

            _time1 = 0f;
            _time2 = 0f;

            window_menu_move = false;

            // Arrow buttons in the zone branches do not call save_Undo themselves. Here, on
            // leaving, any pending offset is turned into need_save_Undo, so a run of arrow clicks
            // is flagged for saving once instead of on every click.
            if(is_offset){
                is_offset = false;
                need_save_Undo = true;
            }

        }

        // This branch has priority: while plitks holds anything, the selection and single-tile
        // branches below are never reached.
        if (plitks.length !=0)
        {

             // Shows the zone angle with no decimals, so a rotate of 45.6 appears as "=46".
             GUI.Label(new Rect(206,32,32,32),"="+myZone._iUser.rotate.ToString("f0"));

        // Each arrow changes move by plitka_offset_step/1000. With a step of 5 one click adds
        // 0.005. With the clamp at 100 a click moves at most 0.1. Left adds to x and right
        // subtracts.
        if (GUI.Button(new Rect(2, 2, 32, 32), new GUIContent(mainObject.move_arr_left, mainObject.help_list[125] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
        {
            myZone._iUser.move += new Vector2((float)plitka_offset_step / 1000,0);
            // offset_rotate_zone applies the updated myZone._iUser to activeZone. It is started
            // after move is changed so the coroutine sees the new value.
            StartCoroutine(offset_rotate_zone(activeZone , true));
            is_offset = true;

       }

        if (GUI.Button(new Rect(36, 2, 32, 32), new GUIContent(mainObject.move_arr_right, mainObject.help_list[126] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
        {
            myZone._iUser.move -= new Vector2((float)plitka_offset_step / 1000, 0);
            StartCoroutine(offset_rotate_zone(activeZone , true));
            is_offset = true;

        }

        if (GUI.Button(new Rect(70, 2, 32, 32), new GUIContent(mainObject.move_arr_up, mainObject.help_list[127] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
        {
            myZone._iUser.move += new Vector2(0, (float)plitka_offset_step / 1000);
            StartCoroutine(offset_rotate_zone(activeZone, true));
            is_offset = true;

        }

        if (GUI.Button(new Rect(104, 2, 32, 32), new GUIContent(mainObject.move_arr_down, mainObject.help_list[128] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
        {
            myZone._iUser.move -= new Vector2(0, (float)plitka_offset_step / 1000);
            StartCoroutine(offset_rotate_zone(activeZone, true));
            is_offset = true;

        }

        GUI.Box(new Rect(140, 2, 50, 32), new GUIContent("", mainObject.help_list[129]), GUIStyle.none);

        // A cleared field reads as 0 and a letter keeps the previous step. The field
        // allows at most 3 characters.
        plitka_offset_step = _pp.toFloat(GUI.TextField(new Rect(140, 2, 50, 32), plitka_offset_step.ToString("f0"), 3), plitka_offset_step);

        // Only the upper bound is clamped: 250 becomes 100. A negative entry such as "-20" fits
        // the 3-character limit and is kept, which reverses the direction of every arrow.
        if (!(plitka_offset_step <= 100 ))
            plitka_offset_step = 100;

        // Deleting the zone saves undo at once instead of deferring it. The window flag and both
        // timers are cleared so the window does not stay open over a removed zone.
        if (GUI.Button(new Rect(206, 2, 32, 32), new GUIContent(mainObject.move_clear_wall, mainObject.help_list[130]), GUIStyle.none))
        {
            delete_zone(activeZone );
            StartCoroutine(save_Undo());
            window_menu_move = false;
            _time1 = 0f;
            _time2 = 0f;
        }

        if (GUI.Button(new Rect(2, 36, 32, 32), new GUIContent(mainObject.move_clockwise, mainObject.help_list[131] + angle_step.ToString("f0") + mainObject.help_list[176]), GUIStyle.none))
        {
			// The wrap happens before the step is added, so the stored angle can pass 360 until
			// the next click. For example, 350 plus a step of 15 stores 365; the next click first
			// wraps it to 5 and then adds 15, giving 20. Values strictly between -360 and 360 are
			// left as they are.
			if (myZone._iUser.rotate >= 360)
				myZone._iUser.rotate = myZone._iUser.rotate-360;
			if (myZone._iUser.rotate <= -360)
				myZone._iUser.rotate = myZone._iUser.rotate+360;
            
            myZone._iUser.rotate += (float)angle_step;
            StartCoroutine(offset_rotate_zone(activeZone , true));
            // Rotations save undo right away and also set is_offset, so leaving the window
            // afterwards raises need_save_Undo as well.
            StartCoroutine(save_Undo());
            is_offset = true;
        }


        // Resets both the offset and the angle of the zone to zero. This path starts no save_Undo
        // and leaves is_offset unchanged.
        if (GUI.Button(new Rect(70, 36, 32, 32), new GUIContent(mainObject.button_menu_move_0, mainObject.help_list[132]), GUIStyle.none))
        {

            myZone._iUser.move = new Vector2(0, 0);
            myZone._iUser.rotate = 0;
			StartCoroutine(offset_rotate_zone(activeZone ,true));
        }

        if (GUI.Button(new Rect(36, 36, 32, 32), new GUIContent(mainObject.move_counterclockwise, mainObject.help_list[133] + angle_step.ToString("f0") + mainObject.help_list[176]), GUIStyle.none))
        {
			if (myZone._iUser.rotate >= 360)
				myZone._iUser.rotate = myZone._iUser.rotate-360;
			if (myZone._iUser.rotate <= -360)
				myZone._iUser.rotate = myZone._iUser.rotate+360;
            
            myZone._iUser.rotate -= (float)angle_step;
            StartCoroutine(offset_rotate_zone(activeZone , true));
            StartCoroutine(save_Undo());
            is_offset = true;
        }

             if (GUI.Button(new Rect(104, 36, 32, 32), new GUIContent(mainObject.button_menu_move_180, mainObject.help_list[134]), GUIStyle.none))
            {
                // The flip closes the menu state first, then turns the tiles directly without
                // going through myZone._iUser.
                window_menu_move = false;
                _time1 = 0f;
                _time2 = 0f;
                foreach (Transform tile in plitks)
                {
                    // Flips each tile of the active zone 180° about its local Z axis in place. The zone
                    // offset and angle stay unchanged, and no undo entry is made.
                    tile.localRotation = Quaternion.Euler(tile.localEulerAngles.x, tile.localEulerAngles.y, tile.localEulerAngles.z + 180f);
                }
            }

            GUI.Box(new Rect(140, 36, 50, 32), new GUIContent("", mainObject.help_list[135]), GUIStyle.none);
            // Same parsing as the offset step field, but the angle is clamped to 360; negative
            // angles are kept.
            angle_step = _pp.toFloat(GUI.TextField(new Rect(140, 36, 50, 32), angle_step.ToString("f0"), 3), angle_step);

			if (!(angle_step <= 360 ))
				angle_step = 360;

        }
        else if (active_objectHit.length != 0)
        {

        // In the selection branch each shift first calls create_zone and then get_zone_square on
        // the hit tile's parent, before myZone._iUser is changed. The result is applied to that
        // parent rather than to activeZone.
        if (GUI.Button(new Rect(2, 2, 32, 32), new GUIContent(mainObject.move_arr_left, mainObject.help_list[125] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
        {
               Debug.Log("Сдвиг влево на =");
               create_zone(active_ObjectHit.parent.gameObject);
               get_zone_square(active_ObjectHit.parent.gameObject);
               myZone._iUser.move += new Vector2((float)plitka_offset_step / 1000,0);
               StartCoroutine(offset_rotate_zone(active_ObjectHit.parent.gameObject , true));
               is_offset = true;
       }

        if (GUI.Button(new Rect(36, 2, 32, 32), new GUIContent(mainObject.move_arr_right, mainObject.help_list[126] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
        {
            create_zone(active_ObjectHit.parent.gameObject);
            get_zone_square(active_ObjectHit.parent.gameObject);
            myZone._iUser.move -= new Vector2((float)plitka_offset_step / 1000, 0);
            StartCoroutine(offset_rotate_zone(active_ObjectHit.parent.gameObject , true));
            is_offset = true;
        }

        if (GUI.Button(new Rect(70, 2, 32, 32), new GUIContent(mainObject.move_arr_up, mainObject.help_list[127] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
        {
            create_zone(active_ObjectHit.parent.gameObject);
            get_zone_square(active_ObjectHit.parent.gameObject);
            myZone._iUser.move += new Vector2(0, (float)plitka_offset_step / 1000);
            StartCoroutine(offset_rotate_zone(active_ObjectHit.parent.gameObject , true));
            is_offset = true;
        }

        if (GUI.Button(new Rect(104, 2, 32, 32), new GUIContent(mainObject.move_arr_down, mainObject.help_list[128] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
        {
            create_zone(active_ObjectHit.parent.gameObject);
            get_zone_square(active_ObjectHit.parent.gameObject);
            myZone._iUser.move -= new Vector2(0, (float)plitka_offset_step / 1000);
            StartCoroutine(offset_rotate_zone(active_ObjectHit.parent.gameObject , true));
            is_offset = true;
        }

        GUI.Box(new Rect(140, 2, 50, 32), new GUIContent("", mainObject.help_list[129]), GUIStyle.none);
        plitka_offset_step = _pp.toFloat(GUI.TextField(new Rect(140, 2, 50, 32), plitka_offset_step.ToString("f0"), 3), plitka_offset_step);

        if (!(plitka_offset_step <= 100 ))
            plitka_offset_step = 100;

        if (GUI.Button(new Rect(206, 2, 32, 32), new GUIContent(mainObject.move_clear_wall, mainObject.help_list[130]), GUIStyle.none))
        {
            // Unlike the zone branch, the delete here takes no object argument. It still saves
            // undo at once and closes the menu state.
            delete_child_zone();
            StartCoroutine(save_Undo());
            _time1 = 0f;
            _time2 = 0f;
            window_menu_move = false;
            
        }



        // Rotation is offered only when active_objectHit.length is not 1, and a click acts only
        // when the hit tile's parent is named "_wall" or "pol". Otherwise the click does nothing.
        // There is no ±360 wrap here, unlike the zone branch.
        if (active_objectHit.length != 1)
        {
            if (GUI.Button(new Rect(2, 36, 32, 32), new GUIContent(mainObject.move_clockwise, mainObject.help_list[131] + angle_step.ToString("f0") + mainObject.help_list[176]), GUIStyle.none))
                if (active_ObjectHit.parent.gameObject.name == "_wall" || active_ObjectHit.parent.gameObject.name == "pol")
                {
                    create_zone(active_ObjectHit.parent.gameObject);
                    get_zone_square(active_ObjectHit.parent.gameObject);
                    myZone._iUser.rotate += (float)angle_step;
                    StartCoroutine(offset_rotate_zone(active_ObjectHit.parent.gameObject , true));
                    StartCoroutine(save_Undo());
                    is_offset = true;
                }

            if (GUI.Button(new Rect(36, 36, 32, 32), new GUIContent(mainObject.move_counterclockwise, mainObject.help_list[133] + angle_step.ToString("f0") + mainObject.help_list[176]), GUIStyle.none))
                if (active_ObjectHit.parent.gameObject.name == "_wall" || active_ObjectHit.parent.gameObject.name == "pol")
                {
                    create_zone(active_ObjectHit.parent.gameObject);
                    get_zone_square(active_ObjectHit.parent.gameObject);
                    myZone._iUser.rotate -= (float)angle_step;
                    StartCoroutine(offset_rotate_zone(active_ObjectHit.parent.gameObject , true));
                    StartCoroutine(save_Undo());
                    is_offset = true;
                }
        }

             // The flip button here is 40 wide and is drawn whatever the selection length. It
             // turns every transform held in active_objectHit.
             if (GUI.Button(new Rect(104, 36, 40, 32), new GUIContent(mainObject.button_menu_move_180, mainObject.help_list[134]), GUIStyle.none))
            {
                window_menu_move = false;
                _time1 = 0f;
                _time2 = 0f;
                foreach (Transform tile in active_objectHit)
                {
                    tile.localRotation = Quaternion.Euler(tile.localEulerAngles.x, tile.localEulerAngles.y, tile.localEulerAngles.z + 180f);
                }
            }

            GUI.Box(new Rect(140, 36, 50, 32), new GUIContent("", mainObject.help_list[135]), GUIStyle.none);
            // The angle field is drawn again in this branch, with the same 360 upper clamp.
            angle_step = _pp.toFloat(GUI.TextField(new Rect(140, 36, 50, 32), angle_step.ToString("f0"), 3), angle_step);

			if (!(angle_step <= 360 ))
				angle_step = 360;
        }
        else if (active_ObjectHit != null && active_ObjectHit.gameObject.name == "plitka(Clone)")
        {
            // Floor tiles get the full button set. Wall tiles fall to the "_wall" branch further
            // down, which has shifts and deletes but no rotation.
            if (active_ObjectHit.gameObject.transform.parent.gameObject.name == "pol") {
                  myStyle.richText = true;

            if (is_regular_wall(active_ObjectHit.gameObject.transform.parent.gameObject))
            {

                if (active_ObjectHit.gameObject.transform.parent.gameObject.name != "_zone")
                {
                // Single-tile shifts move the whole parent through offset_child_wall with a
                // direction word. Undo is only flagged through need_save_Undo, and is_offset is
                // not set.
                if (GUI.Button(new Rect(2, 2, 32, 32), new GUIContent(mainObject.move_arr_left, mainObject.help_list[125] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
                {
                    StartCoroutine(offset_child_wall(active_ObjectHit.transform.parent.gameObject, "left"));
                    need_save_Undo = true;
                }

                if (GUI.Button(new Rect(36, 2, 32, 32), new GUIContent(mainObject.move_arr_right, mainObject.help_list[126] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
                {
                    StartCoroutine(offset_child_wall(active_ObjectHit.transform.parent.gameObject, "right"));
                    need_save_Undo = true;
                }

                // The up and down buttons here use help_list[136] and [137] for their tooltips
                // instead of the [127] and [128] used elsewhere.
                if (GUI.Button(new Rect(70, 2, 32, 32), new GUIContent(mainObject.move_arr_up, mainObject.help_list[136] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
                {
                    StartCoroutine(offset_child_wall(active_ObjectHit.parent.gameObject, "up"));
                    need_save_Undo = true;
                }

                if (GUI.Button(new Rect(104, 2, 32, 32), new GUIContent(mainObject.move_arr_down, mainObject.help_list[137] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
                {
                    StartCoroutine(offset_child_wall(active_ObjectHit.parent.gameObject, "down"));
                    need_save_Undo = true;
                }

                GUI.Box(new Rect(140, 2, 50, 32), new GUIContent("", mainObject.help_list[129]), GUIStyle.none);
                plitka_offset_step = _pp.toFloat(GUI.TextField(new Rect(140, 2, 50, 32), plitka_offset_step.ToString("f0"), 3), plitka_offset_step);

                if (!(plitka_offset_step <= 100))
                    plitka_offset_step = 100;
                }


                // Rotation of a single floor tile is offered only when is_zone_wall rejects the
                // parent.
                if (!is_zone_wall(active_ObjectHit.gameObject.transform.parent.gameObject))
                {
                    // Before rotating, each direct "plitka(Clone)" child of the parent is tinted
                    // green and pushed onto active_objectHit. Tiles one level down inside "_zone"
                    // children are tinted but not pushed. Because active_objectHit is now
                    // non-empty, later frames take the selection branch instead of this one,
                    // unless plitks holds tiles.
                    if (GUI.Button(new Rect(2, 36, 32, 32), new GUIContent(mainObject.move_clockwise, mainObject.help_list[133] + angle_step.ToString("f0") + mainObject.help_list[176]), GUIStyle.none))
                    {

                    //проверка на вложгенные зоны.
                    foreach (Transform child in active_ObjectHit.gameObject.transform.parent.gameObject.transform)
                    {
                        if (child.transform.gameObject.name == "plitka(Clone)")
                        {
                            child.gameObject.GetComponent<Renderer>().material.color = Color.green;
                            active_objectHit.Push(child);
                        }
                        else if (child.transform.gameObject.name == "_zone")
                            foreach (Transform zone in child.transform)
                                if (zone.transform.gameObject.name == "plitka(Clone)")
                                    zone.gameObject.GetComponent<Renderer>().material.color = Color.green;

                    }

                        Debug.Log("pol Поворот влево=");
                        // This path pairs create_zone on the parent with get_zone_obj on the
                        // grandparent, whereas the selection branch uses get_zone_square on the
                        // parent.
                        create_zone(active_ObjectHit.gameObject.transform.parent.gameObject);
                        get_zone_obj(active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject);
                        myZone._iUser.rotate += (float)angle_step;
                        StartCoroutine(offset_rotate_zone(active_ObjectHit.gameObject.transform.parent.gameObject, true));
                        need_save_Undo = true;
                    }

                    // Same tint-and-push pass as the clockwise button, followed by a subtraction
                    // of angle_step instead of an addition.
                    if (GUI.Button(new Rect(36, 36, 32, 32), new GUIContent(mainObject.move_counterclockwise, mainObject.help_list[131] + angle_step.ToString("f0") + mainObject.help_list[176]), GUIStyle.none))
                    {
                        //проверка на вложгенные зоны.
                        foreach (Transform child in active_ObjectHit.gameObject.transform.parent.gameObject.transform)
                        {
                            if (child.transform.gameObject.name == "plitka(Clone)")
                            {
                                child.gameObject.GetComponent<Renderer>().material.color = Color.green;
                                active_objectHit.Push(child);
                            }
                            else if (child.transform.gameObject.name == "_zone")
                                foreach (Transform zone in child.transform)
                                    if (zone.transform.gameObject.name == "plitka(Clone)")
                                        zone.gameObject.GetComponent<Renderer>().material.color = Color.green;
                        }

                        create_zone(active_ObjectHit.gameObject.transform.parent.gameObject);
                        get_zone_obj(active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject);
                        myZone._iUser.rotate -=(float)angle_step;
                        StartCoroutine(offset_rotate_zone(active_ObjectHit.gameObject.transform.parent.gameObject , true));
                        need_save_Undo = true;
                    }

                    // Turns every direct child of the floor object by 180° about local Z, whatever
                    // its name, so nested "_zone" objects are turned along with the tiles.
                    if (GUI.Button(new Rect(104, 36, 32, 32), new GUIContent(mainObject.button_menu_move_180, mainObject.help_list[134]), GUIStyle.none))
                    {
                        foreach (Transform _object in active_ObjectHit.transform.parent.gameObject.transform)
                        {
                            _object.localRotation = Quaternion.Euler(_object.localEulerAngles.x, _object.localEulerAngles.y, _object.localEulerAngles.z + 180f);
                        }
                        need_save_Undo = true;
                        _time1 = 0f;
                        _time2 = 0f;
                        window_menu_move = false;
                    }

                    GUI.Box(new Rect(140, 36, 50, 32), new GUIContent("", mainObject.help_list[135]), GUIStyle.none);
                    angle_step = _pp.toFloat(GUI.TextField(new Rect(140, 36, 50, 32), angle_step.ToString("f0"), 3), angle_step);

                    if (!(angle_step <= 360))
                        angle_step = 360;

                    }

                }

                // Deletes the tile's whole parent through delete_child_wall and starts save_Undo
                // in the same frame. The "_wall" branch below only flags need_save_Undo for the
                // same action.
                if (GUI.Button(new Rect(206, 2, 32, 32), new GUIContent(mainObject.move_clear_wall, mainObject.help_list[138]), GUIStyle.none))
                {
                    window_menu_move = false;
                    _time1 = 0f;
                    _time2 = 0f;
                    StartCoroutine(delete_child_wall(active_ObjectHit.transform.parent.transform.gameObject));
                    StartCoroutine(save_Undo());
                }

                // The child count is read once before the loop. Each "_wall" or "pol" child of
                // room gets its own delete_child_wall coroutine.
                if (GUI.Button(new Rect(206, 36, 32, 32), new GUIContent(mainObject.move_clear_room, mainObject.help_list[140]), GUIStyle.none))
                {
                    int count = room.transform.childCount;
                    for (int i = 0; i < count; i++)
                        if (room.transform.GetChild(i).gameObject.name == "_wall" || room.transform.GetChild(i).gameObject.name == "pol")
                            StartCoroutine(delete_child_wall(room.transform.GetChild(i).gameObject));
                        

                    // For every "korob"-tagged object, the grandchildren are copied into a list
                    // with ToList before the loop. Setting parent to null or destroying a child
                    // therefore does not disturb the enumeration. The else pairs with the inner
                    // name test, so "zone_tile" objects are detached to the scene root and every
                    // other grandchild is destroyed.
                    foreach (GameObject _object in GameObject.FindGameObjectsWithTag("korob"))
                                foreach (Transform _object_child in _object.transform)
                            foreach (Transform child in _object_child.Cast<Transform>().ToList())
                                if (child.gameObject.name == "zone_tile")
                                    child.parent = null;                           
                            else
                                Destroy(child.gameObject);

                    // Clearing the room only flags undo and clears the menu state and timers.
                    need_save_Undo = true;
                    _time1 = 0f;
                    _time2 = 0f;
                    window_menu_move = false;
                }

            }
            else if(active_ObjectHit.gameObject.transform.parent.gameObject.name == "_wall")
            {
                // Wall tiles get the same left and right shift as floor tiles. Up and down are
                // widened below to act on a group of walls.
                if (active_ObjectHit.gameObject.transform.parent.gameObject.name != "_zone")
                {
                if (GUI.Button(new Rect(2, 2, 32, 32), new GUIContent(mainObject.move_arr_left, mainObject.help_list[125] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
                {
                    StartCoroutine(offset_child_wall(active_ObjectHit.transform.parent.gameObject, "left"));
                    need_save_Undo = true;
                }

                if (GUI.Button(new Rect(36, 2, 32, 32), new GUIContent(mainObject.move_arr_right, mainObject.help_list[126] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
                {
                    StartCoroutine(offset_child_wall(active_ObjectHit.transform.parent.gameObject, "right"));
                    need_save_Undo = true;
                }

                if (GUI.Button(new Rect(70, 2, 32, 32), new GUIContent(mainObject.move_arr_up, mainObject.help_list[127] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
                {
                    // Raising a wall moves its group. If the wall's parent is "room", every
                    // "_wall" child of room is moved. If the parent is "_korob", only sibling
                    // walls whose local X angle equals the hit wall's exactly are moved. For
                    // example, walls at 0 move together and one at 90 stays.
                    if (active_ObjectHit.parent.gameObject.name == "_wall")
                    {
                        if (active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.name == "room")
                        {
                            int count = room.transform.childCount;

                            for (int i = 0; i < count; i++)
                                if (room.transform.GetChild(i).gameObject.name == "_wall")
                                    StartCoroutine(offset_child_wall(room.transform.GetChild(i).gameObject, "up"));
                        }
                        else if (active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.name == "_korob")
                        {
                            float eulerX = active_ObjectHit.gameObject.transform.parent.gameObject.transform.localEulerAngles.x;
                            int count = active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.childCount;

                            for (int i = 0; i < count; i++)
                                if (active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.GetChild(i).gameObject.name == "_wall")
                                    if (active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.GetChild(i).gameObject.transform.localEulerAngles.x == eulerX)
                                        StartCoroutine(offset_child_wall(active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.GetChild(i).gameObject, "up"));
                        }
                    }
                    else if (active_ObjectHit.parent.gameObject.name == "pol")
                        StartCoroutine(offset_child_wall(active_ObjectHit.parent.gameObject, "up"));

                    need_save_Undo = true;

                }

                // Mirror of the up button: the same grouping rules, with "down" passed to
                // offset_child_wall.
                if (GUI.Button(new Rect(104, 2, 32, 32), new GUIContent(mainObject.move_arr_down, mainObject.help_list[128] + plitka_offset_step.ToString("f0") + mainObject.help_list[175]), GUIStyle.none))
                {
                    if (active_ObjectHit.parent.gameObject.name == "_wall")
                    {
                        if (active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.name == "room")
                        {
                            int count = room.transform.childCount;

                            for (int i = 0; i < count; i++)
                                if (room.transform.GetChild(i).gameObject.name == "_wall")
                                    StartCoroutine(offset_child_wall(room.transform.GetChild(i).gameObject, "down"));
                        }
                        else if (active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.name == "_korob")
                        {
                            float eulerX = active_ObjectHit.gameObject.transform.parent.gameObject.transform.localEulerAngles.x;
                            int count = active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.childCount;

                            for (int i = 0; i < count; i++)
                                if (active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.GetChild(i).gameObject.name == "_wall")
                                    if (active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.GetChild(i).gameObject.transform.localEulerAngles.x == eulerX)
                                        StartCoroutine(offset_child_wall(active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.GetChild(i).gameObject, "down"));
                        }
                    }
                    else if (active_ObjectHit.parent.gameObject.name == "pol")
                        StartCoroutine(offset_child_wall(active_ObjectHit.parent.gameObject, "down"));

                    need_save_Undo = true;
                }

                GUI.Box(new Rect(140, 2, 50, 32), new GUIContent("", mainObject.help_list[129]), GUIStyle.none);
                // The same step field and 100 clamp as the floor branch, so both share
                // plitka_offset_step.
                plitka_offset_step = _pp.toFloat(GUI.TextField(new Rect(140, 2, 50, 32), plitka_offset_step.ToString("f0"), 3), plitka_offset_step);

                if (!(plitka_offset_step <= 100))
                    plitka_offset_step = 100;
                }


                // Deletes the wall that the hit tile belongs to. Undo is flagged rather than saved
                // at once.
                if (GUI.Button(new Rect(206, 2, 32, 32), new GUIContent(mainObject.move_clear_wall, mainObject.help_list[139]), GUIStyle.none))
                {
                    StartCoroutine(delete_child_wall(active_ObjectHit.transform.parent.transform.gameObject));
                    need_save_Undo = true;
                    _time1 = 0f;
                    _time2 = 0f;
                    window_menu_move = false;
                }

                // The same whole-room clear as in the floor branch: walls and floors are deleted,
                // "zone_tile" objects under "korob" are detached, and the rest are destroyed.
                if (GUI.Button(new Rect(206, 36, 32, 32), new GUIContent(mainObject.move_clear_room, mainObject.help_list[140]), GUIStyle.none))
                {
                    int count = room.transform.childCount;
                    for (int i = 0; i < count; i++)
                        if (room.transform.GetChild(i).gameObject.name == "_wall" || room.transform.GetChild(i).gameObject.name == "pol")
                            StartCoroutine(delete_child_wall(room.transform.GetChild(i).gameObject));


                    foreach (GameObject _object in GameObject.FindGameObjectsWithTag("korob"))
                                foreach (Transform _object_child in _object.transform)
                            foreach (Transform child in _object_child.Cast<Transform>().ToList())
                                if (child.gameObject.name == "zone_tile")
                                    child.parent = null;                           
                            else
                                Destroy(child.gameObject);

                    need_save_Undo = true;
                    _time1 = 0f;
                    _time2 = 0f;
                    window_menu_move = false;
                }

            }
       }


		// The camera toggle is drawn whenever active_ObjectHit is set, whichever branch ran above.
		// Without braces, the else further down pairs with the orthographic test, so the 3D button
		// shows only when the camera is already orthographic and a tile is hit. With no hit tile,
		// neither button is drawn.
		if(active_ObjectHit != null)
        if(((Camera)GetComponent("Camera")).orthographic == false){

            // The tooltip text depends on whether the hit tile's parent is a floor ("pol") or
            // anything else.
            if(active_ObjectHit.gameObject.transform.parent.gameObject.name== "pol")  help2D3D = mainObject.help_list[182];
            else help2D3D = mainObject.help_list[183];

            // Switching to 2D also records camera_orthographic and fixes the orthographic size at
            // 1.8 before the camera is placed.
            if (GUI.Button(new Rect(2, 70, 32, 32), new GUIContent(mainObject.button_menu_move_2D, help2D3D), GUIStyle.none))
			{
			   
			    ((Camera)GetComponent("Camera")).orthographic = true;
                camera_orthographic = true; 
                ((Camera)GetComponent("Camera")).orthographicSize = 1.8f;

                // For a wall, the camera is parented to the wall so that setting local Z to -1000
                // pushes it along the wall's own axis, while it keeps the tile's local X and Y.
                // For example, a tile at local (0.4, 1.2) gives a camera at (0.4, 1.2, -1000).
                // Reparenting to room keeps that world position, since the Unity parent setter
                // preserves world placement.
                if (active_ObjectHit.transform.parent.gameObject.name == "_wall")
                {

			       ((Camera)GetComponent("Camera")).transform.parent = active_ObjectHit.transform.parent.gameObject.transform; 
			       ((Camera)GetComponent("Camera")).transform.rotation = Quaternion.Euler(0, active_ObjectHit.transform.parent.gameObject.transform.eulerAngles.y, 0);
			       ((Camera)GetComponent("Camera")).transform.position = active_ObjectHit.transform.position;
			       ((Camera)GetComponent("Camera")).transform.localPosition = new Vector3(((Camera)GetComponent("Camera")).transform.localPosition.x, ((Camera)GetComponent("Camera")).transform.localPosition.y, -1000);
			       ((Camera)GetComponent("Camera")).transform.parent = room.transform; 
			       // act_wall receives the wall transform after the camera is placed.
			       act_wall(active_ObjectHit.transform.parent.gameObject.transform);
			    }
			   else if (active_ObjectHit.transform.parent.gameObject.name == "pol") {

			       ((Camera)GetComponent("Camera")).transform.rotation = Quaternion.Euler(90, 0, 0);
			       ((Camera)GetComponent("Camera")).transform.position = new Vector3(room_minX+(room_maxX-room_minX)/2, mainObject.H_Room/100f, room_minZ+(room_maxZ-room_minZ)/2);
				     // For a floor, the camera looks straight down from the centre of the room
				     // bounds at H_Room/100. With X bounds 0..4 the camera x is 2; with H_Room 270
				     // its height is 2.7.
				     act_wall(active_ObjectHit.transform.parent.gameObject.transform);
			   }

                // A tile inside a "_zone" is placed by its grandparent. For a wall, the camera
                // sits at the room centre at H_Room/100/2 - 0.1, which is 1.25 for H_Room 270.
                // act_wall then gets the grandparent, not the zone.
                if (active_ObjectHit.transform.parent.gameObject.name == "_zone")
                {
                    if (active_ObjectHit.transform.parent.gameObject.transform.parent.gameObject.name == "_wall")
                    {
                        ((Camera)GetComponent("Camera")).transform.rotation = Quaternion.Euler(0, active_ObjectHit.transform.parent.gameObject.transform.eulerAngles.y, 0);
                        ((Camera)GetComponent("Camera")).transform.position = new Vector3(room_minX + (room_maxX - room_minX) / 2, mainObject.H_Room / 100f / 2f - 0.1f, room_minZ + (room_maxZ - room_minZ) / 2);
                        act_wall(active_ObjectHit.transform.parent.gameObject.transform.parent.gameObject.transform);
                    }
                    else if (active_ObjectHit.transform.parent.gameObject.transform.parent.gameObject.name == "pol")
                    {

                        ((Camera)GetComponent("Camera")).transform.rotation = Quaternion.Euler(90, 0, 0);
                        ((Camera)GetComponent("Camera")).transform.position = new Vector3(room_minX + (room_maxX - room_minX) / 2, mainObject.H_Room / 100f, room_minZ + (room_maxZ - room_minZ) / 2);
                        act_wall(active_ObjectHit.transform.parent.gameObject.transform.parent.gameObject.transform);
                    }
                }



			 }
	}
	else{

        // This branch runs when the camera is orthographic. It returns to perspective and clears
        // camera_orthographic to match.
        if (GUI.Button(new Rect(2, 70, 32, 32), new GUIContent(mainObject.button_menu_move_3D ,mainObject.help_list[184]), GUIStyle.none))
        {
            ((Camera)GetComponent("Camera")).orthographic = false;
            camera_orthographic = false; 

            // transform is the same object's transform as the camera's, so zeroing it resets the
            // camera orientation. x and y are then read back from the new Euler angles and are
            // both 0.
            transform.rotation = Quaternion.Euler(0, 0, 0);
            x = (float)transform.eulerAngles.y;
            y = (float)transform.eulerAngles.x;

            ((Camera)GetComponent("Camera")).transform.parent = room.transform; 
            ((Camera)GetComponent("Camera")).transform.position = new Vector3(room_minX + (room_maxX - room_minX)/2 , (mainObject.H_Room / 2f) / 100f +0.2f, room_minZ + (room_maxZ - room_minZ)/2);

			// The camera goes back under room at the centre of the room bounds and at H_Room/2/100
			// + 0.2, which is 1.55 for H_Room 270. no_act_wall is then called with 1000.
			no_act_wall(1000);
         }
	}

if (mainObject.help){
                    myStyle.richText=true;
                    GUI.Label(new Rect (40,75,200,25), "<size=15><color=black>"+GUI.tooltip+"</color></size>", myStyle);
                    mainObject.tooltip=GUI.tooltip;
}

    }
}
