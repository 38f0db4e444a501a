/*
 * Lets the user drag this object in the plane at its camera depth and reports the result to the
 * shared _3D component. On press it records that depth, the grab offset and the start position.
 * While dragging, the object follows the cursor and, if _3D.is_tail_zone_list is set, starts
 * _3D.tail_zone_list with this frame's shift. On release, _3D.moved_zone receives the object and
 * its start position. Hover sets _3D.is_zone to false, and leaving sets it back to true.
 */
using System;
using UnityEngine;
 [System.Serializable]
public class _3D_zone : MonoBehaviour
{
public _3D _3D;
global_sc mainObject;
 Vector3 screenPoint;
Vector3 curPosition_start;
Vector3 pos_start;
 Vector3 offset;
 Vector3 curPosition;
 Transform curTransform;
	public void Start () {

	this._3D=(_3D) GameObject.Find("Camera").GetComponent("_3D");
	mainObject=(global_sc)GameObject.Find("Main").GetComponent("global_sc");
	}
	public void OnMouseDown(){

	screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
     
        // The gap between the object and the cursor's world point, added back in OnMouseDrag so
        // the object does not jump to the cursor.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		curPosition_start=Camera. main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)) ;
	// Kept for moved_zone, which receives the position the drag began from.
	pos_start=transform.position;
	}
	public void OnMouseDrag(){

	Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
      
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
     
        // Cursor world point plus the grab offset: grabbing 0.5 right of the centre keeps the
        // centre 0.5 left of the cursor.
        Vector3 curPosition2 = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)) + offset;
	// The shift since the last frame moves the selected tiles along; only its x and y are passed on.
	Vector3 shift=curPosition-curPosition_start;
	// Moving the start point forward makes each shift cover one frame only.
	curPosition_start=curPosition;
	if(this._3D.is_tail_zone_list)StartCoroutine(this._3D.tail_zone_list(null,this._3D.active_objectHit,this._3D.plitka,new Vector3(shift.x,shift.y,0),new Vector3(0,0,0)));
	
        transform.position = curPosition2;
		
  
	 }
	public void OnMouseUp(){
	this._3D.moved_zone(gameObject,pos_start);
	}
	public void OnMouseOver(){
      
	}
	public void OnMouseExit () {
	this._3D.is_zone=true;
	
	}
	
	
	
	public void OnMouseEnter(){
	this._3D.is_zone=false;
	
	}
}
