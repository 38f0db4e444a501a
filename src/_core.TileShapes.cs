/*
 * Builds tile outlines as 2D polygons, and refits a wall object's mesh, scale and position to its
 * vertices, as part of the _core MonoBehaviour. create_mesh picks a shape from the tile's tip code
 * and par values. It pushes vertices into a UnityScript array with x divided by the tile width and
 * y by the height, so the outline sits in a unit box around the origin. Rounded shapes sample arcs
 * through rotate, and create_mesh_in_circle spaces points around the origin the same way.
 * gen_floor measures a wall's mesh bounds, rebuilds the mesh through meshInSize, sizeInMesh and
 * change_mesh_tile, then moves and rescales the wall to match.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class _core : MonoBehaviour 
{
	/// <summary>
	/// Returns the tile's outline in normalized coordinates, so points on the tile's edges land on
	/// ±0.5. A tip code that matches no branch, or reaches an empty one, returns an empty array.
	/// </summary>
	public virtual Vector2[] create_mesh(TileInMenuData tile){
		UnityScript.Lang.Array  _array = new UnityScript.Lang.Array();
		float w = tile._iUser.size.x;
		float h = tile._iUser.size.y;
		float r1 = 0;
		float r2 = 0;
		int i = 0;
		Vector2 v;
		float aug = 0;
		// angle and b1 are the default step in degrees and the arc point count; arc branches may
		// override them.
		float angle = 10;
		int b1 = 1;
		// Any tip except 101 with all four par values at zero yields no outline; the circle of tip
		// 101 needs no parameters.
		if (tile._iUser.par1 == 0 && tile._iUser.par2 == 0 && tile._iUser.par3 == 0 && tile._iUser.par4 == 0 && tile._iUser.tip != 101) return new Vector2[0];
		if (tile._iUser.tip == 0 || tile._iUser.tip == 11){
		}
		else if (tile._iUser.tip == 12){
			// The chamfer r1 is par1 percent scaled by sin 45°: par1 = 10 gives r1 ≈ 0.0707, so
			// with h = 1 the left edge keeps y = ±0.0354. The eight points go left, top, right,
			// bottom, keeping a short piece of each edge around its midpoint.
			r1 = tile._iUser.par1 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
			_array.Push(new Vector2(     -w/2/w,   -r1/2/h));
			_array.Push(new Vector2(     -w/2/w,    r1/2/h));
			_array.Push(new Vector2(     -r1/2/w,    h/2/h));
			_array.Push(new Vector2(      r1/2/w,    h/2/h));
			_array.Push(new Vector2(      w/2/w,     r1/2/h));
			_array.Push(new Vector2(      w/2/w,    -r1/2/h));
			_array.Push(new Vector2(      r1/2/w,   -h/2/h));
			_array.Push(new Vector2(     -r1/2/w,   -h/2/h));	
		}
				
		else if (tile._iUser.tip == 13){
			r1 = tile._iUser.par1 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
			if (r1 >= 0.05){
				angle = 10;
				b1 = 13;
			} else {
				angle = 30;
				b1 = 5;
			}
			
			// Four 120° arcs of radius r1/h are centered on the edge midpoints: 13 points 10°
			// apart when r1 ≥ 0.05, else 5 points 30° apart. Each start angle is 90° further
			// clockwise than the last. Both axes use r1/h, so the x radius is also measured in
			// heights.
			aug = 30;
			v = new Vector2(0, r1/h);
			for (i = 0; i<b1; i++){
				_array.Push(rotate(v, -aug)+new Vector2(    -w/2/w,  0));	
				aug += angle;
			}
			aug =-60;
			for (i = 0; i<b1; i++){
				_array.Push(rotate(v, -aug)+new Vector2(    0,      -h/2/h));
				aug += angle;
			}
			aug = -150;
			for (i = 0; i<b1; i++){
				_array.Push(rotate(v, -aug)+new Vector2(    w/2/w,   0));
				aug += angle;
			}
			aug = -240;
			for (i = 0; i<b1; i++){
				_array.Push(rotate(v, -aug)+new Vector2(    0,       h/2/h));
				aug += angle;				
			}	
			// Reversing flips the winding of the 52 or 20 collected points.
			_array.Reverse();
		}
		
		else if (tile._iUser.tip == 21 || tile._iUser.tip == 22 || tile._iUser.tip == 23){
		} 
		else if (tile._iUser.tip == 31){
			// Cos 60° is 0.5, so r1 is par1/200. par1 = 20 gives r1 = 0.1, which with w = 1 moves
			// the top-left corner to x = −0.4 and the bottom-right corner inward by the same
			// amount, forming a parallelogram.
			r1 = tile._iUser.par1 * Mathf.Cos((90-30) * Mathf.Deg2Rad)/100;
			_array.Push(new Vector2(     -w/2/w,   -h/2/h));
			_array.Push(new Vector2(     -w/2/w+r1/w,    h/2/h));
			_array.Push(new Vector2(      w/2/w,    h/2/h));
			_array.Push(new Vector2(     +w/2/w-r1/w,    -h/2/h));
		}
		else if (tile._iUser.tip == 32){
			// Same offset as tip 31, but the bottom-left and top-right corners move inward, so the
			// parallelogram leans the other way.
			r1 = tile._iUser.par1 * Mathf.Cos((90-30) * Mathf.Deg2Rad)/100;
			_array.Push(new Vector2(     -w/2/w+r1/w,   -h/2/h));
			_array.Push(new Vector2(     -w/2/w,         h/2/h));
			_array.Push(new Vector2(      w/2/w-r1/w,    h/2/h));
			_array.Push(new Vector2(      w/2/w,        -h/2/h));
		}
		else if (tile._iUser.tip == 41){
			// Sin 30° also gives r1 = par1/200; both top corners move inward by r1/w, narrowing
			// the top into a trapezoid.
			r1 = tile._iUser.par1 * Mathf.Sin((90-60) * Mathf.Deg2Rad)/100;
			_array.Push(new Vector2(     -w/2/w,   -h/2/h));
			_array.Push(new Vector2(     -w/2/w+r1/w,   h/2/h));
			_array.Push(new Vector2(      w/2/w-r1/w,   h/2/h));
			_array.Push(new Vector2(      w/2/w,       -h/2/h));
		}
		else if (tile._iUser.tip == 46){
			// The side walls are lowered by r1/h and a peak is added at the top middle, giving a
			// five-point gable.
			r1 = tile._iUser.par1 /100f;
			_array.Push(new Vector2(     -w/2/w,   -h/2/h));
			_array.Push(new Vector2(     -w/2/w,    h/2/h-r1/h));
			_array.Push(new Vector2(      0,        h/2/h));
			_array.Push(new Vector2(      w/2/w,    h/2/h-r1/h));
			_array.Push(new Vector2(      w/2/w,   -h/2/h));		
		}
		else if (tile._iUser.tip == 52){
			// The vertical sides shrink to height r1/h around y = 0, with points at the top and
			// bottom middle.
			r1 = tile._iUser.par1 /100f;
			_array.Push(new Vector2(     -w/2/w,   -r1/2f/h));
			_array.Push(new Vector2(     -w/2/w,    r1/2f/h));
			_array.Push(new Vector2(      0,        h/2/h));
			_array.Push(new Vector2(      w/2/w,    r1/2f/h));
			_array.Push(new Vector2(      w/2/w,   -r1/2f/h));
			_array.Push(new Vector2(      0,       -h/2/h));
		}
		else if(tile._iUser.tip == 62){
			// Every corner is cut by r1 along both of its edges, giving an octagon.
			r1 = tile._iUser.par1 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
			_array.Push(new Vector2(    -w/2/w+r1/w,     -h/2/h));
			_array.Push(new Vector2(    -w/2/w, 		 -h/2/h+r1/h));
			_array.Push(new Vector2(    -w/2/w, 		  h/2/h-r1/h));
			_array.Push(new Vector2(    -w/2/w+r1/w,      h/2/h));
			_array.Push(new Vector2(     w/2/w-r1/w,      h/2/h));
			_array.Push(new Vector2(     w/2/w,       	  h/2/h-r1/h));
			_array.Push(new Vector2(     w/2/w,       	 -h/2/h+r1/h));
			_array.Push(new Vector2(     w/2/w-r1/w,     -h/2/h));
		}
		else if (tile._iUser.tip == 81) {
		} 
		else if (tile._iUser.tip == 91){
				// Only the top-left corner is cut, by r1, and the bottom-right, by r2; the other
				// corners stay square.
				r1 = tile._iUser.par1 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
				r2 = tile._iUser.par2 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
				_array.Push(new Vector2(     -w/2/w,    -h/2/h));
				_array.Push(new Vector2(     -w/2/w,     h/2/h-r1/h));
				_array.Push(new Vector2(     -w/2/w+r1/w,   h/2/h));
				_array.Push(new Vector2(     w/2/w,      h/2/h));
				_array.Push(new Vector2(     w/2/w,     -h/2/h+r2/h));
				_array.Push(new Vector2(     w/2/w-r2/w,   -h/2/h));
		}
		else if (tile._iUser.tip == 92){
				// Mirror of tip 91: r2 cuts the bottom-left corner and r1 the top-right.
				r1 = tile._iUser.par1 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
				r2 = tile._iUser.par2 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
				_array.Push(new Vector2(    -w/2/w+r2/w,   -h/2/h));
				_array.Push(new Vector2(    -w/2/w,    	   -h/2/h+r2/h));
				_array.Push(new Vector2(    -w/2/w,    		h/2/h));
				_array.Push(new Vector2(     w/2/w-r1/w,    h/2/h));
				_array.Push(new Vector2(     w/2/w,      	h/2/h-r1/h));
				_array.Push(new Vector2(     w/2/w,     	   -h/2/h));
		}
		else if (tile._iUser.tip == 93){
				// All four corners are cut: r1 at top-left and bottom-right, r2 at bottom-left and
				// top-right.
				r1 = tile._iUser.par1 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
				r2 = tile._iUser.par2 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
				_array.Push(new Vector2(    -w/2/w+r2/w,   -h/2/h));
				_array.Push(new Vector2(    -w/2/w,    	   -h/2/h+r2/h));
				_array.Push(new Vector2(    -w/2/w,    		h/2/h-r1/h));
				_array.Push(new Vector2(    -w/2/w+r1/w,    h/2/h));
				_array.Push(new Vector2(     w/2/w-r2/w,    h/2/h));
				_array.Push(new Vector2(     w/2/w,      	h/2/h-r2/h));
				_array.Push(new Vector2(     w/2/w,     	   -h/2/h+r1/h));
				_array.Push(new Vector2(     w/2/w-r1/w,   	-h/2/h));
		}
		else if (tile._iUser.tip == 94){
				// Each corner gets a 90° arc of radius r2/h, 10 points at the default 10° step,
				// centered r1/h inside the corner on both axes. v points down, so the bottom-left
				// arc runs from its lowest point to its leftmost point.
				r1 = tile._iUser.par1 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
				r2 = tile._iUser.par2 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
				aug = 0;
				v = new Vector2(0, -r2/h);
				for (i = 0; i<10; i++){
					_array.Push(rotate(v, -aug)+new Vector2    (-w/2/w + r1/h,  -h/2/h+r1/h));
					aug += angle;
				}
				aug = 90;
				for (i = 0; i<10; i++){
					_array.Push(rotate(v, -aug)+new Vector2    (-w/2/w + r1/h,  h/2/h-r1/h));
					aug += angle;
				}
				aug = 180;
				for (i = 0; i<10; i++){
					_array.Push(rotate(v, -aug)+new Vector2    (w/2/w - r1/h,  h/2/h-r1/h));
					aug += angle;
				}
				aug = 270;
				for (i = 0; i<10; i++){
					_array.Push(rotate(v, -aug)+new Vector2    (w/2/w - r1/h,  -h/2/h+r1/h));
					aug += angle;
				}
		}
		else if (tile._iUser.tip == 95){
				// The arcs are centered on the tile corners themselves, so each corner loses a
				// quarter circle of radius r1/h that bulges inward; 40 points in all.
				r1 = tile._iUser.par1 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
				r2 = tile._iUser.par2 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
				aug = 0;
				v = new Vector2(0, r1/h);
				for (i = 0; i<10; i++){
					_array.Push(rotate(v, -aug)+new Vector2    (    -w/2/w  ,     -h/2/h));
					aug += angle;
				}
				aug = -90;
				for (i = 0; i<10; i++){
					_array.Push(rotate(v, -aug)+new Vector2    (    w/2/w  ,     -h/2/h));
					aug += angle;
				}
				aug = -180;
				for (i = 0; i<10; i++){
					_array.Push(rotate(v, -aug)+new Vector2    (    w/2/w  ,      h/2/h));
					aug += angle;
				}
				aug = -270;
				for (i = 0; i<10; i++){
					_array.Push(rotate(v, -aug)+new Vector2    (    -w/2/w ,      h/2/h));
					aug += angle;
				}
		}
		else if (tile._iUser.tip == 96) {} 		   
		else if (tile._iUser.tip == 97) {
				// Only the bottom-right corner gets the quarter-circle notch of tip 95; the other
				// three corners are single points, 13 vertices in all.
				r1 = tile._iUser.par1 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
				r2 = tile._iUser.par2 * Mathf.Sin((45) * Mathf.Deg2Rad)/100;
				aug = 0;
				v = new Vector2(0, r1/h);
				_array.Push(new Vector2    (   -w/2/w,    -h/2/h));
				aug = -90;
				for (i = 0; i<10; i++){
					_array.Push(rotate(v, -aug)+new Vector2    ( w/2/w,     -h/2/h));
					aug += angle;
				}
				_array.Push(new Vector2    (  w/2/w,      h/2/h));
				_array.Push(new Vector2    ( -w/2/w,      h/2/h));
				
		}

		else if (tile._iUser.tip == 98){
			// Here the step depends on the tile width: 9 points 10° apart when w ≥ 0.07, else 3
			// points 30° apart.
			if (w >= 0.07){
				angle = 10;
				b1 = 9;
			} else {
				angle = 30;
				b1 = 3;
			}
			// v is the half-diagonal, so each arc is centered one tile width left, below, right or
			// above the tile and starts at a tile corner. With w = h = 1 the first arc starts at
			// (−0.5, 0.5) and the sides bow toward the center. Division by w comes after the
			// offset.
			v = new Vector2(w/2, h/2);
			aug = 0;
			for (i = 0; i<b1; i++){
				_array.Push((rotate(v, -aug)+new Vector2(    -w,  0))/w);	
				aug += angle;
			}
			aug = -90;
			for (i = 0; i<b1; i++){
				_array.Push((rotate(v, -aug)+new Vector2(     0,  -w))/w);
				aug += angle;
			}
			aug = -180;
			for (i = 0; i<b1; i++){
				_array.Push((rotate(v, -aug)+new Vector2(     w,   0))/w);
				aug += angle;
			}
			aug = -270;
			for (i = 0; i<b1; i++){
				_array.Push((rotate(v, -aug)+new Vector2(     0,   w))/w);
				aug += angle;				
			}
			_array.Reverse();
		}
		
		else if (tile._iUser.tip == 101){
			// A full circle of radius 0.5: 36 points 10° apart when w ≥ 0.05, else 12 points 30°
			// apart; aug starts at 0 from its declaration.
			v = new Vector2(0, 0.5f);
			if (w >= 0.05){
				angle = 10;
				b1 = 36;
			} else {
				angle = 30;
				b1 = 12;
			}
			for (i = 0; i<b1; i++){
				_array.Push(rotate(v, -aug));
				aug += angle;
			}
		}
		
		else if (tile._iUser.tip == 111){}
		// ToBuiltin copies the collected points into a typed Vector2 array.
		Vector2[] polyCords_tile = (Vector2[])_array.ToBuiltin(typeof(Vector2));
		return polyCords_tile;
	}

	
	/// <summary>
	/// Turns point_start clockwise in steps of 360/n degrees: n = 4 with (0, 0.5) gives (0, 0.5),
	/// (0.5, 0), (0, −0.5), (−0.5, 0). With n = 0 the loop never runs and the array is empty.
	/// </summary>
	public virtual Vector2[] create_mesh_in_circle(int n, Vector2 point_start){
		Vector2 test = point_start;
		Vector2[] polyCords_tile = new Vector2[n];
		float aug = 0;
		float angle = 360f/n;
		for (int i = 0; i < n; i++){
			polyCords_tile[i] = rotate(test, -aug);
			aug += angle;
		}
		return polyCords_tile;
	}
	
	/// <summary>
	/// Rotates counterclockwise about the origin by angle degrees, so the negative angles callers
	/// pass turn clockwise; rotate((0, 1), −90) gives (1, 0) up to float error.
	/// </summary>
	public virtual Vector2 rotate(Vector2 point, float angle){
		// Zero returns the input unchanged, with no trigonometry, so the first point of an arc
		// stays exact.
		if (angle == 0) return point;
		Vector2 new_point = new Vector2(0,0);
		new_point.x = point.x * Mathf.Cos(angle/180 * Mathf.PI) - point.y * Mathf.Sin(angle /180* Mathf.PI);
		new_point.y = point.x * Mathf.Sin(angle/180 * Mathf.PI) + point.y * Mathf.Cos(angle /180* Mathf.PI);
		return new_point;
	}

	public virtual void Main(){
		// Copies the _Texture reference into the menu tile's user data.
		myTileInMenuData._iUser.tex = _Texture;
	}
	
	/// <summary>
	/// The whole body runs before the only yield, so the wall changes on the coroutine's first
	/// step.
	/// </summary>
	public virtual IEnumerator gen_floor(GameObject wall, int k){
		Vector3 localPos = wall.transform.position;
		Vector3 localPos2 = wall.transform.localPosition;
		Vector3 localRot = wall.transform.eulerAngles;
		Vector3 localSca = wall.transform.localScale;
		Vector2 deltaPos = new Vector2(0,0);
		// A throwaway cube parented at the wall's local origin gives the wall's world position,
		// keeping x and z. Destroy is deferred to the end of the frame, but the position is read
		// before that.
		GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Cube); 
		obj.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
	    obj.transform.parent = wall.transform;
		obj.transform.localPosition = new Vector3(0,0,0);
		deltaPos = new Vector2(obj.transform.position.x, obj.transform.position.z);
		Destroy(obj);
		// The bounds of the vertices from meshInSize, at the wall's x and y scale, give the new
		// size w_zone1 × h_zone1. The ±1000 starting values give the right box only for
		// coordinates inside that range.
		Vector2[] tmp_polyCords_zone = meshInSize(_pp.VerticesOfMesh(wall), localSca.x, localSca.y,0);
		float minMeshSizeX1 = 1000;
		float maxMeshSizeX1 = -1000;
		float minMeshSizeZ1 = 1000;
		float maxMeshSizeZ1 = -1000;
		Vector2 v2;
		for (int j=0; j<tmp_polyCords_zone.Length; j++){
			v2 = tmp_polyCords_zone[j];
			if (v2.x < minMeshSizeX1) minMeshSizeX1 = v2.x;
			if (v2.x > maxMeshSizeX1) maxMeshSizeX1 = v2.x;
			if (v2.y < minMeshSizeZ1) minMeshSizeZ1 = v2.y;
			if (v2.y > maxMeshSizeZ1) maxMeshSizeZ1 = v2.y;
		}
		float w_zone1 = maxMeshSizeX1 - minMeshSizeX1; 
		float h_zone1 = maxMeshSizeZ1 - minMeshSizeZ1; 
		// A second box, over the raw vertices, locates the mesh's local center.
		Vector2[] polyCords_zone = _pp.VerticesOfMesh(wall);
		float minMeshSizeX = 1000;
		float maxMeshSizeX = -1000;
		float minMeshSizeZ = 1000;
		float maxMeshSizeZ = -1000;
		for (int j=0; j<polyCords_zone.Length; j++){
			v2 = polyCords_zone[j];
			if (v2.x < minMeshSizeX) minMeshSizeX = v2.x;
			if (v2.x > maxMeshSizeX) maxMeshSizeX = v2.x;
			if (v2.y < minMeshSizeZ) minMeshSizeZ = v2.y;
			if (v2.y > maxMeshSizeZ) maxMeshSizeZ = v2.y;
		}
		float w_zone = maxMeshSizeX - minMeshSizeX; 
		float h_zone = maxMeshSizeZ - minMeshSizeZ; 
		Vector2 center = new Vector2(0,0);
		// The second cube sits at that local center with z = 0 and gives its world x and z.
		GameObject obj2 = GameObject.CreatePrimitive(PrimitiveType.Cube); 
		obj2.transform.parent = wall.transform;
		obj2.transform.localPosition = new Vector3(minMeshSizeX + w_zone/2, minMeshSizeZ + h_zone/2, 0);
	    center = new Vector2(obj2.transform.position.x, obj2.transform.position.z);
		Destroy(obj2);
		// The center of the scaled box is divided by the box's own size, then passed with that
		// size to sizeInMesh to rebuild the wall's mesh.
		Vector2 center_polyCords_zone = new Vector2((maxMeshSizeX1 + minMeshSizeX1)/2/w_zone1, (maxMeshSizeZ1+minMeshSizeZ1)/2/h_zone1);
		// This world-space offset from the wall's origin to its mesh center is added directly to
		// localPosition below.
		Vector2 delta_move = center-deltaPos;
		change_mesh_tile(wall, sizeInMesh(tmp_polyCords_zone, w_zone1, h_zone1, center_polyCords_zone));

		// The measured size goes into the transform's x and y scale.
		Vector3 localScale = wall.transform.localScale;
		localScale.x = w_zone1;
		localScale.y = h_zone1;
		wall.transform.localScale = localScale;
		Vector3 localPosition = wall.transform.localPosition;
		localPosition.x += delta_move.x;
		localPosition.z += delta_move.y;
		wall.transform.localPosition = localPosition;

		yield return null;
	}

}
