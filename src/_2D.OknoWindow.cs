/*
 * Draws Unity immediate-mode GUI windows for this _2D behaviour: a compact and a 350x350 editor
 * for one opening placed in a wall, a full-screen help page and a small info panel. Each method
 * has the int-id signature of a GUI.Window callback and may run several times per frame, so any
 * state kept between calls lives in fields: the selected index activeIDwindow_menu, is_window
 * (editor view versus texture picker), the edited sizes and the tooltip counters. Both editors
 * read and write mainObject.active_window_room in blocks of four slots per opening and then call
 * create_room. Closing a window means clearing window_window_enebled or window_enebled.
 */
using UnityEngine;

public partial class _2D : MonoBehaviour {
	
	/// <summary>
	/// Compact editor for the opening at activeIDwindow_menu. It lists the nine textures to pick
	/// from, or shows the chosen texture with fields for height, width, offset along the wall and
	/// sill height, which are clamped and applied when OK is pressed.
	/// </summary>
	public virtual void SetWindow_window(int myId){
	
				mouseCamera = false;
				on_window = false;
				// on_window becomes true only when the point m lies inside window1. Clicks outside
				// close this window.
				if(window1.Contains(m)) on_window = true;
				// ind is false until one full pass has run. So the first call after an
				// outside-click close, or before any pass, never closes the window; only later
				// outside clicks do. Such a close resets ind and returns before anything is drawn.
				if(ind && on_window==false){
					if(Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1)){
						window_window_enebled = false;
						ind = false;
						return;
					}
				}
				ind = true;
				
				GUI.Box (new Rect (0,0, 350, 350), mainObject.fon, GUIStyle.none);
				GUI.skin = guiSkin;
				
				myStyle.richText = true;
				
				int s=0;
				
				// Every rect inside this group is relative to (5,7) and is clipped to 200x350.
				GUI.BeginGroup(new Rect(5,7,200,350));
				
				Texture _texture = null;
				
				// The texture is looked up only for a real index; with -1 the preview box draws
				// nothing.
				if(activeIDwindow_menu!=-1) _texture = (Texture)mainObject.active_window_1texture[activeIDwindow_menu];
				
				// is_window chooses the editor view; otherwise the texture picker is drawn in the
				// else branch.
				if(is_window){
					GUI.Box (new Rect (10,4, 150, 150), _texture, GUIStyle.none);
					
					// This button returns to the picker without touching the stored geometry.
					if(GUI.Button(new Rect(10,4,32,32), new GUIContent(string.Empty, mainObject.help_list[57]), mainObject.myStyle_change)){
						is_window = false;
						window_enebled = false;
					}
					
					// Once the opening is deleted, both selection indices are set to -1, so the
					// field block below is skipped for the rest of this call.
					if(GUI.Button(new Rect(12,302,32,32), new GUIContent(string.Empty, mainObject.help_list[58]), mainObject.myStyle_del2)){
						delete_window(activeIDwindow_menu);
						activeIDwindow_menu = -1;
						activeIDwindow = -1;
						Change_room = true;
						window_window_enebled = false;
						window_enebled = false;
					}
					
					if(activeIDwindow_menu!=-1){	
				
						GUI.Label(new Rect(10+s,164,100,30),"<size=15><color=black>" + mainObject.help_list[46] + " /"+mainObject.help_list[50] + "/" + "</color></size>", myStyle);
						// The string is filtered down to digits before it is shown, so float.Parse
						// reads a whole number. An emptied field still gives an empty string, which
						// reads as 0.
						h_window = _pp.toFloat(GUI.TextField(new Rect(120+s,162,40,30),_pp.checkString_allPlace(h_window.ToString("f0"),"0123456789"), 5), h_window);
					
						// Width uses the same digit filter as height, so it too is a whole number.
						GUI.Label(new Rect(10+s,196,100,30),"<size=15><color=black>" + mainObject.help_list[47] + " /"+mainObject.help_list[50] + "/" + "</color></size>", myStyle);
						w_window = _pp.toFloat(GUI.TextField(new Rect(120+s,195,40,30),_pp.checkString_allPlace(w_window.ToString("f0"),"0123456789"), 5), w_window);
						

						GUI.Label(new Rect(10+s,223,100,30),"<size=15><color=black>" + mainObject.help_list[56] + " /"+mainObject.help_list[50] + "/" + "</color></size>", myStyle);
						// The offset from the wall's start is filtered to digits the same way.
						d_window = _pp.toFloat(GUI.TextField(new Rect(120+s,229,40,30),_pp.checkString_allPlace(d_window.ToString("f0"),"0123456789"), 5), d_window);
					
						
						// The only difference between languages here is a 2-pixel shift in the
						// label's y position.
						if(mainObject.lang == "ru") GUI.Label(new Rect(10+s,265,100,30),"<size=15><color=black>"+mainObject.help_list[49]+" /"+mainObject.help_list[50]+"/"+"</color></size>", myStyle);
						else GUI.Label(new Rect(10+s,263,100,30),"<size=15><color=black>"+mainObject.help_list[49]+" /"+mainObject.help_list[50]+"/"+"</color></size>", myStyle);
						// This field is not filtered the way the others are, so a user's
						// non-numeric text reaches the parse as typed and the previous value is kept.
						h_pol = _pp.toFloat(GUI.TextField(new Rect(120+s,265,40,30), h_pol.ToString("f1"), 5), h_pol);
						
						// OK clamps the four values against the room height and the wall width,
						// then writes size and position back. Height is clamped first, because the
						// sill and the offset limits depend on the final height and width.
						if(GUI.Button(new Rect(130,302,32,32),new GUIContent(string.Empty, mainObject.help_list[41]), mainObject.myStyle_ok)){
						
							// Slot +3 of this opening's block holds the wall index in its x
							// component. That index selects the wall Transform whose localScale.x
							// gives the wall width.
							Vector3 _Vector3 = (Vector3)mainObject.active_window_room[(activeIDwindow_menu*4)+3];
							Transform hit = (Transform)mainObject.active_wall_room[UnityScript.Lang.UnityBuiltins.parseInt(_Vector3.x)];
							
							
							// Height ends up in [1, H_Room]. When H_Room is below 1, the second
							// check wins and the result is 1.
							if(h_window>mainObject.H_Room) h_window = mainObject.H_Room;							
							if(h_window<1) h_window = 1;							
							
							// The sill is lowered so the top stays within the room. For example,
							// H_Room 270 and height 120 cap the sill at 150.
							if((h_pol+h_window)>mainObject.H_Room) h_pol = mainObject.H_Room-h_window;
							

							// A width wider than the wall is cut to the wall width, and the offset
							// is zeroed so the opening fills the wall exactly.
							if(w_window>hit.localScale.x*100f){
								w_window = hit.localScale.x*100f;
								d_window = 0;
							}
							
							if(w_window<1) w_window = 1;
							
							// Wall scale 3 gives 300. With width 80 and offset 250 the sum is 330,
							// so the offset becomes 220.
							if((d_window+w_window)>hit.localScale.x*100f) d_window = hit.localScale.x*100f - w_window;

							// Slot +2 stores the size divided by 100, with a fixed depth of 0.1.
							mainObject.active_window_room[(activeIDwindow_menu*4)+2] = new Vector3(w_window/100f, h_window/100f, 0.1f);
							
							// The centre (offset + width/2) becomes a fraction of the wall width,
							// shifted by -0.5. For offset 220, width 80 and scale 3: -0.5 + (2.2 +
							// 0.4)/3 ≈ 0.367.
							float newPosition_x = -0.5f + ((d_window/100f)+(w_window/100f/2f))/hit.localScale.x;
							// localPosition is a struct property, so it is copied, changed and
							// assigned back as a whole.
							Vector3 _localPosition = activeHit.localPosition;
							_localPosition.x = newPosition_x;
							activeHit.localPosition = _localPosition;
							
							// Vertical centre as a fraction of room height. With sill 90, height
							// 120 and H_Room 270: -0.5 + 150/270 ≈ 0.056.
							float newPosition_y = -0.5f + ((h_pol+(h_window/2f))/mainObject.H_Room);
							_localPosition = activeHit.localPosition;
							_localPosition.y = newPosition_y;
							activeHit.localPosition = _localPosition;
							
							// Slot +0 stores the resulting local position of activeHit, so the
							// stored position matches what was just set.
							mainObject.active_window_room[(activeIDwindow_menu*4)+0] = new Vector3(activeHit.localPosition.x, activeHit.localPosition.y, activeHit.localPosition.z);
							
							// Deselecting the opening and clearing the open flag closes the editor
							// before the room is rebuilt from the updated array.
							activeIDwindow_menu=-1;
							window_window_enebled = false;
							_time1 = 0;
							_time2 = 0;
							
							create_room();			
						}
					}					
				}else{
					// Picker: nine 150-pixel texture buttons laid out with absolute rects inside a
					// 170x276 scroll view.
					scrollPosition3 = GUILayout.BeginScrollView(scrollPosition3, GUILayout.Width(170), GUILayout.Height(276));
					string _label = string.Empty;
					// Buttons placed with absolute rects do not add to the layout's content size.
					// The 90-newline label gives the scroll view a tall enough content height to
					// reach the buttons down to y 1360.
					for(int i=0; i<9; i++) _label+="\n\n\n\n\n\n\n\n\n\n";
					GUILayout.Label(_label);
						
						// Picking stores the texture for the selected opening and switches to the
						// editor view. This indexes by activeIDwindow_menu, so a valid selection
						// is expected here.
						if(GUI.Button(new Rect(3,10,150,150), window1_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window1_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,160,150,150), window2_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window2_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,310,150,150), window3_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window3_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,460,150,150), window4_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window4_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,610,150,150), window5_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window5_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,760,150,150), window6_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window6_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,910,150,150), window7_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window7_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,1060,150,150), window8_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window8_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,1210,150,150), window9_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window9_texture; is_window = true;}
						
					GUILayout.EndScrollView();
				}
				
				GUI.EndGroup();
				
				// A thin separator drawn below the group, outside its clipping.
				GUI.Box (new Rect (0,348, 200, 3), mainObject.line_1024x8, GUIStyle.none);
				
					
				// Tooltips are shown only when help is on. The text is wrapped by _pp.checkText to
				// a width of 160 and measured with the tips style.
				if(GUI.tooltip != string.Empty && mainObject.help){
					string text1 = _pp.checkText(GUI.tooltip, 160, mainObject.myStyle_tips);
					Vector2 size = mainObject.myStyle_tips.CalcSize(new GUIContent(text1));							
					screenPoint = Input.mousePosition;
						
					
					// If the tip would run past the right edge of window_Main_menu, it is placed
					// against window1's right side; otherwise it sits 20 pixels right of the
					// cursor in window coordinates.
					if(screenPoint.x+size.x+20 > window_Main_menu.x+window_Main_menu.width) screenPoint.x = window1.width-size.x-15;
					else screenPoint.x = screenPoint.x+(20-window_Main_menu.x);
							
					// Input.mousePosition counts y from the bottom, while GUI counts from the top,
					// hence Screen.height minus y. A tip that would run off the bottom is moved up
					// instead.
					if(Screen.height-screenPoint.y+size.y > window1.y + window1.height-35) screenPoint.y = window1.height-size.y-55;
					else screenPoint.y = Screen.height-screenPoint.y+10-window1.y;
							
							
					// timer1 counts calls, not frames, while a tooltip is present. The tip appears
					// only after 50 calls.
					timer1++;	
					if(timer1>=50){	
						GUI.Label(new Rect(screenPoint.x, screenPoint.y, size.x+10, size.y+10), text1, mainObject.myStyle_tips);					
						timer2 = 0;
						timerFlag = true;	
					}
				}else{		
					// Once no tooltip has been present for 5 calls after a tip was shown, timer1
					// resets, so the next tip waits through the full delay again.
					timer2++;	
					if(timer2>=5 && timerFlag){	
						timer1 = 0;
						timerFlag = false;
					}
				}	
	}
	
	
	/// <summary>
	/// Larger 350x350 variant of the same editor. It has text buttons, a close button and the
	/// fields placed 150 pixels right of the preview.
	/// </summary>
	public virtual void SetWindow_window_big(int myId){
			
			mouseCamera = false;
			on_window = false;
			if(window1.Contains(m)) on_window = true;
			// There is no ind guard here: an outside click clears the flag on the same call, and
			// drawing continues to the end.
			if(on_window==false){
				if(Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1)){
					window_window_enebled = false;
				}
			}				
				
				
				GUI.skin = guiSkin;
						
				myStyle.richText = true;
				
				int s = 150;
				
				GUI.BeginGroup(new Rect(0,0,350,350));
				
				// The group starts at the window origin, so the framed background covers the whole
				// window.
				GUI.Box (new Rect (0,0, 350, 350), string.Empty, mainObject.myStyle_window_350x350);
				
				Texture _texture = null;
				
				if(activeIDwindow_menu!=-1) _texture = (Texture)mainObject.active_window_1texture[activeIDwindow_menu];
				
				if(is_window){
					GUI.Box (new Rect (10,60, 140, 140), _texture, GUIStyle.none);
					
					if(GUI.Button(new Rect(12,265,158,30), mainObject.help_list[57], mainObject.myStyle_button_big_158x32)){
						is_window = false;
						window_enebled = false;
					}
					
					if(GUI.Button(new Rect(12,305,158,30), mainObject.help_list[58], mainObject.myStyle_button_big_158x32)){
						delete_window(activeIDwindow_menu);
						activeIDwindow_menu = -1;
						activeIDwindow = -1;
						Change_room = true;
						window_window_enebled = false;
						window_enebled = false;
					}
					
					if(activeIDwindow_menu!=-1){	
				
						GUI.Label(new Rect(10+s,60,100,30),"<size=17><color=black>" + mainObject.help_list[46] + "</color></size>", myStyle);
						// Unlike the compact editor, these fields are not filtered to digits and
						// show one decimal place. Text that does not parse keeps the previous
						// value.
						h_window = _pp.toFloat(GUI.TextField(new Rect(130+s,60,40,30),h_window.ToString("f1"), 5), h_window);
						GUI.Label(new Rect(175+s,65,30,30),"<size=14><color=black>" + mainObject.help_list[50] + "</color></size>", myStyle);
					
						GUI.Label(new Rect(10+s,96,100,30),"<size=17><color=black>" + mainObject.help_list[47] + "</color></size>", myStyle);
						w_window = _pp.toFloat(GUI.TextField(new Rect(130+s,96,40,30),w_window.ToString("f1"), 5), w_window);
						GUI.Label(new Rect(175+s,100,30,30),"<size=14><color=black>" + mainObject.help_list[50] + "</color></size>", myStyle);
						
						GUI.Label(new Rect(10+s,125,100,30),"<size=17><color=black>" + mainObject.help_list[56] + "</color></size>", myStyle);
						d_window = _pp.toFloat(GUI.TextField(new Rect(130+s,132,40,30),d_window.ToString("f1"), 5), d_window);
						GUI.Label(new Rect(175+s,137,30,30),"<size=14><color=black>" + mainObject.help_list[50] + "</color></size>", myStyle);
						
						if(mainObject.lang == "ru") GUI.Label(new Rect(10+s,169,100,30),"<size=17><color=black>"+mainObject.help_list[49]+"</color></size>", myStyle);
						else GUI.Label(new Rect(10+s,165,100,30),"<size=17><color=black>"+mainObject.help_list[49]+"</color></size>", myStyle);
						h_pol = _pp.toFloat(GUI.TextField(new Rect(130+s,168,40,30), h_pol.ToString("f1"), 5), h_pol);
						GUI.Label(new Rect(175+s,173,30,30),"<size=14><color=black>" + mainObject.help_list[50] + "</color></size>", myStyle);
						
						// The clamping, the geometry and the writes to slots +2 and +0 are the
						// same as in the compact editor's OK handler.
						if(GUI.Button(new Rect(180,305,158,30),mainObject.help_list[41], mainObject.myStyle_button_big_158x32_blue)){
						
							Vector3 _Vector3 = (Vector3)mainObject.active_window_room[(activeIDwindow_menu*4)+3];
							Transform hit = (Transform)mainObject.active_wall_room[UnityScript.Lang.UnityBuiltins.parseInt(_Vector3.x)];
							
							
							if(h_window>mainObject.H_Room) h_window = mainObject.H_Room;							
							if(h_window<1) h_window = 1;							
							
							if((h_pol+h_window)>mainObject.H_Room) h_pol = mainObject.H_Room-h_window;
							

							if(w_window>hit.localScale.x*100f){
								w_window = hit.localScale.x*100f;
								d_window = 0;
							}
							
							if(w_window<1) w_window = 1;
							
							if((d_window+w_window)>hit.localScale.x*100f) d_window = hit.localScale.x*100f - w_window;

							mainObject.active_window_room[(activeIDwindow_menu*4)+2] = new Vector3(w_window/100f, h_window/100f, 0.1f);
							
							float newPosition_x = -0.5f + ((d_window/100f)+(w_window/100f/2f))/hit.localScale.x;
							Vector3 _localPosition = activeHit.localPosition;
							_localPosition.x = newPosition_x;
							activeHit.localPosition = _localPosition;
							
							float newPosition_y = -0.5f + ((h_pol+(h_window/2f))/mainObject.H_Room);
							_localPosition = activeHit.localPosition;
							_localPosition.y = newPosition_y;
							activeHit.localPosition = _localPosition;
							
							mainObject.active_window_room[(activeIDwindow_menu*4)+0] = new Vector3(activeHit.localPosition.x, activeHit.localPosition.y, activeHit.localPosition.z);
						
							activeIDwindow_menu=-1;
							window_window_enebled = false;
							_time1 = 0;
							_time2 = 0;
							create_room();			
						}
					}					
				}else{
					scrollPosition3 = GUILayout.BeginScrollView(scrollPosition3, GUILayout.Width(170), GUILayout.Height(276));
					string _label = string.Empty;
					for(int i=0; i<9; i++) _label+="\n\n\n\n\n\n\n\n\n\n";
					GUILayout.Label(_label);
						
						if(GUI.Button(new Rect(3,10,150,150), window1_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window1_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,160,150,150), window2_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window2_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,310,150,150), window3_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window3_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,460,150,150), window4_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window4_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,610,150,150), window5_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window5_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,760,150,150), window6_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window6_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,910,150,150), window7_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window7_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,1060,150,150), window8_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window8_texture; is_window = true; window_window_enebled = false; _time1 = 0; _time2 = 0;}
						if(GUI.Button(new Rect(3,1210,150,150), window9_texture, GUIStyle.none)){ mainObject.active_window_1texture[activeIDwindow_menu] = window9_texture; is_window = true;}
						
					GUILayout.EndScrollView();
				}				
				GUI.EndGroup();
				
				// The close button lies outside the group, in window coordinates at the top-right
				// corner.
				if(GUI.Button(new Rect(314,4, 32,32), new GUIContent(string.Empty, mainObject.help_list[24]), mainObject.myStyle_clouse)){
					window_window_enebled = false;
					_time1 = 0;
					_time2 = 0;
				}
	}
	
	
	/// <summary>
	/// Full-screen help page with two link buttons, a scrolling help text and a red note near the
	/// bottom. Clicks outside window1 close it.
	/// </summary>
	public virtual void SetWindow(int myId){
			on_window = false;			
			
			if(window1.Contains(m)) on_window = true;
			
			// A click inside the 22x22 rect at (47,32) only resets the timers. Because the next
			// check is an else-if, that click can never close the page.
			if(new Rect(47,32,22,22).Contains(m) && (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))){ _time1 = 0; _time2 = 0;}
				
			else if(on_window==false){
				if(Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1)){
					window_enebled = false;
					
					_time1 = 0;
					_time2 = 0;
				}
			}				
				
				// Two large background boxes side by side cover x from 0 to 2024.
				GUI.Box (new Rect (0,0, 1024, 1024), mainObject.fon, GUIStyle.none);
				GUI.Box (new Rect (1000,0, 1024, 1024), mainObject.fon, GUIStyle.none);
				
				// The close button is placed from Screen.width, not from the window's own size.
				if(GUI.Button(new Rect(Screen.width-36-2, 4, 32,32), new GUIContent(string.Empty, mainObject.help_list[24]), mainObject.myStyle_clouse)){
					window_enebled = false;
					
					_time1 = 0;
					_time2 = 0;
				}
				
				myStyle.richText = true;
				
				
				// In WebGL builds the link opens in a new browser tab through window.open.
				// Elsewhere it goes through Application.OpenURL. Both append a path to
				// mainObject.url_base.
				if(GUI.Button(new Rect(4,4,150,32), "Документация", mainObject.myStyle_button_big_158x32)){ if(mainObject.is_webgl){ Application.ExternalEval("window.open(\"" + mainObject.url_base + "doc/\",\"_blank\")"); }else{ Application.OpenURL(mainObject.url_base + "doc/");} }
				if(GUI.Button(new Rect(160,4,150,32), "Видео уроки", mainObject.myStyle_button_big_158x32)){ if(mainObject.is_webgl){ Application.ExternalEval("window.open(\"" + mainObject.url_base + "video/\",\"_blank\")"); }else{ Application.OpenURL(mainObject.url_base + "video/");} }
				
				// The group and the scroll view are sized from the screen, so the help area
				// follows the current resolution.
				GUI.BeginGroup(new Rect(150,36,Screen.width-50-2,Screen.height-110));
					scrollPosition1 = GUILayout.BeginScrollView(scrollPosition1, GUILayout.Width(Screen.width-15-150), GUILayout.Height(Screen.height-180));
							_label = string.Empty;
							// Newline padding again sets the scroll content height, because the
							// help text below is drawn with an absolute rect 1100 pixels tall.
							for(int i=0; i<90; i++)_label+="\n";
							GUILayout.Label(_label);
							
							GUI.Label(new Rect(10,10,500,1100),"<size=14><color=black>"+mainObject.help_list[66]+"</color></size>", myStyle);
							
							
					GUILayout.EndScrollView();
				GUI.EndGroup();
				
				// The note is anchored 119 pixels above the screen bottom.
				GUI.Label(new Rect(20,Screen.height-59-60,500,100),"<size=20><color=red>"+mainObject.help_list[65]+"</color></size>", myStyle);
				
	}
	
	/// <summary>
	/// Shows the four precomputed strings (_name, _position, _rotation and _localScale) in rows 15
	/// pixels apart. No input is read.
	/// </summary>
	public virtual void SetWindow_info(int myId){		
				GUI.Label(new Rect(5,10,120,20),_name);
				GUI.Label(new Rect(5,25,120,20),_position);
				GUI.Label(new Rect(5,40,120,20),_rotation);
				GUI.Label(new Rect(5,55,120,20),_localScale);
	}
}
