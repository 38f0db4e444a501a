/*
 * Draws the IMGUI context menus for a wall ("_wall") or floor ("pol") held in active_ObjectHit,
 * and runs the tiling and clearing actions their buttons trigger. Each button handler starts
 * coroutines, then closes its menu by clearing window_menu_zone or window_menu_wall and zeroing
 * _time1 and _time2. Undo is recorded either by starting save_Undo or by setting need_save_Undo.
 * tile_all_wall runs tile_one_wall on every "_wall" child of room. tile_one_wall either fills the
 * surface directly through _core.create_list_centers2 or builds a zone and offsets it.
 * create_label and delete_label add and remove red marker spheres tagged "Respawn".
 */
using System;
using System.Collections;
using UnityEngine;

public partial class _3D : MonoBehaviour
{
	/// <summary>
	/// Parents the sphere to obj only long enough to shift it in obj's local axes, then unparents
	/// it so it stays at that world point. The 0.1 local scale is applied while parented, so the
	/// marker's final size also depends on obj's scale.
	/// </summary>
	public virtual void create_label(Transform obj)
	{
		GameObject gameObject = GameObject.CreatePrimitive(PrimitiveType.Sphere);
		gameObject.transform.parent = obj.gameObject.transform;
		gameObject.transform.position = obj.position;
		gameObject.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		// The 0.5 shift is in obj's local units. If obj's z scale is 2, the marker ends up 1 world
		// unit along obj's negative forward axis.
		float num = gameObject.transform.localPosition.z - 0.5f;
		Vector3 localPosition = gameObject.transform.localPosition;
		localPosition.z = num;
		gameObject.transform.localPosition = localPosition;
		gameObject.gameObject.GetComponent<Renderer>().material.color = Color.red;
		gameObject.gameObject.name = "_label_1";
		// delete_label finds markers by this tag, so any other object carrying "Respawn" is
		// removed along with them.
		gameObject.tag = "Respawn";
		gameObject.transform.parent = null;
	}

	/// <summary>
	/// Destroys whatever carries the "Respawn" tag at call time. Unity defers Destroy to the end of
	/// the frame, so the objects still exist for the rest of this frame. If nothing is tagged, the
	/// loop does nothing.
	/// </summary>
	public virtual void delete_label()
	{
		int num = 0;
		GameObject[] array = GameObject.FindGameObjectsWithTag("Respawn");
		while (num < array.Length)
		{
			GameObject gam = array[num];
			UnityEngine.Object.Destroy(gam);
			num++;
		}
	}

	public virtual void SetWindow_menu_zone(int myId)
	{
		GUI.Box(new Rect(0f, 0f, 242f, 104f), string.Empty, mainObject.myStyle_window_242x104);
		// The flag latches once window17 contains m. After that the menu closes as soon as the
		// test fails, but it cannot close before the test has passed once.
		if (window17.Contains(m))
		{
			is_SetWindow_menu_zone = true;
		}
		if (!window17.Contains(m) && is_SetWindow_menu_zone)
		{
			mouseTexture = null;
			window_menu_zone = false;
			_time1 = 0f;
			_time2 = 0f;
		}
		if (active_ObjectHit.gameObject.name == "_wall")
		{
			if (GUI.Button(new Rect(36f, 2f, 32f, 32f), new GUIContent(mainObject.wall_tile_wall, mainObject.help_list[118]), GUIStyle.none))
			{
				// When readygetZone is false, the click still refreshes the wall view and closes
				// the menu without tiling.
				if (readygetZone)
				{
					Debug.Log("мостим зону=");
					// tile_zone runs synchronously between the two coroutine starts, so the undo
					// snapshot begins after the zone is laid.
					StartCoroutine(clear_active_objectHit());
					tile_zone(active_hit.transform.gameObject, zone_angle, zone_offset);
					StartCoroutine(save_Undo());
				}
				view_wall();
				_time1 = 0f;
				_time2 = 0f;
				window_menu_zone = false;
			}
			// The clear buttons flag undo only through need_save_Undo.
			if (mainObject.is_Tile && GUI.Button(new Rect(204f, 2f, 32f, 32f), new GUIContent(mainObject.move_clear_wall, mainObject.help_list[120]), GUIStyle.none))
			{
				StartCoroutine(delete_child_wall(active_ObjectHit.gameObject));
				need_save_Undo = true;
				_time1 = 0f;
				_time2 = 0f;
				window_menu_zone = false;
			}
		}
		if (active_ObjectHit.gameObject.name == "pol")
		{
			if (GUI.Button(new Rect(36f, 2f, 32f, 32f), new GUIContent(mainObject.wall_tile_wall, mainObject.help_list[121]), GUIStyle.none))
			{
				// Each side is inset by SHOV/100. With localScale.x 3 and SHOV 2, the width passed
				// is 2.96 and meshInSize receives -0.02.
				StartCoroutine(_core.create_list_centers2(active_ObjectHit.gameObject, 0, new Vector2(0f, 0f), _core.myCombeData, _core.meshInSize(_pp.ConturOfMesh(active_ObjectHit.gameObject), active_ObjectHit.localScale.x, active_ObjectHit.localScale.y, (0f - mainObject.SHOV) / 100f), active_ObjectHit.localScale.x - 2f * mainObject.SHOV / 100f, active_ObjectHit.localScale.y - 2f * mainObject.SHOV / 100f, 1, _core.s_u, new Vector2(0f, 0f)));
				// This reads list_centers after only the coroutine's first step has run, not after
				// it finishes.
				Debug.Log("list_centers=" + _core.list_centers.length);
				view_all_wall();
				// When is_child_tile is true, only the message help_list[119] is set and no tiling
				// starts.
				if (is_child_tile(active_ObjectHit))
				{
					mainObject.gl_MSG = mainObject.help_list[119];
				}
				else
				{
					StartCoroutine(tile_one_wall(active_ObjectHit.gameObject));
				}
				view_wall();
				_time1 = 0f;
				_time2 = 0f;
				window_menu_zone = false;
			}
			if (mainObject.is_Tile && GUI.Button(new Rect(204f, 2f, 32f, 32f), new GUIContent(mainObject.move_clear_wall, mainObject.help_list[123]), GUIStyle.none))
			{
				StartCoroutine(delete_child_wall(active_ObjectHit.gameObject));
				need_save_Undo = true;
				_time1 = 0f;
				_time2 = 0f;
				window_menu_zone = false;
			}
		}
		if (mainObject.help)
		{
			// GUI.tooltip holds the tooltip of the hovered control in this window. It is drawn at
			// the bottom of the menu and copied to mainObject.tooltip.
			myStyle.richText = true;
			GUI.Label(new Rect(40f, 75f, 200f, 25f), "<size=14><color=black>" + GUI.tooltip + "</color></size>", myStyle);
			mainObject.tooltip = GUI.tooltip;
		}
	}

	/// <summary>
	/// Grows the rect by delta on every side. Rect(100,50,242,104) with delta 20 becomes
	/// Rect(80,30,282,144). Rect is a struct, so the caller's value is unchanged.
	/// </summary>
	public virtual Rect rect_plus(Rect _rect, int delta)
	{
		_rect.x -= delta;
		_rect.y -= delta;
		_rect.width += 2 * delta;
		_rect.height += 2 * delta;
		return _rect;
	}

	public virtual void SetWindow_menu_wall(int myId)
	{
		GUI.Box(new Rect(0f, 0f, 242f, 104f), string.Empty, mainObject.myStyle_window_242x104);
		if (window3.Contains(m))
		{
			is_SetWindow_menu_wall = true;
		}
		// The 20-pixel margin means a small overshoot past window3 does not close the wall menu.
		if (!rect_plus(window3, 20).Contains(m) && is_SetWindow_menu_wall)
		{
			window_menu_wall = false;
			_time1 = 0f;
			_time2 = 0f;
		}
		if (active_ObjectHit.gameObject.name == "_wall")
		{
			// The whole-room button is hidden when the wall's parent is named "_korob".
			if (active_ObjectHit.gameObject.transform.parent.gameObject.name != "_korob" && GUI.Button(new Rect(2f, 2f, 32f, 32f), new GUIContent(mainObject.wall_tile_room, mainObject.help_list[117]), GUIStyle.none))
			{
				StartCoroutine(tile_all_wall());
				_time1 = 0f;
				_time2 = 0f;
				window_menu_wall = false;
			}
			if (GUI.Button(new Rect(36f, 2f, 32f, 32f), new GUIContent(mainObject.wall_tile_wall, mainObject.help_list[118]), GUIStyle.none))
			{
				view_all_wall();
				if (is_child_tile(active_ObjectHit))
				{
					mainObject.gl_MSG = mainObject.help_list[119];
				}
				else
				{
					StartCoroutine(tile_one_wall(active_ObjectHit.gameObject));
				}
				view_wall();
				_time1 = 0f;
				_time2 = 0f;
				window_menu_wall = false;
			}
			if (mainObject.is_Tile && GUI.Button(new Rect(172f, 2f, 32f, 32f), new GUIContent(mainObject.move_clear_wall, mainObject.help_list[120]), GUIStyle.none))
			{
				StartCoroutine(delete_child_wall(active_ObjectHit.gameObject));
				StartCoroutine(save_Undo());
				need_save_Undo = true;
				_time1 = 0f;
				_time2 = 0f;
				window_menu_wall = false;
			}
		}
		if (active_ObjectHit.gameObject.name == "pol")
		{
			if (GUI.Button(new Rect(36f, 2f, 32f, 32f), new GUIContent(mainObject.wall_tile_wall, mainObject.help_list[121]), GUIStyle.none))
			{
				view_all_wall();
				if (is_child_tile(active_ObjectHit))
				{
					mainObject.gl_MSG = mainObject.help_list[119];
				}
				else
				{
					StartCoroutine(tile_one_wall(active_ObjectHit.gameObject));
				}
				view_wall();
				_time1 = 0f;
				_time2 = 0f;
				window_menu_wall = false;
			}
			if (mainObject.is_Tile && GUI.Button(new Rect(172f, 2f, 32f, 32f), new GUIContent(mainObject.move_clear_wall, mainObject.help_list[123]), GUIStyle.none))
			{
				StartCoroutine(delete_child_wall(active_ObjectHit.gameObject));
				StartCoroutine(save_Undo());
				need_save_Undo = true;
				_time1 = 0f;
				_time2 = 0f;
				window_menu_wall = false;
			}
		}
		// Clearing the room works in two passes. First, delete_child_wall runs on each room child
		// named "_wall" or "pol". Second, under every "korob"-tagged object, each grandchild is
		// destroyed except those named "zone_tile", which are detached.
		if (mainObject.is_Tile && GUI.Button(new Rect(206f, 2f, 32f, 32f), new GUIContent(mainObject.move_clear_room, mainObject.help_list[124]), GUIStyle.none))
		{
			int childCount = room.transform.childCount;
			for (int i = 0; i < childCount; i++)
			{
				if (room.transform.GetChild(i).gameObject.name == "_wall" || room.transform.GetChild(i).gameObject.name == "pol")
				{
					StartCoroutine(delete_child_wall(room.transform.GetChild(i).gameObject));
				}
			}
			int num = 0;
			GameObject[] array = GameObject.FindGameObjectsWithTag("korob");
			while (num < array.Length)
			{
				// Enumerating a Transform visits only its direct children.
				IEnumerator enumerator = array[num].transform.GetEnumerator();
				while (enumerator.MoveNext())
				{
					Transform transform = (Transform)enumerator.Current;
					// The loop runs backwards because setting parent to null removes the child
					// from the list at once, which shifts the indices of later children.
					for (int j = transform.childCount - 1; j >= 0; j--)
					{
						Transform transform2 = transform.GetChild(j);
						if (transform2.gameObject.name == "zone_tile")
						{
							transform2.parent = null;
							continue;
						}
						UnityEngine.Object.Destroy(transform2.gameObject);
					}
				}
				num++;
			}
			StartCoroutine(save_Undo());
			need_save_Undo = true;
			_time1 = 0f;
			_time2 = 0f;
			window_menu_wall = false;
		}
		// In non-tile mode this button lays rows along the top and bottom of all walls. It is
		// offered only for a "_wall" outside "_korob".
		if (!mainObject.is_Tile && active_ObjectHit.gameObject.name == "_wall" && active_ObjectHit.gameObject.transform.parent.gameObject.name != "_korob" && GUI.Button(new Rect(2f, 36f, 32f, 32f), new GUIContent(mainObject.tile_room_line_up_down, "ряды сверху, снизу по всем стенам"), GUIStyle.none))
		{
			StartCoroutine(tile_room_line_up_down());
			mouseTexture = null;
			_time1 = 0f;
			_time2 = 0f;
			window_menu_wall = false;
		}
		if (!GetComponent<Camera>().orthographic)
		{
			if (active_ObjectHit.gameObject.transform.parent.gameObject.name == "pol")
			{
				help2D3D = mainObject.help_list[182];
			}
			else
			{
				help2D3D = mainObject.help_list[183];
			}
			if (GUI.Button(new Rect(2f, 70f, 32f, 32f), new GUIContent(mainObject.button_menu_move_2D, help2D3D), GUIStyle.none))
			{
				GetComponent<Camera>().orthographic = true;
				camera_orthographic = true;
				// An orthographic size of 1.8 shows 3.6 world units vertically.
				GetComponent<Camera>().orthographicSize = 1.8f;
				if (active_ObjectHit.gameObject.name == "_wall")
				{
					// The camera is parented briefly to the wall so that local z of -1000 puts it
					// behind the wall along the wall's own axis. The distance is scaled by the
					// wall's scale. The camera is then reparented to room and keeps its world
					// position.
					GetComponent<Camera>().transform.parent = active_ObjectHit.gameObject.transform;
					GetComponent<Camera>().transform.rotation = Quaternion.Euler(0f, active_ObjectHit.transform.eulerAngles.y, 0f);
					GetComponent<Camera>().transform.position = active_ObjectHit.position;
					Vector3 localPosition = GetComponent<Camera>().transform.localPosition;
					localPosition.z = -1000f;
					GetComponent<Camera>().transform.localPosition = localPosition;
					GetComponent<Camera>().transform.parent = room.transform;
					act_wall(active_ObjectHit);
				}
				else if (active_ObjectHit.gameObject.name == "pol")
				{
					GetComponent<Camera>().transform.rotation = Quaternion.Euler(90f, 0f, 0f);
					// The camera looks straight down from ceiling height over the room centre.
					// With X from 0 to 4 and H_Room 270, x is 2 and y is 2.7.
					GetComponent<Camera>().transform.position = new Vector3(room_minX + (room_maxX - room_minX) / 2f, (float)mainObject.H_Room / 100f, room_minZ + (room_maxZ - room_minZ) / 2f);
					act_wall(active_ObjectHit);
				}
			}
		}
		else if (GUI.Button(new Rect(2f, 70f, 32f, 32f), new GUIContent(mainObject.button_menu_move_3D, mainObject.help_list[184]), GUIStyle.none))
		{
			GetComponent<Camera>().orthographic = false;
			camera_orthographic = false;
			// The rotation is reset before x and y are read, so both become 0.
			transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			x = transform.eulerAngles.y;
			y = transform.eulerAngles.x;
			GetComponent<Camera>().transform.parent = room.transform;
			// The camera sits at half the room height plus 0.2. With H_Room 270 that is 1.55.
			GetComponent<Camera>().transform.position = new Vector3(room_minX + (room_maxX - room_minX) / 2f, (float)mainObject.H_Room / 2f / 100f + 0.2f, room_minZ + (room_maxZ - room_minZ) / 2f);
			no_act_wall(1000);
		}
		if (mainObject.help)
		{
			myStyle.richText = true;
			GUI.Label(new Rect(40f, 75f, 200f, 25f), "<size=14><color=black>" + GUI.tooltip + "</color></size>", myStyle);
			mainObject.tooltip = GUI.tooltip;
		}
	}

	/// <summary>
	/// Does nothing unless readygetZone is true. One tile_one_wall runs per wall, all started in
	/// the same frame. need_save_Undo is set after one frame, possibly while those coroutines are
	/// still running.
	/// </summary>
	public virtual IEnumerator tile_all_wall()
	{
		if (readygetZone)
		{
			view_all_wall();
			int childCount = room.transform.childCount;
			for (int i = 0; i < childCount; i++)
			{
				if (room.transform.GetChild(i).gameObject.name == "_wall")
				{
					StartCoroutine(tile_one_wall(room.transform.GetChild(i).gameObject));
				}
			}
			yield return null;
			need_save_Undo = true;
		}
	}

	public virtual IEnumerator tile_one_wall(GameObject _wall)
	{
		int number_ListUseCombe = -1;
		// The combe is registered before readygetZone is checked, so registration happens even
		// when no tiling follows. The returned index selects the CombeData passed to
		// create_list_centers2.
		number_ListUseCombe = _core.add_ListUseCombe(_core.myCombeData);
		if (readygetZone)
		{
			// Combe "0_1_0" or an empty combe fills the wall directly. Any other combe goes
			// through zone creation and offsetting.
			if (_core.active_Combe == "0_1_0" || _core.active_Combe == string.Empty)
			{
				StartCoroutine(_core.create_list_centers2(_wall, 0f, new Vector2(0f, 0f), (CombeData)mainObject.ListUseCombe[number_ListUseCombe], _core.meshInSize(_pp.VerticesOfMesh(_wall), _wall.transform.localScale.x, _wall.transform.localScale.y, (0f - mainObject.SHOV) / 100f), _wall.transform.localScale.x - 2f * mainObject.SHOV / 100f, _wall.transform.localScale.y - 2f * mainObject.SHOV / 100f, 1, _core.s_u, new Vector2(0f, 0f)));
			}
			else
			{
				create_zone(_wall);
				// The zone's position, move and rotate are zeroed before offset_rotate_zone, so
				// the zone starts unshifted at the wall origin.
				activeZone.transform.localPosition = new Vector3(0f, 0f, 0f);
				get_zone_obj(_wall);
				myZone._iUser.move = new Vector2(0f, 0f);
				myZone._iUser.rotate = 0;
				StartCoroutine(offset_rotate_zone(activeZone, is_copy: false));
				is_offset = true;
			}
		}
		yield return null;
		need_save_Undo = true;
	}
}
