/*
 * Draws two immediate-mode GUI windows, one compact and one larger, that show and edit the box
 * selected by activeIDkorob: its width, depth, height, height above the floor and rotation, plus
 * the edge lengths of its stored contours. Both windows read and write the shared fields h_korob,
 * w_korob, s_korob, floor_korob and r_korob on every GUI call. On confirm they pack those fields
 * into three consecutive entries of mainObject.active_korob_room and call create_room to rebuild;
 * delete goes through delete_korob and then create_room. Each window clears window_korob_enebled
 * when a mouse button goes down while m lies outside window1. m_m_wh is a separate helper that
 * returns the bounding-box size of a point list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public partial class _2D : MonoBehaviour
{

/// <summary>
/// Window callback for the compact editor; myId is not read. Every early exit and every button
/// closes the window by clearing window_korob_enebled and resetting _time1 and _time2.
/// </summary>
public virtual void SetWindow_korob(int myId)
{
mouseCamera=false;

on_window=false; if(window1.Contains(m)) on_window=true;


				// ind is false on the first call after the window closed, so the click that opened
				// the window cannot close it again in the same frame. From the next call on, a
				// click outside window1 closes it.
				if(ind)if(!on_window)
				if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
				{

				window_korob_enebled=false;
				ind=false;
				return;

				}
// Reached only when the window stays open, so from now on an outside click is honoured.
ind=true;



	GUI.Box (new Rect  (0,0,435,435), mainObject.fon, GUIStyle.none);
	GUI.skin = guiSkin;
					myStyle.richText=true;
	var i=0;

						var ii=0;

			GUI.BeginGroup(new Rect (5,7,200,435));



			if(activeIDkorob!=-1)
			{


			GUI.Label( new Rect(15,210,150,30), w_korob.ToString("f1") + "x" + s_korob.ToString("f1") + "x"  + h_korob.ToString("f1") );

			if (GUI.Button(new Rect(12, 390, 32, 32), new GUIContent(String.Empty, mainObject.help_list[45]), mainObject.myStyle_del2) )
				{
				// The later blocks check activeIDkorob again, so setting it to -1 here stops them
				// from drawing the deleted box in the same call.
				delete_korob(activeIDkorob);
				activeIDkorob=-1;
				Change_room	=true;
				create_room();
				window_korob_enebled=false;
				_time1=0;
				_time2=0;
				window_enebled=false;
				}
			}


			if(activeIDkorob!=-1)
			{
			GUI.Label(new Rect (100, 4 ,160,30), "<size=17><color=black>Короб "+ activeIDkorob+ "</color></size>", myStyle);




			ii=0;
			// Each contour is a Vector2 array whose x is scaled by width and y by depth to give
			// lengths in the units of the size fields. For example, the square
			// (0,0),(1,0),(1,1),(0,1) with w=60 and s=40 lists 40, 60, 40, 60.
			foreach (Vector2[] contour in (IEnumerable)mainObject.list_contur_korobs[activeIDkorob])
				{

				GUI.Label(new Rect (3, 30+ii ,160,30), "Периметр (см)", myStyle);
				ii+=20;
				int n=0;


					float num1;
					Vector2 p1;
					Vector2 p2;



					foreach (var coordinates in contour) {

									// Edge n joins point n-1 to point n. The branch for n==0
									// instead joins the last point to the first, which closes the
									// loop, so a contour of k points yields k edges.
									if(n!=0) {
												p1 = contour[n-1];
												p2 = contour[n];

												p1.x=p1.x*w_korob;
												p2.x=p2.x*w_korob;
												p1.y=p1.y*s_korob;
												p2.y=p2.y*s_korob;

												num1=Vector2.Distance(p1,p2);
												// Zero-length edges, such as repeated consecutive
												// points, print nothing and do not advance the row
												// offset ii.
												if(num1 != 0)
													{
													GUI.Label(new Rect (20, 30+ii ,160,40),  num1.ToString("f1"), myStyle);
													ii+=15;
													}
											}else
											{


												p1 = contour[contour.Length-1];
												p2 = contour[n];

												p1.x=p1.x*w_korob;
												p2.x=p2.x*w_korob;
												p1.y=p1.y*s_korob;
												p2.y=p2.y*s_korob;

												num1=Vector2.Distance(p1,p2);
												if(num1 != 0)
													{
													GUI.Label(new Rect (20, 30+ii ,160,40),  num1.ToString("f1"), myStyle);
													ii+=15;
													}


											}

						n++;

						}

			}

			}
			// ii now sits below the last perimeter line, so the parameter block always starts
			// under however many edges were printed.
			if(activeIDkorob!=-1)
			{
				ii+=40;

			GUI.Box (new Rect (0, ii+0 , 200,3), mainObject.line_1024x8, GUIStyle.none);
			ii+=10;
			GUI.Label(new Rect (3, ii+0 ,160,30), "Параметры шаблона", myStyle);
			ii+=30;

			i=0;



					GUI.Label(new Rect (10 + i, ii+0,100,30), "<size=15><color=black>" + mainObject.help_list[46] + " /" + mainObject.help_list[50] + "/</color></size>", myStyle);

					// The current value is shown with no decimals, passed through
					// checkString_allPlace with a digit set, and parsed by _pp.toFloat with the
					// current value as its second argument.
					h_korob = _pp.toFloat(GUI.TextField(new Rect (120 + i , ii+0 , 40, 30),_pp.checkString_allPlace(h_korob.ToString("f0"),"0123456789"),5), h_korob)  ;
					// Height is capped at the room height H_Room.
					if (!(h_korob <= mainObject.H_Room))   h_korob = mainObject.H_Room ;




					GUI.Label(new Rect (10 + i, ii+32,100,30), "<size=15><color=black>" + mainObject.help_list[47] + " /" + mainObject.help_list[50] + "/</color></size>", myStyle);
					w_korob = _pp.toFloat(GUI.TextField(new Rect (120 + i, ii+32 , 40, 30),_pp.checkString_allPlace(w_korob.ToString("f0"),"0123456789"),5), w_korob)  ;




					GUI.Label(new Rect (10 + i, ii+64,100,30), "<size=15><color=black>Глубина /" + mainObject.help_list[50] + "/</color></size>", myStyle);
					s_korob = _pp.toFloat(GUI.TextField(new Rect (120 + i, ii+64 , 40, 30),_pp.checkString_allPlace(s_korob.ToString("f0"),"0123456789"),5), s_korob)  ;




					GUI.Label(new Rect (10 + i, ii+96,100,30), "<size=15><color=black>От пола /" + mainObject.help_list[50] + "/</color></size>", myStyle);
					floor_korob = _pp.toFloat(GUI.TextField(new Rect (120 + i, ii+96 , 40, 30),_pp.checkString_allPlace(floor_korob.ToString("f0"),"0123456789"),5), floor_korob)  ;

					// The upper clamp comes first and uses the already capped height, so the box
					// top stays within H_Room; the lower clamp then stops negative values. With
					// H_Room=270, h=100 and floor=200, floor becomes 170.
					if (!(floor_korob <= mainObject.H_Room - h_korob ))   floor_korob = mainObject.H_Room - h_korob;
					if (!(floor_korob >= 0 ))   floor_korob = 0;


					GUI.Label(new Rect (10 + i, ii+128,100,30), "<size=15><color=black>Поворот /гр/</color></size>", myStyle);
					r_korob = _pp.toFloat(GUI.TextField(new Rect (120 + i, ii+128 , 40, 30),_pp.checkString_allPlace(r_korob.ToString("f0"),"0123456789"),5), r_korob)  ;
					if (!(r_korob <= 360 ))   r_korob = 360;
					if (!(r_korob >= -360 ))   r_korob = -360;

					if(GUI.Button(new Rect (10 + i  , ii+160, 32, 32), "0", mainObject.myStyle_button_small_32x32 )) r_korob=0;
					if(GUI.Button(new Rect (48 + i  , ii+160, 32, 32), "90", mainObject.myStyle_button_small_32x32 )) r_korob=90;
					if(GUI.Button(new Rect (86 + i  , ii+160, 32, 32), "180", mainObject.myStyle_button_small_32x32 )) r_korob=180;
					if(GUI.Button(new Rect (124 + i , ii+160, 32, 32), "270", mainObject.myStyle_button_small_32x32 )) r_korob=270;




					// With tiles present, only a message is set and nothing is written.
					if	(GUI.Button(new Rect(130, 390, 32, 32), new GUIContent(String.Empty,"Применить"), mainObject.myStyle_ok ))
						{
						if (mainObject.is_Tile) mainObject.gl_MSG="Менять конструктив можно только\n при отсутствии плиток!"; else
						{
						// Each box owns three slots in active_korob_room: index id*3 is position,
						// id*3+1 is rotation, id*3+2 is size. Only y of the position is replaced,
						// so x and z keep their current values.
						Vector3 old_coord = (Vector3)mainObject.active_korob_room[activeIDkorob * 3 + 0];

						// Centimetres become units divided by 100, and y is the box centre: with
						// h=100 and floor=50, y = 0.5 + 0.5 = 1.0.
						mainObject.active_korob_room[activeIDkorob * 3 + 0]=new Vector3(old_coord.x,h_korob/100/2+floor_korob/100  ,old_coord.z);
						mainObject.active_korob_room[activeIDkorob * 3 + 1]=new Vector3(0,r_korob ,0);
						mainObject.active_korob_room[activeIDkorob * 3 + 2]=new Vector3(w_korob/100 ,h_korob/100,s_korob/100);

						window_korob_enebled=false;
						_time1=0;
						_time2=0;
						create_room();
						}
						}


			}

			GUI.EndGroup();

			GUI.Box (new Rect (0, 433 , 200,3), mainObject.line_1024x8, GUIStyle.none);




			// Draws the tooltip of the hovered control only when mainObject.help is on, after
			// checkText wraps it to width 160 and CalcSize measures the result.
			if((GUI.tooltip != String.Empty) && (mainObject.help) )
				{

				string text = _pp.checkText(GUI.tooltip,160,mainObject.myStyle_tips );

				Vector2 w = mainObject.myStyle_tips.CalcSize(new GUIContent(text));
				screenPoint = Input.mousePosition;

					// The tip goes 20 to the right of the cursor if it fits before the right edge
					// of window_Main_menu. Otherwise it is pinned so its right side sits 15 inside
					// window1's width.
					if((screenPoint.x + w.x + 20) <= window_Main_menu.x + window_Main_menu.width)
					{screenPoint.x = screenPoint.x + (20 - window_Main_menu.x);}
					else
					{  screenPoint.x=  window1.width - w.x - 15;}


				// Input.mousePosition counts y from the bottom, so Screen.height - y turns it into
				// GUI top-down coordinates before the fit test against window1.
				if((Screen.height - screenPoint.y + w.y) <= window1.y + window1.height -35)
					{screenPoint.y = Screen.height - screenPoint.y + 10 - window1.y;}
						else
						{ screenPoint.y= window1.height - w.y - 55; }



				// timer1 counts GUI calls while a tooltip is present, and the tip appears only
				// after 50 of them. Showing it resets timer2 and sets timerFlag.
				timer1++;
				if(timer1>=50)	{GUI.Label(new Rect(screenPoint.x,screenPoint.y , w.x+10, w.y+10 ), text, mainObject.myStyle_tips);timer2=0;timerFlag=true;}

				}else
				{
				// After the tooltip disappears, 5 calls without one reset timer1, so the next
				// tooltip waits the full delay again.
				timer2++;
				if((timer2>=5)&&(timerFlag))
					{

					timer1=0;
					timerFlag=false;
					}

				}

}

/// <summary>
/// Larger version of the same editor. It closes on any outside click without the ind guard and has
/// an explicit close button. Its fields show one decimal and get no character filtering before
/// toFloat.
/// </summary>
public virtual void SetWindow_korob_big(int myId){

mouseCamera=false;
	on_window=false; if(window1.Contains(m)) on_window=true;

if((!on_window))	if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1)) window_korob_enebled=false;

	GUI.skin = guiSkin;
					myStyle.richText=true;




					GUI.Box (new Rect  (0,0,350,350), "", mainObject.myStyle_window_350x350);




					var i=150;

						var ii=0;

			GUI.BeginGroup(new Rect (0,0,550,400));



			if(activeIDkorob!=-1)
			{

			GUI.Label( new Rect(15,210,150,30), w_korob.ToString("f1") + "x" + s_korob.ToString("f1") + "x"  + h_korob.ToString("f1") );

			if (GUI.Button(new Rect(12, 305, 158, 30), "Удалить объект", mainObject.myStyle_button_big_158x32 ))
				{
				delete_korob(activeIDkorob);
				activeIDkorob=-1;
				Change_room	=true;
				create_room();
				window_korob_enebled=false;
				_time1=0;
				_time2=0;
				window_enebled=false;
				}
			}




				if(activeIDkorob!=-1)
				{
					myStyle.richText=true;
					i=170;

					GUI.Label(new Rect (10 + i, 60,100,30), "<size=17><color=black>Высота</color></size>", myStyle);
					h_korob = _pp.toFloat(GUI.TextField(new Rect (105 + i , 60 , 40, 30),h_korob.ToString("f1"),5), h_korob)  ;
					if (!(h_korob <= mainObject.H_Room))   h_korob = mainObject.H_Room ;

					GUI.Label(new Rect (150 + i, 65,30,30), "см", GUIStyle.none);



					GUI.Label(new Rect (10 + i, 96,100,30), "<size=17><color=black>Ширина</color></size>", myStyle);
					w_korob = _pp.toFloat(GUI.TextField(new Rect (105 + i, 96 , 40, 30),w_korob.ToString("f1"),5), w_korob)  ;

					GUI.Label(new Rect (150 + i, 100,30,30), "см", GUIStyle.none);



					GUI.Label(new Rect (10 + i, 131,100,30), "<size=17><color=black>Глубина</color></size>", myStyle);
					s_korob = _pp.toFloat(GUI.TextField(new Rect (105 + i, 132 , 40, 30),s_korob.ToString("f1"),5), s_korob)  ;

					GUI.Label(new Rect (150 + i, 137,30,30), "см", GUIStyle.none);


					GUI.Label(new Rect (10 + i, 169,100,30), "<size=17><color=black>От пола</color></size>", myStyle);
					floor_korob = _pp.toFloat(GUI.TextField(new Rect (105 + i, 168 , 40, 30),floor_korob.ToString("f1"),5), floor_korob)  ;

					// Same order as the compact window: cap the floor height at H_Room minus the
					// box height, then raise negatives to zero.
					if (!(floor_korob <= mainObject.H_Room - h_korob )) floor_korob = mainObject.H_Room - h_korob;
					if (!(floor_korob >= 0 ))   floor_korob = 0;

					GUI.Label(new Rect (150 + i, 173,30,30), "см", GUIStyle.none);



					GUI.Label(new Rect (10 + i, 203,100,30), "<size=17><color=black>Поворот</color></size>", myStyle);
					r_korob = _pp.toFloat(GUI.TextField(new Rect (105 + i, 203 , 40, 30),r_korob.ToString("f1"),5), r_korob)  ;
					if (!(r_korob <= 360 ))   r_korob = 360;
					if (!(r_korob >= -360 )) r_korob = -360;




					if(GUI.Button(new Rect (10 + i  , 240, 32, 32), "0", mainObject.myStyle_button_small_32x32 )) r_korob=0;
					if(GUI.Button(new Rect (46 + i  , 240, 32, 32), "90", mainObject.myStyle_button_small_32x32 )) r_korob=90;
					if(GUI.Button(new Rect (82 + i  , 240, 32, 32), "180", mainObject.myStyle_button_small_32x32 )) r_korob=180;
					if(GUI.Button(new Rect (118 + i , 240, 32, 32), "270", mainObject.myStyle_button_small_32x32 )) r_korob=270;




					// Same write to the three active_korob_room slots as the compact window, with
					// identical unit conversion.
					if	(GUI.Button(new Rect(180, 305, 158, 30), "Применить", mainObject.myStyle_button_big_158x32_blue ))
						{
						if (mainObject.is_Tile) mainObject.gl_MSG="Менять конструктив можно только\n при отсутствии плиток!"; else
							{
							Vector3 old_coord = (Vector3)mainObject.active_korob_room[activeIDkorob * 3 + 0];
							mainObject.active_korob_room[activeIDkorob * 3 + 0]=new Vector3(old_coord.x,h_korob/100/2+floor_korob/100  , old_coord.z);
							mainObject.active_korob_room[activeIDkorob * 3 + 1]=new Vector3(0,r_korob, 0);
							mainObject.active_korob_room[activeIDkorob * 3 + 2]=new Vector3(w_korob/100 ,h_korob/100,s_korob/100);


							window_korob_enebled=false;
							_time1=0;
							_time2=0;
							create_room();
							}
						}

			}



						if(activeIDkorob!=-1)
			{

			GUI.Label(new Rect (10, 10 ,160,30), "Короб "+ activeIDkorob, myStyle);


			GUI.Label(new Rect (170,30,160,30), "Параметры шаблона", myStyle);

			GUI.Label(new Rect (12, 280 ,178,30), "'Горячие' клавиши- A, D, W, S, R, Del", myStyle);



			ii=0;
			// The perimeter list is drawn at x=20 on the left, while the parameter fields sit from
			// x=180 onward, so the two columns do not overlap.
			foreach (Vector2[] contour in (IEnumerable)mainObject.list_contur_korobs[activeIDkorob])
				{

				GUI.Label(new Rect (20, 30+ii ,160,40), "Периметр (см)", myStyle);
				ii+=30;
				int n=0;


					float num1;
					Vector2 p1;
					Vector2 p2;



					foreach (var coordinates in contour) {

									if(n!=0) {
												p1 = contour[n-1];
												p2 = contour[n];

												p1.x=p1.x*w_korob;
												p2.x=p2.x*w_korob;
												p1.y=p1.y*s_korob;
												p2.y=p2.y*s_korob;

												num1=Vector2.Distance(p1,p2);
												if(num1 != 0)
													{
													GUI.Label(new Rect (20, 30+ii ,160,40),  num1.ToString("f1"), myStyle);
													ii+=15;
													}
											}else
											{


												p1 = contour[contour.Length-1];
												p2 = contour[n];

												p1.x=p1.x*w_korob;
												p2.x=p2.x*w_korob;
												p1.y=p1.y*s_korob;
												p2.y=p2.y*s_korob;

												num1=Vector2.Distance(p1,p2);
												if(num1 != 0)
													{
													GUI.Label(new Rect (20, 30+ii ,160,40),  num1.ToString("f1"), myStyle);
													ii+=15;
													}


											}

						n++;

						}

			}

			}


			GUI.EndGroup();





	// Drawn after EndGroup, so its rectangle is relative to the window. It also clears
	// activeIDkorob, unlike an outside click.
	if (GUI.Button(new Rect(314, 4, 32, 32), new GUIContent(String.Empty,"закрыть"), mainObject.myStyle_clouse )){activeIDkorob=-1;window_korob_enebled=false;_time1=0;_time2=0;
	}




}
/// <summary>
/// Returns the bounding-box width (x) and height (y) of the Vector2 items in list; for (0,0),
/// (2,1), (-1,3) it returns (3,3).
/// </summary>
public virtual Vector2 m_m_wh(object list) {
Vector2 r = new Vector2(0,0);
// Starting bounds are ±1000, so an empty list returns (-2000,-2000).
float minX = 1000;
float maxX = -1000;
float minY = 1000;
float maxY = -1000;

        // Each element is unboxed to Vector2, so an element of another type throws
        // InvalidCastException.
        foreach (Vector2 point in (IEnumerable)list) {
            if( point.x <= minX ) minX =point.x;
            if( point.x >= maxX ) maxX =point.x;
            if( point.y <= minY ) minY =point.y;
            if( point.y >= maxY ) maxY =point.y;
        }
        r.x = (maxX - minX);
        r.y = (maxY - minY);
        return r;
        }
}
