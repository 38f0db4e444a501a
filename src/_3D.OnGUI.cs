/*
 * Draws the whole 3D-view interface on every OnGUI pass, and returns at once when mainObject._GUI
 * is false. The code reads and writes many fields of this partial class and of mainObject. Boolean
 * flags such as is_window_Main_menu or window_menu_tile decide which GUI.Window calls run, and the
 * Rects those calls return (window1, window5, window13 and others) are tested at the end to decide
 * whether the system cursor is shown. Drawing order matters because later IMGUI calls paint over
 * earlier ones: tile preview, border lines, header and footer, buttons, windows, tooltips, then
 * the custom cursor. Buttons mostly flip flags, start coroutines or call other methods of the
 * class such as caseCombe and view_wall, so their effects often appear only on a later pass.
 */
using UnityEngine;

public partial class _3D : MonoBehaviour {
    /// <summary>
    /// Unity calls OnGUI for several GUI events per frame (at least layout and repaint), so every
    /// block here runs more than once per frame. A button handler fires only on the event where the
    /// click is registered.
    /// </summary>
    public virtual void OnGUI () {
        // With _GUI false nothing below runs, including the cursor logic at the end, so
        // Cursor.visible keeps whatever value it was last given.
        if (!mainObject._GUI) return;
        //**********************    Темп Мышь   ***********************
        m = Event.current.mousePosition;

        //----------------------------------------------------------------------
        if ((mousePosX > 191) && (mousePosY > 59) && (mousePosY < Screen.height - 59) && (mousePosX <= Screen.width - 156 || mousePosY >= 215) && (mouseTexture != null)) {
            // Reached only when a tile texture is in hand and mousePosX/mousePosY are right of
            // x=191, between the 59-pixel header and footer bands, and outside the top-right
            // corner that is 156 pixels wide and 215 pixels tall.
            if (mainObject.tip_ukladki == "вертикальная укладка") {
                // The GUI matrix is turned 90 degrees about the cursor so the tile is drawn turned
                // for vertical laying. This turn must be undone before anything else is drawn.
                pivotPoint = new Vector2 (m.x, m.y);
                GUIUtility.RotateAroundPivot (90, pivotPoint);
                // With y pointing down, the turn maps the offset (dx, dy) to (-dy, dx). For
                // sc_x=30 and sc_y=15 the rect starts at (m.x+10, m.y-40) and is 60x30, so it
                // lands at x from m.x+10 to m.x+40 and y from m.y+10 to m.y+70, below and right of
                // the cursor.
                GUI.DrawTexture (new Rect (m.x + 10, m.y - 10 - sc_y * 2, sc_x * 2, sc_y * 2), mouseTexture);
                // When a scheme id is set in active_num_Combe, its 30x30 icon is added up-left of
                // the cursor, still inside the turned matrix.
                if (active_num_Combe != string.Empty) {
                    GUI.DrawTexture (new Rect (m.x - 30, m.y - 30, 30, 30), mouseTextureScUkl);
                }
                // This undoes the +90 turn. Without it every later control in this pass, including
                // all windows, would be drawn rotated.
                GUIUtility.RotateAroundPivot (-90, pivotPoint);
            } else {
                // With two textures picked for a two-tile scheme, the first tile is drawn at its
                // catalog size and the second over it, shifted another 10 pixels.
                if (texture_for_combe.length == 2) {
                    var a = 0.0f;
                    var b = 0.0f;
                    var c = 0.0f;
                    // The list_plitka entry is split on "*" and fields 1 and 2 are read as width
                    // and height; float.Parse throws if either field is not a number written with a
                    // dot (invariant culture). Field 3 is parsed but not used for drawing.
                    tmp = _pp.toArray ((string)mainObject.list_plitka [(int)texture_for_combe [0]], "*");
                    a = float.Parse ((string)tmp [1], System.Globalization.CultureInfo.InvariantCulture);
                    b = float.Parse ((string)tmp [2], System.Globalization.CultureInfo.InvariantCulture);
                    c = float.Parse ((string)tmp [3], System.Globalization.CultureInfo.InvariantCulture);
                    // If fields 1 and 2 are 30 and 60, frame1 is 60x120 at (m.x+10, m.y+10). Each
                    // catalog unit becomes 2 pixels.
                    Rect frame1 = new Rect (m.x + 10, m.y + 10, a * 2, b * 2);

                    // list_plitka and list_texture_menu_item are read with the same index from
                    // texture_for_combe, so the two lists must stay aligned entry by entry.
                    GUI.DrawTexture (frame1, (Texture)mainObject.list_texture_menu_item [(int)texture_for_combe [0]]);

                    Rect frame = new Rect (m.x + 20, m.y + 20, sc_x * 2, sc_y * 2);

                    // The second tile uses the sc_x/sc_y size rather than a catalog entry. Its
                    // frame starts 10 pixels further right and down than frame1, so it overlaps
                    // the first tile.
                    GUI.DrawTexture (frame, (Texture)mainObject.list_texture_menu_item [(int)texture_for_combe [1]]);
                } else {
                    // A single tile is drawn at twice sc_x by sc_y, 10 pixels right of and below
                    // the cursor.
                    GUI.DrawTexture (new Rect (m.x + 10, m.y + 10, sc_x * 2, sc_y * 2), mouseTexture);
                }
                if (active_num_Combe != string.Empty) {
                    // In the horizontal case the scheme icon sits up-right of the cursor, while in
                    // the vertical case it sits up-left.
                    GUI.DrawTexture (new Rect (m.x + 30, m.y - 30, 30, 30), mouseTextureScUkl);
                }
            }
        }
        //***********************************************
        // линии таула
        GUI.Box(new Rect(0, 51, 1024, 8), mainObject.line_1024x8, GUIStyle.none);
        // Each line is made of two 1024-pixel pieces, at x=0 and x=1024, so the header line covers
        // screens up to 2048 pixels wide.
        GUI.Box(new Rect(1024, 51, 1024, 8), mainObject.line_1024x8, GUIStyle.none);
        // нижняя линия
        GUI.Box(new Rect(188, Screen.height - 59, 1024, 8), mainObject.line_1024x8, GUIStyle.none);
        // The footer line starts at x=188, where the 188-wide left column window ends.
        GUI.Box(new Rect(1024, Screen.height - 59, 1024, 8), mainObject.line_1024x8, GUIStyle.none);
        // правая линия
        GUI.Box(new Rect(188-3, 53, 8, Screen.height - 57), mainObject.line_8x1024, GUIStyle.none);
        // The right edge line is shortened by both 57 and 53 so it stops above the footer band
        // instead of running to the screen bottom.
        GUI.Box(new Rect(Screen.width-3, 53, 8, Screen.height-57-53), mainObject.line_8x1024, GUIStyle.none);
        //**********************************************


        if (mouseTexture != null) {
            // левая линия
            GUI.Box(new Rect(240, 53, 8, Screen.height - 57), mainObject.line_8x1024, GUIStyle.none);
            // кнопка выбора зоны
            GUI.BeginGroup(new Rect(188 + 1, 59, 53, Screen.height-118));
            // The group clips its contents to a 53-pixel column between the header and footer
            // bands (Screen.height-118 tall). The button's empty body means a click here changes
            // no state.
            if (GUI.Button(new Rect(0, 0, 48, 48), "", mainObject.myStyle_nav_right)) {
            }
            // Two background boxes are stacked at y=0 and y=1023, so the column stays filled for
            // heights up to 2047 pixels.
            GUI.Box(new Rect(0, 0, 1024, 1024), mainObject.fon, GUIStyle.none);
            GUI.Box(new Rect(0, 1023, 1024, 1024), mainObject.fon, GUIStyle.none);
            GUI.EndGroup();
        }
        //------------------------------
        myStyle.richText = true;
        // The header group is 56 pixels tall and clips the 1024x1024 backgrounds to that band. The
        // second box at x=1023 extends the fill to 2047 pixels wide.
        GUI.BeginGroup(new Rect(0, 0, Screen.width, 56));
        GUI.Box(new Rect(0, 0, 1024, 1024), mainObject.fon, GUIStyle.none);
        GUI.Box(new Rect(1023, 0, 1024, 1024), mainObject.fon, GUIStyle.none);
        GUI.EndGroup();
        // The footer band begins at x=188 and spans the rest of the width, so the left column
        // keeps its own look.
        GUI.BeginGroup(new Rect(188, Screen.height -56, Screen.width - 188, 56));
        GUI.Box(new Rect(0, 0, 1024, 1024), mainObject.fon, GUIStyle.none);
        GUI.Box(new Rect(1023, 0, 1024, 1024), mainObject.fon, GUIStyle.none);
        GUI.EndGroup();

        // _Ofset reserves the 52 pixels used by the exit button at Screen.width-52, so the logo
        // boxes are placed left of it. Both branches below set the same offset and draw the same
        // button.
        var _Ofset = 0;
        if (!mainObject.is_webgl) {
            _Ofset = 52;
            // A click only sets window_YesNo_exit_enebled. The confirmation window itself is
            // opened further down through SetWindow_YesNo_exit.
            if (GUI.Button (new Rect (Screen.width - 52, 4, 48, 48), new GUIContent ("", "Выход из программы."), mainObject.myStyle_clouse))
                window_YesNo_exit_enebled = true;
        } else {
            _Ofset = 52;
            if (GUI.Button (new Rect (Screen.width - 52, 4, 48, 48), new GUIContent ("", "Выход из программы."), mainObject.myStyle_clouse))
                window_YesNo_exit_enebled = true;
            
        }
        // Width 1280 without a company name: the first box spans 952 to 1078, the second 1082 to
        // 1228, and the exit button 1228 to 1276.
        if (mainObject.company_name != string.Empty) GUI.Box (new Rect (Screen.width - 276 - _Ofset, 14, 270, 30), "<size=30>" + mainObject.company_name + "</size>", mainObject.myStyle_logo1);
        else {
            GUI.Box (new Rect (Screen.width - 276 - _Ofset, 14, 126, 30), "<size=30>" + mainObject.help_list [180] + "</size>", mainObject.myStyle_logo1);
            GUI.Box (new Rect (Screen.width - 146 - _Ofset, 14, 146, 30), "<size=30>" + mainObject.help_list [181] + "</size>", mainObject.myStyle_logo2);
            GUI.Label (new Rect (Screen.width - 264 - _Ofset, 38, 220, 16), "<size=15><color=grey>сайт разработчика www.tileplanner.example</color></size>", myStyle);
            
        }
        // Two skins are assigned in a row. Only guiSkin2 is in effect for the controls that follow
        // in this pass.
        GUI.skin = guiSkin;
        GUI.skin = guiSkin2;
        //Undo redo

        if (mainObject.UNDO.length >= 1) {
            // current_UNDO indexes the UNDO stack. Undo is offered only above index 0 and redo
            // only below the last index. For a length of 3 and index 1 both show; undo moves to 0
            // and reloads that state.
            GUI.BeginGroup (new Rect (119, 4, 120, 48));
            // Because && short-circuits, GUI.Button is not called at all at index 0, so the undo
            // button disappears instead of being disabled.
            if (mainObject.UNDO.length != 0 && mainObject.current_UNDO != 0 && GUI.Button (new Rect (0, 0, 48, 48), new GUIContent ("", mainObject.help_list [68]), mainObject.myStyle_3Dundo)) {
                if (mainObject.current_UNDO != 0)
                    mainObject.current_UNDO = mainObject.current_UNDO - 1;
                // load_Undo starts only while is_load_Undo is false. A click during a running load
                // still moves the index but starts no second load.
                if (!is_load_Undo) StartCoroutine (load_Undo ());
                // _time1 and _time2 are zeroed the same way after undo, redo, save and the
                // clear-all action.
                _time1 = 0;
                _time2 = 0;
            }       
            // Redo mirrors undo: it steps current_UNDO up by one and reloads, and the button is
            // hidden once the index reaches UNDO.length-1.
            if (mainObject.current_UNDO < mainObject.UNDO.length - 1 && GUI.Button (new Rect (48 + 7, 0, 48, 48), new GUIContent ("", mainObject.help_list [69]), mainObject.myStyle_3Dredo)) {
                if (mainObject.current_UNDO < mainObject.UNDO.length - 1)
                    mainObject.current_UNDO = mainObject.current_UNDO + 1;
                if (!is_load_Undo) StartCoroutine (load_Undo ());
                _time1 = 0;
                _time2 = 0;
            }
            GUI.EndGroup ();
        }
        ////--------------------------------------------------------------
        // отчет сообщение регистрация
        if (mainObject.gl_MSG != string.Empty || mainObject._MSG != string.Empty) window6 = GUI.Window (6, new Rect (Screen.width / 2 - 200, Screen.height / 2 - 150, 350, 140), SetWindow_message, "");
        //--------------------------------------------------------------
        // аккаунт
          if (mainObject.id_account != string.Empty) {
            // The account login and project name are shown only when id_account is set. Otherwise
            // only the project name is printed.
            GUI.Label(new Rect( 280, 3, 220, 24), "<size=24><color=grey>"+mainObject.login_account+"</color></size>", myStyle);
            GUI.Label(new Rect( 280, 22, 220, 24), "<size=24><color=black>"+mainObject._ProjectName+"</color></size>", myStyle);
             // The empty branch means the save button appears only while is_change_project is
             // true.
             if (mainObject.is_change_project == false){}
            else {
            if (GUI.Button(new Rect(245, 14, 32, 32), new GUIContent("", "Сохранить проект"), mainObject.myStyle_save)) {
                // StartCoroutine runs each coroutine up to its first yield right away, so
                // save_Undo begins before _data is cleared and preporation_From_UNDO(true) runs.
                // Resetting is_change_project hides the button until the next change.
                StartCoroutine(mainObject.statistic("2"));
                StartCoroutine(save_Undo());
                mainObject._data = string.Empty;
                mainObject.preporation_From_UNDO(true);
                mainObject.is_change_project = false;
                _time1 = 0;
                _time2 = 0;
            }}
        } 
          else   GUI.Label(new Rect( 280, 22, 220, 24), "<size=24><color=black>"+mainObject._ProjectName+"</color></size>", myStyle);
// удалить все стены --------------------
        if (mainObject.is_Tile){
        // Shown only when is_Tile is set. The action also clears the UNDO stack, so there is
        // nothing to roll back to afterwards.
        if (GUI.Button(new Rect(Screen.width - 54, 62, 48, 48), new GUIContent("", "Очистить все стены\nбез возможности отката"), mainObject.myStyle_clear)) {
            // The child count is read once. delete_child_wall is started for each direct child of
            // room named "_wall" or "pol".
            var leng = room.transform.childCount;
            for (var i = 0; i < leng; i++){
            if ((room.transform.GetChild(i).gameObject).name == "_wall" || (room.transform.GetChild(i).gameObject).name == "pol")
            StartCoroutine(delete_child_wall(room.transform.GetChild(i).gameObject));
            }
            // Each korob-tagged object is searched two levels down. zone_tile objects are detached
            // to the scene root and kept, and everything else is destroyed.
            foreach ( GameObject g in GameObject.FindGameObjectsWithTag("korob")) {
                foreach (Transform child in g.transform) {
                    // Detaching takes effect at once and shifts sibling indices, so counting down
                    // from the last child keeps every index that is still to be visited valid.
                    for (var j = child.childCount - 1; j >= 0; j--) {
                        Transform child1 = child.GetChild(j);
                        if (child1.gameObject.name == "zone_tile") {
                            child1.parent = null;
                        } else {
                            Destroy(child1.gameObject);
                        }                        
                    }
                }
            }
            // The menu lists, UNDO and Zone_list are emptied. mouseTexture and plitka are cleared
            // and active_plitka is set to -1, which also removes the cursor preview and the scheme
            // buttons on later passes.
            mainObject.list_texture_menu_item_active.Clear();            
            mainObject.ListUseCombe.Clear();            
            mainObject.ListUseTile.Clear();            
            mainObject.UNDO.Clear();            
            Zone_list.Clear();
            _core.clear_tex_name_menu();           
            mouseTexture = null;
            plitka = null; // сброс плитки тек выбранной находящейся в настоящее время в руке
            active_plitka = -1;
            need_save_Undo = true;
            _time1 = 0;
            _time2 = 0;
            // The tile context menu is closed too, so the label cleanup further down runs on the
            // next pass if a label was shown.
            window_menu_tile = false;
            }
        }
        if (window_preview_enebled&&mainObject.num_preview!=""){
            // num_preview is parsed again on every pass, and int.Parse throws on non-numeric text.
            // The window opens only for an index below list_preview.length and is sized to the
            // preview texture.
            num_preview = int.Parse(mainObject.num_preview);
                if (num_preview < mainObject.list_preview.length) {
                    cur_preview = (Texture)mainObject.list_preview[num_preview];
                    window16 = GUI.Window(16, new Rect( 190, 58, cur_preview.width, cur_preview.height), SetWindow_preview, "preview");
                }
        }
          // The light window covers the left column from y=59 to the bottom, at the same 188-pixel
          // width as the item column.
          if(window_light_enebled)  
                    window_light = GUI.Window(16, new Rect( 0, 59, 188, Screen.height-59), SetWindow_light, "light");
     if (mainObject.is_debug) window16 = GUI.Window( 16, new Rect( Screen.width-350 ,56+100, 350, 340), SetWindow_debug, "debug");
        if (mainObject.is_email) window16 = GUI.Window( 16, new Rect( Screen.width-350 ,56, 350, 340), SetWindow_email, ""); 
        // информ меню -------------------------

      if (window_enebled1 == true) window1 = GUI.Window(66, new Rect(2, 59, Screen.width-2, Screen.height-59), SetWindow, "Информ меню");
        // This is the seam colour picker, opened by the swatch button in the footer group.
        if (window_RGB_enebled) window11 = GUI.Window(11, new Rect(188+1, Screen.height - 357, 400, 300), SetWindow_RGB, "Выбор RGB");
        // Active help needs both the global flag on mainObject and the local one.
        if (mainObject.window_help_enebled)
            if (window_help_enebled == true) window13 = GUI.Window(13, new Rect(188 + 1, 57, 350, 350), SetWindow_ActiveHelp, "Active Help");
        // каркас слева --------------
        if (GUI.Button(new Rect( 4, 4, 48, 48), new GUIContent("", "Меню. Работа с проектом. Аккаунт."), mainObject.myStyle_menu)) {
            // The menu, settings and info buttons act as exclusive toggles. Clicking an open one
            // closes it, and opening one closes the other two.
            if (is_window_Main_menu == true) is_window_Main_menu = false; else {
                is_window_Main_menu = true;
                is_window_settings = false;
                window_enebled1 = false;
            }
        }
        //закрыть приложение       
        if (window_YesNo_exit_enebled) window5 = GUI.Window( 1, new Rect( Screen.width / 2 - 200, Screen.height / 2 - 150, 350, 140), SetWindow_YesNo_exit, "OXI - NOI");

        if (GUI.Button(new Rect( 65 , 4, 48, 48), new GUIContent("", "Установки параметров."), mainObject.myStyle_settings)) {
            if (is_window_settings == true) is_window_settings = false; else {
                is_window_Main_menu = false;
                is_window_settings = true;
                window_enebled1 = false;
            }
        }
        // The small 22-pixel button sits between the menu and settings buttons and toggles the
        // info window (window_enebled1) in the same exclusive way.
        if (GUI.Button(new Rect(47, 32, 22, 22), new GUIContent("", mainObject.help_list[21]), mainObject.myStyle_q)) {
            if (window_enebled1 == true) window_enebled1 = false; else {
                is_window_Main_menu = false;
                is_window_settings = false;
                window_enebled1 = true;
            }
        }
         // главное меню ----------------------------------------
        if (is_window_Main_menu)window_Main_menu = GUI.Window( 33, new Rect( Screen.width / 2 - 170, 57, 350, 350), SetWindow_main_menu, "Главное меню");
       // настройки
        if (is_window_settings)window_settings = GUI.Window( 34, new Rect( Screen.width / 2 - 170, 57, 350, 350), SetWindow_settings, "Настройки");
       // калькулятор
        if (is_window_Calc) window_Calc = GUI.Window( 32, new Rect( Screen.width / 2 - 170, 57, 350, 350), SetWindow_Calc, "Калькулятор");

       // мои проекты
        if (is_window_MyProject) window_MyProject = GUI.Window( 32, new Rect( Screen.width / 2 - 170, 57, 350, 350), SetWindow_MyProject, "Мои проекты");
// мои отчеты
         if (window_report_enebled) window_report = GUI.Window( 20, new Rect( Screen.width / 2 - 170, 57, 350, 350), SetWindow_MyReport, "Список сформированных отчетов");
           // окно регистрации
        if (is_window_create_account) window20 = GUI.Window( 31, new Rect( Screen.width / 2 - 170, 57, 350, 350), SetWindow_create_account, "Регистрация");
// вкладка дизайн		
		GUI.BeginGroup(new Rect((Screen.width - 188) / 2 + 21, 4, 300, 48));       
         // планировка
            if (GUI.Button(new Rect(0, 0, 170, 48), new GUIContent("", mainObject.help_list[72]), mainObject.myStyle_button_big_170x48_blue))
                    if (!mainObject.is_load_texture&&mainObject.is_get_MySQL){
                           // The plan button works only when texture loading is done and
                           // is_get_MySQL is set. For UNDO.length 5 and current_UNDO 2, _b goes 4
                           // then 3, popping two entries and leaving the current state on top.
                           var _b =  mainObject.UNDO.length-1;
                            for (;_b>mainObject.current_UNDO;_b--) mainObject.UNDO.Pop();
                            // Unused assets are released, is_plan is set and any pending message
                            // is cleared before the "2D" scene replaces this one.
                            Resources.UnloadUnusedAssets();
                        mainObject.is_plan = true;
                        mainObject.gl_MSG = string.Empty;
                        Application.LoadLevel("2D");
                    } else mainObject.gl_MSG = "Дождитесь окончания загрузки текстур!";            
            
        // If the conditions fail, gl_MSG asks the user to wait for textures. The message window at
        // the top of this method then shows it.
        GUI.Label(new Rect(18+12, 13, 170, 48), "<size=20><color=white>"+"Планировка"+"</color></size>",myStyle); 

            // The short estimate is built before the calculator flag is set. The calculator window
            // was already handled earlier in this pass, so it appears from the next OnGUI call.
            if (mainObject.is_Tile&&(GUI.Button(new Rect(165, 16, 32, 32), new GUIContent("", "Калькуляция комнаты"), mainObject.myStyle_ok))) { // смета
_report.create_smeta_short();
                 is_window_Calc = true;
            }
            
        GUI.Label(new Rect(18+12, 13, 170, 48), "<size=20><color=white>"+"Планировка"+"</color></size>",myStyle); 
        GUI.EndGroup();

	// The estimate window covers the work area right of x=191 and below the header.
	if (window_smeta_enebled) window1 = GUI.Window(1, new Rect( 191, 59, Screen.width-191, Screen.height-59), SetWindow_smeta, "Смета");
    // The estimate parameters window is anchored to the top-right corner below the header.
    if (window_par_smeta_enebled) window14 = GUI.Window( 14, new Rect( Screen.width - 350, 56, 350, 350), SetWindow_par_smeta, "Смета параметры");       

        // левый столбик ----------
        window2 = GUI.Window(2, new Rect(0, 57, 188, Screen.height-57), SetWindow_item, mainObject._progress+mainObject.active_collection);
        // The collection chooser is drawn after the item column and over the same 188-pixel strip.
        if (window_collection_enebled) window12 = GUI.Window(1, new Rect( 0, 57, 188, Screen.height-59), SetWindow_collection, "Выбор коллекции");    

        // активно левое ------------------------------------------------
        if (window_menu_zone)  window17 = GUI.Window(3, new Rect(WindowX - 1 , WindowY - 17, 242, 104), SetWindow_menu_zone, "");
      
        // The zone, wall, move and tile context menus are all placed from WindowX/WindowY. The
        // move and tile menus sit 17 pixels higher than the other two.
        if (window_menu_wall)  window3 = GUI.Window(3, new Rect(WindowX - 1 , WindowY - 17, 242, 104), SetWindow_menu_wall, "");

        if (window_menu_move)  window4 = GUI.Window(4, new Rect(WindowX - 1 , WindowY - 34, 242, 104), SetWindow_menu_move, "");

        if (window_menu_tile)  window5 = GUI.Window(5, new Rect(WindowX - 1 , WindowY - 34, 242, 104), SetWindow_menu_tile, "");
        // When the tile menu is closed and a label is still flagged, delete_label runs once and
        // the flag is cleared so it does not repeat.
        if (!window_menu_tile && is_label) {
            is_label = false;        
            delete_label();
        }
        // вывести имя даблкликнутой плитки
        if ((objectHit != null) && (objectHit.name == "plitka(Clone)") && (mouseTexture == null) && (mainObject.is_show_name_tile)) {
            // The name of the hit tile's main texture is passed to _pp.toArray with "*", and item
            // 3 is parsed as the index into ListUseTile. A texture name without a numeric item
            // there makes int.Parse throw.
            UnityScript.Lang.Array u = new UnityScript.Lang.Array();
            u.Clear();
            u = _pp.toArray(objectHit.gameObject.GetComponent<Renderer>().material.mainTexture.name, "*");
            TileInMenuData _l1 = (TileInMenuData)mainObject.ListUseTile[int.Parse((string)u[3])];
            // Setting GUI.tooltip directly makes the tile name also feed the tooltip handling
            // below, in addition to the two labels in the footer.
            GUI.tooltip = _l1._iUser.name + "\n" + _l1._iUser.manufacturer + " / " + _l1._iUser.collection;
            GUI.Label(new Rect(350, Screen.height - 52, 120, 20), "<size=14><color=black>" + _l1._iUser.name + "</color></size>", myStyle);
            GUI.Label(new Rect(350, Screen.height - 32, 120, 20), "<size=14><color=black>" + _l1._iUser.manufacturer + " / " + _l1._iUser.collection + "</color></size>", myStyle);
        }




	
        //-------------  вывести схемы укладки ----------------------

        is_2plus_but = false;
        // Scheme buttons are drawn only while a tile is in hand. is_2plus_but was reset just above
        // and is set again only in the single-tile pass.
        if (mouseTexture != null){
            var _next = 0;
            // Outside 2+ mode, the single-tile schemes (use_case 1) of active_plitka_tip are
            // listed down from y=100. A two-tile scheme only marks is_2plus_but, but still
            // advances _next, so for kinds 1, 2, 1 the buttons land at y=100 and y=200.
            if (!is_2plus){
            GUI.Label(new Rect(191+1, 60 + _next, 48, 48), "<size=12><color=black> Схемы\nукладки</color></size>", myStyle);
            _next = _next + 40;

            foreach(var _mc in mainObject._Menu_Combe) {
                if (_mc.tip == active_plitka_tip) {
                    if (_mc.use_case == 1) {
                        // A coloured box behind a button marks the scheme that is currently
                        // active.
                        if (_mc.num_Combe == active_num_Combe) GUI.Box(new Rect(191 + 1, 60 + _next, 48, 48), rgb_155_220_235, GUIStyle.none);
                        if (GUI.Button(new Rect(191 + 1, 60 + _next, 48, 48), new GUIContent("", mainObject.help_list[_mc.comment]), _mc.button)) caseCombe(_mc.num_Combe);
                    } else if (_mc.use_case == 2) is_2plus_but = true;
                    _next = _next + 50;
                }
            }
                        }
            // With two textures picked, the two-tile schemes stack upward from Screen.height-110,
            // 50 pixels apart. Choosing one leaves 2+ mode and applies it through caseCombe.
            _next = 0;
            if (texture_for_combe.length == 2) {
            foreach(var _mc in mainObject._Menu_Combe) {
                if (_mc.tip == active_plitka_tip) if (_mc.use_case == 2) {
                    if (_mc.num_Combe == active_num_Combe) GUI.Box(new Rect(192, Screen.height - 110 - _next, 48, 48), rgb_155_220_235, GUIStyle.none);
                    if (GUI.Button(new Rect(192, Screen.height - 110  - _next, 48, 48), new GUIContent("", mainObject.help_list[_mc.comment]), _mc.button)) {
                        is_2plus = false;
                        caseCombe(_mc.num_Combe);
                    }
                    _next = _next + 50;
                }
            }
        } else {
            // Without two textures, the 2+ button appears only if the single-tile pass found a
            // two-tile scheme. While is_2plus is already true that pass is skipped, so the button
            // stays hidden.
            if (is_2plus_but) {
                if (GUI.Button(new Rect(192, Screen.height - 110, 48, 48), new GUIContent("<size=22>2+</size>", "Нажмите кнопку «2+», выберите еще одну плитку, затем одну из предложенных укладок."), mainObject.myStyle_button_small_32x32)) is_2plus = true;
            }
                // Hovering over the 2+ spot shows the two-tile schemes greyed out, starting 50
                // pixels above it. Their buttons only carry an explanatory tooltip and do nothing
                // when clicked.
                if ((new Rect(192 , Screen.height - 110, 48, 48)).Contains(m)){
                            _next = _next + 50;
                        if (texture_for_combe.length < 2)
                        {

                            GUI.color = Color.grey;
                            foreach(var _mc in mainObject._Menu_Combe) {
                            if (_mc.tip == active_plitka_tip) if (_mc.use_case == 2) {
                                if (_mc.num_Combe == active_num_Combe) GUI.Box(new Rect(192, Screen.height - 110 - _next, 48, 48), rgb_155_220_235, GUIStyle.none);
                                if (GUI.Button(new Rect(192, Screen.height - 110  - _next, 48, 48), new GUIContent("", "Для выбора этой укладки, нажмите кнопку «2+», выберите еще одну плитку, затем укладку."), _mc.button)) {}
                                _next = _next + 50;
                            }
                        }

                            // The tint is set back to white so the grey does not carry over to the
                            // controls drawn after it.
                            GUI.color = Color.white;
                        }
                }
            }
        }
        // освещение, тип укладки, цвет шва
        GUI.BeginGroup(new Rect(195, Screen.height - 52, 248, 48));
            // The light button only sets the flag, and the light window is drawn on the next pass.
            if (GUI.Button(new Rect(0, 0, 48, 48), new GUIContent("", "Настройка освещения, отражения, режима визуализации."), mainObject.myStyle_light)) window_light_enebled = true;
            // горизонтально вертикально
            if (GUI.Button(new Rect(52, 0, 48, 48), new GUIContent("", mainObject.help_list[2]), mainObject.myStyle_3Dtip_ukladki)) {
                // Toggling the laying direction sets _core.s_u to 1 for vertical and 0 for
                // horizontal, reapplies the active scheme, swaps the button style to match, and
                // drops the tile in hand.
                if (mainObject.tip_ukladki == "горизонтальная укладка") {
                    _core.s_u = 1;
                    caseCombe(active_num_Combe);
                    mainObject.tip_ukladki = "вертикальная укладка";
                    mainObject.myStyle_3Dtip_ukladki = mainObject.myStyle_3Dtip_ukladki_V;
                    plitka = null;
                } else {
                    mainObject.tip_ukladki = "горизонтальная укладка";
                    _core.s_u = 0;
                    caseCombe(active_num_Combe);
                    mainObject.myStyle_3Dtip_ukladki = mainObject.myStyle_3Dtip_ukladki_G;
                    plitka = null;
                }
            }
            // цвет шва
            GUI.Box(new Rect(104, 0, 48, 48), mainObject.SHOV_Texture, GUIStyle.none);
            // is_SetWindow_RGB is cleared before the picker window is enabled.
            if (GUI.Button(new Rect(104, 0, 48, 48), new GUIContent(mainObject.button_color_shov, mainObject.help_list[79]), GUIStyle.none)) {
                is_SetWindow_RGB = false;
                window_RGB_enebled = true;
            }
        GUI.EndGroup();
        // навигация камеры
        if (mainObject.is_lepestki && !mainObject.is_create_screenshot) {
            // The navigation pad is 156x156 and sits right, just above the footer. It is hidden
            // while is_create_screenshot is set.
            GUI.BeginGroup(new Rect(Screen.width - 156 - 6, Screen.height - 156 - 61, 156, 156));
            // An orthographic camera is panned through move_2 with a direction string. A
            // perspective camera orbits center_Room in steps of 15 degrees instead.
            if (camera_orthographic) {
                if (GUI.Button(new Rect(108, 54, 48, 48), "", mainObject.myStyle_nav_right)) move_2("right");
                if (GUI.Button(new Rect(0, 54, 48, 48), "", mainObject.myStyle_nav_left)) move_2("left");
                if (GUI.Button(new Rect(54, 108, 48, 48), "", mainObject.myStyle_nav_dovn)) move_2("down");
                if (GUI.Button(new Rect(54, 0, 48, 48), "", mainObject.myStyle_nav_up)) move_2("up");
                if (GUI.Button(new Rect(54, 54, 48, 48), new GUIContent("", mainObject.help_list[18]), mainObject.myStyle_nav_cetter)) move_2("center");
            } else {
                if (GUI.Button(new Rect(108, 54, 48, 48), "", mainObject.myStyle_nav_right)) {
                    // Orbiting about world up can leave roll, so the z Euler angle is forced to 0
                    // before view_wall updates the walls.
                    transform.RotateAround(mainObject.center_Room, new Vector3(0, 1f, 0), 15f);
                    var _angles = transform.eulerAngles;
                    _angles.z = 0;
                    transform.eulerAngles = _angles;
                    view_wall();
                }
                if (GUI.Button(new Rect(0, 54, 48, 48), "", mainObject.myStyle_nav_left)) {
                    transform.RotateAround(mainObject.center_Room, new Vector3(0, -1f, 0), 15f);
                    var _angles = transform.eulerAngles;
                    _angles.z = 0;
                    transform.eulerAngles = _angles;
                    view_wall();
                }
                if (GUI.Button(new Rect(54, 108, 48, 48), "", mainObject.myStyle_nav_dovn)) {
                    // localEulerAngles.x runs from 0 to 360, so the range 300 to 360 means a tilt
                    // of -60 to 0. The test runs before the turn, so one more 15-degree step is
                    // allowed from a limit, for example from 75.
                    var _ax = transform.localEulerAngles.x;
                    if ((_ax >= 0 && _ax <= 75f) || (_ax >= 300 && _ax <= 360f)) {
                        transform.RotateAround(mainObject.center_Room, Vector3.Cross(transform.forward, new Vector3(0, 1f, 0)).normalized, -15f);
                        var _angles = transform.eulerAngles;
                        _angles.z = 0;
                        transform.eulerAngles = _angles;
                        view_wall();
                    }
                }
                if (GUI.Button(new Rect(54, 0, 48, 48), "", mainObject.myStyle_nav_up)) {
                    var _ax = transform.localEulerAngles.x;
                    // The upward limits are wider than the downward ones: 0 to 90, or 315 to 360.
                    if ((_ax >= 0 && _ax <= 90f) || (_ax >= 315f && _ax <= 360f)) {
                        transform.RotateAround(mainObject.center_Room, Vector3.Cross(transform.forward, new Vector3(0, 1f, 0)).normalized, 15f);
                        var _angles = transform.eulerAngles;
                        _angles.z = 0;
                        transform.eulerAngles = _angles;
                        view_wall();
                    }
                }
                if (GUI.Button(new Rect(54, 54, 48, 48), new GUIContent("", mainObject.help_list[18]), mainObject.myStyle_nav_cetter)) {
                    // The Camera sits on this same GameObject, so both assignments move one
                    // transform and y=1.35 is overwritten. With H_Room 270 the final y is 1.55,
                    // and z is room_minZ-2.
                    transform.rotation = Quaternion.Euler(0, 0, 0);
                    var _pos = transform.position;
                    _pos.x = room_minX + (room_maxX - room_minX) / 2f;
                    _pos.y = 1.35f;
                    _pos.z = room_minZ + (room_maxZ - room_minZ) / 2f;
                    transform.position = _pos;
                    transform.rotation = Quaternion.Euler(0, 0, 0);
                    var _camPos = GetComponent<Camera>().transform.position;
                    _camPos.y = mainObject.H_Room / 2f / 100f + 0.2f;
                    _camPos.z = room_minZ - 2f;
                    GetComponent<Camera>().transform.position = _camPos;
                    // After the reset, active models, the hit object and the active zone are
                    // cleared, then view_wall refreshes the walls.
                    clear_active_models();
                    StartCoroutine(clear_active_objectHit());
                    not_active_zone();
                    view_wall();
                }
            }
            GUI.EndGroup();
        }
        // This footer group is the rightmost 335 pixels and holds the screenshot, model and box
        // toggles.
        GUI.BeginGroup(new Rect(Screen.width -335, Screen.height - 56, 335, 56));
            // снимок экрана
            if (GUI.Button(new Rect(283, 4, 48, 48), new GUIContent("", "Снимок экрана. Папка SC."), mainObject.myStyle_screenshot)) {
                // is_create_screenshot is set first, so the navigation pad is not drawn on the
                // passes that follow. The file name comes from Time.realtimeSinceStartup.
                mainObject.is_create_screenshot = true;
                var path = mainObject.path_service + "smeta/";
                var _r = Time.realtimeSinceStartup;
                var namescreen = _r.ToString ();
                float _x = 200;
                float _w = Screen.width - 200;
                if (mainObject.is_webgl) {
                    // On WebGL the captured rect starts at x=200 with width Screen.width-400. At
                    // 1280x800 that is 880 by 660 from y=60, saved through save_sceenshotWWW and
                    // then shown from url_base.
                    StartCoroutine (mainObject.save_sceenshotWWW (path, new Rect (_x, 60, _w - _x, Screen.height - 120 - 20), "SC_" + namescreen + ".png"));
                    StartCoroutine(mainObject.show_sceenshot(1f, mainObject.url_base + mainObject.path_service + "smeta/" + "SC_" + namescreen + ".png"));
                } else {
                    // On desktop the folder under the user's Desktop SC directory is created if
                    // missing. The capture uses a supersize of 4, so the file is four times the
                    // screen resolution.
                    if (!System.IO.Directory.Exists("C:/Users/"+mainObject.wi_username+"/Desktop/SC/"+mainObject._ProjectName+"/")) System.IO.Directory.CreateDirectory("C:/Users/"+mainObject.wi_username+"/Desktop/SC/"+mainObject._ProjectName+"/");
                    if (System.IO.Directory.Exists("C:/Users/"+mainObject.wi_username+"/Desktop/SC/"+mainObject._ProjectName+"/")) {
                        Application.CaptureScreenshot("C:/Users/"+mainObject.wi_username+"/Desktop/SC/"+mainObject._ProjectName+"/"+namescreen+mainObject._ProjectName+"_Screenshot.png", 4);
                        StartCoroutine(mainObject.messege (1, "Скриншот сохранен\n" + "C:/Users/"+mainObject.wi_username+"/Desktop/SC/"+mainObject._ProjectName+"/"+"\n"+namescreen+mainObject._ProjectName+"_Screenshot.png"));
                    } else mainObject.gl_MSG = "Создайте на рабочем столе папку SC,\nдля сохранения скриншотов!";
                }
            }
            // модели вкл выкл
            if (mainObject.active_model_room.length > 0) {
                // Model toggling needs a non-empty active_model_room and an object named "model".
                // Every model-tagged object must have a Renderer and a Collider, or GetComponent
                // yields null and the loop throws.
                if (is_screen_model) {
                    if (GUI.Button(new Rect(227, 4, 48, 48), new GUIContent("", "Скрыть модели"), mainObject.myStyle_show_mebel)) {
                        is_screen_model = false;
                        if (GameObject.Find("model") != null) {
                            list = GameObject.FindGameObjectsWithTag("model");
                            clear_active_models();
                            foreach (var _m in list) {
                                    _m.gameObject.GetComponent<Renderer>().enabled = false;
                                    _m.gameObject.GetComponent<Collider>().enabled = false;
                            }
                        }
                    }
                } else {
                    if (GUI.Button(new Rect(227, 4, 48, 48), new GUIContent("", "Показать модели"), mainObject.myStyle_noshow_mebel)) {
                        is_screen_model = true;
                            if (GameObject.Find("model") != null) {
                                list = GameObject.FindGameObjectsWithTag("model");
                                foreach (var _m in list) {
                                    _m.gameObject.GetComponent<Renderer>().enabled = true;
                                    _m.gameObject.GetComponent<Collider>().enabled = true;
                                }
                            }
                    }
                }
            }
            // короба вкл выкл
            if (mainObject.active_korob_room.length >= 3) {
                // Hiding stores the korob-tagged objects in list_korob. Showing reuses that list
                // because FindGameObjectsWithTag does not return inactive objects.
                if (is_screen_korob) {
                    if (GUI.Button(new Rect(175, 4, 48, 48), new GUIContent("", "Скрыть короба"), mainObject.myStyle_show_korob)) {
                        is_screen_korob = false;
                            if (GameObject.Find("_korob") != null) {
                                list_korob = GameObject.FindGameObjectsWithTag("korob");
                                foreach (GameObject _k in list_korob) _k.SetActive(false);
                            }
                    }
                } else {
                    if (GUI.Button(new Rect(175, 4, 48, 48), new GUIContent("", "Показать короба"), mainObject.myStyle_noshow_korob)) {
                        is_screen_korob = true;
                            foreach (GameObject _k in list_korob) _k.SetActive(true);
                    }
                }
            }
			// The tint is reset before the footer group closes.
			GUI.color = Color.white;
        GUI.EndGroup(); // конец группы деталей   


        // A red hint appears when a tile is in hand and nothing is hovered. In 2+ mode with fewer
        // than two textures, a prompt asks for the second tile instead.
        if (mainObject.help || GUI.tooltip == mainObject.help_list[7]) {
myStyle.richText = true;
            if ((mouseTexture != null) && (GUI.tooltip == string.Empty) && (!is_2plus)) GUI.Label(new Rect(330, 60, 300, 30), "<size=20><color=red>" + mainObject.help_list[85] + "</color></size>", myStyle);
            else if ((is_2plus) && (texture_for_combe.length < 2)) GUI.Label(new Rect(330, Screen.height / 2f, 300, 30), "<size=24><color=red>Выберите вторую плитку</color></size>", myStyle);
        }
        // создать подсказки в выделенной области
        var _str0 = string.Empty;
        var _mp2 = new Vector2();
        // Only whitelisted tooltips use the first, fixed-size tip style. Any other tooltip is
        // blanked here and handled by the new-design branch.
        var ac = GUI.tooltip;
        if ((ac == "Меню. Работа с проектом. Аккаунт.") ||
            (ac == "Снимок экрана. Папка SC.") ||
            (ac == mainObject.help_list[21]) ||
            (ac == mainObject.help_list[72]) ||
            (ac == mainObject.help_list[73]) ||
            (ac == mainObject.help_list[74]) ||
            (ac == mainObject.help_list[70]) ||
            (ac == mainObject.help_list[18]) ||
            (ac == mainObject.help_list[8]) ||
            (ac == mainObject.help_list[83]) ||
            (ac == mainObject.help_list[79]) ||
            (ac == mainObject.help_list[2]) ||
            (ac == "Очистить все стены\nбез возможности отката") ||
            (ac == mainObject.help_list[68]) ||
            (ac == mainObject.help_list[69]) ||
            (ac == "Выход из программы.") ||
            (ac == "Установки параметров.") ||
            (ac == "Сохранить проект") ||
            (ac == "Настройка освещения, отражения, режима визуализации.") ||
            (ac == mainObject.help_list[84])){}
        else ac = string.Empty;
        // Input.mousePosition is flipped into GUI coordinates and the tip goes 25 pixels below the
        // pointer. Width is characters times fontSize times 0.45, at least 100, so 20 characters
        // at size 14 give 126 by 42.
        if ((ac != string.Empty)&&(ac != null)&&(mainObject.help)) {
            var _wx = Input.mousePosition.x;
            var _wy = Screen.height - Input.mousePosition.y + 25;

            var ttssize = toolTipStyle.fontSize;
            var wdh = ac.Length * ttssize * 0.45f;
            if (wdh < 100) wdh = 100;
            var hgh = ttssize * 3;
            // Tips of the top-left buttons and of undo/redo are pinned at y=3, and some also get a
            // fixed x, so they sit beside their buttons.
            if (ac == mainObject.help_list[21]) {
                _wy = 3;
                _wx = 65;
            }
            if (ac == "Меню. Работа с проектом. Аккаунт.") {
                 _wy = 3;
                _wx = 50;                
            }
            if (ac == "Установки параметров.") {
                 _wy = 3;
                _wx = 100;                
            }
            if (ac == mainObject.help_list[68]) {
                _wy = 3;
                wdh = 110;
            }
            if (ac == mainObject.help_list[69])  _wy = 3;

            var titleBoxStyle = new Rect(_wx, _wy, wdh, hgh);
            // отображалка подсказок не должна выходить за экран
            if (!(titleBoxStyle.y + titleBoxStyle.height <= Screen.height)) titleBoxStyle.y = titleBoxStyle.y - 35 - titleBoxStyle.height;
            if (!(titleBoxStyle.x + titleBoxStyle.width <= Screen.width)) titleBoxStyle.x = titleBoxStyle.x - titleBoxStyle.width;   
            // timer1 counts passes while a tip is hovered, and the label appears from the 50th
            // pass on. timer2 is zeroed so the delay is not reset while it shows.
            timer1++;
            if (timer1 >= 50) {
                GUI.Label(titleBoxStyle, ac, toolTipStyle);
                timer2 = 0;
                timerFlag = true;
            }
        } else {    
            // In new-design mode, tooltip text is passed through _pp.checkText with 300 and
            // myStyle_tips, and then measured.
            if ((GUI.tooltip != string.Empty)&&(mainObject.help)&&(mainObject.is_new_designed)) {
            _str0 = _pp.checkText (GUI.tooltip, 300, mainObject.myStyle_tips);
            _mp2 = mainObject.myStyle_tips.CalcSize (new GUIContent (_str0));
            

                screenPoint = Input.mousePosition;

                // screenPoint uses bottom-left coordinates. x is kept at most Screen.width-340,
                // and y is kept between the tip height plus 56 and Screen.height-56, which keeps
                // the tip clear of the header and footer bands.
                if (!(screenPoint.x + 300 + 20 + 20 <= Screen.width))
                    screenPoint.x = Screen.width - 300 - 20 - 20;
                else
                    screenPoint.x = screenPoint.x + 20;
                if (!(screenPoint.y - _mp2.y >= 56))
                    screenPoint.y = _mp2.y + 56;
                else if (!(screenPoint.y <= Screen.height - 56))
                    screenPoint.y = Screen.height - 56;
                else
                    screenPoint.y = screenPoint.y - 20;

                // Screen.height minus y converts back to GUI coordinates. Unlike the str1 branch,
                // this label is drawn at once without the timer1 delay.
                var titleBoxStyle2 = new Rect(screenPoint.x - 0, Screen.height - screenPoint.y, _mp2.x + 20, _mp2.y + 20);

                GUI.Label(titleBoxStyle2, _str0, mainObject.myStyle_tips);
            } else if ((mainObject.help) && (mainObject.is_new_designed) && (str1 != string.Empty)) {
                // When no tooltip is active, str1 is shown the same way but only after the 50-pass
                // delay.
                _str0 = _pp.checkText (str1, 300, mainObject.myStyle_tips);
                _mp2 = mainObject.myStyle_tips.CalcSize (new GUIContent (_str0));
                screenPoint = Input.mousePosition;
                if (!(screenPoint.x + 300 + 20 + 20 <= Screen.width))
                    screenPoint.x = Screen.width - 300 - 20 - 20;
                if (!(screenPoint.y - _mp2.y >= 56))
                    screenPoint.y = _mp2.y + 56;
                else if (!(screenPoint.y <= Screen.height - 56))
                    screenPoint.y = Screen.height - 56;
                else
                    screenPoint.y = screenPoint.y - 20;
                timer1++;
                if (timer1 >= 50) {
                    GUI.Label(new Rect(screenPoint.x - 0, Screen.height - screenPoint.y, _mp2.x + 20, _mp2.y + 20), _str0, mainObject.myStyle_tips);
                    timer2 = 0;
                    timerFlag = true;
                }
            } else {
                // Once nothing is hovered for 5 passes, timer1 is reset if a tip had been shown,
                // so the next tip waits the full delay again.
                timer2++;
                if (timer2 >= 5) {
                    if (timerFlag) timer1 = 0;
                    timerFlag = false;
                }
            }
        }
        //--------------------
        // курсор над окнами и в рабочей зоне
        if (is_cursor_work_zone) {
            // Over any open window the system cursor stays visible. These tests rely on the window
            // rects returned earlier and on the flags that opened them.
            if ((mainObject.window_help_enebled)&&(window_help_enebled == true) && (window13.Contains(m))) Cursor.visible = true; else if ((window_enebled1 == true) && (window1.Contains(m))) Cursor.visible = true; else if ((window_par_smeta_enebled == true) && (window14.Contains(m))) Cursor.visible = true; else
            if (((mainObject.gl_MSG != string.Empty) || (mainObject._MSG != string.Empty)) && (window6.Contains(m))) Cursor.visible = true; else if ((mainObject.is_email == true) && (window16.Contains(m))) Cursor.visible = true; else if ((is_window_Main_menu == true) && (window_Main_menu.Contains(m))) Cursor.visible = true; else if ((is_window_settings == true) && (window_settings.Contains(m))) Cursor.visible = true; else if ((is_window_create_account == true) && (window20.Contains(m))) Cursor.visible = true; else if ((window_YesNo_exit_enebled == true) && (window5.Contains(m))) Cursor.visible = true; else {
                    // In the work area with a perspective camera, the system cursor is hidden and
                    // a rotate icon is drawn at m. Otherwise an offset icon is drawn when
                    // mouseCameraOffset is set, and if neither applies the normal cursor is shown.
                    if ((mouseCamera)&&(cursor_vid)&&(!GetComponent<Camera>().orthographic)) {
                        Cursor.visible = false;
                        GUI.Label(new Rect(m.x, m.y, 48, 48), mouseTextureRot);
                } else if ((mouseCameraOffset)&&(cursor_vid)) {
                        Cursor.visible = false;
                        GUI.Label(new Rect(m.x, m.y, 48, 48), mouseTextureOff);
                } else Cursor.visible = true;
            }
        } else Cursor.visible = true;    
    }
}
