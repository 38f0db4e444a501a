/*
 * Lets the user drag a window marker in the plan view and store its new local position.
 * OnMouseEnter looks up the window's record in mainObject.active_window_room by matching position
 * and wall number, and stores the record index in the shared _2D.activeIDwindow. OnMouseDown and
 * OnMouseDrag move the marker with the cursor. OnMouseUp writes the local position back into that
 * record and clears the index. Window records take four consecutive list entries each.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class _2D_window : MonoBehaviour
{
	public _2D _2D;
	global_sc mainObject;
	float parentLocalScaleX;
	Vector3 screenPoint;
	Vector3 offset;
	GameObject Window_;
	Vector3 PosStart;
	public float _tan;
	public int rotate;
	Vector3 curPosition;
	Vector3 curScreenPoint;
	Transform curTransform;
	Vector3 windowPos;
	
	
	public virtual void Start()
	{
	    // Taken from the object named "Camera1", not "Camera" as in _2D_point.
	    _2D=(_2D)GameObject.Find("Camera1").GetComponent("_2D");
		
		mainObject = (global_sc)GameObject.Find ("Main").GetComponent ("global_sc");
	}
	
	public virtual void Update() {
		
		
		
	}
	
	public virtual void OnMouseDown() {
		
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		PosStart=gameObject.transform.position;
		// Screen depth and cursor offset let the marker follow the cursor without jumping to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
	}
	
	public virtual void OnMouseDrag() {
		
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset ;
		transform.position = curPosition;
		curTransform=transform;
		
	}
	
	public virtual void OnMouseUp()
	{
		// The record's first entry (index×4) holds the window's local position.
		if (_2D.activeIDwindow != -1)
						mainObject.active_window_room [_2D.activeIDwindow * 4] = transform.localPosition;
		_2D.activeIDwindow=-1;
		_2D.Change_room = true;
	}
	
	
	/// <summary>
	/// Walks the list four entries at a time. The first entry of each group is the position, and
	/// the fourth entry's x, cut to an int, is the wall number. It returns the group number when
	/// every axis is within 0.1 and the wall matches, otherwise -1. Example: a match on the group
	/// at entries 8–11 is found at index 11, and 11/4 gives 2.
	/// </summary>
	public virtual int findIndexOf(object list, Vector3 item11, float wall)
	{
		
		int index = 0;
		int index1 = 0;
		
		Vector3 wallVec=new Vector3();
		
		Vector3 item1;
		Vector3 point=new Vector3();
		foreach (object item in (IEnumerable)list)
		{
			item1 = (Vector3)item;
			if (index1 == 0)
			{
				index1++;
				point=item1;
				wallVec=new Vector3(-1,0,0);
			}
			else if (index1 == 1)
			{
				index1++;
			}
			else
				if (index1 == 2)
			{
				index1++;
			}
			else
				if (index1 == 3)
			{                
				index1=0;
				wallVec=item1;
				
				if(Mathf.Abs(point.x-item11.x)<0.1f&&Mathf.Abs(point.y-item11.y)<0.1f&&Mathf.Abs(point.z-item11.z)<0.1f
				&&(int)(wallVec.x)==(int)(wall))
				{
					return index/4;
				}
			}
			
			index+=1;
		}
		
		return -1;
	}
	
	public virtual void OnMouseExit() {

	
		GetComponent<Renderer>().material.color = Color.black;	
		_2D.activeIDwindow=-1;
	}
	public virtual void OnMouseEnter () {

		if(_2D.LeftShift==false)
		{
			
			// Skipped while _2D.LeftShift is set. The wall number comes from the parent Transform,
			// and the marker turns yellow only when a record matches.
			_2D.activeIDwindow=findIndexOf(mainObject.active_window_room,transform.localPosition,Boo.Lang.Runtime.RuntimeServices.UnboxSingle(_2D.number_wall(transform.parent.gameObject.transform)));
			Window_=transform.gameObject;
			if(_2D.activeIDwindow!=-1)
			GetComponent<Renderer>().material.color = Color.yellow;	
		}

	}


}
