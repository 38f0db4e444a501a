/*
 * Coroutines on the camera-side _2D component that start a project, add snapped points to the room
 * outline being drawn, and spawn cubes for a model or a box under the room object. They share
 * lists on mainObject: active_room3 holds outline positions in click order, while
 * active_model_room and active_korob_room grow by three entries per object (position, rotation,
 * scale), so object n starts at index 3n. Each coroutine yields once at its end; s_project first
 * waits on a flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public partial class _2D : MonoBehaviour {

	/// <summary>
	/// Polls once per frame until mainObject.is_preporation_In_UNDO is false, so none of the setup
	/// below runs while that flag is set.
	/// </summary>
	public IEnumerator s_project () {
		while (mainObject.is_preporation_In_UNDO) {
			yield return null;
		}
		mainObject.is_plan = true;
		is_timer = false;
		create_room();
		camera_start_pos();
		is_window_Main_menu = false;
		is_Tiles();
	}

	public IEnumerator add_room_point () {
		// count is read before any point is added, so the branches test the outline as it stands.
		int count = mainObject.active_room3.length;
		// Snaps the hit to a grid of step2D hundredths, e.g. step2D 10 and x 1.237 give
		// floor(12.37)=12, then 12*10/100 = 1.2.
		float pointX = Mathf.FloorToInt(hit.point.x * 100f / step2D) * step2D / 100f;
		float pointZ = Mathf.FloorToInt(hit.point.z * 100f / step2D) * step2D / 100f;
		// A last point equal to the first means the outline is closed, so nothing is added; a
		// non-intersecting outline that is_clockwise rejects is rewritten in reverse, A,B,C,A
		// becoming A,C,B,A with the closing point kept at both ends.
		if (count > 1 && mainObject.active_room3[count - 1].Equals(mainObject.active_room3[0])) {
			if (!is_intersection() && !is_clockwise(count)) {
				UnityScript.Lang.Array reversed = new UnityScript.Lang.Array();
				for (int i = count - 1; i >= 0; i--) {
					reversed.Push(mainObject.active_room3[i]);
				}
				mainObject.active_room3.Clear();
				for (int j = 0; j < count; j++) {
					mainObject.active_room3.Push(reversed[j]);
				}
			}
		} else if (count == 1 && Vector3.Distance((Vector3)mainObject.active_room3[count - 1], new Vector3(pointX, 1f, pointZ)) < step2D * 4 / 100f) {
			// A second point closer than four grid steps to the only point (0.4 units when step2D
			// is 10) is refused with a message.
			mainObject.gl_MSG = mainObject.help_list[59];
		} else if (count > 1 && Vector3.Distance((Vector3)mainObject.active_room3[count - 1], new Vector3(pointX, 1f, pointZ)) < step2D / 100f) {
			// From the third point on, only a click closer than one grid step to the last point is
			// refused.
			mainObject.gl_MSG = mainObject.help_list[60];
		} else {
			GameObject point = GameObject.CreatePrimitive(PrimitiveType.Cube);
			if (mainObject.active_room3.length > 0) {
				Vector3 first = (Vector3)mainObject.active_room3[0];
				// Within 0.1 of the first point on both axes, its coordinates are copied exactly
				// so the exact Equals closure test below sees the outline as closed.
				if (Mathf.Abs(first.x - pointX) < 0.1f && Mathf.Abs(first.z - pointZ) < 0.1f) {
					pointX = first.x;
					pointZ = first.z;
					mainObject.ort = true;
				}
			}
			point.transform.position = new Vector3(pointX, 1f, pointZ);
			point.transform.localScale = new Vector3(0.05f, 0.01f, 0.05f);
			point.GetComponent<Renderer>().material.shader = mainObject._shader_1;
			point.gameObject.GetComponent<Renderer>().material.color = Color.yellow;
			point.gameObject.name = "_point";
			point.transform.parent = GameObject.Find("room").transform;
			point.AddComponent<_2D_point>();
			// Both lists grow in step: active_room holds the marker transforms, active_room3 their
			// positions.
			active_room.Push(point.transform);
			mainObject.active_room3.Push(point.transform.position);
			count = mainObject.active_room3.length;
			if (count > 1 && mainObject.active_room3[count - 1].Equals(mainObject.active_room3[0]) && !is_intersection()) {
				create_clockwise(count);
			}
			create_room();
		}
		yield return null;
	}

	public IEnumerator createModel (ModelUserData model, Vector3 point) {
		room_Min_Max();
		GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
		obj.transform.position = new Vector3(mainObject.center_Room_XZ.x, objectHit.position.y + 0.35f, mainObject.center_Room_XZ.y);
		obj.transform.localScale = model._iUser.scale;
		obj.gameObject.name = "_model";
		obj.tag = "model";
		obj.transform.localRotation = Quaternion.Euler(0, 0, 0);
		obj.transform.parent = room.transform;
		// Keeps the collider at least 0.5 world units deep: scale.z 0.25 gives local size.z 2, and
		// 2 * 0.25 = 0.5.
		if (model._iUser.scale.z < 0.5f) {
			float scaleZ = 0.5f / model._iUser.scale.z;
			Vector3 colliderSize = obj.GetComponent<BoxCollider>().size;
			colliderSize.z = scaleZ;
			obj.GetComponent<BoxCollider>().size = colliderSize;
		}
		obj.GetComponent<Renderer>().material.shader = mainObject._shader_2;
		obj.GetComponent<Renderer>().material.mainTexture = model._iUser.tex_project;
		obj.AddComponent<_2D_model>();
		// The height set here replaces the room-centre height above: Offset.y plus the cube's own
		// y scale.
		float y = 0 + model._iUser.Offset.y + obj.transform.localScale.y;
		Vector3 pos = obj.transform.position;
		pos.y = y;
		obj.transform.position = pos;
		float min_y_XZ = 0;
		pos = obj.transform.position;
		// x and z are moved half a scale away from point, so point becomes the cube's min-x, max-z
		// corner; point (2, 3) and scale (1, 0.6) give centre (2.5, 2.7).
		pos.x = point.x + model._iUser.scale.x / 2;
		obj.transform.position = pos;
		pos = obj.transform.position;
		pos.z = point.z - model._iUser.scale.z / 2;
		obj.transform.position = pos;
		// min_y_XZ is 0, so the stored height is just Offset.y.
		Vector3 modelPosition = new Vector3(obj.transform.position.x + model._iUser.Offset.x, min_y_XZ + model._iUser.Offset.y, obj.transform.position.z + model._iUser.Offset.z);
		model._iUser.position = modelPosition;
		// Built after position is assigned, so the copy carries the new position.
		ModelUserData copy = new ModelUserData();
		copy._iUser.id = model._iUser.id;
		copy._iUser.name = model._iUser.name;
		copy._iUser.text = model._iUser.text;
		copy._iUser.manufacturer = model._iUser.manufacturer;
		copy._iUser.articul = model._iUser.articul;
		copy._iUser.brend = model._iUser.brend;
		copy._iUser.tex_menu = model._iUser.tex_menu;
		copy._iUser.tex_project = model._iUser.tex_project;
		copy._iUser.mat_project = model._iUser.mat_project;
		copy._iUser.model_3D = model._iUser.model_3D;
		copy._iUser.position = model._iUser.position;
		copy._iUser.rotation = model._iUser.rotation;
		copy._iUser.scale = model._iUser.scale;
		copy._iUser.Rotation = model._iUser.Rotation;
		copy._iUser.Scale = model._iUser.Scale;
		copy._iUser.Koef = model._iUser.Koef;
		copy._iUser.Offset = model._iUser.Offset;
		copy._iUser.path_Bundles = model._iUser.path_Bundles;
		copy._iUser.path_asset_bundle = model._iUser.path_asset_bundle;
		mainObject.active_models_room.Push(copy._iUser);
		// Three entries per model, in this order, keep the stride-3 layout.
		mainObject.active_model_room.Push(new Vector3(obj.transform.position.x + model._iUser.Offset.x, min_y_XZ + model._iUser.Offset.y, obj.transform.position.z + model._iUser.Offset.z));
		mainObject.active_model_room.Push(model._iUser.Rotation);
		mainObject.active_model_room.Push(model._iUser.scale);
		yield return null;
	}

	public IEnumerator createKorob () {
		is_create_korob = false;
		room_Min_Max();
		GameObject korob = GameObject.CreatePrimitive(PrimitiveType.Cube);
		float floorY = 0;
		// Without a hit object the floor height falls back to 0.
		if (objectHit != null) {
			floorY = objectHit.position.y;
		}
		korob.transform.position = new Vector3(mainObject.center_Room_XZ.x, floorY + 0.5f, mainObject.center_Room_XZ.y);
		korob.transform.localScale = new Vector3(1f, 1f, 1f);
		korob.GetComponent<Renderer>().material.color = new Color32(166, 166, 166, 255);
		korob.gameObject.name = "_korob";
		korob.transform.localRotation = Quaternion.Euler(0, 0, 0);
		korob.transform.parent = room.transform;
		korob.GetComponent<Renderer>().material.shader = mainObject._shader_2;
		korob.AddComponent<_2D_korob2>();
		// The height becomes the unit scale, 1, replacing floorY + 0.5, while 0.5 is what gets
		// stored as the box position's y.
		float y = korob.transform.localScale.y;
		Vector3 pos = korob.transform.position;
		pos.y = y;
		korob.transform.position = pos;
		mainObject.active_korob_room.Push(new Vector3(korob.transform.position.x, 0.5f, korob.transform.position.z));
		mainObject.active_korob_room.Push(new Vector3(0, 0, 0));
		mainObject.active_korob_room.Push(new Vector3(1f, 1f, 1f));
		// Each box adds one entry here, a one-element array wrapping the outline _pp.ConturOfMesh
		// returns for the cube.
		mainObject.list_contur_korobs.Push(new Vector2[][] { _pp.ConturOfMesh(korob) });
		mainObject.list_active_korob_room.Push(korob.transform);
		yield return null;
	}
}
