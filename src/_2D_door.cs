/*
 * Lets the user move and resize a door in the plan view. Hovering looks the door up by position in
 * mainObject.active_door_room, which holds three Vector3 entries per door; that index, kept in
 * _2D.activeIDdoor, routes the keyboard and scroll-wheel resizing in Update to slot 3n+2. Dragging
 * follows the cursor freely, and on release the movement is projected along the door's yaw and
 * written to slot 3n. Leaving the door or releasing the mouse clears the index and the hover
 * tooltip with it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class _2D_door : MonoBehaviour {

//--------------------------------------------------------------
public _2D _2D;
/// <summary>
/// Found on the "Main" object in Start, so it is only usable after Start has run.
/// </summary>
private global_sc mainObject;
//----------------------------
private Vector3 screenPoint;
private Vector3 offset;
private GameObject Door;
private Vector3 PosStart;
/// <summary>
/// Set on each mouse press: rotate is the truncated yaw in degrees and _tan its tangent, used in
/// OnMouseUp to project the drag.
/// </summary>
public float _tan = 0.0f;
public int rotate = 0;
private Vector3 curPosition;
private Vector3 curScreenPoint;
private Transform curTransform;
private bool hovered = false;
//--------------------------------------------------------------
//==========================================================
	// Use this for initialization
	void Start () {
	_2D = (_2D)GameObject.Find ("Camera").GetComponent ("_2D");
	mainObject  = (global_sc)GameObject.Find("Main").GetComponent("global_sc");
}
	
	// Update is called once per frame
	void Update () {
		// Only one adjustment per frame, the first match in the chain; each one writes the new
		// scale back to the door's third slot.
		if (_2D.activeIDdoor != -1 && hovered) {
//--------управление размером двери клавишами ВЛЕВО-----ВПРАВО---------------
		if(Input.GetKey(KeyCode.A)){
			var tempScale_A = this.transform.localScale;
			tempScale_A.x += 0.01f;
			this.transform.localScale = tempScale_A;
            mainObject.active_door_room [_2D.activeIDdoor * 3 + 2] = this.transform.localScale;
						
		} else if(Input.GetKey(KeyCode.D)){
			var tempScale_D = this.transform.localScale;
			tempScale_D.x -= 0.01f;
			this.transform.localScale = tempScale_D;
            mainObject.active_door_room [_2D.activeIDdoor * 3 + 2] = this.transform.localScale;
						
//--------управление клавишами сдвигом мыши на текущем валике-----------------
		} else if(Input.GetAxis("Mouse ScrollWheel") > 0) {
			var tempScale_R = this.transform.localScale;
			tempScale_R.x += 0.02f;
			this.transform.localScale = tempScale_R;
            mainObject.active_door_room [_2D.activeIDdoor * 3 + 2] = this.transform.localScale;
		}else if(Input.GetAxis("Mouse ScrollWheel") < 0) {
			var tempScale_RB = this.transform.localScale;
			tempScale_RB.x -= 0.02f;
			this.transform.localScale = tempScale_RB;
            mainObject.active_door_room [_2D.activeIDdoor * 3 + 2] = this.transform.localScale;
		}else if(Input.GetKey(KeyCode.W)){
			var tempScale_W = this.transform.localScale;
			tempScale_W.z += 0.01f;
			this.transform.localScale = tempScale_W;
            mainObject.active_door_room [_2D.activeIDdoor * 3 + 2] = this.transform.localScale;
						
		}else if(Input.GetKey(KeyCode.S)){
			var tempScale_S = this.transform.localScale;
			tempScale_S.z -= 0.01f;
			this.transform.localScale = tempScale_S;		
            mainObject.active_door_room [_2D.activeIDdoor * 3 + 2] = this.transform.localScale;
			}
						
		}	
	}
	

	void OnMouseDown(){
		rotate = (int)transform.localEulerAngles.y;
		if (rotate != 90 && rotate != 270) {
						// Dividing by 57.295776 converts degrees to radians; at 90 and 270 the
						// tangent is unbounded, so 0 is used there.
						_tan = Mathf.Tan (transform.localEulerAngles.y / 57.295776f);
				} else {
						_tan = 0;
				}
				screenPoint = Camera.main.WorldToScreenPoint (gameObject.transform.position);
				PosStart = gameObject.transform.position;
				Door = transform.gameObject;
				
				// Keeps the grab point under the cursor, using the door's screen depth so the drag
				// stays in that plane.
				offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}
	
	void OnMouseDrag(){
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		transform.position = curPosition;
		Door.transform.position = curPosition;
        curTransform = this.transform;
	}
	/// <summary>
	/// Counts every element and returns the matching position's index divided by three, e.g. a
	/// match at element 6 gives door 2; returns -1 if none matches, and every element must be a
	/// Vector3 or the cast throws.
	/// </summary>
	public int findIndexOf(object list, Vector3 item11) {
		int index_inList  = 0;
		foreach (Vector3 item1 in (IEnumerable)list){
		    if (item1 == item11){
		        return(index_inList/3);
		    }
		    index_inList++;
		}
		return(-1);
	}
	
	void OnMouseUp() {
		if (_2D.activeIDdoor != -1) {
			// t*o is 1 when x and z both fell or both rose (or stayed equal), and -1 when they
			// moved apart.
			var vec = curPosition - PosStart;
			int  t, o;
					if (curPosition.x <= PosStart.x) {
							t = 1;
					} else {
							t = -1;
					}
					if (curPosition.z <= PosStart.z) {
							o = 1;
					} else {
							o = -1;
					}
			// Each integer yaw from 0 to 359 falls in exactly one branch: axis-aligned doors move
			// along a single axis, other angles only by the x drag scaled by _tan.
			if(rotate == 0 || rotate == 180){		
				var pos = Door.transform.position;
				pos.x = PosStart.x + vec.x;
				pos.z = PosStart.z ;
				Door.transform.position = pos;
				} else if (rotate == 90 || rotate == 270){
						var pos = Door.transform.position;
						pos.x = PosStart.x;
						pos.z = PosStart.z + vec.z;
						Door.transform.position = pos;
				} else if (rotate > 0 && rotate < 90){
						var pos = Door.transform.position;
						// At 45 degrees (tan 1) with drag (0.3, 0.2), t=-1 and o=-1, so x becomes
						// start - 0.3 and z start + 0.3.
						pos.x = PosStart.x - t*o*vec.x;
						pos.z = PosStart.z + t*o*vec.x * _tan;
						Door.transform.position = pos;
				} else if (rotate > 90 && rotate < 180){
						var pos = Door.transform.position;
						pos.x = PosStart.x - t*o*vec.x;
						pos.z = PosStart.z + t*o*vec.x * _tan;
						Door.transform.position = pos;
				} else if (rotate > 180 && rotate < 270){
						var pos = Door.transform.position;
						pos.x = PosStart.x - t*o*vec.x;
						pos.z = PosStart.z + t*o*vec.x * _tan;
						Door.transform.position = pos;
				} else if (rotate > 270 && rotate < 360){
						var pos = Door.transform.position;
						// Past 270 degrees both signs are flipped compared with the other oblique
						// ranges.
						pos.x = PosStart.x + t*o*vec.x;
						pos.z = PosStart.z - t*o*vec.x * _tan;
						Door.transform.position = pos;
				}
            // Stores the position only if the door index is still set; the reset and the
            // Change_room flag below happen in either case.
            mainObject.active_door_room [_2D.activeIDdoor * 3] = Door.transform.position;
		}
		
		_2D.activeIDdoor = -1;
		_2D.Change_room = true;
	}
	
	void OnMouseExit() {
		GetComponent<Renderer>().material.color = Color.black;
		hovered = false;
		_2D.activeIDdoor = -1;
	}
	
	void OnMouseEnter() {
		if (!_2D.LeftShift) {
			// While LeftShift is set, hovering neither selects nor highlights the door.
			_2D.activeIDdoor = findIndexOf(mainObject.active_door_room, this.transform.position);
			hovered = true;
			GetComponent<Renderer>().material.color = Color.yellow;
			}
	}
	void OnGUI() {
		if (_2D.activeIDdoor != -1) {
			_2D.myStyle.richText = true;
			// GUI y runs from the top, so Screen.height - mouse y puts the label just above and
			// right of the cursor.
			GUI.Label(new Rect(Input.mousePosition.x + 20, Screen.height - Input.mousePosition.y - 30, 200, 20),"<size=14><color=grey>Это дверь. Нажми ПКМ!!!</color></size>",_2D.myStyle);
			}	
	}
}
