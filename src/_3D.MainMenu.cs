/*
 * Draws three Unity immediate-mode GUI window bodies: a main menu for the project name, saving,
 * reports and account login or logout; a settings window with toggles and the SHOV slider; and a
 * context help window whose text depends on the current tool state. Each function runs on every
 * GUI event of its window and rebuilds its controls from fields on this class and on mainObject.
 * Widgets write their results straight back to those fields. The main menu and the settings window
 * share the on_window, _time1 and _time2 fields and the timer1, timer2 and timerFlag counters,
 * which delay when a tooltip appears. A mouse press outside the window closes it, unless the press
 * falls inside a small exempt square.
 */
using System;
using Boo.Lang;
using UnityEngine;

public partial class _3D : MonoBehaviour
{
    /// <summary>
    /// Main menu window body. The controls shown depend on whether id_account is empty. The
    /// function either returns early or ends by drawing a delayed tooltip.
    /// </summary>
    public virtual void SetWindow_main_menu(int myId)
    {
        mouseCamera = false;

        GUI.skin = guiSkin;
        myStyle.richText = true;
        // on_window is recomputed from scratch on every pass, so it is true only while
        // window_Main_menu contains m during this call. The close-on-click check below relies on
        // that.
        on_window = false;

        if (window_Main_menu.Contains(m))
        {
            on_window = true;
        }

        // A press inside the 48x48 square at (4,4) resets _time1 and _time2 and leaves the window
        // open. A press anywhere else that is also outside window_Main_menu sets
        // is_window_Main_menu to false.
        if (new Rect(4, 4, 48, 48).Contains(m))
        {
            if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
            {
                this._time1 = 0;
                this._time2 = 0;
            }
        }
        else
        {
            if (!on_window)
            {
                if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
                {
                    is_window_Main_menu = false;
                    this._time1 = 0;
                    this._time2 = 0;
                }
            }
        }


        // Immediate-mode GUI draws in call order, so the 350x350 background box must come first to
        // stay behind every later control.
        GUI.Box(new Rect((float) 0, (float) 0, (float) 350, (float) 350), string.Empty, mainObject.myStyle_window_350x350);

        // The close button sits at x = 350 - 36 = 314 and is 32 wide, which leaves a 4-pixel right
        // margin. Its second GUIContent argument is a tooltip, which feeds the tooltip block at
        // the end of the function.
        if (GUI.Button(new Rect((float) 350 - 36, (float) 4, (float) 32, (float) 32), new GUIContent(string.Empty, "закрыть"), mainObject.myStyle_clouse))
        {
            is_window_Main_menu = false;
            this._time1 = 0;
            this._time2 = 0;
            on_window = false;
        }

        if (GUI.Button(new Rect((float) 4 + 36, (float) 4, (float) 32, (float) 32), new GUIContent(string.Empty, mainObject.help_list[21]), mainObject.myStyle_q))
        {
            window_enebled1 = true;
            this._time1 = 0;
            this._time2 = 0;
        }
        // The update button appears only when the build is neither WebGL nor is_manufacturer and
        // version is lower than last_version. Its tooltip text embeds both version numbers and
        // last_version_date.
        if (!mainObject.is_webgl && !mainObject.is_manufacturer)
        {
            if (mainObject.version < mainObject.last_version)
            {
                if (GUI.Button(new Rect((float) 116, (float) 4, (float) 32, (float) 32), new GUIContent(string.Empty, "<size=15>Обновите программу. \nВаша версия-" + mainObject.version.ToString() + ".\nПоследняя версия- " + mainObject.last_version.ToString() + " от " + mainObject.last_version_date + "</size>"), mainObject.myStyle_update))
                {
                    if (mainObject.is_webgl)
                    {
                        Application.ExternalEval("window.open(\"" + mainObject.url_base + "doc/" + "\",\"_blank\")");
                    }
                    else
                    {
                        // Application.OpenURL hands the address to the operating system's default
                        // handler.
                        Application.OpenURL(mainObject.url_base + "update/");
                    }
                }
            }
        }

        GUI.Box(new Rect((float) 10, (float) 70, (float) 330, (float) 3), mainObject.line_1024x8, GUIStyle.none);

        //Имя Проекта
        GUI.Label(new Rect((float) 10, (float) 80, (float) 100, (float) 30), "<size=14><color=black>ПРОЕКТ</color></size>", this.myStyle);
        // TextField returns the edited string each pass and caps it at 50 characters. Assigning
        // the result back is what keeps the user's edits.
        mainObject._ProjectName = GUI.TextField(new Rect((float) 90, (float) 76, (float) 149, (float) 30), mainObject._ProjectName, 50, myStyle_rich);
        //привязка к аккаунту
        //Мои отчеты
        if (mainObject.id_account != string.Empty)
        {
            if (GUI.Button(new Rect((float) 90, (float) 113, (float) 149, (float) 20), new GUIContent("Мои отчеты", "Ранее созданные отчеты"), mainObject.myStyle_button_big_158x32_grey))
            {
                window_report_enebled = true;
                is_window_MyReport = true;
                // Opens the report window flags, starts the get_all_report coroutine with
                // login_account, and clears window_connection_enebled.
                StartCoroutine(mainObject.get_all_report(mainObject.login_account));
                window_connection_enebled = false;
            }
            GUI.Label(new Rect((float) 10, (float) 142, (float) 100, (float) 30), "<size=14><color=black>ЛОГИН</color></size>", this.myStyle);
            mainObject.other_login = GUI.TextField(new Rect((float) 90, (float) 140, (float) 149, (float) 30), mainObject.other_login, 50, myStyle_rich);

            // Save button at x = 220 + 6 + 20 = 246. StartCoroutine runs each coroutine up to its
            // first yield before returning. So the synchronous start of statistic("2") and
            // save_Undo runs before _data is cleared and preporation_From_UNDO(true) is called in
            // this same pass.
            if (GUI.Button(new Rect((float) 220 + 6 + 20, (float) 76, (float) 100, (float) 30), new GUIContent("Сохранить", "Сохранить проект как " + mainObject._ProjectName), mainObject.myStyle_button_big_158x32_blue))
            {
                StartCoroutine(mainObject.statistic("2"));
                StartCoroutine(save_Undo());
                mainObject._data = "";
                mainObject.preporation_From_UNDO(true);
                mainObject.is_change_project = false;
                this._time1 = 0;
                this._time2 = 0;
            }
            if (GUI.Button(new Rect((float) 220 + 6 + 20, (float) 140, (float) 100, (float) 30), new GUIContent("Отправить", "Отправить проект пользователю"), mainObject.myStyle_button_big_158x32_blue))
            {
                mainObject.gl_MSG = "в разработке";
                this._time1 = 0;
                this._time2 = 0;
            }
            GUI.Label(new Rect((float) 10, (float) 110, (float) 100, (float) 30), "<size=14><color=black>ОТЧЕТЫ</color></size>", this.myStyle);

            if (GUI.Button(new Rect((float) 220 + 6 + 20, (float) 108, (float) 100, (float) 30), new GUIContent("Сделать", "Создать файл спецификации "), mainObject.myStyle_button_big_158x32_blue))
            {
                StartCoroutine(mainObject.statistic("3"));

                // When window_par_smeta_no is set, the parameter window is opened instead of
                // starting _report.img_room directly. The main menu closes in both cases.
                if (window_par_smeta_no) window_par_smeta_enebled = true; else StartCoroutine(_report.img_room());
                is_window_Main_menu = false;
                this._time1 = 0;
                this._time2 = 0;
            }

        }
        else
        {
            GUI.Label(new Rect((float) 30, (float) 113, (float) 100, (float) 30),
                "<size=14><color=red>Сохранение проекта и отчет не доступны.\n                 АВТОРИЗУЙТЕСЬ.  </color></size>", this.myStyle);
        }
        GUI.Box(new Rect((float) 10, (float) 172, (float) 330, (float) 3), mainObject.line_1024x8, GUIStyle.none);

        GUI.Box(new Rect((float) 10, (float) 255, (float) 330, (float) 3), mainObject.line_1024x8, GUIStyle.none);

        GUI.Label(new Rect((float) 10, (float) 257, (float) 120, (float) 20), "<size=14><color=black>АККАУНТ</color></size>", this.myStyle);

        // Signed-out layout: registration, password recovery, login and password fields, and the
        // login button.
        if (mainObject.id_account == string.Empty)
        {
            // The registration and password-recovery buttons open the same window,
            // is_window_create_account. They set push_create_account and
            // push_change_password_account to opposite values, and that pair of values is what
            // tells the two cases apart.
            if (GUI.Button(new Rect((float) 20, (float) 320, (float) 120, (float) 30), new GUIContent("<size=16><color=grey>Регистрация</color></size>", "Создать аккаунт"), myStyle))
            {
                this.push_create_account = false;
                this.push_change_password_account = true;
                this.is_window_create_account = true;
            }
            if (GUI.Button(new Rect((float) 225 + 1, (float) 258, (float) 97, (float) 28), new GUIContent("<size=14><color=grey>Забыли пароль?</color></size>", "Изменить пароль"), myStyle))
            {
                this.push_change_password_account = false;
                this.push_create_account = true;
                this.is_window_create_account = true;
            }
            GUI.Label(new Rect((float) 15, (float) 285, (float) 50, (float) 30), "<size=12><color=black>Логин</color></size>", this.myStyle);
            // The stored login is passed through _pp.checkString_allPlace2 with the allowed
            // character set before it is drawn. The field therefore always shows and returns the
            // filtered value, capped at 50 characters.
            mainObject.login_account = GUI.TextField(new Rect((float) 55, (float) 283, (float) 100, (float) 28), this._pp.checkString_allPlace2(mainObject.login_account, "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9"), 50, myStyle_rich);

            // While is_password_show is set, the real password is edited directly. Otherwise a
            // starred copy is edited, as handled below.
            if (mainObject.is_password_show)
            {
                if (GUI.Button(new Rect((float) 320 - 2, (float) 285, (float) 30, (float) 20), new GUIContent(mainObject.eye_icon_open, "Скрыть пароль"), myStyle))
                {
                    mainObject.is_password_show = false;
                }
                mainObject.password_account = GUI.TextField(new Rect((float) 216, (float) 283, (float) 97, (float) 28), this._pp.checkString_allPlace2(mainObject.password_account, "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9"), 50, myStyle_rich);
            }
            else
            {
                if (GUI.Button(new Rect((float) 320 - 2, (float) 285, (float) 30, (float) 20), new GUIContent(mainObject.eye_icon_score, "Показать пароль"), myStyle))
                {
                    mainObject.is_password_show = true;
                }
                // Builds a row of '*' as long as the stored password, lets the user edit that row,
                // then compares lengths. For a stored "abc" the field shows "***". Typing "d"
                // gives "***d", length 4 > 3, so _pp.fromStars combines the old password with the
                // edited text, and the result is filtered again. An edit that leaves the length
                // unchanged does not touch password_account.
                mainObject.password_account_scored = string.Empty;
                int a = 0;
                for (a = 0; a < mainObject.password_account.Length; a++)
                {
                    mainObject.password_account_scored = mainObject.password_account_scored + "*";
                }
                mainObject.password_account_scored = GUI.TextField(new Rect((float) 216, (float) 283, (float) 97, (float) 28), mainObject.password_account_scored, 50, myStyle_rich);
                if ((mainObject.password_account_scored.Length > 0) && (mainObject.password_account_scored.Length > mainObject.password_account.Length))
                {
                    mainObject.password_account = this._pp.fromStars(mainObject.password_account, mainObject.password_account_scored);
                    mainObject.password_account = this._pp.checkString_allPlace2(mainObject.password_account, "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9");
                }
                else if ((mainObject.password_account_scored.Length >= 0) && (mainObject.password_account_scored.Length < mainObject.password_account.Length))
                {
                    mainObject.password_account = this._pp.fromStars(mainObject.password_account, mainObject.password_account_scored);
                    mainObject.password_account = this._pp.checkString_allPlace2(mainObject.password_account, "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9");
                }
            }
            GUI.Label(new Rect((float) 175 - 10, (float) 285, (float) 60, (float) 30), "<size=12><color=black>Пароль</color></size>", this.myStyle);
            // Starts the open_account coroutine with the current login and password. Whether
            // sign-in succeeded is decided outside this function.
            if (GUI.Button(new Rect((float) 216, (float) 315, (float) 100, (float) 30), new GUIContent("Войти", "Войти в аккаунт"), mainObject.myStyle_button_big_158x32_blue))
            {
                StartCoroutine(mainObject.open_account(mainObject.login_account, mainObject.password_account));
            }
        }
        else
        {
            GUI.Label(new Rect((float) 45, (float) 285, (float) 50, (float) 30), "<size=17><color=black>" + mainObject.login_account + "</color></size>", this.myStyle);

            // Logout clears id_account and password_account but keeps login_account. The login
            // field is therefore pre-filled the next time the signed-out layout is drawn.
            if (GUI.Button(new Rect((float) 220 + 6 + 20, (float) 315, (float) 100, (float) 30), new GUIContent("Выйти", "Выйти из  аккаунта."), mainObject.myStyle_button_big_158x32_blue))
            {
                mainObject.id_account = string.Empty;
                mainObject.password_account = string.Empty;
            }
        }

        string tmp_content;
        Vector2 txtS;
        // GUI.tooltip holds the tooltip of the control under the pointer in this window. With no
        // tooltip, or with help turned off, timer2 counts passes. After 5 such passes following a
        // shown tooltip (timerFlag), timer1 is reset, so the next tooltip waits the full delay
        // again.
        if (!(GUI.tooltip != string.Empty) || !mainObject.help)
        {
            this.timer2 = this.timer2 + 1;

            if (timer2 >= 5)
            {
                if (timerFlag)
                {
                    timer1 = 0;
                    timerFlag = false;
                }
            } //if 
            return;
        }

        // The tooltip text is run through _pp.checkText with 160 and the tips style. It is then
        // measured with CalcSize so the label can be sized and placed.
        tmp_content = _pp.checkText(GUI.tooltip, (float) 160, mainObject.myStyle_tips);
        txtS = mainObject.myStyle_tips.CalcSize(new GUIContent(tmp_content));
        // Input.mousePosition is in screen pixels with y counted from the bottom, while this
        // window's GUI uses window-local coordinates with y counted from the top. For example,
        // with the window at x = 100 and width 350, the pointer at x = 200 and a tip 120 wide: 200
        // + 120 + 20 = 340 <= 450, so x becomes 200 + 20 - 100 = 120. A tip that would cross the
        // right edge is pinned at width - txtS.x - 15 instead.
        screenPoint = Input.mousePosition;
        if (screenPoint.x + txtS.x + 20 <= window_Main_menu.x + window_Main_menu.width)
            screenPoint.x = screenPoint.x + (20 - window_Main_menu.x);
        else
            screenPoint.x = window_Main_menu.width - txtS.x - 15;
        // Screen.height - mouse y flips y to top-down, and the tip goes 10 pixels below the
        // pointer. If the tip would pass the window bottom less 35, it is pinned at height -
        // txtS.y - 55.
        if (Screen.height - screenPoint.y + txtS.y <= window_Main_menu.y + window_Main_menu.height - 35)
            screenPoint.y = Screen.height - screenPoint.y + 10 - window_Main_menu.y;
        else
            screenPoint.y = window_Main_menu.height - txtS.y - 55;
        // timer1 counts calls of this function while a tooltip is pending, not seconds. The label
        // is drawn only from the 50th call on.
        this.timer1 = this.timer1 + 1;
        if ((double) timer1 < 50.0)
            return;
        GUI.Label(new Rect(screenPoint.x, screenPoint.y, txtS.x + 10f, txtS.y + 10f), tmp_content, mainObject.myStyle_tips);
        // Drawing the tip restarts the 5-pass countdown and arms timerFlag. Once the pointer
        // leaves the control, timer1 is reset.
        this.timer2 = 0;
        this.timerFlag = true;
    }

    /// <summary>
    /// Settings window body. It uses the same close-on-outside-click rule, with the exempt square
    /// at (65,4), and the same delayed-tooltip block as the main menu.
    /// </summary>
    public virtual void SetWindow_settings(int myId)
    {
        mouseCamera = false;

        GUI.skin = guiSkin;
        myStyle.richText = true;
        on_window = false;

        if (window_settings.Contains(m))
        {
            on_window = true;
        }
        if (new Rect(65, 4, 48, 48).Contains(m))
        {
            if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
            {
                this._time1 = 0;
                this._time2 = 0;
            }
        }
        else
        {
            if (!on_window)
            {
                if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
                {
                    is_window_settings = false;
                    this._time1 = 0;
                    this._time2 = 0;
                }
            }
        }

        GUI.Box(new Rect((float) 0, (float) 0, (float) 350, (float) 350), string.Empty, mainObject.myStyle_window_350x350);

        if (GUI.Button(new Rect((float) 350 - 36, (float) 4, (float) 32, (float) 32), new GUIContent(string.Empty, "закрыть"), mainObject.myStyle_clouse))
        {
            is_window_settings = false;
            this._time1 = 0;
            this._time2 = 0;
            on_window = false;
        }

        GUI.Label(new Rect((float) 35, (float) 50, (float) 120, (float) 20), "<size=14><color=black>" + "Настройки" + "</color></size>", this.myStyle);
        GUI.Box(new Rect((float) 10, (float) 100, (float) 330, (float) 3), mainObject.line_1024x8, GUIStyle.none);
        // Controls inside the group use coordinates relative to (0,80). The scroll view is 335 by
        // 220 inside the group.
        GUI.BeginGroup(new Rect((float) 0, (float) 80, (float) 350, (float) 290));

        mainObject.scrollPosition_main_menu = GUILayout.BeginScrollView(mainObject.scrollPosition_main_menu, new GUILayoutOption[]
            {
                GUILayout.Width((float) 335),
                GUILayout.Height((float) 220)
            });


        // Absolutely positioned GUI calls do not count toward a layout scroll view's content size.
        // The label of ten newlines reserves that height so the controls below have room to
        // scroll.
        int ind = 0;
        string st = string.Empty;
        for (ind = 0; ind < 10; ind++)
        {
            st = st + "\n";
        }
        GUILayout.Label(st, new GUILayoutOption[0]);

        // Each toggle is 320 wide with no text, so its click area also covers the label drawn
        // beside it at x = 35.
        mainObject.help = GUI.Toggle(new Rect((float) 10, (float) 10, (float) 320, (float) 20), mainObject.help, string.Empty);
        GUI.Label(new Rect((float) 35, (float) 10, (float) 20, (float) 20), "<size=14><color=black>" + "включить/выключить подсказки" + "</color></size>", this.myStyle);
        mainObject.is_lepestki = GUI.Toggle(new Rect((float) 10, (float) 30, (float) 320, (float) 20), mainObject.is_lepestki, string.Empty);
        GUI.Label(new Rect((float) 35, (float) 30, (float) 120, (float) 20), "<size=14><color=black>" + "включить/выключить лепестки" + "</color></size>", this.myStyle);
        mainObject.is_show_name_tile = GUI.Toggle(new Rect((float) 10, (float) 50, (float) 320, (float) 20), mainObject.is_show_name_tile, string.Empty);
        GUI.Label(new Rect((float) 35, (float) 50, (float) 120, (float) 20), "<size=14><color=black>" + "показать атрибуты плитки" + "</color></size>", this.myStyle);


        mainObject.is_normalMap = GUI.Toggle(new Rect((float) 10, (float) 70, (float) 320, (float) 20), mainObject.is_normalMap, string.Empty);
        GUI.Label(new Rect((float) 35, (float) 70, (float) 120, (float) 20), "<size=14><color=black>" + "включить/выключить normalMap" + "</color></size>", this.myStyle);

        GUI.Label(new Rect((float) (370 - 360), (float) 100, (float) 161, (float) 40), "<size=14><color=black>" + mainObject.help_list[30] + "</color></size>", this.myStyle);
        // H_Room is shown with "f0" formatting, that is, with no decimal places.
        GUI.Label(new Rect((float) (270 - 180), (float) 111, (float) (50 - 10), (float) 20), mainObject.H_Room.ToString("f0"), this.myStyle);
        GUI.Label(new Rect((float) 135, (float) 111, (float) 30, (float) 30), "<size=14><color=black>" + mainObject.help_list[50] + "</color></size>", this.myStyle);
        GUI.Label(new Rect((float) (370 - 360), (float) 145, (float) 161, (float) 40), "<size=14><color=black>" + mainObject.help_list[31] + "</color></size>", this.myStyle);
        float delta;
        // SHOV can be edited only while is_Tile is false. Otherwise it is shown read-only as SHOV
        // * 10.
        if (!mainObject.is_Tile)
        {
            // The slider covers 0 to 1.5, and its value is snapped to steps. Values below 0.03
            // become 0, below 0.12 become 0.1, below 0.18 become 0.15, below 0.22 become 0.2, and
            // below 0.28 become 0.25. Anything higher is rounded to the nearest 0.1. For example,
            // 0.26 becomes 0.25, and 0.67 becomes Round(6.7) / 10 = 0.7.
            mainObject.SHOV = GUI.HorizontalSlider(new Rect((float) 175 - 10, (float) 161, (float) 140, (float) 20), mainObject.SHOV, 0f, 1.5f);
            if ((double) mainObject.SHOV < 0.03f)
                mainObject.SHOV = 0f;
            else if ((double) mainObject.SHOV < 0.12f)
                mainObject.SHOV = 0.1f;
            else if ((double) mainObject.SHOV < 0.18f)
                mainObject.SHOV = 0.15f;
            else if ((double) mainObject.SHOV < 0.22f)
                mainObject.SHOV = 0.2f;
            else if ((double) mainObject.SHOV < 0.28f)
                mainObject.SHOV = 0.25f;
            else
                mainObject.SHOV = (float) Mathf.Round(mainObject.SHOV * 10f) / 10f;
            // The text field shows SHOV * 10 with one decimal and accepts up to 5 characters. A
            // parseable entry is divided by 10 after this pass's snapping, so it is snapped only
            // on the next pass. For example, typing "1.3" stores 0.13, which the next pass turns
            // into 0.15.
            delta = mainObject.SHOV * 10;
            float parsedShov;
            if (float.TryParse(GUI.TextField(new Rect((float) 90, (float) 151, (float) (50 - 10), (float) 30), delta.ToString("f1"), 5), out parsedShov))
                mainObject.SHOV = parsedShov / 10f;
        }
        else
        {
            delta = mainObject.SHOV * 10;
            GUI.Label(new Rect((float) 90, (float) 154, (float) (50 - 10), (float) 20), delta.ToString("f1"), this.myStyle);
        }
        GUI.Label(new Rect((float) 135, (float) 154, (float) 30, (float) 30), "<size=14><color=black>" + mainObject.help_list[32] + "</color></size>", this.myStyle);

        // The scroll view and the group must be closed in the reverse order they were opened, or
        // the layout state is left unbalanced.
        GUILayout.EndScrollView();
        GUI.EndGroup();

        string tmp_content;
        Vector2 txtS;
        if (!(GUI.tooltip != string.Empty) || !mainObject.help)
        {
            this.timer2 = this.timer2 + 1;

            if (timer2 >= 5)
            {
                if (timerFlag)
                {
                    timer1 = 0;
                    timerFlag = false;
                }
            } //if 
            return;
        }

        tmp_content = _pp.checkText(GUI.tooltip, (float) 160, mainObject.myStyle_tips);
        txtS = mainObject.myStyle_tips.CalcSize(new GUIContent(tmp_content));
        screenPoint = Input.mousePosition;
        if (screenPoint.x + txtS.x + 20 <= window_settings.x + window_settings.width)
            screenPoint.x = screenPoint.x + (20 - window_settings.x);
        else
            screenPoint.x = window_settings.width - txtS.x - 15;
        if (Screen.height - screenPoint.y + txtS.y <= window_settings.y + window_settings.height - 35)
            screenPoint.y = Screen.height - screenPoint.y + 10 - window_settings.y;
        else
            screenPoint.y = window_settings.height - txtS.y - 55;
        this.timer1 = this.timer1 + 1;
        if ((double) timer1 < 50.0)
            return;
        GUI.Label(new Rect(screenPoint.x, screenPoint.y, txtS.x + 10f, txtS.y + 10f), tmp_content, mainObject.myStyle_tips);
        this.timer2 = 0;
        this.timerFlag = true;
    }

    /// <summary>
    /// Context help window. It draws nothing unless both the local window_help_enebled and
    /// mainObject.window_help_enebled are set. Both message chains below test the same conditions
    /// in the same order, so the heading and the body always describe the same state.
    /// </summary>
    public virtual void SetWindow_ActiveHelp(int myId)
    {
        if (!window_help_enebled)
        {
            return;
        }

        if (!mainObject.window_help_enebled)
        {
            return;
        }

        GUI.Box(new Rect((float) 0, (float) 0, (float) 350, (float) 350), string.Empty, mainObject.myStyle_window_350x350);
        if (GUI.Button(new Rect((float) 350 - 36, (float) 4, (float) 32, (float) 32), new GUIContent(string.Empty, string.Empty), mainObject.myStyle_clouse))
        {
            window_help_enebled = false;
            this._time1 = 0;
            this._time2 = 0;
        }
        // An empty list_plitka is checked first and overrides every tool-mode state. The mode
        // checks follow in the order wall, move, tile, then RGB, and then come is_Tile and the
        // no-texture case.
        if (mainObject.list_plitka.length == 0)
        {
            GUI.Label(new Rect((float) 0 + 10, (float) 20, (float) 100, (float) 30), "<size=17><color=blue>ОХ! Вы не выбрали коллекцию!</color></size>", myStyle);
        }
        else if ((mouseTexture != null) && (window_menu_wall))
        {
            GUI.Label(new Rect((float) 0 + 10, (float) 20, (float) 100, (float) 30), "<size=17><color=blue>OK! Можно мостить!</color></size>", myStyle);
        }
        else if ((mouseTexture == null) && (window_menu_move))
        {
            GUI.Label(new Rect((float) 0 + 10, (float) 20, (float) 100, (float) 30), "<size=17><color=blue>OK! Можно двигать!</color></size>", myStyle);
        }
        else if ((mouseTexture != null) && (window_menu_tile))
        {
            GUI.Label(new Rect((float) 0 + 10, (float) 20, (float) 100, (float) 30), "<size=17><color=blue>OK! Можно менять!</color></size>", myStyle);
        }
        else if ((mouseTexture != null) && (window_RGB_enebled))
        {
            GUI.Label(new Rect((float) 0 + 10, (float) 20, (float) 100, (float) 30), "<size=17><color=blue>OK! Меняйте цвет затирки!</color></size>", myStyle);
        }
        else if (mainObject.is_Tile)
        {
            GUI.Label(new Rect((float) 0 + 10, (float) 20, (float) 100, (float) 30), "<size=17><color=blue>OK! Можно получить Смету!</color></size>", myStyle);
        }
        else if (mouseTexture == null)
        {
            GUI.Label(new Rect((float) 0 + 10, (float) 20, (float) 100, (float) 30), "<size=17><color=blue>ОХ! Вы не выбрали плитку!</color></size>", myStyle);
        }
        else
        {
            GUI.Label(new Rect((float) 0 + 10, (float) 20, (float) 100, (float) 30), "<size=17><color=blue>OХ! Делайте что хотите!</color></size>", myStyle);
        }

        if (mainObject.list_plitka.length == 0)
        {
            GUI.Label(new Rect((float) (0 + 10), (float) 45, (float) 100, (float) 20),
                "<size=17><color=black>*Выберите Производителя и Коллекцию. </color></size>\n<size=13><color=black>Нажимаем. Выбираем. </color></size>", myStyle);
        }
        else if ((mouseTexture != null) && (window_menu_wall))
        {
            GUI.Label(new Rect((float) (0 + 10), (float) 45, (float) 100, (float) 20),
                "<size=17><color=black>*Мостим. </color></size>\n<size=13><color=black>Наведите курсор на стену или пол и\nнажмите кнопку мыши.\nМостите ВСЕ стены или нужную.</color></size>",
                myStyle);
        }
        else if ((mouseTexture == null) && (window_menu_move))
        {
            GUI.Label(new Rect((float) (0 + 10), (float) 45, (float) 100, (float) 20),
                "<size=17><color=black>*Двигайте и поворачивайте. </color></size>\n<size=13><color=black>Плитке на стене или зоне.\nВнимание! ВВЕРХ,ВНИЗ на стене двигает плитки по комнате\nЕсли нужно именно эту стену- выделите зону. </color></size>", myStyle);
        }
        else if ((mouseTexture != null) && (window_menu_tile))
        {
            GUI.Label(new Rect((float) (0 + 10), (float) 45, (float) 100, (float) 20),
                "<size=17><color=black>*Кладем бордюры и меняем. </color></size>\n<size=13><color=black>Верхний ряд - сменить,\nНижний ряд - бордюр. </color></size>", myStyle);
        }
        else if ((mouseTexture != null) && (window_RGB_enebled))
        {
            GUI.Label(new Rect((float) (0 + 10), (float) 45, (float) 100, (float) 20),
                "<size=17><color=black>*Затирка может быть разной. </color></size>\n<size=13><color=black>Выбираем цвет затирки.\nЩелкаем и смотрим. </color></size>", myStyle);
        }
        else if (mainObject.is_Tile)
        {
            GUI.Label(new Rect((float) (0 + 10), (float) 45, (float) 100, (float) 20),
                "<size=17><color=black>*Расчет и Контроль. </color></size>\n<size=13><color=black>Нажимаем кнопку меню.\nВот Вам раскадровка. ,\nВот и расчет.</color></size>", myStyle);
        }
        else if (mouseTexture == null)
        {
            GUI.Label(new Rect((float) (0 + 10), (float) 45, (float) 100, (float) 20),
                "<size=17><color=black>*Выберите из списка плиток нужную. </color></size>\n<size=13><color=black>Просто щелкните по ней левой кнопкой мыши.\nКогда надоест - положите её обратно</color></size>", myStyle);
        }
        else
        {
            GUI.Label(new Rect((float) (0 + 10), (float) 45, (float) 100, (float) 20),
                "<size=17><color=black>*Нажмите ЛКМ или ПКМ. </color></size>\n<size=13><color=black>Смотрите.\nЕсли то что нужно - ДЕЛАЙТЕ.\nМожно почитать Инструкцию - '?' !</color></size>", myStyle);
            // The extra help button appears only in the fallback case, where none of the earlier
            // states matched. It sets window_enebled1.
            if (GUI.Button(new Rect((float) (0) + 200, (float) 150, (float) 48, (float) 48), new GUIContent(string.Empty, "Справочная информация"), mainObject.myStyle_q))
            {
                window_enebled1 = true;
            }
        }

        // This button clears mainObject.window_help_enebled, which keeps the window hidden on
        // later passes through the second early return. The close button above clears only the
        // local window_help_enebled.
        if (GUI.Button(new Rect((float) 177, (float) 295, (float) 168, (float) 48), new GUIContent("Отключить\nподсказки", "Итак разберётесь!"), mainObject.myStyle_button_big))
        {
            mainObject.window_help_enebled = false;
            this._time1 = 0;
            this._time2 = 0;
        }
        // With help on, the hovered control's tooltip is printed in red at the bottom of this
        // window on every pass. There is no timer delay here, unlike the other two windows.
        if (!mainObject.help)
            return;

        myStyle.richText = true;
        GUI.Label(new Rect((float) 15, (float) 300, (float) 300, (float) 30), "<size=14><color=red>" + GUI.tooltip + "</color></size>", myStyle);
    } //func SetWindow_ActiveHelp
}
