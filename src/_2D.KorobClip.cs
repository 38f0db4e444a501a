/*
 * Clips a box's floor outline against the active room's outline and rebuilds the box mesh from the
 * part inside the room. change_contur_korob maps the mesh outline into the room's plane and
 * classifies it with pos_PolyInPoly_noSide. On a crossing it calls intersectionPoly_list, which
 * splices the crossing points into both outlines and walks alternately along room and box between
 * them, pushing each closed contour into list_list_result. Those contours are mapped back into box
 * space, checked and passed to change_mesh_korob_list to extrude. The helpers share instance
 * fields (intersectionVertices, new_zoneVertices, new_plitkaVertices, result, in_segment,
 * list_list_result), so each clipping call clears and refills them.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;
using Boo.Lang.Runtime;

public partial class _2D : MonoBehaviour
{
	/// <summary>
	/// Returns an Array of Vector2[], one per contour, and rebuilds the mesh only when no contour
	/// fails the checks. When the box is wholly inside or wholly outside the room, the single
	/// returned contour is the raw ConturOfMesh outline, without scale or rotation. On the clipping
	/// path the contours are in box space.
	/// </summary>
	public virtual Array change_contur_korob(GameObject _korob, float _rot)
	{
		original_Mesh(_korob);
		var is_err = default(bool);
		var sx = _korob.transform.localScale.x;
		var sz = _korob.transform.localScale.z;
		var m_vs = _pp.ConturOfMesh(_korob);
		var roomTR = GameObject.Find("room").transform;
		// A mesh point at (0, 0) maps to exactly trans_m0 under the per-vertex mapping below, so
		// trans_m0 is the pivot for turning the outline.
		var pr_x = _korob.transform.localPosition.x + roomTR.localPosition.x / roomTR.localScale.x;
		var pr_y = _korob.transform.localPosition.z;
		var rY = roomTR.localPosition.z / roomTR.localScale.z;
		var trans_m0 = new Vector2(pr_x, pr_y + rY);
		// intersectionPoly_list and pos_PolyInPoly_noSide take closed outlines: the last point repeats the first.
		var polyResult = new Vector2[m_vs.Length + 1];
		for (var i = 0; i < m_vs.Length; i++)
		{
			var m_v = m_vs[i];
			// Each point is scaled to box size and then offset by box position and by room
			// position over room scale, with the point's own offset entering with its sign
			// flipped. Finally it is turned by -_rot around trans_m0. Example: sx 2, m_v.x 0.5,
			// box x 3, room x 0, room scale 1 gives 3 + (0 - 1) / 1 = 2.
			m_v.x = m_v.x * sx;
			m_v.y = m_v.y * sz;
			m_v.x = _korob.transform.localPosition.x + (roomTR.localPosition.x - m_v.x) / roomTR.localScale.x;
			m_v.y = _korob.transform.localPosition.z + (roomTR.localPosition.z - m_v.y) / roomTR.localScale.z;
			m_v = _pp.rotate(-trans_m0 + m_v, -_rot);
			m_v += trans_m0;
			polyResult[i] = m_v;
		}
		polyResult[m_vs.Length] = polyResult[0];
		// The box outline runs as a drawn room does; a template room runs the other way round.
		if (!is_clockwise(mainObject.active_room3.length)) polyResult = _pp.reverse_list(polyResult);
		// The room outline is the world x and z of each active_room transform, in stored order.
		var polyZone = new Vector2[active_room.length];
		for (var j = 0; j < active_room.length; j++)
		{
			var poR = (Transform) active_room[j];
			polyZone[j] = new Vector2(poR.position.x, poR.position.z);
		}
		// -1 means every classified box vertex is outside the room, and 1 means every one is
		// inside. Both 0 (an edge crossing or a mix) and -2 (every vertex on a room side) take the
		// clipping path.
		var ind_pos = pos_PolyInPoly_noSide(polyResult, polyZone);
		if (ind_pos == -1)
		{
			// In both whole cases the mesh is left unchanged and list_list_result holds only the
			// plain mesh outline.
			list_list_result.Clear();
			list_list_result.Push(_pp.ConturOfMesh(_korob));
		}
		else if (ind_pos == 1)
		{
			list_list_result.Clear();
			list_list_result.Push(_pp.ConturOfMesh(_korob));
		}
		else
		{
			var ind_while = 1;
			// intersectionPoly_list only appends to list_list_result when it finds crossings, so
			// the list must be emptied first.
			list_list_result.Clear();
			list_rezult = intersectionPoly_list(polyResult, polyZone);
			for (var k = 0; k < list_list_result.length; k++)
			{
				this.list_rezult = (Array) list_list_result[k];
				// A contour of more than 20 points counts as a failed clip: the box turns grey and
				// the mesh is not rebuilt. A contour of two or fewer points has no area; it turns
				// the box black but does not block the rebuild.
				if (list_rezult.length > 20)
				{
					Debug.Log("ERROR  list_rezult.length=" + list_rezult.length);
					Debug.Log("ERROR  list_rezult=" + list_rezult);
					_korob.GetComponent<Renderer>().material.color = Color.grey;
					is_err = true;
				}
				else if (list_rezult.length > 2)
				{
					// list_rezult is the same Array as list_list_result[k], so the contour is
					// copied out, cleared and pushed back from the copy.
					var retArr = new Vector2[list_rezult.length];
					ind_while = 0;
					while (ind_while < list_rezult.length)
					{
						var r = retArr[ind_while];
						r = (Vector2) list_rezult[ind_while];
						retArr[ind_while] = r;
						ind_while++;
					}
					list_rezult.Clear();
					ind_while = 0;
					while (ind_while < retArr.Length)
					{
						list_rezult.Push(retArr[ind_while]);
						ind_while++;
					}
					ind_while = 0;
					while (ind_while < list_rezult.length)
					{
						// Each point returns to box space: it is shifted by the box's world x and
						// z, turned by the box's current yaw and divided by scale. A point of the
						// unit box lands within -0.5..0.5, so anything beyond 0.501 sets is_err.
						// Example: a box at x 4 with scale 2 and no yaw maps a point at x 5 to (5
						// - 4) / 2 = 0.5.
						var qp = (Vector2) list_rezult[ind_while];
						qp.x = qp.x - _korob.transform.position.x;
						qp.y = qp.y - _korob.transform.position.z;
						qp = _pp.rotate(qp, _korob.transform.localEulerAngles.y);
						qp.x = qp.x / sx;
						qp.y = qp.y / sz;
						list_rezult[ind_while] = qp;
						if (qp.x > 0.501f || qp.y > 0.501f || -0.501f > qp.x || !(qp.y >= -0.501f))
						{
							is_err = true;
							Debug.Log("is_err " + qp.ToString("f6"));
						}
						ind_while++;
					}
					list_list_result[k] = list_rezult;
				}
				else
				{
					_korob.GetComponent<Renderer>().material.color = Color.black;
				}
			}
			if (is_err == false)
			{
				// mesh_revers makes change_mesh_korob_list read each contour backwards. The yaw
				// changes to _rot only after the contours have been mapped with the old yaw.
				mesh_revers = true;
				change_mesh_korob_list(_korob);
				var _rot_ = _rot;
				var rt = _korob.transform.localEulerAngles;
				rt.y = _rot_;
				_korob.transform.localEulerAngles = rt;
			}
		}
		// Each contour is copied into a new Vector2[]; L1 is reused and cleared after each copy.
		var list2D1 = new Array();
		var L1 = new Array();
		foreach (var L2 in list_list_result)
		{
			foreach (var listL in (IEnumerable) L2)
			{
				var V2 = (Vector2) listL;
				L1.Push(V2);
			}
			list2D1.Push(L1.ToBuiltin(typeof(Vector2)));
			L1.Clear();
		}
		return list2D1;
	}

	/// <summary>
	/// Each box owns three consecutive entries of active_korob_room starting at ID*3. Removing at
	/// ID*3 three times deletes all three, because each removal shifts the next entry down; for
	/// example, ID 2 removes the entries first found at 6, 7 and 8. The other two lists hold one
	/// entry per box at index ID, so all three lists stay aligned.
	/// </summary>
	public virtual void delete_korob(int ID)
	{
		mainObject.active_korob_room.RemoveAt(ID * 3);
		mainObject.active_korob_room.RemoveAt(ID * 3);
		mainObject.active_korob_room.RemoveAt(ID * 3);
		mainObject.list_active_korob_room.RemoveAt(ID);
		mainObject.list_contur_korobs.RemoveAt(ID);
		return;
	}
	public virtual void delete_korobs()
	{
		// Only list_active_korob_room is cleared here. Unity's Destroy takes effect at the end of
		// the frame, so childCount and the child indices stay stable while the loop runs.
		mainObject.list_active_korob_room.Clear();
		var objRoom = GameObject.Find("room");
		var r_int = objRoom.transform.childCount;
		for (var i = 0; i < r_int; i++)
		{
			var go_obj = objRoom.transform.GetChild(i).gameObject;
			if (go_obj.name == "_korob")
			{
				Destroy(go_obj);
			}
		}
		return;
	}
	public virtual bool is_member_result_contur(Vector2 point)
	{
		// The match uses Unity's Vector2 ==, which treats points a tiny distance apart as equal.
		foreach (var var_0 in result_contur)
		{
			var m_v = (Vector2) var_0;
			if (point == m_v)
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Copies list and inserts v right after the element at index m; when m is past the end, v is
	/// not added. Example: [A, B, C] with m 1 gives [A, B, v, C].
	/// </summary>
	public virtual Array insert_result_contur(object list, int m, Vector2 v)
	{
		var result = new Array();
		var i = 0;
		foreach (var var_0 in (IEnumerable) list)
		{
			var m_v = (Vector2) var_0;
			result.Push(m_v);
			if (i == m)
			{
				result.Push(v);
			}
			i++;
		}
		return result;
	}
	public virtual void del_result_contur(Vector2[] v)
	{
		return;
	}
	/// <summary>
	/// Clips plitkaVertices (the box) against zoneVertices (the room), both closed outlines, and
	/// pushes each traced contour into list_list_result. It returns result, the contour being
	/// traced when tracing ends. The return is empty when the trace runs too long or the box is
	/// outside.
	/// </summary>
	public virtual Array intersectionPoly_list(Vector2[] plitkaVertices, Vector2[] zoneVertices)
	{
		debug_str = string.Empty;
		var res_tek = default(Vector2);
		var res_last = default(Vector2);
		var res_inter = default(Vector2);
		var num_ss = default(int);
		var v_num = 1;
		var val_ = default(int);
		intersectionVertices.Clear();
		new_zoneVertices.Clear();
		new_plitkaVertices.Clear();
		result.Clear();
		list_s_point.Clear();
		// First pass: every zone edge, from res_last to zo, is tested against every box edge, from
		// res_tek to plitkaVertices[j]. The first step of each loop only primes the previous
		// point, and (-1000, -1000) means the edges do not cross. A crossing is kept once, and it
		// is dropped when it is already a box vertex or when intersection_line gives NaN.
		foreach (var zo in zoneVertices)
		{
			if (v_num == 1)
			{
			}
			else
			{
				val_ = 1;
				for (var j = 0; j < plitkaVertices.Length; j++)
				{
					if (val_ == 1)
					{
					}
					else
					{
						res_inter = _pp.intersection_segments(res_last, zo, res_tek, plitkaVertices[j]);
						if (res_inter != new Vector2(-1000, -1000) && !intersectionVertices_contains(res_inter) && !list_contains(res_inter, plitkaVertices))
						{
							var line_inter = _pp.intersection_line(res_last, zo, res_tek, plitkaVertices[j]);
							if (line_inter.ToString() != "(NaN, NaN)")
							{
								intersectionVertices.Push(res_inter);
							}
						}
					}
					res_tek = plitkaVertices[j];
					val_++;
				}
			}
			res_last = zo;
			v_num++;
		}
		if (intersectionVertices.length > 0)
		{
			in_segment.Clear();
			v_num = 1;
			foreach (var zo_tek in zoneVertices)
			{
				if (v_num == 1)
				{
					// Second pass: the crossings are spliced into the zone outline. Each edge adds
					// the crossings lying on it, nearest to the edge start first, then its end
					// vertex unless that was just added. Example: on edge S to E, crossings 3 and
					// 1 units from S are added as the 1-unit one, the 3-unit one, then E.
					new_zoneVertices.Push(zo_tek);
				}
				else
				{
					in_segment.Clear();
					foreach (var res_tek_ in intersectionVertices)
					{
						var inter_pt = (Vector2) res_tek_;
						if (point_in_segment(inter_pt, res_tek, zo_tek) == true)
						{
							in_segment.Push(inter_pt);
						}
					}
					if (in_segment.length == 2)
					{
						if (!(Vector2.Distance(res_tek, (Vector2) in_segment[0]) <= Vector2.Distance(res_tek, (Vector2) in_segment[1])))
						{
							var res_tmp = (Vector2) in_segment[0];
							in_segment[0] = in_segment[1];
							in_segment[1] = res_tmp;
						}
					}
					else if (in_segment.length > 2)
					{
						var seg_points = (Vector2[]) in_segment.ToBuiltin(typeof(Vector2));
						in_segment = in_segment_Sort(res_tek, seg_points);
					}
					foreach (var x in in_segment)
					{
						if (new_zoneVertices_contains((Vector2) x) == false)
						{
							new_zoneVertices.Push(x);
						}
					}
					if (!RuntimeServices.EqualityOperator(new_zoneVertices[new_zoneVertices.length - 1], zo_tek))
					{
						new_zoneVertices.Push(zo_tek);
					}
				}
				res_tek = zo_tek;
				v_num++;
			}
			// Drops the closing repeat. The outline is then rotated, moving its last point to the
			// front, until it starts at a vertex that is not inside the box.
			new_zoneVertices.Pop();
			if (_pp.is_pointInPoly((Vector2) new_zoneVertices[0], plitkaVertices) == true)
			{
				while (_pp.is_pointInPoly((Vector2) new_zoneVertices[0], plitkaVertices))
				{
					new_zoneVertices.Unshift(new_zoneVertices.Pop());
				}
			}
			v_num = 1;
			// The box outline gets its crossings spliced in the same way, but without the rotation
			// step.
			foreach (var pl_tek in plitkaVertices)
			{
				if (v_num == 1)
				{
					new_plitkaVertices.Push(pl_tek);
				}
				else
				{
					in_segment.Clear();
					foreach (var res_tek_ in intersectionVertices)
					{
						var inter_pt = (Vector2) res_tek_;
						if (point_in_segment(inter_pt, res_tek, pl_tek) == true)
						{
							in_segment.Push(inter_pt);
						}
					}
					if (in_segment.length == 2)
					{
						if (!(Vector2.Distance(res_tek, (Vector2) in_segment[0]) <= Vector2.Distance(res_tek, (Vector2) in_segment[1])))
						{
							var res_tmp = (Vector2) in_segment[0];
							in_segment[0] = in_segment[1];
							in_segment[1] = res_tmp;
						}
					}
					else if (in_segment.length > 2)
					{
						var seg_points = (Vector2[]) in_segment.ToBuiltin(typeof(Vector2));
						in_segment = in_segment_Sort(res_tek, seg_points);
					}
					foreach (var res_tek_ in in_segment)
					{
						res_inter = (Vector2) res_tek_;
						if (new_plitkaVertices_contains(res_inter) == false)
						{
							new_plitkaVertices.Push(res_inter);
						}
					}
					if (!RuntimeServices.EqualityOperator(new_plitkaVertices[new_plitkaVertices.length - 1], pl_tek))
					{
						new_plitkaVertices.Push(pl_tek);
					}
				}
				res_tek = pl_tek;
				v_num++;
			}
			new_plitkaVertices.Pop();
			result.Clear();
			// Tracing starts at a crossing and walks the zone forward to the next crossing, then
			// the box forward from there to the next one. Points not already in result are added,
			// until the walk returns to the start st_p_p.
			var st_points = (Vector2[]) intersectionVertices.ToBuiltin(typeof(Vector2));
			var Tzc = (Vector2[]) new_zoneVertices.ToBuiltin(typeof(Vector2));
			var Tpc = (Vector2[]) new_plitkaVertices.ToBuiltin(typeof(Vector2));
			var num_s1 = default(int);
			var segment_1 = new Array();
			var is_first = true;
			var st_p_p = default(Vector2);
			var vr = 0;
			v_num = 0;
			for (; v_num < st_points.Length + 1; v_num++)
			{
				vr++;
				// The first start is the earliest crossing in the rotated zone outline.
				if (is_first == true)
				{
					foreach (var res_tek_ in new_zoneVertices)
					{
						res_tek = (Vector2) res_tek_;
						if (intersectionVertices_contains(res_tek))
						{
							break;
						}
					}
					st_p_p = res_tek;
					is_first = false;
				}
				num_s1 = arrayIndexOf(Tzc, res_tek);
				segment_1 = getSegment(num_s1, Tzc);
				foreach (var seg in segment_1)
				{
					if (!resultVertices_contains((Vector2) seg))
					{
						result.Push(seg);
					}
				}
				if (segment_1.length != 0)
				{
					res_tek = (Vector2) segment_1[segment_1.length - 1];
				}
				num_s1 = arrayIndexOf(Tpc, res_tek);
				segment_1 = getSegment(num_s1, Tpc);
				foreach (var seg in segment_1)
				{
					if (!resultVertices_contains((Vector2) seg))
					{
						result.Push(seg);
					}
				}
				if (segment_1.length != 0)
				{
					res_tek = (Vector2) segment_1[segment_1.length - 1];
				}
				if (res_tek == st_p_p)
				{
					// The contour is closed; list_s_point records its start point.
					list_s_point.Push(st_p_p);
					if (v_num < st_points.Length)
					{
						list_list_result.Push(result);
						// num_ss is never reset, so it counts crossings across every contour
						// traced in this call.
						foreach (var seg in result)
						{
							res_tek = (Vector2) seg;
							if (intersectionVertices_contains(res_tek))
							{
								num_ss++;
							}
						}
						// Once every intersection point belongs to a traced contour, tracing
						// stops. Otherwise it restarts at the first intersection point on the zone
						// that no traced contour holds.
						if (intersectionVertices.length == num_ss)
						{
							break;
						}
						else
						{
							foreach (var res_tek_ in new_zoneVertices)
							{
								res_tek = (Vector2) res_tek_;
								if (intersectionVertices_contains(res_tek))
								{
									var traced = false;
									foreach (var traced_ in list_list_result) traced = traced || list_contains(res_tek, traced_);
									if (traced == false)
									{
										break;
									}
								}
							}
							st_p_p = res_tek;
						}
						result = new Array();
						continue;
					}
					else
					{
						list_list_result.Push(result);
						break;
					}
				}
				// v_num becomes the index of the current crossing, and the loop increment steps
				// past it. vr counts every step of this call, and once it reaches the crossing
				// count without closing, an empty result is returned.
				v_num = arrayIndexOf(st_points, res_tek);
				if (vr >= st_points.Length)
				{
					Debug.Log("зациклились.");
					result.Clear();
					return result;
				}
			}
		}
		else
		{
			// With no crossings, the box is either wholly outside the room, which gives no
			// contour, or wholly inside. The inside case gives one contour: the box outline
			// without its closing repeat.
			var er = pos_PolyInPoly_noSide(plitkaVertices, zoneVertices);
			if (er == -1)
			{
				result.Clear();
				list_list_result.Clear();
				return result;
			}
			else if (er == 1)
			{
				result.Clear();
				list_list_result.Clear();
				v_num = 0;
				while (v_num < plitkaVertices.Length - 1)
				{
					result.Push(plitkaVertices[v_num]);
					v_num++;
				}
				list_list_result.Push(result);
				return result;
			}
			else
			{
				Debug.Log("ERROR ind_pos =" + er);
			}
		}
		return result;
	}
	/// <summary>
	/// Returns 0 when an edge of one outline crosses an edge of the other at a point that is a
	/// vertex of neither. Otherwise each vertex of polyCords1 that is not on a side of polyCords2
	/// is tested for being inside: all outside gives -1, all inside 1, and a mix 0. When every
	/// vertex lies on a side, the result is -2. Only Length-1 edges are read, so each outline must
	/// repeat its first point at the end.
	/// </summary>
	public virtual int pos_PolyInPoly_noSide(Vector2[] polyCords1, Vector2[] polyCords2)
	{
		var i = default(int);
		var j = default(int);
		var pr = default(Vector2);
		i = 0;
		while (i < polyCords1.Length - 1)
		{
			j = 0;
			while (j < polyCords2.Length - 1)
			{
				pr = _pp.intersection_segments(polyCords1[i], polyCords1[i + 1], polyCords2[j], polyCords2[j + 1]);
				if (pr != new Vector2(-1000, -1000))
				{
					if (!list_contains(pr, polyCords1) && !list_contains(pr, polyCords2))
					{
						return 0;
					}
				}
				j++;
			}
			i++;
		}
		var ind_ = new Array();
		i = 0;
		while (i < polyCords1.Length - 1)
		{
			if (!pos_PointOnSidePoly(polyCords1[i], polyCords2))
			{
				ind_.Push(_pp.is_pointInPoly(polyCords1[i], polyCords2));
			}
			i++;
		}
		if (arr_Contains2(ind_, false) == true && arr_Contains2(ind_, true) == false)
		{
			return -1;
		}
		else if (arr_Contains2(ind_, true) == true && arr_Contains2(ind_, false) == false)
		{
			return 1;
		}
		else if (arr_Contains2(ind_, true) == true && arr_Contains2(ind_, false) == true)
		{
			return 0;
		}
		return -2;
	}
	/// <summary>
	/// Tests each edge from j to j+1; the closing edge is tested only when the last point repeats
	/// the first.
	/// </summary>
	public virtual bool pos_PointOnSidePoly(Vector2 point, Vector2[] polyCords2)
	{
		for (var j = 0; j < polyCords2.Length - 1; j++)
		{
			if (point_in_segment(point, polyCords2[j], polyCords2[j + 1]))
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// list may be any enumerable of Vector2; matching uses Vector2 ==.
	/// </summary>
	public virtual bool list_contains(Vector2 point, object list)
	{
		foreach (var var_0 in (IEnumerable) list)
		{
			var m_v = (Vector2) var_0;
			if (point == m_v)
			{
				return true;
			}
		}
		return false;
	}
	public virtual bool intersectionVertices_contains(Vector2 point)
	{
		return list_contains(point, intersectionVertices);
	}
	public virtual bool new_zoneVertices_contains(Vector2 point)
	{
		return list_contains(point, new_zoneVertices);
	}
	public virtual bool new_plitkaVertices_contains(Vector2 point)
	{
		return list_contains(point, new_plitkaVertices);
	}
	public virtual bool resultVertices_contains(Vector2 point)
	{
		return list_contains(point, result);
	}
	/// <summary>
	/// True when point lies on segment a-b, ends included, within 0.0001.
	/// </summary>
	public virtual bool point_in_segment(Vector2 point, Vector2 a, Vector2 b)
	{
		var ab = b - a;
		// t is the projection of point onto a-b as a fraction of the segment. Example: a (0,0), b
		// (2,0) and point (1, 0.00005) give t 0.5, foot (1,0) and distance 0.00005, so the result
		// is true. When a equals b, t is 0/0 = NaN and every comparison fails, so the result is
		// false.
		var t = Vector2.Dot(point - a, ab) / ab.sqrMagnitude;
		return t >= -0.0001f && t <= 1.0001f && Vector2.Distance(a + ab * t, point) < 0.0001f;
	}
	public virtual int arrayIndexOf(Vector2[] list, Vector2 point)
	{
		// Gives the first matching index or -1. During tracing, -1 makes getSegment return an
		// empty run.
		for (var i = 0; i < list.Length; i++)
		{
			if (list[i] == point)
			{
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// The run of list from index num forward, wrapping round, up to and including the next
	/// intersection point. Empty when num is -1.
	/// </summary>
	public virtual Array getSegment(int num, Vector2[] list)
	{
		var segment = new Array();
		for (var i = 0; num != -1 && i < list.Length; i++)
		{
			// Because the break needs i > 0, the starting point itself may be a crossing. Example:
			// in [A, X, B, Y] with crossings X and Y, num 1 gives [X, B, Y].
			segment.Push(list[(num + i) % list.Length]);
			if (i > 0 && intersectionVertices_contains(list[(num + i) % list.Length]))
			{
				break;
			}
		}
		return segment;
	}
	/// <summary>
	/// Rebuilds the box mesh from the clipped contours in list_list_result (box space, x and z
	/// within -0.5..0.5): for each contour a cap at y 0.5, a cap at y -0.5 and the side walls.
	/// With mesh_revers each contour is read backwards.
	/// </summary>
	public virtual void change_mesh_korob_list(GameObject _korob)
	{
		mesh = ((MeshFilter) _korob.GetComponent(typeof(MeshFilter))).mesh;
		var vertices = new System.Collections.Generic.List<Vector3>();
		var triangles = new System.Collections.Generic.List<int>();
		foreach (var contur in list_list_result)
		{
			m_points.Clear();
			foreach (var p in (IEnumerable) contur)
			{
				m_points.Add((Vector2) p);
			}
			if (mesh_revers)
			{
				m_points.Reverse();
			}
			// The triangulator is fed this contour before Triangulate runs. Its indices are local
			// to the contour, hence the top and bottom offsets. Example: a first contour of 4
			// points uses 0..3 on top and 4..7 below, and the next contour starts at 8.
			_pp.initTriangulator(m_points.ToArray());
			var ints = _pp.Triangulate();
			int n = m_points.Count, top = vertices.Count, bottom = top + n;
			foreach (var p in m_points)
			{
				vertices.Add(new Vector3(p.x, 0.5f, p.y));
			}
			foreach (var p in m_points)
			{
				vertices.Add(new Vector3(p.x, -0.5f, p.y));
			}
			// Each bottom triangle repeats a top one with its corner order reversed, so the bottom
			// cap faces the other way.
			for (var i = 0; i < ints.Length; i += 3)
			{
				triangles.AddRange(new int[] { top + ints[i], top + ints[i + 1], top + ints[i + 2], bottom + ints[i + 2], bottom + ints[i + 1], bottom + ints[i] });
			}
			// Each edge from i to (i+1)%n becomes a wall quad made of two triangles; the modulo
			// closes the wall from the last point back to the first.
			for (var i = 0; i < n; i++)
			{
				triangles.AddRange(new int[] { top + i, bottom + i, bottom + (i + 1) % n, top + i, bottom + (i + 1) % n, top + (i + 1) % n });
			}
		}
		var uvs = new Vector2[vertices.Count];
		for (var i = 0; i < uvs.Length; i++)
		{
			// The UVs are the plan x and z of each vertex.
			uvs[i] = new Vector2(vertices[i].x, vertices[i].z);
		}
		// Clearing first lets a smaller vertex set be assigned without the old triangles indexing
		// past its end.
		mesh.Clear();
		mesh.vertices = vertices.ToArray();
		mesh.uv = uvs;
		mesh.triangles = triangles.ToArray();
		mesh.RecalculateNormals();
	}
	/// <summary>
	/// True when at least one boxed bool in arr equals ind.
	/// </summary>
	public virtual bool arr_Contains2(object arr, bool ind)
	{
		var num = 0;
		foreach (var var_0 in (IEnumerable) arr)
		{
			var b = RuntimeServices.UnboxBoolean(var_0);
			if (b == ind)
			{
				num++;
			}
		}
		return num != 0;
	}
	/// <summary>
	/// Orders list by distance from point. The distances are stored in input order in _dis_list and
	/// also sorted in _dis_sort, and each sorted distance is mapped back to an index through
	/// indexOf_dis_list. The returned Array is the field _result, so the next call clears what the
	/// caller holds.
	/// </summary>
	public virtual Array in_segment_Sort(Vector2 point, Vector2[] list)
	{
		var dis_ = 0f;
		_dis_list.Clear();
		_dis_sort.Clear();
		_result.Clear();
		foreach (var elem in list)
		{
			dis_ = Vector2.Distance(point, elem);
			_dis_list.Push(dis_);
			_dis_sort.Push(dis_);
		}
		_dis_sort.Sort();
		for (var i = 0; i < _dis_sort.length; i++)
		{
			var _ind = indexOf_dis_list(RuntimeServices.UnboxSingle(_dis_sort[i]), list);
			if (_ind != -1)
			{
				_result.Push(list[_ind]);
			}
		}
		return _result;
	}
	/// <summary>
	/// Searches _dis_list as filled by in_segment_Sort and returns the first index whose distance
	/// equals _dis, or -1.
	/// </summary>
	public virtual int indexOf_dis_list(float _dis, Vector2[] list)
	{
		for (var i = 0; i < _dis_list.length; i++)
		{
			if (RuntimeServices.EqualityOperator(_dis, _dis_list[i]))
			{
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Single-contour form of intersectionPoly_list. Every crossing is kept, repeats and box
	/// vertices included, and at least two are needed. Only the first two crossings on an edge are
	/// ordered, and each edge's end vertex is always added. Tracing stops at the first closed
	/// contour, and list_list_result is left untouched.
	/// </summary>
	public virtual Array intersectionPoly(Vector2[] plitkaVertices, Vector2[] zoneVertices)
	{
		debug_str = string.Empty;
		var res_tek = default(Vector2);
		var res_last = default(Vector2);
		var res_inter = default(Vector2);
		var v_num = 1;
		var val_ = default(int);
		intersectionVertices.Clear();
		new_zoneVertices.Clear();
		new_plitkaVertices.Clear();
		result.Clear();
		foreach (var zo in zoneVertices)
		{
			if (v_num == 1)
			{
			}
			else
			{
				val_ = 1;
				for (var j = 0; j < plitkaVertices.Length; j++)
				{
					if (val_ == 1)
					{
					}
					else
					{
						res_inter = _pp.intersection_segments(res_last, zo, res_tek, plitkaVertices[j]);
						if (res_inter != new Vector2(-1000, -1000))
						{
							intersectionVertices.Push(res_inter);
						}
					}
					res_tek = plitkaVertices[j];
					val_++;
				}
			}
			res_last = zo;
			v_num++;
		}
		if (intersectionVertices.length > 1)
		{
			var _in_segment = new Array();
			v_num = 1;
			foreach (var zo_tek in zoneVertices)
			{
				if (v_num == 1)
				{
					new_zoneVertices.Push(zo_tek);
				}
				else
				{
					_in_segment.Clear();
					foreach (var res_tek_ in intersectionVertices)
					{
						var inter_pt = (Vector2) res_tek_;
						if (point_in_segment(inter_pt, res_tek, zo_tek) == true)
						{
							_in_segment.Push(inter_pt);
						}
					}
					if (_in_segment.length > 1)
					{
						if (!(Vector2.Distance(res_tek, (Vector2) _in_segment[0]) <= Vector2.Distance(res_tek, (Vector2) _in_segment[1])))
						{
							var res_tmp = (Vector2) _in_segment[0];
							_in_segment[0] = _in_segment[1];
							_in_segment[1] = res_tmp;
						}
					}
					foreach (var x in _in_segment)
					{
						if (new_zoneVertices_contains((Vector2) x) == false)
						{
							new_zoneVertices.Push(x);
						}
					}
					new_zoneVertices.Push(zo_tek);
				}
				res_tek = zo_tek;
				v_num++;
			}
			new_zoneVertices.Pop();
			if (_pp.is_pointInPoly((Vector2) new_zoneVertices[0], plitkaVertices) == true)
			{
				while (_pp.is_pointInPoly((Vector2) new_zoneVertices[0], plitkaVertices))
				{
					new_zoneVertices.Unshift(new_zoneVertices.Pop());
				}
			}
			v_num = 1;
			foreach (var pl_tek in plitkaVertices)
			{
				if (v_num == 1)
				{
					new_plitkaVertices.Push(pl_tek);
				}
				else
				{
					_in_segment.Clear();
					foreach (var res_tek_ in intersectionVertices)
					{
						var inter_pt = (Vector2) res_tek_;
						if (point_in_segment(inter_pt, res_tek, pl_tek) == true)
						{
							_in_segment.Push(inter_pt);
						}
					}
					if (_in_segment.length > 1)
					{
						if (!(Vector2.Distance(res_tek, (Vector2) _in_segment[0]) <= Vector2.Distance(res_tek, (Vector2) _in_segment[1])))
						{
							var res_tmp = (Vector2) _in_segment[0];
							_in_segment[0] = _in_segment[1];
							_in_segment[1] = res_tmp;
						}
					}
					foreach (var x in _in_segment)
					{
						if (new_plitkaVertices_contains((Vector2) x) == false)
						{
							new_plitkaVertices.Push(x);
						}
					}
					new_plitkaVertices.Push(pl_tek);
				}
				res_tek = pl_tek;
				v_num++;
			}
			new_plitkaVertices.Pop();
			result.Clear();
			var st_points = new Vector2[intersectionVertices.length];
			v_num = 0;
			while (v_num < intersectionVertices.length)
			{
				var r = st_points[v_num];
				r = (Vector2) intersectionVertices[v_num];
				st_points[v_num] = r;
				v_num++;
			}
			var Tzc = new Vector2[new_zoneVertices.length];
			v_num = 0;
			while (v_num < new_zoneVertices.length)
			{
				var p_pr = Tzc[v_num];
				p_pr = (Vector2) new_zoneVertices[v_num];
				Tzc[v_num] = p_pr;
				v_num++;
			}
			var Tpc = new Vector2[new_plitkaVertices.length];
			v_num = 0;
			while (v_num < new_plitkaVertices.length)
			{
				var p_pr = Tpc[v_num];
				p_pr = (Vector2) new_plitkaVertices[v_num];
				Tpc[v_num] = p_pr;
				v_num++;
			}
			var num_s1 = default(int);
			var segment_1 = new Array();
			var is_first = true;
			var st_p_p = default(Vector2);
			var vr = 0;
			v_num = 0;
			for (; v_num < st_points.Length + 1; v_num++)
			{
				vr++;
				if (is_first == true)
				{
					foreach (var res_tek_ in new_zoneVertices)
					{
						res_tek = (Vector2) res_tek_;
						if (intersectionVertices_contains(res_tek))
						{
							break;
						}
					}
					st_p_p = res_tek;
					is_first = false;
				}
				num_s1 = arrayIndexOf(Tzc, res_tek);
				segment_1 = getSegment(num_s1, Tzc);
				foreach (var seg in segment_1)
				{
					if (!resultVertices_contains((Vector2) seg))
					{
						result.Push(seg);
					}
				}
				if (segment_1.length != 0)
				{
					res_tek = (Vector2) segment_1[segment_1.length - 1];
				}
				num_s1 = arrayIndexOf(Tpc, res_tek);
				segment_1 = getSegment(num_s1, Tpc);
				foreach (var seg in segment_1)
				{
					if (!resultVertices_contains((Vector2) seg))
					{
						result.Push(seg);
					}
				}
				if (segment_1.length != 0)
				{
					res_tek = (Vector2) segment_1[segment_1.length - 1];
				}
				if (res_tek == st_p_p)
				{
					break;
				}
				v_num = arrayIndexOf(st_points, res_tek);
				// A trace that runs as many steps as there are crossings without closing returns
				// an empty Array.
				if (vr > st_points.Length - 1)
				{
					result.Clear();
					return result;
				}
			}
		}
		return result;
	}
}
