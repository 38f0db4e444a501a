/*
 * Draws four immediate-mode GUI windows for the 2D planner, each redrawn on every GUI pass with a
 * window id: an exit confirmation, a help panel, a wall menu that adds a door or a window, and an
 * editor for a placed model's size, floor height and rotation. Each window closes by clearing its
 * own enabled flag and zeroing _time1 and _time2. f_change_width_wall resizes one wall by moving
 * one contour point. It keeps the Transform list active_room and the position list
 * mainObject.active_room3 in step, then calls create_room.
 */
using UnityEngine;
using System;

public partial class _2D : MonoBehaviour {

    /// <summary>
    /// Picks one of three layouts: the project is unchanged (plain exit), it is changed with a
    /// non-empty account id (Yes, No, cancel), or it is changed with no account (exit, or cancel
    /// with a hint to log in). Every exit button ends the same way. On desktop it writes the
    /// settings string and quits. On WebGL, where Application.Quit has no effect, it opens url_base
    /// through a JavaScript eval.
    /// </summary>
    public virtual void SetWindow_YesNo_exit(int myId) {

        myStyle.richText = true;
        GUI.Box(new Rect(0, 0, 350, 140), "", mainObject.myStyle_window_change_plan);

        if (mainObject.is_change_project) {
            GUI.Label(new Rect(15, 10, 100, 20), "<size=12>" + "Проект содержит изменения.\nЗакрытие программы приведет к потере проекта." + "</size>", myStyle);

            if (mainObject.id_account != string.Empty) {
                GUI.Label(new Rect(15, 50, 100, 30), "<size=12>" + "Сохранить изменения перед закрытием?" + "</size>", myStyle);

                // Only the Yes button clears _data, calls preporation_From_UNDO(true) and lowers
                // is_change_project before exiting. It also sends statistic "2" ahead of the "10"
                // that every exit path sends.
                if (GUI.Button(new Rect(10, 85, 80, 32), new GUIContent("Да", mainObject.help_list[37]), mainObject.myStyle_button_big_158x32_blue)) {
                    StartCoroutine(mainObject.statistic("2"));

                    mainObject._data = "";
                    mainObject.preporation_From_UNDO(true);
                    mainObject.is_change_project = false;

                    _time1 = 0;
                    _time2 = 0;

                    StartCoroutine(mainObject.statistic("10"));

                    if (!mainObject.is_webgl) {
                        mainObject.write_settings(mainObject.get_settings_str());

                        Application.Quit();
                    } else
                        Application.ExternalEval("window.open(\"" + mainObject.url_base + "\")");
                }
                if (GUI.Button(new Rect(95, 85, 80, 32), new GUIContent("Нет", mainObject.help_list[37]), mainObject.myStyle_button_big_158x32_blue)) {
                    StartCoroutine(mainObject.statistic("10"));

                    if (!mainObject.is_webgl) {
                        mainObject.write_settings(mainObject.get_settings_str());
                        
                        Application.Quit();
                    } else
                        Application.ExternalEval("window.open(\"" + mainObject.url_base + "\")");
                }
                // Cancel only hides the window. The project and its change flag are left as they
                // were, so the same layout appears again when the window is reopened.
                if (GUI.Button(new Rect(182, 85, 158, 32), new GUIContent(mainObject.help_list[38], ""), mainObject.myStyle_button_big_158x32)) {
                    window_YesNo_exit_enebled = false;

                    _time1 = 0;
                    _time2 = 0;
                }
            }
            else {
                GUI.Label(new Rect(15, 50, 100, 30), "<size=12>" + "Для сохранения проекта\nнажмите 'Отменить' и войдите в аккаунт." + "</size>", myStyle);
                
                if (GUI.Button(new Rect(10, 85, 168, 32), new GUIContent("Выйти", mainObject.help_list[37]), mainObject.myStyle_button_big_158x32_blue)) {
                    StartCoroutine(mainObject.statistic("10"));

                    if (!mainObject.is_webgl) {
                        mainObject.write_settings(mainObject.get_settings_str());
                        
                        Application.Quit();
                    } else
                        Application.ExternalEval("window.open(\"" + mainObject.url_base + "\")");
                }
                if (GUI.Button(new Rect(182, 85, 158, 32), new GUIContent(mainObject.help_list[38], ""), mainObject.myStyle_button_big_158x32)) {
                    window_YesNo_exit_enebled = false;

                    _time1 = 0;
                    _time2 = 0;
                }
            }
        } else {
            GUI.Label(new Rect(15, 20, 100, 30), "<size=12>" + "Выход из программы" + "</size>", myStyle);

            if (GUI.Button(new Rect(10, 85, 168, 32), new GUIContent("Выйти", mainObject.help_list[37]), mainObject.myStyle_button_big_158x32_blue)) {
                StartCoroutine(mainObject.statistic("10"));

                if (!mainObject.is_webgl) {
                    mainObject.write_settings(mainObject.get_settings_str());
                    
                    Application.Quit();
                } else
                    Application.ExternalEval("window.open(\"" + mainObject.url_base + "\")");
            }
            if (GUI.Button(new Rect(182, 85, 158, 32), new GUIContent(mainObject.help_list[38], ""), mainObject.myStyle_button_big_158x32)) {
                window_YesNo_exit_enebled = false;

                _time1 = 0;
                _time2 = 0;
            }

        }
    }
    
    /// <summary>
    /// Draws nothing unless both the local window_help_enebled and mainObject.window_help_enebled
    /// are true, so clearing either one hides the panel from the next call on.
    /// </summary>
    public virtual void SetWindow_ActiveHelp(int myId) {
        if (!window_help_enebled) return;
        if (!mainObject.window_help_enebled) return;
        if (window11.Contains(m)) Cursor.visible = true;

        GUI.Box(new Rect(0, 0, 350, 350), "", mainObject.myStyle_window_350x350);

        // The close button clears both flags, while the disable-hints button further down clears
        // only the one on mainObject. Either way, the early returns stop the drawing.
        if (GUI.Button(new Rect(314, 4, 32, 32), new GUIContent("", ""), mainObject.myStyle_clouse)) {
            mainObject.window_help_enebled = false;
            window_help_enebled = false;

            _time1 = 0;
            _time2 = 0;
        }

        // The heading and the instruction text both switch on mainObject.is_plan. Without a plan
        // they explain placing contour points, and with a plan they list the next steps up to
        // switching to 3D.
        if (!mainObject.is_plan)
            GUI.Label(new Rect(10, 20, 100, 30), "<size=17><color=blue>ОХ! У Вас нет плана!</color></size>", myStyle);
        else
            GUI.Label(new Rect(10, 20, 100, 30), "<size=17><color=blue>OK! У Вас есть план!</color></size>", myStyle);

        if (!mainObject.is_plan) GUI.Label(new Rect(10, 45, 100, 20), "<size=17><color=black>*Выберите из меню или нарисуйте. </color></size>\n<size=13><color=black>Точки контура ставим левой кнопкой мыши.\nЕсли нужно перетащить точку- наводим курсор,\nнажимаем ЛКМ и двигаем </color></size>", myStyle);
        else GUI.Label(new Rect(10, 45, 100, 20), "<size=17><color=black>*Установите высоту потолка \nи ширину шва.\n" +
            "*Установите двери и окна.\n" +
            "<size=13><color=black>Наведем на стену. ПКМ. ДВЕРЬ - ОПС! Дверь есть.\nЕсли нужно перетащить- наводим курсор,\nнажимаем ЛКМ и двигаем. И ПКМ - меню двери </color></size>\n" +
            "\n*Установите Сантехнику.\n" +
            "<size=13><color=black>Нажмем кнопку Сандехника и выберем.\nЕсли нужно перетащить- наводим курсор,\nнажимаем ЛКМ и двигаем, Scroll-ом- поворачиваем.\nИ ПКМ - меню объекта </color></size>\n" +
            "\n*Переходим к укладке плитки.\n" +
            "<size=13><color=black>Нажмем кнопку 3D.</color></size>" +
            "</color></size>", myStyle);

        if (GUI.Button(new Rect(177, 295, 168, 48), new GUIContent("Отключить\nподсказки", ""), mainObject.myStyle_button_big)) {
            mainObject.window_help_enebled = false;

            _time1 = 0;
            _time2 = 0;
        }

        if (mainObject.help) {
            myStyle.richText = true;
            
            GUI.Label(new Rect(15, 95, 300, 30), "<size=14><color=red>" + GUI.tooltip + "</color></size>", myStyle);
        }
    }

    /// <summary>
    /// Clears mouseCamera on every draw while the window is open. w_wall is read back from its text
    /// field on each pass and capped at 3000, with no lower bound. Every button closes the window
    /// and zeroes the timers. The door and window buttons then call create_door or create_window on
    /// activeWall with a zero vector.
    /// </summary>
    public virtual void SetWindow_wall(int myId) {
        mouseCamera = false;

        GUI.skin = guiSkin;
        myStyle.richText = true;
        GUI.Box(new Rect(0, 0, 350, 350), "", mainObject.myStyle_window_350x350);
        GUI.Label(new Rect(95, 80, 120, 30), "<size=17><color=black>" + mainObject.help_list[40] + "</color></size>", myStyle);

        w_wall = _pp.toFloat(GUI.TextField(new Rect(180, 88, 49, 28), w_wall.ToString("f1"), 5), w_wall);
        if (w_wall > 3000) w_wall = 3000;
        GUI.Label(new Rect(235, 92, 30, 30), mainObject.help_list[50], GUIStyle.none);

        if (GUI.Button(new Rect(95, 128, 158, 30), mainObject.help_list[41], mainObject.myStyle_button_big_158x32_blue)) {
            window_wall_enebled = false;

            _time1 = 0;
            _time2 = 0;
        }
        
        if (GUI.Button(new Rect(95, 240, 158, 30), mainObject.help_list[42], mainObject.myStyle_button_big_158x32)) {
            window_wall_enebled = false;

            _time1 = 0;
            _time2 = 0;

            create_door(activeWall,new Vector3(0,0,0));
        }

        if (GUI.Button(new Rect(95, 200, 158, 30), mainObject.help_list[43], mainObject.myStyle_button_big_158x32)) {
            window_wall_enebled = false;

            _time1 = 0;
            _time2 = 0;

            create_window(activeWall,new Vector3(0,0,0));
        }

        if (GUI.Button(new Rect(314, 4, 32, 32), new GUIContent("", mainObject.help_list[24]), mainObject.myStyle_clouse)) {
            window_wall_enebled = false;

            _time1 = 0;
            _time2 = 0;
        }
    }

    /// <summary>
    /// Sets wall num_wall, the segment from point num_wall to point num_wall+1, to length
    /// new_widht/100 by moving one end along the wall's line from the other end. num_wall+1 must be
    /// a valid index. Returns at once when get_widht_wall already equals new_widht, so nothing is
    /// rebuilt.
    /// </summary>
    public virtual void f_change_width_wall(int num_wall) {
        Transform prevWall = (Transform)active_room[num_wall];
        Transform nextWall = (Transform)active_room[num_wall+1];
        if (get_widht_wall(num_wall) == new_widht) return;

        // The wall's direction picks which end is the fixed anchor and which end moves
        // (index g). The four axis cases test exact cos or sin of ±1 and allow 0.05 on the other
        // component. Any other direction falls into one of the quadrant cases or the final else.
        float angle = Mathf.Atan2(nextWall.position.z - prevWall.position.z, nextWall.position.x - prevWall.position.x);
        float cos = Mathf.Cos(angle);
        float sin = Mathf.Sin(angle);
        Transform moved = null;
        Transform anchor = null;

        int g = 0;
        int w = 1;
        int q = 1;
        int c = 0;

        if (cos == 1 && Mathf.Abs(sin) <= 0.05f) {
            c = 1;
            w = 1;
            q = 1;
            g = num_wall+1;
            anchor = (Transform)active_room[num_wall];
        } else if (Mathf.Abs(cos) <= 0.05f && sin == -1) {
            c = 2;
            w = 1;
            q = 1;
            g = num_wall;
            anchor = (Transform)active_room[num_wall+1];
        } else if (cos == -1 && Mathf.Abs(sin) <= 0.05f) {
            c = 3;
            w = 1;
            q = 1;
            g = num_wall;
            anchor = (Transform)active_room[num_wall+1];
        } else if (Mathf.Abs(cos) <= 0.05f && sin == 1) {
            c = 4;
            w = 1;
            q = 1;
            g = num_wall+1;
            anchor = (Transform)active_room[num_wall];
        } else if (cos > 0 && sin > 0) {
            c = 5;
            w = 1;
            q = 1;
            g = num_wall+1;
            anchor = (Transform)active_room[num_wall];
        } else if (cos > 0 && sin < 0) {
            c = 6;
            w = -1;
            q = 1;
            g = num_wall;
            anchor = (Transform)active_room[num_wall+1];
        } else if (cos < 0 && sin < 0) {
            c = 7;
            w = 1;
            q = 1;
            g = num_wall;
            anchor = (Transform)active_room[num_wall+1];
        } else if (cos < 0 && sin > 0) {
            c = 8;
            w = -1;
            q = 1;
            g = num_wall+1;
            anchor = (Transform)active_room[num_wall];
        } else {
            c = 9;
            w = 1;
            q = 1;
            g = num_wall;
            anchor = (Transform)active_room[num_wall+1];
        }

        moved = (Transform)active_room[g];
        // cos and sin enter as absolute values, so w and q put the signs back and the moved point
        // stays on the wall's line. Example, case 5, wall from (0,0,0) to (3,0,4): cos is 0.6, sin
        // is 0.8, the anchor is the start, and new_widht 500 puts the end at (3,y,4). Example,
        // case 6, wall from (0,0,0) to (3,0,-4): the anchor is the end and w is -1, so the start
        // lands at (3-3, y, -4+4).
        moved.position = new Vector3(anchor.position.x + w * new_widht / 100f * Mathf.Abs(cos), anchor.position.y, anchor.position.z + q * new_widht / 100f * Mathf.Abs(sin));
        // Copies the new position into mainObject.active_room3 so the closure check below sees the
        // moved point.
        mainObject.active_room3[g] = moved.position;

        // The contour is closed only while its first and last points are equal. If moving a point
        // (slot 0 or the last slot) broke that, the other slot of the pair, o, takes its place: the
        // "_point" marker at o's old position is destroyed and the moved point is copied into slot o
        // of both lists.
        int o = g == 0 ? mainObject.active_room3.length - 1 : 0;
        if ((Vector3)mainObject.active_room3[0] != (Vector3)mainObject.active_room3[mainObject.active_room3.length-1]) {
            foreach (Transform child in room.transform) {
                if (child.gameObject.name == "_point" && child.position == (Vector3)mainObject.active_room3[o]) {
                    GameObject.Destroy(child.gameObject);
                }
            }

            // After the copy, both lists hold the moved point at slot 0 and at the last slot. For
            // example, moving slot 0 of a five-entry contour also rewrites slot 4.
            mainObject.active_room3[o] = mainObject.active_room3[g];
            active_room[o] = active_room[g];
        }

        create_room();
    }

    /// <summary>
    /// ind is false on the first call after opening, so the click that opened the window cannot
    /// close it. From the second call on, a left or right mouse press while window1 does not
    /// contain m closes the window and resets ind for the next opening.
    /// </summary>
    public virtual void SetWindow_san(int myId) {
        mouseCamera = false;

        on_window = false;
        if (window1.Contains(m)) on_window = true;
        if (ind) {
            if (!on_window)
                if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1)) {
                    window_san_enebled = false;
                    ind = false;
                    return;
                }
        }
        ind = true;

        GUI.skin = guiSkin;
        myStyle.richText = true;
        GUI.Box(new Rect(0, 0, 435, 435), mainObject.fon, GUIStyle.none);

        int d = 0;
        GUI.BeginGroup(new Rect(5 + d, 7, 200, 435));

        // asd keeps its default when no model is selected. It is read only inside the
        // activeIDmodel_menu != -1 branches, and the first of these sets it from
        // active_models_room.
        ModelData asd = default(ModelData);
        if (activeIDmodel_menu != -1) {
            asd = (ModelData)mainObject.active_models_room[activeIDmodel_menu];
            GUI.Box(new Rect(10, 4, 150, 150), asd.tex_menu, GUIStyle.none);
            // Delete removes the model and resets both the menu id and the active model id to -1,
            // so neither still points at the removed entry. It then sets Change_room, rebuilds,
            // and closes both this window and window_enebled.
            if (GUI.Button(new Rect(12, 390, 32, 32), new GUIContent("", mainObject.help_list[45]), mainObject.myStyle_del2)) {
                delete_model(activeIDmodel_menu);

                activeIDmodel_menu = -1;
                activeIDmodel = -1;
                Change_room = true;
                create_room();

                window_san_enebled = false;

                _time1 = 0;
                _time2 = 0;

                window_enebled = false;
            }
        }

        int y = 170;
        if (activeIDmodel_menu != -1) {
            myStyle.richText = true;
            d = 0;
            GUI.Label(new Rect(10 + d, y + 0, 100, 30), "<size=15><color=black>" + mainObject.help_list[46] + " /" + mainObject.help_list[50] + "/" + "</color></size>", myStyle);
            // Only the height field is filtered to digits before parsing, and it shows no
            // decimals. Each size is capped at 1.5 times the matching axis of scale_model_def,
            // times 100. For example, a default height scale of 0.8 caps h_model at 120.
            h_model = _pp.toFloat(GUI.TextField(new Rect(120 + d, y + 0, 40, 30), _pp.checkString_allPlace(h_model.ToString("f0"), "0123456789"), 5), h_model);
            if (h_model > scale_model_def.y * 1.5f * 100) h_model = scale_model_def.y * 1.5f * 100;

            GUI.Label(new Rect(10 + d, y + 32, 100, 30), "<size=15><color=black>" + mainObject.help_list[47] + " /" + mainObject.help_list[50] + "/" + "</color></size>", myStyle);
            w_model = _pp.toFloat(GUI.TextField(new Rect(120 + d, y + 32, 40, 30), w_model.ToString("f1"), 5), w_model);
            if (w_model > scale_model_def.x * 1.5f * 100) w_model = scale_model_def.x * 1.5f * 100;

            GUI.Label(new Rect(10 + d, y + 64, 100, 30), "<size=15><color=black>" + mainObject.help_list[48] + " /" + mainObject.help_list[50] + "/" + "</color></size>", myStyle);
            s_model = _pp.toFloat(GUI.TextField(new Rect(120 + d, y + 64, 40, 30), s_model.ToString("f1"), 5), s_model);
            if (s_model > scale_model_def.z * 1.5f * 100) s_model = scale_model_def.z * 1.5f * 100;

            if(mainObject.lang == "ru") GUI.Label(new Rect(10 + d, y + 96, 100, 30), "<size=15><color=black>" + mainObject.help_list[49] + " /" + mainObject.help_list[50] + "/" + "</color></size>", myStyle);
            else GUI.Label(new Rect(10 + d, y + 96, 100, 30), "<size=15><color=black>" + mainObject.help_list[49] + " /" + mainObject.help_list[50] + "/" + "</color></size>", myStyle);
            floor_model = _pp.toFloat(GUI.TextField(new Rect(120 + d, y + 96, 40, 30), floor_model.ToString("f1"), 5), floor_model);
            // The floor offset is clamped so that floor plus height fits under mainObject.H_Room,
            // then raised to at least 0. With H_Room 250 and h_model 90 the limit is 160. If
            // h_model exceeds H_Room, the second clamp leaves 0.
            if (floor_model > mainObject.H_Room - h_model) floor_model = mainObject.H_Room - h_model;
            if (floor_model < 0) floor_model = 0;

            GUI.Label(new Rect(10 + d, y + 128, 100, 30), "<size=15><color=black>" + mainObject.help_list[51] + " /" + mainObject.help_list[50] + "/" + "</color></size>", myStyle);
            r_model = _pp.toFloat(GUI.TextField(new Rect(120 + d, y + 128, 40, 30), r_model.ToString("f1"), 5), r_model);
            // Rotation is kept within -360 to 360, and the four buttons below set it to exactly 0,
            // 90, 180 or 270.
            if (r_model > 360) r_model = 360;
            if (r_model < -360) r_model = -360;

            if (GUI.Button(new Rect(10 + d, y + 160, 32, 32), "0", mainObject.myStyle_button_small_32x32)) r_model = 0;
            if (GUI.Button(new Rect(48 + d, y + 160, 32, 32), "90", mainObject.myStyle_button_small_32x32)) r_model = 90;
            if (GUI.Button(new Rect(86 + d, y + 160, 32, 32), "180", mainObject.myStyle_button_small_32x32)) r_model = 180;
            if (GUI.Button(new Rect(124 + d, y + 160, 32, 32), "270", mainObject.myStyle_button_small_32x32)) r_model = 270;

            if (GUI.Button(new Rect(130, 390, 32, 32), new GUIContent("", mainObject.help_list[41]), mainObject.myStyle_ok)) {
                // active_model_room holds three Vector3 per model at index id*3, id*3+1 and
                // id*3+2. For id 2 these are slots 6, 7 and 8. Slot 0 keeps its x and z and takes
                // floor_model/100 plus the model's Offset.y as y. Slot 1 becomes (0, r_model, 0),
                // and slot 2 takes the three sizes divided by 100.
                Vector3 f = (Vector3)mainObject.active_model_room[activeIDmodel_menu * 3 + 0];
                mainObject.active_model_room[activeIDmodel_menu * 3 + 0] = new Vector3(f.x, floor_model / 100f + asd.Offset.y, f.z);
                mainObject.active_model_room[activeIDmodel_menu * 3 + 1] = new Vector3(0, r_model, 0);
                mainObject.active_model_room[activeIDmodel_menu * 3 + 2] = new Vector3(w_model / 100f, h_model / 100f, s_model / 100f);

                window_san_enebled = false;

                _time1 = 0;
                _time2 = 0;

                create_room();
            }          
        }
        GUI.EndGroup();
        GUI.Box(new Rect(0, 433, 200, 3), mainObject.line_1024x8, GUIStyle.none);

        // Tooltips are delayed. timer1 counts calls while a tooltip is present, and the label
        // appears from the 50th call on. Once a tooltip is shown, timerFlag is set. After five
        // calls with no tooltip, timer1 and timerFlag reset, so the next tooltip waits again.
        if (GUI.tooltip != "" && mainObject.help)
        {
            string info = _pp.checkText(GUI.tooltip, 160, mainObject.myStyle_tips);
            Vector2 tip_size = mainObject.myStyle_tips.CalcSize(new GUIContent(info));

            // Input.mousePosition counts y from the bottom of the screen, so Screen.height minus y
            // converts it to top-down GUI space. The tip goes 20 right of the cursor and 10 below
            // it, relative to the window, when it fits. Otherwise it is pinned inside window1's
            // right or bottom edge.
            screenPoint = Input.mousePosition;
            if (screenPoint.x + tip_size.x + 20 <= window_Main_menu.x + window_Main_menu.width) screenPoint.x = screenPoint.x + 20 - window_Main_menu.x; else screenPoint.x = window1.width - tip_size.x - 15;
            if (Screen.height - screenPoint.y + tip_size.y <= window1.y + window1.height - 35) screenPoint.y = Screen.height - screenPoint.y + 10 - window1.y; else screenPoint.y = window1.height - tip_size.y - 55;
            timer1++;
            if (timer1 >= 50) {
                GUI.Label(new Rect(screenPoint.x, screenPoint.y, tip_size.x + 10, tip_size.y + 10), info, mainObject.myStyle_tips);
                timer2 = 0;
                timerFlag = true;
            }
        } else {
            timer2++;
            if (timer2 >= 5 && timerFlag) {
                timer1 = 0;
                timerFlag = false;
            }
        }
    }
}
