/*
 * Draws three IMGUI window bodies for browsing model groups and models. Each method takes an int
 * id, as a GUI.Window callback does, and never reads it; clicks act only through fields shared
 * with the rest of the class. SetWindow_group_models2 walks a slash-separated group path held in
 * mainObject.active_group. After each click it restarts a mainObject coroutine that refills
 * mainObject.list_tip_models, so new entries appear only on a later frame. SetWindow_models2 shows
 * the thumbnails in mainObject.list_model; when the mouse is pressed over one, it copies that
 * model into myModelData_menu_active and draws its texture under the cursor, while
 * SetWindow_models is a flat group list that hands the chosen group to the bundle-creation window.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

public partial class _2D : MonoBehaviour
{
    /// <summary>
    /// Flat group picker. Choosing an entry stores it in active_models, closes this window, opens
    /// the bundle-creation window and starts mainObject.getMySQL_list_id_models with
    /// mainObject.domainIntM and that entry. Positions are window-local, and the background box
    /// covers 1024 by 1024 pixels.
    /// </summary>
    public virtual void SetWindow_models(int myId)
    {
        myStyle.richText = true;
        // Cleared on every draw, so the bundle-creation window stays closed while this list is
        // shown; a selection below enables it again.
        window_bundle_create_enebled = false;
        GUI.Box(new Rect((float) 0, (float) 0, (float) 1024, (float) 1024), mainObject.fon, GUIStyle.none);
        int listY = 0;
        GUI.Label(new Rect((float) 10, (float) 10, (float) 173, (float) 17), "<size=15><color=black>Группы моделей</color></size>", myStyle);
        // Closing clears both flags for this window, but the list below is still drawn during this
        // same call.
        if (GUI.Button(new Rect((float) 148, (float) 2, (float) 32, (float) 32), new GUIContent(string.Empty, string.Empty), mainObject.myStyle_clouse))
        {
            window_models_enebled = false;
            is_SetWindow_models = false;
        }
        // button_models_str takes active_models when active_repair is non-empty, and a fixed
        // placeholder otherwise. str_c keeps at most the first 17 characters, so a 20-character
        // name is cut to 17.
        if (active_repair != string.Empty) button_models_str = active_models; else button_models_str = "не выбрана";
        str_c = button_models_str;
        if (str_c.Length > 17) str_c = str_c.Substring(0, 17);
        // Set just before the test, so the scroll list is drawn on every call.
        button_models = true;
        if (button_models)
        {
            GUI.BeginGroup(new Rect((float) 0, (float) 40, (float) (188), (float) (Screen.height - 150)));
            scrollPosition14 = GUILayout.BeginScrollView(scrollPosition14, GUILayout.Width((float) 170), GUILayout.Height((float) (Screen.height - 150)));
            // Builds a spacer of two newlines per entry. The GUILayout.Label gives the scroll view
            // its content height, because the GUI.Button rects placed inside it do not count
            // towards the layout; with 5 entries the label holds 10 newlines.
            _label = string.Empty;
            {
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(mainObject.list_tip_models);
                while (enumerator.MoveNext())
                {
                    string item = (string) RuntimeServices.Coerce(enumerator.Current, typeof(string));
                    _label = RuntimeServices.op_Addition(_label, "\n\n");
                }
            }
            GUILayout.Label(_label);
            {
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(mainObject.list_tip_models);
                while (enumerator.MoveNext())
                {
                    string item = (string) RuntimeServices.Coerce(enumerator.Current, typeof(string));
                    GUI.Box(new Rect((float) 0, (float) (listY * 150), (float) 200, (float) 200), mainObject.list_300x300, GUIStyle.none);
                    // Rows sit at listY, which grows by 21 pixels per entry, so the third entry's
                    // button starts at y = 42 inside the scroll view.
                    if (GUI.Button(new Rect((float) 0, (float) listY, (float) 170, (float) 21), RuntimeServices.op_Addition(RuntimeServices.op_Addition("<size=15><color=black>", item), "</color></size>"), mainObject.myStyle_item_list))
                    {
                        active_models = item;
                        UnityRuntimeServices.Update(enumerator, item);
                        button_models = false;
                        window_models_enebled = false;
                        window_bundle_create_enebled = true;
                        is_SetWindow_models = false;
                        // This only starts the coroutine, which runs over later frames.
                        StartCoroutine(mainObject.getMySQL_list_id_models(mainObject.domainIntM, active_models));
                    }
                    listY += 21;
                }
            }
            GUILayout.EndScrollView();
            GUI.EndGroup();
        }
    }

    /// <summary>
    /// Model thumbnail list for the current selection. Each thumbnail's tooltip carries its index
    /// in mainObject.list_model. When the mouse flag is set over a thumbnail, that model is copied
    /// into myModelData_menu_active and its project texture follows the cursor.
    /// </summary>
    public virtual void SetWindow_models2(int myId)
    {
        // m is kept for the cursor preview at the end; moving outside window16 turns iCursor off.
        m = Event.current.mousePosition;
        if (!window16.Contains(m)) iCursor = false;
        window_connection_enebled = false;
        // mD is a local alias. Setting it to null below only skips the list for this call and
        // leaves mainObject.list_model untouched.
        UnityScript.Lang.Array mD = mainObject.list_model;
        GUI.Box(new Rect((float) 0, (float) 0, (float) 1024, (float) 1024), mainObject.fon, GUIStyle.none);
        GUI.Box(new Rect((float) 186, (float) 0, (float) 8, (float) (Screen.height - 0)), mainObject.line_8x1024, GUIStyle.none);
        myStyle.richText = true;
        // Closing also zeroes _time1 and _time2.
        if (GUI.Button(new Rect((float) 148, (float) 2, (float) 32, (float) 32), new GUIContent(string.Empty, string.Empty), mainObject.myStyle_clouse))
        {
            window_models_enebled = false;
            _time1 = 0;
            _time2 = 0;
        }
        // Its tooltip is the fixed menu text, which the tooltip test below excludes, so hovering
        // this button never picks a model.
        if (GUI.Button(new Rect((float) 2, (float) 2, (float) 32, (float) 32), new GUIContent(string.Empty, "Меню"), mainObject.myStyle_clear))
        {
            // Clearing active_group and refetching returns the group window to its top level.
            // Setting mouseTexture to null ends any cursor preview.
            mainObject.active_group = string.Empty;
            StartCoroutine(mainObject.getMySQL_list_tip_models2(mainObject.domain_find, mainObject.active_group));
            window_group_models_enebled = true;
            button_models = false;
            mouseTexture = null;
        }
        if (active_models != string.Empty) button_models_str = active_models; else button_models_str = "не выбрана";
        str_c = button_models_str;
        // Slashes in the group path become line breaks, and the button grows by 13 pixels per
        // line. If _pp.toCount returns 2, cnt is (2 + 1) * 13 = 39. The scroll group below starts
        // at 40 + cnt so that it sits under this button.
        str_c = _pp.toReplace(str_c, "/", "\n");
        int cnt = (_pp.toCount(str_c, "\n") + 1) * 13;
        if (GUI.Button(new Rect((float) 10, (float) 37, (float) 170, (float) cnt), RuntimeServices.op_Addition(RuntimeServices.op_Addition("<size=15><color=black>\n", str_c), "</color></size>"), mainObject.myStyle_item_list))
        {
            window_group_models_enebled = true;
            window_models_enebled = false;
            button_models = false;
            active_models = string.Empty;
            button_models_str = "не выбрана";
            // Nulling mD skips the thumbnail list for the rest of this call.
            mD = null;
        }
        GUI.BeginGroup(new Rect((float) 0, (float) 40 + cnt, (float) (188), (float) (Screen.height - 50)));
        scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width((float) 165), GUILayout.Height((float) (Screen.height - 200)));
        string s = string.Empty;
        int ty = 10;
        if (!RuntimeServices.EqualityOperator(mD, null))
        {
            {
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(mD);
                while (enumerator.MoveNext())
                {
                    ModelData item = (ModelData) RuntimeServices.Coerce(enumerator.Current, typeof(ModelData));
                    // Ten newlines per model pad the scroll content, because the boxes drawn with
                    // absolute rects do not add to the layout.
                    s = RuntimeServices.op_Addition(s, "\n\n\n\n\n\n\n\n\n\n");
                }
            }
            GUILayout.Label(s);
            // ty restarts at 0 and counts every entry, null ones included, so it always equals the
            // entry's index in mD. Boxes sit at y = ty * 150.
            ty = 0;
            {
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(mD);
                while (enumerator.MoveNext())
                {
                    ModelData item = (ModelData) RuntimeServices.Coerce(enumerator.Current, typeof(ModelData));
                    if (!RuntimeServices.EqualityOperator(item, null))
                    {
                        // The index goes into the tooltip: for the third model the tooltip is "2"
                        // and the box starts at y = 300.
                        GUI.Box(new Rect((float) 3, (float) (ty * 150), (float) 128, (float) 128), new GUIContent(item.tex_menu, ty.ToString("f0")), GUIStyle.none);
                        UnityRuntimeServices.Update(enumerator, item);
                    }
                    ty++;
                }
            }
        }
        GUILayout.EndScrollView();
        GUI.EndGroup();
        // GUI.tooltip holds the tooltip of the control under the mouse. This branch therefore
        // fires while the mouse flag is set over a thumbnail and the model camera is off, and it
        // parses the tooltip back into an index into mD.
        if (GUI.tooltip != string.Empty && GUI.tooltip != "Меню" && mainObject.is_modelCamera == false && mouseBtnDown0)
        {
            model_menu_number = UnityBuiltins.parseInt(GUI.tooltip);
            ModelData mm = (ModelData) RuntimeServices.Coerce(mD[model_menu_number], typeof(ModelData));
            // Fields are copied one by one into the existing _iUser object; its reference is not
            // replaced.
            myModelData_menu_active._iUser.id = mm.id;
            myModelData_menu_active._iUser.name = mm.name;
            myModelData_menu_active._iUser.text = mm.text;
            myModelData_menu_active._iUser.manufacturer = mm.manufacturer;
            myModelData_menu_active._iUser.articul = mm.articul;
            myModelData_menu_active._iUser.brend = mm.brend;
            myModelData_menu_active._iUser.tex_menu = mm.tex_menu;
            myModelData_menu_active._iUser.tex_project = mm.tex_project;
            myModelData_menu_active._iUser.model_3D = mm.model_3D;
            myModelData_menu_active._iUser.position = mm.position;
            myModelData_menu_active._iUser.rotation = mm.rotation;
            myModelData_menu_active._iUser.scale = mm.scale;
            myModelData_menu_active._iUser.Rotation = mm.Rotation;
            myModelData_menu_active._iUser.Scale = mm.Scale;
            myModelData_menu_active._iUser.Koef = mm.Koef;
            myModelData_menu_active._iUser.Offset = mm.Offset;
            myModelData_menu_active._iUser.path_Bundles = mm.path_Bundles;
            myModelData_menu_active._iUser.path_asset_bundle = mm.path_asset_bundle;
            is_flag_menu_model = true;
            mouseTexture = myModelData_menu_active._iUser.tex_project;
            // Preview size in pixels comes from the model's x and z scale times 100. For example,
            // scale.x = 0.5 gives sc_x = 50 and a drawn width of 100.
            sc_x = myModelData_menu_active._iUser.scale.x * 100;
            sc_y = myModelData_menu_active._iUser.scale.z * 100;
            iCursor = true;
        }
        if (mouseTexture != null)
        {
            // The rect is placed above-left of the cursor and then rotated 180 degrees around it,
            // which lands it 10 pixels below-right of the cursor, upside down. For sc_x = 50 it
            // spans m.x + 10 to m.x + 110. The second rotation restores the GUI matrix for any
            // later controls.
            Vector2 pivot = new Vector2(m.x, m.y);
            GUIUtility.RotateAroundPivot(180, pivot);
            GUI.DrawTexture(new Rect(m.x - 10 - (sc_x * 2), m.y - 10 - (sc_y * 2), sc_x * 2, sc_y * 2), mouseTexture);
            GUIUtility.RotateAroundPivot(-180, pivot);
        }
    }

    /// <summary>
    /// Group browser. mainObject.active_group holds the chosen path as segments that each end in
    /// "/". Every click rebuilds the path and restarts mainObject.getMySQL_list_tip_models2 with
    /// mainObject.domain_find, and its result is the list drawn on later frames.
    /// </summary>
    public virtual void SetWindow_group_models2(int myId)
    {
        myStyle.richText = true;
        window_models_enebled = false;
        GUI.Box(new Rect((float) 0, (float) 0, (float) 1024, (float) 1024), mainObject.fon, GUIStyle.none);
        GUI.Box(new Rect((float) 186, (float) 0, (float) 8, (float) (Screen.height - 0)), mainObject.line_8x1024, GUIStyle.none);
        // On mobile and otherwise alike, closing clears button_models and both window flags and
        // zeroes _time1 and _time2.
        if (mainObject.is_mobile == true)
        {
            if (GUI.Button(new Rect((float) 148, (float) 2, (float) 32, (float) 32), new GUIContent(string.Empty, "закрыть"), mainObject.myStyle_clouse))
            {
                button_models = false;
                window_group_models_enebled = false;
                is_SetWindow_group_models = false;
                _time1 = 0;
                _time2 = 0;
            }
        }
        else
        {
            if (GUI.Button(new Rect((float) 148, (float) 2, (float) 32, (float) 32), new GUIContent(string.Empty, "закрыть"), mainObject.myStyle_clouse))
            {
                button_models = false;
                window_group_models_enebled = false;
                is_SetWindow_group_models = false;
                _time1 = 0;
                _time2 = 0;
            }
        }
        int listY = 0;
        GUI.Label(new Rect((float) 10, (float) 10, (float) 173, (float) 17), "<size=15><color=black>Группы моделей</color></size>", myStyle);
        int ay = 37;
        // At the top level every entry in list_tip_models is a button. Picking one makes
        // active_group that name plus "/" and sets button_models, so the child list below is
        // drawn.
        if (mainObject.active_group == string.Empty)
        {
            {
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(mainObject.list_tip_models);
                while (enumerator.MoveNext())
                {
                    string item = (string) RuntimeServices.Coerce(enumerator.Current, typeof(string));
                    if (GUI.Button(new Rect((float) 10, (float) ay, (float) 170, (float) 21), RuntimeServices.op_Addition(RuntimeServices.op_Addition("<size=15><color=black>", item), "</color></size>"), mainObject.myStyle_item_list))
                    {
                        mainObject.active_group = RuntimeServices.op_Addition(RuntimeServices.op_Addition(mainObject.active_group, item), "/");
                        UnityRuntimeServices.Update(enumerator, item);
                        StartCoroutine(mainObject.getMySQL_list_tip_models2(mainObject.domain_find, mainObject.active_group));
                        window_group_models_enebled = true;
                        button_models = true;
                    }
                    ay += 21;
                }
            }
        }
        else
        {
            // This button resets the path to the top level and hides the child list.
            if (GUI.Button(new Rect((float) 10, (float) ay, (float) 170, (float) 21), RuntimeServices.op_Addition(RuntimeServices.op_Addition("<size=15><color=black>", "Меню"), "</color></size>"), mainObject.myStyle_list))
            {
                mainObject.active_group = string.Empty;
                StartCoroutine(mainObject.getMySQL_list_tip_models2(mainObject.domain_find, mainObject.active_group));
                window_group_models_enebled = true;
                button_models = false;
            }
            ay += 21;
            int t = 0;
            // The path is split at "/" into segments, which are drawn as buttons under the menu
            // button.
            UnityScript.Lang.Array riar = _pp.toArray(mainObject.active_group, "/");
            {
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(riar);
                while (enumerator.MoveNext())
                {
                    string item = (string) RuntimeServices.Coerce(enumerator.Current, typeof(string));
                    if (GUI.Button(new Rect((float) 10, (float) ay, (float) 170, (float) 21), RuntimeServices.op_Addition(RuntimeServices.op_Addition("<size=15><color=black>", item), "</color></size>"), mainObject.myStyle_list))
                    {
                        // active_group is emptied and rebuilt from segments 0 to t, each followed
                        // by "/". With the path "A/B/C/", clicking the second button (t = 1) gives
                        // "A/B/".
                        if (t < riar.length) mainObject.active_group = string.Empty;
                        {
                            for (int j = 0; j <= t; j++)
                            {
                                object r = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", mainObject.active_group, riar[j]), "/");
                                mainObject.active_group = (string) RuntimeServices.Coerce(r, typeof(string));
                            }
                        }
                        StartCoroutine(mainObject.getMySQL_list_tip_models2(mainObject.domain_find, mainObject.active_group));
                        window_group_models_enebled = true;
                        button_models = true;
                    }
                    t++;
                    ay += 21;
                }
            }
        }
        // Child list of the current path, drawn after the segment buttons and starting 10 pixels
        // above ay.
        if (button_models)
        {
            GUI.BeginGroup(new Rect((float) 0, (float) (ay - 10), (float) (188), (float) (Screen.height - 150)));
            scrollPosition4 = GUILayout.BeginScrollView(scrollPosition4, GUILayout.Width((float) 170), GUILayout.Height((float) (Screen.height - 150)));
            _label = string.Empty;
            {
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(mainObject.list_tip_models);
                while (enumerator.MoveNext())
                {
                    string item = (string) RuntimeServices.Coerce(enumerator.Current, typeof(string));
                    // Three newlines per entry give the scroll content its height, because the
                    // absolute-positioned buttons do not add to the layout.
                    _label = RuntimeServices.op_Addition(_label, "\n\n\n");
                }
            }
            GUILayout.Label(_label);
            {
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(mainObject.list_tip_models);
                while (enumerator.MoveNext())
                {
                    string item = (string) RuntimeServices.Coerce(enumerator.Current, typeof(string));
                    if (GUI.Button(new Rect((float) 0, (float) listY, (float) 170, (float) 21), RuntimeServices.op_Addition(RuntimeServices.op_Addition("<size=15><color=black>", item), "</color></size>"), mainObject.myStyle_item_list))
                    {
                        // Choosing a child records it in active_models and descends one level by
                        // appending it and "/" to active_group. The window stays open for the next
                        // level.
                        active_models = item;
                        UnityRuntimeServices.Update(enumerator, item);
                        mainObject.active_group = RuntimeServices.op_Addition(RuntimeServices.op_Addition(mainObject.active_group, item), "/");
                        UnityRuntimeServices.Update(enumerator, item);
                        StartCoroutine(mainObject.getMySQL_list_tip_models2(mainObject.domain_find, mainObject.active_group));
                        window_group_models_enebled = true;
                    }
                    listY += 21;
                }
            }
            GUILayout.EndScrollView();
            GUI.EndGroup();
        }
    }
}
