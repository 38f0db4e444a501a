/*
 * Lets the user select, drag and turn one model in a 2D room view with the mouse, and writes the
 * changes back into shared arrays on global_sc. Each model uses three entries in a row in
 * mainObject.active_model_room: position (+0), Euler rotation (+1) and size (+2). findIndexOf
 * locates that triple, and its model number is stored in _2D.activeIDmodel. A yellow material
 * marks the selected model, and OnMouseEnter, OnMouseDown, OnMouseDrag and OnMouseUp move it
 * through hover, select, drag and commit. While walls are solid, GoodPosModel2 tests the turned
 * footprint against the room outline in list and leaves _min and _max for the drag's sliding
 * checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class _2D_model : MonoBehaviour
{
	public _2D _2D;
	public pp _pp;
	private global_sc mainObject;
	/// <summary>
	/// Room outline projected onto x/z (x, z) and refilled on each press; GoodPosModel2 and
	/// OnMouseDrag test points against it.
	/// </summary>
	public Vector2[] list;
	public Vector3 _Vector3;
	public Vector3 _rVector3;
	public float _rAngle;
	public bool ind;
	/// <summary>
	/// Cleared by sleep_ for half a second after each R step, so holding R turns the model at most
	/// one step per 0.5 s.
	/// </summary>
	private bool is_sleep;
	private Vector3 curScreenPointStart;
	private Vector3 screenPoint;
	private Vector3 offset;
	private bool MouseDown;
	/// <summary>
	/// Real time of the last press, compared in OnMouseUp to tell a click from a drag.
	/// </summary>
	private double s_time;
	private Vector3 curPosition;
	private Transform curTransform;
	public bool on_active_model;
	/// <summary>
	/// Bounding box of the last footprint that GoodPosModel2 checked. The constructor and
	/// GoodPosModel2 start it at 100 and -100, so corners are expected between -100 and 100.
	/// </summary>
	public Vector2 _min;
	public Vector2 _max;

	public _2D_model ()
	{
		is_sleep = true;
		_min = new Vector2((float)100, (float)100);
		_max = new Vector2((float)- 100, (float)- 100);
	}

	public virtual void Start ()
	{
		_2D = (_2D)GameObject.Find("Camera").GetComponent("_2D");
		mainObject = (global_sc)GameObject.Find("Main").GetComponent("global_sc");
		_pp = (pp)GameObject.Find("Camera").GetComponent("pp");
		// Only sizes the array here; its points are filled in OnMouseDown.
		list = new Vector2[mainObject.active_room3.length - 1];
	}

	public virtual void Update ()
	{
		if (mainObject.on_model && on_active_model) {
			_2D.mouseCamera = false;
			// Yellow is the selection marker set in OnMouseDown, so only the selected model reacts
			// to keys and the wheel.
			if (GetComponent<Renderer>().material.color == Color.yellow && _2D.activeIDmodel != (-1)) {
				ray4();
				_Vector3 = (Vector3)mainObject.active_model_room[_2D.activeIDmodel * 3 + 2];
				if (!Input.GetKey(KeyCode.O)) {
					if (Input.GetKey(KeyCode.R) && is_sleep) {
						_rVector3 = (Vector3)mainObject.active_model_room[_2D.activeIDmodel * 3 + 1];
						// R turns the model in 15° steps and wraps to 0 once yaw reaches 330. For
						// example, 315 becomes 330, and 330 becomes 0.
						if (!(_rVector3.y < (float)330)) {
							_rVector3.y = 0;
						} else {
							_rVector3.y = _rVector3.y + (float)15;
						}
						mainObject.active_model_room[_2D.activeIDmodel * 3 + 1] = _rVector3;
						// The object is turned from the stored value, so the scene and the shared
						// array stay the same.
						transform.localRotation = Quaternion.Euler(((Vector3)mainObject.active_model_room[_2D.activeIDmodel * 3 + 1]));
						StartCoroutine(sleep_());
					}
					else {
						if (Input.GetAxis("Mouse ScrollWheel") != 0)  {
							if (mainObject.is_webgl) {
								// The wheel factor is 10 under WebGL and 50 elsewhere. A wheel
								// delta of 0.1 turns the model by 1° or 5°.
								_rAngle = Input.GetAxis("Mouse ScrollWheel") * (float)10;
							} else {
								_rAngle = Input.GetAxis("Mouse ScrollWheel") * (float)50;
							}
							_rVector3 = (Vector3)mainObject.active_model_room[_2D.activeIDmodel * 3 + 1];
							_rVector3.y = _rVector3.y + _rAngle;
							// Only one wrap is applied. For example, -5 becomes 355 and 365
							// becomes 5, so a single step must stay under 360°.
							if (!(_rVector3.y >= (float)0)) {
								_rVector3.y = _rVector3.y + (float)360;
							} else {
								if (!(_rVector3.y <= (float)360)) {
									_rVector3.y = _rVector3.y - (float)360;
								}
							}
							mainObject.active_model_room[_2D.activeIDmodel * 3 + 1] = _rVector3;
							// Copies the yaw to _2D as well, so the camera script can read it.
							_2D.r_model = _rVector3.y;
							transform.localRotation = Quaternion.Euler(((Vector3)mainObject.active_model_room[_2D.activeIDmodel * 3 + 1]));
						} //end if
					} // end if
				}
			}
		}
	}

	public virtual IEnumerator sleep_()
	{
		is_sleep = false;
		yield return new WaitForSeconds((float)0.5f);
		is_sleep = true;
	}

	public virtual void OnMouseDown ()
	{
		if (mainObject.on_model && on_active_model) {
			s_time = (double)Time.realtimeSinceStartup;
		}
		// If no model is selected, this one is selected when its position matches a triple. If
		// another model is selected and this one is not yellow, every highlight is cleared first
		// and this one becomes the selection.
		if (_2D.activeIDmodel == (-1)) {
			_2D.activeIDmodel = findIndexOf(mainObject.active_model_room,transform.position);
			if (_2D.activeIDmodel != (-1)) {
				GetComponent<Renderer>().material.color = Color.yellow;
				on_active_model = true;
				_2D.str1 = string.Empty;
			}
		} else {
			if (GetComponent<Renderer>().material.color != Color.yellow) {
				_2D.activeIDmodel = -1;
				_2D.clear_Active_models();
				_2D.activeIDmodel = findIndexOf(mainObject.active_model_room,transform.position);
				if (_2D.activeIDmodel != (-1)) {
					GetComponent<Renderer>().material.color = Color.yellow;
					on_active_model = true;
					_2D.str1 = string.Empty;
				}
			}
		}
		// The outline is copied into list on every press, so room edits made since Start are
		// picked up. The last outline point is always left out, and the array is sized to match.
		if (mainObject.active_room3.length > 0) {
			list = new Vector2[mainObject.active_room3.length - 1];
			for (int ind = 0; ind < mainObject.active_room3.length - 1; ind++) {
				Vector3 _point = (Vector3)mainObject.active_room3[ind];
				list[ind] = new Vector2(_point.x,_point.z);
			}
		}
		MouseDown = true;
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// The gap between the object and the cursor's world point at the object's depth.
		// OnMouseDrag adds it back so the model does not jump to the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		curTransform = transform;
	}

	public virtual void OnMouseDrag ()
	{
		_2D.mouseCamera = false;
		if (mainObject.on_model && on_active_model) {
			Vector3 curScreenPoint = new Vector3((float)Input.mousePosition.x,(float)Input.mousePosition.y,screenPoint.z);
			curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
			if (!mainObject.is_solid_wall) {
				transform.position = curPosition;
				curTransform = transform;
			} else {
				// When the full move would leave the outline, each of the four checks below may
				// move the model along one axis only, and the first one that passes wins. Each
				// check tests a footprint edge from the last GoodPosModel2 call at the current
				// other coordinate, and it only passes when the drag heads that way: -x, -z, +x,
				// then +z.
				if (GoodPosModel2(curPosition)) {
					transform.position = curPosition;
					curTransform = transform;
				} else {
					if (_pp.is_pointInPoly(new Vector2(_min.x,transform.position.z),list)) {
						if (!((curPosition.x - (double)transform.position.x) >= (float)0)) {
							transform.position = (Vector3)new Vector3((float)curPosition.x,transform.position.y,transform.position.z);
							curTransform = transform;
							return;
						} //end if
					} //end if
					if (_pp.is_pointInPoly(new Vector2(transform.position.x,_min.y),list)) {
						if (!((curPosition.z - (double)transform.position.z) >= (float)0)) {
							transform.position = (Vector3)new Vector3(transform.position.x,transform.position.y,(float)curPosition.z);
							curTransform = transform;
							return;
						} //end if
					} //end if
					if (_pp.is_pointInPoly(new Vector2(_max.x,transform.position.z),list)) {
						if (!((curPosition.x - (double)transform.position.x) <= (float)0)) {
							transform.position = (Vector3)new Vector3((float)curPosition.x,transform.position.y,transform.position.z);
							curTransform = transform;
							return;
						} //end if
					} //end if
					if (_pp.is_pointInPoly(new Vector2(transform.position.x,_max.y),list)) {
						if (!((curPosition.z - (double)transform.position.z) <= (float)0)) {
							transform.position = (Vector3)new Vector3(transform.position.x,transform.position.y,(float)curPosition.z);
							curTransform = transform;
						} //end if
					} //end if
				} //end if
			} //end if
		}
	}

	/// <summary>
	/// The list parameter is not read, because the loop walks mainObject.active_model_room
	/// directly. ind cycles 0, 1, 2, so only position entries (i % 3 == 0) are compared. The value
	/// returned is the model number i / 3.
	/// </summary>
	public virtual int findIndexOf (object list, Vector3 item11)
	{
		int ind = 0;
		int i;
		for (i = 0; i < mainObject.active_model_room.length; i++) {
			int _ind;
			_ind = UnityBuiltins.parseInt(i / 3);
			if (ind == 0) {
				ModelData _o;
				Vector3 _v;
				_o = ((mainObject.active_models_room[_ind]) is ModelData) ? (ModelData)mainObject.active_models_room[_ind] : (ModelData)Boo.Lang.Runtime.RuntimeServices.Coerce(mainObject.active_models_room[_ind],typeof(ModelData));
				_v = (Vector3)mainObject.active_model_room[i];
				// Matches when the stored position minus the model's ModelData Offset is within
				// 0.1 of item11 on both x and z. For example, stored x 3.0, offset 0.5 and item x
				// 2.55 give |3.0 - 0.5 - 2.55| = 0.05, which is a match.
				if ((Mathf.Abs(_v.x - _o.Offset.x - item11.x) < 0.1f) && (Mathf.Abs(_v.z - _o.Offset.z - item11.z) < 0.1f)) {
					return _ind;
				}
				if (_v.x == item11.x && _v.z == item11.z) {
					return _ind;
				}
				ind++;
			} else {
				if (ind == 1) {
					ind++;
				} else {
					if (ind == 2) {
						ind = 0;
					}
				}
			} // end if
		} // end for
		return -1;
	}

	public virtual void OnMouseUp ()
	{
		// A press held at least 0.3 s counts as a drag and writes x and z into slot +0 while
		// keeping the stored y. A shorter press on a yellow model clears the selection and
		// restores the hover tint.
		if (!(Math.Abs(Time.realtimeSinceStartup - s_time) < (double)0.3f)) {
			if (_2D.activeIDmodel != (-1) && mainObject.on_model && on_active_model) {
				Vector3 _pos = (Vector3)mainObject.active_model_room[_2D.activeIDmodel * 3 + 0];
				_pos.x = curTransform.position.x;
				_pos.z = curTransform.position.z;
				mainObject.active_model_room[_2D.activeIDmodel * 3 + 0] = _pos;
			}
		} else {
			if (GetComponent<Renderer>().material.color == Color.yellow && on_active_model) {
				_2D.activeIDmodel = -1;
				GetComponent<Renderer>().material.color = (Color)new Color32((byte)252,(byte)252,(byte)188,(byte)255);
				_2D.clear_Active_models();
			}
		}
		// Set on every release, whichever branch runs.
		_2D.Change_room = true;
		MouseDown = false;
	}

	public virtual void OnMouseEnter ()
	{
		mainObject.on_model = true;
		// Hovering a yellow model marks it active and turns off camera scrolling, so the wheel
		// turns the model instead.
		if (GetComponent<Renderer>().material.color != Color.yellow) {
			_2D.mouseCameraScroll = true;
		} else {
			_2D.mouseCameraScroll = false;
			on_active_model = true;
		}
		if (GetComponent<Renderer>().material.color != Color.yellow) {
			GetComponent<Renderer>().material.color = (Color)new Color32((byte)252,(byte)252,(byte)188,(byte)255);
			_2D.str1 = "Нажмите ЛКМ и передвигайте модель мышью. \nВызов меню параметров -ПКМ.\nВыделение модели -клик ЛКМ";
		}
	}

	public virtual void OnMouseExit ()
	{
		mainObject.on_model = false;
		on_active_model = false;
		_2D.mouseCameraScroll = true;
		// Only an unselected model goes back to white, so the yellow selection remains after the
		// cursor leaves.
		if (GetComponent<Renderer>().material.color != Color.yellow) {
			GetComponent<Renderer>().material.color = Color.white;
		}
		_2D.str1 = string.Empty;
	}

	/// <summary>
	/// Update calls this each frame while the model is selected; its body is empty.
	/// </summary>
	public virtual void ray4 ()
	{
	}

	public virtual bool GoodPosModel2 (Vector3 _pos)
	{
		Vector2 pr_pos = new Vector2(_pos.x, _pos.z);
		Vector3 _Vector3 = (Vector3)mainObject.active_model_room[_2D.activeIDmodel * 3 + 2];
		Vector3 _rVector3 = (Vector3)mainObject.active_model_room[_2D.activeIDmodel * 3 + 1];
		Vector2[] _list;
		// Builds the four corners of the size box around the candidate centre, each half-extent
		// turned by the stored yaw through _pp.rotate.
		_list = new Vector2[] { pr_pos + _pp.rotate(new Vector2(-_Vector3.x / (float)2,-_Vector3.z / (float)2),_rVector3.y), pr_pos + _pp.rotate(new Vector2(-_Vector3.x / (float)2,_Vector3.z / (float)2),_rVector3.y), pr_pos + _pp.rotate(new Vector2(_Vector3.x / (float)2,_Vector3.z / (float)2),_rVector3.y), pr_pos + _pp.rotate(new Vector2(_Vector3.x / (float)2,-_Vector3.z / (float)2),_rVector3.y) };
		_min = new Vector2((float)100, (float)100);
		_max = new Vector2((float)- 100, (float)- 100);
		for (var i = 0; i < _list.Length; ++i) {
			var point = _list[i];
			if (!((point.x - (double)_max.x) <= (float)0)) {
				_max.x = point.x;
			}
			if (!((point.x - (double)_min.x) >= (float)0)) {
				_min.x = point.x;
			}
			if (!((point.y - (double)_max.y) <= (float)0)) {
				_max.y = point.y;
			}
			if (!((point.y - (double)_min.y) >= (float)0)) {
				_min.y = point.y;
			}
		}
		// Only the box's two opposite corners are tested against the outline.
		return  (_pp.is_pointInPoly(_min,list) && _pp.is_pointInPoly(_max,list)) ? true : false ;
	}

	public virtual bool GoodPosModel (Vector3 _pos)
	{
		var _sVector3 = (Vector3)mainObject.active_model_room[_2D.activeIDmodel * 3 + 2];
		Vector3 _Vector3 = default(Vector3);
		Vector3 _Vector31 = default(Vector3);
		int _ind = 0;
		int ind = 0;
		IEnumerator enumerator;
		enumerator = UnityRuntimeServices.GetEnumerator(mainObject.active_model_room);
		while (enumerator.MoveNext()) {
			// The chosen model's triple is skipped whole, so the 0, 1, 2 cycle stays aligned with
			// the triples of the other models.
			if (!(ind == _2D.activeIDmodel * 3 + 0 || ind == _2D.activeIDmodel * 3 + 1 || ind == _2D.activeIDmodel * 3 + 2)) {
				if (_ind == 0) {
					_Vector3 = (Vector3)mainObject.active_model_room[ind];
					_ind++;
				} else {
					if (_ind == 1) {
						_ind++;
					} else {
						if (_ind == 2) {
							_Vector31 = (Vector3)mainObject.active_model_room[ind];
							_ind = 0;
							// Tests the chosen model's box against another model's axis-aligned
							// box, each built from centre ± size/2. Any overlap rejects the
							// position.
							if (is_intersection(new Vector2(_pos.x - _sVector3.x / (float)2,_pos.z - _sVector3.z / (float)2),new Vector2(_pos.x - _sVector3.x / (float)2,_pos.z + _sVector3.z / (float)2),new Vector2(_pos.x + _sVector3.x / (float)2,_pos.z + _sVector3.z / (float)2),new Vector2(_pos.x + _sVector3.x / (float)2,_pos.z - _sVector3.z / (float)2),new Vector2(_Vector3.x - _Vector31.x / (float)2,_Vector3.z - _Vector31.z / (float)2),new Vector2(_Vector3.x - _Vector31.x / (float)2,_Vector3.z + _Vector31.z / (float)2),new Vector2(_Vector3.x + _Vector31.x / (float)2,_Vector3.z + _Vector31.z / (float)2),new Vector2(_Vector3.x + _Vector31.x / (float)2,_Vector3.z - _Vector31.z / (float)2))) {
								return false;
							}
						}
					}
				} // end if
			}
			ind++;
		} // end while
		return true;
	}

	public virtual bool is_intersection (Vector2 P_1, Vector2 P_2, Vector2 P_3, Vector2 P_4, Vector2 Z_1, Vector2 Z_2, Vector2 Z_3, Vector2 Z_4)
	{
		Vector2 Pa;
		Vector2 Pb;
		// The start values ±1000 are replaced by the real minimum (Pa) and maximum (Pb) of the
		// four P corners.
		Pa = new Vector2((float)1000, (float)1000);
		Pb = new Vector2((float)- 1000, (float)- 1000);
		if (!(P_1.x - (double)Pa.x >= (float)0)) {
			Pa.x = P_1.x;
		}
		if (!(P_1.x - (double)Pb.x <= (float)0)) {
			Pb.x = P_1.x;
		}
		if (!(P_2.x - (double)Pa.x >= (float)0)) {
			Pa.x = P_2.x;
		}
		if (!(P_2.x - (double)Pb.x <= (float)0)) {
			Pb.x = P_2.x;
		}
		if (!(P_3.x - (double)Pa.x >= (float)0)) {
			Pa.x = P_3.x;
		}
		if (!(P_3.x - (double)Pb.x <= (float)0)) {
			Pb.x = P_3.x;
		}
		if (!(P_4.x - (double)Pa.x >= (float)0)) {
			Pa.x = P_4.x;
		}
		if (!(P_4.x - (double)Pb.x <= (float)0)) {
			Pb.x = P_4.x;
		}
		if (!(P_1.y - (double)Pa.y >= (float)0)) {
			Pa.y = P_1.y;
		}
		if (!(P_1.y - (double)Pb.y <= (float)0)) {
			Pb.y = P_1.y;
		}
		if (!(P_2.y - (double)Pa.y >= (float)0)) {
			Pa.y = P_2.y;
		}
		if (!(P_2.y - (double)Pb.y <= (float)0)) {
			Pb.y = P_2.y;
		}
		if (!(P_3.y - (double)Pa.y >= (float)0)) {
			Pa.y = P_3.y;
		}
		if (!(P_3.y - (double)Pb.y <= (float)0)) {
			Pb.y = P_3.y;
		}
		if (!(P_4.y - (double)Pa.y >= (float)0)) {
			Pa.y = P_4.y;
		}
		if (!(P_4.y - (double)Pb.y <= (float)0)) {
			Pb.y = P_4.y;
		}
		// Two boxes overlap when, on both x and y, Z_1 ≤ Pa ≤ Z_3 or Pa ≤ Z_1 ≤ Pb. Touching edges
		// count as overlap. For example, P spans x 4..6 and Z spans x 5..7: 4 ≤ 5 ≤ 6, so x
		// overlaps.
		return ((!(Z_1.x - (double)Pa.x > (float)0) && Pa.x - (double)Z_3.x <= (float)0) || (!(Pa.x - (double)Z_1.x > (float)0) && Z_1.x - (double)Pb.x <= (float)0)) && ((!(Z_1.y - (double)Pa.y > (float)0) && Pa.y - (double)Z_3.y <= (float)0) || (!(Pa.y - (double)Z_1.y > (float)0) && Z_1.y - (double)Pb.y <= (float)0)) ? true : false ;
	}

	public virtual void OnGUI ()
	{
	}

	public virtual void Main ()
	{
	}
}
