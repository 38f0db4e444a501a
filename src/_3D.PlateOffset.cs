/*
 * Coroutines here move, re-lay or clear tile plates and zones on room walls. rot_plate_position
 * and reset_plate_position follow the same sequence. They hide the objects tagged "model" and
 * "korob" and run border_good to probe next to the active hit rect. If the shared minX/maxX or
 * minY/maxY bounds leave no room, they show help message 158, restore what they hid and stop.
 * Otherwise they start border, wait one second, restore the hidden objects and set need_save_Undo.
 * offset_child_wall shifts tiles and zones by one offset step and keeps Zone_list in step with the
 * zones.
 */
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

public partial class _3D : MonoBehaviour
{
	public IEnumerator rot_plate_position()
	{
		view_all_wall();
		// The child count is read once, so both wall loops cover the children present at the
		// start.
		int pLenght = room.transform.childCount;
		int pI;
		Vector3 Pos_Mou = active_ObjectHit.position;
		Array plList_Go = new Array();
		Array korob_Go = new Array();
		// The name lookup only gates the tag search, because all objects tagged "model" are
		// collected once any object named "model" is found.
		if (GameObject.Find("model") != null)
		{
			list = GameObject.FindGameObjectsWithTag("model");
			foreach (GameObject model in list)
			{
				model.gameObject.SetActive(false);
				model.gameObject.GetComponent<Collider>().enabled = false;
				plList_Go.Push(model);
			}
		}
		if (GameObject.Find("_korob") != null)
		{
			list = GameObject.FindGameObjectsWithTag("korob");
			foreach (GameObject korob in list)
			{
				korob.SetActive(false);
				korob_Go.Push(korob);
			}
		}
		// Waiting one frame lets the deactivation take effect before any wall is probed.
		yield return null;
		for (pI = 0; pI < pLenght; pI++)
		{
			GameObject child = room.transform.GetChild(pI).gameObject;
			if (child.name != "_wall")
			{
				continue;
			}
			// StartCoroutine runs border_good synchronously up to its only yield, so getZone has
			// already run for this wall when the bounds are checked.
			StartCoroutine(border_good("сверху", child, active_ObjectHit_rect, Pos_Mou));
			yield return null;
			// A bound that does not reach 0.49 from the centre counts as no room, so every wall
			// must pass before any plate is moved; for example, maxX = 0.3 aborts.
			if (maxX < 0.49f || minX > -0.49f)
			{
				mainObject.gl_MSG = mainObject.help_list[158];
				foreach (Transform roomModule in mainObject.element_room)
				{
					roomModule.gameObject.SetActive(true);
					roomModule.gameObject.GetComponent<Collider>().enabled = true;
				}
				foreach (GameObject roomModuleGo in plList_Go)
				{
					roomModuleGo.gameObject.SetActive(true);
					roomModuleGo.gameObject.GetComponent<Collider>().enabled = true;
				}
				foreach (GameObject roomModuleGo in korob_Go)
				{
					roomModuleGo.SetActive(true);
				}
				// Leaving here skips the border pass and leaves need_save_Undo unchanged.
				yield break;
			}
		}
		for (pI = 0; pI < pLenght; pI++)
		{
			if (room.transform.GetChild(pI).gameObject.name == "_wall")
			{
				StartCoroutine(border("сверху", room.transform.GetChild(pI).gameObject, active_ObjectHit_rect, Pos_Mou));
				yield return null;
			}
		}
		// The one-second wait gives the border coroutines time to finish before the hidden objects
		// return.
		yield return new WaitForSeconds(1f);
		foreach (GameObject roomModuleGo in plList_Go)
		{
			roomModuleGo.gameObject.SetActive(true);
			roomModuleGo.gameObject.GetComponent<Collider>().enabled = true;
		}
		foreach (GameObject roomModuleGo in korob_Go)
		{
			roomModuleGo.SetActive(true);
		}
		need_save_Undo = true;
		view_wall();
	}

	public IEnumerator reset_plate_position(string where)
	{
		Array plList_Go = new Array();
		Array korob_Go = new Array();
		if (GameObject.Find("model") != null)
		{
			list = GameObject.FindGameObjectsWithTag("model");
			foreach (GameObject model in list)
			{
				model.gameObject.SetActive(false);
				model.gameObject.GetComponent<Collider>().enabled = false;
				plList_Go.Push(model);
			}
		}
		// The "korob" objects stay visible when the hit plate's grandparent is named "_korob",
		// which means the plate being edited belongs to that group.
		if (active_ObjectHit.transform.parent.gameObject.transform.parent.gameObject.name != "_korob" && GameObject.Find("_korob") != null)
		{
			list = GameObject.FindGameObjectsWithTag("korob");
			foreach (GameObject korob in list)
			{
				korob.SetActive(false);
				korob_Go.Push(korob);
			}
		}
		yield return null;
		GameObject column_Go = active_ObjectHit.transform.parent.gameObject;
		// As in rot_plate_position, getZone runs inside this call, so the bounds below already
		// reflect this probe.
		StartCoroutine(border_good(where, column_Go, active_ObjectHit_rect, active_ObjectHit.position));
		if (maxY < 0.49f || minY > -0.49f)
		{
			mainObject.gl_MSG = mainObject.help_list[158];
			foreach (Transform roomModule in mainObject.element_room)
			{
				roomModule.gameObject.SetActive(true);
				roomModule.gameObject.GetComponent<Collider>().enabled = true;
			}
			foreach (GameObject roomModuleGo in plList_Go)
			{
				roomModuleGo.gameObject.SetActive(true);
				roomModuleGo.gameObject.GetComponent<Collider>().enabled = true;
			}
			foreach (GameObject roomModuleGo in korob_Go)
			{
				roomModuleGo.SetActive(true);
			}
			yield break;
		}
		StartCoroutine(border(where, active_ObjectHit.transform.parent.gameObject, active_ObjectHit_rect, active_ObjectHit.position));
		yield return new WaitForSeconds(1f);
		foreach (GameObject roomModuleGo in plList_Go)
		{
			roomModuleGo.gameObject.SetActive(true);
			roomModuleGo.gameObject.GetComponent<Collider>().enabled = true;
		}
		foreach (GameObject roomModuleGo in korob_Go)
		{
			roomModuleGo.SetActive(true);
		}
		need_save_Undo = true;
	}

	/// <summary>
	/// Clears the zone-list flag while the zone is rebuilt and sets it again only after tile_zone
	/// has re-laid the tiles with zero offset.
	/// </summary>
	public IEnumerator rot_plate_square(GameObject wall, object list)
	{
		is_tail_zone_list = false;
		getZone_list(list, true);
		foreach (Transform roomModule in active_objectHit)
		{
			Destroy(roomModule.gameObject);
		}
		active_objectHit.Clear();
		// Destroy takes effect at the end of the frame, so this yield removes the old objects
		// before new tiles are laid.
		yield return null;
		tile_zone(wall, 0f, new Vector2(0f, 0f));
		is_tail_zone_list = true;
	}

	public IEnumerator offset_child_wall(GameObject _wall, string vector)
	{
		// The step is divided by 1000 and then by the wall's scale to give local units; for
		// example, a step of 10 gives 0.01, and on a wall with x scale 2 a left move is -0.005.
		float shov = plitka_offset_step / 1000f;
		Vector2 vector2 = new Vector2(0f, 0f);
		if (vector == "left")
		{
			vector2.x = -shov / _wall.transform.localScale.x;
		}
		else if (vector == "right")
		{
			vector2.x = shov / _wall.transform.localScale.x;
		}
		else if (vector == "up")
		{
			vector2.y = shov / _wall.transform.localScale.y;
		}
		else if (vector == "down")
		{
			vector2.y = -shov / _wall.transform.localScale.y;
		}
		_pp.good_mesh_square(_wall);
		// The floor gets the full_pol pass in addition to full, not in place of it.
		if (_wall.name == "pol")
		{
			StartCoroutine(full_pol(_wall, vector2));
		}
		full(_wall, vector2);
		foreach (Transform zone in _wall.transform)
		{
			if (zone.gameObject.name == "plitka(Clone)")
			{
				zone.transform.localPosition += (Vector3)vector2;
			}
			if (zone.gameObject.name == "_zone")
			{
				int pI = 0;
				foreach (Item_zone zone_info in Zone_list)
				{
					Debug.Log("zone_info.pos= " + zone_info.pos);
					// Vector3 == compares within a small tolerance, and the stored pos is
					// overwritten with the new world position, so later offsets still find this
					// zone.
					if (zone_info != null && zone_info.pos == zone.position)
					{
						myZone = new ZoneData();
						myZone._iUser = zone_info;
						zone.transform.localPosition += (Vector3)vector2;
						myZone._iUser.pos = zone.transform.position;
						Zone_list[pI] = myZone._iUser;
						mainObject.UNDO.Clear();
					}
					pI++;
				}
			}
		}
		// The wall is cut only after every tile and zone has moved.
		_core.cut_wall(_wall);
		yield return null;
	}

	public IEnumerator delete_child_wall(GameObject _wall)
	{
		if (_wall.name == "_zone")
		{
			delete_zone(_wall);
		}
		foreach (Transform zone in _wall.transform)
		{
			if (zone.gameObject.name == "plitka(Clone)")
			{
				Destroy(zone.gameObject);
			}
			else if (zone.gameObject.name == "_zone")
			{
				delete_zone(zone.gameObject);
			}
		}
		yield return null;
	}

	public IEnumerator border_good(string tip, GameObject _wall, Rect local_rect, Vector3 pos_Mou)
	{
		// The seam is converted into wall-local units per axis, so the half-seam gap stays the
		// same in world space on walls of any size.
		float shov_w = mainObject.SHOV / 100f / _wall.transform.localScale.x;
		float shov_l = mainObject.SHOV / 100f / _wall.transform.localScale.y;
		float shov_h = local_rect.width;
		GameObject abc = GameObject.CreatePrimitive(PrimitiveType.Cube);
		abc.transform.position = pos_Mou;
		abc.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		// For the vertical sides, the probe sits at rect.y shifted by half the rect height plus
		// half a seam; for example, y 0.2, height 0.3 and seam 0.02 give 0.36 for "сверху".
		if (tip == "снизу")
		{
			abc.transform.parent = _wall.transform;
			abc.transform.localPosition = new Vector3(0f, local_rect.y, 0f);
			float shiftY = abc.transform.localPosition.y - (local_rect.height / 2f + shov_l / 2f);
			Vector3 vector3_Y = abc.transform.localPosition;
			vector3_Y.y = shiftY;
			abc.transform.localPosition = vector3_Y;
			getZone(_wall, abc.transform.position);
		}
		else if (tip == "сверху")
		{
			abc.transform.parent = _wall.transform;
			abc.transform.localPosition = new Vector3(0f, local_rect.y, 0f);
			float shiftWallUp = abc.transform.localPosition.y + (local_rect.height / 2f + shov_l / 2f);
			Vector3 vector3_Yu = abc.transform.localPosition;
			vector3_Yu.y = shiftWallUp;
			abc.transform.localPosition = vector3_Yu;
			getZone(_wall, abc.transform.position);
		}
		else if (tip == "слева")
		{
			// Parenting keeps the cube's world position, so the horizontal sides shift from the
			// mouse point's local x by half the rect width plus half a seam.
			abc.transform.parent = _wall.transform;
			float shiftWallX = abc.transform.localPosition.x - (shov_h / 2f + shov_w / 2f);
			Vector3 vector3_Xw = abc.transform.localPosition;
			vector3_Xw.x = shiftWallX;
			abc.transform.localPosition = vector3_Xw;
			getZone(_wall, abc.transform.position);
		}
		else if (tip == "справа")
		{
			abc.transform.parent = _wall.transform;
			float shiftWallDown = abc.transform.localPosition.x + (shov_h / 2f + shov_w / 2f);
			Vector3 vector3_Yd = abc.transform.localPosition;
			vector3_Yd.x = shiftWallDown;
			abc.transform.localPosition = vector3_Yd;
			getZone(_wall, abc.transform.position);
		}
		// Destroy is deferred, so the probe's position has already been used by getZone.
		Destroy(abc);
		yield return null;
	}
}
