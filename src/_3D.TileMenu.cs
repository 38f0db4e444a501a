/*
 * Builds the tile context menu for a clicked tile and runs the tiling actions it offers.
 * SetWindow_menu_tile is an immediate-mode GUI window function that is redrawn on every GUI pass.
 * It reads active_ObjectHit and picks its buttons by the names of the hit's parent and
 * grandparent: a "_wall", the floor "pol", a "_zone", "room" or "_korob". Each button calls a
 * change or delete routine or starts a coroutine, then closes the menu by clearing
 * window_menu_tile and both timers; many also set need_save_Undo. The 2D/3D button moves and
 * reparents the camera, using act_wall and no_act_wall to show only the viewed surface or to
 * switch the surfaces back on, while the two coroutines hide blocking objects around border
 * routines and then restore them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class _3D : MonoBehaviour
{
	/// <summary>
	/// Shows only the given surface among the entries of mainObject.active_wall_room. An entry is
	/// switched on if it is the passed transform and off otherwise, but only entries that are a
	/// "_wall" directly under "room" or are named "pol" are touched. Every other entry keeps its
	/// current state.
	/// </summary>
	public virtual  void act_wall(Transform wall){
			for ( int j = 0;j<mainObject.active_wall_room.length;j++){
				Transform go=(Transform)mainObject.active_wall_room[j];
				if((go.gameObject.name=="_wall" && go.parent.gameObject.name=="room" )|| go.gameObject.name=="pol"){
					if(wall==go){
						go.gameObject.SetActive(true);
					}else{
						go.gameObject.SetActive(false);
					}
				}
			}	
	}
		/// <summary>
		/// Switches every entry of mainObject.active_wall_room on, except the one at index w, which
		/// is switched off; unlike act_wall there is no name filter. With w = 1000, as the 3D
		/// button passes, a list of up to 1000 entries ends with all of them active.
		/// </summary>
		public virtual  void no_act_wall(int w){
			for ( int j = 0;j<mainObject.active_wall_room.length;j++){
				Transform go=(Transform)mainObject.active_wall_room[j];
					if(j==w){
						go.gameObject.SetActive(false);
					}else{
						go.gameObject.SetActive(true);
					}
			}
	}
	/// <summary>
	/// GUI window callback; myId is not read. Because it runs on every GUI event, _time1 and _time2
	/// are reset on every pass while the menu is open.
	/// </summary>
	public virtual void SetWindow_menu_tile (int myId)
    {	_time1 = 0;
		 _time2 = 0;
        //Drawing a box for a window
        GUI.Box(new Rect(0, 0, 242, 104), string.Empty,mainObject.myStyle_window_242x104);

		// is_SetWindow_menu_tile latches once the pointer m has been inside window5 and is not
		// cleared here, so the close check below applies only after the pointer has entered the
		// menu once.
		if(window5.Contains(m)){
			 is_SetWindow_menu_tile = true;
		}

		// After that latch, a pointer outside the rect returned by rect_plus(window5, 20) closes
		// the menu.
		if (!rect_plus(window5,20).Contains(m) && is_SetWindow_menu_tile)
		{

			_time1 = 0;
			 _time2 = 0;
			window_menu_tile=false;
		}
		// Surface actions are offered only when the hit's parent is not a "_zone". The inner test
		// separates walls (first branch) from the floor "pol" (else branch). The floor gets the
		// same single, line, column and clear buttons, but no room-wide ones, and its own
		// tooltips.
		if((active_ObjectHit.gameObject.transform.parent.gameObject.name!="_zone")){
			if(active_ObjectHit.gameObject.transform.parent.gameObject.name!="pol"){
				// Applies the material from _core.setMat_ListUseTile(active_plitka) at the hit's
				// local position to every "_wall" child of the hit's grandparent: the global room
				// when that is "room", or the box itself when it is "_korob". Any other
				// grandparent name changes nothing, but the menu still closes.
				if(GUI.Button(new Rect(2,2,32,32),new GUIContent(mainObject.tile_change_room,mainObject.help_list[141]),  GUIStyle.none)) {
					GameObject korob_room = active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject;
					 if(korob_room.name=="room"){
						int num= room.transform.childCount;
						for(int j=0;j<num;j++){
						if(room.transform.GetChild(j).gameObject.name=="_wall"){
						change_child_wall(
										active_ObjectHit.transform.localPosition,_core.setMat_ListUseTile(active_plitka),
										room.transform.GetChild(j).gameObject
										);
						}
						}
					}else if(korob_room.name=="_korob"){
						int num= korob_room.transform.childCount;
						for(int j=0;j<num;j++){
							if(korob_room.transform.GetChild(j).gameObject.name=="_wall"){
							change_child_wall(
										active_ObjectHit.transform.localPosition,_core.setMat_ListUseTile(active_plitka),
										korob_room.transform.GetChild(j).gameObject
										);
							}
						}
					}
					
					need_save_Undo =true;
					_time1 = 0;
					_time2 = 0;
					window_menu_tile=false;
				}
				
				// The row-across-the-room action is offered only for walls whose grandparent is
				// room, and it applies change_line_child_wall to each "_wall" child of room.
				if(active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.name=="room"){
					if(GUI.Button(new Rect(36,2,32,32),new GUIContent(mainObject.tile_change_line_room,mainObject.help_list[142]),  GUIStyle.none)) {
						GameObject korob_room = active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject;
						 if(korob_room.name=="room"){
							int num= room.transform.childCount;
							for(int j=0;j<num;j++){
							if(room.transform.GetChild(j).gameObject.name=="_wall"){
							change_line_child_wall(
										active_ObjectHit.transform.localPosition,_core.setMat_ListUseTile(active_plitka),
										room.transform.GetChild(j).gameObject
										);
							}
							}
						}
						
						need_save_Undo =true;
						_time1 = 0;
						_time2 = 0;
						window_menu_tile=false;
					}
				}
				
				// The remaining buttons in this row act on the hit's parent surface only: whole
				// surface, line and column at x 70, 104 and 138, and clear at 206, with slot 172
				// left empty. Clearing runs delete_child_wall as a coroutine, so its work can
				// finish on later frames.
				if(GUI.Button(new Rect(70,2,32,32),new GUIContent(mainObject.tile_change_wall,mainObject.help_list[143]),  GUIStyle.none)) {
				change_child_wall(active_ObjectHit.transform.localPosition,_core.setMat_ListUseTile(active_plitka),active_ObjectHit.transform.parent.transform.gameObject);
					need_save_Undo =true;
					_time1 = 0;
					_time2 = 0;
					window_menu_tile=false;
				}
				
				if(GUI.Button(new Rect(104,2,32,32),new GUIContent(mainObject.tile_change_line,mainObject.help_list[144]),  GUIStyle.none)) {
				change_line_child_wall(active_ObjectHit.transform.localPosition,_core.setMat_ListUseTile(active_plitka),active_ObjectHit.transform.parent.transform.gameObject);
					need_save_Undo =true;
					_time1 = 0;
					_time2 = 0;
					window_menu_tile=false;
				}
				
				if(GUI.Button(new Rect(138,2,32,32),new GUIContent(mainObject.tile_change_colum,mainObject.help_list[145]),  GUIStyle.none)) {
				change_column_child_wall(active_ObjectHit.transform.localPosition,_core.setMat_ListUseTile(active_plitka),active_ObjectHit.transform.parent.transform.gameObject);
					need_save_Undo =true;
					 _time1 = 0;
					 _time2 = 0;
					window_menu_tile=false;
				}
				
				if(GUI.Button(new Rect(206,2,32,32),new GUIContent(mainObject.move_clear_wall,mainObject.help_list[139]),  GUIStyle.none)) {
				StartCoroutine(delete_child_wall(active_ObjectHit.transform.parent.transform.gameObject));
					need_save_Undo =true;
					 _time1 = 0;
					 _time2 = 0;
					window_menu_tile=false;
				}
				
			}else{//pol
				// Floor versions of the same four actions, using tooltips 147 to 150 instead of
				// the wall ones.
				if(GUI.Button(new Rect(70,2,32,32),new GUIContent(mainObject.tile_change_wall,mainObject.help_list[147]),  GUIStyle.none)) {
				change_child_wall(active_ObjectHit.transform.localPosition,_core.setMat_ListUseTile(active_plitka),active_ObjectHit.transform.parent.transform.gameObject);
					need_save_Undo =true;
					 _time1 = 0;
					 _time2 = 0;
					window_menu_tile=false;
				}
				
				if(GUI.Button(new Rect(104,2,32,32),new GUIContent(mainObject.tile_change_line,mainObject.help_list[148]),  GUIStyle.none)) {
				change_line_child_wall(active_ObjectHit.transform.localPosition,_core.setMat_ListUseTile(active_plitka),active_ObjectHit.transform.parent.transform.gameObject);
					need_save_Undo =true;
					 _time1 = 0;
					 _time2 = 0;
					window_menu_tile=false;
				}
				
				if(GUI.Button(new Rect(138,2,32,32),new GUIContent(mainObject.tile_change_colum,mainObject.help_list[149]),  GUIStyle.none)) {
				change_column_child_wall(active_ObjectHit.transform.localPosition,_core.setMat_ListUseTile(active_plitka),active_ObjectHit.transform.parent.transform.gameObject);
					need_save_Undo =true;
					_time1 = 0;
					_time2 = 0;
					window_menu_tile=false;
				}
				
				if(GUI.Button(new Rect(206,2,32,32),new GUIContent(mainObject.move_clear_wall,mainObject.help_list[150]),  GUIStyle.none)) {
				StartCoroutine(delete_child_wall(active_ObjectHit.transform.parent.transform.gameObject));
					need_save_Undo =true;
					_time1 = 0;
					_time2 = 0;
					window_menu_tile=false;
				}
			}
		}
			 // Second row: coroutine-based line fills for wall hits only. These buttons do not set
			 // need_save_Undo themselves; tile_wall_line sets it on its successful path.
			 if(active_ObjectHit.gameObject.transform.parent.gameObject.name!="_zone" && active_ObjectHit.gameObject.transform.parent.gameObject.name!="pol"  ){
					if(active_ObjectHit.gameObject.transform.parent.gameObject.transform.parent.gameObject.name=="room"){
					if(GUI.Button(new Rect(2,36,32,32),new GUIContent(mainObject.tile_room_line_down,mainObject.help_list[151]),  GUIStyle.none)) {
					StartCoroutine(tile_room_line_down());
						_time1 = 0;
						_time2 = 0;
						window_menu_tile=false;
					}
					
					if(GUI.Button(new Rect(36,36,32,32),new GUIContent(mainObject.tile_room_line_up,mainObject.help_list[152]),  GUIStyle.none))  {
					StartCoroutine(tile_room_line_up());
						_time1 = 0;
						_time2 = 0;
						window_menu_tile=false;
					}
				}
				
				if(GUI.Button(new Rect(70,36,32,32),new GUIContent(mainObject.tile_wall_line_down,mainObject.help_list[153]),  GUIStyle.none)) {
				// The Russian strings are direction keys that match the down, up, left and right
				// icons. tile_wall_line forwards its key unchanged as the where argument to
				// border_good and border, so the text must match what those routines compare
				// against.
				StartCoroutine(tile_wall_line("снизу"));
					_time1 = 0;
					_time2 = 0;
					window_menu_tile=false;
				}
				
				if(GUI.Button(new Rect(104,36,32,32),new GUIContent(mainObject.tile_wall_line_up,mainObject.help_list[154]),  GUIStyle.none)) {
				StartCoroutine(tile_wall_line("сверху"));
					_time1 = 0;
					_time2 = 0;
					window_menu_tile=false;
				}
				
				if(GUI.Button(new Rect(138,36,32,32),new GUIContent(mainObject.tile_wall_line_left,mainObject.help_list[155]),  GUIStyle.none)) {
				StartCoroutine(tile_wall_line_g("слева"));
					_time1 = 0;
					_time2 = 0;
					window_menu_tile=false;
				}
				
				if(GUI.Button(new Rect(172,36,32,32),new GUIContent(mainObject.tile_wall_line_right,mainObject.help_list[156]),  GUIStyle.none)){
				StartCoroutine(tile_wall_line_g("справа"));
					_time1 = 0;
					_time2 = 0;
					window_menu_tile=false;
					}
				
			}
			// The clear-all button is shown for every hit type. It starts delete_child_wall for
			// each "_wall" and "pol" child of room, then strips the tile objects from every
			// "korob"-tagged box.
			if(GUI.Button(new Rect(206,36,32,32),new GUIContent(mainObject.move_clear_room,mainObject.help_list[157]),  GUIStyle.none)) {
			int num1= room.transform.childCount;
				for(int j=0;j<num1;j++){
						if(room.transform.GetChild(j).gameObject.name=="_wall" || room.transform.GetChild(j).gameObject.name=="pol"){
							StartCoroutine( delete_child_wall(room.transform.GetChild(j).gameObject));
						}
				}
			GameObject[] korobs = GameObject.FindGameObjectsWithTag("korob");
			int num2 = korobs.Length;
			for(int j = 0;j<num2;j++){
					foreach (Transform po in korobs[j].transform ) {
							// Children are walked from last to first because setting a "zone_tile"
							// parent to null removes it from po at once, which would shift the
							// later indices in a forward loop. Every other child is destroyed
							// rather than detached.
							for (int k = po.childCount - 1; k >= 0; k--) {
									Transform p = po.GetChild(k);
									if(p.gameObject.name=="zone_tile"){
									p.parent=null;
									}else{
									Destroy (p.gameObject);
									}
							}
					}
			}
				need_save_Undo =true;
				_time1 =0;
				_time2 = 0;
				window_menu_tile=false;
			}
			if(active_ObjectHit!=null){
				// The third row toggles between the 2D and 3D views. In perspective mode it offers
				// 2D, with a tooltip chosen by whether the hit lies on the floor.
				if(GetComponent<Camera>().orthographic==false){
					if(active_ObjectHit.gameObject.transform.parent.gameObject.name=="pol"){
					help2D3D=mainObject.help_list[182];
					}else{
					help2D3D=mainObject.help_list[183];
					}
					if(GUI.Button(new Rect(2,70,32,32),new GUIContent(mainObject.button_menu_move_2D,help2D3D),  GUIStyle.none)) {
					 GetComponent<Camera> ().orthographic = true;
					camera_orthographic =true;
					 GetComponent<Camera> ().orthographicSize = 1.8f;
						// For a wall, the camera is parented to the wall so that, after matching
						// the wall's yaw and the hit position, its local z can be set to -1000
						// along the wall's own axis. It is then reparented to room, which keeps
						// its world pose. act_wall hides the other listed walls and floor.
						if(active_ObjectHit.transform.parent.gameObject.name=="_wall"){
						GetComponent<Camera> ().transform.parent= active_ObjectHit.transform.parent.gameObject.transform;
						GetComponent<Camera> ().transform.rotation=Quaternion.Euler(0,active_ObjectHit.transform.parent.gameObject.transform.eulerAngles.y,0);
						GetComponent<Camera> ().transform.position=active_ObjectHit.transform.position;
						int  z=-1000;
							 Vector3 o= GetComponent<Camera> ().transform.localPosition;
							 o.z = z;
							 GetComponent<Camera> ().transform.localPosition=o;
						GetComponent<Camera> ().transform.parent= room.transform;
						
						act_wall(active_ObjectHit.transform.parent.gameObject.transform);
						}else if(active_ObjectHit.transform.parent.gameObject.name=="pol"){
							// The floor view looks straight down from height H_Room/100 over the
							// centre of the room bounds. For example, room_minX = -2 and room_maxX
							// = 4 give x = -2 + 6/2 = 1.
							GetComponent<Camera> ().transform.rotation=Quaternion.Euler(90f,0,0);
							GetComponent<Camera> ().transform.position=new Vector3( room_minX+(room_maxX-room_minX)/2, mainObject.H_Room/100, room_minZ+(room_maxZ-room_minZ)/2);
						act_wall(active_ObjectHit.transform.parent.gameObject.transform);
					}
						
						// A "_zone" hit is handled through its grandparent. A wall zone is viewed
						// from the room centre, below half the room height, facing the zone's yaw;
						// a floor zone is viewed like the floor. act_wall receives the
						// grandparent, so that surface stays visible.
						if(active_ObjectHit.transform.parent.gameObject.name=="_zone"){
								if(active_ObjectHit.transform.parent.gameObject.transform.parent.gameObject.name=="_wall"){
									GetComponent<Camera> ().transform.rotation=Quaternion.Euler(0,active_ObjectHit.transform.parent.gameObject.transform.eulerAngles.y,0);
									GetComponent<Camera> ().transform.position=new Vector3( room_minX+(room_maxX-room_minX)/2, mainObject.H_Room/100/2-0.10f, room_minZ+(room_maxZ-room_minZ)/2);
									
									act_wall(active_ObjectHit.transform.parent.gameObject.transform.parent.gameObject.transform);					
									}
								if(active_ObjectHit.transform.parent.gameObject.transform.parent.gameObject.name=="pol"){
									GetComponent<Camera> ().transform.rotation=Quaternion.Euler(90f,0,0);
									GetComponent<Camera> ().transform.position=new Vector3( room_minX+(room_maxX-room_minX)/2, mainObject.H_Room/100, room_minZ+(room_maxZ-room_minZ)/2);
									
									act_wall(active_ObjectHit.transform.parent.gameObject.transform.parent.gameObject.transform);					
								}
						}	
					}
				}else if(GUI.Button(new Rect(2,70,32,32),new GUIContent(mainObject.button_menu_move_3D,mainObject.help_list[184]),  GUIStyle.none)) {
					 GetComponent<Camera> ().orthographic = false;
					camera_orthographic =false;
					 transform.rotation = Quaternion.Euler(0,0,0);
                    this.x = transform.eulerAngles.y ;
                    this.y = transform.eulerAngles.x ;
					GetComponent<Camera> ().transform.parent= room.transform;
					GetComponent<Camera> ().transform.position=new Vector3( room_minX+(room_maxX-room_minX)/2, mainObject.H_Room/2/100+0.2f, room_minZ+(room_maxZ-room_minZ)/2);
					no_act_wall(1000);	
				}
			}
		// When help is enabled, the tooltip of the hovered button, read from GUI.tooltip, is drawn
		// as rich text in the lower part of the window.
		if(mainObject.help){
        	myStyle.richText = true;
         	GUI.Label(new Rect(40, 75, 200, 25), "<size=15><color=black>"+GUI.tooltip+"</color></size>", myStyle);
		}
	}
	 /// <summary>
	 /// Coroutine that runs the wall line fill in direction where. The model pass runs only when an
	 /// active object named "model" exists, but it then collects objects by the "model" tag, hiding
	 /// them and turning off their colliders. When the hit is not on a box and an object named
	 /// "_korob" exists, all "korob"-tagged boxes are hidden too. Both sets are kept in lists, so
	 /// only those objects are restored later.
	 /// </summary>
	 public virtual IEnumerator tile_wall_line(string where)
    {
		
				List<GameObject> mod_tmp = new List<GameObject>();
				List<GameObject> korob_tmp = new List<GameObject>();
				
				if(GameObject.Find("model")!=null){
					list=GameObject.FindGameObjectsWithTag("model");
					foreach(GameObject g in list){
					g.gameObject.SetActive(false);
					g.gameObject.GetComponent<Collider>().enabled=false;
					mod_tmp.Add(g);
					}
				}
				bool b1= (active_ObjectHit.transform.parent.gameObject.transform.parent.gameObject.name!="_korob");
				bool may =(GameObject.Find("_korob")!=null);

				if(b1 && may ){
					list=GameObject.FindGameObjectsWithTag("korob");
					foreach(GameObject g in list){
					g.SetActive(false);
					korob_tmp.Add(g);
					}
				}

		// Waiting one frame lets the deactivations take effect before border_good runs.
		yield return null;
		
			// border_good is started and given one frame, after which maxX and minX are read with
			// whatever values it has set by then.
			StartCoroutine(border_good(where,active_ObjectHit.transform.parent.gameObject,active_ObjectHit_rect,active_ObjectHit.position));
		yield return null;
		
		// The fill is refused unless the measured span reaches past 0.49 on the positive side and
		// -0.49 on the negative side; for example, maxX = 0.3 fails. The message help_list[158] is
		// shown, and the element_room items, hidden models and hidden boxes are switched back on
		// before the coroutine stops.
		if (maxX < 0.49f || minX > -0.49f)
		{
			mainObject.gl_MSG =mainObject.help_list[158];
			foreach(Transform item1 in mainObject.element_room){
				item1.gameObject.SetActive(true);
				item1.gameObject.GetComponent<Collider>().enabled=true;
			}
			foreach(GameObject item1 in mod_tmp){
				item1.gameObject.SetActive(true);
				item1.gameObject.GetComponent<Collider>().enabled=true;
			}
			foreach(GameObject _korob in korob_tmp){
					_korob.SetActive(true);
				}
			yield break;
		}

		// Otherwise border performs the fill. The restore and the undo request follow a fixed
		// one-second wait, not border's completion.
		StartCoroutine(border(where, active_ObjectHit.transform.parent.gameObject,active_ObjectHit_rect, active_ObjectHit.position ));
		yield return new WaitForSeconds(1);

		foreach(GameObject _korob in korob_tmp){
					_korob.SetActive(true);
				}
		foreach(GameObject item1 in mod_tmp){
			item1.gameObject.SetActive(true);
			item1.gameObject.GetComponent<Collider>().enabled=true;
		}
		
		need_save_Undo = true;
    }
	//******************************************
	//******************************************
		 public virtual IEnumerator tile_room_line_up_down()
    {

		// Hides every mainObject.element_room item and its collider, waits a frame, then starts
		// border_good on pol with the key string. The branch on the hit's grandparent changes only
		// the log line, since both branches make the same call. After a fixed one-second wait, all
		// element_room items and their colliders are switched back on.
		foreach (Transform item1 in mainObject.element_room)
        {
            item1.gameObject.SetActive(false);
            item1.gameObject.GetComponent<Collider>().enabled = false;
        }
         yield return null;
       
        if(active_ObjectHit.transform.parent.gameObject.transform.parent.gameObject.name=="_wall" ){
			Debug.Log("_wall");
			StartCoroutine(border_good("тест_учёт_правила",pol,active_ObjectHit_rect,active_ObjectHit.position));
			}else{
			Debug.Log("_korob");
			StartCoroutine(border_good("тест_учёт_правила",pol,active_ObjectHit_rect,active_ObjectHit.position));
			}		

        yield return new WaitForSeconds(1);

        foreach (Transform item1 in mainObject.element_room)
            {
                item1.gameObject.SetActive(true);
                item1.gameObject.GetComponent<Collider>().enabled = true;
            }
    }
	
}
