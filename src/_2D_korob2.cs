/*
 * Drives one box in the plan editor: clicking selects it, dragging moves it in the X-Z plane, keys
 * and the scroll wheel resize and turn it, and OnGUI labels its edge lengths. Shared state lives
 * in two scene components found in Start. The camera's _2D holds the selected box index and the
 * selection flags. Main's global_sc holds active_korob_room, a flat list with three entries per
 * box: position at index*3, Euler rotation at index*3+1 and size at index*3+2. OnMouseDown finds
 * the index by matching this transform's position, Update edits the list while the mouse is held
 * or the box is hovered, and OnMouseUp writes the dragged position back.
 */
using System;
using System.Collections.Generic;
using UnityScript.Lang;

[System.Serializable]
public class _2D_korob2 : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Editor state on the camera object; activeIDkorob is -1 when no box is selected.
	/// </summary>
	public _2D _2D;

	private global_sc mainObject;

	/// <summary>
	/// Size entry of the selected box as last read in Update; OnGUI scales contour edges by its x
	/// and z, so labels use the value from the last frame this box was hovered while selected.
	/// </summary>
	public UnityEngine.Vector3 _Vector3;

	public UnityEngine.Vector3 _rVector3;

	public float _rAngle;

	private UnityEngine.Vector3 curScreenPoint;

	private UnityEngine.Vector3 curPosition;

	/// <summary>
	/// Transform whose x and z OnMouseUp copies into the position entry; set to this transform on
	/// selection and on each drag frame.
	/// </summary>
	private UnityEngine.Transform curTransform;

	/// <summary>
	/// Gate for the R key, cleared for a while by sleep_.
	/// </summary>
	private bool is_sleep;

	private UnityEngine.Vector3 curScreenPointStart;

	/// <summary>
	/// Screen-space position of the box at selection; its z is the depth used to turn mouse
	/// positions back into world points while dragging.
	/// </summary>
	private UnityEngine.Vector3 screenPoint;

	/// <summary>
	/// World offset from the mouse's world point to the box centre at the moment of the click, so
	/// the centre does not jump to the cursor.
	/// </summary>
	private UnityEngine.Vector3 offset;

	/// <summary>
	/// True between OnMouseDown and OnMouseUp; Update drags only while it is set.
	/// </summary>
	private bool MouseDown;

	/// <summary>
	/// Real time of the last press on a hovered, selected box; OnMouseUp treats a release within
	/// 0.3 s of it as a click.
	/// </summary>
	private double s_time;

	/// <summary>
	/// Set while the pointer is over this box and it is selected, cleared on exit; keyboard and
	/// wheel edits need it.
	/// </summary>
	public bool on_active_korob;

	/// <summary>
	/// Screen position of the box centre, used in OnGUI to push each label toward it.
	/// </summary>
	public UnityEngine.Vector2 screenPoint2;

	public UnityEngine.Vector2 screenPoint3;

	public _2D_korob2()
	{
		// Starts true so the first R press is accepted.
		is_sleep = true;
		offset = new UnityEngine.Vector3((float)0, (float)0, (float)0);
	}

	public virtual void Start()
	{
		_2D = (_2D)((UnityEngine.GameObject.Find("Camera")).GetComponent("_2D"));
		mainObject = (global_sc)((UnityEngine.GameObject.Find("Main")).GetComponent("global_sc"));
	}

	public virtual void Update()
	{
		if (!mainObject.is_Tile)
		{
			// Dragging: a selected, highlighted box follows the mouse in X and Z only, keeping its
			// height, and camera mouse control is switched off so the view stays put.
			if (_2D.activeIDkorob != -1 && MouseDown && GetComponent<UnityEngine.Renderer>().material.color == UnityEngine.Color.yellow)
			{
				_2D.mouseCamera = false;
				curScreenPoint = new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z);
				curPosition = UnityEngine.Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
				float newX = curPosition.x;
				UnityEngine.Vector3 positionX = transform.position;
				positionX.x = newX;
				transform.position = positionX;
				float newZ = curPosition.z;
				UnityEngine.Vector3 positionZ = transform.position;
				positionZ.z = newZ;
				transform.position = positionZ;
				curTransform = transform;
			}
			// Keyboard and wheel edits need the pointer over this selected box; only one branch
			// runs per frame, in the order A, D, W, S, R, wheel.
			if (mainObject.on_korob && on_active_korob)
			{
				_2D.mouseCamera = false;
				if (GetComponent<UnityEngine.Renderer>().material.color == UnityEngine.Color.yellow && _2D.activeIDkorob != -1)
				{
					// Size entry of the selected box; each key writes it to the list and to
					// localScale together so the two stay equal.
					_Vector3 = (UnityEngine.Vector3)(mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 2]);
					if (mainObject.is_Tile)
					{
						return;
					}
					if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.A))
					{
						// A widens and D narrows by 0.01 each frame the key is held, so the rate
						// follows the frame rate; w_korob shows the width times 100, e.g. 1.25
						// gives 125.
						_Vector3.x = _Vector3.x + 0.01f;
						mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 2] = _Vector3;
						float scaleValue = _Vector3.x;
						UnityEngine.Vector3 scale = transform.localScale;
						scale.x = scaleValue;
						transform.localScale = scale;
						_2D.w_korob = _Vector3.x * 100f;
					}
					else
					{
						if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.D))
						{
							_Vector3.x = _Vector3.x - 0.01f;
							mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 2] = _Vector3;
							float scaleValue = _Vector3.x;
							UnityEngine.Vector3 scale = transform.localScale;
							scale.x = scaleValue;
							transform.localScale = scale;
							_2D.w_korob = _Vector3.x * 100f;
						}
						else
						{
							if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.W))
							{
								// W and S do the same on z, reported through s_korob.
								_Vector3.z = _Vector3.z + 0.01f;
								mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 2] = _Vector3;
								float scaleValue = _Vector3.z;
								UnityEngine.Vector3 scale = transform.localScale;
								scale.z = scaleValue;
								transform.localScale = scale;
								_2D.s_korob = _Vector3.z * 100f;
							}
							else
							{
								if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.S))
								{
									_Vector3.z = _Vector3.z - 0.01f;
									mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 2] = _Vector3;
									float scaleValue = _Vector3.z;
									UnityEngine.Vector3 scale = transform.localScale;
									scale.z = scaleValue;
									transform.localScale = scale;
									_2D.s_korob = _Vector3.z * 100f;
								}
								else
								{
									if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.R) && is_sleep)
									{
										// R adds 15 degrees to the rotation entry and wraps from
										// 330 back to 0 (315, 330, 0), then starts sleep_ to hold
										// off repeats.
										_rVector3 = (UnityEngine.Vector3)(mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 1]);
										if (_rVector3.y >= 330f)
										{
											_rVector3.y = 0;
										}
										else
										{
											_rVector3.y = _rVector3.y + 15f;
										}
										mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 1] = _rVector3;
										transform.localRotation = UnityEngine.Quaternion.Euler((UnityEngine.Vector3)(mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 1]));
										StartCoroutine(sleep_());
									}
									else
									{
										if (UnityEngine.Input.GetAxis("Mouse ScrollWheel") != 0)
										{
											// Wheel rotation is the axis value times 50 degrees,
											// e.g. 0.1 gives 5; the sum is wrapped once, so -5
											// becomes 355 and 365 becomes 5, while exactly 360 is
											// kept.
											_rAngle = UnityEngine.Input.GetAxis("Mouse ScrollWheel") * 50;
											_rVector3 = (UnityEngine.Vector3)(mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 1]);
											_rVector3.y = _rVector3.y + _rAngle;
											if (_rVector3.y < 0)
											{
												_rVector3.y = _rVector3.y + 360;
											}
											else
											{
												if (_rVector3.y > 360f)
												{
													_rVector3.y = _rVector3.y - 360;
												}
											}
											mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 1] = _rVector3;
											_2D.r_korob = _rVector3.y;
											transform.localRotation = UnityEngine.Quaternion.Euler((UnityEngine.Vector3)(mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 1]));
										}
									}
								}
							}
						}
					}
				}
			}
		}
		else
		{
			// While is_Tile is set, Update only refreshes the transform reference.
			curTransform = transform;
		}
	}

	/// <summary>
	/// Coroutine started by the R key: is_sleep stays false for half a second of scaled game time,
	/// so Update ignores R until it ends and holding R turns the box in steps.
	/// </summary>
	public virtual System.Collections.IEnumerator sleep_()
	{
		is_sleep = false;
		yield return new UnityEngine.WaitForSeconds(0.5f);
		is_sleep = true;
	}

	/// <summary>
	/// The index comes from findIndexOf on the current position, so a box whose position entry is
	/// not within 0.1 of its transform cannot be selected; selecting clears door, window and model
	/// selections and captures the grab offset.
	/// </summary>
	public virtual void OnMouseDown()
	{
		// s_time is only refreshed when the press lands on a hovered selected box; otherwise
		// OnMouseUp compares against an older time.
		if (mainObject.on_korob && on_active_korob)
		{
			s_time = UnityEngine.Time.realtimeSinceStartup;
		}
		if (_2D.activeIDkorob == -1)
		{
			_2D.activeIDkorob = findIndexOf(mainObject.active_korob_room, transform.position);
			if (_2D.activeIDkorob != -1)
			{
				GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.yellow;
				_2D.original_Mesh((transform.transform).gameObject);
				on_active_korob = true;
				_2D.str1 = string.Empty;
				_2D.activeIDdoor = -1;
				_2D.clear_Active_doors();
				_2D.activeIDwindow = -1;
				_2D.clear_Active_windows();
				_2D.activeIDmodel = -1;
				_2D.clear_Active_models();
				screenPoint = UnityEngine.Camera.main.WorldToScreenPoint(gameObject.transform.position);
				offset = gameObject.transform.position - UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z));
				curTransform = transform;
			}
		}
		else
		{
			_2D.original_Mesh((transform.transform).gameObject);
			// A click on a box that isn't yellow while another box is active moves the selection
			// here and records screenPoint and offset for this box.
			if (GetComponent<UnityEngine.Renderer>().material.color != UnityEngine.Color.yellow)
			{
				_2D.activeIDkorob = -1;
				_2D.clear_Active_korobs();
				_2D.activeIDkorob = findIndexOf(mainObject.active_korob_room, transform.position);
				if (_2D.activeIDkorob != -1)
				{
					GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.yellow;
					on_active_korob = true;
					_2D.str1 = string.Empty;
					_2D.activeIDdoor = -1;
					_2D.clear_Active_doors();
					_2D.activeIDwindow = -1;
					_2D.clear_Active_windows();
					_2D.activeIDmodel = -1;
					_2D.clear_Active_models();
					screenPoint = UnityEngine.Camera.main.WorldToScreenPoint(gameObject.transform.position);
					offset = gameObject.transform.position - UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z));
					curTransform = transform;
				}
			}
			else
			{
				// Already selected: only the grab offset is refreshed, reusing the screenPoint
				// depth saved at selection.
				offset = gameObject.transform.position - UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, screenPoint.z));
			}
		}
		MouseDown = true;
	}

	/// <summary>
	/// Moving is done in Update; here camera control is turned off and, while tiles exist, a
	/// message is posted instead.
	/// </summary>
	public virtual void OnMouseDrag()
	{
		_2D.mouseCamera = false;
		if (mainObject.is_Tile)
		{
			mainObject.gl_MSG = "Менять конструктив можно только\n при отсутствии плиток!";
		}
	}

	/// <summary>
	/// Linear scan that tests only position entries: flag cycles 0, 1, 2, so entries at i = 0, 3, 6
	/// and so on are compared and rotation and size entries are skipped. A match needs x and z both
	/// within 0.1, with y ignored, and returns i / 3, e.g. a match at i = 6 gives box 2. The first
	/// match wins; -1 means none, including for an empty list.
	/// </summary>
	public virtual int findIndexOf(object list, UnityEngine.Vector3 item11)
	{
		int flag = 0;
		for (int i = 0; i < mainObject.active_korob_room.length; i++)
		{
			int j = 0;
			j = UnityBuiltins.parseInt(i / 3);
			if (flag == 0)
			{
				UnityEngine.Vector3 item1 = (UnityEngine.Vector3)(mainObject.active_korob_room[i]);
				if (System.Math.Abs(item1.x - item11.x) < 0.1f && System.Math.Abs(item1.z - item11.z) < 0.1f)
				{
					return j;
				}
				if (item1.x == item11.x && item1.z == item11.z)
				{
					return j;
				}
				else
				{
					flag++;
				}
			}
			else
			{
				if (flag == 1)
				{
					flag++;
				}
				else
				{
					if (flag == 2)
					{
						flag = 0;
					}
				}
			}
		}
		return -1;
	}

	public virtual void OnMouseUp()
	{
		// A release within 0.3 s counts as a click and deselects a selected, hovered box,
		// returning it to the hover colour. A longer hold ends a drag, and the dragged x and z are
		// stored in the position entry, keeping its stored y.
		if (System.Math.Abs(UnityEngine.Time.realtimeSinceStartup - s_time) < 0.3f)
		{
			if (GetComponent<UnityEngine.Renderer>().material.color == UnityEngine.Color.yellow && on_active_korob)
			{
				_2D.activeIDkorob = -1;
				GetComponent<UnityEngine.Renderer>().material.color = new UnityEngine.Color32((byte)252, (byte)252, (byte)188, (byte)255);
				_2D.clear_Active_korobs();
			}
		}
		else
		{
			if (_2D.activeIDkorob != -1 && mainObject.on_korob && on_active_korob)
			{
				UnityEngine.Vector3 pos = (UnityEngine.Vector3)(mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 0]);
				pos.x = curTransform.position.x;
				pos.z = curTransform.position.z;
				mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 0] = pos;
			}
		}
		// Change_room is raised after every release, click or drag.
		_2D.Change_room = true;
		MouseDown = false;
	}

	/// <summary>
	/// Hovering an unselected box lets the wheel scroll the camera, tints it the hover colour and
	/// shows the help hint; hovering the selected box hands the wheel to rotation in Update.
	/// </summary>
	public virtual void OnMouseEnter()
	{
		mainObject.on_korob = true;
		if (GetComponent<UnityEngine.Renderer>().material.color != UnityEngine.Color.yellow)
		{
			_2D.mouseCameraScroll = true;
		}
		else
		{
			_2D.mouseCameraScroll = false;
			on_active_korob = true;
		}
		if (GetComponent<UnityEngine.Renderer>().material.color != UnityEngine.Color.yellow)
		{
			GetComponent<UnityEngine.Renderer>().material.color = new UnityEngine.Color32((byte)252, (byte)252, (byte)188, (byte)255);
			_2D.str1 = "Нажмите ЛКМ и передвигайте короб мышью. \nВызов меню параметров -ПКМ.\nВыделение короба -клик ЛКМ";
		}
		else
		{
			_2D.str1 = string.Empty;
		}
	}

	public virtual void OnMouseExit()
	{
		// Restores camera scrolling and, for an unselected box, the grey idle colour that OnGUI
		// uses to tell idle boxes apart.
		mainObject.on_korob = false;
		on_active_korob = false;
		_2D.mouseCameraScroll = true;
		if (GetComponent<UnityEngine.Renderer>().material.color != UnityEngine.Color.yellow)
		{
			GetComponent<UnityEngine.Renderer>().material.color = new UnityEngine.Color32((byte)166, (byte)166, (byte)166, (byte)255);
		}
		_2D.str1 = string.Empty;
	}

	/// <summary>
	/// Tells whether the selected box, with its stored size and centred at _pos, stays clear of
	/// every other box. Both are treated as axis-aligned rectangles in X-Z, so stored rotations are
	/// ignored. Exactly three entries of the selected box are skipped, which keeps flag in phase (0
	/// position, 1 rotation, 2 size), and each other box is tested once its size is read; the first
	/// overlap returns false.
	/// </summary>
	public virtual bool GoodPosModel(UnityEngine.Vector3 _pos)
	{
		UnityEngine.Vector3 _vec = (UnityEngine.Vector3)(mainObject.active_korob_room[(_2D.activeIDkorob * 3) + 2]);
		UnityEngine.Vector3 origin = default(UnityEngine.Vector3);
		UnityEngine.Vector3 korob = default(UnityEngine.Vector3);
		int i = 0;
		int flag = 0;
		UnityEngine.Vector3 item;
		System.Collections.IEnumerator roomEnumerator = UnityRuntimeServices.GetEnumerator(mainObject.active_korob_room);
		while (roomEnumerator.MoveNext())
		{
			item = (UnityEngine.Vector3)roomEnumerator.Current;
			if (i != (_2D.activeIDkorob * 3) + 0 && i != (_2D.activeIDkorob * 3) + 1 && i != (_2D.activeIDkorob * 3) + 2)
			{
				if (flag == 0)
				{
					origin = (UnityEngine.Vector3)(mainObject.active_korob_room[i]);
					flag++;
				}
				else
				{
					if (flag == 1)
					{
						flag++;
					}
					else
					{
						if (flag == 2)
						{
							korob = (UnityEngine.Vector3)(mainObject.active_korob_room[i]);
							flag = 0;
							if (is_intersection(new UnityEngine.Vector2(_pos.x - _vec.x / 2, _pos.z - _vec.z / 2), new UnityEngine.Vector2(_pos.x - _vec.x / 2, _pos.z + _vec.z / 2), new UnityEngine.Vector2(_pos.x + _vec.x / 2, _pos.z + _vec.z / 2), new UnityEngine.Vector2(_pos.x + _vec.x / 2, _pos.z - _vec.z / 2), new UnityEngine.Vector2(origin.x - korob.x / 2, origin.z - korob.z / 2), new UnityEngine.Vector2(origin.x - korob.x / 2, origin.z + korob.z / 2), new UnityEngine.Vector2(origin.x + korob.x / 2, origin.z + korob.z / 2), new UnityEngine.Vector2(origin.x + korob.x / 2, origin.z - korob.z / 2)))
							{
								return false;
							}
						}
					}
				}
			}
			i++;
		}
		return true;
	}

	/// <summary>
	/// Overlap test of two axis-aligned rectangles. The P corners are reduced to bounds where max
	/// ends up holding the smallest coordinate and min the largest; the seeds of ±1000 assume
	/// coordinates inside that range. Z_1 and Z_3 must be the low and high corners of the other
	/// rectangle, as GoodPosModel passes them.
	/// </summary>
	public virtual bool is_intersection(UnityEngine.Vector2 P_1, UnityEngine.Vector2 P_2, UnityEngine.Vector2 P_3, UnityEngine.Vector2 P_4, UnityEngine.Vector2 Z_1, UnityEngine.Vector2 Z_2, UnityEngine.Vector2 Z_3, UnityEngine.Vector2 Z_4)
	{
		UnityEngine.Vector2 max = new UnityEngine.Vector2(1000f, 1000f);
		UnityEngine.Vector2 min = new UnityEngine.Vector2(-1000f, -1000f);
		if (P_1.x < max.x)
		{
			max.x = P_1.x;
		}
		if (P_1.x > min.x)
		{
			min.x = P_1.x;
		}
		if (P_2.x < max.x)
		{
			max.x = P_2.x;
		}
		if (P_2.x > min.x)
		{
			min.x = P_2.x;
		}
		if (P_3.x < max.x)
		{
			max.x = P_3.x;
		}
		if (P_3.x > min.x)
		{
			min.x = P_3.x;
		}
		if (P_4.x < max.x)
		{
			max.x = P_4.x;
		}
		if (P_4.x > min.x)
		{
			min.x = P_4.x;
		}
		if (P_1.y < max.y)
		{
			max.y = P_1.y;
		}
		if (P_1.y > min.y)
		{
			min.y = P_1.y;
		}
		if (P_2.y < max.y)
		{
			max.y = P_2.y;
		}
		if (P_2.y > min.y)
		{
			min.y = P_2.y;
		}
		if (P_3.y < max.y)
		{
			max.y = P_3.y;
		}
		if (P_3.y > min.y)
		{
			min.y = P_3.y;
		}
		if (P_4.y < max.y)
		{
			max.y = P_4.y;
		}
		if (P_4.y > min.y)
		{
			min.y = P_4.y;
		}
		// Per axis the ranges overlap if P's low edge lies inside Z's range or Z's low edge inside
		// P's, touching edges included; e.g. P from 0 to 2 and Z from 1 to 3 fails the first test,
		// then passes 0 ≤ 1 ≤ 2.
		return (((Z_1.x <= max.x && max.x <= Z_3.x) || (max.x <= Z_1.x && Z_1.x <= min.x)) && ((Z_1.y <= max.y && max.y <= Z_3.y) || (max.y <= Z_1.y && Z_1.y <= min.y)));
	}

	/// <summary>
	/// Rotates a point about the origin by angle degrees, counterclockwise for positive angles; (1,
	/// 0) by 90 gives about (0, 1), and zero returns the input.
	/// </summary>
	public virtual UnityEngine.Vector2 rotate(UnityEngine.Vector2 point, float angle)
	{
		if (angle == 0)
		{
			return point;
		}
		else
		{
			return new UnityEngine.Vector2() {x = point.x * UnityEngine.Mathf.Cos(angle / 180 * 3.1415927f) - point.y * UnityEngine.Mathf.Sin(angle / 180 * 3.1415927f), y = point.x * UnityEngine.Mathf.Sin(angle / 180 * 3.1415927f) + point.y * UnityEngine.Mathf.Cos(angle / 180 * 3.1415927f)};
		}
	}

	/// <summary>
	/// While a box is selected and this one is not grey, writes a length label at the middle of
	/// each edge of the selected box's contours from list_contur_korobs.
	/// </summary>
	public virtual void OnGUI()
	{
		if (_2D.activeIDkorob != -1 && GetComponent<UnityEngine.Renderer>().material.color != new UnityEngine.Color32((byte)166, (byte)166, (byte)166, (byte)255))
		{
			_2D.myStyle.richText = true;
			screenPoint2 = (UnityEngine.Vector2)(UnityEngine.Camera.main.WorldToScreenPoint(transform.position));
			System.Collections.IEnumerator conturEnumerator = UnityRuntimeServices.GetEnumerator(mainObject.list_contur_korobs[_2D.activeIDkorob]);
			while (conturEnumerator.MoveNext())
			{
				object current = conturEnumerator.Current;
				if (!(current is UnityEngine.Vector2[]))
				{
					current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.Vector2[]));
				}
				UnityEngine.Vector2[] contur = (UnityEngine.Vector2[])current;
				int i = 0;
				UnityEngine.Vector2 vec1 = default(UnityEngine.Vector2);
				UnityEngine.Vector2 vec2 = default(UnityEngine.Vector2);
				UnityEngine.Vector2 vec = default(UnityEngine.Vector2);
				float _koorob_size = default(float);
				UnityEngine.Vector2[] points = contur;
				int pointIndex = 0;
				int pointCount = ((System.Array)points).Length;
				while (pointIndex < pointCount)
				{
					if (i != 0)
					{
						vec1 = contur[i - 1];
						UnityRuntimeServices.Update(conturEnumerator, (UnityEngine.Vector2[])contur);
						vec2 = contur[i];
						UnityRuntimeServices.Update(conturEnumerator, (UnityEngine.Vector2[])contur);
						// Contour x is scaled by size.x and contour y by size.z; e.g. (-0.5, -0.5)
						// to (0.5, -0.5) with size.x 2 becomes a 2-unit edge labelled 200.
						vec1.x = vec1.x * _Vector3.x;
						vec2.x = vec2.x * _Vector3.x;
						vec1.y = vec1.y * _Vector3.z;
						vec2.y = vec2.y * _Vector3.z;
						_koorob_size = UnityEngine.Vector2.Distance(vec1, vec2) * 100;
						vec = vec1 + (vec2 - vec1) / 2;
						// The midpoint is turned by the negative Y Euler angle to follow the box's
						// rotation in X-Z, then taken from world to screen.
						vec = rotate(vec, -(transform.localEulerAngles.y));
						screenPoint3 = (UnityEngine.Vector2)(UnityEngine.Camera.main.WorldToScreenPoint(transform.position + new UnityEngine.Vector3(vec.x, (float)0, vec.y)));
						// Screen y grows upward here, so a label below the centre moves up 20
						// pixels and one right of it moves left 30, pulling labels toward the box.
						if (screenPoint2.y > screenPoint3.y)
						{
							screenPoint3.y = screenPoint3.y + 20;
						}
						if (screenPoint2.x < screenPoint3.x)
						{
							screenPoint3.x = screenPoint3.x - 30;
						}
						// GUI rows count from the top, hence Screen.height minus y; zero-length
						// edges get no label.
						if (_koorob_size != 0)
						{
							UnityEngine.GUI.Label(new UnityEngine.Rect(screenPoint3.x, UnityEngine.Screen.height - screenPoint3.y, (float)20, (float)20), "<size=12><color=black>" + _koorob_size.ToString("f0") + "</color></size>", _2D.myStyle);
						}
					}
					else
					{
						// Point 0 pairs with the last point, closing the contour.
						vec1 = contur[UnityScript.Lang.Extensions.get_length((System.Array)contur) - 1];
						UnityRuntimeServices.Update(conturEnumerator, (UnityEngine.Vector2[])contur);
						vec2 = contur[i];
						UnityRuntimeServices.Update(conturEnumerator, (UnityEngine.Vector2[])contur);
						vec1.x = vec1.x * _Vector3.x;
						vec2.x = vec2.x * _Vector3.x;
						vec1.y = vec1.y * _Vector3.z;
						vec2.y = vec2.y * _Vector3.z;
						_koorob_size = UnityEngine.Vector2.Distance(vec1, vec2) * 100;
						vec = vec1 + (vec2 - vec1) / 2;
						vec = rotate(vec, -(transform.localEulerAngles.y));
						screenPoint3 = (UnityEngine.Vector2)(UnityEngine.Camera.main.WorldToScreenPoint(transform.position + new UnityEngine.Vector3(vec.x, (float)0, vec.y)));
						if (screenPoint2.y > screenPoint3.y)
						{
							screenPoint3.y = screenPoint3.y + 20;
						}
						if (screenPoint2.x < screenPoint3.x)
						{
							screenPoint3.x = screenPoint3.x - 30;
						}
						if (_koorob_size != 0)
						{
							UnityEngine.GUI.Label(new UnityEngine.Rect(screenPoint3.x, UnityEngine.Screen.height - screenPoint3.y, (float)20, (float)20), "<size=12><color=black>" + _koorob_size.ToString("f0") + "</color></size>", _2D.myStyle);
						}
					}
					i++;
					pointIndex++;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
