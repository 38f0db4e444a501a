/*
 * Draws the plan editor's IMGUI windows: main menu, settings, account sign-up or password change,
 * demo notice, saved projects and saved reports. It also holds helpers for the outline of the
 * active room. Each SetWindow_ method takes a window id and redraws its whole window on every
 * call, so all state lives in fields of the class or of mainObject and not in locals. Buttons
 * mostly set window flags, start coroutines on mainObject and reset _time1 and _time2. The outline
 * helpers read mainObject.active_room3 as consecutive Vector3 points in the x–z plane.
 * create_clockwise depends on is_clockwise and also renumbers doors and windows, while
 * is_intersection tests the edges for crossings.
 */
using UnityEngine;
using System.Collections;
using System; 
using System.Linq;
using System.Security.Cryptography;
using System.Collections.Generic;
public partial class _2D : MonoBehaviour
{
    /// <summary>
    /// Main menu window. It closes on an outside click and offers three example projects, update
    /// and activation buttons, the project name with save, and login or logout. A delayed hover
    /// tooltip is drawn last.
    /// </summary>
    public virtual void SetWindow_main_menu(int myId)
    {
       mouseCamera= false;
       GUI.skin = guiSkin;
       myStyle.richText= true;
       on_window= false;
       // on_window is recomputed on every call from m and window_Main_menu, so the close-on-click
       // rule below always uses the current state.
       if(window_Main_menu.Contains(m)) on_window= true;
       // A left or right click inside the 48-px square at (4,4) never closes the menu. Any other
       // click while on_window is false clears is_window_Main_menu.
       if(new Rect(4, 4, 48, 48).Contains(m) && (Input.GetMouseButtonDown(0)||Input.GetMouseButtonDown(1))){}else{
       if(!on_window){
       if(Input.GetMouseButtonDown(0)||Input.GetMouseButtonDown(1)){
       is_window_Main_menu= false; 
       _time1= 0;_time2= 0;
       }
       }
       }
	
      GUI.Box(new Rect(0,0, 350, 350), string.Empty, mainObject.myStyle_window_350x350);
      // The close button has the same effect as an outside click: the flag is cleared and both
      // timers are reset.
      if(GUI.Button(new Rect( 314,  4, 32, 32), new GUIContent(string.Empty, "закрыть") , mainObject.myStyle_clouse))
       {
		 is_window_Main_menu= false;
	  _time1= 0;_time2= 0;
       }
       // The help button's tooltip text is help_list[21], so that entry must exist.
       if(GUI.Button(new Rect( 40, 4, 32, 32), new GUIContent(string.Empty, mainObject.help_list[21]) , mainObject.myStyle_q))
       {
		 window_enebled= true;
       _time1= 0;_time2= 0;
       }
       GUI.Label(new Rect(195, 30, 120, 20), "<size=11><color=black>примеры проектов</color></size>", myStyle);                 
		// Buttons 1 to 3 differ only in the name passed to load_help_project (helpproject1 to
		// helpproject3). Each clears the current project and empties _data before the load starts.
		if(GUI.Button(new Rect(195,  4, 30, 30), new GUIContent("1", "Проект 1.\nТекущий проект будет УДАЛЕН.")  , mainObject.myStyle_button_big_158x32))
		 {
			clr_project();
         mainObject._ProjectName= "project";
			mainObject._data= string.Empty;
       // The load runs as a coroutine; load_help_project waits for it before checking _data, and
       // "*" is the value that check treats as a failed load.
       StartCoroutine(load_help_project("helpproject1"));
        _time1= 0;_time2= 0;
		 }
		if(GUI.Button(new Rect(236,  4, 30, 30), new GUIContent("2", "Проект 2.\nТекущий проект будет УДАЛЕН.")  , mainObject.myStyle_button_big_158x32))
		 {
			clr_project();
         mainObject._ProjectName= "project";
			mainObject._data= string.Empty;
       StartCoroutine(load_help_project("helpproject2"));
        _time1= 0;_time2= 0;
		 }
		if(GUI.Button(new Rect(276,  4, 30, 30), new GUIContent("3", "Проект 3.\nТекущий проект будет УДАЛЕН.")  , mainObject.myStyle_button_big_158x32))
		 {
			clr_project();
         mainObject._ProjectName= "project";
			mainObject._data= string.Empty;
       StartCoroutine(load_help_project("helpproject3"));
        _time1= 0;_time2= 0;
		 }
       //------------------1   обновления 
       if(!mainObject.is_webgl && !mainObject.is_manufacturer && !( mainObject.version>= mainObject.last_version))
       if( GUI.Button(new Rect( 116, 4, 32, 32), new GUIContent( string.Empty, "<size=15>Обновите программу. \nВаша версия-"+mainObject.version+".\nПоследняя версия- "+mainObject.last_version+" от "+mainObject.last_version_date+"</size>") , mainObject.myStyle_update))
        if(mainObject.is_webgl) Application.ExternalEval("window.open(\""+mainObject.url_base+"doc/\",\"_blank\")");
        else   Application.OpenURL(mainObject.url_base+"update/");
       //------------------2    актывация
       if(!mainObject.is_webgl && !mainObject.is_manufacturer && mainObject.is_demo_version)
       if( GUI.Button(new Rect( 80, 4, 32, 32), new GUIContent( string.Empty, "<size=15>Активируйте полную версию программы.</size>") , mainObject.myStyle_2Dactivation))
       is_window_registration= true; 
       
	//--------------------------проект
		GUI.Box(new Rect(10, 70, 330, 3), mainObject.line_1024x8, GUIStyle.none);
 		GUI.Label(new Rect(10, 80, 100, 30), "<size=14><color=black>ПРОЕКТ</color></size>", myStyle); 
 		// TextField writes back on every call and caps input at 50 characters, so typing edits
 		// mainObject._ProjectName directly. The save tooltip shows that name.
 		mainObject._ProjectName= GUI.TextField( new Rect(90, 76, 149, 30), mainObject._ProjectName, 50, myStyle_rich);
       
       // Project controls need a non-empty id_account. Without one, only the red notice in the
       // else branch is drawn.
       if(mainObject.id_account!= string.Empty)
       {
       if(GUI.Button(new Rect( 90, 113, 149, 20), new GUIContent("Мои проекты", "Ранее созданные проекты") , mainObject.myStyle_button_big_158x32_grey))
        {
           is_window_MyProject= true;
           // get_all_project is started for login_account without waiting. SetWindow_MyProject
           // reads mainObject.list_project on each call, so it shows whatever that list holds at
           // that moment.
           StartCoroutine(mainObject.get_all_project(mainObject.login_account)); 
        }
 	  GUI.Label(new Rect(10, 142, 100, 30), "<size=14><color=black>ЛОГИН</color></size>", myStyle); 
 	  mainObject.other_login= GUI.TextField( new Rect(90, 140, 149, 30), mainObject.other_login, 50, myStyle_rich);
       
		// Saving starts statistic("2"), empties _data, calls preporation_From_UNDO(true) and then
		// clears is_change_project, in that order.
		if(GUI.Button(new Rect(246,  76, 100, 30), new GUIContent("Сохранить", "Сохранить проект как "+mainObject._ProjectName), mainObject.myStyle_button_big_158x32_blue))
		 {
			Debug.Log("Сохранить проект");
			StartCoroutine(mainObject.statistic("2"));
			mainObject._data= string.Empty;
			mainObject.preporation_From_UNDO(true);
              mainObject.is_change_project= false;
             _time1= 0;_time2= 0;
		 }
		if(GUI.Button(new Rect(246,  140, 100, 30), new GUIContent("Отправить", "Отправить проект пользователю"), mainObject.myStyle_button_big_158x32_blue))
		 {
			Debug.Log("Отправить проект"); 
              mainObject.gl_MSG="в разработке";
              _time1= 0;_time2= 0;
		 }
       }else GUI.Label(new Rect(30, 113, 100, 30), "<size=14><color=red>Сохранение проекта и отчет не доступны.\n                 АВТОРИЗУЙТЕСЬ.</color></size>", myStyle); 
	//--------------------------  аккаунт
       GUI.Box(new Rect(10, 172, 330, 3), mainObject.line_1024x8, GUIStyle.none);
	GUI.Box(new Rect(10, 255, 330, 3), mainObject.line_1024x8, GUIStyle.none);
		GUI.Label(new Rect(10, 257, 120, 20), "<size=14><color=black>АККАУНТ</color></size>", myStyle);
       // Logged-out state: registration, password reset, login and password fields and Войти.
       // Logged-in state: the login name and Выйти.
       if(mainObject.id_account== string.Empty)
       {
       // Registration and Забыли пароль? open the same window. Each sets exactly one push flag
       // false, and that flag picks the form SetWindow_create_account shows. window_enebled_start
       // is cleared in both cases.
       if(GUI.Button(new Rect(20, 320, 120, 30), new GUIContent("<size=16><color=grey>Регистрация</color></size>", "Создать аккаунт"), myStyle))
       {
		   push_create_account= false;
		   push_change_password_account= true;
		   is_window_create_account= true; 
		   window_enebled_start= false;
       }
		if(GUI.Button(new Rect(226, 258, 97, 28),  new GUIContent("<size=14><color=grey>Забыли пароль?</color></size>", "Изменить пароль"),  myStyle))
       {
		   push_change_password_account= false;
		   push_create_account= true;
		   is_window_create_account= true; 
		   window_enebled_start= false;
       }
	GUI.Label(new Rect(15, 285, 50, 30), "<size=12><color=black>Логин</color></size>", myStyle);
	// The login is filtered by checkString_allPlace2 before TextField gets it, so the field always
	// shows the filtered text. The same allowed-character list is used for the password.
	mainObject.login_account= GUI.TextField(new Rect(55, 283, 100, 28), _pp.checkString_allPlace2(mainObject.login_account, "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9"), 50, myStyle_rich);

       // is_password_show is also read by SetWindow_create_account, so toggling the eye here
       // changes that window too.
       if(mainObject.is_password_show)
       {
        if(GUI.Button(new Rect(318, 285, 30, 20),  new GUIContent(mainObject.eye_icon_open, "Скрыть пароль"),  myStyle))  mainObject.is_password_show= false;
	   mainObject.password_account= GUI.TextField(new Rect(216, 283, 97, 28), _pp.checkString_allPlace2(mainObject.password_account, "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9"), 50, myStyle_rich);
       }else
       { 
        if(GUI.Button(new Rect(318, 285, 30, 20),  new GUIContent(mainObject.eye_icon_score, "Показать пароль"), myStyle))  mainObject.is_password_show= true;        
        mainObject.password_account_scored= string.Empty; 
        // In the hidden mode the field shows one asterisk per character, and the real password
        // is rebuilt from them when the field gets longer or shorter.
        for(int i=0; i< mainObject.password_account.Length; i++) mainObject.password_account_scored+= "*";
        mainObject.password_account_scored= GUI.TextField(new Rect(216, 283, 97, 28), mainObject.password_account_scored, 50, myStyle_rich);
        // A longer star string means characters were added, and a shorter one means characters
        // were removed. Either way fromStars merges the change into password_account, which is
        // filtered again. For example, "abc" shows "***"; typing d gives "***d", length 4 > 3, so
        // fromStars receives ("abc", "***d"). When the lengths are equal, password_account is left
        // as it is.
        if(mainObject.password_account_scored.Length>0 && mainObject.password_account_scored.Length>mainObject.password_account.Length)
        {
        mainObject.password_account= _pp.fromStars(mainObject.password_account, mainObject.password_account_scored);
         mainObject.password_account= _pp.checkString_allPlace2(mainObject.password_account, "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9");
        }
        else if(mainObject.password_account_scored.Length>=0 && mainObject.password_account_scored.Length<mainObject.password_account.Length)
        {
        mainObject.password_account= _pp.fromStars(mainObject.password_account, mainObject.password_account_scored);
         mainObject.password_account= _pp.checkString_allPlace2(mainObject.password_account, "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9");
        }
       }
	GUI.Label(new Rect(165, 285, 60, 30), "<size=12><color=black>Пароль</color></size>", myStyle);
       
		// open_account is started with the current login and password and is not awaited. This
		// window switches to the logged-in branch only once id_account becomes non-empty.
		if(GUI.Button(new Rect(216,  315, 100, 30), new GUIContent("Войти", "Войти в аккаунт") ,mainObject.myStyle_button_big_158x32_blue))
	 	StartCoroutine(mainObject.open_account(mainObject.login_account , mainObject.password_account));
       }else
       {
	GUI.Label(new Rect(45, 285, 50, 30), "<size=17><color=black>"+mainObject.login_account+"</color></size>", myStyle);
		// Logout clears id_account and password_account but keeps login_account, so the login
		// field stays filled after logging out.
		if(GUI.Button(new Rect(246,  315, 100, 30), new GUIContent("Выйти", "Выйти из  аккаунта."),mainObject.myStyle_button_big_158x32_blue))
          {
		  mainObject.id_account= string.Empty;
		  mainObject.password_account= string.Empty;
		
		  }

       }
       
        // GUI.tooltip holds the tooltip of the control under the mouse among those drawn earlier
        // in this call, so this block must stay after all buttons.
        if(GUI.tooltip!=string.Empty && mainObject.help)
{
string content= _pp.checkText(GUI.tooltip, 160, mainObject.myStyle_tips);
        Vector2 sz= mainObject.myStyle_tips.CalcSize(new GUIContent(content));
        
screenPoint = Input.mousePosition;
        // Input.mousePosition is in screen pixels with the origin at the bottom left. x is shifted
        // 20 px right and made relative to the window, or pinned to the right edge if the tip
        // would overflow. With the window at x=100, width 350, mouse x=200 and tip width 100:
        // 200+100+20=320 ≤ 450, so x = 200+20−100 = 120.
        if(screenPoint.x+ sz.x+20<=window_Main_menu.x+window_Main_menu.width) screenPoint.x= screenPoint.x+(20-window_Main_menu.x);
        else screenPoint.x= window_Main_menu.width-sz.x-15;
        // y is flipped with Screen.height to the GUI's top-left origin, moved 10 px down and made
        // window-relative. If the tip would pass 35 px above the window bottom, it is pinned at
        // height − sz.y − 55 instead.
        if(Screen.height-screenPoint.y+ sz.y<=window_Main_menu.y+window_Main_menu.height-35) screenPoint.y= Screen.height-screenPoint.y+10-window_Main_menu.y;
        else screenPoint.y= window_Main_menu.height-sz.y-55;

// timer1 counts calls while a tooltip is present, and the tip appears only from the 50th call on.
// Once it is shown, five calls without a tooltip reset timer1, so the next tip waits again.
timer1++;
if(timer1>=50)
{
GUI.Label(new Rect(screenPoint.x,screenPoint.y,sz.x+10,sz.y+10), content, mainObject.myStyle_tips);
timer2= 0;
timerFlag= true;
}}else
{
timer2++;
if(timer2>=5 && timerFlag)
{
timer1= 0;
timerFlag= false;
} 
}
}
	/// <summary>
	/// Settings window. It has the same outside-click rule, tooltip code and timers as the main
	/// menu, and shows display toggles, room height and joint width inside a scroll view.
	/// </summary>
	public virtual void SetWindow_settings(int myId)
    {
       mouseCamera= false;
       GUI.skin = guiSkin;
       myStyle.richText= true;
       on_window= false;
       if(window_settings.Contains(m)) on_window= true;
       // A click inside the 48-px square at (65,4) only resets the timers and keeps the window
       // open. Other clicks outside window_settings close it.
       if(new Rect(65, 4, 48, 48).Contains(m) && (Input.GetMouseButtonDown(0)||Input.GetMouseButtonDown(1))) 
       {
       _time1= 0;_time2= 0;
       }else
       {
       if(!on_window){
       if(Input.GetMouseButtonDown(0)||Input.GetMouseButtonDown(1)){
       is_window_settings= false; 
       _time1= 0;_time2= 0;
       }
       }
       }
	
      GUI.Box(new Rect(0,0, 350, 350), string.Empty, mainObject.myStyle_window_350x350);
      if(GUI.Button(new Rect( 314,  4, 32, 32), new GUIContent(string.Empty, "закрыть") , mainObject.myStyle_clouse))
       {
		 is_window_settings= false;
	  _time1= 0;_time2= 0;
       }
 	GUI.Label(new Rect(35, 50, 120, 20), "<size=14><color=black>Настройки</color></size>", myStyle);
	GUI.Box(new Rect(10, 100, 330, 3), mainObject.line_1024x8, GUIStyle.none);
    // The group is offset 80 px down, so the controls below use coordinates relative to the group
    // and the scroll view, not the window.
    GUI.BeginGroup(new Rect(0,80,350,290));
    mainObject.scrollPosition_main_menu= GUILayout.BeginScrollView(mainObject.scrollPosition_main_menu,new GUILayoutOption[]{GUILayout.Width(335),GUILayout.Height(220)});
    int i=0;
    string ss= string.Empty;
    // The scroll view gets its content height from this label of ten line breaks. The controls
    // placed with GUI.* do not add height, so the scrollable range depends only on this label.
    for(int n=0;n<10;n++) ss+="\n";     GUILayout.Label(ss, new GUILayoutOption[]{}); 
	mainObject.help= GUI.Toggle( new Rect(10, 10, 320, 20), mainObject.help, string.Empty);
	GUI.Label(new Rect(35, 10, 120, 20), "<size=14><color=black>включить/выключить подсказки</color></size>", myStyle);
	mainObject.is_lepestki= GUI.Toggle( new Rect(10, 30, 320, 20),  mainObject.is_lepestki, string.Empty);
 	GUI.Label(new Rect(35, 30, 120, 20), "<size=14><color=black>включить/выключить лепестки</color></size>", myStyle);
	mainObject.is_size_line= GUI.Toggle( new Rect(10, 50, 320, 20),  mainObject.is_size_line, string.Empty);
 	GUI.Label(new Rect(35, 50, 120, 20), "<size=14><color=black>включить/выключить размерные линии</color></size>", myStyle);
	mainObject.is_normalMap= GUI.Toggle( new Rect(10, 70, 320, 20),  mainObject.is_normalMap, string.Empty);
 	GUI.Label(new Rect(35, 70, 120, 20), "<size=14><color=black>включить/выключить normalMap</color></size>", myStyle);
	mainObject.is_show_name_tile= GUI.Toggle( new Rect(10, 90, 320, 20),  mainObject.is_show_name_tile, string.Empty);
 	GUI.Label(new Rect(35, 90, 120, 20), "<size=14><color=black>показать атрибуты плитки</color></size>", myStyle);
    GUI.Label(new Rect(10, 107, 161, 40), "<size=14><color=black>"+mainObject.help_list[30]+"</color></size>", myStyle);
    // When is_Tile is true, the room height is only shown as text, rounded to whole units, and
    // cannot be edited.
    if(!mainObject.is_Tile)
    {
	// The slider keeps H_Room between 150 and 350. The text field then overrides it with any value
	// that parses, after the slider on the same call.
	mainObject.H_Room = GUI.HorizontalSlider ( new Rect (165, 123, 140 , 20), mainObject.H_Room, 150, 350);	
	float hRoomParsed;
	if(float.TryParse(GUI.TextField(new Rect(90, 113, 40, 30), mainObject.H_Room.ToString("f1"), 5), out hRoomParsed)) mainObject.H_Room= hRoomParsed;
    }else GUI.Label(new Rect(90, 116, 40, 20),  mainObject.H_Room.ToString("f0"), myStyle);
 	GUI.Label(new Rect(135, 116, 30, 30), "<size=14><color=black>"+mainObject.help_list[50]+"</color></size>", myStyle);
    GUI.Label(new Rect(10, 150, 161, 40), "<size=14><color=black>"+mainObject.help_list[31]+"</color></size>", myStyle);
    if(!mainObject.is_Tile)
    {
	mainObject.SHOV = GUI.HorizontalSlider ( new Rect (165, 166, 140 , 20), mainObject.SHOV, (0), (1.5F));	
	// Snaps the joint value from the slider: below 0.03 gives 0, below 0.12 gives 0.1, below 0.18
	// gives 0.15, below 0.22 gives 0.2, below 0.28 gives 0.25. Anything higher is rounded to one
	// decimal, so 0.16 becomes 0.15 and 0.734 becomes 0.7.
	if(mainObject.SHOV>= 0.03F) if(mainObject.SHOV>= 0.12F) if(mainObject.SHOV>= 0.18F) if(mainObject.SHOV>= 0.22F) if(mainObject.SHOV>= 0.28F) mainObject.SHOV= Mathf.Round(mainObject.SHOV*10)/10F; else mainObject.SHOV= 0.25F; else mainObject.SHOV= 0.2F; else mainObject.SHOV= 0.15F; else mainObject.SHOV= 0.1F; else mainObject.SHOV= 0;
	SHOV_mm= mainObject.SHOV*10F;
	float shovParsed;
	// The field shows and takes the joint in SHOV × 10, and the typed value is divided by 10. On
	// the next call it passes through the snapping above, so typing 1.3 gives 0.13, which is then
	// snapped to 0.15 and shows as 1.5.
	if(float.TryParse(GUI.TextField(new Rect(90, 156, 40, 30), SHOV_mm.ToString("f1"), 5), out shovParsed)) mainObject.SHOV= shovParsed/10F;
	}else {  SHOV_mm=  mainObject.SHOV*10F;
    GUI.Label(new Rect(90, 160, 40, 20),  SHOV_mm.ToString("f1"), myStyle);}
 	GUI.Label(new Rect(135, 160, 30, 30), "<size=14><color=black>"+mainObject.help_list[32]+"</color></size>", myStyle);

	mainObject.is_solid_wall= GUI.Toggle( new Rect(10, 190, 320, 20),  mainObject.is_solid_wall, string.Empty);
 	GUI.Label(new Rect(35, 190, 120, 20), "<size=14><color=black>включить/выключить габариты модели</color></size>", myStyle);
    // EndScrollView and EndGroup must pair with the Begin calls above, or IMGUI layout fails for
    // the rest of the window.
    GUILayout.EndScrollView();
    GUI.EndGroup();    
        if(GUI.tooltip!=string.Empty && mainObject.help)
{
string content= _pp.checkText(GUI.tooltip, 160, mainObject.myStyle_tips);
        Vector2 sz= mainObject.myStyle_tips.CalcSize(new GUIContent(content));
        
screenPoint = Input.mousePosition;
        if(screenPoint.x+ sz.x+20<=window_settings.x+window_settings.width) screenPoint.x= screenPoint.x+(20-window_settings.x);
        else screenPoint.x= window_settings.width-sz.x-15;
        if(Screen.height-screenPoint.y+ sz.y<=window_settings.y+window_settings.height-35) screenPoint.y= Screen.height-screenPoint.y+10-window_settings.y;
        else screenPoint.y= window_settings.height-sz.y-55;

timer1++;
if(timer1>=50)
{
GUI.Label(new Rect(screenPoint.x,screenPoint.y,sz.x+10,sz.y+10), content, mainObject.myStyle_tips);
timer2= 0;
timerFlag= true;
}}else
{
timer2++;
if(timer2>=5 && timerFlag)
{
timer1= 0;
timerFlag= false;
} 
}
}
    // Регистрация и смена пароля: the plan's copy of the 3D scene's window. The main menu sets
    // push_create_account false for the sign-up form, push_change_password_account false for the
    // change-password form; once sent, both are true and the window closes.
    public virtual void SetWindow_create_account(int myId)
    {
        // is_window_Main_menu is cleared on every call, so the main menu stays closed while this
        // window is open.
        mouseCamera = false;
        is_window_Main_menu = false;
        GUI.skin = guiSkin;
        myStyle.richText = true;
        GUI.Box(new Rect(0, 0, 350, 350), string.Empty, mainObject.myStyle_window_350x350);
        // The window also closes when both push flags are true. That happens after a successful
        // submit, because the flag that was false is then set to true.
        if (GUI.Button(new Rect(314, 4, 32, 32), new GUIContent(string.Empty, "закрыть"), mainObject.myStyle_clouse) || (push_create_account && push_change_password_account))
        {
            is_window_create_account = false;
            _time1 = 0; _time2 = 0;
        }
        GUI.Box(new Rect(10, 70, 330, 3), mainObject.line_1024x8, GUIStyle.none);
        // sign_up is read once per call, so the whole form keeps one mode even if a submit changes
        // push_create_account later in the same call.
        bool sign_up = !push_create_account;
        if (sign_up) GUI.Label(new Rect(10, 85, 300, 50), "<size=14><color=black>Регистрируясь,    Вы получаете возможность\nсохранять  свои проекты и пользоваться  ими\nв дальнейшем, совершая покупки на сайтах\nи в салонах продавцов!</color></size>", myStyle);
        else GUI.Label(new Rect(10, 85, 300, 50), "<size=14><color=black>Для изменения пароля заполните форму,\nи нажмите 'Отправить'.\nНа указанный e-mail придет письмо\nс дальнейшими инструкциями.</color></size>", myStyle);
        GUI.Box(new Rect(10, 170, 330, 3), mainObject.line_1024x8, GUIStyle.none);
        GUI.Label(new Rect(20, 180, 120, 20), sign_up ? "<size=17><color=black>Мой аккаунт</color></size>" : "<size=17><color=black>Изменить пароль</color></size>", myStyle);
        if (sign_up)
        {
            GUI.Label(new Rect(45, 210, 50, 30), "<size=12><color=black>Логин</color></size>", myStyle);
            mainObject.login_account = GUI.TextField(new Rect(100, 205, 220, 28), _pp.checkString_allPlace2(mainObject.login_account, "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9"), 50, myStyle_rich);
        }
        // In change-password mode the login field is hidden, but login_account is still sent to
        // change_password_account.
        GUI.Label(new Rect(45, sign_up ? 240 : 230, 60, 30), sign_up ? "<size=12><color=black>Пароль</color></size>" : "<size=12><color=black>Новый\nпароль</color></size>", myStyle);
        if (mainObject.is_password_show)
        {
            if (GUI.Button(new Rect(20, 240, 30, 20), new GUIContent(mainObject.eye_icon_open, "Скрыть пароль"), myStyle)) mainObject.is_password_show = false;
            mainObject.password_account = GUI.TextField(new Rect(100, 235, 220, 28), _pp.checkString_allPlace2(mainObject.password_account, "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9"), 50, myStyle_rich);
        }
        else
        {
            if (GUI.Button(new Rect(20, 240, 30, 20), new GUIContent(mainObject.eye_icon_score, "Показать пароль"), myStyle)) mainObject.is_password_show = true;
            // The same star scheme as the main menu.
            mainObject.password_account_scored = GUI.TextField(new Rect(100, 235, 220, 28), new string('*', mainObject.password_account.Length), 50, myStyle_rich);
            if (mainObject.password_account_scored.Length > mainObject.password_account.Length)
                mainObject.password_account = _pp.checkString_allPlace2(_pp.fromStars(mainObject.password_account, mainObject.password_account_scored), "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9");
            else if (mainObject.password_account_scored.Length < mainObject.password_account.Length)
                mainObject.password_account = _pp.fromStars(mainObject.password_account, mainObject.password_account_scored);
        }
        GUI.Label(new Rect(45, 270, 60, 30), "<size=12><color=black>email</color></size>", myStyle);
        mainObject.email_account = GUI.TextField(new Rect(100, 265, 220, 28), _pp.checkString_allPlace2(mainObject.email_account, "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890@", "a-zA-Z0-9@._-"), 50, myStyle_rich);
        if (GUI.Button(new Rect(196, 310, 150, 30), sign_up ? new GUIContent("Регистрация", "Создать аккаунт.") : new GUIContent("Отправить", "Отправить запрос на изменение пароля."), mainObject.myStyle_button_big_158x32_blue))
        {
            // A login is required only for sign-up. Password and email must both be non-empty,
            // otherwise gl_MSG asks to fill in the form.
            if ((mainObject.login_account != string.Empty || !sign_up) && mainObject.password_account != string.Empty && mainObject.email_account != string.Empty)
            {
                // Checks run in order and the first failure sets gl_MSG: the password needs at
                // least 3 characters, then the email needs at least 4 and must pass checkString_IS
                // for "." and for "@".
                valid_password_account = mainObject.password_account.Length >= 3;
                valid_email_account = mainObject.email_account.Length >= 4 && _pp.checkString_IS(mainObject.email_account, ".") && _pp.checkString_IS(mainObject.email_account, "@");
                if (!valid_password_account) mainObject.gl_MSG = "Слишком короткий пароль." + "\n" + "Не менее 3-х символов. ";
                else if (!valid_email_account) mainObject.gl_MSG = "Ошибочный email." + "\n";
                else if (sign_up)
                {
                    // Setting the flag before the coroutine starts closes the window on the next
                    // call, whatever the outcome of the request.
                    push_create_account = true;
                    StartCoroutine(mainObject.create_account(mainObject.login_account, mainObject.password_account, mainObject.email_account));
                }
                else
                {
                    push_change_password_account = true;
                    StartCoroutine(mainObject.change_password_account(mainObject.login_account, mainObject.password_account, mainObject.email_account));
                }
            }
            else mainObject.gl_MSG = "Заполните форму.";
        }
    }
    // Прописка: the demo version has no activation here; the window only says where it is done.
    public virtual void SetWindow_registration(int myId)
    {
        // This window only draws a notice and a close button. Clicks outside it do not close it.
        mouseCamera = false;
        myStyle.richText = true;
        GUI.Box(new Rect(0, 0, 350, 350), string.Empty, mainObject.myStyle_window_350x350);
        if (GUI.Button(new Rect(314, 4, 32, 32), new GUIContent(string.Empty, "закрыть"), mainObject.myStyle_clouse))
        {
            is_window_registration = false;
            _time1 = 0; _time2 = 0;
        }
        GUI.Label(new Rect(10, 85, 330, 80), "<size=14><color=black>Демо-версия программы.\nПолная версия активируется\nна сайте разработчика.</color></size>", myStyle);
    }
    // Мои проекты: the projects of the login (mainObject.list_project); a click loads one the way
    // the example projects of the main menu are loaded.
    public virtual void SetWindow_MyProject(int myId)
    {
        mouseCamera = false;
        myStyle.richText = true;
        GUI.Box(new Rect(0, 0, 350, 350), string.Empty, mainObject.myStyle_window_350x350);
        if (GUI.Button(new Rect(314, 4, 32, 32), new GUIContent(string.Empty, "закрыть"), mainObject.myStyle_clouse))
        {
            is_window_MyProject = false;
            _time1 = 0; _time2 = 0;
        }
        GUI.BeginGroup(new Rect(10, 40, 330, 300));
        scrollPosition22 = GUILayout.BeginScrollView(scrollPosition22, GUILayout.Width(330), GUILayout.Height(300));
        string ss = string.Empty;
        // Two line breaks per row give the scroll view the height of the 21-px buttons.
        foreach (string item in mainObject.list_project) ss += "\n\n";
        GUILayout.Label(ss);
        // Each project button is placed 21 px below the previous one. The row height matches the
        // two line breaks per item in the label above.
        int listY = 0;
        foreach (string item in mainObject.list_project)
        {
            if (GUI.Button(new Rect(0, listY, 310, 21), "<size=15><color=black>" + item + "</color></size>", mainObject.myStyle_item_list))
            {
                clr_project();
                is_window_MyProject = false;
                // The clicked name becomes _ProjectName, so a later save in the main menu uses the
                // same name.
                mainObject._ProjectName = item;
                mainObject._data = string.Empty;
                StartCoroutine(mainObject.Load_MySQL(mainObject.login_account, item));
                if (mainObject._data != "*")
                {
                    StartCoroutine(mainObject.preporation_In_UNDO());
                    StartCoroutine(s_project());
                }
            }
            listY += 21;
        }
        GUILayout.EndScrollView();
        GUI.EndGroup();
    }
    // Список сформированных отчетов: mainObject.list_report holds "project*link*file*date"; a click
    // opens the report.
    public virtual void SetWindow_MyReport(int myId)
    {
        // Closing also clears window_report_enebled as well as is_window_MyReport.
        mouseCamera = false;
        myStyle.richText = true;
        GUI.Box(new Rect(0, 0, 350, 350), string.Empty, mainObject.myStyle_window_350x350);
        if (GUI.Button(new Rect(314, 4, 32, 32), new GUIContent(string.Empty, "закрыть"), mainObject.myStyle_clouse))
        {
            window_report_enebled = false;
            is_window_MyReport = false;
            _time1 = 0; _time2 = 0;
        }
        GUI.BeginGroup(new Rect(10, 40, 330, 300));
        scrollPosition2 = GUILayout.BeginScrollView(scrollPosition2, GUILayout.Width(330), GUILayout.Height(300));
        string ss = string.Empty;
        foreach (string item in mainObject.list_report) ss += "\n\n";
        GUILayout.Label(ss);
        int listY = 0;
        foreach (string item in mainObject.list_report)
        {
            // Fields are taken by position after splitting on "*". An entry needs at least four
            // fields, because r[0], r[1] and r[3] are read.
            UnityScript.Lang.Array r = _pp.toArray(item, "*");
            // The button label shows field 0 and field 3. Field 1 is appended to url_base +
            // path_service + "smeta/" to form the report address.
            if (GUI.Button(new Rect(0, listY, 310, 21), "<size=15><color=black>" + r[0] + "  " + r[3] + "</color></size>", mainObject.myStyle_item_list))
            {
                // In WebGL the address opens in a new browser tab through window.open. Elsewhere
                // OpenURL is used.
                if (mainObject.is_webgl) Application.ExternalEval("window.open(\"" + mainObject.url_base + mainObject.path_service + "smeta/" + r[1] + "\",\"_blank\")");
                else Application.OpenURL(mainObject.url_base + mainObject.path_service + "smeta/" + r[1]);
            }
            listY += 21;
        }
        GUILayout.EndScrollView();
        GUI.EndGroup();
    }
    private IEnumerator load_help_project(string project)
    {
        // yield return makes the _data check wait until Load_MySQL has finished. The two follow-up
        // coroutines are then started in that order and not awaited.
        yield return StartCoroutine(mainObject.Load_MySQL("111", project));
        if(mainObject._data!= "*")
        {
            StartCoroutine(mainObject.preporation_In_UNDO());
            StartCoroutine(s_project());
            _time1= 0;_time2= 0;
        }
    }

    /// <summary>
    /// Sums x·z′ − z·x′ over the pairs of consecutive points among the first _lenght entries, which
    /// gives twice the signed area if the last point repeats the first. It returns true only for a
    /// positive sum. For example, (0,0), (1,0), (1,1), (0,1), (0,0) with _lenght 5 gives 0+1+1+0 =
    /// 2, so true.
    /// </summary>
    public virtual bool is_clockwise(int _lenght)
    {
        float summ= 0;
        Vector3 p1=new Vector3();
		Vector3 p2=new Vector3();
         for(int j=0;j<_lenght-1;j++)
         	{
         	 p1=( Vector3)mainObject.active_room3[j];
			p2=( Vector3)mainObject.active_room3[j+1];
         	 summ=summ +(p1.x*p2.z-p1.z*p2.x);
         	 }
             // A zero sum, for example from fewer than two points or a flat outline, returns
             // false, so create_clockwise reverses such outlines too.
             return summ<=0 ? false : true;
     }
     
    /// <summary>
    /// Makes the outline have a positive signed area. If it does not, both point lists are reversed
    /// and every door and window is moved to its new wall.
    /// </summary>
    public virtual void create_clockwise(int _lenght)
    {
     if(!is_clockwise(_lenght))
     {
     mainObject.active_room3.Reverse();
     active_room.Reverse();
     // Reversing turns wall i into wall _lenght-2-i and runs it the other way, so each door and
     // window follows: the wall number (x of its fourth entry) and its place along the wall (x of
     // its first entry, the wall's local x).
     foreach (UnityScript.Lang.Array list in new UnityScript.Lang.Array[]{mainObject.active_door_room, mainObject.active_window_room})
     	for (int i = 3; i < list.length; i += 4) {
     		// With _lenght 5 there are four walls, so wall 0 becomes 3 and wall 3 becomes 0. The y
     		// and z of this entry are reset to 0. Groups are four entries long, so a trailing
     		// incomplete group is left unchanged.
     		list[i] = new Vector3(_lenght - 2 - ((Vector3)list[i]).x, 0, 0);
     		list[i - 3] = Vector3.Scale((Vector3)list[i - 3], new Vector3(-1, 1, 1));
     	}} 
     }
     
    /// <summary>
    /// Returns the position of the first point that matches item11 in x and z (y is ignored)
    /// divided by 3 with integer division, or −1 if no point matches. For example, a match at
    /// element 7 returns 2.
    /// </summary>
    public virtual int findIndexOf(object list, Vector3 item11)
    {
     int i = 0;
	Vector3 item1=new Vector3();
		
    foreach( object item1_loopVariable  in (IEnumerable)list)
    { item1 = (Vector3)item1_loopVariable;
         // The comparison uses exact float equality, so points that differ only by rounding do not
         // match.
         if(item1.x == item11.x && item1.z == item11.z)
         {return i/3;}
         i++;
         
         }
         return -1;
     }
     
    /// <summary>
    /// Returns true if any two edges of active_room3 cross at a point that is not an endpoint of
    /// either edge. Edge k runs from point k−1 to point k.
    /// </summary>
    public virtual bool is_intersection()
    {
		int iLeft= 1, iLeft2= 1;
		Vector2 p1= new Vector2(), p2= new Vector2(), p3= new Vector2(), p4= new Vector2(), vPerehod= new Vector2();
		Vector3 item11=new Vector3();
		Vector3 item22=new Vector3();
		
       foreach( Vector3 item1_loopVariable  in mainObject.active_room3){ item11 =  item1_loopVariable;
		p1= new Vector2(item11.x, item11.z);
		// On the first point there is no previous point yet, so only p2 is set after this step.
		// The inner loop uses iLeft2 and p4 in the same way.
		if(iLeft==1){}else
		{iLeft2= 1;
foreach( Vector3 item2_loopVariable  in mainObject.active_room3){ item22 =  item2_loopVariable;
		p3= new Vector2(item22.x, item22.z);
		if(iLeft2==1){}else
		{
		vPerehod= _pp.intersection_segments(p2, p1, p4, p3);
		 // Results of (−1000,−1000) or (−1001,−1001) from intersection_segments are treated as no
		 // crossing.
		 if(vPerehod != new Vector2(-1000, -1000) && vPerehod != new Vector2(-1001, -1001)){
		 // A crossing that equals one of the four endpoints is ignored, so adjacent edges meeting
		 // at their shared corner do not count. Any other crossing returns true at once.
		 if(vPerehod== p1  || vPerehod== p2  || vPerehod== p3  || vPerehod== p4) {} else return true;
		 }
		 }
		p4= p3;	iLeft2++;}
		}

		// Each point becomes the start of the next edge, both in this loop and for p4 in the inner
		// loop.
		p2= p1;
iLeft++;}
return false;}
}
