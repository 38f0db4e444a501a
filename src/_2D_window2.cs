/*
 * Lets the user select a window object on a wall in the 2D view, drag it along the wall and change
 * its width with the scroll wheel, keeping its record in mainObject.active_window_room in step.
 * Start looks up the shared _2D component on "Camera" and global_sc on "Main". OnMouseEnter or
 * OnMouseDown finds the window's record with findIndexOf, stores its number in _2D.activeIDwindow
 * and tints the object yellow. Update resizes only while that tint and index hold, and OnMouseUp
 * writes the dropped position back, reapplies the record to the transform and clears the index.
 * Each record takes four consecutive list entries: position at offset 0, scale at offset 2, and a
 * vector whose x is the wall number at offset 3.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class _2D_window2 : MonoBehaviour {

	/// <summary>
	/// Shared view component; activeIDwindow, w_window and str1 on it are read and written by every
	/// instance of this class.
	/// </summary>
	public  _2D _2D;

	private  global_sc mainObject;
	private  Vector3 _Scale;

	private  Vector3 screenPoint;
	private  Vector3 offset;

	/// <summary>
	/// The object whose record is being edited; it is set only when a lookup succeeds, and always
	/// to this component's own object.
	/// </summary>
	private  GameObject Window;
	/// <summary>
	/// World position at mouse press, used with curPosition in OnMouseUp to get the drag distance
	/// along x.
	/// </summary>
	private  Vector3 PosStart;

	public int rotate;

	/// <summary>
	/// True between press and release; while it is set, OnMouseEnter and OnMouseExit leave the
	/// selection alone.
	/// </summary>
	private  bool MouseDown;

	private  Vector3 curPosition;
	private  Vector3 curScreenPoint;
	private  Transform curTransform;
	/// <summary>
	/// Local position at selection time; OnMouseUp restores its y and z so that a drag moves the
	/// window only in x.
	/// </summary>
	private  Vector3 WindowPos;

	public void Start () {
		_2D =  (_2D)GameObject.Find("Camera").GetComponent("_2D");
		mainObject =  (global_sc)GameObject.Find("Main").GetComponent("global_sc");
	}
	
	public void Update () {
		if (GetComponent<Renderer> ().material.color == Color.yellow && _2D.activeIDwindow != -1) {
			// Reads the stored scale rather than the transform's, because the transform's x is
			// later divided by the parent's scale.
			_Scale =  (Vector3)mainObject.active_window_room[_2D.activeIDwindow*4+2];

			if (Input.GetAxis("Mouse ScrollWheel") > 0) {
				// Each frame with a forward wheel value widens the stored width by 0.01.
				_Scale.x = _Scale.x + 0.01f;
				mainObject.active_window_room[_2D.activeIDwindow*4+2] =  _Scale;
		
				_2D.w_window = _Scale.x*100;
				// The wall spans -0.5 to 0.5 in local units, and half the window width in those
				// units is scale.x/2/parent scale.x. Example: parent scale 4 and width 1 give a
				// half-width of 0.125, so a window at 0.45 has its right edge at 0.575 and is
				// moved to 0.375. A window past both ends is not moved.
				if ((Window.transform.localPosition.x + _Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x >=0.5f)||(Window.transform.localPosition.x - _Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x <=-0.5f)) {
					if (Window.transform.localPosition.x + _Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x >0.5f) 
						if (Window.transform.localPosition.x - _Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x >-0.5f)
						{
							mainObject.active_window_room[_2D.activeIDwindow*4] =  new Vector3(0.5f-_Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x, Window.transform.localPosition.y, Window.transform.localPosition.z);
						}	
					if (Window.transform.localPosition.x - _Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x <-0.5f) 
						if (Window.transform.localPosition.x + _Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x <0.5f)
						mainObject.active_window_room[_2D.activeIDwindow*4] =  new Vector3(-0.5f+_Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x, Window.transform.localPosition.y, Window.transform.localPosition.z);
				}
			
		
				// The clamped or unchanged stored position is applied, so the record decides what
				// the transform shows.
				Window.transform.localPosition =  (Vector3)mainObject.active_window_room[_2D.activeIDwindow*4];
				Window.transform.localScale =  (Vector3)mainObject.active_window_room[_2D.activeIDwindow*4+2];

				// The stored width is in the parent's scaled units; dividing by the parent's x
				// scale gives the local scale, so width 1 on a parent of scale 4 becomes 0.25.
				float tempScale = Window.transform.localScale.x/Window.transform.parent.gameObject.transform.localScale.x;
				Vector3 p = Window.transform.localScale;
				p.x = tempScale;
				Window.transform.localScale = p;

				// Scale z and position z are set to fixed values each time the record is
				// reapplied.
				float y = 70.0f;
				Vector3 p1 = Window.transform.localScale;
				p1.z = y;
				Window.transform.localScale = p1;

				float  x= 30.0f;
				Vector3 p2 = Window.transform.localPosition;
				p2.z = x;
				Window.transform.localPosition = p2;
			}
			else if (Input.GetAxis("Mouse ScrollWheel") < 0) {
				// Same steps as the forward branch, with the width shrinking by 0.01.
				_Scale.x = _Scale.x - 0.01f;
				mainObject.active_window_room[_2D.activeIDwindow*4+2] =  _Scale;
		
				_2D.w_window = _Scale.x*100;
				if ((Window.transform.localPosition.x + _Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x >=0.5f)||(Window.transform.localPosition.x - _Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x <=-0.5f)) {
					if (Window.transform.localPosition.x + _Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x >0.5f) 
						if (Window.transform.localPosition.x - _Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x >-0.5f)
						{
							mainObject.active_window_room[_2D.activeIDwindow*4] =  new Vector3(0.5f-_Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x, Window.transform.localPosition.y, Window.transform.localPosition.z);
						}	
					if (Window.transform.localPosition.x - _Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x <-0.5f) 
						if (Window.transform.localPosition.x + _Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x <0.5f)
						mainObject.active_window_room[_2D.activeIDwindow*4] =  new Vector3(-0.5f+_Scale.x/2/Window.transform.parent.gameObject.transform.localScale.x, Window.transform.localPosition.y, Window.transform.localPosition.z);
				}
			
		
				Window.transform.localPosition =  (Vector3)mainObject.active_window_room[_2D.activeIDwindow*4];
				Window.transform.localScale =  (Vector3)mainObject.active_window_room[_2D.activeIDwindow*4+2];

				float tempScale1 = Window.transform.localScale.x/Window.transform.parent.gameObject.transform.localScale.x;
				Vector3 p3 = Window.transform.localScale;
				p3.x = tempScale1;
				Window.transform.localScale = p3;

				float y1 = 70.0f;
				Vector3 p4 = Window.transform.localScale;
				p4.z = y1;
				Window.transform.localScale = p4;

				float  x1= 30.0f;
				Vector3 p5 = Window.transform.localPosition;
				p5.z = x1;
				Window.transform.localPosition = p5;

			}
		}

	}

	 public void OnMouseDown() {	 
		// The wall number from _2D.number_wall of the parent is converted to float here and
		// truncated back to int inside findIndexOf.
		_2D.activeIDwindow = findIndexOf (mainObject.active_window_room, this.transform.localPosition, System.Convert.ToSingle(_2D.number_wall(this.transform.parent.gameObject.transform)));

		if (_2D.activeIDwindow != -1) {
			GetComponent<Renderer> ().material.color = Color.yellow;
			Window =  this.transform.gameObject ;
			WindowPos = this.transform.localPosition;	
		}
		MouseDown= true;
	 	// The object's screen depth is kept so the drag moves it in a plane at the same distance
	 	// from the camera.
	 	screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		PosStart = gameObject.transform.position;
		// This offset between the object and the point under the cursor stops the object from
		// jumping to the cursor when dragged.
		offset= gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	 }

	 public void OnMouseDrag(){
		 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
     	// During the drag the object moves freely in every axis; OnMouseUp then pulls its y and z
     	// back.
     	this.transform.position = curPosition;
		curTransform = this.transform;	
		}

	 public void OnMouseUp() {
	 	if (_2D.activeIDwindow != -1) {
			
				float y = WindowPos.y;
				Vector3 p = Window.transform.localPosition;
				p.y = y;
				Window.transform.localPosition = p;

				float x = WindowPos.z;
				Vector3 p1 = Window.transform.localPosition;
				p1.z = x;
				Window.transform.localPosition = p1;

				// PosStart.x plus the drag distance equals curPosition.x, and it is applied in
				// world space after local y and z have been restored.
				Vector3 temp = curPosition-PosStart;
				float x1 = PosStart.x+temp.x;
				Vector3 p2 = Window.transform.position;
				p2.x = x1;
				Window.transform.position = p2;
		
				Vector3 temp1 = (Vector3)mainObject.active_window_room[_2D.activeIDwindow*4+2];
		
				// Uses the same edge clamp as Update, with the stored width; the dropped position
				// is stored unchanged only when neither edge reaches the wall ends.
				if ((Window.transform.localPosition.x + temp1.x/2/Window.transform.parent.gameObject.transform.localScale.x >=0.5f)||(Window.transform.localPosition.x - temp1.x/2/Window.transform.parent.gameObject.transform.localScale.x <=-0.5f)) {
					if (Window.transform.localPosition.x + temp1.x/2/Window.transform.parent.gameObject.transform.localScale.x >0.5f) 
						if (Window.transform.localPosition.x - temp1.x/2/Window.transform.parent.gameObject.transform.localScale.x >-0.5f)
						{
							mainObject.active_window_room[_2D.activeIDwindow*4] =  new Vector3(0.5f-temp1.x/2/Window.transform.parent.gameObject.transform.localScale.x, Window.transform.localPosition.y, Window.transform.localPosition.z);
						}	
					if (Window.transform.localPosition.x - temp1.x/2/Window.transform.parent.gameObject.transform.localScale.x <-0.5f) 
						if (Window.transform.localPosition.x + temp1.x/2/Window.transform.parent.gameObject.transform.localScale.x <0.5f)
						mainObject.active_window_room[_2D.activeIDwindow*4] =  new Vector3(-0.5f+temp1.x/2/Window.transform.parent.gameObject.transform.localScale.x, Window.transform.localPosition.y, Window.transform.localPosition.z);
				} else 
				{
					mainObject.active_window_room[_2D.activeIDwindow*4] =  Window.transform.localPosition;
				}
				Window.GetComponent<Renderer> ().material.color = Color.black;
		}

		GetComponent<Renderer> ().material.color = Color.black;

		MouseDown = false;
		if (_2D.activeIDwindow == -1)
			return;

		// This step is skipped when activeIDwindow is -1, so the index never becomes -4 and
		// Window has been set by the selection.
		Window.transform.localPosition =  (Vector3)mainObject.active_window_room[_2D.activeIDwindow*4];
		Window.transform.localScale =  (Vector3)mainObject.active_window_room[_2D.activeIDwindow*4+2];

		float tempScale = Window.transform.localScale.x/Window.transform.parent.gameObject.transform.localScale.x;
		Vector3 p3 = Window.transform.localScale;
		p3.x = tempScale;
		Window.transform.localScale = p3;

		float y1 = 70.0f;
		Vector3 p4 = Window.transform.localScale;
		p4.z = y1;
		Window.transform.localScale = p4;

		float  x2= 30.0f;
		Vector3 p5 = Window.transform.localPosition;
		p5.z = x2;
		Window.transform.localPosition = p5;

		// Clearing the index ends the selection, so Update stops resizing until the next enter or
		// press.
		_2D.activeIDwindow = -1;

	 }

	/// <summary>
	/// Walks the flat list while counting each entry's place within its four-entry record: entry 0
	/// is kept as the position and entry 3 supplies the wall number. A match needs x and y within
	/// 0.1 and equal truncated wall numbers. Returns -1 when nothing matches; every entry must be a
	/// Vector3, or the foreach cast throws.
	/// </summary>
	public int findIndexOf (object list, Vector3 item11, float wall) {
		int i = 0; int j = 0;
		Vector3 curItem1 = Vector3.zero;
		Vector3 item1 = Vector3.zero;
		foreach (Vector3 item in (IEnumerable)list) {
		
		if (j == 0) {
			j++;
			item1 = item;		
			curItem1 = new Vector3(-1, 0, 0);
			}
		else
			if (j == 1) 
				j++; 
			else
				if (j == 2) 
					j++;
		else
			if (j == 3) {
				j = 0;
				curItem1 = item;

				if (Mathf.Abs(item1.x - item11.x) < 0.1f && Mathf.Abs(item1.y - item11.y) < 0.1f && (int)curItem1.x == (int)wall){
					// i is the index of the record's fourth entry, so record 2, which spans
					// entries 8 to 11, gives 11/4 = 2.
					return i/4; 
				}
			}

	               i++;
         }

		return -1;
	}

	/// <summary>
	/// While the button is held, the selection survives leaving the object; the hint text is
	/// cleared either way.
	/// </summary>
	public void OnMouseExit(){
		if (!MouseDown) {
		GetComponent<Renderer> ().material.color = Color.black;
		_2D.activeIDwindow = -1;
		}
				_2D.str1 = "";
	}
	
	 public void OnMouseEnter()
	 {
		if (!MouseDown) {
			_2D.activeIDwindow = findIndexOf (mainObject.active_window_room, this.transform.localPosition, System.Convert.ToSingle(_2D.number_wall(this.transform.parent.gameObject.transform)));
			// Help text shown while hovering; it is cleared again below if no record matches.
			_2D.str1 = "Нажмите ЛКМ и передвигайте окно мышью.\nКолесиком мыши регулируйте ширину.\nВызов меню параметров -ПКМ.";
			if (_2D.activeIDwindow != -1) {
				GetComponent<Renderer> ().material.color = Color.yellow;
				Window =  this.transform.gameObject ;
				WindowPos = this.transform.localPosition;
			} else
				_2D.str1 = "";
		}
	}
}
