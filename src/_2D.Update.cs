/*
 * Per-frame input handling for a room-plan editor with two camera modes, chosen by
 * mainObject.is_modelCamera. In plan mode, Update turns mouse and key input into zoom, drag
 * panning, tooltips, deletion and, on a quick click, new points, doors or windows. A quick click
 * is one where the press-to-release gap, timed with realtimeSinceStartup, is at most 0.3 s. While
 * a room outline is being drawn, find_cursor, create_All_wall_future and delete_wall_future keep a
 * preview segment from the last point to the grid-snapped cursor. In model mode, camera2 is moved
 * and orbited around act_model. The remaining helpers reset the room, match or measure wall
 * segments and draw the model-bundle window.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using Boo.Lang;

public partial class _2D : MonoBehaviour{
	public void Update(){
		mousePosX = Input.mousePosition.x;
		mousePosY = Input.mousePosition.y;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 vec_angl ;
		Vector3 vec_angl2 ;
		int limitAngle ;
		float mouseX ;
		float zAngle ;
		Vector3 eulerAngles ;
		// In plan mode the button flags are true only on the frame of the press or release. Left
		// and middle buttons count as button 0.
		if(!(mainObject.is_modelCamera)){
			if(Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(2)){
				mouseBtnDown0 = true;
			}
			else{
				mouseBtnDown0 = false;
			}
			if(Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(2)){
				mouseBtnUp0 = true;
			}
			else{
				mouseBtnUp0 = false;
			}
			if(Input.GetMouseButtonUp(1)){
				mouseBtnUp1 = true;
			}
			else{
				mouseBtnUp1 = false;
			}
			mouseBtnDown1 = Input.GetMouseButtonDown(1);
			// _time1_2/_time2_2 time any press and release. They are consumed only by the
			// model-placement check below, which resets both to 0.
			if(mouseBtnDown0 || mouseBtnDown1){
				_time1_2 = Time.realtimeSinceStartup;
			}
			if(mouseBtnUp0 || mouseBtnUp1){
				_time2_2 = Time.realtimeSinceStartup;
			}
			// A model is being placed from the menu and the release hit a collider. A hold longer
			// than 0.3 s drops the model at hit.point and ends placement. A shorter click opens
			// window_san_view instead. A zero time means the press was not recorded, so neither
			// branch runs.
			if(is_flag_menu_model && window_models_enebled && mouseBtnUp0 && Physics.Raycast(ray, out hit)){
				objectHit = hit.transform;
				if(_time1_2 != 0 && _time2_2 != 0 && !(Mathf.Abs((float)(_time2_2 - _time1_2))<=0.3f)){
					StartCoroutine(create_model_2(myModelData_menu_active, hit.point));
					is_flag_menu_model = false;
					mouseTexture = null;
				}
				else if(_time1_2 != 0 && _time2_2 != 0 && !(Mathf.Abs((float)(_time2_2 - _time1_2))>0.3f)){
					window_san_view_enebled = true;
				}
				_time2_2 = (float)0;
				_time1_2 = (float)0;
			}
			LeftShift = Input.GetKey(KeyCode.LeftShift);
			Delete = Input.GetKey(KeyCode.Delete);
			if(mainObject.is_lepestki){
				// Mouse coordinates start at the bottom-left. The work zone excludes a 191 px left
				// strip and 59 px bands at the top and bottom. With is_lepestki it also excludes a
				// 156 px wide block in the bottom-right corner below y=215. Example at 1920×1080:
				// (1800, 100) has x > 1764 and y < 215, so it is outside.
				if(!(mousePosX<=191) && !(mousePosY<=59) && !(mousePosY>=Screen.height-59) && (mousePosX<=Screen.width-156 || !(mousePosY<215))){
					is_cursor_work_zone = true;
				}
				else{
					is_cursor_work_zone = false;
				}
			}
			else if(!(mousePosX<=191) && !(mousePosY<=59) && !(mousePosY>=Screen.height-59)){
				is_cursor_work_zone = true;
			}
			else{
				is_cursor_work_zone = false;
			}
			if(mainObject.forwards_enebled && is_cursor_work_zone && !is_window_Main_menu && !(window_enebled) && !(is_window_settings) && !(is_window_create_account)){
				if(!(window_san_create_enebled) && !(window_door_enebled) && !(window_window_enebled) && !(window_bundle_create_enebled) && activeIDdoor == -1 && activeIDwindow == -1 && mouseCameraScroll){
					// At or below size 1 the scroll step is scaled by 0.1 for finer zoom. With
					// scroll 0.1, size 1 becomes 0.99, while size 5 becomes 4.9. The result is
					// then clamped to [zoom_min, zoom_max].
					if(!(GetComponent<Camera>().orthographicSize>1f)){
						GetComponent<Camera>().orthographicSize = GetComponent<Camera>().orthographicSize - Input.GetAxis("Mouse ScrollWheel")*0.1f;
					}
					else{
						GetComponent<Camera>().orthographicSize = GetComponent<Camera>().orthographicSize - Input.GetAxis("Mouse ScrollWheel")*1;
					}
					if(!(GetComponent<Camera>().orthographicSize>zoom_min)){
						GetComponent<Camera>().orthographicSize = zoom_min;
					}
					if(!(GetComponent<Camera>().orthographicSize<zoom_max)){
						GetComponent<Camera>().orthographicSize = (float)zoom_max;
					}
				}
				if(mouseBtnDown0 || mouseBtnDown1){
					// A drag starts only when no door is selected. _time1 also marks the press
					// used by the click test further down.
					if(!(mouseCamera) && activeIDdoor == -1){
						mouseCamera = true;
						_time1 = Time.realtimeSinceStartup;
						mousePosX_Start = mousePosX;
						mousePosY_Start = mousePosY;
					}
				}
				if(mouseBtnUp0 || mouseBtnUp1){
					mouseCamera = false;
					_time2 = Time.realtimeSinceStartup;
				}
				if(mouseCamera && activeIDdoor == -1 && activeIDwindow == -1 && !(window_bundle_create_enebled)){
					// The delta is normalized, so pan speed does not depend on how far the mouse
					// moved, only on scrollSpeed and on orthographicSize, which makes the pan
					// match the visible area. A zero delta normalizes to zero, so there is no
					// movement. Resetting the start point each frame makes the pan incremental.
					vec_angl = new Vector3((mousePosX-mousePosX_Start), (mousePosY-mousePosY_Start), 0f);
					transform.Translate(-vec_angl.normalized*2f*(scrollSpeed)*GetComponent<Camera>().orthographicSize*(Time.deltaTime));
					mousePosX_Start = mousePosX;
					mousePosY_Start = mousePosY;
				}
				// hit and objectHit are shared with find_cursor and the checks below. When the ray
				// misses, they keep whatever was set last.
				if(Physics.Raycast(ray, out hit)){
					objectHit = hit.transform;
					if(objectHit.gameObject.name == "pol" && mainObject.active_room3.length == 0){
						if(mainObject.tooltip != mainObject.help_list[3]){
							mainObject.tooltip = mainObject.help_list[3];
						}
					}
					else if(mainObject.tooltip != string.Empty){
						mainObject.tooltip = string.Empty;
					}
				}
				// Shows the preview segment while an outline is open: either its first and last
				// points differ, or it has exactly one point. No point may be active.
				// is_find_cursor stops find_cursor from re-entering.
				if(!(is_find_cursor) && mainObject.active_room3.length != 0 && activeID == -1 && !RuntimeServices.EqualityOperator(mainObject.active_room3[mainObject.active_room3.length-1], mainObject.active_room3[0])){
					find_cursor();
				}
				else if(!(is_find_cursor) && mainObject.active_room3.length == 1 && activeID == -1){
					find_cursor();
				}
				// Delete acts on one item, in this order: point, door, window, model, korob.
				// Clearing both times keeps the key press from also completing a click.
				if(Delete){
					Delete = false;
					_time1 = (float)0;
					_time2 = (float)0;
					// is_del_Point and Change_room are held false while del_Point runs, then set
					// true so the room is rebuilt below.
					if(activeID != -1 && is_del_Point && is_create_room){
						is_del_Point = false;
						Change_room = false;
						del_Point();
						is_del_Point = true;
						Change_room = true;
					}
					else if(activeIDdoor != -1){
						window_door_enebled = false;
						delete_door(activeIDdoor);
						activeIDdoor = -1;
						Change_room = true;
					}
					else if(activeIDwindow != -1){
						window_window_enebled = false;
						delete_window(activeIDwindow);
						activeIDwindow = -1;
						Change_room = true;
					}
					else if(activeIDmodel != -1){
						window_san_enebled = false;
						delete_model(activeIDmodel);
						activeIDmodel = -1;
						Change_room = true;
					}
					else if(activeIDkorob != -1){
						window_korob_enebled = false;
						delete_korob(activeIDkorob);
						activeIDkorob = -1;
						Change_room = true;
					}
				}
				// Deletions and other changes set Change_room. The room geometry is regenerated
				// once here, and the flag is cleared first so it runs once per change.
				if(Change_room && is_create_room){
					Change_room = false;
					create_room();
					is_del_Point = true;
				}
				// Door or window placement becomes active only while hovering a "_wall" object or
				// one of its children, and only if that mode was armed. The floor "pol" and
				// anything else disarm both.
				if(objectHit.gameObject.name == "pol"){
					flag_add_door_act = false;
					flag_add_window_act = false;
				}
				else if((objectHit.gameObject.name == "_wall" || objectHit.parent.gameObject.name == "_wall") && flag_add_door){
					flag_add_door_act = true;
					flag_add_window_act = false;
				}
				else if((objectHit.gameObject.name == "_wall" || objectHit.parent.gameObject.name == "_wall") && flag_add_window){
					flag_add_door_act = false;
					flag_add_window_act = true;
				}
				else{
					flag_add_door_act = false;
					flag_add_window_act = false;
				}
				// A quick click is a press-to-release gap of at most 0.3 s, with no editor window
				// or menu open. _time2 is set on the release frame above, so this can run on that
				// same frame.
				if(!(window_bundle_create_enebled) && !(window_enebled) && !(window_san_enebled) && !(window_door_enebled) && !(window_window_enebled) && !(window_wall_enebled) && !(window_korob_enebled) && !(is_window_Main_menu) && !(is_window_settings) && !(is_window_registration) && _time1 != 0 && _time2 != 0 && !(Mathf.Abs((float)(_time2 - _time1))>0.3f)){
					// Clicking the floor, an existing point or the preview wall adds a point. All
					// click and drag state is cleared first, and the preview and model/korob
					// selections are removed, so the click is not reused.
					if(objectHit.gameObject.name == "pol" || objectHit.gameObject.name == "_point" || objectHit.gameObject.name == "_wall_future"){
						_time1 = (float)0;
						_time2 = (float)0;
						mouseBtnUp0 = false;
						mouseBtnDown0 = false;
						mouseCamera = false;
						delete_wall_future();
						activeIDmodel = -1;
						clear_Active_models();
						activeIDkorob = -1;
						clear_Active_korobs();
						StartCoroutine(create_point());
					}
					else if(objectHit.gameObject.name == "_wall" && flag_add_door){
						flag_add_door = false;
						// The wall hit, or the wall parent of a hit child, hosts the door. Its
						// position is the cursor projected at screenPoint.z. flag_add_door is
						// cleared so one arming places one door.
						create_door(objectHit, Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)));
					}
					else if(objectHit.parent.gameObject.name == "_wall" && flag_add_door){
						flag_add_door = false;
						create_door(objectHit.parent.gameObject.transform, Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)));
					}
					else if(objectHit.gameObject.name == "_wall" && flag_add_window){
						flag_add_window = false;
						create_window(objectHit, Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)));
					}
					else if(objectHit.parent.gameObject.name == "_wall" && flag_add_window){
						flag_add_window = false;
						create_window(objectHit.parent.gameObject.transform, Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)));
					}
				}
				if(activeIDmodel == -1 && activeIDdoor == -1 && activeIDwindow == -1 && activeIDkorob == -1){
					if(Input.GetKey(KeyCode.A)){
						Debug.Log("KeyCode.A=");
					}
					else if(Input.GetKey(KeyCode.E)){
						Debug.Log("KeyCode.E=" + LeftShift + is_create_korob);
					}
					else if(!(Input.GetKey(KeyCode.G))){
						if(LeftShift && Input.GetKey(KeyCode.K) && is_create_korob){
							StartCoroutine(create_korob());
						}
						else if(LeftShift && Input.GetKey(KeyCode.I)){
							is_create_korob = true;
						}
					}
				}
			}
			else{
				// Outside the work zone, or with a window open, the tooltip is cleared. A left
				// release still ends a drag, so panning cannot stay latched.
				if(mainObject.tooltip != string.Empty){
					mainObject.tooltip = string.Empty;
				}
				if(mouseBtnUp0){
					mouseCamera = false;
					_time2 = Time.realtimeSinceStartup;
				}
			}
			// Closes the model and korob property windows once nothing of that kind is selected.
			if(activeIDmodel == -1){
				window_san_enebled = false;
			}
			if(activeIDkorob == -1){
				window_korob_enebled = false;
			}
		}
		else{
			// In model mode the work zone has no right-hand cut-out.
			if(!(mousePosX <= 191) && !(mousePosY <= 59) && !(mousePosY >= Screen.height-59)){
				is_cursor_work_zone = true;
			}
			else{
				is_cursor_work_zone = false;
			}
			// Unlike plan mode, these flags latch from press until release, so the drag and orbit
			// below continue while a button is held.
			if(Input.GetMouseButtonDown(0)){
				mouseBtnDown0 = true;
				mouseBtnUp0 = false;
			}
			else if(Input.GetMouseButtonUp(0)){
				mouseBtnDown0 = false;
				mouseBtnUp0 = true;
			}
			if(Input.GetMouseButtonDown(1)){
				mouseBtnDown1 = true;
				mouseBtnUp1 = false;
			}
			else if(Input.GetMouseButtonUp(1)){
				mouseBtnDown1 = false;
				mouseBtnUp1 = true;
			}
			// At exactly 90° pitch camera2 looks straight down. The cross product of its forward
			// with the vertical axis would then be zero, leaving the pitch orbit axis undefined,
			// so the pitch is nudged to 89°.
			if(camera2.transform.localEulerAngles.x == 90){
				limitAngle = 89;
				vec_angl2 = camera2.transform.localEulerAngles;
				vec_angl2.x = (float)(limitAngle);
				camera2.transform.localEulerAngles = vec_angl2;
			}
			if(is_cursor_work_zone){
				// Each frame with positive scroll moves camera2 0.3 units along its own forward
				// axis; negative scroll moves it back.
				if(!(Input.GetAxis("Mouse ScrollWheel")<=0)){
					vec_angl = new Vector3(0f, 0f, 0.3f);
					camera2.transform.position = camera2.transform.position + camera2.transform.TransformDirection(vec_angl);
				}
				if(!(Input.GetAxis("Mouse ScrollWheel")>=0)){
					vec_angl = new Vector3(0f, 0f, 0.3f);
					camera2.transform.position = camera2.transform.position - camera2.transform.TransformDirection(vec_angl);
				}
				if(mouseBtnDown1){
					// A right drag pans camera2 in its local plane, opposite to the mouse motion,
					// scaled by dTime and half the move speeds.
					camera2.transform.position = camera2.transform.position - camera2.transform.TransformDirection(new Vector3(Input.GetAxis("Mouse X")*dTime*xMoveSpeed/2f, Input.GetAxis("Mouse Y")*dTime*yMoveSpeed/2f, (float)0));
				}
				if(mouseBtnDown0 && act_model != null){
					mouseX = Input.GetAxis("Mouse X");
					float mouseY = Input.GetAxis("Mouse Y");
					if(!(mouseY<0)){
						// localEulerAngles.x lies in [0, 360), so [300, 360] means tilted up by up
						// to 60°. Upward mouse motion pitches only while the camera sits in [0,
						// 90] or [300, 360]. Downward motion uses [0, 80] or [290, 360].
						if(!(camera2.transform.localEulerAngles.x<0) && camera2.transform.localEulerAngles.x<=90f || !(camera2.transform.localEulerAngles.x<300) && !(camera2.transform.localEulerAngles.x>360f)){
							camera2.transform.RotateAround(act_model.transform.position, Vector3.Cross(camera2.transform.forward, new Vector3(0f, -1f, 0f)).normalized, -(mouseY)*yRotateSpeed*dTime);
						}
					}
					else if(!(mouseY>=0)){
						if(!(camera2.transform.localEulerAngles.x<0) && camera2.transform.localEulerAngles.x<=80f || !(camera2.transform.localEulerAngles.x<290) && !(camera2.transform.localEulerAngles.x>360f)){
							camera2.transform.RotateAround(act_model.transform.position, Vector3.Cross(camera2.transform.forward, new Vector3(0f, 1f, 0f)).normalized, (mouseY)*yRotateSpeed*dTime);
						}
					}
					// Yaw orbits around act_model about the world vertical. The axis and angle are
					// both flipped together for negative motion.
					if(!(mouseX<=0)){
						camera2.transform.RotateAround(act_model.transform.position, new Vector3(0f, 1f, 0f), Input.GetAxis("Mouse X")*xRotateSpeed*dTime);
					}
					else if(!(mouseX>=0)){
						camera2.transform.RotateAround(act_model.transform.position, new Vector3(0f, -1f, 0f), -Input.GetAxis("Mouse X")*xRotateSpeed*dTime);
					}
					// This zeroes roll on this component's own transform, not on camera2.
					zAngle = 0;
					eulerAngles = transform.eulerAngles;
					eulerAngles.z = zAngle;
					transform.eulerAngles = eulerAngles;
				}
			}
		}
	}
	/// <summary>
	/// Builds the preview from the last point of active_room to the cursor. The cursor is snapped
	/// down to a step2D grid counted in hundredths of a unit. Example with step2D 10 and x 1.237:
	/// 123.7/10 = 12.37, truncated to 12, then 12×10/100 = 1.2. A temporary cube serves only as the
	/// segment's end transform. It stays in active_room_future until the next delete_wall_future
	/// and is destroyed once the walls exist. The caller must ensure active_room is not empty.
	/// </summary>
	public void find_cursor(){
		is_find_cursor = true;
		delete_wall_future();
		int active_room_length = active_room.length;
		active_room_future.Push(active_room[active_room_length-1]);
		float posX = (float)UnityBuiltins.parseInt((hit.point.x*100f/step2D)) * step2D / 100f;
		float posZ = (float)UnityBuiltins.parseInt((hit.point.z*100f/step2D)) * step2D / 100f;
		GameObject cursor = GameObject.CreatePrimitive(PrimitiveType.Cube);
		cursor.transform.position = new Vector3(posX, 1f, posZ);
		cursor.transform.localScale = new Vector3(0.05f, 0.01f, 0.05f);
		cursor.gameObject.GetComponent<Renderer>().material.color = Color.yellow;
		cursor.gameObject.name = "_point_cursor";
		cursor.transform.parent = room.transform;
		active_room_future.Push(cursor.transform);
		create_All_wall_future();
		Object.Destroy(cursor);
		is_find_cursor = false;
	}
	public void create_All_wall_future(){
		float length = 0f;
		float startX = 0f;
		float endX = 0f;
		float startZ = 0f;
		float endZ = 0f;
		float centerX = 0f;
		float centerZ = 0f;
		int active_room_future_length = active_room_future.length;
		Color color = new Color32((byte)100, (byte)251, (byte)248, (byte)255);
		// Fewer than two points gives no segment. Otherwise each consecutive pair of transforms
		// becomes one thin cube parented to room and tracked in active_wall_room_future.
		if(active_room_future_length >= 2){
			for(int i = 0; i < active_room_future_length; i++){
				Transform point = (Transform)RuntimeServices.Coerce(active_room_future[i], typeof(Transform));
				if(i == 0){
					startX = point.position.x;
					startZ = point.position.z;
				}
				else{
					endX = point.position.x;
					endZ = point.position.z;
					GameObject wall = GameObject.CreatePrimitive(PrimitiveType.Cube);
					wall.transform.parent = room.transform;
					active_wall_room_future.Push(wall.transform);
					float squared = (startX - endX) * (startX - endX) + (startZ - endZ) * (startZ - endZ);
					// Coincident points get a length of 0.01. This avoids a zero scale and a
					// division by zero in Asin.
					if(squared == 0){
						length = 0.01f;
					}
					else{
						length = Mathf.Sqrt(squared);
					}
					// Both branches give the midpoint of the segment, whichever end has the larger
					// coordinate.
					if(!(endX<=startX)){
						centerX = point.position.x - Mathf.Abs(endX-startX)/2f;
					}
					else{
						centerX = point.position.x + Mathf.Abs(endX-startX)/2f;
					}
					if(!(endZ<=startZ)){
						centerZ = point.position.z - Mathf.Abs(endZ-startZ)/2f;
					}
					else{
						centerZ = point.position.z + Mathf.Abs(endZ-startZ)/2f;
					}
					wall.transform.position = new Vector3(centerX, 0.5f, centerZ);
					// Yaw turns the cube's local x axis along the segment. Example: start (0,0) to
					// end (3,4) has length 5, so the yaw is 360 − asin(0.8)·180/π ≈ 306.87°,
					// mapping x to (0.6, 0, 0.8). Segments going −x use 180 as the base. When endX
					// equals startX, the final branch applies: dz > 0 gives 270°.
					if(!(endX<=startX) && !(endZ<=startZ)){
						wall.transform.rotation = Quaternion.Euler(0f, 360f - Mathf.Asin((endZ-startZ)/length)*180f/3.1415927f, 0f);
					}
					else if(!(endX<=startX) && !(endZ>=startZ)){
						wall.transform.rotation = Quaternion.Euler(0f, 360f - Mathf.Asin((endZ-startZ)/length)*180f/3.1415927f, 0f);
					}
					else if(!(endX>=startX) && endZ == startZ){
						wall.transform.rotation = Quaternion.Euler(0f, 180f - Mathf.Asin((endZ-startZ)/length)*180f/3.1415927f, 0f);
					}
					else if(!(endX >= startX) && !(endZ >= startZ)){
						wall.transform.rotation = Quaternion.Euler(0f, 180f - Mathf.Asin((startZ-endZ)/length)*180f/3.1415927f, 0f);
					}
					else if(!(endX >= startX) && !(endZ <= startZ)){
						wall.transform.rotation = Quaternion.Euler(0f, 180f + Mathf.Asin((endZ-startZ)/length)*180f/3.1415927f, 0f);
					}
					else{
						wall.transform.rotation = Quaternion.Euler(0f, 360f - Mathf.Asin((endZ-startZ)/length)*180f/3.1415927f, 0f);
					}
					wall.transform.localScale = new Vector3(length, 0.05f, 0.05f);
					Shader shader = mainObject._shader_1;
					wall.GetComponent<Renderer>().material.shader = shader;
					wall.gameObject.GetComponent<Renderer>().material.color = color;
					// The "_wall_future" name lets a quick click on the preview add a point, as in
					// Update.
					wall.gameObject.name = "_wall_future";
					startX = endX;
					startZ = endZ;
				}
			}
		}
	}
	/// <summary>
	/// The material getter makes a per-object instance, so it is destroyed along with each preview
	/// wall. Both lists are emptied before the next preview is built.
	/// </summary>
	public void delete_wall_future(){
		active_room_future.Clear();
		foreach(Transform wall in active_wall_room_future){
			Object.Destroy(wall.GetComponent<Renderer>().material);
			Object.Destroy(wall.gameObject);
		}
		active_wall_room_future.Clear();
	}
	/// <summary>
	/// The preview walls are children of room, so the child loop destroys them even though their
	/// list is only cleared. Destroy takes effect at the end of the frame.
	/// </summary>
	public void clearRoom(){
		mainObject.active_room3.Clear();
		active_wall_room_future.Clear();
		active_room_future.Clear();
		foreach(Transform child in room.transform){
			Object.Destroy(child.gameObject);
		}
		active_room.Clear();
		mainObject.active_door_room.Clear();
		mainObject.active_model_room.Clear();
		mainObject.active_window_room.Clear();
		mainObject.wall_child_texture.Clear();
		mainObject.wall_child.Clear();
		mainObject.active_korob_room.Clear();
		mainObject.list_contur_korobs.Clear();
	}
	/// <summary>
	/// Rounds to hundredths after adding 0.01 of a hundredth, which offsets float error just below
	/// a step. For example, 1.23 held as 1.2299999 gives 123.00999 → 123 → 1.23.
	/// </summary>
	public float inStep(float _digital){
		_digital = (float)UnityBuiltins.parseInt((_digital)*100+0.01f)/100f;
		return _digital;
	}
	/// <summary>
	/// Returns the index i of the segment active_room[i]→active_room[i+1] whose ends match the
	/// given points within 0.01 on x and z, in either direction. Only consecutive pairs are tested.
	/// Returns -1 when none match or when there are fewer than two points.
	/// </summary>
	public int findIndex(Vector3 point_start, Vector3 point_finish){
		int count = active_room.length;
		for(int i = 0; i < count-1; i++){
			Transform first = (Transform)RuntimeServices.Coerce(active_room[i], typeof(Transform));
			Transform second = (Transform)RuntimeServices.Coerce(active_room[i+1], typeof(Transform));
			if(!(Mathf.Abs(first.position.x-point_start.x)>=0.01f)){
				if(!(Mathf.Abs(second.position.x-point_finish.x)>=0.01f)){
					if(!(Mathf.Abs(first.position.z-point_start.z)>=0.01f)){
						if(!(Mathf.Abs(second.position.z-point_finish.z)>=0.01f)){
							return i;
						}
					}
				}
			}
			if(!(Mathf.Abs(first.position.x-point_finish.x)>=0.01f)){
				if(!(Mathf.Abs(second.position.x-point_start.x)>=0.01f)){
					if(!(Mathf.Abs(first.position.z-point_finish.z)>=0.01f)){
						if(!(Mathf.Abs(second.position.z-point_start.z)>=0.01f)){
							return i;
						}
					}
				}
			}
		}
		return -1;
	}
	/// <summary>
	/// Returns the horizontal (x,z) length of segment num_wall in hundredths, rounded. Example:
	/// (0,0) to (1.234,0) gives 123. num_wall+1 must be a valid index. An empty room gives 100.
	/// </summary>
	public int get_widht_wall(int num_wall){
		int result;
		if(active_room.length > 0){
			Transform first = (Transform)RuntimeServices.Coerce(active_room[num_wall], typeof(Transform));
			Transform second = (Transform)RuntimeServices.Coerce(active_room[num_wall+1], typeof(Transform));
			result = Mathf.RoundToInt(Vector2.Distance(new Vector2(first.position.x, first.position.z), new Vector2(second.position.x, second.position.z)) * 100);
		}
		else{
			result = 100;
		}
		return result;
	}
	/// <summary>
	/// GUI.Window body for the model bundle panel. The close button hides it. The scroll view lists
	/// mainObject.list_model as 128 px thumbnails spaced 150 px apart. Clicking one records it in
	/// active_models_room and starts create_model.
	/// </summary>
	public void SetWindow_bundle_create(int myId){
		GUI.Box(new Rect(0f, (float)0, (float)1024, 1024f), mainObject.fon, GUIStyle.none);
		myStyle.richText = true;
		if(GUI.Button(new Rect(148f, (float)2, (float)32, (float)32), new GUIContent(string.Empty, string.Empty), mainObject.myStyle_clouse)){
			window_bundle_create_enebled = false;
		}
		GUI.BeginGroup(new Rect(0f, (float)50, (float)188, (float)(Screen.height-50)));
		scrollPosition11 = GUILayout.BeginScrollView(scrollPosition11, new GUILayoutOption[2]{GUILayout.Width((float)165), GUILayout.Height((float)(Screen.height - 200))});
		string text = string.Empty;
		UnityScript.Lang.Array array = mainObject.list_model;
		if(array != null){
			// The buttons are placed with absolute rects, so the content height comes from this
			// label. It adds ten line breaks per model, so the scroll range grows with the list.
			foreach(ModelData modelData in array){
				text = text + "\n\n\n\n\n\n\n\n\n\n";
			}
			GUILayout.Label(text, new GUILayoutOption[0]);
			int row = 0;
			foreach(ModelData modelData2 in array){
				if(GUI.Button(new Rect(3f, (float)(row*150), (float)128, (float)128), modelData2.tex_menu, GUIStyle.none)){
					activeIDmodel = -1;
					mainObject.active_models_room.Push(modelData2);
					StartCoroutine(create_model(modelData2));
				}
				row++;
			}
		}
		GUILayout.EndScrollView();
		GUI.EndGroup();
		// When no model group is chosen, the button shows "не выбрана". The label is cut to 17
		// characters to fit the 170 px button.
		if(active_models != string.Empty){
			button_models_str = active_models;
		}
		else{
			button_models_str = "не выбрана";
		}
		str_c = button_models_str;
		if (str_c.Length > 17){
			str_c = str_c.Substring(0, 17);
		}
		// The group button and the clear button both open the models window and reset the current
		// choice.
		if(GUI.Button(new Rect(10f, (float)37, (float)170, (float)21), "<size=15><color=black>" + str_c + "</color></size>", mainObject.myStyle_list)){
			window_models_enebled = true;
			button_models = true;
			active_models = string.Empty;
			button_models_str = "не выбрана";
		}
		if(GUI.Button(new Rect((float)2, (float)2, (float)32, (float)32), string.Empty, (GUIStyle)mainObject.myStyle_clear)){
			window_models_enebled = true;
			button_models = true;
			active_models = string.Empty;
			button_models_str = "не выбрана";
		}
	}
}
