/*
 * Draws the immediate-mode GUI windows of the 3D view and places a snapped tile preview on a wall.
 * These windows are the colour-swatch picker, the main help screen, two message boxes, a debug
 * readout and an e-mail form. Most windows zero _time1 and _time2 while they are open or closing.
 * Closing a window means clearing its flag (window_RGB_enebled, window_enebled1, is_email,
 * is_smeta), and the window is not closed directly. The swatch picker writes the chosen colour and
 * texture to mainObject.SHOV_Color and SHOV_Texture, then paints every wall in
 * mainObject.active_wall_room with that colour. create_projection works separately: it parents
 * plitka_projection to a wall, snaps it to the tile-plus-joint grid in wall space, and detaches it
 * again.
 */
using UnityEngine;

public partial class _3D : MonoBehaviour 
{
	
	
	//------------------------------------------------------
	//окно установки текстуры помещения
	//------------------------------------------------------
	
	 virtual public void  SetWindow_RGB ( int  myId  )   
	{
		// Every pass that draws this window resets both timers, so they cannot build up while the
		// picker is open.
		_time1 = 0 ;
		_time2 = 0 ;
		
		// is_SetWindow_RGB latches once window11 has contained m. After that, the first pass in
		// which window11 no longer contains m closes the picker. So the window only auto-closes
		// after m has entered and then left window11.
		if (window11.Contains(m)) is_SetWindow_RGB = true;
		if (!window11.Contains(m) && is_SetWindow_RGB) 
		{		
			is_SetWindow_RGB = false;
			window_RGB_enebled = false ;
			_time1 = 0 ;
			_time2 = 0 ;
		}
		
		
		int i1 = 0 ;
		int i2 = 0 ;
		
		// Rich text must be on for the <size> and <color> tags in the labels to render rather than
		// show as literal text.
		myStyle.richText = true;
	
	
		GUI.Box (new Rect (0,0,400,300), string.Empty, mainObject.myStyle_window_400x300 );
		GUI.Label ( new Rect (10,15,150,30) , "<size=20><color=grey>" + mainObject.help_list[178] + "</color></size>" ,myStyle );
		
		// Clearing window_RGB_enebled only takes effect on later passes, so the rest of this pass
		// still draws the swatches and still paints the walls.
		if ( GUI.Button ( new Rect (364,4,32,32), new GUIContent( string.Empty , string.Empty), 	
			mainObject.myStyle_clouse ))
			
				 
		{
			_time1 = 0 ;
			_time2 = 0 ;
			
			window_RGB_enebled = false;
		}

	

		// The swatch grid uses 44-pixel buttons on a 46-pixel pitch. There are eight columns,
		// starting at x=15 and moving right by 46 each time, ending at x=337 (right edge 381,
		// inside the 400-wide box). Rows run upward from y=240 through 194, 148 and 102 to 56, and
		// each column fills only as many rows as it has colours.
		i1 = 15 ;
		if ( GUI.Button ( new Rect (i1,240,44,44), new GUIContent(rgb_0_0_0 , mainObject.help_list[88]), 
			GUIStyle.none ))
		{
			// Each swatch sets the colour and its matching preview texture together, always fully
			// opaque, so the two fields never describe different swatches.
			mainObject.SHOV_Color = new Color32(0,0,0,255);
			mainObject.SHOV_Texture = rgb_0_0_0;
		}
		
		if ( GUI.Button ( new Rect (i1,194,44,44), new GUIContent(rgb_255_255_255 , mainObject.help_list[89]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(255,255,255,255);
			mainObject.SHOV_Texture = rgb_255_255_255;
		}
		
		if ( GUI.Button ( new Rect (i1,148,44,44), new GUIContent(rgb_130_130_130 , mainObject.help_list[90]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(130,130,130,255);
			mainObject.SHOV_Texture = rgb_130_130_130;
		}

		if ( GUI.Button ( new Rect (i1,102,44,44), new GUIContent(rgb_195_195_195 , mainObject.help_list[91]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(195,195,195,255);
			mainObject.SHOV_Texture = rgb_195_195_195;
		}

		i1 += 46;
		if ( GUI.Button ( new Rect (i1,240,44,44), new GUIContent(rgb_135_0_20 , mainObject.help_list[92]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(135,0,20,255);
			mainObject.SHOV_Texture = rgb_135_0_20;
		}
		
		if ( GUI.Button ( new Rect (i1,194,44,44), new GUIContent(rgb_240_30_35 , mainObject.help_list[93]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(240,30,35,255);
			mainObject.SHOV_Texture = rgb_240_30_35;
		}
		
	


		i1 += 46;
		if ( GUI.Button ( new Rect (i1,240,44,44), new GUIContent(rgb_255_240_0 , mainObject.help_list[94]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(255,240,0,255);
			mainObject.SHOV_Texture = rgb_255_240_0;
		}

		if ( GUI.Button ( new Rect (i1,194,44,44), new GUIContent(rgb_255_200_15 , mainObject.help_list[95]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(255,200,15,255);
			mainObject.SHOV_Texture = rgb_255_200_15;
		}
		
		
		i1 += 46;
		if ( GUI.Button ( new Rect (i1,240,44,44), new GUIContent(rgb_255_130_40 , mainObject.help_list[96]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(255,130,40,255);
			mainObject.SHOV_Texture = rgb_255_130_40;
		}
		
		if ( GUI.Button ( new Rect (i1,194,44,44), new GUIContent(rgb_255_105_80 , mainObject.help_list[97]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(255,105,80,255);
			mainObject.SHOV_Texture = rgb_255_105_80;
		}
		
		if ( GUI.Button ( new Rect (i1,148,44,44), new GUIContent(rgb_255_175_200 , mainObject.help_list[98]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(255,175,200,255);
			mainObject.SHOV_Texture = rgb_255_175_200;
		}
		
		
		i1 += 46;
		if ( GUI.Button ( new Rect (i1,240,44,44), new GUIContent(rgb_200_190_230 , mainObject.help_list[99]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(200,190,230,255);
			mainObject.SHOV_Texture = rgb_200_190_230;
		}

		if ( GUI.Button ( new Rect (i1,194,44,44), new GUIContent(rgb_165_75_165 , mainObject.help_list[100]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(165,75,165,255);
			mainObject.SHOV_Texture = rgb_165_75_165;
		}
		
		i1 += 46;
		if ( GUI.Button ( new Rect (i1,240,44,44), new GUIContent(rgb_65_70_200 , mainObject.help_list[101]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(65,70,200,255);
			mainObject.SHOV_Texture = rgb_65_70_200;
		}
		
		if ( GUI.Button ( new Rect (i1,194,44,44), new GUIContent(rgb_0_160_230 , mainObject.help_list[102]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(0,160,230,255);
			mainObject.SHOV_Texture = rgb_0_160_230;
		}
		
		if ( GUI.Button ( new Rect (i1,148,44,44), new GUIContent(rgb_155_220_235 , mainObject.help_list[103]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(155,220,235,255);
			mainObject.SHOV_Texture = rgb_155_220_235;
		}
		
		if ( GUI.Button ( new Rect (i1,102,44,44), new GUIContent(rgb_110_150_190 , mainObject.help_list[104]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(110,150,190,255);
			mainObject.SHOV_Texture = rgb_110_150_190;
		}
		
		if ( GUI.Button ( new Rect (i1,56,44,44), new GUIContent(rgb_120_240_190 , mainObject.help_list[105]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(120,240,190,255);
			mainObject.SHOV_Texture = rgb_120_240_190;
		}
		

		i1 += 46;
		if ( GUI.Button ( new Rect (i1,240,44,44), new GUIContent(rgb_35_180_75 , mainObject.help_list[106]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(35,180,75,255);
			mainObject.SHOV_Texture = rgb_35_180_75;
		}
		
		if ( GUI.Button ( new Rect (i1,194,44,44), new GUIContent(rgb_170_185_90 , mainObject.help_list[107]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(170,185,90,255);
			mainObject.SHOV_Texture = rgb_170_185_90;
		}
		
		if ( GUI.Button ( new Rect (i1,148,44,44), new GUIContent(rgb_170_220_25 , mainObject.help_list[108]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(170,220,25,255);
			mainObject.SHOV_Texture = rgb_170_220_25;
		}
		

		i1 += 46;
		if ( GUI.Button ( new Rect (i1,240,44,44), new GUIContent(rgb_125_65_35 , mainObject.help_list[109]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(125,65,35,255);
			mainObject.SHOV_Texture = rgb_125_65_35;
		}
		
		if ( GUI.Button ( new Rect (i1,194,44,44), new GUIContent(rgb_185_120_90 , mainObject.help_list[110]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(185,120,90,255);
			mainObject.SHOV_Texture = rgb_185_120_90;
		}
		
		if ( GUI.Button ( new Rect (i1,148,44,44), new GUIContent(rgb_245_230_180 , mainObject.help_list[111]), 
			GUIStyle.none ))
		{
			mainObject.SHOV_Color = new Color32(245,230,180,255);
			mainObject.SHOV_Texture = rgb_245_230_180;
		}
	
	
	
		// This is drawn after all swatches so that GUI.tooltip holds the help_list text of
		// whichever swatch is hovered in this pass.
		GUI.Label ( new Rect (160,15,300,30) , "<size=20><color=black>" + GUI.tooltip + "</color></size>" ,myStyle );
		
		
		
	
		Transform t ;
		// With an empty active_wall_room nothing is painted, but the chosen colour is still kept
		// in SHOV_Color.
		if (mainObject.active_wall_room.length > 0) 
		{
			t = mainObject.active_wall_room[0] as Transform;
			// Only the first wall's material colour is compared. When it already equals SHOV_Color
			// the method returns and no wall is repainted, which keeps the loop from running on
			// every pass.
			if (t.gameObject.GetComponent<Renderer>().material.color == mainObject.SHOV_Color) return;
			foreach (Transform t1 in mainObject.active_wall_room)
			{
				// Elements come out of the collection untyped and are cast to Transform before
				// their Renderer is reached.
				t = t1 as Transform;
				t.gameObject.GetComponent<Renderer>().material.color = mainObject.SHOV_Color;
			} 
		} 
	} 
  
  
  
  
  
  
  
  
  
  
  
  
//------------------------------------------------------
//Главное окно
//------------------------------------------------------
	 virtual public  void  SetWindow ( int  myId  )   
	{
		
		// on_window is recomputed from scratch each pass, so it reflects only whether window1
		// contains m right now.
		on_window = false;
		if (window1.Contains(m)) on_window = true;

		bool click_on_icon = false;
		// A left or right press inside the 22x22 rect at (47,32) counts as a click on the icon. It
		// resets the timers and stops the outside-click rule below from closing the window on that
		// same press.
		if (new Rect ( 47,32,22,22 ). Contains(m)) 
			{
				if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1)) 
				{	
					_time1 = 0 ;
					_time2 = 0 ;
					click_on_icon = true;
				}
			}
			
		// Any left or right press outside window1 that is not on the icon closes the main window.
		if (!on_window && !click_on_icon) if ( Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1) ) 
		{
			window_enebled1 = false;
			_time1 = 0 ;
			_time2 = 0 ;
		}
		





		// The two background boxes sit at x=0 and x=1000, each 1024 wide, covering 0 to 2024
		// pixels with a 24-pixel overlap.
		GUI.Box (new Rect (0,0,1024,1024), mainObject.fon, GUIStyle.none );
		GUI.Box (new Rect (1000,0,1024,1024), mainObject.fon, GUIStyle.none );

		// The close button sits at Screen.width-38, so its right edge stays 6 pixels from the
		// screen edge at any width.
		if ( GUI.Button ( new Rect ( Screen.width-36-2 ,4,32,32 ), new GUIContent( string.Empty , mainObject.help_list[24]), 
			mainObject.myStyle_clouse ))
		{
				window_enebled1 = false;
				_time1 = 0 ;
				_time2 = 0 ;
				on_window = false;
			
		}
	



		myStyle.richText = true;
	
		if ( GUI.Button ( new Rect ( 4, 4, 150 , 32 ), "Документация" , mainObject.myStyle_button_big_158x32))
		{
			// On WebGL the page is opened through a JavaScript window.open into a new tab; other
			// platforms use Application.OpenURL. Both use url_base plus "doc/".
			if (mainObject.is_webgl) Application.ExternalEval("window.open(\"" + mainObject.url_base + "doc/" + "\",\"_blank\")");
			else Application.OpenURL (mainObject.url_base + "doc/");
		}
	
		if ( GUI.Button ( new Rect ( 160, 4, 150,32), "Видео уроки" , mainObject.myStyle_button_big_158x32))
		{
			// Same branching as the documentation button, with "video/" as the path.
			if (mainObject.is_webgl) Application.ExternalEval("window.open(\"" + mainObject.url_base + "video/" + "\",\"_blank\")");
            else Application.OpenURL (mainObject.url_base + "video/");
		}
	






		// BeginGroup/EndGroup and BeginScrollView/EndScrollView must stay paired and nested in
		// this order.
		GUI.BeginGroup (new Rect (150, 36, Screen.width-50-2, Screen.height-110));   
	            scrollPosition1 = GUILayout.BeginScrollView(scrollPosition1, GUILayout.Width (Screen.width -15 -150), GUILayout.Height( Screen.height-180));
					 _label = string.Empty ;	
					 // The layout label of 120 newlines gives the scroll view its content height,
					 // because the help text below is drawn with a fixed-rect GUI.Label that
					 // GUILayout does not measure. Without it there would be nothing to scroll.
					 for( int i17 = 0; i17 < 120;i17++)  _label += "\n";
					GUILayout.Label ( _label ); 
					// This is placed in scroll-view coordinates, so the 500x1100 help text moves
					// with scrollPosition1.
					GUI.Label ( new Rect ( 10,10,500,1100) , "<size=14><color=black>" + mainObject.help_list[66] + "</color></size>" ,myStyle );
				GUILayout.EndScrollView(); 
			GUI.EndGroup ();
		
		// The red notice is anchored 119 pixels above the bottom of the screen, below the scroll
		// area.
		GUI.Label ( new Rect ( 20, Screen.height - 59-60,500,100) , "<size=20><color=red>" + mainObject.help_list[65] + "</color></size>" ,myStyle );
		
	} 
	
	
	
  
	 
	virtual public  void  SetWindow_message_r ( int  myId  )  
	{
		myStyle.richText = true;
		// Only shows mainObject.gl_MSG_r. It has no close control and changes no state.
		GUI.Label ( new Rect ( 10,20,230,100) , "<size=14><color=yellow>" + mainObject.gl_MSG_r + "</color></size>" ,myStyle );
	}
	
	
	
	virtual public  void  SetWindow_message ( int  myId  )  
	{
		
		_time1 = 0 ;
		_time2 = 0 ;
		
		
		GUI.Box (new Rect (0,0,350,140), string.Empty, mainObject.myStyle_window_change_plan );
		
		

		if ( GUI.Button ( new Rect (314,4,32,32), new GUIContent( string.Empty , mainObject.help_list[24]), 
			mainObject.myStyle_clouse ))
		{
			
			// Closing empties both message strings rather than a window flag.
			mainObject.gl_MSG  = string.Empty;
			mainObject._MSG  = string.Empty;

			_time1 = 0 ;
			_time2 = 0 ;
		}

		

		
		myStyle.richText = true;
		
	


		// gl_MSG and _MSG are shown one after the other, separated by a blank line.
		GUI.Label ( new Rect (30,50,375,200 ) , "<size=14><color=black>" 	+ mainObject.gl_MSG + "\n" +
																	"\n" +
																	mainObject._MSG 
																	+  "</color></size>" ,myStyle ); 





		// The "html" button appears only when an estimate is pending and send_email_company is
		// off.
		if (mainObject.is_smeta && !mainObject.send_email_company) 
		{
			if ( GUI.Button ( new Rect (250,20,50,30), "html" ))
			{
				// Clearing is_smeta removes this button on the next pass, so one click opens the
				// report once. The link is url_base + path_service + "smeta/" +
				// _report.smeta_fileName.
				mainObject.is_smeta = false;
				mainObject.gl_MSG  = string.Empty;
				if (mainObject.is_webgl) Application.ExternalEval("window.open(\"" + mainObject.url_base + mainObject.path_service + "smeta/" + _report.smeta_fileName +"\",\"_blank\")");
					else Application.OpenURL (mainObject.url_base + mainObject.path_service + "smeta/" +_report.smeta_fileName);
			}
		}
	
	}
	
	
	
//------------------------------------------------------------------------------------------
// debug
//------------------------------------------------------------------------------------------
	
	virtual public  void  SetWindow_debug ( int  myId  )   
	{
		
		// Setting GUI.skin here affects all controls drawn after it in this pass.
		GUI.skin = guiSkin;
		
		GUI.Box (new Rect (0,0,350,340), string.Empty, mainObject.myStyle_window_350x340  );
	
		myStyle.richText = true;
		
		GUI.Label ( new Rect (10 ,10,200,15) , "<size=15><color=black>" 
			+ "debug" 
			+  "</color></size>" ,myStyle );  
		
		// Each readout is a plain count or index turned into text; nothing in this window changes
		// state.
		GUI.Label ( new Rect (10 ,25,50,15) , "<size=15><color=black>" 
			+ "current_UNDO="+ mainObject.current_UNDO
			+  "</color></size>" ,myStyle ); 
		
		GUI.Label ( new Rect (180 ,25,50,15) , "<size=15><color=black>" 
			+ "UNDO="+ mainObject.UNDO.length
			+  "</color></size>" ,myStyle ); 
		
		
		GUI.Label ( new Rect (180 ,40,50,15) , "<size=15><color=black>" 
			+ "_zone.length="+ _zone_length
			+  "</color></size>" ,myStyle ); 
		
		GUI.Label ( new Rect (10 ,60,50,15) , "<size=15><color=black>" 
			+ "number_activeZone=" + number_activeZone
			+  "</color></size>" ,myStyle ); 
		
		GUI.Label ( new Rect (180 ,60,50,15) , "<size=15><color=black>" 
			+ "Zone_list=" + Zone_list.length
			+  "</color></size>" ,myStyle ); 
		
		
		GUI.Label ( new Rect (10 ,90,50,15) , "<size=15><color=black>" 
			+ "m.list_texture.length=" + mainObject.list_texture.length
			+  "</color></size>" ,myStyle ); 
		
		GUI.Label ( new Rect (10 ,120,50,15) , "<size=15><color=black>" 
			+ "m.list_texture_menu_item.length=" + mainObject.list_texture_menu_item.length
			+  "</color></size>" ,myStyle ); 
		
		GUI.Label ( new Rect (10 ,150,50,15) , "<size=15><color=black>" 
			+ "m.list_normalmap.length=" + mainObject.list_normalmap.length
			+  "</color></size>" ,myStyle ); 
		
		GUI.Label ( new Rect (10 ,180,50,15) , "<size=15><color=black>" 
			+ "m.list_texture_menu_item_active.length=" + mainObject.list_texture_menu_item_active.length
			+  "</color></size>" ,myStyle ); 
		
		
		GUI.Label ( new Rect (10 ,210,50,15) , "<size=15><color=black>" 
			+ "m.ListUseTile.length=" + mainObject.ListUseTile.length
			+  "</color></size>" ,myStyle ); 
		
		GUI.Label ( new Rect (10 ,240,50,15) , "<size=15><color=black>" 
			+ "m.MenuTile.length=" + mainObject.MenuTile.length
			+  "</color></size>" ,myStyle ); 
		
		GUI.Label ( new Rect (10 ,270,50,15) , "<size=15><color=black>" 
			+ "m.ListUseCombe.length=" + mainObject.ListUseCombe.length
			+  "</color></size>" ,myStyle ); 
		
	}
	
	
//------------------------------------------------------------------------------------------
// Окно отправки e-mail
//------------------------------------------------------------------------------------------

	virtual public void SetWindow_email(int myId) 
	{
		_time1 = 0 ;
		_time2 = 0 ;
		
		// All four camera mouse flags are cleared on every pass that draws the form, so they stay
		// false while it is shown.
		_mouseCamera = false;
		mouseCamera = false;
		_mouseCameraOffset = false; 
		mouseCameraOffset = false;  

		GUI.skin = guiSkin;
		
		GUI.Box (new Rect (0,0,350,340), string.Empty, mainObject.myStyle_window_350x340  );
	
		
		myStyle.richText = true;
		
		GUI.Label ( new Rect (27,30,200,28) , "<size=15><color=black>" 
			+ mainObject.help_list[112]
			+  "</color></size>" ,myStyle ); 
		
		// The text fields are capped at 35 characters for the name, 15 for the phone and 35 for
		// the e-mail. Each field's value is read back into its string every pass.
		str_name = GUI.TextField (new Rect (27,50,294,28), str_name,35,  mainObject.myStyle_button_email_failed);
		
		
		GUI.Label ( new Rect (27,94,200,28) , "<size=15><color=black>" 
			+ mainObject.help_list[113]
			+  "</color></size>" ,myStyle ); 
		
		str_tel = GUI.TextField (new Rect (27,114,294,28), str_tel,15,  mainObject.myStyle_button_email_failed);
		
		
		
		GUI.Label ( new Rect (27,158,200,28) , "<size=15><color=black>" 
			+ "e-mail:"
			+  "</color></size>" ,myStyle ); 
		
		str_e_mail = GUI.TextField (new Rect (27,178,294,28), str_e_mail,35,  mainObject.myStyle_button_email_failed); 
		
		
		GUI.Label ( new Rect (42,205,200,20) , "<size=15><color=black>" 
			+ mainObject.help_list[114]
			+  "</color></size>" ,myStyle ); 
		
		
		GUI.Label ( new Rect (42,223,200,20) , "<size=15><color=black>" 
			+ mainObject.help_list[115]
			+  "</color></size>" ,myStyle ); 
		
		
		
		
		
		if ( GUI.Button ( new Rect ( 45, 280,114,40),  mainObject.help_list[116], mainObject.myStyle_button_email_cansel ))
		{
			
			// Cancel clears is_email and is_smeta together, which also takes away the OK button's
			// condition.
			mainObject.is_email = false;	
			mainObject.is_smeta = false;
			
			_time1 = 0 ;
			_time2 = 0 ;
		}
		
		
		// OK is drawn only while an estimate is pending and both the e-mail and phone strings are
		// non-empty; the name may be empty. is_smeta is cleared before the coroutine starts, so
		// the button vanishes and a second send cannot be clicked. The report link uses url_base +
		// "tile/smeta/", unlike the path_service link in the message window.
		if (mainObject.is_smeta) if ( str_e_mail != string.Empty && str_tel != string.Empty) if ( GUI.Button ( new Rect ( 200, 280,114,40),"OK",mainObject.myStyle_button_email_ok ))  
		{
			mainObject.is_smeta = false;
			StartCoroutine( mainObject.f_send_email ( mainObject.url_base +  mainObject.send_email , str_name , str_e_mail , str_tel, mainObject.url_base + "tile/smeta/" + _report.smeta_fileName) ); 
		}
	}
   
   
   
   
//------------------------------------------------------------------------------------------
// Проекция плитки на стену с привязкой к сетке раскладки
//------------------------------------------------------------------------------------------
   
   virtual public void create_projection(GameObject wall, Vector3 pos)
	{
		// The joint width SHOV is divided by 100 and then by the wall's scale to get wall-local
		// units. For example, SHOV=2 on a wall with scale x=4 gives 0.02/4 = 0.005.
		float SHOW_x_size = mainObject.SHOV/100f / wall.transform.localScale.x;
		float SHOW_y_size = mainObject.SHOV/100f / wall.transform.localScale.y;
		
		
		float x = wall.transform.localEulerAngles.x;
		float y = wall.transform.localEulerAngles.y;
		// The projection copies the wall's local x and y angles. Its z is 180 for normal laying
		// and 270 when tip_ukladki is the vertical-laying value.
		float z = 180 ;
		
		
		
		 float s_x ;
		 float s_y;
		
        if (mainObject.tip_ukladki == "вертикальная укладка") 
        {
            z = z + 90 ;
			// The tile scale is divided by the wall's scale so that, once parented under the wall,
			// the projection comes out at plitka's own size. For vertical laying the wall axes are
			// crossed to match the 90-degree turn.
			s_x = plitka.transform.localScale.x / wall.transform.localScale.y ;
			s_y = plitka.transform.localScale.y / wall.transform.localScale.x ;
		}
		else 
		{
			z = z + 0 ;
			s_x = plitka.transform.localScale.x / wall.transform.localScale.x ;
			s_y = plitka.transform.localScale.y / wall.transform.localScale.y ;
		}
		
		plitka_projection.transform.localRotation = Quaternion.Euler (x, y,z  );
		// The world position is set before parenting, and Transform.parent keeps world position.
		// This makes localPosition equal to pos expressed in the wall's space.
		plitka_projection.transform.position = pos  ;
		plitka_projection.transform.parent = wall.transform; 
		
		
		plitka_projection.transform.localScale = new Vector3 (s_x  , s_y  , 1);
		
		// Tile extent along the wall's x and y; for vertical laying the tile's axes are swapped.
		bool is_vertical = mainObject.tip_ukladki == "вертикальная укладка";
		// Choosing the step by orientation makes each pitch follow the tile's extent along that
		// wall axis, not along the tile's own axis.
		float step_x = is_vertical ? s_y : s_x;
		float step_y = is_vertical ? s_x : s_y;
		
        // Snapping is done in steps of tile plus joint. For example, x=0.37 with step 0.1 and
        // joint 0.005 gives 0.37/0.105 = 3.52, which truncates to 3 and lands at 0.315. The int
        // cast truncates toward zero, so negative positions also move toward the origin.
        float x_t = plitka_projection.transform.localPosition.x / (step_x + SHOW_x_size);
        x_t =(int)(x_t);
        x_t = x_t * (step_x + SHOW_x_size);



        Vector3 p = plitka_projection.transform.localPosition;
        p.x = x_t ;
        plitka_projection.transform.localPosition = p;





        // Same snapping on y. The pitch uses the tile extent along the wall's y, which
        // accounts for the orientation swap made above.
        float y_t = plitka_projection.transform.localPosition.y / (step_y + SHOW_y_size); 

        // The same truncation toward zero applies to the row index.
        y_t = (int)(y_t);
        y_t = y_t * (step_y + SHOW_y_size);
			
			


        p = plitka_projection.transform.localPosition;
        p.y = y_t ;
        plitka_projection.transform.localPosition = p;
		


        // The preview is pushed to z = -0.05 in wall-local units, slightly off the wall plane, so
        // it sits in front of the wall surface.
        float z_t=-0.05f;
        
		p = plitka_projection.transform.localPosition;
		p.z = z_t;
		plitka_projection.transform.localPosition = p;
		
		
		

        // Detaching keeps the snapped world pose, so the projection stays where it was placed when
        // the wall later moves or changes.
        plitka_projection.transform.parent = null;
	}	
	
	
} 
