/*
 * Draws the door-editing window in two sizes, a compact one and a 350x350 one, as immediate-mode
 * GUI callbacks that run on every GUI pass. A mouse press outside window1 closes the window. While
 * is_door is set, the window shows the selected door's texture and offers these actions: go back
 * to the texture picker, delete the door, or edit height, width and offset and then apply.
 * Applying clamps the values against H_Room and the wall's scale, writes size and position into
 * active_door_room, and calls create_room. Otherwise a scroll list of five door textures assigns
 * one to the selected door. Both methods share activeIDdoor_menu, h_door, w_door, d_door and the
 * _time1/_time2 resets.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class _2D : MonoBehaviour
{
	public virtual void SetWindow_door(int myId)
	{
		mouseCamera = false;
		on_window = false;
		if (window1.Contains(m))
			on_window = true;
		// On the first pass after ind was cleared, the outside-click check is skipped and ind is
		// then set, so that pass can never close the window. When the window does close this way,
		// ind is cleared again and the method returns before drawing anything.
		if (ind)
		{
			if (!on_window)
			{
				if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
				{
					window_door_enebled = false;
					ind = false;
					return;
				}
			}
		}
		ind = true;
		GUI.Box(new Rect(0f, 0f, 350f, 350f), mainObject.fon, GUIStyle.none);
		GUI.skin = guiSkin;
		myStyle.richText = true;
		int num = 0;
		GUI.BeginGroup(new Rect(5f, 7f, 200f, 350f));
		Texture background = null;
		// An activeIDdoor_menu of -1 means no door is selected, so the preview box gets a null
		// background.
		if (activeIDdoor_menu != -1)
		{
			// active_door_1texture holds untyped objects, so the entry is cast directly when it is
			// already a Texture and coerced through Boo's RuntimeServices otherwise.
			object obj = mainObject.active_door_1texture[activeIDdoor_menu];
			background = (Texture)((!(obj is Texture)) ? ((Texture)RuntimeServices.Coerce(obj, typeof(Texture))) : ((Texture)obj));
		}
		if (is_door)
		{
			GUI.Box(new Rect(10f, 4f, 150f, 150f), background, GUIStyle.none);
			// Clearing is_door makes the next pass draw the texture picker instead of the editor.
			if (GUI.Button(new Rect(10f, 4f, 32f, 32f), new GUIContent(string.Empty, mainObject.help_list[52]), mainObject.myStyle_change))
			{
				is_door = false;
				window_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
			}
			// After delete_door the selection ids are set to -1, so the editor block below is
			// skipped in this same pass.
			if (GUI.Button(new Rect(12f, 275f, 32f, 32f), new GUIContent(string.Empty, mainObject.help_list[53]), mainObject.myStyle_del2))
			{
				delete_door(activeIDdoor_menu);
				activeIDdoor_menu = -1;
				activeIDdoor = -1;
				Change_room = true;
				window_door_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
				window_enebled = false;
			}
			if (activeIDdoor_menu != -1)
			{
				GUI.Label(new Rect(10 + num, 164f, 100f, 30f), string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("<size=15><color=black>", mainObject.help_list[46]), " /"), mainObject.help_list[50]), "/"), "</color></size>"), myStyle);
				// The field shows the value rounded with "f0", is limited to 5 characters, and
				// receives the current h_door as the second argument to toFloat. The width and
				// offset fields below follow the same pattern.
				h_door = _pp.toFloat(GUI.TextField(new Rect(120 + num, 162f, 40f, 30f), _pp.checkString_allPlace(h_door.ToString("f0"), "0123456789"), 5), h_door);
				GUI.Label(new Rect(10 + num, 196f, 100f, 30f), string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("<size=15><color=black>", mainObject.help_list[47]), " /"), mainObject.help_list[50]), "/"), "</color></size>"), myStyle);
				w_door = _pp.toFloat(GUI.TextField(new Rect(120 + num, 195f, 40f, 30f), _pp.checkString_allPlace(w_door.ToString("f0"), "0123456789"), 5), w_door);
				GUI.Label(new Rect(10 + num, 223f, 100f, 30f), string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("<size=15><color=black>", mainObject.help_list[56]), " /"), mainObject.help_list[50]), "/"), "</color></size>"), myStyle);
				d_door = _pp.toFloat(GUI.TextField(new Rect(120 + num, 229f, 40f, 30f), _pp.checkString_allPlace(d_door.ToString("f0"), "0123456789"), 5), d_door);
				if (GUI.Button(new Rect(130f, 275f, 32f, 32f), new GUIContent(string.Empty, "Применить"), mainObject.myStyle_ok))
				{
					// active_door_room uses four slots per door: slot 0 holds the position, slot 2
					// the size, and slot 3 a vector whose x is parsed as an index into
					// active_wall_room to find the door's wall.
					Vector3 vector = (Vector3)mainObject.active_door_room[activeIDdoor_menu * 4 + 3];
					object obj2 = mainObject.active_wall_room[UnityBuiltins.parseInt(vector.x)];
					Transform transform = (Transform)((!(obj2 is Transform)) ? ((Transform)RuntimeServices.Coerce(obj2, typeof(Transform))) : ((Transform)obj2));
					// Clamping order matters. Height goes to 1..H_Room and width to 40..150. Width
					// is then capped at the wall length (localScale.x*100), which also resets the
					// offset to 0. Finally the offset is pulled back so offset plus width ends at
					// the wall edge. Example: wall scale 1.2 gives 120, so w=90 and d=50 make 140,
					// and d becomes 30.
					if (h_door > mainObject.H_Room)
						h_door = mainObject.H_Room;
					if (h_door < 1f)
						h_door = 1f;
					if (w_door > 150f)
						w_door = 150f;
					if (w_door < 40f)
						w_door = 40f;
					if (w_door > transform.localScale.x * 100f)
					{
						w_door = transform.localScale.x * 100f;
						d_door = 0f;
					}
					if (w_door < 1f)
						w_door = 1f;
					if (d_door + w_door > transform.localScale.x * 100f)
						d_door = transform.localScale.x * 100f - w_door;
					// Size is stored divided by 100, with a fixed 0.1 depth.
					mainObject.active_door_room[activeIDdoor_menu * 4 + 2] = new Vector3(w_door / 100f, h_door / 100f, 0.1f);
					// Converts the door's centre along the wall into local x, where the wall spans
					// -0.5..0.5. Example: scale 1.2, d=30, w=90 gives (0.3+0.45)/1.2=0.625, and
					// -0.5+0.625=0.125.
					float x = -0.5f + (d_door / 100f + w_door / 100f / 2f) / transform.localScale.x;
					// localPosition is a struct, so it is copied, changed and assigned back. Only
					// x moves, and the result is then stored in the door's position slot.
					Vector3 localPosition = activeHit.localPosition;
					localPosition.x = x;
					activeHit.localPosition = localPosition;
					mainObject.active_door_room[activeIDdoor_menu * 4] = new Vector3(activeHit.localPosition.x, activeHit.localPosition.y, activeHit.localPosition.z);
					activeIDdoor_menu = -1;
					window_door_enebled = false;
					_time1 = 0.0;
					_time2 = 0.0;
					create_room();
				}
			}
		}
		else
		{
			// The scroll view is 150x275. The 50-newline label gives the view its content height,
			// so the buttons placed with absolute rects down to y=620+140 can be scrolled into
			// sight.
			scrollPosition3 = GUILayout.BeginScrollView(scrollPosition3, new GUILayoutOption[2]
			{
				GUILayout.Width(150f),
				GUILayout.Height(275f)
			});
			string text = string.Empty;
			for (int i = 0; i < 5; i++)
				text += "\n\n\n\n\n\n\n\n\n\n";
			GUILayout.Label(text);
			if (GUI.Button(new Rect(3f, 20f, 140f, 140f), door1_texture, GUIStyle.none))
			{
				// The chosen texture replaces the selected door's entry and is_door is set, so the
				// next opening shows the editor. Each of the five buttons does the same with its
				// own texture.
				mainObject.active_door_1texture[activeIDdoor_menu] = door1_texture;
				is_door = true;
				window_door_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
			}
			if (GUI.Button(new Rect(3f, 170f, 140f, 140f), door2_texture, GUIStyle.none))
			{
				mainObject.active_door_1texture[activeIDdoor_menu] = door2_texture;
				is_door = true;
				window_door_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
			}
			if (GUI.Button(new Rect(3f, 320f, 140f, 140f), door3_texture, GUIStyle.none))
			{
				mainObject.active_door_1texture[activeIDdoor_menu] = door3_texture;
				is_door = true;
				window_door_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
			}
			if (GUI.Button(new Rect(3f, 470f, 140f, 140f), door4_texture, GUIStyle.none))
			{
				mainObject.active_door_1texture[activeIDdoor_menu] = door4_texture;
				is_door = true;
				window_door_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
			}
			if (GUI.Button(new Rect(3f, 620f, 140f, 140f), door5_texture, GUIStyle.none))
			{
				mainObject.active_door_1texture[activeIDdoor_menu] = door5_texture;
				is_door = true;
				window_door_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
			}
			GUILayout.EndScrollView();
		}
		GUI.EndGroup();
		// A tooltip is shown only when help is on and after 50 passes with a tooltip present.
		// timer2 counts passes without one, and after 5 of them it resets timer1, so a brief gap
		// does not restart the delay.
		if (GUI.tooltip != string.Empty && mainObject.help)
		{
			string text3 = _pp.checkText(GUI.tooltip, 160f, mainObject.myStyle_tips);
			Vector2 vector2 = mainObject.myStyle_tips.CalcSize(new GUIContent(text3));
			screenPoint = Input.mousePosition;
			// The tip sits 20 pixels right of the cursor unless it would pass the right edge of
			// window_Main_menu, in which case it is pushed left within window1.
			if (screenPoint.x + vector2.x + 20f > window_Main_menu.x + window_Main_menu.width)
				screenPoint.x = window1.width - vector2.x - 15f;
			else
				screenPoint.x += 20f - window_Main_menu.x;
			// Input.mousePosition counts y from the bottom, so Screen.height minus y converts it
			// to GUI coordinates before clamping to window1's height.
			if (Screen.height - screenPoint.y + vector2.y > window1.y + window1.height - 35f)
				screenPoint.y = window1.height - vector2.y - 55f;
			else
				screenPoint.y = Screen.height - screenPoint.y + 10f - window1.y;
			timer1++;
			if (timer1 >= 50)
			{
				GUI.Label(new Rect(screenPoint.x, screenPoint.y, vector2.x + 10f, vector2.y + 10f), text3, mainObject.myStyle_tips);
				timer2 = 0;
				timerFlag = true;
			}
		}
		else
		{
			timer2++;
			if (timer2 >= 5 && timerFlag)
			{
				timer1 = 0;
				timerFlag = false;
			}
		}
		GUI.Box(new Rect(0f, 323f, 200f, 3f), mainObject.line_1024x8, GUIStyle.none);
	}

	/// <summary>
	/// Larger variant of SetWindow_door. It has no ind grace pass, draws its own 350x350 frame,
	/// places labels and fields 150 pixels to the right, shows values with one decimal without the
	/// digit filter, and adds a close button. Apply runs the same clamping and storage as the
	/// compact window.
	/// </summary>
	public virtual void SetWindow_door_big(int myId)
	{
		mouseCamera = false;
		on_window = false;
		if (window1.Contains(m))
			on_window = true;
		if (!on_window)
		{
			// There is no return here, so the window still finishes drawing this pass after being
			// marked closed.
			if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
				window_door_enebled = false;
		}
		GUI.skin = guiSkin;
		myStyle.richText = true;
		int num = 150;
		GUI.BeginGroup(new Rect(0f, 0f, 350f, 350f));
		GUI.Box(new Rect(0f, 0f, 350f, 350f), string.Empty, mainObject.myStyle_window_350x350);
		Texture background = null;
		if (activeIDdoor_menu != -1)
		{
			object obj = mainObject.active_door_1texture[activeIDdoor_menu];
			background = (Texture)((!(obj is Texture)) ? ((Texture)RuntimeServices.Coerce(obj, typeof(Texture))) : ((Texture)obj));
		}
		if (is_door)
		{
			GUI.Box(new Rect(12f, 60f, 140f, 140f), background, GUIStyle.none);
			if (GUI.Button(new Rect(12f, 265f, 158f, 30f), mainObject.help_list[52], mainObject.myStyle_button_big_158x32))
			{
				is_door = false;
				window_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
			}
			if (GUI.Button(new Rect(12f, 305f, 158f, 30f), mainObject.help_list[53], mainObject.myStyle_button_big_158x32))
			{
				delete_door(activeIDdoor_menu);
				activeIDdoor_menu = -1;
				activeIDdoor = -1;
				Change_room = true;
				window_door_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
				window_enebled = false;
			}
			if (activeIDdoor_menu != -1)
			{
				GUI.Label(new Rect(10 + num, 60f, 100f, 30f), string.Concat(string.Concat("<size=17><color=black>", mainObject.help_list[46]), "</color></size>"), myStyle);
				// Uses "f1" and passes the raw field text to toFloat with the old h_door as the
				// second argument. Width and offset below do the same.
				h_door = _pp.toFloat(GUI.TextField(new Rect(130 + num, 60f, 40f, 30f), h_door.ToString("f1"), 5), h_door);
				GUI.Label(new Rect(175 + num, 65f, 30f, 30f), string.Concat(string.Concat("<size=14><color=black>", mainObject.help_list[50]), "</color></size>"), myStyle);
				GUI.Label(new Rect(10 + num, 96f, 100f, 30f), string.Concat(string.Concat("<size=17><color=black>", mainObject.help_list[47]), "</color></size>"), myStyle);
				w_door = _pp.toFloat(GUI.TextField(new Rect(130 + num, 96f, 40f, 30f), w_door.ToString("f1"), 5), w_door);
				GUI.Label(new Rect(175 + num, 100f, 30f, 30f), string.Concat(string.Concat("<size=14><color=black>", mainObject.help_list[50]), "</color></size>"), myStyle);
				GUI.Label(new Rect(10 + num, 128f, 100f, 30f), string.Concat(string.Concat("<size=17><color=black>", mainObject.help_list[56]), "</color></size>"), myStyle);
				d_door = _pp.toFloat(GUI.TextField(new Rect(130 + num, 132f, 40f, 30f), d_door.ToString("f1"), 5), d_door);
				GUI.Label(new Rect(175 + num, 137f, 30f, 30f), string.Concat(string.Concat("<size=14><color=black>", mainObject.help_list[50]), "</color></size>"), myStyle);
				// Apply button labelled from help_list[41]; the clamping, position formula and
				// slot layout match the compact window's apply.
				if (GUI.Button(new Rect(180f, 305f, 158f, 30f), mainObject.help_list[41], mainObject.myStyle_button_big_158x32_blue))
				{
					Vector3 vector = (Vector3)mainObject.active_door_room[activeIDdoor_menu * 4 + 3];
					object obj2 = mainObject.active_wall_room[UnityBuiltins.parseInt(vector.x)];
					Transform transform = (Transform)((!(obj2 is Transform)) ? ((Transform)RuntimeServices.Coerce(obj2, typeof(Transform))) : ((Transform)obj2));
					if (h_door > mainObject.H_Room)
						h_door = mainObject.H_Room;
					if (h_door < 1f)
						h_door = 1f;
					if (w_door > 150f)
						w_door = 150f;
					if (w_door < 40f)
						w_door = 40f;
					if (w_door > transform.localScale.x * 100f)
					{
						w_door = transform.localScale.x * 100f;
						d_door = 0f;
					}
					if (w_door < 1f)
						w_door = 1f;
					if (d_door + w_door > transform.localScale.x * 100f)
						d_door = transform.localScale.x * 100f - w_door;
					mainObject.active_door_room[activeIDdoor_menu * 4 + 2] = new Vector3(w_door / 100f, h_door / 100f, 0.1f);
					float x = -0.5f + (d_door / 100f + w_door / 100f / 2f) / transform.localScale.x;
					Vector3 localPosition = activeHit.localPosition;
					localPosition.x = x;
					activeHit.localPosition = localPosition;
					mainObject.active_door_room[activeIDdoor_menu * 4] = new Vector3(activeHit.localPosition.x, activeHit.localPosition.y, activeHit.localPosition.z);
					activeIDdoor_menu = -1;
					window_door_enebled = false;
					_time1 = 0.0;
					_time2 = 0.0;
					create_room();
				}
			}
		}
		else
		{
			// Same picker as the compact window: a padded scroll view with five texture buttons at
			// 150-pixel steps.
			scrollPosition3 = GUILayout.BeginScrollView(scrollPosition3, new GUILayoutOption[2]
			{
				GUILayout.Width(150f),
				GUILayout.Height(275f)
			});
			string text = string.Empty;
			for (int i = 0; i < 5; i++)
				text += "\n\n\n\n\n\n\n\n\n\n";
			GUILayout.Label(text);
			if (GUI.Button(new Rect(3f, 20f, 140f, 140f), door1_texture, GUIStyle.none))
			{
				mainObject.active_door_1texture[activeIDdoor_menu] = door1_texture;
				is_door = true;
				window_door_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
			}
			if (GUI.Button(new Rect(3f, 170f, 140f, 140f), door2_texture, GUIStyle.none))
			{
				mainObject.active_door_1texture[activeIDdoor_menu] = door2_texture;
				is_door = true;
				window_door_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
			}
			if (GUI.Button(new Rect(3f, 320f, 140f, 140f), door3_texture, GUIStyle.none))
			{
				mainObject.active_door_1texture[activeIDdoor_menu] = door3_texture;
				is_door = true;
				window_door_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
			}
			if (GUI.Button(new Rect(3f, 470f, 140f, 140f), door4_texture, GUIStyle.none))
			{
				mainObject.active_door_1texture[activeIDdoor_menu] = door4_texture;
				is_door = true;
				window_door_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
			}
			if (GUI.Button(new Rect(3f, 620f, 140f, 140f), door5_texture, GUIStyle.none))
			{
				mainObject.active_door_1texture[activeIDdoor_menu] = door5_texture;
				is_door = true;
				window_door_enebled = false;
				_time1 = 0.0;
				_time2 = 0.0;
			}
			GUILayout.EndScrollView();
		}
		GUI.EndGroup();
		// The close button is drawn after EndGroup, so its rect is in window coordinates; it
		// closes the window without changing any door data.
		if (GUI.Button(new Rect(314f, 4f, 32f, 32f), new GUIContent(string.Empty, mainObject.help_list[24]), mainObject.myStyle_clouse))
		{
			window_door_enebled = false;
			_time1 = 0.0;
			_time2 = 0.0;
		}
	}
}
