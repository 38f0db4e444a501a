/*
 * Draws the contents of several IMGUI windows for a room planner. These are a detail panel for the
 * selected model, a message box, a room panel and a yes/no confirmation that resets the project.
 * Each method takes an int id, which matches Unity's GUI.WindowFunction, and they share state
 * through fields of this partial class and through mainObject. The room panel has two modes,
 * switched by mainObject.is_plan. While it is false, the panel offers drawing hints and template
 * rooms. Once a plan exists, it shows editing buttons plus ceiling-height and seam controls. Its
 * last button raises window_YesNo_enebled, and that dialog's Yes button calls clr_project, which
 * clears is_plan again.
 */
using System;
using UnityEngine;
using Boo.Lang;

public partial class _2D : MonoBehaviour {

    /// <summary>
    /// Shows myModelData_menu_active with its picture, text fields, size, scrollable announcement
    /// text and a delayed tooltip. The picture and the labels appear only when is_flag_menu_model
    /// is set. The announcement block reads iUM in either case.
    /// </summary>
    public virtual void SetWindow_model_view(int myId) {
        mouseCamera = false;
        mouseTexture = null;
        GUI.skin = guiSkin;
        myStyle.richText = true;
        GUI.Box(new Rect(  0,  0,500,500), mainObject.fon, GUIStyle.none);
        mainObject.is_size = false;
        // kk shifts the announcement header sideways. It stays 150 when no model is flagged,
        // putting the header at x 160, and becomes 0 in the flagged branch, putting it at x 10.
        int kk = 150;
        GUI.BeginGroup(new Rect(  0,  0,200,500));
        ModelUserData iUM=myModelData_menu_active;
        Vector3 scale = Vector3.zero;
        if (is_flag_menu_model) {
            iUM=myModelData_menu_active;
            // Scale is multiplied by 100 for display. The size label prints x, z, then y, so a
            // scale of (0.6, 0.8, 0.3) shows as 60.0*30.0*80.0.
            scale = iUM._iUser.scale*100;
            GUI.Box(new Rect( 20, 10,150,150), iUM._iUser.tex_menu, GUIStyle.none);
        }
        if (is_flag_menu_model) {
            myStyle.richText = true;kk=0;
            GUI.Label(new Rect( 10+kk,175,200,25),"<size=15><color=black>"+iUM._iUser.name+"</color></size>",myStyle);
            GUI.Label(new Rect( 10+kk,200,200,25),"<size=15><color=black>"+iUM._iUser.brend+"</color></size>",myStyle);
            GUI.Label(new Rect( 10+kk,225,100,25),"<size=15><color=black>"+iUM._iUser.manufacturer+"</color></size>",myStyle);
            GUI.Label(new Rect( 10+kk,250,100,25),"<size=15><color=black>"+iUM._iUser.articul+"</color></size>",myStyle);
            GUI.Label(new Rect( 10+kk,275,100,25),"<size=15><color=black>"+scale.x.ToString("f1")+"*"+scale.z.ToString("f1")+"*"+scale.y.ToString("f1")+"</color></size>",myStyle);
        }
        GUI.Box(new Rect(  0,300,200,3), mainObject.line_1024x8, GUIStyle.none);
        GUI.EndGroup();

        String myText = _pp.checkText(iUM._iUser.text, 170, myStyle);
        // The "Анонс" header is drawn only when checkText returns a non-empty string.
        if (myText != string.Empty) GUI.Label(new Rect( 10+kk,315,100,20), "<size=15><color=black>Анонс</color></size>", myStyle);
        GUI.BeginGroup(new Rect(  0,320,200,180));
        scrollPosition1 = GUILayout.BeginScrollView(scrollPosition1, GUILayout.Width(176), GUILayout.Height(145));
            _label = string.Empty;
            // GUI.Label with an absolute Rect does not enlarge a scroll view's content. So a
            // GUILayout label of blank lines reserves the height: one more newline than
            // _pp.toCount reports for "\n" in the text. The real text is drawn over it by the
            // fixed 1000-pixel-high label below.
            for (int i=0;i<_pp.toCount(myText, "\n")+1;i++) _label += "\n";
            GUILayout.Label(_label);
            GUI.Label(new Rect(  0,  0,170,1000), "<size=14><color=black>"+myText+"</color></size>", myStyle);
        GUILayout.EndScrollView();
        GUI.EndGroup();
        // The tooltip appears only while help is on and the tooltip is non-empty, and only after
        // timer1 has counted 50 calls of this method. timer1 keeps its count if the tooltip
        // disappears before being shown, because timerFlag is still false then.
        if (GUI.tooltip != string.Empty && mainObject.help) {
            String text = _pp.checkText(GUI.tooltip, 160, mainObject.myStyle_tips);
            Vector2 vector = mainObject.myStyle_tips.CalcSize( new GUIContent( text ));
            screenPoint = Input.mousePosition;
            // The x and y positions are converted into coordinates local to window_Main_menu. The
            // tooltip sits 20 px right of the cursor if it fits before the window's right edge,
            // and otherwise is pinned 15 px inside it. Input.mousePosition counts y from the
            // bottom, so Screen.height minus y gives GUI y. For example, with a screen height of
            // 800, mouse y 600 and window y 100, the tooltip goes at local y 800-600+10-100 = 110,
            // unless that would overflow the bottom.
            if (screenPoint.x + vector.x + 20 <= window_Main_menu.x+window_Main_menu.width) screenPoint.x += 20-window_Main_menu.x; else screenPoint.x = window_Main_menu.width - vector.x -15;
            if (Screen.height - screenPoint.y + vector.y <= window_Main_menu.y+window_Main_menu.height-35) screenPoint.y =  Screen.height - screenPoint.y +10 -window_Main_menu.y; else screenPoint.y = window_Main_menu.height - vector.y-55;

            timer1++;
            if (timer1 >= 50)
            {
                GUI.Label(new Rect(screenPoint.x, screenPoint.y, vector.x + 10, vector.y + 10), text, mainObject.myStyle_tips);
                timer2=0; timerFlag=true;
            }
        }
        else {
            // After a tooltip has been shown, five calls without one reset timer1, so the next
            // tooltip waits the full 50 calls again.
            timer2++;
            if (timer2>=5&&timerFlag) {timer1 = 0;timerFlag = false;}
        }
        GUI.Box(new Rect(  0,497,200,3), mainObject.line_1024x8, GUIStyle.none);
    }

// Второй интерфейс - сообщения - команды
    public virtual void SetWindow_message(int myId) {
            // mainObject.time grows by Time.deltaTime on every call. It is printed only while
            // gl_MSG equals the project-loading text.
            mainObject.time += Time.deltaTime;
            GUI.Box(new Rect(0,0,350,140),string.Empty,mainObject.myStyle_window_change_plan);
            if (GUI.Button(new Rect(314,4, 32, 32), new GUIContent(string.Empty, "закрыть"), mainObject.myStyle_clouse)) {
                // Closing clears both message strings and zeroes _time1 and _time2.
                mainObject.gl_MSG = string.Empty;mainObject._MSG = string.Empty; _time1 = 0;_time2 = 0;
            }
            myStyle.richText = true;
            GUI.Label(new Rect(10,10,375,30),"<size=20><color=red>"+mainObject.help_list[9]+"</color></size>", myStyle);
            GUI.Label(new Rect(10,50,375,200),"<size=14><color=black>"+mainObject.gl_MSG+"</color></size>", myStyle);
            if (mainObject.gl_MSG == "Загрузка проекта...") GUI.Label(new Rect(100,70,100,50),"<size=24><color=black>"+mainObject.time.ToString("f2")+"</color></size>", myStyle);
            GUI.Label(new Rect(10,30,375,200),"<size=14><color=black>"+mainObject._MSG+"</color></size>", myStyle);
    }

// Второй интерфейс - выбор помещения
    
    public virtual void SetWindow_room(int myId) {
        // Fills the left-hand room panel. Both branches below run inside the same window, and the
        // new-project button after them is shared.
        GUI.skin = guiSkin;
        GUI.Box(new Rect(  0,0,1024,1024), mainObject.fon, GUIStyle.none);
        int q;
        if (mainObject.is_plan) {
            // The instruction scroll shows only when none of the five sub-windows listed here are
            // open.
            if (!window_san_enebled && !window_korob_enebled && !window_door_enebled && !window_window_enebled && !window_san_view_enebled) {
                scrollPosition22 = GUILayout.BeginScrollView(scrollPosition22, GUILayout.Width(185), GUILayout.Height(Screen.height-245));
                _label = string.Empty;
                // Thirty blank lines give the scroll view enough content height for the fixed
                // 600-pixel instruction label drawn over them.
                for (q=0;q<30;q++) _label += "\n";
                GUILayout.Label(_label);
                GUI.Label(new Rect(  0, 0,200,600), "<size=14><color=black>- Работа с экраном:\n  ПКМ, ЛКМ, Scroll" +
                          "\n\n- Установите высоту\nпотолка и ширину шва.\n\n- Установите двери и\nокна.<size=12>" +
                          "\n  Наведем курсор на стену." +
                          "\n  Установим кликом ПКМ." +
                          "\n  Если нужно перетащить-" +
                          "\n  наводим курсор,\n  нажимаем ЛКМ, двигаем." +
                          "\n  ПКМ - меню параметров.</size>" +
                          "\n\n- Установите короба." +
                          "\n\n- Установите мебель и\nсантехнику.\n<size=12>" +
                          "  Вызовите меню, выберите.\n  Если нужно перетащить-\n"+
                          "  наводим курсор,\n  нажимаем ЛКМ, двигаем,\n  Scroll-ом- поворачиваем.\n" +
                          "  ПКМ - меню параметров</size>" +
                                "\n\n- Переходим к укладке.\n<size=12>  Нажмите кнопку\n</size>      'Укладка плитки'.</color></size>", myStyle);
                GUILayout.EndScrollView();
            }

//Работа с окошками
            if (!mainObject.is_new_designed) {
                // One button toggles mainObject.ort, and its caption (help_list 25 or 26) shows
                // which state it is in.
                if(mainObject.ort) {
                    if (GUI.Button(new Rect( 9, Screen.height-520, 170, 48), new GUIContent(mainObject.help_list[25], string.Empty), mainObject.myStyle_button_big_170x48_blue)) mainObject.ort = false;
                }
                else {
                    if (GUI.Button(new Rect( 9, Screen.height-520, 170, 48), new GUIContent(mainObject.help_list[26], string.Empty), mainObject.myStyle_button_big_170x48_blue)) mainObject.ort = true;
                }
                if (GUI.Button(new Rect( 9, Screen.height-460, 170, 48), new GUIContent(mainObject.help_list[27], string.Empty), mainObject.myStyle_button_big)) {
                    // Door and window placement are mutually exclusive. Pressing one turns it off
                    // if it is active, and otherwise switches the other off and this one on.
                    if (flag_add_door) flag_add_door = false; else {flag_add_window = false;flag_add_door = true;}
                }
                if (GUI.Button(new Rect( 9, Screen.height-400, 170, 48), new GUIContent(mainObject.help_list[28], string.Empty), mainObject.myStyle_button_big)){
                    if (flag_add_window) flag_add_window = false; else {flag_add_door = false;flag_add_window = true;}
                }
                if (GUI.Button(new Rect( 9, Screen.height-340, 170, 48), new GUIContent(mainObject.help_list[29], string.Empty), mainObject.myStyle_button_big)) {
                    // The first press starts the coroutine that fetches the model list and opens
                    // the models window, closing window_enebled. A second press closes it without
                    // fetching.
                    if (!window_models_enebled) {
                        StartCoroutine(mainObject.getMySQL_list_tip_models(mainObject.domainIntM));
                        window_models_enebled=true;window_enebled = false;
                    }
                    else window_models_enebled = false;
                }
                if (GUI.Button(new Rect( 9, Screen.height-280, 170, 48), new GUIContent("Установить\nкороб", string.Empty), mainObject.myStyle_button_big)) {
                    // Adding a box is refused while tiles exist (is_Tile). Otherwise the
                    // create_korob coroutine starts and Change_room is flagged.
                    if (mainObject.is_Tile) mainObject.gl_MSG = "Менять конструктив можно только\n при отсутствии плиток!";
                    else {
                        StartCoroutine(create_korob());
                        Change_room = true;
                    }
                }
            }
            if (!window_san_view_enebled) {
//  Высота
                GUI.Label(new Rect( 12, Screen.height-215, 161, 40), "<size=17><color=black>"+mainObject.help_list[30]+"</color></size>", myStyle);
                // Height is editable only while no tiles are laid, and otherwise is shown rounded.
                // The slider spans 150 to 350.
                if (!mainObject.is_Tile) {
                    mainObject.H_Room = GUI.HorizontalSlider(new Rect( 95, Screen.height-210, 80, 20), mainObject.H_Room, 150f, 350f);
                    float h_room;
                    // The text field is read after the slider in the same call and overrides it
                    // when the text parses. Unparsable text leaves the slider value in place.
                    // Input is limited to five characters.
                    if (float.TryParse(GUI.TextField(new Rect( 105, Screen.height-195, 40, 30), mainObject.H_Room.ToString("f1"),5), out h_room)) mainObject.H_Room = h_room;
                }
                else GUI.Label(new Rect( 105, Screen.height-195, 40, 20), mainObject.H_Room.ToString("f0"), myStyle);
                GUI.Label(new Rect( 155, Screen.height-195, 30, 30), "<size=14><color=black>"+mainObject.help_list[50]+"</color></size>", myStyle);
//Шов
                GUI.Label(new Rect( 12, Screen.height-170, 161, 40), "<size=17><color=black>"+mainObject.help_list[31]+"</color></size>", myStyle);
                if (!mainObject.is_Tile) {
                    // The seam slider runs from 0 to 1.5 and is snapped to fixed steps. Below 0.03
                    // gives 0, below 0.12 gives 0.1, below 0.18 gives 0.15, below 0.22 gives 0.2,
                    // below 0.28 gives 0.25. Anything larger is rounded to a tenth, so 0.64
                    // becomes 0.6.
                    mainObject.SHOV = GUI.HorizontalSlider(new Rect( 95, Screen.height-165, 80, 20), mainObject.SHOV, 0f, 1.5f);
                    if (mainObject.SHOV < 0.03f) mainObject.SHOV = 0;
                    else if (mainObject.SHOV < 0.12f) mainObject.SHOV = 0.1f;
                    else if (mainObject.SHOV < 0.18f) mainObject.SHOV = 0.15f;
                    else if (mainObject.SHOV < 0.22f) mainObject.SHOV = 0.2f;
                    else if (mainObject.SHOV < 0.28f) mainObject.SHOV = 0.25f;
                    else mainObject.SHOV = Mathf.Round(mainObject.SHOV * 10)/10f;
                    // The field shows and accepts SHOV times 10. A typed 1.3 stores 0.13, which
                    // bypasses the snapping in this call and becomes 0.15 on the next call.
                    SHOV_mm = (mainObject.SHOV*10);
                    float shov_mm;
                    if (float.TryParse(GUI.TextField(new Rect( 105, Screen.height-150, 40, 30), (SHOV_mm).ToString("f1"),5), out shov_mm)) mainObject.SHOV = shov_mm/10f;
                }
                else {
                    // With tiles present, the seam is only displayed, using the same times-10
                    // value.
                    SHOV_mm = (mainObject.SHOV*10);
                    GUI.Label(new Rect( 105, Screen.height-150, 40, 20), (SHOV_mm).ToString("f1"), myStyle);
                }
                GUI.Label(new Rect( 152, Screen.height-150, 30, 30), "<size=14><color=black>"+mainObject.help_list[32]+"</color></size>", myStyle);
            }
        }
        else {
            // Drawing mode shows hints for placing contour points with the mouse, followed by the
            // list of template rooms.
            GUI.Label(new Rect( 3, 5, 200, 20), "<size=14><color=black>Нарисуйте помещение:</color></size><size=12><color=black>"+
                                "\n   - точки контура ставим"+
                                "\n   левой кнопкой мыши;"+
                                "\n   - если нужно перетащить"+
                                "\n   точку- наводим курсор,"+
                                "\n   нажимаем ЛКМ"+
                                "\n   и перемещаем.</color></size><size=14><color=black>\nИли выберите шаблон:</color></size>", myStyle);
            
            // Background boxes are stacked every 250 px down the group so the scrolling template
            // list always has a backdrop.
            GUI.BeginGroup(new Rect(  0,142,200,(Screen.height-257)));
            GUI.Box(new Rect(  0,  0, 300, 300), mainObject.list_300x300, GUIStyle.none);
            GUI.Box(new Rect(  0,250, 300, 300), mainObject.list_300x300, GUIStyle.none);
            GUI.Box(new Rect(  0,500, 300, 300), mainObject.list_300x300, GUIStyle.none);
            GUI.Box(new Rect(  0,750, 300, 300), mainObject.list_300x300, GUIStyle.none);
            GUI.Box(new Rect(  0,1000, 300, 300), mainObject.list_300x300, GUIStyle.none);
            GUI.Box(new Rect(  0,1250, 300, 300), mainObject.list_300x300, GUIStyle.none);
            GUI.Box(new Rect(  0,1500, 300, 300), mainObject.list_300x300, GUIStyle.none);

            scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(178), GUILayout.Height(Screen.height-295));
            string _label=string.Empty;
            // Ninety blank lines set the scroll content height for nine 128-pixel buttons spaced
            // 150 px apart. The last one ends at y 1330.
            for (q=0;q<9;q++) _label += "\n\n\n\n\n\n\n\n\n\n";
            GUILayout.Label(_label);
            // Each template runs the same sequence. It sets is_plan and the preview texture, then
            // calls clearRoom before pushing the template's points into active_room3 so old points
            // are not mixed in. Next come load_active_point and create_room, built from those
            // points, then create_door2 and camera_start_pos, and finally ort is turned on.
            if (GUI.Button(new Rect( 12,    2,128,128), room1_texture, GUIStyle.none)) {
                mainObject.is_plan = true;active_texture = room1_texture;
                clearRoom();
                foreach(Vector3 iV in room1) mainObject.active_room3.Push(iV);
                load_active_point();
                create_room();
                // The vector passed to create_door2 varies by template: 3 for templates 1 and 5, 7
                // for templates 6 and 9, and 5 for the rest.
                create_door2(new Vector3(3f, 0, 0));
                camera_start_pos();
                mainObject.ort = true;
            }
            if (GUI.Button(new Rect( 12,  152,128,128), room2_texture, GUIStyle.none)) {
                mainObject.is_plan = true;active_texture = room2_texture;
                clearRoom();
                foreach(Vector3 iV in room2) mainObject.active_room3.Push(iV);
                load_active_point();
                create_room();
                create_door2(new Vector3(5f, 0, 0));
                camera_start_pos();
                mainObject.ort = true;
            }
            if (GUI.Button(new Rect( 12,  302,128,128), room3_texture, GUIStyle.none)) {
                mainObject.is_plan = true;active_texture = room3_texture;
                clearRoom();
                foreach(Vector3 iV in room3) mainObject.active_room3.Push(iV);
                load_active_point();
                create_room();
                create_door2(new Vector3(5f, 0, 0));
                camera_start_pos();
                mainObject.ort = true;
            }
            if (GUI.Button(new Rect( 12,  452,128,128), room4_texture, GUIStyle.none)) {
                mainObject.is_plan = true;active_texture = room4_texture;
                clearRoom();
                foreach(Vector3 iV in room4) mainObject.active_room3.Push(iV);
                load_active_point();
                create_room();
                create_door2(new Vector3(5f, 0, 0));
                camera_start_pos();
                mainObject.ort = true;
            }
            if (GUI.Button(new Rect( 12,  602,128,128), room5_texture, GUIStyle.none)) {
                mainObject.is_plan = true;active_texture = room5_texture;
                clearRoom();
                foreach(Vector3 iV in room5) mainObject.active_room3.Push(iV);
                load_active_point();
                create_room();
                create_door2(new Vector3(3f, 0, 0));
                camera_start_pos();
                mainObject.ort = true;
            }
            if (GUI.Button(new Rect( 12,  752,128,128), room6_texture, GUIStyle.none)) {
                mainObject.is_plan = true;active_texture = room6_texture;
                clearRoom();
                foreach(Vector3 iV in room6) mainObject.active_room3.Push(iV);
                load_active_point();
                create_room();
                create_door2(new Vector3(7f, 0, 0));
                camera_start_pos();
                mainObject.ort = true;
            }
            if (GUI.Button(new Rect( 12,  902,128,128), room7_texture, GUIStyle.none)) {
                mainObject.is_plan = true;active_texture = room7_texture;
                clearRoom();
                foreach(Vector3 iV in room7) mainObject.active_room3.Push(iV);
                load_active_point();
                create_room();
                create_door2(new Vector3(5f, 0, 0));
                camera_start_pos();
                mainObject.ort = true;
            }
            if (GUI.Button(new Rect( 12,  1052,128,128), room8_texture, GUIStyle.none)) {
                mainObject.is_plan = true;active_texture = room8_texture;
                clearRoom();
                foreach(Vector3 iV in room8) mainObject.active_room3.Push(iV);
                load_active_point();
                create_room();
                create_door2(new Vector3(5f, 0, 0));
                camera_start_pos();
                mainObject.ort = true;
            }
            if (GUI.Button(new Rect( 12,  1202,128,128), room9_texture, GUIStyle.none)) {
                mainObject.is_plan = true;active_texture = room9_texture;
                clearRoom();
                foreach(Vector3 iV in room9) mainObject.active_room3.Push(iV);
                load_active_point();
                create_room();
                create_door2(new Vector3(7f, 0, 0));
                camera_start_pos();
                mainObject.ort = true;
            }

            GUILayout.EndScrollView();
            GUI.EndGroup();
        }
        // The new-project button shows once walls exist and the sanitary view window is closed.
        // Pressing it opens the yes/no dialog rather than clearing anything directly.
        if (mainObject.active_wall_room.length > 0 && !window_san_view_enebled) {
            if (GUI.Button(new Rect( 9, Screen.height-112, 170, 48), new GUIContent(mainObject.help_list[33], string.Empty), mainObject.myStyle_button_big)) {
                if (mainObject.active_wall_room.length > 0) window_YesNo_enebled = true;
                else mainObject.gl_MSG = mainObject.help_list[34];
            }
        }
        if (mainObject.help && mainObject.is_plan) {
            myStyle.richText = true;
        };
    }
    
//-------------------------------------------------
public virtual void SetWindow_YesNo(int myId) {
        GUI.Box(new Rect(0,0,350,140),string.Empty,mainObject.myStyle_window_change_plan);
                if (GUI.Button(new Rect(314,4, 32, 32), new GUIContent(string.Empty, string.Empty), mainObject.myStyle_clouse)) {
                        window_YesNo_enebled = false;_time1 = 0;_time2 = 0;
                }
                GUI.Label(new Rect( 15, 20, 100, 30), mainObject.help_list[14], GUIStyle.none);
                if (GUI.Button(new Rect( 15, 55, 158, 32), new GUIContent(mainObject.help_list[36], mainObject.help_list[37]), mainObject.myStyle_button_big_158x32_blue)) {//Да - новый
                        clr_project();
                }
                if (GUI.Button(new Rect( 177, 55, 158, 32), new GUIContent(mainObject.help_list[38], string.Empty), mainObject.myStyle_button_big_158x32)) {//Нет
                        window_YesNo_enebled = false;_time1 = 0;_time2 = 0;
                }
        if(mainObject.help) GUI.Label(new Rect( 15, 95, 300, 30),"<size=14><color=red>"+GUI.tooltip+"</color></size>", myStyle);
}
/// <summary>
/// Resets the project to an empty drawing state. It drops tile flags, undo history, used tiles and
/// combinations, models, walls and the template texture. Setting is_plan false sends SetWindow_room
/// back to drawing mode. The menu, settings and yes/no windows are hidden, and the timers are
/// zeroed.
/// </summary>
public virtual void clr_project() {
                        mainObject.is_Tile = false;
                        window_san_create_enebled = false;
                        window_san_enebled = false;
                        mainObject.ort = false;
                        clearRoom();
                        mainObject.UNDO.Clear();
                        mainObject.ListUseTile.Clear();
                        mainObject.ListUseCombe.Clear();
                        // Collection and tile lists are cleared either way. active_manufacturer is
                        // cleared only when is_manufacturer is false, so a manufacturer-bound
                        // session keeps its manufacturer.
                        if (mainObject.is_manufacturer) {
                            mainObject.active_collection = string.Empty;
                            mainObject.list_plitka.Clear();
                            mainObject.list_texture_menu_item.Clear();
                            mainObject.list_normalmap.Clear();
                        }
                        else {
                            mainObject.active_manufacturer = string.Empty;
                            mainObject.active_collection = string.Empty;
                            mainObject.list_plitka.Clear();
                            mainObject.list_texture_menu_item.Clear();
                            mainObject.list_normalmap.Clear();
                        }
                        mainObject.active_model_room.Clear();
                        mainObject.active_models_room.Clear();
                        mainObject.is_change_project = false;
                        mainObject.is_plan = false;
                        active_texture = null;
                        mainObject.active_wall_room.Clear();
                        is_window_Main_menu = false;
                        is_window_settings = false;window_enebled = false;window_YesNo_enebled = false;
                        _time1 = 0;_time2 = 0;
}

}
