/*
 * Handles per-frame input for a 3D room editor: camera orbit, pan and zoom, plus selecting,
 * texturing, rotating and deleting tiles, models and zones. Each frame it first decides whether
 * the cursor is in the work area with no modal window open. Only then does it turn mouse buttons
 * into camera moves, raycast under the cursor, and map short left or right clicks and the Z key
 * onto actions in the class's other methods. Click detection depends on press and release times
 * kept in fields across frames. Many branches set need_save_Undo, and the undo coroutine starts at
 * the top of a later frame; the Delete key is handled last, outside the work-area check.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using System;

public partial class _3D : MonoBehaviour
{
    /// <summary>
    /// Unity calls this once per frame. Its order matters: camera zoom reads the field hit before
    /// the raycast further down overwrites it, so zoom always sees the previous frame's hit.
    /// </summary>
    public virtual void Update()
    {
        System.Boolean orthographicMode = true;
        // Starts an undo snapshot only when one is pending and none is already running. A change
        // that sets need_save_Undo in this frame is therefore saved at the top of the next frame,
        // not in the same one.
        if (!is_save_Undo && need_save_Undo)
            StartCoroutine(save_Undo());
        mousePosX = Input.mousePosition.x;
        mousePosY = Input.mousePosition.y;
        UnityEngine.Vector3 zoomStep;
        System.Single distanceToCenter;
        UnityEngine.Ray ray;
        UnityEngine.Vector3 modelPosition;
        UnityEngine.Vector3 modelSize;
        UnityEngine.Transform firstActiveTile;
        UnityEngine.Transform activeTile;
        System.Collections.IEnumerator activeEnumerator;
        UnityEngine.GameObject zoneObject;
        UnityScript.Lang.Array textureNameParts;
        UnityEngine.Transform childTile;
        System.Collections.IEnumerator childEnumerator;
        UnityEngine.Transform selectedTile;
        System.Collections.IEnumerator selectedEnumerator;
        UnityEngine.Vector3 clampedAngles;
        UnityEngine.Vector3 positiveAngles;
        UnityEngine.Vector3 levelAngles;
        UnityEngine.Vector3 rulkaPosition;
        // A pitch of exactly 90 looks straight down, where the cross product of forward and the
        // vertical axis used by the orbit below is a zero vector. Nudging to 89 keeps that tilt
        // axis non-zero.
        if (transform.localEulerAngles.x == 90)
        {
            clampedAngles = transform.localEulerAngles;
            clampedAngles.x = 89;
            transform.localEulerAngles = clampedAngles;
        }
        // Screen y counts up from the bottom. The work area leaves out a 240 px strip on the left
        // and 59 px bands at the top and bottom. With is_lepestki it also leaves out a
        // bottom-right block 156 px wide and 215 px high. Example on 1920×1080: cursor (1800, 100)
        // is outside, and (1800, 300) is inside.
        if (mainObject.is_lepestki)
        {
            if (!(mousePosX <= 240) && !(mousePosY <= 59) && !(mousePosY >= Screen.height - 59) && (mousePosX <= Screen.width - 156 || mousePosY >= 215))
            {
                is_cursor_work_zone = true;
            }

            else
            {
                is_cursor_work_zone = false;
            }
        }

        else
        {
            // Without is_lepestki, only the left strip and the top and bottom bands are left out.
            if (!(mousePosX <= 240) && !(mousePosY <= 59) && !(mousePosY >= Screen.height - 59))
            {
                is_cursor_work_zone = true;
            }

            else
            {
                is_cursor_work_zone = false;
            }
        }

        // All mouse handling needs the work area and none of these five windows open. Otherwise
        // the final else branch cancels every drag and pending click.
        if (is_cursor_work_zone && !is_window_Main_menu && !window_enebled && !is_window_settings && !is_window_create_account && !is_window_Calc)
        {
            mouseBtnUp0 = Input.GetMouseButtonUp(0);
            mouseBtnUp1 = Input.GetMouseButtonUp(1);
            // The middle button is merged into button 1, so the value read just above is replaced.
            // Both right and middle release end panning.
            if (Input.GetMouseButtonUp(1) || Input.GetMouseButtonUp(2))
            {
                mouseBtnUp1 = true;
            }

            else
            {
                mouseBtnUp1 = false;
            }

            // Press flags are refreshed only while these four menus are closed. While one of them
            // is open, the flags keep whatever they last held.
            if (!window_menu_move && !window_menu_tile && !window_menu_wall && !window_RGB_enebled)
            {
                mouseBtnDown0 = Input.GetMouseButtonDown(0);
                mouseBtnDown1 = Input.GetMouseButtonDown(1);
                if (Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(2))
                {
                    mouseBtnDown1 = true;
                }

                else
                {
                    mouseBtnDown1 = false;
                }
            }

            // A press stores its time in _time1 and which button owns the pending click. A later
            // press of the other button takes the click over.
            if (mouseBtnDown0)
            {
                _time1 = Time.realtimeSinceStartup;
                Click0 = true;
                Click1 = false;
            }

            // The release time goes to _time2 and orbiting ends. The gap between _time1 and _time2
            // decides at the click checks below whether this was a short click.
            if (mouseBtnUp0)
            {
                _time2 = Time.realtimeSinceStartup;
                mouseCamera = false;
                _mouseCamera = false;
            }

            if (mouseBtnDown1)
            {
                _time1 = Time.realtimeSinceStartup;
                Click0 = false;
                Click1 = true;
            }

            if (mouseBtnUp1)
            {
                _time2 = Time.realtimeSinceStartup;
                mouseCameraOffset = false;
                _mouseCameraOffset = false;
            }

            // Orbit is armed only while panning is off, and panning is armed only while orbit is
            // off. So one drag runs at a time.
            if (mouseBtnDown0 && !mouseCameraOffset)
            {
                _mouseCamera = true;
            }

            if (mouseBtnUp0)
            {
                _mouseCamera = false;
                mouseCamera = false;
            }

            // An armed orbit turns on once the button has been held for at least 0.2 s and the
            // cursor is not on a window. Example: press at 10.0 s; at 10.1 s nothing moves, and
            // from 10.2 s on, mouse motion orbits the camera.
            if (_mouseCamera && cursor_vid && !mouseCamera && !(Math.Abs(Time.realtimeSinceStartup - _time1) < 0.2f) && !on_window)
            {
                mouseCamera = true;
            }

            // Orbit works only in perspective mode with these windows closed. The camera turns
            // around mainObject.center_Room, so the room stays in view.
            if (mouseCamera && !camera_orthographic && !is_cursor && !window_par_smeta_enebled && !window_smeta_enebled && !window_menu_move && !window_menu_tile && !window_menu_wall && !window_menu_zone && !is_window_Main_menu)
            {
                x = Input.GetAxis("Mouse X");
                y = Input.GetAxis("Mouse Y");
                // Brings a negative pitch into the 0..360 range, so the range tests below compare
                // on one scale.
                if (!(transform.localEulerAngles.x >= 0))
                {
                    positiveAngles = transform.localEulerAngles;
                    positiveAngles.x = transform.localEulerAngles.x + 360;
                    transform.localEulerAngles = positiveAngles;
                }

                // Upward mouse motion tilts only while pitch is up to 90 or from 300; downward
                // motion only while pitch is up to 80 or from 290. The tilt axis is horizontal and
                // perpendicular to the view. Example: at pitch 85, moving the mouse down does
                // nothing, since 85 is above 80 and below 290.
                if (!(y < 0))
                {
                    if (!(transform.localEulerAngles.x < -1f) && transform.localEulerAngles.x <= 90f || !(transform.localEulerAngles.x < 300) && !(transform.localEulerAngles.x > 360f))
                    {
                        transform.RotateAround(mainObject.center_Room, Vector3.Cross(transform.forward, new Vector3(0, -1f, 0)).normalized, -y * yRotateSpeed * dTime);
                    }
                }

                else
                {
                    if (!(transform.localEulerAngles.x < -1f) && transform.localEulerAngles.x <= 80f || !(transform.localEulerAngles.x < 290) && !(transform.localEulerAngles.x > 360f))
                    {
                        transform.RotateAround(mainObject.center_Room, Vector3.Cross(transform.forward, new Vector3(0, 1f, 0)).normalized, y * yRotateSpeed * dTime);
                    }
                }

                // Both branches turn by x*xRotateSpeed*dTime about world up, since a negative
                // angle about the down axis equals a positive one about up. At x = 0 nothing
                // turns.
                if (!(x <= 0))
                {
                    transform.RotateAround(mainObject.center_Room, new Vector3(0, 1f, 0), Input.GetAxis("Mouse X") * xRotateSpeed * dTime);
                }

                else
                {
                    if (!(x >= 0))
                    {
                        transform.RotateAround(mainObject.center_Room, new Vector3(0, -1f, 0), -Input.GetAxis("Mouse X") * xRotateSpeed * dTime);
                    }
                }

                // Turning about two axes can build up roll. Forcing z to 0 keeps the horizon level
                // before view_wall runs, as it does after each perspective move in this method.
                levelAngles = transform.eulerAngles;
                levelAngles.z = 0;
                transform.eulerAngles = levelAngles;
                view_wall();
            }

            if (mouseBtnDown1 && !mouseCamera)
            {
                _mouseCameraOffset = true;
            }

            if (mouseBtnUp1)
            {
                _mouseCameraOffset = false;
                mouseCameraOffset = false;
            }

            // Panning arms after the same 0.2 s hold as orbit, but without the on_window check.
            if (_mouseCameraOffset && cursor_vid && !mouseCameraOffset && !(Math.Abs(Time.realtimeSinceStartup - _time1) < 0.2f))
            {
                mouseCameraOffset = true;
            }

            // Panning moves the camera opposite to the mouse, within the camera's own plane.
            // Orthographic mode uses half the speed and skips view_wall.
            if (mouseCameraOffset && !is_cursor && !window_par_smeta_enebled && !window_smeta_enebled && !window_menu_move && !window_menu_tile && !window_menu_wall && !window_RGB_enebled && !window_menu_zone && !is_window_Main_menu)
            {
                if (!GetComponent<Camera>().orthographic)
                {
                    transform.position = transform.position - transform.TransformDirection(new Vector3(Input.GetAxis("Mouse X") * dTime * xMoveSpeed, Input.GetAxis("Mouse Y") * dTime * yMoveSpeed, 0));
                    view_wall();
                }

                else
                {
                    transform.position = transform.position - transform.TransformDirection(new Vector3(Input.GetAxis("Mouse X") * dTime * xMoveSpeed / 2f, Input.GetAxis("Mouse Y") * dTime * yMoveSpeed / 2f, 0));
                }
            }

            if (!window_smeta_enebled && !window_menu_move && !window_menu_tile && !window_menu_wall && !window_RGB_enebled && !window_menu_zone && !is_window_Main_menu)
            {
                // orthographicMode is fixed at true, so this branch runs exactly when
                // camera_orthographic is true. Scrolling forward shrinks orthographicSize, which
                // is then clamped to zoom_min..zoom_max. Example: size 3 and scroll -0.5 give 3.5,
                // reduced to zoom_max if that is smaller.
                if (camera_orthographic == orthographicMode)
                {
                    GetComponent<Camera>().orthographicSize = GetComponent<Camera>().orthographicSize - Input.GetAxis("Mouse ScrollWheel") * 1;
                    if (!(GetComponent<Camera>().orthographicSize > zoom_min))
                    {
                        GetComponent<Camera>().orthographicSize = zoom_min;
                    }

                    if (!(GetComponent<Camera>().orthographicSize < zoom_max))
                    {
                        GetComponent<Camera>().orthographicSize = zoom_max;
                    }
                }

                else
                {
                    // Perspective zoom moves 0.3 units along the view axis. A forward step is
                    // refused when the previous frame's hit was 0.3 or closer, which keeps the
                    // camera in front of the surface.
                    if (!(Input.GetAxis("Mouse ScrollWheel") <= 0) && !(hit.distance <= 0.3f))
                    {
                        is_f_zone_tile = true;
                        zoomStep = new Vector3(0, 0, 0.3f);
                        transform.position = transform.position + transform.TransformDirection(zoomStep);
                        view_wall();
                    }

                    if (!(Input.GetAxis("Mouse ScrollWheel") >= 0))
                    {
                        // A backward step is allowed only while the camera's horizontal distance
                        // to the center of the room bounds is under 7. Example: x 0..6 and z 0..4
                        // give center (3, 2); a camera at x 3, z 9 is 7 away and stops.
                        distanceToCenter = Vector2.Distance(new Vector2(room_minX + ((room_maxX - room_minX) / 2f), room_minZ + ((room_maxZ - room_minZ) / 2f)), new Vector2(transform.position.x, transform.position.z));
                        if (!(distanceToCenter >= 7))
                        {
                            is_f_zone_tile = true;
                            zoomStep = new Vector3(0, 0, 0.3f);
                            transform.position = transform.position - transform.TransformDirection(zoomStep);
                            view_wall();
                        }
                    }
                }
            }

            // The ray comes from Camera.main, not from this object's Camera component. The result
            // goes into the field hit, which later code and the next frame's zoom both read.
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                objectHit = hit.transform;
                // The zone_tile preview is hidden when no texture is held, when the cursor is off
                // a wall or pol, or when the listed windows are open. f_zone_tile redraws it only
                // while is_f_zone_tile is set. Mouse motion and zoom steps set that flag; a wall
                // or pol that is_child_tile reports as having no tiles clears it.
                if (mouseTexture == null)
                {
                    zone_tile.SetActive(false);
                }

                if (mouseTexture != null)
                {
                    if (Input.GetAxis("Mouse X") != 0 || Input.GetAxis("Mouse Y") != 0)
                    {
                        is_f_zone_tile = true;
                    }
                }

                if (objectHit.gameObject.name == "_wall" || objectHit.gameObject.name == "pol")
                {
                    if (!is_child_tile(objectHit.gameObject.transform))
                    {
                        is_f_zone_tile = false;
                    }
                }

                if (window_collection_enebled || window_smeta_enebled || window_menu_move || window_menu_tile || window_menu_wall)
                {
                    zone_tile.SetActive(false);
                }

                if (!(objectHit.gameObject.name == "_wall" || objectHit.gameObject.name == "pol"))
                {
                    zone_tile.SetActive(false);
                }

                if (is_f_zone_tile && mouseTexture != null)
                {
                    if (objectHit.gameObject.name == "_wall" || objectHit.gameObject.name == "pol")
                    {
                        f_zone_tile(objectHit.gameObject, hit);
                    }
                }

                if (!window_collection_enebled && !window_smeta_enebled && !window_par_smeta_enebled && !window_menu_move && !window_menu_tile && !window_menu_wall && !window_RGB_enebled && !window_menu_zone && !is_window_Main_menu && !is_window_settings && !window_light_enebled)
                {
                    // A short left click fires on the first frame after release, once mouseBtnUp0
                    // is false again. The press must have lasted at most 0.3 s, with no drag
                    // active. Zeroing the times makes it fire once. Example: press 5.00, release
                    // 5.25 fires; release 5.40 gives 0.40 and is ignored.
                    if (Click0 && !mouseCamera && !mouseCameraOffset && !mouseBtnUp0 && !mouseBtnUp1 && !(_time1 == 0) && !(_time2 == 0) && !(Math.Abs(_time2 - _time1) > 0.3f) && is_zone)
                    {
                        _time1 = 0;
                        _time2 = 0;
                        mouseBtnUp0 = false;
                        mouseBtnDown0 = false;
                        mouseCamera = false;
                        Click0 = false;
                        Click1 = false;
                        plitka_projection.SetActive(false);
                        // The popup position comes from m, clamped so a 242×72 box stays on
                        // screen. Example: width 1280 and m.x 1100 give 1038.
                        WindowX = m.x;
                        if (!(WindowX + 242 <= Screen.width))
                        {
                            WindowX = Screen.width - 242;
                        }

                        WindowY = m.y;
                        if (!(WindowY + 72 <= Screen.height))
                        {
                            WindowY = Screen.height - 72;
                        }

                        active_hit = hit;
                        active_ObjectHit = objectHit;
                        if (active_ObjectHit != null)
                        {
                            // A model's material colour holds its selection state: white, or no
                            // renderer, means unselected, and red means selected. Selecting clears
                            // other selections, finds the model's index in active_model_room by
                            // its position, shows rulka, and colours the model red.
                            if (active_ObjectHit.gameObject.name == "model" && (active_ObjectHit.gameObject.GetComponent<Renderer>() == null || active_ObjectHit.gameObject.GetComponent<Renderer>().material.color == Color.white))
                            {
                                StartCoroutine(clear_active_objectHit());
                                clear_active_models();
                                activeIDmodel = findIndexOf(mainObject.active_model_room, objectHit.transform.position);
                                rulka.SetActive(true);
                                rulka.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                                rulka.transform.parent = objectHit;
                                rulka.transform.position = active_ObjectHit.position;
                                // active_model_room holds three entries per model: index*3 is the
                                // position and index*3+2 the size. For activeIDmodel 2, entries 6
                                // and 8 are read. rulka is then placed 0.1 above the model's top,
                                // at position.y + size.y + 0.1.
                                modelPosition = (Vector3)mainObject.active_model_room[activeIDmodel * 3 + 0];
                                modelSize = (Vector3)mainObject.active_model_room[activeIDmodel * 3 + 2];
                                rulkaPosition = rulka.transform.position;
                                rulkaPosition.y = modelPosition.y + modelSize.y + 0.1f;
                                rulka.transform.position = rulkaPosition;
                                rulka.transform.parent = null;
                                active_Model = active_ObjectHit;
                                if (active_ObjectHit.gameObject.GetComponent<Renderer>() != null)
                                {
                                    active_ObjectHit.gameObject.GetComponent<Renderer>().material.color = Color.red;
                                }
                            }

                            else
                            {
                                // Clicking a red model deselects it: the index becomes -1, rulka
                                // is hidden and reset, and the colour returns to white.
                                if (active_ObjectHit.gameObject.name == "model" && active_ObjectHit.gameObject.GetComponent<Renderer>().material.color == Color.red)
                                {
                                    activeIDmodel = -1;
                                    rulka.SetActive(false);
                                    rulka.transform.parent = null;
                                    rulka.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                                    rulka.transform.rotation = Quaternion.Euler(0, 0, 0);
                                    active_Model = null;
                                    active_ObjectHit.gameObject.GetComponent<Renderer>().material.color = Color.white;
                                }

                                else
                                {
                                    // Clicking anything other than a model while one is selected
                                    // drops that model selection.
                                    if (active_ObjectHit.gameObject.name != "model" && activeIDmodel != -1)
                                    {
                                        clear_active_models();
                                    }
                                }
                            }
                        }

                        // With no texture held, clicking a tile on a wall or pol adds it to
                        // active_objectHit when is_add_active is set. If the held tiles belong to
                        // another surface, compared by parent position, a clear is started first.
                        if (mouseTexture == null && objectHit.gameObject.name == "plitka(Clone)")
                        {
                            if (objectHit.gameObject.transform.parent.gameObject.name == "_wall" || objectHit.gameObject.transform.parent.gameObject.name == "pol")
                            {
                                not_active_zone();
                                if (active_objectHit.length != 0)
                                {
                                    object firstActive = active_objectHit[0];
                                    // Elements of the UnityScript array are untyped, so each one
                                    // is coerced to Transform before use. The same pattern recurs
                                    // in the loops below.
                                    if (!(firstActive is UnityEngine.Transform))
                                        firstActive = Boo.Lang.Runtime.RuntimeServices.Coerce(firstActive, typeof(UnityEngine.Transform));
                                    firstActiveTile = (UnityEngine.Transform)firstActive;
                                    if (objectHit.gameObject.transform.parent.gameObject.transform.position != firstActiveTile.gameObject.transform.parent.gameObject.transform.position)
                                    {
                                        StartCoroutine(clear_active_objectHit());
                                    }
                                }

                                if (is_add_active)
                                {
                                    Debug.Log("is_add_active=");
                                    add_active(objectHit);
                                    getZone_list(active_objectHit, false);
                                }
                            }
                        }

                        // A zone click toggles the zone. If plitks has entries, the active zone is
                        // deactivated. Otherwise the clicked _zone, or the _zone parent of a
                        // clicked tile, is activated after the tile selection is cleared. Only one
                        // branch of this else-if chain runs per click.
                        if (mouseTexture == null && (objectHit.gameObject.name == "_zone" || objectHit.gameObject.name == "plitka(Clone)" && objectHit.gameObject.transform.parent.gameObject.name == "_zone"))
                        {
                            if (plitks.length != 0)
                            {
                                Debug.Log("деактивирует зону");
                                not_active_zone();
                            }

                            else
                            {
                                Debug.Log("активирует зону");
                                StartCoroutine(clear_active_objectHit());
                                if (objectHit.gameObject.name == "_zone")
                                {
                                    active_zone(objectHit.gameObject);
                                }

                                else
                                {
                                    active_zone(objectHit.gameObject.transform.parent.gameObject);
                                }
                            }

                            Debug.Log("зона  number_activeZone=" + number_activeZone);
                        }

                        else if (active_objectHit.length != 0 && mouseTexture != null && objectHit.gameObject.name == "plitka(Clone)" && objectHit.gameObject.GetComponent<Renderer>().material.color != Color.green)
                        {
                        }

                        else if (mouseTexture != null && (objectHit.gameObject.name == "_wall" || objectHit.gameObject.name == "pol") && !is_child_tile(objectHit))
                        {
                            // A held texture over a wall or pol that is_child_tile reports as
                            // having no tiles opens the wall menu.
                            window_menu_wall = true;
                        }

                        else if (mouseTexture != null && objectHit.gameObject.name == "plitka(Clone)" && active_objectHit.length != 0)
                        {
                            // Applies the held texture to each selected tile. Each tile is checked
                            // against plitka by is_good_texture; rejected tiles keep their
                            // material and set help_list[67] as the message. The selection is
                            // emptied and an undo save requested either way.
                            activeEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(active_objectHit);
                            while (activeEnumerator.MoveNext())
                            {
                                object current = activeEnumerator.Current;
                                if (!(current is UnityEngine.Transform))
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.Transform));
                                activeTile = (UnityEngine.Transform)current;
                                if (is_good_texture(activeTile.gameObject, plitka))
                                {
                                    _core.add_ListUseCombe(_core.myCombeData);
                                    activeTile.gameObject.GetComponent<MeshRenderer>().sharedMaterial = _core.setMat_ListUseTile(active_plitka);
                                    UnityScript.Lang.UnityRuntimeServices.Update(activeEnumerator, activeTile);
                                }

                                else
                                {
                                    mainObject.gl_MSG = mainObject.help_list[67];
                                }
                            }

                            active_objectHit.Clear();
                            need_save_Undo = true;
                        }

                        else if (mouseTexture != null && objectHit.gameObject.name == "plitka(Clone)" && (objectHit.gameObject.transform.parent.gameObject.name == "_wall" || objectHit.gameObject.transform.parent.gameObject.name == "pol"))
                        {
                            // A single tile on a wall or pol gets the new material only if
                            // is_good_texture accepts it.
                            if (is_good_texture(objectHit.gameObject, plitka))
                            {
                                objectHit.gameObject.GetComponent<MeshRenderer>().sharedMaterial = _core.setMat_ListUseTile(active_plitka);
                                need_save_Undo = true;
                            }

                            else
                            {
                                mainObject.gl_MSG = mainObject.help_list[67];
                            }
                        }

                        else if (mouseTexture != null && objectHit.gameObject.name == "plitka(Clone)" && objectHit.gameObject.transform.parent.gameObject.name == "_zone")
                        {
                            if (is_good_texture(objectHit.gameObject, plitka))
                            {
                                // Inside a zone, the change is first recorded by
                                // add_changeTile_in_Zone with the new texture name, then the
                                // material is swapped. A rejection shows a fixed message instead
                                // of help_list[67].
                                add_changeTile_in_Zone(objectHit.gameObject, _core.setMat_ListUseTile(active_plitka).mainTexture.name, 0);
                                objectHit.gameObject.GetComponent<MeshRenderer>().sharedMaterial = _core.setMat_ListUseTile(active_plitka);
                                need_save_Undo = true;
                            }

                            else
                            {
                                mainObject.gl_MSG = "Операция невозможна!\nНельзя заменять друг на друга\nплитки разного размера.";
                            }
                        }

                        else if (mouseTexture != null && (objectHit.gameObject.name == "_wall" || objectHit.gameObject.name == "pol") && is_child_tile(objectHit))
                        {
                            // A held texture over a wall or pol that has tiles stores the hit.
                            // When readygetZone is set, it calls tile_zone with the hit object, 0
                            // and a zero Vector2.
                            active_ObjectHit = objectHit;
                            active_hit = hit;
                            if (readygetZone)
                            {
                                StartCoroutine(clear_active_objectHit());
                                tile_zone(hit.transform.gameObject, 0, new UnityEngine.Vector2(0, 0));
                                need_save_Undo = true;
                            }
                        }

                        else if (mouseTexture == null && (objectHit.gameObject.name == "_wall" || objectHit.gameObject.name == "pol"))
                        {
                            // With no texture over a wall or pol: if plitka is set, only the
                            // right-press flag is raised. Otherwise the hit is stored,
                            // active_plitka is reset to -1, and the times are cleared.
                            if (plitka != null)
                            {
                                mouseBtnDown1 = true;
                            }

                            else
                            {
                                active_ObjectHit = objectHit;
                                active_hit = hit;
                                active_plitka = -1;
                                _time1 = 0;
                                _time2 = 0;
                            }
                        }
                    }

                    // A short right click follows the same timing rule as the left click. It
                    // clears every button, drag and click flag so it fires once.
                    if (Click1 && !mouseCamera && !mouseCameraOffset && !mouseBtnUp0 && !mouseBtnUp1 && !(_time1 == 0) && !(_time2 == 0) && !(Math.Abs(_time2 - _time1) > 0.3f) && is_zone)
                    {
                        _time1 = 0;
                        _time2 = 0;
                        mouseBtnUp0 = false;
                        mouseBtnUp1 = false;
                        mouseBtnDown0 = false;
                        mouseBtnDown1 = false;
                        mouseCameraOffset = false;
                        Click0 = false;
                        Click1 = false;
                        WindowX = m.x;
                        if (!(WindowX + 242 <= Screen.width))
                        {
                            WindowX = Screen.width - 242;
                        }

                        WindowY = m.y;
                        if (!(WindowY + 72 <= Screen.height))
                        {
                            WindowY = Screen.height - 72;
                        }

                        active_hit = hit;
                        active_ObjectHit = objectHit;
                        if (active_ObjectHit != null)
                        {
                            // The rect takes local position and scale. With tag "v", width and
                            // height are swapped; any other tag leaves the old rect. Example:
                            // scale (0.3, 0.6) gives 0.3×0.6 for "g" and 0.6×0.3 for "v".
                            if (active_ObjectHit.gameObject.tag == "g")
                            {
                                active_ObjectHit_rect = new Rect(active_ObjectHit.localPosition.x, active_ObjectHit.localPosition.y, active_ObjectHit.localScale.x, active_ObjectHit.localScale.y);
                            }

                            else
                            {
                                if (active_ObjectHit.gameObject.tag == "v")
                                {
                                    active_ObjectHit_rect = new Rect(active_ObjectHit.localPosition.x, active_ObjectHit.localPosition.y, active_ObjectHit.localScale.y, active_ObjectHit.localScale.x);
                                }
                            }

                            if (active_objectHit.length != 0)
                            {
                                // A green colour marks tiles grouped by the sibling branch below.
                                // Right-clicking one opens the move menu directly; any other click
                                // first clears the model selection, tile selection and zone.
                                if (active_ObjectHit.gameObject.name == "plitka(Clone)" && active_ObjectHit.gameObject.GetComponent<Renderer>().material.color == Color.green)
                                {
                                    window_menu_move = true;
                                }

                                else
                                {
                                    clear_active_models();
                                    StartCoroutine(clear_active_objectHit());
                                    not_active_zone();
                                    if (mouseTexture != null && active_ObjectHit.gameObject.name == "plitka(Clone)")
                                    {
                                        is_label = true;
                                        create_label(active_ObjectHit);
                                        window_menu_tile = true;
                                    }

                                    else
                                    {
                                        window_menu_move = true;
                                    }
                                }
                            }

                            else
                            {
                                // Right-clicking a zone tile activates that zone. s_u is set to 1
                                // for tag "v" and 0 otherwise. The last "*"-separated part of the
                                // texture name must be an integer string for Int32.Parse. SHOV is
                                // scaled by 1/100, so SHOV 2 gives 0.02 for create_Combe00.
                                if (mouseTexture == null && active_ObjectHit.gameObject.name == "plitka(Clone)" && active_ObjectHit.gameObject.transform.parent.gameObject.name == "_zone")
                                {
                                    Debug.Log("active_ObjectHit.gameObject.name=" + active_ObjectHit.gameObject.name);
                                    zoneObject = active_ObjectHit.gameObject.transform.parent.gameObject;
                                    StartCoroutine(clear_active_objectHit());
                                    active_zone(zoneObject);
                                    textureNameParts = _pp.toArray(active_ObjectHit.gameObject.GetComponent<Renderer>().material.mainTexture.name, "*");
                                    if (active_ObjectHit.gameObject.tag == "v")
                                    {
                                        _core.s_u = 1;
                                    }

                                    else
                                    {
                                        _core.s_u = 0;
                                    }

                                    object lastPart = textureNameParts[textureNameParts.length - 1];
                                    if (!(lastPart is string))
                                        lastPart = Boo.Lang.Runtime.RuntimeServices.Coerce(lastPart, typeof(string));
                                    _core.create_Combe00(_core.s_u, Int32.Parse((string)lastPart), mainObject.SHOV / 100f);
                                    // The move menu opens only if activation produced a zone
                                    // number; otherwise a message goes to gl_MSG.
                                    if (number_activeZone != -1)
                                    {
                                        window_menu_move = true;
                                    }

                                    else
                                    {
                                        mainObject.gl_MSG = "Активируйте. ЛКМ.";
                                    }
                                }

                                else
                                {
                                    if (mouseTexture == null && active_ObjectHit.gameObject.name == "plitka(Clone)" && active_ObjectHit.gameObject.transform.parent.gameObject.name != "_zone")
                                    {
                                        // For a tile outside a zone, every plitka(Clone) sibling
                                        // under the same parent is coloured green. This marks the
                                        // surface's tiles as one group, which the green checks
                                        // elsewhere recognise.
                                        childEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(active_ObjectHit.gameObject.transform.parent.gameObject.transform);
                                        while (childEnumerator.MoveNext())
                                        {
                                            object child = childEnumerator.Current;
                                            if (!(child is UnityEngine.Transform))
                                                child = Boo.Lang.Runtime.RuntimeServices.Coerce(child, typeof(UnityEngine.Transform));
                                            childTile = (UnityEngine.Transform)child;
                                            if (childTile.transform.gameObject.name == "plitka(Clone)")
                                            {
                                                childTile.gameObject.GetComponent<Renderer>().material.color = Color.green;
                                                UnityScript.Lang.UnityRuntimeServices.Update(childEnumerator, childTile);
                                            }
                                        }

                                        Debug.Log("window_menu_move");
                                        window_menu_move = true;
                                    }

                                    else
                                    {
                                        // The remaining cases choose by whether mouseTexture and
                                        // plitka are set, and by what is_child_tile reports for
                                        // the wall or pol. Only the first matching branch runs.
                                        if (mouseTexture == null && plitka != null && (active_ObjectHit.gameObject.name == "_wall" || active_ObjectHit.gameObject.name == "pol") && is_child_tile(active_ObjectHit))
                                        {
                                            good_zone();
                                        }

                                        else if (mouseTexture == null && plitka != null && (active_ObjectHit.gameObject.name == "_wall" || active_ObjectHit.gameObject.name == "pol") && !is_child_tile(active_ObjectHit))
                                        {
                                            window_menu_wall = true;
                                        }

                                        else if (mouseTexture == null && plitka == null && (active_ObjectHit.gameObject.name == "_wall" || active_ObjectHit.gameObject.name == "pol"))
                                        {
                                            // With neither a texture nor plitka held, a wall or
                                            // pol click just resets active_plitka and the click
                                            // times.
                                            active_plitka = -1;
                                            _time1 = 0;
                                            _time2 = 0;
                                        }

                                        else if (mouseTexture != null && active_ObjectHit.gameObject.name == "plitka(Clone)")
                                        {
                                            is_label = true;
                                            create_label(active_ObjectHit);
                                            window_menu_tile = true;
                                        }

                                        else if (mouseTexture != null && zone_tile_active)
                                        {
                                            Debug.Log("mouseTexture!=null && zone_tile_active");
                                            window_menu_zone = true;
                                        }

                                        else if (mouseTexture != null && plitka != null && (active_ObjectHit.gameObject.name == "_wall" || active_ObjectHit.gameObject.name == "pol") && is_child_tile(active_ObjectHit))
                                        {
                                            // Both remaining texture cases open the wall menu,
                                            // whether or not the wall or pol has tiles.
                                            window_menu_wall = true;
                                        }

                                        else if (mouseTexture != null && plitka != null && (active_ObjectHit.gameObject.name == "_wall" || active_ObjectHit.gameObject.name == "pol") && !is_child_tile(active_ObjectHit))
                                        {
                                            window_menu_wall = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Z rotates the tile under the cursor in this frame. "_wall" is passed for tiles
                // on both walls and pol; "_zone" is passed for zone tiles.
                if (Input.GetKeyDown(KeyCode.Z))
                {
                    active_ObjectHit = objectHit;
                    if (objectHit != null && objectHit.gameObject.name == "plitka(Clone)" && (objectHit.gameObject.transform.parent.gameObject.name == "_wall" || objectHit.gameObject.transform.parent.gameObject.name == "pol"))
                    {
                        rot("_wall", objectHit, objectHit.gameObject.transform.parent);
                        need_save_Undo = true;
                    }

                    else if (objectHit != null && objectHit.gameObject.name == "plitka(Clone)" && objectHit.gameObject.transform.parent.gameObject.name == "_zone")
                    {
                        rot("_zone", objectHit, objectHit.gameObject.transform.parent);
                        need_save_Undo = true;
                    }
                }
            }

            else
            {
                // When the ray hits nothing, pending clicks and times are dropped and objectHit is
                // cleared. So a click whose next frame finds no geometry never fires.
                Click0 = false;
                Click1 = false;
                _time1 = 0;
                _time2 = 0;
                objectHit = null;
            }
        }

        else
        {
            // Outside the work area, or with a window open, all drags and pending clicks are
            // cancelled and plitka_projection is hidden.
            _mouseCamera = false;
            mouseCamera = false;
            _mouseCameraOffset = false;
            mouseCameraOffset = false;
            Click0 = false;
            Click1 = false;
            _time1 = 0;
            _time2 = 0;
            plitka_projection.SetActive(false);
            objectHit = null;
        }

        // GetKey is true on every frame the key is held, so this block repeats during a hold and
        // asks for an undo save each time. It runs regardless of the work area or open windows.
        if (Input.GetKey(KeyCode.Delete))
        {
            if (activeIDmodel != -1)
            {
                if (active_Model != null)
                {
                    rulka.SetActive(false);
                    rulka.transform.parent = null;
                    rulka.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                    rulka.transform.rotation = Quaternion.Euler(0, 0, 0);
                    // The scene object is destroyed, then delete_model drops the entry by index.
                    // Setting activeIDmodel to -1 afterwards marks that no model is selected.
                    Destroy(active_Model.gameObject);
                    active_Model = null;
                }

                delete_model(activeIDmodel);
                activeIDmodel = -1;
            }

            if (_zone != null)
            {
                Destroy(_zone.gameObject);
            }

            // Each selected tile is destroyed at once with DestroyImmediate, and null entries are
            // skipped. The list is cleared after the loop.
            selectedEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(active_objectHit);
            while (selectedEnumerator.MoveNext())
            {
                object selected = selectedEnumerator.Current;
                if (!(selected is UnityEngine.Transform))
                    selected = Boo.Lang.Runtime.RuntimeServices.Coerce(selected, typeof(UnityEngine.Transform));
                selectedTile = (UnityEngine.Transform)selected;
                if (selectedTile != null)
                {
                    DestroyImmediate(selectedTile.gameObject);
                    UnityScript.Lang.UnityRuntimeServices.Update(selectedEnumerator, selectedTile);
                }
            }

            active_objectHit.Clear();
            need_save_Undo = true;
        }
    }
}
