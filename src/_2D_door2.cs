/// <summary>
/// Lets the user pick a door in the 2D view, drag it along its wall and change its width with the
/// mouse wheel. Each door is a group of four entries in mainObject.active_door_room: entry 4k holds
/// its local position, 4k+2 its scale, and the x of 4k+3 its wall number. Hovering or pressing
/// finds the group by position and wall, stores k in the shared _2D.activeIDdoor and tints the door
/// yellow. Update and OnMouseUp then edit the stored entries, keep the door inside its parent's
/// local range of -0.5 to 0.5, and copy them back onto the transform.
/// </summary>
[System.Serializable]
public class _2D_door2 : UnityEngine.MonoBehaviour {
	public _2D _2D;
	private global_sc mainObject;
	/// <summary>
	/// Working copy of the selected door's stored scale; only its x changes, in steps of 0.01.
	/// </summary>
	private UnityEngine.Vector3 _Scale;
	private UnityEngine.Vector3 screenPoint;
	/// <summary>
	/// World offset from the mouse point to the door at press time, so the door does not jump to
	/// the cursor when a drag begins.
	/// </summary>
	private UnityEngine.Vector3 offset;
	private UnityEngine.GameObject Door;
	private UnityEngine.Vector3 PosStart;
	public int rotate;
	/// <summary>
	/// True between press and release; hover enter and exit leave the selection alone while it is
	/// set.
	/// </summary>
	private bool MouseDown;
	private UnityEngine.Vector3 curPosition;
	private UnityEngine.Vector3 curScreenPoint;
	private UnityEngine.Transform curTransform;
	/// <summary>
	/// Local position captured on selection; OnMouseUp restores its y and z so a drag only moves
	/// the door along x.
	/// </summary>
	private UnityEngine.Vector3 DoorPos;
	public virtual void Start() {
		// Both lookups go by object name, and every other method dereferences _2D and mainObject,
		// so those objects must exist when Start runs.
		this._2D = ((_2D)(UnityEngine.GameObject.Find("Camera").GetComponent("_2D")));
		mainObject = ((global_sc)(UnityEngine.GameObject.Find("Main").GetComponent("global_sc")));
	}
	public virtual void Update() {
		// The yellow tint marks this door as the selected one; because activeIDdoor lives on a
		// shared component, the colour check keeps other doors from reacting to the wheel.
		if (this.GetComponent<UnityEngine.Renderer>().material.color == UnityEngine.Color.yellow && this._2D.activeIDdoor != -1) {
			_Scale = ((UnityEngine.Vector3)(mainObject.active_door_room[this._2D.activeIDdoor * 4 + 2]));
			// The bound is tested before the step, so the width can end slightly above 1.5, e.g.
			// 1.495 becomes 1.505.
			if (UnityEngine.Input.GetAxis("Mouse ScrollWheel") > 0 && _Scale.x < 1.5f) {
				_Scale.x = _Scale.x + 0.01f;
				// For example, a width of 0.85 is reported as 85.
				this._2D.w_door = _Scale.x * 100;
				mainObject.active_door_room[this._2D.activeIDdoor * 4 + 2] = _Scale;
				// Half the width is divided by the parent's x scale to get parent-local units.
				// With parent scale 4, width 1.0 and position 0.45, the half width is 0.125 and
				// the right edge is 0.575. That passes 0.5 while the left edge 0.325 stays above
				// -0.5, so the position becomes 0.5 - 0.125 = 0.375. A door spilling past both
				// edges matches neither inner branch and keeps its position.
				if (Door.transform.localPosition.x + _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x >= 0.5f || Door.transform.localPosition.x - _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x <= -0.5f) {
					if (Door.transform.localPosition.x + _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x > 0.5f && Door.transform.localPosition.x - _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x > -0.5f) {
						mainObject.active_door_room[this._2D.activeIDdoor * 4] = new UnityEngine.Vector3(0.5f - _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x,Door.transform.localPosition.y,Door.transform.localPosition.z);
					}
					else if (Door.transform.localPosition.x - _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x < -0.5f && Door.transform.localPosition.x + _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x < 0.5f) {
						mainObject.active_door_room[this._2D.activeIDdoor * 4] = new UnityEngine.Vector3(-0.5f + _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x,Door.transform.localPosition.y,Door.transform.localPosition.z);
					}
				}
				// The list is the source of truth; the transform is rebuilt from it after each
				// change.
				Door.transform.localPosition = ((UnityEngine.Vector3)(mainObject.active_door_room[this._2D.activeIDdoor * 4]));
				Door.transform.localScale = ((UnityEngine.Vector3)(mainObject.active_door_room[this._2D.activeIDdoor * 4 + 2]));
				// Dividing by the parent's x scale means that multiplying by that scale again
				// gives back the stored width.
				float tmpXIncrementVal = Door.transform.localScale.x / Door.transform.parent.gameObject.transform.localScale.x;
				UnityEngine.Vector3 tmpXIncrementObj = Door.transform.localScale;
				tmpXIncrementObj.x = tmpXIncrementVal;
				Door.transform.localScale = tmpXIncrementObj;
				// Fixed z scale and z position are forced after copying from the list, overriding
				// the stored z values.
				float tmpZctt = 70f;
				UnityEngine.Vector3 tmpZObj = Door.transform.localScale;
				tmpZObj.z = tmpZctt;
				Door.transform.localScale = tmpZObj;
				float tmpZtt = 30f;
				UnityEngine.Vector3 tmpZObject = Door.transform.localPosition;
				tmpZObject.z = tmpZtt;
				Door.transform.localPosition = tmpZObject;
			}
			else if (UnityEngine.Input.GetAxis("Mouse ScrollWheel") < 0 && _Scale.x > 0.41f) {
				_Scale.x = _Scale.x - 0.01f;
				this._2D.w_door = _Scale.x * 100;
				mainObject.active_door_room[this._2D.activeIDdoor * 4 + 2] = _Scale;
				if (Door.transform.localPosition.x + _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x >= 0.5f || Door.transform.localPosition.x - _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x <= -0.5f) {
					if (Door.transform.localPosition.x + _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x > 0.5f && Door.transform.localPosition.x - _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x > -0.5f) {
						mainObject.active_door_room[this._2D.activeIDdoor * 4] = new UnityEngine.Vector3(0.5f - _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x,Door.transform.localPosition.y,Door.transform.localPosition.z);
					}
					else if (Door.transform.localPosition.x - _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x < -0.5f && Door.transform.localPosition.x + _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x < 0.5f) {
						mainObject.active_door_room[this._2D.activeIDdoor * 4] = new UnityEngine.Vector3(-0.5f + _Scale.x / 2 / Door.transform.parent.gameObject.transform.localScale.x,Door.transform.localPosition.y,Door.transform.localPosition.z);
					}
				}
				Door.transform.localPosition = ((UnityEngine.Vector3)(mainObject.active_door_room[this._2D.activeIDdoor * 4]));
				Door.transform.localScale = ((UnityEngine.Vector3)(mainObject.active_door_room[this._2D.activeIDdoor * 4 + 2]));
				float tmpXIncrementVal = Door.transform.localScale.x / Door.transform.parent.gameObject.transform.localScale.x;
				UnityEngine.Vector3 tmpXIncrementObj = Door.transform.localScale;
				tmpXIncrementObj.x = tmpXIncrementVal;
				Door.transform.localScale = tmpXIncrementObj;
				float tmpZctt = 70f;
				UnityEngine.Vector3 tmpZObj = Door.transform.localScale;
				tmpZObj.z = tmpZctt;
				Door.transform.localScale = tmpZObj;
				float tmpZtt = 30f;
				UnityEngine.Vector3 tmpZObject = Door.transform.localPosition;
				tmpZObject.z = tmpZtt;
				Door.transform.localPosition = tmpZObject;
			}
		}
	}
	public virtual void OnMouseDown() {
		// The lookup uses the door's local position and the wall number of its parent; -1 means no
		// stored group matched.
		this._2D.activeIDdoor = findIndexOf(mainObject.active_door_room,this.transform.localPosition,((float)(this._2D.number_wall(this.transform.parent.gameObject.transform))));
		if (this._2D.activeIDdoor != -1) {
			this.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.yellow;
			Door = this.transform.gameObject;
			DoorPos = this.transform.localPosition;
		}
		// Set even when no group matched, so hover handlers leave the selection alone during any
		// press.
		MouseDown = true;
		screenPoint = UnityEngine.Camera.main.WorldToScreenPoint(gameObject.transform.position);
		PosStart = gameObject.transform.position;
		// The offset is measured at the door's own screen depth, so later ScreenToWorldPoint calls
		// land on the same plane.
		offset = gameObject.transform.position - UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x,UnityEngine.Input.mousePosition.y,screenPoint.z));
	}
	public virtual void OnMouseDrag() {
		curScreenPoint = new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x,UnityEngine.Input.mousePosition.y,screenPoint.z);
		// Moves the door in world space on all axes; OnMouseUp later keeps only the change in x.
		curPosition = UnityEngine.Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
		curTransform = transform;
	}
	public virtual void OnMouseUp() {
		UnityEngine.Vector3 newDoorPos;
		if (this._2D.activeIDdoor != -1) {
			float tmpYctt = DoorPos.y;
			UnityEngine.Vector3 tmpYObj = Door.transform.localPosition;
			tmpYObj.y = tmpYctt;
			Door.transform.localPosition = tmpYObj;
			float tmpZctt = DoorPos.z;
			UnityEngine.Vector3 tmpZObj1 = Door.transform.localPosition;
			tmpZObj1.z = tmpZctt;
			Door.transform.localPosition = tmpZObj1;
			// The resulting x is PosStart.x plus the drag delta, which equals curPosition.x.
			newDoorPos = curPosition - PosStart;
			float tmpXtt = PosStart.x + newDoorPos.x;
			UnityEngine.Vector3 tmpXObject = Door.transform.position;
			tmpXObject.x = tmpXtt;
			Door.transform.position = tmpXObject;
			UnityEngine.Vector3 scaleXYZ = ((UnityEngine.Vector3)(mainObject.active_door_room[this._2D.activeIDdoor * 4 + 2]));
			// A door fully inside is stored as is, and one past the right or left edge is clamped
			// as in Update. If it overflows both edges nothing is stored, so the re-apply below
			// returns the door to its previous stored position.
			if (Door.transform.localPosition.x + scaleXYZ.x / 2 / Door.transform.parent.gameObject.transform.localScale.x < 0.5f && Door.transform.localPosition.x - scaleXYZ.x / 2 / Door.transform.parent.gameObject.transform.localScale.x > -0.5f) {
				mainObject.active_door_room[this._2D.activeIDdoor * 4] = Door.transform.localPosition;
			}
			else if (Door.transform.localPosition.x + scaleXYZ.x / 2 / Door.transform.parent.gameObject.transform.localScale.x > 0.5f && Door.transform.localPosition.x - scaleXYZ.x / 2 / Door.transform.parent.gameObject.transform.localScale.x > -0.5f) {
				mainObject.active_door_room[this._2D.activeIDdoor * 4] = new UnityEngine.Vector3(0.5f - scaleXYZ.x / 2 / Door.transform.parent.gameObject.transform.localScale.x,Door.transform.localPosition.y,Door.transform.localPosition.z);
			}
			else if (Door.transform.localPosition.x - scaleXYZ.x / 2 / Door.transform.parent.gameObject.transform.localScale.x < -0.5f && Door.transform.localPosition.x + scaleXYZ.x / 2 / Door.transform.parent.gameObject.transform.localScale.x < 0.5f) {
				mainObject.active_door_room[this._2D.activeIDdoor * 4] = new UnityEngine.Vector3(-0.5f + scaleXYZ.x / 2 / Door.transform.parent.gameObject.transform.localScale.x,Door.transform.localPosition.y,Door.transform.localPosition.z);
			}
			Door.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.black;
		}
		this.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.black;
		MouseDown = false;
		// Without a matched group, only the colour and the drag flag are reset.
		if (this._2D.activeIDdoor == -1) return;
		// Rebuilds the transform from the stored entries, with the same x division and fixed z
		// values as Update, then clears the shared selection.
		Door.transform.localPosition = ((UnityEngine.Vector3)(mainObject.active_door_room[this._2D.activeIDdoor * 4]));
		Door.transform.localScale = ((UnityEngine.Vector3)(mainObject.active_door_room[this._2D.activeIDdoor * 4 + 2]));
		float tmpXbbak = Door.transform.localScale.x / Door.transform.parent.gameObject.transform.localScale.x;
		UnityEngine.Vector3 tmpXObj = Door.transform.localScale;
		tmpXObj.x = tmpXbbak;
		Door.transform.localScale = tmpXObj;
		float tmpZbak = 70f;
		UnityEngine.Vector3 tmpZObj = Door.transform.localScale;
		tmpZObj.z = tmpZbak;
		Door.transform.localScale = tmpZObj;
		float tmpZafb = 30f;
		UnityEngine.Vector3 tmpZObject = Door.transform.localPosition;
		tmpZObject.z = tmpZafb;
		Door.transform.localPosition = tmpZObject;
		this._2D.activeIDdoor = -1;
	}
	/// <summary>
	/// Walks the flat list in groups of four while counting entries in index1. It keeps the first
	/// entry of each group and does the comparison at the fourth. A match needs x and y each within
	/// 0.15 of item11, and the truncated x of the fourth entry equal to the truncated wall. At the
	/// fourth entry of group k, index1 is 4k+3, so (4k+3)/4 returns k. A null list is iterated as
	/// empty, and it returns -1 just as when nothing matches.
	/// </summary>
	public virtual int findIndexOf( object list,  UnityEngine.Vector3 item11,  float wall) {
		 int index1 = 0;
		 int i = 0;
		 UnityEngine.Vector3 Scale1;
		Scale1 = new UnityEngine.Vector3();
		 UnityEngine.Vector3 item1;
		item1 = new UnityEngine.Vector3();
		 UnityEngine.Vector3 item;
		foreach (UnityEngine.Vector3 item2 in (System.Collections.IEnumerable)list ?? new UnityEngine.Vector3[ 0 ]) {
			item = item2;
			if (i == 0) {
				i++;
				item1 = item;
				Scale1 = new UnityEngine.Vector3(-1,0,0);
			}
			else if (i == 1) i++;
			else if (i == 2) i++;
			else if (i == 3) {
				i = 0;
				Scale1 = item;
				// The added 0.5 terms cancel, so each test is a plain difference of the two
				// coordinates.
				if (UnityEngine.Mathf.Abs(0.5f + item1.x - (0.5f + item11.x))< 0.15f && UnityEngine.Mathf.Abs(0.5f + item1.y - (0.5f + item11.y))< 0.15f && ((int)Scale1.x) == ((int)wall)) {
					return index1 / 4;
				}
			}
		index1++;
		}
		return -1;
	}
	public virtual void OnMouseExit() {
		// During a press the selection and tint stay; the hint text is cleared in either case.
		if (!(MouseDown)) {
			this.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.black;
			this._2D.activeIDdoor = -1;
		}
		this._2D.str1 = "";
	}
	public virtual void OnMouseEnter() {
		if (!(MouseDown)) {
			// Uses the same lookup as OnMouseDown. The hint tells the user to drag with the left
			// button, change the width with the wheel and open the parameter menu with the right
			// button.
			this._2D.activeIDdoor = findIndexOf(mainObject.active_door_room,this.transform.localPosition,((float)(this._2D.number_wall(this.transform.parent.gameObject.transform))));
			this._2D.str1 = ("Нажмите ЛКМ и передвигайте дверь мышью."
				+ "\nКолесиком мыши регулируйте ширину."
				+ "\nВызов меню параметров -ПКМ.");
			if (this._2D.activeIDdoor != -1) {
				this.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.yellow;
				Door = this.transform.gameObject;
				DoorPos = this.transform.localPosition;
			}
			else {
				// The hint is withdrawn when no group matches, so it only shows over doors that
				// can be edited.
				this._2D.str1 = "";
			}
		}
	}
}
