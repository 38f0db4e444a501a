/*
 * Draws three immediate-mode GUI window bodies of the partial _3D class, each taking the int id
 * that GUI.Window callbacks receive. SetWindow_par_smeta edits five area percentages and, on
 * either of its action buttons, closes itself and starts the _report.img_room coroutine.
 * SetWindow_smeta lists every texture in mainObject.list_texture with a piece count taken from
 * mainObject.smeta at the same index and size fields split from the texture name. SetWindow_item
 * loads and shows the tile list for the chosen collection, turns a clicked tile into the placement
 * object plitka, and picks a combination code through caseCombe. It also offers manufacturer and
 * collection buttons, an abort button for loading, and positioned tooltips. The windows share the
 * _time1 and _time2 counters, which every exit path here sets back to 0, and the fields
 * active_plitka, plitka and the mainObject loading flags.
 */
using UnityEngine;
using UnityScript.Lang;

public partial class _3D : MonoBehaviour{
	#region  МЕНЮ РАЗМЕРОВ ПЛИТОК
	// = окно информации о параметрах пересчета площади =
	public void SetWindow_par_smeta(int myId)
	{
		GUI.skin = guiSkin;
		myStyle.richText = true;
		// dx shifts the label, input and percent-sign column of each row to the right. The whole
		// window is drawn inside a 350x350 group.
		int dx =50;
		//------------------------------------------
		GUI.BeginGroup(new Rect(0,0,350,350));
		GUI.Box(new Rect(0, 0, 350, 350),"",mainObject.myStyle_window_350x350);
		GUI.Label(new Rect(20, 0,300, 40), "<size=20><color=black>     Площадь плитки. \nрасчетная     реальная</color></size>",myStyle);
		GUI.Label(new Rect(10+dx, 60, 100, 30), "<size=17><color=black>Равна 0</color></size>",myStyle);
		// An empty field reads as 0 and other text that is not a number keeps the value; the same
		// holds for the four fields below. Input is limited to 5 characters.
		_0 = _pp.toFloat(GUI.TextField(new Rect(105+dx, 60, 40, 30), _0.ToString("f1"),5), _0);
		GUI.Label(new Rect(150+dx, 65, 30, 30), "%",GUIStyle.none);
		//--------------------------------
		GUI.Label(new Rect(10+dx, 95, 100, 30), "<size=17><color=black>Равна 1/4</color></size>",myStyle);
		_25 = _pp.toFloat(GUI.TextField(new Rect(105+dx, 95, 40, 30), _25.ToString("f1"),5), _25);
		GUI.Label(new Rect(150+dx, 100, 30, 30), "%",GUIStyle.none);
		//--------------------------------
		GUI.Label(new Rect(10+dx, 130, 100, 30), "<size=17><color=black>Равна 1/2</color></size>",myStyle);
		_50 = _pp.toFloat(GUI.TextField(new Rect(105+dx, 130, 40, 30), _50.ToString("f1"),5), _50);
		GUI.Label(new Rect(150+dx, 135, 30, 30), "%",GUIStyle.none);
		//--------------------------------
		GUI.Label(new Rect(10+dx, 165, 100, 30), "<size=17><color=black>Равна 3/4</color></size>",myStyle);
		_75 = _pp.toFloat(GUI.TextField(new Rect(105+dx, 165, 40, 30), _75.ToString("f1"),5), _75);
		GUI.Label(new Rect(150+dx, 170, 30, 30), "%",GUIStyle.none);
		//--------------------------------
		GUI.Label(new Rect(10+dx, 200, 100, 30), "<size=17><color=black>Равна 1</color></size>",myStyle);
		_100 = _pp.toFloat(GUI.TextField(new Rect(105+dx, 200, 40, 30), _100.ToString("f1"),5), _100);
		GUI.Label(new Rect(150+dx, 205, 30, 30), "%",GUIStyle.none);
		// Apply hides the window, resets both timers and starts the report coroutine.
		if (GUI.Button(new Rect(180, 305, 158, 30), "Применить",mainObject.myStyle_button_big_158x32_blue))
		{
			window_par_smeta_enebled=false;
			_time1 = 0;
			_time2 = 0;
			StartCoroutine(_report.img_room());
		}
		// Does the same as Apply but also clears window_par_smeta_no. Neither the Apply button nor
		// the close button touches that flag.
		if (GUI.Button(new Rect(10, 305, 158, 30), "Не спрашивать",mainObject.myStyle_button_big_158x32_blue))
		{
			window_par_smeta_no=false;
			window_par_smeta_enebled=false;
			_time1 = 0;
			_time2 = 0;
			StartCoroutine(_report.img_room());
		}
		//------------------------------------------
		GUI.EndGroup();
		// Drawn after EndGroup, but the group starts at 0,0, so the coordinates stay the same.
		// Closing only hides the window and resets the timers; no report is started.
		if (GUI.Button(new Rect(314, 4, 32, 32),new GUIContent("","закрыть"), mainObject.myStyle_clouse))
		{
			window_par_smeta_enebled=false;
			_time1 = 0;
			_time2 = 0;
		}
	}
	#endregion
	#region  МЕНЮ РАСКЛАДКИ ПЛИТОК
	// = окно предварительного раскладывания плитки =
	public void SetWindow_smeta(int myId)
	{
		// Cleared on every GUI pass of this window, so mouseBtnDown0 stays false for as long as
		// the estimate window is open.
		mouseBtnDown0 = false;
		// The two background boxes sit side by side and together cover the area from x 0 to 2024.
		GUI.Box(new Rect(0,0,1024,1024),mainObject.fon, GUIStyle.none);        
		GUI.Box(new Rect(1000,0,1024,1024),mainObject.fon, GUIStyle.none);     
		// The close button is placed from Screen.width, so it follows the right edge at any
		// resolution.
		if (GUI.Button(new Rect(Screen.width - 225, 2,32, 32), new GUIContent("", "закрыть"), mainObject.myStyle_clouse))
		{
			window_smeta_enebled = false;
			_time1 = 0;
			_time2 = 0;
		}
		myStyle.richText = true;
		GUI.Label(new Rect(30, 10, 700, 30), "<size=18><color=red>Полная раскадровка и расчет по адресу www. ... </color></size>",myStyle);
		int dy = 30;
		// = Шапка сметы
		GUI.Label(new Rect(30, 30, 100, 20),"<size=16><color=black>Текстура</color></size>",myStyle);
		GUI.Label(new Rect(160, 30, 50, 20), "<size=16><color=black>Штук</color></size>",myStyle);
		GUI.Label(new Rect(220, 30, 80, 20), "<size=16><color=black>Размер</color></size>",myStyle);
		GUI.Label(new Rect(350, 30, 100, 20), "<size=16><color=black>Коллекция</color></size>",myStyle);
		//------------------------------------------
		GUI.BeginGroup(new Rect(0, 30, 830,Screen.height-60));
		scrollPosition2 = GUILayout.BeginScrollView (
			scrollPosition2,GUILayout.Width (820),GUILayout.Height (Screen.height-130));
		// Rows below are drawn with absolute GUI calls, which add nothing to the layout size. This
		// label of nine newlines per texture gives the scroll view its content height.
		string list_texture = "";
		foreach(Texture texture in mainObject.list_texture)
			list_texture += "\n\n\n\n\n\n\n\n\n";
		GUILayout.Label(list_texture);

		Texture texture_smeta=null;
		// mainObject.smeta is read with the same index i, so it must hold at least as many entries
		// as list_texture.
		int count = mainObject.list_texture.length;
		// = расчитываем типы плиток и заполняем массив =
		for (int i = 0; i < count; i++)
		{
			texture_smeta = mainObject.list_texture[i] as Texture;
			Array tmp = new Array();
			// The texture name is split on "*". Fields 1, 2 and 4 form the collection text, with
			// underscores turned into spaces, and fields 5, 6 and 7 form the size text.
			tmp = _pp.toArray(texture_smeta.name, "*");
			string str_num = tmp[1]+", "+tmp[2]+", "+tmp[4];
			str_num = str_num.Replace("_"," ");
			string size = tmp[5]+" * "+tmp[6]+" * "+tmp[7];
			//----------------------------
			float val_num = System.Convert.ToSingle(mainObject.smeta[i]);
			// Rounds the count up: 3.2 floors to 3, and because the remainder is not zero it
			// becomes 4; 3.0 stays 3.
			int val_num_int=Mathf.FloorToInt(val_num);
			if (val_num - val_num_int != 0) val_num_int ++;
			GUI.Box(new Rect(0, dy-10, 130, 130), mainObject.list_300x300,GUIStyle.none);
			// The preview is twice the parsed fields 5 and 6, so 30 and 60 give a 60x120 box. The
			// invariant culture makes "30.5" parse the same way on any system locale.
			GUI.Box(new Rect(10, dy, UnityBuiltins.parseInt(float.Parse((string)tmp[5], System.Globalization.CultureInfo.InvariantCulture)*2), UnityBuiltins.parseInt(float.Parse((string)tmp[6], System.Globalization.CultureInfo.InvariantCulture)*2)), texture_smeta, GUIStyle.none);
			GUI.Label(new Rect(150, dy, 50, 40), "<color=black><size=16>"+val_num_int.ToString("f0")+"</size> шт</color>",myStyle);
			GUI.Label(new Rect(210, dy, 100, 30), "<color=black><size=16>"+size+"</size> см</color>",myStyle);
			GUI.Label(new Rect(340, dy, 300, 30), "<color=black><size=14>"+str_num+"</size></color>",myStyle);
			// The row advance uses the same drawn height as the preview box above.
			dy += (5 +UnityBuiltins.parseInt(float.Parse((string)tmp[6], System.Globalization.CultureInfo.InvariantCulture)*2));
		}
		// EndScrollView and EndGroup must pair with the Begin calls above, or IMGUI reports
		// mismatched layout.
		GUILayout.EndScrollView (); 
		GUI.EndGroup();
	}
	#endregion
	#region  СПИСОК И МЕНЮ ПЛИТОК
	// = Инициализация окна текстур =
	public void SetWindow_item (int myId)
	{
		myStyle.richText = true;
		GUI.Box(new Rect(0,0,1024,1024),mainObject.fon, GUIStyle.none);        
		// = при выборе и применении меню - убираем курсор =
		if(window2.Contains(m))
		{}//=== находится внутри === 
		else
			iCursor = false;
		
		// iCursor is forced false whenever m is outside window2. A left click inside window2 then
		// drops mouseTexture and destroys any cursor_GameObject.
		if(window2.Contains(m) && iCursor == false && Input.GetMouseButtonDown(0))
		{
			mouseTexture = null;
			if(cursor_GameObject != null) 
			{
				Destroy(cursor_GameObject);
				cursor_GameObject = null;
			}
		}
		// = Load Texture =
		// - - - - - - - - - - - - - - - - - - - - - - - - - -
		if(mainObject.is_load_texture && mainObject.is_get_MySQL )
		{
			// Runs on every GUI pass for as long as both flags hold. Each pass unloads unused
			// assets and starts another load_texture coroutine.
			Resources.UnloadUnusedAssets();
			StartCoroutine(mainObject.load_texture());
		}
		// - - - - - - - - - - - - - - - - - - - - - - - - - -
		if (mainObject.is_create_menu) this._core.create_menu();
		// The list group starts at y 80, under the header box that is drawn later at 341.
		GUI.BeginGroup(new Rect(0, 80, 188,Screen.height - 55));
		scrollPosition = GUILayout.BeginScrollView (
			scrollPosition,GUILayout.Width (170),GUILayout.Height (Screen.height - 160));
		// The tile list is drawn only once loading has finished and is_get_MySQL is true.
		if(!mainObject.is_load_texture && mainObject.is_get_MySQL)
		{
			string str = "";
			int dy = 10;
			int dy2 = 10;
			int tex = 0;
			Texture2D texture=null;
			foreach(string okno_texture_file in mainObject.list_plitka)
				str+="\n\n\n\n\n\n\n\n\n\n";
			// Spacer label of ten newlines per tile. It is the only thing that sizes the scroll
			// content, because the tiles themselves use absolute GUI calls.
			GUILayout.Label(str);
			dy = 10;
			dy2 = 10;
			tex = 0;
			foreach (string tile_file in mainObject.list_plitka)
			{
				GUI.Box(new Rect(0, dy2-10, 170, 170),mainObject.list_300x300,GUIStyle.none);        
				// list_texture_menu_item is indexed by tex, in step with list_plitka, so both
				// lists must have the same order and length.
				texture = mainObject.list_texture_menu_item[tex] as Texture2D;
				tmp.Clear();
				tmp = _pp.toArray(tile_file, "*");
				//----------
				if ((tmp[2] as string) == "0.0")
				{
					// A height field of "0.0" is replaced by the width scaled by the texture's
					// aspect ratio. For example, a width of 30 with a 300x600 texture gives
					// 30/300*600 = 60.0. It is written back in invariant format so the parses
					// below read it.
					tmp[2]= (float.Parse((string)tmp[1], System.Globalization.CultureInfo.InvariantCulture)/texture.width * texture.height).ToString("f1", System.Globalization.CultureInfo.InvariantCulture);
				}
				// - - - - - - - -
				if (active_plitka == tex)
				{
					// The active row gets a " >" marker and its button is indented 15 pixels, from
					// dy 10 to 25. Every other row resets dy to 10.
					GUI.Label(new Rect(2, dy2, 10, 40), " >",GUIStyle.none);            
					dy =dy+15;
					if( plitka == null)
					{
						// If plitka is null, it is rebuilt on each pass for the active tile from
						// fields 1 to 3, each divided by 100. Its tag is "v" or "g" depending on
						// mainObject.tip_ukladki.
						plitka = create_cursor(float.Parse((string)tmp[1], System.Globalization.CultureInfo.InvariantCulture) / 100f, float.Parse((string)tmp[2], System.Globalization.CultureInfo.InvariantCulture) / 100f, float.Parse((string)tmp[3], System.Globalization.CultureInfo.InvariantCulture) / 100f, texture);
						if(mainObject.tip_ukladki == "вертикальная укладка")
							plitka.tag = "v";
						else
							plitka.tag = "g";
					}
				}
				else
					dy =10;
				// - - - - - - - -
				int wmax = UnityBuiltins.parseInt(float.Parse((string)tmp[1], System.Globalization.CultureInfo.InvariantCulture)*2);
				int hmax = UnityBuiltins.parseInt(float.Parse((string)tmp[2], System.Globalization.CultureInfo.InvariantCulture)*2);
				int w=1;
				int h=1;
				// Tiles whose doubled width or height is 4 or less are doubled once more. For
				// example, 2 x 1.5 gives 4 x 3, which is drawn as 8 x 6.
				if(wmax>4 && hmax>4)
				{
					w=wmax;
					h=hmax;
				}
				else
				{
					w=wmax*2;
					h=hmax*2;
				}
				// A click builds a new placement object, tags it the same way as above and makes
				// this row active.
				if (GUI.Button(new Rect(dy, dy2, w, h), texture, GUIStyle.none))
				{
					// = создаем cursor =
					plitka = create_cursor(float.Parse((string)tmp[1], System.Globalization.CultureInfo.InvariantCulture) / 100f, float.Parse((string)tmp[2], System.Globalization.CultureInfo.InvariantCulture) / 100f, float.Parse((string)tmp[3], System.Globalization.CultureInfo.InvariantCulture) / 100f, texture);
					if(mainObject.tip_ukladki == "вертикальная укладка")
						plitka.tag = "v";
					else
						plitka.tag = "g";
					active_plitka = tex;
					Array arr = new Array();
					arr.Clear();
					// Field 0 of the texture name must be an integer type code, or int.Parse
					// throws.
					arr = _pp.toArray(texture.name, "*");
					
					// When is_2plus is false, the combination list is cleared. Type codes with a
					// mapping get the code "<type>_1_0", which is passed to caseCombe. Types 12
					// and 13 change nothing, and any other type only sets the message in gl_MSG.
					if(!is_2plus)
					{
						texture_for_combe.Clear();
						is_2plus = false;
						active_plitka_tip = int.Parse((string)arr[0]);
						if(active_plitka_tip == 0)	
						{	
							active_num_Combe = "0_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 11)	
						{	
							active_num_Combe = "11_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 12 || active_plitka_tip == 13){}//=== бордюр чем угодно ===//
						else if(active_plitka_tip == 21)	
						{
							active_num_Combe = "21_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 22)	
						{
							active_num_Combe = "22_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 23)	
						{
							active_num_Combe = "23_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 31)	
						{
							active_num_Combe = "31_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 32)	
						{
							active_num_Combe = "32_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 41) 
						{
							active_num_Combe = "41_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 46)	
						{
							active_num_Combe = "46_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 51)	
						{
							active_num_Combe = "51_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 52)	
						{
							active_num_Combe = "52_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 61)	
						{
							active_num_Combe = "61_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 62)	
						{
							active_num_Combe = "62_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 81)	
						{
							active_num_Combe = "81_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 91)	
						{
							active_num_Combe = "91_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 92)	
						{
							active_num_Combe = "92_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 93)	
						{
							active_num_Combe = "93_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 94)	
						{
							active_num_Combe = "94_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 95)	
						{
							active_num_Combe = "95_1_0";
							caseCombe(active_num_Combe);
						}
						else if(active_plitka_tip == 97)	
						{
							active_num_Combe = "97_1_0";
							caseCombe(active_num_Combe);
						}
						else mainObject.gl_MSG = "С ЭТИМ ТИПОМ ПЛИТОК\nПОКА НЕ РАБОТАЕМ!";
					}
					// In the branch above the list has just been emptied, so a length of two or
					// more is reached only when is_2plus was true. In either case the clicked
					// index is then pushed.
					if(texture_for_combe.length>=2)
						is_2plus = false;
					texture_for_combe.Push(active_plitka);
				}
				// Advances by the tile height: field 2 is truncated first and then doubled, so
				// 12.5 advances 24 while the button height is 25.
				dy2 += UnityBuiltins.parseInt(float.Parse((string)tmp[2], System.Globalization.CultureInfo.InvariantCulture))*2; 
				// The caption under each tile shows fields 1x2x3 and field 0, and the 50 below
				// leaves room for it.
				GUI.Label(new Rect(5, dy2+5, 70, 50), "<size=10><color=black>"+tmp[1]+"x"+tmp[2]+"x"+tmp[3]+"\n"+ tmp[0]+"</color></size>",myStyle);
				dy2 += 50;
				tex = tex +1;
			}
		}                                                                   
		GUILayout.EndScrollView ();
		GUI.EndGroup();
		// The header is drawn after the scroll group, so it stays on top of the list. It holds the
		// preview toggle, the manufacturer control and the collection control.
		GUI.Box(new Rect(0, 0, 200, 100), "",mainObject.myStyle_window_change_plan);
		GUI.Label(new Rect(10, 5, 173, 17), "<size=12><color=black>" + mainObject.help_list[159] + "</color></size>",myStyle);
		mainObject.is_preview = GUI.Toggle(new Rect(120, 5, 70, 20),mainObject.is_preview, "");
		GUI.Label(new Rect(137, 5, 50, 20), new GUIContent("<size=12><color=black>превью</color></size>", "Загружать превью коллекций"),myStyle);
		// When is_manufacturer is set and collections exist, the manufacturer is shown as a plain
		// label. Otherwise it is a button that opens the selection.
		if(mainObject.is_manufacturer && mainObject.list_collection.length != 0)
			GUI.Label(new Rect(10, 25, 173, 17), "<size=18><color=black>" + mainObject.active_manufacturer + "</color></size>",myStyle);
		else
		{
			if (mainObject.active_manufacturer != string.Empty) button_manufacturer_str = mainObject.active_manufacturer;
			else button_manufacturer_str = mainObject.help_list[160];
			str_c = button_manufacturer_str;
			// Button captions are cut to 17 characters so they fit the 170-pixel buttons.
			if(str_c.Length>17) str_c = str_c.Substring(0,17);
			if (GUI.Button(new Rect(10, 25, 170, 21),str_c,mainObject.myStyle_list))
			{
				// Works only when no load is running. It sets active_plitka to -1 so that no row
				// is marked, starts the manufacturer query and clears the collection name and the
				// tile list.
				if(!mainObject.is_load_texture && mainObject.is_get_MySQL)
				{
					window_collection_enebled=true;
					active_plitka = -1;
					mainObject.is_get_MySQL = true;
					// is_get_MySQL was just set to true, so this test always passes and the query
					// always starts.
					if(mainObject.is_get_MySQL) StartCoroutine(mainObject.get_MySQL_manufacturer(mainObject.url_base+mainObject.path_tile));
					button_manufacturer = true;
					mainObject.active_collection = "";
					button_collection_str = mainObject.help_list[162];
					mainObject.list_plitka.Clear();
				}
			}
		}
		GUI.Label(new Rect(10, 46, 170, 17), "<size=12><color=black>" + mainObject.help_list[161] + "</color></size>",myStyle);
		if (mainObject.active_collection != string.Empty) button_collection_str = mainObject.active_collection;
		else
		{
			button_collection_str = mainObject.help_list[162];
		}
		// The load progress text is prefixed to the collection name before the 17-character cut.
		str_c = mainObject._progress+button_collection_str;
		if(str_c.Length>17) str_c = str_c.Substring(0,17);
		if (GUI.Button(new Rect(10, 63, 170, 21),str_c,mainObject.myStyle_list))
		{
			if(!mainObject.is_load_texture && mainObject.is_get_MySQL)
			{
				window_collection_enebled=true;
				active_plitka = -1;
				mainObject.is_get_MySQL = true;
				if(mainObject.is_get_MySQL) StartCoroutine(mainObject.get_MySQL_manufacturer(mainObject.url_base+mainObject.path_tile));
				button_collection = true;
			}
		}
		// Shown while a load is running or a query is pending and a collection is set. It empties
		// the tile, menu-texture and normal-map lists and clears the collection and the progress
		// text.
		if(mainObject.is_load_texture || !mainObject.is_get_MySQL)
			if(mainObject.active_collection != string.Empty)
				if (GUI.Button(new Rect(110, 83,70,20),new GUIContent("abort","Прервать загрузку"),mainObject.myStyle_button_big_158x32_blue))
				{
					mainObject.list_plitka.Clear();
					mainObject.list_texture_menu_item.Clear();
					mainObject.list_normalmap.Clear();
					mainObject.active_collection = "";
					mainObject._progress="";
				}
		if(GUI.tooltip!=string.Empty && mainObject.help)
		{
			var text  = _pp.checkText(GUI.tooltip, 160, mainObject.myStyle_tips);
			var size2 = mainObject.myStyle_tips.CalcSize(new GUIContent(text));
			// Input.mousePosition counts y from the bottom, so Screen.height minus y turns it into
			// GUI coordinates.
			screenPoint = Input.mousePosition;
			// If the tip would pass the right edge of window2, it is pinned to the left of that
			// edge. Otherwise it sits 20 pixels right of the cursor, relative to the window. The
			// vertical check works the same way against the bottom edge.
			if (!(screenPoint.x +size2.x + 20 <= window2.x + window2.width)) screenPoint.x = window2.width - size2.x -15; 
			else  screenPoint.x = screenPoint.x+( 20- window2.x);
			if (!((Screen.height- screenPoint.y + size2.y)<=(window2.y + window2.height-35))) screenPoint.y = window2.height - size2.y-55;
			else screenPoint.y = Screen.height - screenPoint.y -30 - window16.y;
			GUI.Label (new Rect (screenPoint.x, screenPoint.y, size2.x+10, size2.y+10), text,
			           mainObject.myStyle_tips);
		}
	}
	#endregion
}
