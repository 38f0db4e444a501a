/*
 * Lets the user drag a corner marker of the room outline, drawing preview walls during the drag
 * and storing the new position on release. OnMouseEnter turns the marker red while no corner is
 * active. OnMouseDown uses that red colour to find the corner's index and store it in the shared
 * _2D.activeID. OnMouseDrag rebuilds the preview from that index on every frame. OnMouseUp snaps
 * the point to the grid, writes it into both _2D.active_room (Transforms) and
 * mainObject.active_room3 (positions), and resets the shared state. Dragging is refused while
 * mainObject.is_Tile is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class _2D_point : MonoBehaviour
{
	/// <summary>
	/// Fetched in Start from the object named "Camera"; only its active_room, activeID, step2D,
	/// mouseCamera and Change_room members are used here, with activeID -1 meaning no corner is
	/// active.
	/// </summary>
	_2D _2D;
	global_sc mainObject;
	/// <summary>
	/// Preview outline rebuilt on every drag frame: either the previous neighbour, the dragged
	/// Transform and the next neighbour, or the whole outline with the dragged point swapped in.
	/// </summary>
	public UnityScript.Lang.Array active_room_future = new UnityScript.Lang.Array ();
	/// <summary>
	/// Preview cubes made by create_All_wall_future, kept here so delete_wall_future can destroy
	/// them.
	/// </summary>
	UnityScript.Lang.Array active_wall_room=new UnityScript.Lang.Array();
	Vector3 screenPoint;
	Vector3 offset;
	Vector3 curPosition;
	/// <summary>
	/// Set on each drag frame and read by OnMouseUp as the point to store.
	/// </summary>
	Transform curTransform;
	/// <summary>
	/// Entry count of active_room3, set in OnMouseUp just before ort, which uses it for its
	/// neighbour indices.
	/// </summary>
	public int _length;

	/// <summary>
	/// Marker under the cursor, set by OnMouseEnter and cleared on exit or release.
	/// </summary>
	public GameObject p;

	GUIStyle myStyle = new GUIStyle ();
	public Vector2 m;
	
	public virtual void Start()
	{
		_2D=(_2D)GameObject.Find("Camera").GetComponent("_2D");
		mainObject = (global_sc)GameObject.Find ("Main").GetComponent ("global_sc");
	}
	
	public virtual void Update()
	{
		if (mainObject.is_Tile == true)
								return;

		// While a corner is active, the hover highlight is re-applied to p on every frame.
		if (_2D.activeID != -1)
		if (p != null) {	
			p.GetComponent<Renderer> ().material.shader=mainObject._shader_2;
			p.GetComponent<Renderer> ().material.mainTexture=mainObject.glass;
			p.GetComponent<Renderer> ().material.color=Color.red;
			p.transform.localScale = new Vector3 (0.1f,0.01f,0.1f);	
		}
	}
	
	public virtual void OnMouseDown()
	{

				// Only a marker that OnMouseEnter highlighted becomes active; its index is found
				// by matching its position against _2D.active_room.
				if (GetComponent<Renderer> ().material.color == Color.red)
						_2D.activeID = findIndexOf (_2D.active_room, gameObject.transform.position);
				
	
				mainObject.is_size = false;


		// Keeps the marker's screen depth and its offset from the cursor, so the drag moves it
		// along that depth without jumping to the cursor.
		screenPoint = Camera.main.WorldToScreenPoint (gameObject.transform.position);
		
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}
	
	public virtual void OnMouseDrag()
	{

		_2D.mouseCamera=false;


		if (mainObject.is_Tile == true)
								return;
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		transform.position = curPosition;	
		curTransform = transform;

		//удаление верной подложки
		delete_wall_future();	
		if (_2D.activeID != -1) {

			int indexFuture;
			int indexFuture1;
			int roomLength=_2D.active_room.length;

			if(roomLength>2)
			{
				// Next neighbour: for the last index it is 1 when the outline is closed
				// (active_room3 repeats its first point at the end), otherwise 0. Previous
				// neighbour of index 0 skips the repeated entry. For example, with 5 entries
				// closed and activeID 0, the neighbours are 3 and 1.
				if(_2D.activeID>roomLength-2)
				{
					if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(mainObject.active_room3[mainObject.active_room3.length-1],mainObject.active_room3[0])) indexFuture1=1;
					else indexFuture1=0;
				}
				else indexFuture1=_2D.activeID+1;
				
				if(_2D.activeID==0)
				{
					if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(mainObject.active_room3[mainObject.active_room3.length-1],mainObject.active_room3[0])) indexFuture=roomLength-2;
					else indexFuture=roomLength-1;
				}
				else indexFuture=_2D.activeID-1;

				// The dragged Transform must sit at index 1, between its neighbours, because
				// ort_future aligns entry 1.
				active_room_future.Push(_2D.active_room[indexFuture]);
				active_room_future.Push(curTransform);
				active_room_future.Push(_2D.active_room[indexFuture1]);
			}
			else
			{
				// With two or fewer points there are no separate neighbours, so the whole outline
				// is copied with the dragged point in place of the active one.
				int j=0;
				foreach(object item in _2D.active_room)
				{
					object o = item;
					if (!(o is Transform)) o = Boo.Lang.Runtime.RuntimeServices.Coerce(o, typeof(Transform));
					Transform tran = ((Transform)o);
					if(j==_2D.activeID)
						active_room_future.Push(curTransform);
					else
						active_room_future.Push(tran);
					j++;
				}
			}

			if (mainObject.ort == true)
				ort_future();
			create_All_wall_future();
		}
	}
	
	/// <summary>
	/// Returns the index of the first Transform in the list whose position equals item1, or -1 if
	/// none does; the list entries are converted to Transform as they are read.
	/// </summary>
	public virtual int findIndexOf(object active_room, object item1)
	{
		int index = -1;
		int index1;
							
		Transform room1;
		int index2 = 0;
		foreach (object item in (IEnumerable)active_room)
		{
			object o = item;
			if (!(o is Transform)) o = Boo.Lang.Runtime.RuntimeServices.Coerce(o, typeof(Transform));
			room1 = ((Transform)o);
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(room1.position, item1))
			{
				index1 = index2;
				index =index1;
				break;
			}
			
			index2 += 1;
		}
		return index;
	}
	
	public virtual void OnMouseUp()
	{
		if (mainObject.is_Tile == true)
		{
						mainObject.gl_MSG = "Менять конструктив можно только\n при отсутствии плиток!";
						_2D.activeID = -1;
						mainObject.is_size = true;
		}
		
		else
		{
				delete_wall_future();
				if (_2D.activeID != -1) {

						// Snaps down to a grid of step2D hundredths of a unit: with step2D 5, x
						// 1.23 gives floor(24.6)=24, so x becomes 1.2; x -1.23 gives
						// floor(-24.6)=-25, so x becomes -1.25.
						float x=Mathf.FloorToInt(curTransform.position.x*100/_2D.step2D)*_2D.step2D/100f;
						float z=Mathf.FloorToInt(curTransform.position.z*100/_2D.step2D)*_2D.step2D/100f;
						
						Vector3 position = curTransform.position;
						position.x = x;
						position.z = z;
						curTransform.position = position;
						
						_length=mainObject.active_room3.length;
					
						// When the first and last entries of active_room3 are equal and an end
						// point moved, both copies get the new position so the outline stays
						// closed.
						if(_length>2 && (_2D.activeID==0||_2D.activeID==_length-1)
						   && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(mainObject.active_room3[0],mainObject.active_room3[_length-1])) //замкнут ли контур
						{
							object o77 = _2D.active_room[0];
							if (!(o77 is Transform)) o77= Boo.Lang.Runtime.RuntimeServices.Coerce(o77, typeof(Transform));
							Transform transform77 = ((Transform)o77);
							
							transform77.position=curTransform.position;
							_2D.active_room[0]=transform77;
							
							object o88 = _2D.active_room[_length-1];
							if (!(o88 is Transform)) o88= Boo.Lang.Runtime.RuntimeServices.Coerce(o88, typeof(Transform));
							Transform transform88 = ((Transform)o88);
							
							transform88.position=curTransform.position;
							_2D.active_room[_length-1]=transform88;
							
							mainObject.active_room3[0]=curTransform.position;
							mainObject.active_room3[_length-1]=curTransform.position;
						}
						else
						{
							_2D.active_room[_2D.activeID] = curTransform;
							mainObject.active_room3[_2D.activeID] = curTransform.position;
						}
						// Runs after _length has been set above, because ort reads it.
						if (mainObject.ort == true)
								ort();
				}
				// Clears the active corner and returns the marker to its idle yellow, small state.
				_2D.activeID = -1;
				GetComponent<Renderer> ().material.color = Color.yellow;
				transform.localScale = new Vector3 (0.05f,0.01f,0.05f);
				p=null;
	
				mainObject.is_size = true;
    
				_2D.Change_room = true;
		}
	}
	
	/// <summary>
	/// Aligns the released corner to its neighbours. Each axis within 0.1 of a neighbour takes that
	/// neighbour's value, and the next neighbour wins if both qualify. In a closed outline the last
	/// entry repeats the first; the ends of an open outline have one neighbour each.
	/// </summary>
	public virtual void ort()
	{
		int indexFuture1;
		int indexFuture2;
		Vector3 heightFuture1=new Vector3(); //координаты для угла до активного point
		Vector3 heightFuture2=new Vector3();
		Vector3 height=new Vector3();
		// Neighbours: in a closed outline, index 0 pairs with _length-2 and 1, and the last index
		// pairs with _length-2 and 1. In an open outline, each end uses its single neighbour
		// twice.
		height=(Vector3)mainObject.active_room3[_2D.activeID];
		bool closed=Boo.Lang.Runtime.RuntimeServices.EqualityOperator(mainObject.active_room3[0],mainObject.active_room3[_length-1]);
		
		if(_2D.activeID==0)
		{
			indexFuture1=closed ? _length-2 : _2D.activeID+1;
			indexFuture2=_2D.activeID+1;
		}
		else if(_2D.activeID==_length-1)
		{	
			indexFuture1=_2D.activeID-1;
			indexFuture2=closed ? 1 : _2D.activeID-1;
		}
		else
		{
			indexFuture1=_2D.activeID-1;
			indexFuture2=_2D.activeID+1;
		}
		
		heightFuture1=(Vector3)mainObject.active_room3[indexFuture1];
		heightFuture2=(Vector3)mainObject.active_room3[indexFuture2];

		// Example: point (1.05, 2.0), previous (1.0, 3.0), next (4.0, 2.03); x is within 0.1 of
		// the previous point and becomes 1.0, z is within 0.1 of the next point and becomes 2.03.
		if(Mathf.Abs(height.x-heightFuture1.x)<0.1f) height.x=heightFuture1.x;
		if(Mathf.Abs(height.z-heightFuture1.z)<0.1f) height.z=heightFuture1.z;	
		if(Mathf.Abs(height.x-heightFuture2.x)<0.1f) height.x=heightFuture2.x;
		if(Mathf.Abs(height.z-heightFuture2.z)<0.1f) height.z=heightFuture2.z;	
		
		mainObject.active_room3[_2D.activeID]=height;
		

		object o4 = _2D.active_room[_2D.activeID];
		if (!(o4 is Transform)) o4= Boo.Lang.Runtime.RuntimeServices.Coerce(o4, typeof(Transform));
		Transform transform = ((Transform)o4);
		transform.position=height;
		// Copies the aligned end to the other end, so both slots of a closed outline hold the same
		// position and the same Transform.
		if(closed && _2D.activeID==0)
		{
			mainObject.active_room3[_length-1]=mainObject.active_room3[0];
			_2D.active_room[_length-1]=_2D.active_room[0];
		}
		else if (closed && _2D.activeID==_length-1)
		{
			mainObject.active_room3[0]=mainObject.active_room3[_length-1];
			_2D.active_room[0]=_2D.active_room[_length-1];
		}
	}

	/// <summary>
	/// Aligns the dragged point during the drag, using the same 0.1 rule as ort against the two
	/// neighbours in active_room_future. It runs only when the preview holds exactly three entries.
	/// </summary>
	public virtual void ort_future()
	{
		Vector3 heightFuture1=new Vector3(); //координаты для угла до активного point
		Vector3 heightFuture2=new Vector3();
		Vector3 height=new Vector3();
		Transform point1=null;
		Transform point2=null;
		Transform point3=null;
		
		if(active_room_future.length==3)
		{ 
		
		object o4 = active_room_future[1];
		if (!(o4 is Transform)) o4=Boo.Lang.Runtime.RuntimeServices.Coerce(o4, typeof(Transform));
		point1 = ((Transform)o4);
		
		height=point1.position;
		
		object o44 = active_room_future[0]; //координаты для угла до активного point
		if (!(o44 is Transform)) o44=Boo.Lang.Runtime.RuntimeServices.Coerce(o44, typeof(Transform));
		point2 = ((Transform)o44);
		
		heightFuture1=point2.position;
		
		object o444= active_room_future[2];
		if (!(o444 is Transform)) o444=Boo.Lang.Runtime.RuntimeServices.Coerce(o444, typeof(Transform));
		point3 = ((Transform)o444);
		heightFuture2= point3.position;
		
		
		if(Mathf.Abs(height.x-heightFuture1.x)<0.1f) height.x=heightFuture1.x;
		if(Mathf.Abs(height.z-heightFuture1.z)<0.1f) height.z=heightFuture1.z;	
		if(Mathf.Abs(height.x-heightFuture2.x)<0.1f) height.x=heightFuture2.x;
		if(Mathf.Abs(height.z-heightFuture2.z)<0.1f) height.z=heightFuture2.z;
		
		// point1 is the dragged marker's own Transform, so this moves the marker itself as well as
		// its preview.
		point1.position=height;
		active_room_future[1]=point1;
		
		}
	}
	/// <summary>
	/// Undoes the hover highlight and clears the tooltip.
	/// </summary>
	public virtual void OnMouseExit()
	{

		p=null;
		
		GetComponent<Renderer> ().material.color = Color.yellow;

		GetComponent<Renderer> ().material.shader=mainObject._shader_1;
		transform.localScale = new Vector3 (0.05f,0.01f,0.05f);	
		mainObject.tooltip = string.Empty;

		mainObject.is_size = true;
	}
	
	public virtual void OnMouseEnter ()
	{
								// Highlights only while no corner is active, so a second marker
								// cannot be taken up during a drag.
								if(_2D.activeID==-1)
								{
								
									p=(gameObject as GameObject).transform.gameObject;
									GetComponent<Renderer> ().material.shader=mainObject._shader_2;
									GetComponent<Renderer> ().material.mainTexture=mainObject.glass;
									GetComponent<Renderer> ().material.color=Color.red;
									transform.localScale = new Vector3 (0.1f,0.01f,0.1f);
								}
	}

	/// <summary>
	/// Builds a flat cube for each pair of consecutive points in active_room_future, parents it
	/// under the object named "room" and records it in active_wall_room. Fewer than two points
	/// produce nothing.
	/// </summary>
	public virtual void create_All_wall_future() {

		float length;
		float middleX;
		float middleZ;

		
		float startX = 0;
		float startZ = 0;
		float endX;
		float endZ;

		Transform toTr; 
		int wallCount=active_room_future.length;
		Color color=new Color32(100, 251, 248, 255);
 		if (wallCount < 2)
						return;

		
		for(int i=0; i<wallCount; i++)
		{	
     		object o7 = active_room_future[i];
			if (!(o7 is Transform)) o7 = Boo.Lang.Runtime.RuntimeServices.Coerce(o7, typeof(Transform));
			toTr = ((Transform)o7); 
			if(i==0)
			{
				startX = toTr.position.x;
				startZ = toTr.position.z;
			}
			else
			{
				endX=toTr.position.x;
				endZ=toTr.position.z;

				GameObject wall=GameObject.CreatePrimitive(PrimitiveType.Cube); //создствие объекта подложки
				wall.transform.parent=GameObject.Find("room").transform;
				active_wall_room.Push(wall.transform);
				// Squared distance; when the points coincide the length is 1, which avoids
				// dividing by zero in the rotation below.
				length=(startX-endX)*(startX-endX)+(startZ-endZ)*(startZ-endZ);
				
				if(length!=0) length=Mathf.Sqrt(length);
				else length=1;
				
				
				// middleX and middleZ come out as the midpoint: start (0,0) and end (3,4) give
				// (1.5, 2).
				if(endX>startX)
					middleX=toTr.position.x-Mathf.Abs(endX-startX)/2;
				else
					middleX=toTr.position.x+Mathf.Abs(endX-startX)/2;
				
				if(endZ>startZ)
					middleZ=toTr.position.z-Mathf.Abs(endZ-startZ)/2;
				else
					middleZ=toTr.position.z+Mathf.Abs(endZ-startZ)/2;
				
				wall.transform.position=new Vector3(
					middleX,
					0.5f,
					middleZ);	
				
				// Turn angle from asin of the z change over the length, offset by 180 when the
				// segment runs toward lower x. For start (0,0) and end (3,4): 360-asin(0.8) in
				// degrees is about 306.87.
				if(endX>startX
				   &&endZ>startZ)
					wall.transform.rotation=Quaternion.Euler(0,360-Mathf.Asin((endZ-startZ)/length)*180/3.1415926f,0);
				else
				if(endX>startX
				   &&endZ<startZ)
					wall.transform.rotation=Quaternion.Euler(0,360-Mathf.Asin((endZ-startZ)/length)*180/3.1415926f,0);
				else
				if(endX<startX
				   &&endZ==startZ)
					wall.transform.rotation=Quaternion.Euler(0,180-Mathf.Asin((endZ-startZ)/length)*180/3.1415926f,0);
				else
			    if(endX<startX
				   &&endZ<startZ)
					wall.transform.rotation=Quaternion.Euler(0,180-Mathf.Asin((startZ-endZ)/length)*180/3.1415926f,0);
				else
				if(endX<startX
				   &&endZ>startZ)
					wall.transform.rotation=Quaternion.Euler(0,180+Mathf.Asin((endZ-startZ)/length)*180/3.1415926f,0);
				else
					wall.transform.rotation=Quaternion.Euler(0,360-Mathf.Asin((endZ-startZ)/length)*180/3.1415926f,0);
				
				// The cube's local x spans the full segment length.
				wall.transform.localScale=new Vector3(length,0.05f,0.001f);
				
				wall.GetComponent<Renderer>().material.shader=mainObject._shader_1;
				wall.gameObject.GetComponent<Renderer>().material.color= color;
				wall.gameObject.name="_wall_future";
				
				GameObject wall1;
				wall1=GameObject.CreatePrimitive(PrimitiveType.Cube); //создствие объекта подложки
				wall1.transform.parent=wall.transform as Transform;
				wall1.transform.localPosition=new Vector3(0,0,22);
				wall1.transform.localRotation=Quaternion.Euler(0,0,0);
				// The child's scale multiplies the parent's (length, 0.05, 0.001): it is
				// 1.025×length wide and 0.04 deep, and its local z of 22 puts it 0.022 out along
				// the parent's z axis.
				wall1.transform.localScale=new Vector3(1.025f,1,40);
				wall1.GetComponent<Renderer>().material.shader=mainObject._shader_1;
				wall1.gameObject.GetComponent<Renderer>().material.color= color;
				wall1.gameObject.name="_wall_future_d";
				// The end of this segment starts the next one, so the cubes form a connected
				// chain.
				startX = toTr.position.x;
				startZ = toTr.position.z;
			}
			
			
		}
	}
	
	/// <summary>
	/// Empties the preview list and destroys every preview cube; each child cube goes with its
	/// parent.
	/// </summary>
	public virtual void delete_wall_future() {
		
		active_room_future.Clear ();
		foreach(Transform tr in active_wall_room)
			Destroy(tr.gameObject);
		active_wall_room.Clear ();

	}
	
	public virtual void OnGUI() {

		// Shows a help tooltip, with rich-text colour and size tags, for a red marker while help
		// is on and tiles exist.
		if (mainObject.help == true && GetComponent<Renderer> ().material.color == Color.red && mainObject.is_Tile == true) {
						myStyle.richText = true;
						mainObject.tooltip = "<color=red><size=18>" + mainObject.help_list [187] + "</size></color>";
				}
		}	
}
