/*
 * Draws the whole 2D plan screen on every OnGUI call. It draws dimension lines around the room,
 * wall width boxes that can be edited in place, and door and window size labels. It also draws the
 * top and bottom bars with their buttons, and the floating windows, whose open state lives in
 * boolean fields of this partial class. Most shared state sits in mainObject: the room arrays,
 * help texts, styles and flags that these controls read and toggle. Clicks arrive through
 * mouseBtnDown1 and objectHit and become dialogs filled from the room arrays. The pass ends with
 * delayed tooltips and with cursor handling that tests the window rectangles stored earlier in the
 * same pass.
 */
using UnityEngine;

public partial class _2D:MonoBehaviour
{
	public virtual void OnGUI ()
	{
		// Nothing at all is drawn while forwards_enebled is false, so every bar, window and
		// tooltip disappears together.
		if(!mainObject.forwards_enebled){return;}
		// screenPointStart stays at the zero vector until the tooltip code near the end assigns
		// it, so the wall and opening label offsets earlier in this call compare against zero.
		Vector3 screenPointStart = new Vector3();
		Vector3 n;
		Vector3 n2;
		Vector3 n3;
		object op;

		// Rich text lets the labels below use size and color tags inside their strings.
		myStyle.richText = true;
		myStyle_1.richText = true;

		// m is in GUI coordinates, with y growing downward; the window Contains checks at the end
		// and window_color_range test against it.
		m = Event.current.mousePosition;
		GUI.skin=guiSkin;
		GUI.skin.settings.cursorColor=Color.black;

		if(mainObject.is_size)
		{
		if(mainObject.is_plan && mainObject.is_size_line)
		{
		// p1 and p2 are the screen projections of the room's two bounding corners. Screen y grows
		// upward, so each rectangle below converts with Screen.height - y, and each dimension line
		// sits 60 pixels outside the room.
		Vector3 p1 = Camera.main.WorldToScreenPoint(new Vector3(room_minX,0,room_minZ));
		Vector3 p2 = Camera.main.WorldToScreenPoint(new Vector3(room_maxX,0,room_maxZ));
		Vector3 p1b;
		float f1;
		Vector3 p2c;
		int ii=0;
		Vector3 p2z;

		if(mainObject.point_size_line_Down.length!=0)
		{
			// A row of 2x2 dots, one per pixel column, forms the bottom dimension line from the
			// room's left corner to its right corner.
			for(ii=(int)p1.x;ii<=p2.x;ii++)
			GUI.Label(new Rect(ii,Screen.height-p1.y+60,2,2), mainObject.point_2x2_black);
			// Measuring starts at the room's left edge. Each listed point gets a tick whose label
			// is its distance from the previous point times 100, formatted with f0. With room_minX
			// 0 and marks at x 0.5 and 1.7 (other coordinates zero), the labels read 50 and 120.
			p1b=new Vector3(room_minX,0,0);
			foreach(Vector3 p2a in mainObject.point_size_line_Down)
			{
			p2c = Camera.main.WorldToScreenPoint(p2a);
			f1=Vector3.Distance(p2a, p1b)*100;
			// A zero-length segment, such as a point repeated in the list, gets neither a tick nor
			// a label.
			if(f1!=0)
			{GUI.Label(new Rect(p2c.x,Screen.height-p1.y+60,2,8), mainObject.point_2x8_black);
			// The label is moved left of its tick by half the label value in pixels plus 10, so
			// for f1 = 120 it starts 70 pixels before the tick.
			GUI.Label(new Rect(p2c.x -Mathf.FloorToInt(f1/2)-10,Screen.height-p1.y+60+10,30,15), f1.ToString("f0"));}
			p1b=p2a;
			}
			// The closing segment runs from the last point to the room's right edge, and ticks are
			// drawn at both room corners whatever the list holds.
			p2z= new Vector3(room_maxX,0,0);
			GUI.Label(new Rect(p1.x,Screen.height-p1.y+60,2,8), mainObject.point_2x8_black);
			GUI.Label(new Rect(p2.x,Screen.height-p1.y+60,2,8), mainObject.point_2x8_black);
			f1=Vector3.Distance(p2z,p1b)*100;
			if(f1!=0)
			{
			GUI.Label(new Rect(p2.x -Mathf.FloorToInt(f1/2)-10,Screen.height-p1.y+60+10,30,15), f1.ToString("f0"));
			}
		}
		// The top line mirrors the bottom one, 60 pixels above the room's upper edge, with ticks
		// and labels moved up a further 6 pixels.
		if(mainObject.point_size_line_Up.length!=0)
		{
			for(ii=(int)p1.x;ii<=p2.x;ii++){
			GUI.Label(new Rect(ii,Screen.height-p2.y-60,2,2), mainObject.point_2x2_black);
			}
			p1b=new Vector3(room_minX,0,0);
			foreach(Vector3 p2a in mainObject.point_size_line_Up)
			{
			p2c = Camera.main.WorldToScreenPoint(p2a);
			f1=Vector3.Distance(p2a, p1b)*100;
			if(f1!=0)
			{GUI.Label(new Rect(p2c.x,Screen.height-p2.y-60-6,2,8), mainObject.point_2x8_black);
			GUI.Label(new Rect(p2c.x -Mathf.FloorToInt(f1/2)-10,Screen.height-p2.y-60-10-6,30,15), f1.ToString("f0"));}
			p1b=p2a;
			}
			p2z= new Vector3(room_maxX,0,0);
			GUI.Label(new Rect(p1.x,Screen.height-p2.y-60-6,2,8), mainObject.point_2x8_black);
			GUI.Label(new Rect(p2.x,Screen.height-p2.y-60-6,2,8), mainObject.point_2x8_black);
			f1=Vector3.Distance(p2z,p1b)*100;
			if(f1!=0)
			{
			GUI.Label(new Rect(p2.x -Mathf.FloorToInt(f1/2)-10,Screen.height-p2.y-60-10-6,30,15), f1.ToString("f0"));
			}
		}
		// The left line runs vertically and measures along z from room_minZ, so labels are shifted
		// along y by half their value instead of along x.
		if(mainObject.point_size_line_Left.length!=0)
		{
			for(ii=(int)p1.y;ii<=p2.y;ii++){
			GUI.Label(new Rect(p1.x-60,Screen.height-ii,2,2), mainObject.point_2x2_black);
			}
			p1b=new Vector3(0,0,room_minZ);
			foreach(Vector3 p2a in mainObject.point_size_line_Left)
			{
			p2c = Camera.main.WorldToScreenPoint(p2a);
			f1=Vector3.Distance(p2a, p1b)*100;
			if(f1!=0)
			{
			GUI.Label(new Rect(p1.x-60-6,Screen.height-p2c.y,8,2), mainObject.point_8x2_black);
			GUI.Label(new Rect(p1.x-60-30,Screen.height-(p2c.y -Mathf.FloorToInt(f1/2)),30,15), f1.ToString("f0"));
			}
			p1b=p2a;
			}
			p2z= new Vector3(0,0,room_maxZ);
			GUI.Label(new Rect(p1.x-60-6,Screen.height-p1.y,8,2), mainObject.point_8x2_black);
			GUI.Label(new Rect(p1.x-60-6,Screen.height-p2.y,8,2), mainObject.point_8x2_black);
			f1=Vector3.Distance(p2z,p1b)*100;
			if(f1!=0)
			{
			GUI.Label(new Rect(p1.x-60-30,Screen.height-(p2.y -Mathf.FloorToInt(f1/2)),30,15), f1.ToString("f0"));
			}
		}
		// The right line repeats the left one, 60 pixels to the right of the room.
		if(mainObject.point_size_line_Right.length!=0)
		{
			for(ii=(int)p1.y;ii<=p2.y;ii++){
			GUI.Label(new Rect(p2.x+60,Screen.height-ii,2,2), mainObject.point_2x2_black);
			}
			p1b=new Vector3(0,0,room_minZ);
			foreach(Vector3 p2a in mainObject.point_size_line_Right)
			{
			p2c = Camera.main.WorldToScreenPoint(p2a);
			f1=Vector3.Distance(p2a, p1b)*100;
			if(f1!=0)
			{
			GUI.Label(new Rect(p2.x+60+4,Screen.height-p2c.y,8,2), mainObject.point_8x2_black);
			GUI.Label(new Rect(p2.x+60+30,Screen.height-(p2c.y -Mathf.FloorToInt(f1/2)),30,15), f1.ToString("f0"));
			}
			p1b=p2a;
			}
			p2z= new Vector3(0,0,room_maxZ);
			GUI.Label(new Rect(p2.x+60,Screen.height-p1.y,8,2), mainObject.point_8x2_black);
			GUI.Label(new Rect(p2.x+60,Screen.height-p2.y,8,2), mainObject.point_8x2_black);
			f1=Vector3.Distance(p2z,p1b)*100;
			if(f1!=0)
			{
			GUI.Label(new Rect(p2.x+60+30,Screen.height-(p2.y -Mathf.FloorToInt(f1/2)),30,15), f1.ToString("f0"));
			}
		}

		}
		float up_widht = 0;
		// Any focused control stops the mouse from driving the camera while text is typed.
		if(GUI.GetNameOfFocusedControl()!=string.Empty){mouseCamera=false;}
		// Wall width boxes are named by the wall's index, so the focused control name is that
		// index as text. The first focus loads that wall's width into new_widht for editing.
		if(GUI.GetNameOfFocusedControl()!=string.Empty && change_wall_widht==string.Empty)
		{
		is_change_wall_widht=true;
		change_wall_widht=GUI.GetNameOfFocusedControl();
		new_widht=get_widht_wall(int.Parse(change_wall_widht));
		}
		else if(GUI.GetNameOfFocusedControl()!=string.Empty && GUI.GetNameOfFocusedControl()!=change_wall_widht)
		{
		// Moving focus straight from one wall box to another applies the pending value to the old
		// wall before the new wall's width is loaded.
		f_change_width_wall(int.Parse(change_wall_widht));
		is_change_wall_widht=true;
		change_wall_widht=GUI.GetNameOfFocusedControl();
		new_widht=get_widht_wall(int.Parse(change_wall_widht));
		}
		// Losing focus applies the edit and clears change_wall_widht, which lets the first branch
		// catch the next box that gains focus.
		if(is_change_wall_widht && GUI.GetNameOfFocusedControl()==string.Empty)
		{
			mouseCamera=false;
			is_change_wall_widht=false;
			f_change_width_wall(int.Parse(change_wall_widht));
			change_wall_widht=string.Empty;
		}
		else if(is_change_wall_widht && Event.current.isKey && Event.current.keyCode == KeyCode.Return && change_wall_widht!=string.Empty)
		{
			// Return applies the typed value while the box keeps focus, so editing can go on.
			mouseCamera=false;
			f_change_width_wall(int.Parse(change_wall_widht));
		}
		Vector3 screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		float w_wall=0;
		// number_wall_widht counts _wall children in the order they sit under room. This gives
		// each width box the index used as its control name, and that index is what get_widht_wall
		// and f_change_width_wall receive.
		number_wall_widht = 0;
		foreach (Transform child in room.transform)
		{
			if (child.gameObject.name == "_wall")
			{
				screenPoint = Camera.main.WorldToScreenPoint(child.position);
				// With screenPointStart at zero, a point at x = 300 moves to 220 and the next test
				// leaves it there. A point at x = 50 goes to -30, and the following test then adds
				// 30, ending at 0. The y tests work the same way on the already shifted value.
				if(screenPoint.x >= screenPointStart.x){screenPoint.x = screenPoint.x - 80;}
				if(screenPoint.x <= screenPointStart.x){screenPoint.x = screenPoint.x + 30;}
				if(screenPoint.y >= screenPointStart.y){screenPoint.y = screenPoint.y - 30;}
				if(screenPoint.y <= screenPointStart.y){screenPoint.y = screenPoint.y + 50;}
				// The wall's x scale times 100, rounded, is the width shown and edited; a scale of
				// 3.456 shows 346.
				up_widht=Mathf.RoundToInt(child.localScale.x *100);
				// Outside the plan view the width is only displayed, in a box over a white
				// background.
				if(!mainObject.is_plan)
				{
					GUI.Box(new Rect(screenPoint.x+5,Screen.height-screenPoint.y-20, 60, 16),mainObject.white);
					GUI.Label(new Rect(screenPoint.x+7,Screen.height-screenPoint.y-20, 48, 24), up_widht.ToString("f0")+"");
				}
				else
				{
					// The control name must be set right before the field it applies to, which is
					// why it precedes both the editing and the display branch.
					GUI.SetNextControlName(number_wall_widht.ToString("f0"));
					if(is_change_wall_widht==true && int.Parse(change_wall_widht)==number_wall_widht){
					// While the wall is being edited, the box shows new_widht rather than the live
					// scale, so typed digits are not overwritten by the wall before they are
					// applied. checkString_allPlace is given "0123456789" so only digits reach
					// the parse, and an empty box counts as 0. The length is capped at 5.
					if(!mainObject.is_Tile)
					new_widht =Mathf.RoundToInt(_pp.toFloat(_pp.checkString_allPlace(GUI.TextField(new Rect(screenPoint.x,Screen.height-screenPoint.y, 48, 24), new_widht.ToString("f0"), 5, mainObject.myStyle_size), "0123456789"), new_widht));
					else
					GUI.Label(new Rect(screenPoint.x,Screen.height-screenPoint.y, 48, 24), new_widht.ToString("f0")+"");
					}
					else
					{
					// Other walls get a box only while no model is selected; with a model selected
					// nothing is drawn for them.
					if(activeIDmodel == -1)
					{
					// Once tiles exist, widths are shown as plain labels and cannot be typed.
					if(!mainObject.is_Tile)
					up_widht =Mathf.RoundToInt(_pp.toFloat(_pp.checkString_allPlace(GUI.TextField(new Rect(screenPoint.x,Screen.height-screenPoint.y, 48, 24), up_widht.ToString("f0"), 5, mainObject.myStyle_size), "0123456789"), up_widht));
					else
					GUI.Label(new Rect(screenPoint.x,Screen.height-screenPoint.y, 48, 24), up_widht.ToString("f0")+"");
					}
					}
				}
				number_wall_widht++;
				// Doors and windows are children of the wall, so their local x scale is a fraction
				// of the wall's length.
				foreach (Transform child_transform in child.transform)
				{
					if (child_transform.gameObject.name == "_door")
					{
					screenPoint = Camera.main.WorldToScreenPoint(child_transform.position);
					if(screenPoint.x >= screenPointStart.x){screenPoint.x = screenPoint.x + 20;}
					if(screenPoint.x <= screenPointStart.x){screenPoint.x = screenPoint.x - 60;}
					if(screenPoint.y >= screenPointStart.y){screenPoint.y = screenPoint.y + 50;}
					if(screenPoint.y <= screenPointStart.y){screenPoint.y = screenPoint.y - 10;}
					// A door of local scale 0.3 on a wall of scale 3 is labelled 0.3 * 100 * 3 =
					// 90.0.
					w_wall = child_transform.localScale.x * 100 * child.localScale.x;
					GUI.Label(new Rect(screenPoint.x, Screen.height-screenPoint.y, 60, 20),
						"<size=14><color=black>"+mainObject.help_list[63]+"\n"+w_wall.ToString("f1")+"</color></size>",myStyle);
					}
					else if (child_transform.gameObject.name == "_window")
					{
					screenPoint = Camera.main.WorldToScreenPoint(child_transform.position);
					if(screenPoint.x >= screenPointStart.x){screenPoint.x = screenPoint.x + 20;}
					if(screenPoint.x <= screenPointStart.x){screenPoint.x = screenPoint.x - 60;}
					if(screenPoint.y >= screenPointStart.y){screenPoint.y = screenPoint.y + 50;}
					if(screenPoint.y <= screenPointStart.y){screenPoint.y = screenPoint.y - 10;}
					w_wall = child_transform.localScale.x * 100 * child.localScale.x;
					GUI.Label(new Rect(screenPoint.x, Screen.height-screenPoint.y, 60, 20),
						"<size=14><color=black>"+mainObject.help_list[64]+"\n"+w_wall.ToString("f1")+"</color></size>",myStyle);
					}
				}
			}
			else if(child.gameObject.name == "_model")
			{
   				screenPoint = Camera.main.WorldToScreenPoint(child.position);
			}
		}
		}
// Separator lines frame the top bar, the bottom bar from x 188 on, and both side edges. Each
// horizontal line uses two 1024-wide boxes, which covers screens up to 2048 pixels wide.
GUI.Box(new Rect(0,51,1024,8),mainObject.line_1024x8);
GUI.Box(new Rect(1024,51,1024,8),mainObject.line_1024x8);
GUI.Box(new Rect(188,Screen.height-59,1024,8),mainObject.line_1024x8);
GUI.Box(new Rect(1024,Screen.height-59,1024,8),mainObject.line_1024x8);
GUI.Box(new Rect(185,53,8,Screen.height-57),mainObject.line_8x1024);
GUI.Box(new Rect(Screen.width - 3,53,8,Screen.height-53-4),mainObject.line_8x1024);

		// Groups clip their contents, so the oversized background boxes fill only the 56-pixel top
		// bar and the bottom bar right of the 188-pixel left panel.
		GUI.BeginGroup(new Rect(0, 0, Screen.width, 56));
		GUI.Box(new Rect(0,0,1024,1024),mainObject.fon);
		GUI.Box(new Rect(1023,0,1024,1024),mainObject.fon);
		GUI.EndGroup();
		GUI.BeginGroup(new Rect(188, Screen.height-56, Screen.width - 188, 56));
		GUI.Box(new Rect(0,0,1024,1024),mainObject.fon);
		GUI.Box(new Rect(1023,0,1024,1024),mainObject.fon);
		GUI.EndGroup();
		
		// iiigl reserves the 52 pixels taken by the exit button so the logo sits to its left; both
		// branches draw the same button.
		int iiigl = 0;
		if(!mainObject.is_webgl)
		{
			iiigl = 52;
			// The button only opens the yes/no exit window; the answer is handled in
			// SetWindow_YesNo_exit.
			if(GUI.Button(new Rect(Screen.width - 52,4,48,48),new GUIContent("","Выход из программы."),mainObject.myStyle_clouse)){
			window_YesNo_exit_enebled = true; 
			}
		}
		else
		{
			iiigl = 52;
			if(GUI.Button(new Rect(Screen.width - 52,4,48,48),new GUIContent("","Выход из программы."),mainObject.myStyle_clouse)){
			window_YesNo_exit_enebled = true; 
			}
		}
		// A non-empty company_name replaces the two-part default logo taken from help_list 180 and
		// 181.
		if(mainObject.company_name!=string.Empty)
		GUI.Box(new Rect(Screen.width - 276 - iiigl,14,270,30),"<size=30>"+mainObject.company_name+"</size>",mainObject.myStyle_logo1);
		else
		{
		GUI.Box(new Rect(Screen.width - 276 - iiigl,14,126,30),"<size=30>"+mainObject.help_list[180]+"</size>",mainObject.myStyle_logo1);
		GUI.Box(new Rect(Screen.width - 146 - iiigl,14,146,30),"<size=30>"+mainObject.help_list[181]+"</size>",mainObject.myStyle_logo2);
		GUI.Label(new Rect(Screen.width - 264 - iiigl,38,220,16), "<size=15><color=grey>сайт разработчика www.planner-site.example</color></size>",myStyle);
		}
		// The login and the save button appear only when an account id is set; without one, the
		// project name is still shown in plan view.
		if(mainObject.id_account!=string.Empty){
		GUI.Label(new Rect(280,3,220,24), "<size=24><color=grey>"+mainObject.login_account+"</color></size>",myStyle);
		if(mainObject.is_plan)
		GUI.Label(new Rect(280,22,220,24), "<size=24><color=black>"+mainObject._ProjectName+"</color></size>",myStyle);
		// Save is offered only while is_change_project is set. A click sends statistic code 2,
		// clears _data, calls preporation_From_UNDO(true), and resets the change flag and both
		// timers.
		if(!mainObject.is_change_project){}
		else if(GUI.Button(new Rect(245,14,32,32),new GUIContent("","Сохранить проект"),mainObject.myStyle_save))
		{
			StartCoroutine(mainObject.statistic("2"));
			mainObject._data=string.Empty;
			mainObject.preporation_From_UNDO(true);
			mainObject.is_change_project=false;
				_time1=0;
				_time2=0;
		}
		}
		else if(mainObject.is_plan)
		GUI.Label(new Rect(280,22,220,24), "<size=24><color=black>"+mainObject._ProjectName+"</color></size>",myStyle);
		// With tiles present, two invisible boxes over the left panel carry only the tooltips
		// help_list 4 and 5.
		if(!mainObject.is_Tile){}
		else
		{
		GUI.Box(new Rect(105,Screen.height-160+52,40,30),new GUIContent("", mainObject.help_list[4]),GUIStyle.none);
		GUI.Box(new Rect(105,Screen.height-205+52,40,30),new GUIContent("", mainObject.help_list[5]),GUIStyle.none);
		}
		// The menu, settings and help buttons toggle windows that exclude each other: opening one
		// closes the other two, and pressing the same button again closes it.
		if(GUI.Button(new Rect(4, 4, 48,48),new GUIContent("","Меню. Работа с проектом. Аккаунт."),mainObject.myStyle_menu))
		{
			if(is_window_Main_menu==true){
			is_window_Main_menu=false;
			}else{
			is_window_Main_menu=true;
			is_window_settings=false;
			window_enebled=false;}
		}
		if(GUI.Button(new Rect(65, 4, 48,48),new GUIContent("","Установки параметров."),mainObject.myStyle_settings))
		{
			if(is_window_settings==true){
			is_window_settings=false;
			}else{
			is_window_Main_menu=false;
			is_window_settings=true;
			window_enebled=false;}
		}
		if(GUI.Button(new Rect(47,32,22,22),new GUIContent("",mainObject.help_list[21]),mainObject.myStyle_q))
		{
			if(window_enebled==true){
			window_enebled=false;
			}else{
			is_window_Main_menu=false;
			is_window_settings=false;
			window_enebled=true;}
		}

		myStyle.richText = true;
		// This flag is consumed here once: the groups list closes, the models list opens, and
		// models of active_group are requested from domain_find.
		if(mainObject.go_getMySQL_list_id_models)
		{
			mainObject.go_getMySQL_list_id_models=false;
			button_models=false;
			window_group_models_enebled=false;
			window_models_enebled=true;
			is_SetWindow_group_models=false;
			active_models=mainObject.active_group;
			StartCoroutine(mainObject.getMySQL_list_id_models2(mainObject.domain_find, mainObject.active_group));
		}
		// window12 and window16 keep the rectangles returned by GUI.Window for later hit tests.
		if(window_group_models_enebled)
		 	window12 = GUI.Window(12, new Rect(2, 59, 188, Screen.height-59), SetWindow_group_models2, "groups model");
		if(window_models_enebled)
		 	window16 = GUI.Window(1, new Rect(2, 59, 188, Screen.height-59), SetWindow_models2, "models");

		if(mouseTexture != null)
		{
			// The texture is drawn up and left of the cursor and then rotated 180 degrees about
			// it, so it appears upside down below and right of the pointer. With sc_x = sc_y = 20,
			// the 40x40 image lands between 10 and 50 pixels from the cursor on each axis.
			pivotPoint = new Vector2(m.x, m.y);
			GUIUtility.RotateAroundPivot (180, pivotPoint);
			GUI.DrawTexture(new Rect(m.x-(10)-sc_x*2, m.y-(10)-sc_y*2, 
						sc_x*2, sc_y*2),mouseTexture);
			// Rotating back restores the GUI matrix for everything drawn afterwards.
			GUIUtility.RotateAroundPivot (-180, pivotPoint);
		}
		if(window_bundle_create_enebled)
		 	window1b = GUI.Window(1, new Rect(189,59,182,Screen.height-59-59), SetWindow_bundle_create, "models");
		if(window_YesNo_exit_enebled)
		 	window5 = GUI.Window (5, new Rect(Screen.width/2 - 200,Screen.height/2 - 150,350,140), SetWindow_YesNo_exit, "OXI - NOI");
		// The group spans the rightmost 335 pixels of the bottom bar, so the button at 283 sits 4
		// pixels in from the right edge.
		GUI.BeginGroup(new Rect(Screen.width - 335, Screen.height-56, 335, 56));

		if(GUI.Button(new Rect(283,4,48,48),new GUIContent("",
			"Снимок экрана. Папка SC."),mainObject.myStyle_screenshot))
		{
			// is_create_screenshot hides the navigation pad further down while the image is taken.
			mainObject.is_create_screenshot = true;
			string _path = mainObject.path_service+"smeta/";
			// The time since startup, as text, makes each screenshot file name differ between
			// clicks.
			float f = Time.realtimeSinceStartup;
			string f1 = f.ToString();
			float p1x=200;
			float p2x=Screen.width-200;
			// In WebGL the image is cropped to the plan area: 200 pixels in from each side and
			// from y 60 down to 20 pixels above the bottom. It is saved under path_service, then
			// shown from url_base.
			if(mainObject.is_webgl){
				StartCoroutine(mainObject.save_sceenshotWWW(_path, new Rect(p1x , 60, p2x-p1x, Screen.height-60-20), "SC_"+f1+".png"));

				StartCoroutine(mainObject.show_sceenshot(1, mainObject.url_base+mainObject.path_service+"smeta/"+"SC_"+f1+".png"));
			}
			else
			{
				// On desktop a folder per project is created under the user's desktop SC folder;
				// the message branch runs only if that folder still does not exist after creation.
				if(!System.IO.Directory.Exists("C:/Users/" + mainObject.wi_username+"/Desktop/SC/"+mainObject._ProjectName+"/"))
				System.IO.Directory.CreateDirectory("C:/Users/" + mainObject.wi_username+"/Desktop/SC/"+mainObject._ProjectName+"/");
				if(System.IO.Directory.Exists("C:/Users/" + mainObject.wi_username+"/Desktop/SC/"+mainObject._ProjectName+"/"))
				{
				Application.CaptureScreenshot("C:/Users/" + mainObject.wi_username+"/Desktop/SC/"+mainObject._ProjectName+"/"+f1+mainObject._ProjectName+"_Screenshot.png");
		        StartCoroutine(mainObject.messege(1, "Скриншот сохранен\n"+ "C:/Users/" + mainObject.wi_username+"/Desktop/SC/"+mainObject._ProjectName+"/"+"\n"+f1+mainObject._ProjectName+"_Screenshot.png"));
				}else{mainObject.gl_MSG="Создайте на рабочем столе папку SC,\nдля сохранения скриншотов!";}
			}
		}
		// GUI.color is set back to white before the group ends.
		GUI.color=Color.white;
		GUI.EndGroup();

	// While planning, the bottom bar holds the drawing tools; otherwise, if at least six ads are
	// loaded, it shows entries 4 and 5 in the same place.
	if (mainObject.is_plan && mainObject.is_new_designed && window_san_view_enebled==false)
	{
	GUI.BeginGroup(new Rect(190, Screen.height-56, 500, 56));
	// The alignment button's style shows the current ort state, and each click flips it.
	if(mainObject.ort){if(GUI.Button(new Rect(10, 4, 48,48),new GUIContent("",
    "Выключить выравнивание."),mainObject.myStyle_alignment))
	{mainObject.ort=false;}}else{if(GUI.Button(new Rect(10, 4, 48,48),new GUIContent("",
    "Включить выравнивание."),mainObject.myStyle_noalignment))
	{mainObject.ort=true;}}
	// The furniture button toggles the groups window; opening it requests the group list for
	// active_group.
	if(GUI.Button(new Rect(60, 4, 48,48),new GUIContent("",
	mainObject.help_list[29]),mainObject.myStyle_set_mebel))
	{
		if(window_group_models_enebled==false){
			mainObject.go_getMySQL_list_id_models=false;
			button_models=false;
			window_group_models_enebled=true;
			is_SetWindow_group_models=false;
			active_models=mainObject.active_group;
			StartCoroutine(mainObject.getMySQL_list_tip_models2(mainObject.domain_find, mainObject.active_group));
		}else{
			window_group_models_enebled=false;
		}
	}
	// Door and window placement modes exclude each other, and pressing the active mode's button
	// turns it off.
	if(GUI.Button(new Rect(110, 4, 48,48),new GUIContent("",mainObject.help_list[27]),mainObject.myStyle_set_door))
	{
	if(flag_add_door==true){
	flag_add_door=false;
	}else{
	flag_add_window=false;
	flag_add_door=true;
	}
	}
	if(GUI.Button(new Rect(160, 4, 48,48),new GUIContent("",mainObject.help_list[28]),mainObject.myStyle_set_window)){
	if(flag_add_window==true){
	flag_add_window=false;
	}else{
	flag_add_door=false;
	flag_add_window=true;
	}
	}
	// A box can be added only before tiles exist; otherwise a message explains why, and
	// Change_room is set after the box coroutine starts.
	if(GUI.Button(new Rect(210, 4, 48,48),new GUIContent("","Установить короб"),mainObject.myStyle_set_korob))
	{
	if(mainObject.is_Tile){mainObject.gl_MSG="Менять конструктив можно только\n при отсутствии плиток!";}
	else{
		StartCoroutine(create_korob());
		Change_room=true;
	}
	}
	GUI.EndGroup();
	}
	else if(mainObject.reklama_show && mainObject.reklama.length>=6)
	{
	GUI.BeginGroup(new Rect(190, Screen.height-56, 500, 56));
	// reklama must hold at least six entries, checked above, so indices 4 and 5 exist.
	mainObject.myReklama=mainObject.reklama[4] as ReklamaData;
	string t=mainObject.myReklama._iUser.id;
	// The invisible box under each ad carries a tooltip with the ad id.
	GUI.Box(new Rect(10, 4, 148,48),new GUIContent("","Реклама "+t),GUIStyle.none);
	if(GUI.Button(new Rect(10, 4, 148,48),mainObject.myReklama._iUser.image, GUIStyle.none))
	{
		mainObject.gl_MSG=mainObject.myReklama._iUser.src;
		// A click reports the ad id with code 2 and opens its src. In WebGL the address goes
		// through js_string_literal so it reaches window.open as one quoted JavaScript string.
		StartCoroutine(mainObject.set_reklama(mainObject.myReklama._iUser.id,"2"));
		if(mainObject.is_webgl)
			Application.ExternalEval("window.open("+js_string_literal(mainObject.myReklama._iUser.src)+",\"_blank\")");
		else
			Application.OpenURL(mainObject.myReklama._iUser.src);
	}
	mainObject.myReklama=mainObject.reklama[5] as ReklamaData;
	t=mainObject.myReklama._iUser.id;
	GUI.Box(new Rect(160, 4, 148,48),new GUIContent("","Реклама "+t),GUIStyle.none);
	if(GUI.Button(new Rect(160, 4, 148,48),mainObject.myReklama._iUser.image, GUIStyle.none))
	{
		mainObject.gl_MSG=mainObject.myReklama._iUser.src;
		StartCoroutine(mainObject.set_reklama(mainObject.myReklama._iUser.id,"2"));
		if(mainObject.is_webgl)
			Application.ExternalEval("window.open("+js_string_literal(mainObject.myReklama._iUser.src)+",\"_blank\")");
		else
			Application.OpenURL(mainObject.myReklama._iUser.src);
	}
	GUI.EndGroup();
	}
		// Walls named _wall_future show their rounded width times 100 in red, 40 pixels above
		// their projected centre.
		foreach (Transform future_child in room.transform)
		{
			if (future_child.gameObject.name == "_wall_future")
			{
				screenPoint = Camera.main.WorldToScreenPoint(future_child.position);
				float future_widht = Mathf.RoundToInt(future_child.localScale.x *100);
				GUI.Label(new Rect(screenPoint.x+7,Screen.height-screenPoint.y-40, 48, 24), "<color=red>"+future_widht.ToString("f0")+"</color>", mainObject.myStyle_size);
			}
		}
		if(mainObject.is_plan && mainObject.is_new_designed){
		// The button that leaves for tile laying is centred over the area right of the left panel.
		GUI.BeginGroup(new Rect( (Screen.width-188)/2 +21,4,300,48));
		if (GUI.Button(new Rect(0, 0, 170, 48),new GUIContent("","Перейти к укладке плитки"),mainObject.myStyle_button_big_170x48_blue))
		{if(mainObject.active_wall_room.length > 0){
		// The contour counts as closed when it has more than one point and its last point equals
		// the first. A closed contour without intersections is put in clockwise order before the
		// 3D scene loads.
		int l = mainObject.active_room3.length;
		if (l>1 && object.Equals(mainObject.active_room3[l - 1], mainObject.active_room3[0])){
				if(!(is_intersection()))
				{
					create_clockwise(l);
					mainObject.gl_MSG ="";

					Application.LoadLevel("3D");
				}
				else{mainObject.gl_MSG =mainObject.help_list[11];}
		}
		else
		{
		// For an open contour the first click shows help_list[12]; a second click while that
		// message is still showing loads the 3D scene anyway.
		if(mainObject.gl_MSG==mainObject.help_list[12]){
			Application.LoadLevel("3D");
		}
		else mainObject.gl_MSG=mainObject.help_list[12];
		}
		}else{mainObject.gl_MSG =mainObject.help_list[13];}
		}
		GUI.Label(new Rect(10, 13,170,48), "<size=20><color=white>"+mainObject.help_list[188]+"</color></size>", myStyle);
		GUI.EndGroup();
		}
		// Each window call stores its rectangle in a field, so the cursor code at the end can test
		// whether the pointer is over that window.
		if(window_wall_enebled)
		 	window = GUI.Window(0, new Rect(0, 59, 188, Screen.height-59), SetWindow_room, "Планировка");

		if(window_enebled)
		 	window1 = GUI.Window(1, new Rect(2, 59, Screen.width-2, Screen.height-59), SetWindow, "Информ меню");

		if(window_san_enebled)
		 	window1 = GUI.Window(1, new Rect(2, 59, 186, 435), SetWindow_san, "Выбор сантехники");

		if(window_san_view_enebled)
		{
			window1 = GUI.Window(1, new Rect(0, 59, 188, 500), SetWindow_model_view, "Просмотр сантехники");
			// Closing the preview turns off the second camera, clears the selected model and the
			// four timers, and turns size labels back on.
			if(GUI.Button(new Rect(196, 63, 48,48),new GUIContent("","Закрыть просмотр."),mainObject.myStyle_clouse))
			{
				camera2.SetActive(false);
				mainObject.is_modelCamera = false;
				is_flag_menu_model=false;
				mainObject.is_size = true;
				activeIDmodel = -1;
				window_san_view_enebled=false;
				_time1=0;_time1_2=0;
				_time2=0;_time2_2=0;
			}
		}

		if(window_wall_enebled)
		 	window2 = GUI.Window(2, new Rect((Screen.width)-350, 56, 350, 350), SetWindow_wall, "Стена");

		if(window_korob_enebled)
		 	window1 = GUI.Window(1, new Rect(2, 59, 186, 435), SetWindow_korob, "Параметры короба");

		if(window_door_enebled)
		 	window1 = GUI.Window(1, new Rect(2, 59, 186, 325), SetWindow_door, "Дверь");

		if(window_window_enebled)
		 	window1 = GUI.Window(1, new Rect(2, 59, 186, 350), SetWindow_window, "Окно");

		if(window_YesNo_enebled)
		 	window5 = GUI.Window (1, new Rect(Screen.width/2 - 200,Screen.height/2 - 150,350,140), SetWindow_YesNo, "OXI - NOI");

		if(mainObject.window_help_enebled && window_help_enebled)
		 	window11 = GUI.Window (11, new Rect(Screen.width-350, 57, 350, 350),SetWindow_ActiveHelp, "Active Help");

		if(is_window_Main_menu)
		 	window_Main_menu = GUI.Window (33, new Rect(Screen.width/2 - 170,57,350,350), SetWindow_main_menu, "Главное меню");

		if(is_window_settings)
		 	window_settings = GUI.Window (34, new Rect(Screen.width/2 - 170,57,350,350), SetWindow_settings, "Настройки");

		if(is_window_MyProject)
		 	window_MyProject = GUI.Window (32,new Rect(Screen.width/2 - 170,57,350,350),SetWindow_MyProject, "Мои проекты");

		if(window_report_enebled)
		 	window_report = GUI.Window (20,new Rect(Screen.width/2 - 170,57,350,350),SetWindow_MyReport, "Список сформированных отчетов");

		if(is_window_create_account)
			window20 = GUI.Window (31,new Rect(Screen.width/2 - 170,57,350,350),SetWindow_create_account, "Регистрация");
		if(is_window_registration)
			window20 = GUI.Window (31,new Rect(Screen.width/2 - 170,57,350,350),SetWindow_registration, "Прописка");

	// Messages appear only while the info window is closed.
	if(!window_enebled){
	if(mainObject.gl_MSG!=string.Empty || mainObject._MSG!=string.Empty)
	window6 = GUI.Window (66, new Rect(Screen.width/2 - 200,Screen.height/2 - 150,350,140), SetWindow_message, mainObject.help_list[9]);
	}

	// The navigation pad is hidden while a screenshot is taken; its centre button also resets the
	// camera position.
	if(mainObject.is_lepestki && !mainObject.is_create_screenshot){
	GUI.BeginGroup(new Rect(Screen.width-156-6, Screen.height-156-61, 156, 156));
   	if (GUI.Button(new Rect(108, 54, 48,48),"",mainObject.myStyle_nav_right)){ move("right");}
   	if (GUI.Button(new Rect(0	, 54, 48,48),"",mainObject.myStyle_nav_left)){ move("left");}
	if (GUI.Button(new Rect(54, 108, 48,48),"",mainObject.myStyle_nav_dovn)){ move("down");}
   	if (GUI.Button(new Rect(54, 0, 48,48),"",mainObject.myStyle_nav_up)){ move("up");}
	if (GUI.Button(new Rect(54, 54, 48,48),new GUIContent("",mainObject.help_list[18]),mainObject.myStyle_nav_cetter)){ move("center"); camera_start_pos();}
	GUI.EndGroup(); 
	}
	
// When the preview camera is off but a preview is requested, the active menu model is built and
// the camera is turned on. For ids other than _one, _line=0 and _line=1, is_modelCamera then
// becomes true, which stops this block on later calls.
if(!mainObject.is_modelCamera	 && is_flag_menu_model && window_san_view_enebled)
{ModelUserData todelete=myModelData_menu_active;
mainObject.is_size = false;
mainObject.analiz = 0;
activeIDmodel = -1;
camera2.SetActive(false);
if(todelete._iUser.id!="_one" && todelete._iUser.id!="_line=0" && todelete._iUser.id!="_line=1"){
	create_Model_3D(todelete);
	camera2.SetActive(true); mainObject.is_modelCamera = true;}}
	// mouseBtnDown1 is a one-shot click flag: it is cleared first, then the hit object's name
	// decides which dialog opens.
	if(!mainObject.is_modelCamera	 && mouseBtnDown1)
	{
		mouseBtnDown1=false;
		leftCTRL=false;
		// A dialog opened by this click starts with ind false, so this same click does not close it (see SetWindow_door).
		ind=false;
		if(objectHit!=null && objectHit.gameObject.name=="_door" && activeIDdoor!=-1)
		{
		window_door_enebled=true;_time1=0;_time2=0;
		activeHit = objectHit.gameObject.transform;
		activeIDdoor_menu = activeIDdoor;
		// active_door_room holds four Vector3 entries per door. Entry 2 gives width and height,
		// entry 3 holds the wall index in x, and entry 0 holds in x a position that is multiplied
		// by the wall's length.
		n = (Vector3)mainObject.active_door_room[activeIDdoor_menu*4+2];
		n2 = (Vector3)mainObject.active_door_room[activeIDdoor_menu*4+3]; 
		op = mainObject.active_wall_room[(int) n2.x]; var b = op as Transform;
		n3 = (Vector3)mainObject.active_door_room[activeIDdoor_menu*4+0];
		w_door = n.x *100;h_door = n.y *100;
		// On a wall of scale 3, a 0.9 wide door at n3.x = 0 gives d_door = (1.5 - 0.45 + 0) * 100
		// = 105.
		d_door= ((b.localScale.x/2 - w_door/100/2)+ n3.x*b.localScale.x)*100;
		window_window_enebled=false;window_san_enebled=false;window_wall_enebled=false;window_enebled=false;
		}
		else if(objectHit!=null && objectHit.gameObject.name=="_window" && activeIDwindow!=-1)
		{
		window_window_enebled=true;
		activeHit = objectHit.gameObject.transform;
		activeIDwindow_menu = activeIDwindow;
		n = (Vector3)mainObject.active_window_room[activeIDwindow_menu*4+2];
		n2 = (Vector3)mainObject.active_window_room[activeIDwindow_menu*4+3]; 
		op = mainObject.active_wall_room[(int) n2.x];
		var b1 = op as Transform;
		n3 = (Vector3)mainObject.active_window_room[activeIDwindow_menu*4+0];
		w_window = n.x *100;h_window = n.y *100;
		// Windows use the same four-entry layout and the same formula as doors.
		d_window= ((b1.localScale.x/2 - w_window/100/2)+ n3.x*b1.localScale.x)*100;
		// A vertical position of exactly 0.51 is read as 0 before h_pol is computed.
		if(n3.y==0.51f) n3.y=0;
		// With H_Room 270, a 150 tall window and n3.y 0, h_pol = (1.35 - 0.75 + 0) * 100 = 60.
		h_pol = ((mainObject.H_Room/2)/100 - h_window/100/2 + n3.y*mainObject.H_Room /100)*100;
		window_door_enebled=false;window_san_enebled=false;window_wall_enebled=false;window_enebled=false;
		WindowX = Screen.width-200; WindowY = 30;
		}
		else if(objectHit!=null && objectHit.gameObject.name=="_model")
		{
			// Models are looked up by position in active_model_room, which keeps three entries per
			// model: position, rotation and scale. A result of -1 means no match, and nothing
			// opens.
			activeIDmodel = findIndexOf(mainObject.active_model_room , objectHit.position);
			if(activeIDmodel != -1){
			var modelX = mainObject.active_models_room[activeIDmodel] as ModelData;
			scale_model_def=modelX.scale;
			window_san_enebled=true;activeIDmodel_menu = activeIDmodel;
			scale_model = (Vector3)mainObject.active_model_room[activeIDmodel_menu*3+2];
			w_model = scale_model.x *100;h_model = scale_model.y *100;s_model = scale_model.z *100;
			_modelPosition = (Vector3)mainObject.active_model_room[activeIDmodel_menu*3+0];
			x_model = _modelPosition.x*100;y_model= _modelPosition.z*100;
			// Dialog values are the stored vectors times 100, and the floor value subtracts the
			// model's own y offset.
			floor_model = _modelPosition.y*100 - modelX.Offset.y*100;
			_modelRotion = (Vector3)mainObject.active_model_room[activeIDmodel_menu*3+1];
			r_model = _modelRotion.y;h_pol_model=0;
			is_model=true;
			window_door_enebled=false;window_window_enebled=false;window_wall_enebled=false;window_enebled=false;
			}
		}
		else if(objectHit!=null && objectHit.gameObject.name=="_korob")
		{
			// Boxes use the same three-entry layout. Their floor value is the centre height minus
			// half the height, so a 40 high box centred at 0.2 gives 20 - 20 = 0.
			activeIDkorob = findIndexOf(mainObject.active_korob_room , objectHit.position);
			if(activeIDkorob != -1){
			window_korob_enebled=true;
			scale_korob = (Vector3)mainObject.active_korob_room[activeIDkorob*3+2];
			w_korob = scale_korob.x *100;h_korob = scale_korob.y *100;s_korob = scale_korob.z *100;
			_korobPosition = (Vector3)mainObject.active_korob_room[activeIDkorob*3+0];
			x_korob = _korobPosition.x*100;y_korob= _korobPosition.z*100;
			floor_korob = _korobPosition.y*100-h_korob/2;
			_korobRotion = (Vector3)mainObject.active_korob_room[activeIDkorob*3+1];
			r_korob = _korobRotion.y;
			is_korob=true;
			window_san_enebled=false;window_door_enebled=false;window_window_enebled=false;window_wall_enebled=false;window_enebled=false;
			}
		}
		else if(objectHit!=null && (objectHit.gameObject.name=="_wall" || objectHit.gameObject.name=="_wall_d"))
		{
			// A right click on a wall opens the plan panel and the wall's window ("Добавить дверь" / "Добавить окно" act on activeWall).
			activeWall = objectHit.gameObject.name=="_wall" ? objectHit : objectHit.parent;
			window_wall_enebled=true;
			window_door_enebled=false;window_window_enebled=false;window_san_enebled=false;window_enebled=false;
		}
		else if(window_enebled || window_wall_enebled || window_door_enebled || window_window_enebled || window_san_enebled){
		window_enebled=false;window_wall_enebled=false;window_door_enebled=false;window_window_enebled=false;window_san_enebled=false;}
		else if(!window_enebled){window_san_enebled=false;window_door_enebled=false;window_window_enebled=false;window_wall_enebled=false;}
	}
// Hover hints for doors, windows, boxes and models appear only while the object under the pointer
// is lit yellow, the pointer is over the plan and that object's dialog is closed; the model hint
// does not depend on mainObject.help.
if(mainObject.help && activeIDdoor!=-1 && (!window_door_enebled) && objectHit!= null && window_color_range && objectHit.gameObject.name=="_door" && objectHit.gameObject.GetComponent<Renderer>().material.color == Color.yellow) GUI.tooltip="Дверь "+activeIDdoor+"\nНажмите ЛКМ и передвигайте дверь мышью.\nКолесиком мыши регулируйте ширину.\nДля вызова настроек кликните правой кнопкой мыши";
else if(mainObject.help && activeIDwindow!=-1 && (!window_window_enebled) && objectHit!= null && window_color_range && objectHit.gameObject.name=="_window" && objectHit.gameObject.GetComponent<Renderer>().material.color == Color.yellow) GUI.tooltip="Окно "+activeIDwindow+"\nНажмите ЛКМ и передвигайте окно мышью.\nКолесиком мыши регулируйте ширину.\nДля вызова настроек кликните правой кнопкой мыши";
else if(mainObject.help && activeIDkorob!=-1 && (!window_korob_enebled) && mainObject.on_korob && objectHit!= null && window_color_range && objectHit.gameObject.name=="_korob" && objectHit.gameObject.GetComponent<Renderer>().material.color == Color.yellow) GUI.tooltip="Короб "+activeIDkorob+"\nКолесиком мыши поворачивайте короб.\n'Горячие' клавиши- A, D, W, S, R, Del\nДля вызова настроек кликните правой кнопкой мыши";
else if(activeIDmodel!=-1 && (!window_san_enebled) && mainObject.on_model && objectHit!= null && window_color_range && objectHit.gameObject.name=="_model" && objectHit.gameObject.GetComponent<Renderer>().material.color == Color.yellow) GUI.tooltip="Модель "+activeIDmodel+"\nКолесиком мыши поворачивайте модель.\n'Горячие' клавиши-  R, Del\nДля вызова настроек кликните правой кнопкой мыши";
// The plan's own hint (mainObject.tooltip: the first point on the empty floor, a locked corner) is shown the same way.
else if(mainObject.help && mainObject.tooltip!="" && window_color_range) GUI.tooltip=mainObject.tooltip;
	// Only the listed toolbar tooltips reach the plain tooltip drawing below; any other tooltip
	// becomes empty here and is handled by the branches that use myStyle_tips.
	string str = GUI.tooltip;
	if(str=="Меню. Работа с проектом. Аккаунт."
		|| str =="Снимок экрана. Папка SC."
		|| str ==mainObject.help_list[21]
		|| str == "Перейти к укладке плитки"
		|| str ==mainObject.help_list[22]
		|| str ==mainObject.help_list[18]
		|| str== mainObject.help_list[8]
		|| str == mainObject.help_list[23]
		|| str == mainObject.help_list[29]
		|| str == mainObject.help_list[27]
		|| str == "Сохранить проект"
		|| str == mainObject.help_list[28]
		|| str == "Выключить выравнивание."
		|| str == "Установить короб"
		|| str == "Выход из программы."
		|| str == "Установки параметров."
		|| str == "")
	{}
	else str="";
	if(str!="" && str!=null && mainObject.help)
	{
	float px1 = Input.mousePosition.x;
	// Input.mousePosition counts y from the bottom, so it is flipped to GUI space and placed 25
	// pixels below the pointer.
	float py1 = Screen.height-Input.mousePosition.y+25;
	int size = toolTipStyle.fontSize;
	// Width is estimated from the text length, with 50 as the minimum: 20 characters at font size
	// 14 give 20 * 14 * 0.4 = 112 pixels.
	float w = str.Length*size*0.4f;
	if(w<50){w=50;}
	float h = size*3;
	// Tips for the top-left buttons get fixed positions in the top bar instead of following the
	// pointer.
	if(str==mainObject.help_list[21]){py1=3;px1=65;}
	if(str=="Меню. Работа с проектом. Аккаунт."){py1=3;px1=50;}
	if(str=="Установки параметров."){py1=3;px1=100;}
	if(str=="Сохранить проект"){py1=3;}
	Rect help1 = new Rect(px1,py1 ,w,h);
	// A tip that would run off the bottom is moved above the pointer, and one past the right edge
	// is moved to the pointer's left.
	if(help1.y+help1.height>Screen.height){ help1.y = help1.y - 35 - help1.height;}
	if(help1.x+help1.width>Screen.width){ help1.x = help1.x - help1.width;}
	// timer1 counts OnGUI calls, not frames, and the tip appears from the 50th call on.
	timer1++;
	if(timer1>=50)
	{
	GUI.Label( help1,str,toolTipStyle);
	timer2=0;
	timerFlag=true;
	}
	}
	else if(mainObject.help && mainObject.is_new_designed && GUI.tooltip!="")
	{
	// Other tooltips pass through checkText with a 300 pixel limit and are sized with
	// myStyle_tips.
	string str1 = _pp.checkText(GUI.tooltip, 300, mainObject.myStyle_tips);
	Vector2 _tipsSize = mainObject.myStyle_tips.CalcSize(new GUIContent(str1));
	screenPointStart = Input.mousePosition;
	// x is clamped so a 300 pixel tip plus 40 pixels of margin stays on screen.
	if(screenPointStart.x+300+20+20>Screen.width){screenPointStart.x=Screen.width-300-20-20;}
	// y is still in bottom-up units here. A tip that would reach into the 56-pixel bottom bar is
	// lifted so its lower edge sits on the bar. A pointer inside the top bar is held at the bar's
	// edge, and otherwise the tip starts 20 pixels below the pointer.
	if(0<screenPointStart.y-_tipsSize.y && screenPointStart.y-_tipsSize.y<56){screenPointStart.y=_tipsSize.y+56;}
	else if(Screen.height-56<screenPointStart.y){screenPointStart.y=Screen.height-56;}
	else{screenPointStart.y=screenPointStart.y-20;}
	GUI.Label(new Rect(screenPointStart.x, Screen.height-screenPointStart.y, _tipsSize.x+20, _tipsSize.y+20), str1, mainObject.myStyle_tips);
	}
	else if(mainObject.help && mainObject.is_new_designed && str1!="")
	{
	str1 = _pp.checkText(str1, 300, mainObject.myStyle_tips);
	Vector2 _tipsSize = mainObject.myStyle_tips.CalcSize(new GUIContent(str1));
	screenPointStart = Input.mousePosition;
	if(screenPointStart.x+300+20+20>Screen.width){screenPointStart.x=Screen.width-300-20-20;}
	if(0<screenPointStart.y-_tipsSize.y && screenPointStart.y-_tipsSize.y<56){screenPointStart.y=_tipsSize.y+56;}
	else if(Screen.height-56<screenPointStart.y){screenPointStart.y=Screen.height-56;}
	else{screenPointStart.y=screenPointStart.y-20;}
	timer1++;
	if(timer1>=50)
	{
	GUI.Label(new Rect(screenPointStart.x, Screen.height-screenPointStart.y, _tipsSize.x+20, _tipsSize.y+20), str1, mainObject.myStyle_tips);
	timer2=0;
	timerFlag=true;
	}
	}
	else
	{
	// Five tip-free calls after a shown tip restart timer1, so the next tip waits again.
	timer2++;
	if(timer2>=5 && timerFlag==true)
	{timer1 =0;timerFlag=false;}
	}
	// maybe_clear is set while a placement icon follows the pointer; moving the pointer into the
	// plan window's rectangle cancels both placement modes and shows the cursor.
	if(maybe_clear && window.Contains(m))
	{
		Cursor.visible = true;
		flag_add_door_act=false;
		flag_add_door=false;
		flag_add_window_act=false;
		flag_add_window=false;
		maybe_clear=false;
	}
	// Inside the work zone, non-plan views replace the system cursor with a paint texture unless
	// the pointer is over an open window or a message is showing. The plan view keeps the system
	// cursor and adds a door or window icon, with the _act states taking precedence; outside the
	// zone the cursor is shown.
	if(is_cursor_work_zone)
	if(!mainObject.is_plan)
	{
	if(mainObject.window_help_enebled && window_help_enebled && window11.Contains(m)){Cursor.visible = true;}
	else if(window_enebled && window1.Contains (m)) {Cursor.visible = true;}
	else if(mainObject.gl_MSG!=string.Empty || mainObject._MSG!=string.Empty){if(window6.Contains (m)){Cursor.visible = true;}else if(window_YesNo_exit_enebled && window5.Contains (m)){Cursor.visible = true;}}
	else if(window_YesNo_enebled && window5.Contains (m)){Cursor.visible = true;}
	else if(window_models_enebled && window12b.Contains (m)){Cursor.visible = true;}
	else if(window_bundle_create_enebled && window1b.Contains (m)){Cursor.visible = true;}
	else if(is_window_Main_menu && window_Main_menu.Contains (m)){Cursor.visible = true;}
	else if(is_window_settings && window_settings.Contains (m)){Cursor.visible = true;}
	else if(is_window_create_account && window20.Contains (m)){Cursor.visible = true;}
	else if(is_window_registration){Cursor.visible = true;}
	else if(window_YesNo_exit_enebled && window5.Contains (m)){Cursor.visible = true;}
	else
	{
	Cursor.visible = false;
	// The paint icon is drawn 18 pixels up and left of the pointer.
	GUI.Label(new Rect(m.x - 18, m.y-18, 48,48), mouseTexturePaint);
	}
	}
	else
	{
	Cursor.visible = true;
	if(flag_add_door_act == true)
	{
		GUI.Label(new Rect(m.x+10, m.y+5, 48,48), mouseTextureD2);
		maybe_clear=true;
	}
	else if(flag_add_door == true)
	{
		GUI.Label(new Rect(m.x+10, m.y+5, 48,48), mouseTextureD1);
		maybe_clear=true;
	}
	else if(flag_add_window_act == true)
	{
		GUI.Label(new Rect(m.x+15, m.y+5, 48,48), mouseTextureW2);
		maybe_clear=true;
	}
	else if(flag_add_window == true)
	{
		GUI.Label(new Rect(m.x+15, m.y+5, 48,48), mouseTextureW1);
		maybe_clear=true;
	}
	}
	else Cursor.visible = true;
	}

	// The pointer is over the plan itself, right of the left panel and between the top and bottom
	// bars, where the object under it is lit yellow.
	bool window_color_range { get { return new Rect(188, 59, Screen.width - 188, Screen.height - 118).Contains(m); } }

	private static string js_string_literal(string s)
	{
		if(s==null) s=string.Empty;
		System.Text.StringBuilder sb = new System.Text.StringBuilder("\"");
		foreach(char c in s)
		{
			// The c < 128 test sends non-ASCII letters, which char.IsLetterOrDigit accepts, to the
			// escape branch; a surrogate pair becomes two escapes, which JavaScript reads back as
			// one character.
			if(c<128 && char.IsLetterOrDigit(c)) sb.Append(c);
			else sb.Append("\\u").Append(((int)c).ToString("x4"));
		}
		return sb.Append("\"").ToString();
	}
}
