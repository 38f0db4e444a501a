/*
 * Handles mouse interaction for an object; when its parent is named rulka it acts as a handle that
 * moves or turns the active model. Start finds the shared _3D component and the global_sc store.
 * Update raises _isMouseAxis, and OnMouseDrag turns each frame's world-space mouse shift into a
 * position change (handles x, y, z) or a yaw change (handle xz). That change is written both to
 * mainObject.active_model_room and to the model's transform, and the rulka gizmo is moved along.
 * Hover paints the object yellow, and release restores its colour.
 */
using System;
using UnityEngine;
 [System.Serializable]
public class _3D_model : MonoBehaviour
{
/// <summary>
/// Filled in Start; most handlers dereference it, so they rely on Start having run.
/// </summary>
public _3D _3D;
/// <summary>
/// Its active_model_room list keeps three slots per model: index*3 holds the position and index*3+1
/// holds the rotation.
/// </summary>
global_sc mainObject;
/// <summary>
/// Set each frame in Update and read in OnMouseDrag; it is true only while a model is active, the
/// mouse moved this frame and a handle is grabbed.
/// </summary>
bool _isMouseAxis;
Vector3 screenPoint;
Vector3 curPosition_start;
 Vector3 offset;
/// <summary>
/// The handle grabbed in OnMouseDown; its name (x, y, z or xz) picks the drag mode, and OnMouseUp
/// sets it back to null.
/// </summary>
GameObject active_rulka;
 Vector3 curPosition;
 Transform curTransform;

public Vector3 _model_pos;
public Vector3 _model_rot;
/// <summary>
/// The colour saved on hover, put back on exit and on release.
/// </summary>
public Color col=Color.black;
// Use this for initialization
public virtual void  Start ()
{
_3D=(_3D) GameObject.Find("Camera").GetComponent("_3D");
mainObject=(global_sc)GameObject.Find("Main").GetComponent("global_sc");
	
}

// Update is called once per frame
public virtual void  Update (){
	
	
	// Needs an active model, a valid id, mouse movement and a grabbed handle; if any check fails,
	// control reaches the reset below.
	if(this._3D.active_Model != null && this._3D.activeIDmodel!=-1)
 if(Input.GetAxis("Mouse X")!=0 || Input.GetAxis("Mouse Y")!=0) 
			if(active_rulka != null ){
				  _isMouseAxis=true;

				  return;
				  }
 _isMouseAxis=false;
		
}
public virtual void  OnMouseDown (){
	// A press counts as started only if OnMouseEnter had already highlighted the object yellow.
	if(GetComponent<Renderer>().material.color==Color.yellow) this._3D._mouseDown=true;
   
	if(transform.parent.gameObject.name=="rulka"){
	 active_rulka=transform.gameObject;
	
		   // The z of the screen point keeps the handle's depth, so ScreenToWorldPoint maps the
		   // cursor onto the plane at that depth.
		   screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
     
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		curPosition_start=Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)) ;

 		}
 	else{
 	 	Debug.Log("OnMouseDown name="+name);
 		
 		}
 	
	}

public virtual void  OnMouseDrag (){

 	if(transform.parent.gameObject.name=="rulka"){
		
		
	Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
      // The world-space shift since curPosition_start, which is advanced only when a move is
      // applied, so frames that are skipped add into the next shift.
      offset=curPosition-curPosition_start;
	  
	  if(_isMouseAxis && this._3D.active_Model != null && this._3D.activeIDmodel!=-1 && active_rulka != null ){
		// Turns off camera control and the cursor while the handle drives the model.
		this._3D.mouseCameraOffset=false;
		this._3D.mouseCamera=false;
	   this._3D.cursor_vid=false;
		if(active_rulka.name == "x"){
			_model_pos=(Vector3)mainObject.active_model_room[this._3D.activeIDmodel * 3+0];
			_model_rot=(Vector3)mainObject.active_model_room[this._3D.activeIDmodel * 3+1];
			// The sign of offset.x sets the direction and the other axes only add size: for offset
			// (0.2, 0.1, -0.05) x grows by 0.35, and for (-0.2, 0.1, -0.05) it shrinks by 0.35.
			if(offset.x>0){
				
			_model_pos.x=_model_pos.x+((offset.x)+Mathf.Abs(offset.z)+Mathf.Abs(offset.y));
				}
				else{
				// When offset.x is exactly zero, the signed z and y shifts are added unchanged.
				if(offset.x==0){
				  _model_pos.x=_model_pos.x+((offset.z)+offset.x+offset.y);
					
					}else{
				_model_pos.x=_model_pos.x+((offset.x)-Mathf.Abs(offset.z)-Mathf.Abs(offset.y));
					}
				}
	 		mainObject.active_model_room [this._3D.activeIDmodel * 3+0] = _model_pos;
			this._3D.active_Model.position = _model_pos;
	 		
		// The gizmo's x is set to the model's new x, so it stays lined up with the model.
		float x=_model_pos.x;
		Vector3 pos= this._3D.rulka.transform.position;
		  pos.x = x;
		  this._3D.rulka.transform.position = pos;
	  
		}else if(active_rulka.name == "y"){
			
			_model_pos=(Vector3)mainObject.active_model_room[this._3D.activeIDmodel * 3+0];
			_model_pos.y=_model_pos.y+(offset.y);
			
			mainObject.active_model_room [this._3D.activeIDmodel * 3+0] = _model_pos;
			this._3D.active_Model.position = _model_pos;
	 	// Unlike x and z, the gizmo here is moved by the same offset rather than set to the
	 	// model's y.
	 	float y=this._3D.rulka.transform.position.y+(offset.y);
		Vector3 pos= this._3D.rulka.transform.position;
		  pos.y = y;
		  this._3D.rulka.transform.position = pos;
		}else if(active_rulka.name == "z"){
			
			_model_pos=(Vector3)mainObject.active_model_room[this._3D.activeIDmodel * 3+0];
			// Same rule as the x handle with the axes swapped: the sign of offset.z sets the
			// direction, and the absolute x and y shifts add to the size.
			if(offset.z>0){
				
			_model_pos.z=_model_pos.z+((offset.z)+Mathf.Abs(offset.x)+Mathf.Abs(offset.y));
				}
				else{
					if(offset.z==0){
						
						_model_pos.z=_model_pos.z+((offset.z)+offset.x+offset.y);
					
					}else{
				_model_pos.z=_model_pos.z+((offset.z)-Mathf.Abs(offset.x)-Mathf.Abs(offset.y));
					}
				}
			
			
			mainObject.active_model_room [this._3D.activeIDmodel * 3+0] = _model_pos;
			this._3D.active_Model.position = _model_pos;
		float z=_model_pos.z;
		Vector3 pos= this._3D.rulka.transform.position;
		  pos.z = z;
		  this._3D.rulka.transform.position = pos;
		  
		}else if(active_rulka.name == "xz"){
				
				_model_rot=(Vector3)mainObject.active_model_room[this._3D.activeIDmodel * 3+1];
			
			// Yaw grows by 25 degrees per world unit of summed shift: an offset of (0.1, 0, 0.02)
			// adds 3 degrees.
			_model_rot.y=_model_rot.y+((offset.x*25)+(offset.y*25) +(offset.z*25));
	 		
			mainObject.active_model_room [this._3D.activeIDmodel * 3+1] = _model_rot;
			// Only the stored y angle is applied, so the x and z of the stored rotation have no
			// effect, and the gizmo is reset to no rotation.
			this._3D.active_Model.rotation = Quaternion.Euler(0, _model_rot.y, 0);
			this._3D.rulka.transform.rotation = Quaternion.Euler(0, 0, 0);
			
			
		  
		  }
		// Resetting the start point makes the next offset cover only the following frame.
		curPosition_start=curPosition;
		  
	  }else{
		  
	   this._3D.cursor_vid=false;
		   
	  }
 	}
}
public virtual void  OnMouseUp (){
	// First puts back the saved colour; a grabbed handle then gets its own fixed colour instead.
	GetComponent<Renderer>().material.color=col;
	if(active_rulka != null){
	 if(active_rulka.name == "x"){
		 
		GetComponent<Renderer>().material.color=new Color32(0, 190, 10, 255);
		 }else if(active_rulka.name == "y"){
			 GetComponent<Renderer>().material.color=new Color32(0, 20, 255, 255);
		 }else if(active_rulka.name == "z"){
			 
			 GetComponent<Renderer>().material.color=new Color32(255, 10, 10, 255);
		 }else if(active_rulka.name == "xz"){
			 
			 // This handle's colour has alpha 45 of 255, so it is mostly transparent if the
			 // material shows transparency.
			 GetComponent<Renderer>().material.color=new Color32(125, 0, 10, 45);
		 }
	}
 
	 // Clears the drag state so Update stops raising _isMouseAxis and hover highlighting works
	 // again.
	 active_rulka=null;
	 this._3D.cursor_vid=true;
	 this._3D._mouseDown=false;
    
	
	 }
public virtual void  OnMouseOver (){
      
	 }
public virtual void OnMouseExit(){
	// While a press is held, the highlight stays when the cursor leaves.
	if(this._3D._mouseDown) return;
	 GetComponent<Renderer>().material.color=col;
		
	
	}
	

public virtual void OnMouseEnter(){

	if(this._3D._mouseDown) return;
	// The current colour is saved before painting yellow so that exit and release can restore it.
	col=GetComponent<Renderer>().material.color;
	GetComponent<Renderer>().material.color=Color.yellow;
	
	}
	}
