public partial class _core : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Rebuilds list_centers with every tile of the current combe layout that lies at least partly
	/// inside polyCords_zone, then starts show_tiles to place them in the scene. Each combe entry
	/// is laid out as a lattice spanned by its two step vectors, around its start point plus
	/// sdvig_V2.
	/// </summary>
	public virtual void  create_list_centers_new ()
	{
		UnityEngine.Vector2[] contur_m;
		list_centers.Clear();
		// mx_wall and my_wall set how far the lattice reaches; with base_point 0 both take the
		// larger side, so the covered area is a square and still covers the zone after the row is
		// turned by r.
		float mx_wall = w_zone;
		float my_wall = h_zone;
		if (base_point == 0)
		{
			if (mx_wall > my_wall)
			{
				my_wall = mx_wall;
			}
			else
			{
				mx_wall = my_wall;
			}
		}
		CombeData z_cCD = myCombeData;
		float rz = r; // УГОЛ ПОВОРОТА ВСЕГО РЯДА
		UnityEngine.Vector2 k_mesh = new UnityEngine.Vector2(0,0);
		int y_row_second = 0;
		// y_row_second counts combe entries, so only the first entry (value 0) fixes the corner
		// offset k_mesh; later entries reuse it and keep their places relative to the first.
		foreach (TileInCombeData val_TileInCombeData in z_cCD._iUser.list_Combe)
		{
			TileInListTipData tip_TileInListTip = val_TileInCombeData._iUser.TileInListTip;
			int tip_x = tip_TileInListTip._iUser.tip;
			TileInMenuData info_t = (TileInMenuData) mainObject.ListUseTile[val_TileInCombeData._iUser.tile_in_ListUseTile];
			float x_plitki = info_t._iUser.size.x;
			float y_plitki = info_t._iUser.size.y;
			// contur_m keeps the tile outline at tile size; polyCords2_tile comes from a second
			// meshInSize call and is overwritten with the placed outline for each lattice cell.
			contur_m = meshInSize(tip_TileInListTip._iUser.contur, x_plitki, y_plitki, 0); // координаты контура плитки МАССИВ
			polyCords2_tile = meshInSize(tip_TileInListTip._iUser.contur, x_plitki, y_plitki, 0);
			UnityEngine.Vector2 V2_step_x_1 = val_TileInCombeData._iUser._vector[0];
			UnityEngine.Vector2 V2_step_y_1 = val_TileInCombeData._iUser._vector[1];
			UnityEngine.Vector2 Vec_0_1_1 = val_TileInCombeData._iUser.start;
			UnityEngine.Vector2 Vec_1_1 = new UnityEngine.Vector2(0,0);
			Vec_1_1 = val_TileInCombeData._iUser.start;
			Vec_1_1 = Vec_1_1 + sdvig_V2;
			int count_Y = 0;
			int count_X = 0;
			int mxP = 0;
			// Walks left from the start in steps of V2_step_x_1.x until past the left edge,
			// counting the steps as a negative mxP. Example: start x 0, step 0.3, mx_wall 1 gives
			// x -0.3 then -0.6, so mxP = -2.
			for (; Vec_1_1.x > - mx_wall / 2; mxP--)
			{
				Vec_1_1.x = Vec_1_1.x - V2_step_x_1.x;
			}
			// Counts rows the same way upward, using the absolute height of the y step, so a
			// negative y step still moves up and the loop ends.
			for (; Vec_1_1.y < my_wall / 2; count_Y--)
			{
				if (V2_step_y_1.y >= 0)
				{
					Vec_1_1.y = Vec_1_1.y + V2_step_y_1.y;
				}
				else
				{
					//  отрицательная высота
					Vec_1_1.y = Vec_1_1.y + - V2_step_y_1.y;
				}
			}
			// Two extra cells on each side cover the lattice edges. In the x example mxP becomes
			// -4 and myP 4, so the column loop runs from -4 to 5.
			mxP = mxP - 2;
			count_Y = count_Y - 2;
			int myP = - mxP;
			count_X = - count_Y;
			// Vec_0_2 starts as the corner point reached by the two walks; each base_point case
			// mirrors it differently before k_mesh is taken from it.
			UnityEngine.Vector2 Vec_0_2 = Vec_1_1;
			UnityEngine.Debug.Log("mainObject.SHOV =" + mainObject.SHOV.ToString("f2"));
			if (base_point == 0)
			{
			}
			else
			{
				// Base points 1 to 4 put the first tile half a tile plus shov_edge inside one zone
				// corner: 1 bottom left, 2 top left, 3 top right, 4 bottom right. With base_point
				// 0 k_mesh stays zero and the lattice stays centred on its start.
				if (y_row_second == 0 && base_point == 1)
				{
					Vec_0_2.y = Vec_0_2.y * - 1;
					k_mesh = new UnityEngine.Vector2(- 0.5f * w_zone + (x_plitki / 2 + shov_edge), - 0.5f * h_zone + (y_plitki / 2 + shov_edge)) - Vec_0_2;
					// With s_u 1 the tile width and height swap places in the corner offset; some
					// of these variants also add SHOV divided by 100.
					if (s_u == 1)
					{
						k_mesh = new UnityEngine.Vector2(- 0.5f * w_zone + (y_plitki / 2 + shov_edge), - 0.5f * h_zone + (x_plitki / 2 + shov_edge)) - Vec_0_2;
					}
				}
				else if (y_row_second == 0 && base_point == 2)
				{
					Vec_0_2 = Vec_0_2 * (1);
					k_mesh = new UnityEngine.Vector2(- 0.5f * w_zone + (x_plitki / 2 + shov_edge), 0.5f * h_zone - (y_plitki / 2 + shov_edge)) - Vec_0_2;
					if (s_u == 1)
					{
						k_mesh = new UnityEngine.Vector2(- 0.5f * w_zone + (y_plitki / 2 + shov_edge), 0.5f * h_zone + (x_plitki / 2 + mainObject.SHOV / 100f - shov_edge)) - Vec_0_2;
					}
				}
				else if (y_row_second == 0 && base_point == 3)
				{
					//   отразим вектор  по  x
					Vec_0_2.x = Vec_0_2.x * - 1;
					k_mesh = new UnityEngine.Vector2(0.5f * w_zone - (x_plitki / 2 + shov_edge), 0.5f * h_zone - (y_plitki / 2 + shov_edge)) - Vec_0_2;
					if (s_u == 1)
					{
						k_mesh = new UnityEngine.Vector2(0.5f * w_zone + (y_plitki / 2 + mainObject.SHOV / 100f - shov_edge), 0.5f * h_zone + (x_plitki / 2 + mainObject.SHOV / 100f - shov_edge)) - Vec_0_2;
					}
				}
				else if (y_row_second == 0 && base_point == 4)
				{
					Vec_0_2 = Vec_0_2 * (- 1);
					k_mesh = new UnityEngine.Vector2(0.5f * w_zone - (x_plitki / 2 + shov_edge), - 0.5f * h_zone + (y_plitki / 2 + shov_edge)) - Vec_0_2;
					if (s_u == 1)
					{
						k_mesh = new UnityEngine.Vector2(0.5f * w_zone + (y_plitki / 2 + mainObject.SHOV / 100f - shov_edge), - 0.5f * h_zone + (x_plitki / 2 + shov_edge)) - Vec_0_2;
					}
				}
			}
			UnityEngine.Debug.Log("sm =" + k_mesh.ToString("f2"));
			// Rows run from -count_X to count_X - 1, so with count_Y -7 after the margin there are
			// 14 rows per column.
			for (; mxP < myP + 2; mxP++)
			{
				count_Y = - count_X;
				for (; count_Y < count_X; count_Y++)
				{
					// The lattice point is computed fresh from the start and the two indices, so
					// no error builds up across cells; sdvig_V2 and k_mesh are added once for the
					// final position.
					Vec_0_2 = Vec_0_1_1 + count_Y * V2_step_y_1 + mxP * V2_step_x_1;
					UnityEngine.Vector2 V2_final = Vec_0_2 + sdvig_V2 + k_mesh;
					int ss_2 = 0;
					UnityEngine.Vector2[] ab = contur_m;
					int N_temp = ab.Length;
					for (int TC_N = 0; TC_N < N_temp; TC_N++)
					{
						// Each outline vertex is turned by the tile's own angle R, moved to the
						// cell, then turned by -rz about the origin. This matches show_tiles,
						// which turns the whole zone by -r, so the test uses the same shape the
						// scene will show.
						polyCords2_tile[ss_2] = _pp.rotate(_pp.rotate(contur_m[TC_N], val_TileInCombeData._iUser.R) + V2_final, - rz);
						ss_2++;
					}
					// pos_PolyInPoly gives -1 when the tile is outside the zone; only then is it
					// skipped. Values 1 and 0 are both kept here; partial tiles are cut later by
					// cut_zone.
					int act = _pp.pos_PolyInPoly(polyCords2_tile, polyCords_zone);
					TileInSceneData add = new TileInSceneData();
					//   Дадим данные плитке для будущей номенклатуры
					add._iUser.tip = tip_TileInListTip._iUser.tip;
					//  имя  текстуры
					add._iUser.tex_name = info_t._iUser.tex.name;
					// позиция для плитки
					add._iUser.pos = /*неявное приведение Vector2->Vector3 */V2_final;
					// поворот для плитки
					add._iUser.rot = new UnityEngine.Vector3(0, 0, val_TileInCombeData._iUser.R);
					add._iUser.scale = info_t._iUser.size;
					// масштаб для плитки
					if (act == - 1)
					{
						continue;
					}
					else if (act == 1)
					{
						list_centers.Push(add);
					}
					else if (act == 0)
					{
						// полностью и частично
						list_centers.Push(add);
					}
				}
			}
			y_row_second = y_row_second + 1;
		}
		
		// Placement continues in a coroutine so it can wait a frame before cutting.
		StartCoroutine(show_tiles(test_Empty, s_u, r, polyCords_zone));
	}
	
	/// <summary>
	/// Creates one tile per list_centers entry under zone, turns zone by -r, moves the tiles under
	/// a new unturned holder _Empty1, destroys zone and then cuts the tiles against polyCords_zone.
	/// </summary>
	public virtual System.Collections.IEnumerator show_tiles (UnityEngine.GameObject zone, int s_u, float r, UnityEngine.Vector2[] polyCords_zone)
	{
		
		// zone is reset to the origin with no turn first, so tiles get their positions in the
		// unturned frame that create_list_centers_new used.
		zone.transform.position = new UnityEngine.Vector3(0, 0, 0);
		zone.transform.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
		UnityEngine.GameObject _Empty2 = new UnityEngine.GameObject();
		foreach (TileInSceneData myTileInSceneData in list_centers)
		{
			UnityEngine.Vector2 point = /*неявное приведение Vector3->Vector2 */myTileInSceneData._iUser.pos;
			UnityEngine.GameObject _Tile = create_tile2(zone, new UnityEngine.Vector3(point.x, point.y, 0), myTileInSceneData._iUser.scale.x, myTileInSceneData._iUser.scale.y);
			_Tile.GetComponent<UnityEngine.MeshRenderer>().sharedMaterial = mainObject.getMat_ListUseTile(myTileInSceneData._iUser.tex_name);
			UnityEngine.Vector3 tile_angles = _Tile.transform.localEulerAngles;
			tile_angles.z = myTileInSceneData._iUser.rot.z;
			_Tile.transform.localEulerAngles = tile_angles;
			// The tag records which way the tiles were laid: "v" when s_u is 1, "g" otherwise.
			if (s_u == 1)
			{
				_Tile.tag = "v";
			}
			else
			{
				_Tile.tag = "g";
			}
		}
		
		// Turning the parent after all tiles exist turns the whole row at once about the origin,
		// by the same -r used in the overlap test.
		UnityEngine.Vector3 zone_angles = zone.transform.eulerAngles;
		zone_angles.z = - r;
		zone.transform.eulerAngles = zone_angles;
		UnityEngine.GameObject _Empty1 = new UnityEngine.GameObject();
		_Empty1.name = "_Empty1";
		_Empty1.transform.parent = null;
		_Empty1.transform.position = new UnityEngine.Vector3(0, 0, 0);
		UnityScript.Lang.Array list = new UnityScript.Lang.Array();
		// Children are first copied into a separate list because reparenting them while
		// enumerating zone.transform would change the collection being walked.
		foreach (UnityEngine.Transform child in zone.transform)
		{
			list.Push(child.transform);
		}
		
		// From here list_centers holds world positions (Vector3) instead of TileInSceneData, so
		// readers after this point must expect that type.
		list_centers.Clear();
		foreach (UnityEngine.Transform child in list)
		{
			if (child.gameObject.name == "plitka(Clone)")
			{
				list_centers.Push(/*неявное приведение Vector3->Object */child.position);
				// Setting Transform.parent keeps each tile's world position and turn, so the tiles
				// stay where the turned zone put them; only local z is then set to zero.
				child.parent = _Empty1.transform;
				UnityEngine.Vector3 local_position = child.gameObject.transform.localPosition;
				local_position.z = 0;
				child.gameObject.transform.localPosition = local_position;
			}
		}
		
		
		// Destroy runs at the end of the frame, so the yield below lets it finish before the cut
		// starts; test_Empty now points to the new holder.
		UnityEngine.Object.Destroy(zone);
		test_Empty = _Empty1;
		yield return null;
		cut_zone(_Empty1, s_u, polyCords_zone);
	}
	
	public virtual void  del_tiles (UnityEngine.GameObject zone)
	{
		foreach (UnityEngine.Transform child in zone.transform)
		{
			UnityEngine.Object.Destroy(child.gameObject);
		}
	}
	
	/// <summary>
	/// Trims each tile under zone to polyCords_zone: tiles outside are destroyed, tiles fully
	/// inside kept, and overlapping tiles get a new mesh for the overlap polygon.
	/// </summary>
	public virtual void  cut_zone (UnityEngine.GameObject zone, int s_u, UnityEngine.Vector2[] polyCords_zone)
	{
		string[] spite;
		string name_1 = string.Empty;
		UnityEngine.Vector2[] contur_m;
		foreach (UnityEngine.Transform child in zone.transform)
		{
			if (child.gameObject.name == "plitka(Clone)")
			{
				if (child.gameObject.GetComponent<UnityEngine.MeshRenderer>().sharedMaterial.mainTexture != null)
				{
					// The main texture name holds the tile data split on "*": type, width, height
					// and an outline index; int.Parse and float.Parse throw if the name lacks that
					// shape. Sizes are read in invariant culture, so a dot is always the decimal
					// mark.
					spite = (string[]) _pp.toArray(child.gameObject.GetComponent<UnityEngine.MeshRenderer>().sharedMaterial.mainTexture.name, @"*").ToBuiltin(typeof(string));
				}
				else
				{
					name_1 = ((UnityEngine.Renderer) child.gameObject.GetComponent<UnityEngine.Renderer>()).material.mainTexture.name;
					spite = (string[]) _pp.toArray(name_1, @"*").ToBuiltin(typeof(string));
				}
				
				int tip = int.Parse(spite[0]);
				
				float x_plitki = float.Parse(spite[1], System.Globalization.CultureInfo.InvariantCulture);
				float y_plitki = float.Parse(spite[2], System.Globalization.CultureInfo.InvariantCulture);
				int ss2 = int.Parse(spite[3]);
				// The mesh is first reset to the full outline, so a tile cut before is measured
				// again from its whole shape.
				change_mesh_tile(child.gameObject, get_ConturForTip(tip, ss2));
				contur_m = meshInSize(get_ConturForTip(tip, ss2), x_plitki, y_plitki, 0); // координаты контура плитки МАССИВ
				polyCords2_tile = meshInSize(get_ConturForTip(tip, ss2), x_plitki, y_plitki, 0);
				UnityEngine.Vector3 oneV3 = child.position;
				UnityEngine.Vector2 oneV2 = new UnityEngine.Vector2(oneV3.x, oneV3.y);
				int ss_1 = 0;
				foreach (UnityEngine.Vector2 vecOne in contur_m)
				{
					// The world outline is the scaled outline turned by the tile's local z angle
					// and moved to its world position.
					polyCords2_tile[ss_1] = _pp.rotate(vecOne, child.transform.localEulerAngles.z) + oneV2;
					ss_1++;
				}
				
				// место для изменения контура   КОНЕЦ
				int act = _pp.pos_PolyInPoly(polyCords2_tile, polyCords_zone);
				if (act == - 1)
				{
					UnityEngine.Object.Destroy(child.gameObject);
				}
				else if (act == 1)
				{
				}
				else
				{
					int n = 1;
					list_rezult = _pp.intersectionPoly(polyCords2_tile, polyCords_zone);
					
					bool is_err = false;
					// More than 50 vertices is treated as a failed intersection and the tile is
					// dropped; 2 or fewer cannot form an area, which the last branch handles the
					// same way.
					if (list_rezult.length > 50)
					{
						UnityEngine.Debug.Log("ERROR  list_rezult.length=" + list_rezult.length);
						UnityEngine.Debug.Log("ERROR  list_rezult=" + list_rezult);
						UnityEngine.Object.Destroy(child.gameObject);
					}
					else if (list_rezult.length > 2)
					{
						UnityEngine.Vector2[] ListTemp = new UnityEngine.Vector2[list_rezult.length];
						for (n = 0; n < list_rezult.length; n++)
						{
							ListTemp[n] = (UnityEngine.Vector2) list_rezult[n];
						}
						
						list_rezult.Clear();
						for (n = 0; n < ListTemp.Length; n++)
						{
							list_rezult.Push(ListTemp[n]);
						}
						
						UnityEngine.Vector2 vec_1 = new UnityEngine.Vector2();
						// Each point is moved back to the tile's own frame: minus its position,
						// turned back through the two rotate calls, then divided by its scale, so
						// a whole tile spans -0.5 to 0.5. Example with z 0, position (2,1), scale
						// 0.3: (2.15,1) gives (0.15,0), then (0.5,0).
						for (n = 0; n < list_rezult.length; n++)
						{																		
							vec_1 = (UnityEngine.Vector2) list_rezult[n];
							vec_1.x = vec_1.x - child.transform.localPosition.x;
							vec_1.y = vec_1.y - child.transform.localPosition.y;
							vec_1 = _pp.rotate(vec_1, - 180 - child.transform.localEulerAngles.z);
							vec_1 = _pp.rotate(vec_1, - 180);
							vec_1.x = vec_1.x / child.transform.localScale.x;
							vec_1.y = vec_1.y / child.transform.localScale.y;
							// delete for  glow shov
							list_rezult[n] = vec_1;
							// A vertex beyond 0.501 lies outside the tile; the extra 0.001 allows
							// for rounding. Such a tile is destroyed after its mesh is set.
							if ((vec_1.x > 0.501f || vec_1.y > 0.501f || vec_1.x < - 0.501f) || vec_1.y < - 0.501f)
							{
								is_err = true;
								UnityEngine.Debug.Log("is_err " + vec_1.ToString("f6"));
							}
						}
						
						for (n = 0; n < list_rezult.length; n++)
						{
							ListTemp[n] = (UnityEngine.Vector2) list_rezult[n];
						}
						
						change_mesh_tile(child.gameObject, ListTemp);
						// The box collider no longer fits the cut shape, so a mesh collider is
						// added instead.
						UnityEngine.Object.Destroy(child.GetComponent<UnityEngine.BoxCollider>());
						child.transform.gameObject.AddComponent<UnityEngine.MeshCollider>();
						child.transform.localRotation = UnityEngine.Quaternion.Euler(0, 0, child.transform.localEulerAngles.z);
						UnityEngine.Vector3 local_position = child.transform.localPosition;
						local_position.z = 0;
						child.transform.localPosition = local_position;
						if (is_err)
						{
							UnityEngine.Debug.Log("cut_zone  4 list_rezult.length=" + list_rezult.length);
							UnityEngine.Debug.Log("cut_zone 4 list_rezult=" + list_rezult);
							UnityEngine.Object.Destroy(child.gameObject);
							is_err = false;
						}
					}
					else
					{
						UnityEngine.Debug.Log("cut_zone  5 list_rezult.length=" + list_rezult.length);
						UnityEngine.Debug.Log("cut_zone 5 list_rezult=" + list_rezult);
						UnityEngine.Object.Destroy(child.gameObject);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Same trimming as cut_zone, for tiles on a scaled wall: positions come from local positions
	/// times the wall scale, and vertices are divided by the parsed tile size. Colliders and local
	/// z are left unchanged.
	/// </summary>
	public virtual void  cut_zone2 (UnityEngine.GameObject zone, int s_u, UnityEngine.Vector2[] polyCords_zone)
	{
		UnityEngine.Vector2[] contur_m;
		// is_err is shared by all tiles in the loop; it is set back to false right after the
		// destroy it triggers, so the next tile starts clear.
		bool is_err = default(bool);
		string name_1 = default(string);
		string[] spite = default(string[]);
		float x_plitki = default(float);
		float y_plitki = default(float);
		int ss2 = default(int);
		int ss_1 = default(int);
		UnityEngine.Vector3 vec3 = default(UnityEngine.Vector3);
		UnityEngine.Vector2 posit = default(UnityEngine.Vector2);
		int n = default(int);
		UnityEngine.Vector2[] ListTemp = default(UnityEngine.Vector2[]);
		UnityEngine.Vector2 vec_1 = default(UnityEngine.Vector2);
		foreach (UnityEngine.Transform child in zone.transform)
		{
			if (child.gameObject.name == "plitka(Clone)")
			{
				if (child.gameObject.GetComponent<UnityEngine.MeshRenderer>().sharedMaterial.mainTexture != null)
				{
					spite = (string[]) _pp.toArray(child.gameObject.GetComponent<UnityEngine.MeshRenderer>().sharedMaterial.mainTexture.name, @"*").ToBuiltin(typeof(string));
				}
				else
				{
					name_1 = ((UnityEngine.Renderer) child.gameObject.GetComponent<UnityEngine.Renderer>()).material.mainTexture.name;
					spite = (string[]) _pp.toArray(name_1, @"*").ToBuiltin(typeof(string));
				}
				int tip = int.Parse(spite[0]);
				x_plitki = float.Parse(spite[1], System.Globalization.CultureInfo.InvariantCulture);
				y_plitki = float.Parse(spite[2], System.Globalization.CultureInfo.InvariantCulture);
				ss2 = int.Parse(spite[3]);
				change_mesh_tile(child.gameObject, get_ConturForTip(tip, ss2));
				contur_m = meshInSize(get_ConturForTip(tip, ss2), x_plitki, y_plitki, 0); // координаты контура плитки МАССИВ
				polyCords2_tile = meshInSize(get_ConturForTip(tip, ss2), x_plitki, y_plitki, 0);
				// суммируем позицию с локал позиции для плитки
				ss_1 = 0;
				vec3 = child.localPosition;
				// The tile position is its local position times the wall scale, in the same frame
				// as polyCords_zone.
				posit = new UnityEngine.Vector2(vec3.x * zone.transform.localScale.x, vec3.y * zone.transform.localScale.y);
				ss_1 = 0;
				foreach (UnityEngine.Vector2 vecOne in contur_m)
				{
					polyCords2_tile[ss_1] = _pp.rotate(vecOne, child.transform.localEulerAngles.z) + posit;
					ss_1++;
				}
				
				// place  for cut
				int act = _pp.pos_PolyInPoly(polyCords2_tile, polyCords_zone);
				if (act == - 1)
				{
					UnityEngine.Object.Destroy(child.gameObject);
				}
				else if (act == 1)
				{
				}
				else
				{
					list_rezult = _pp.intersectionPoly(polyCords2_tile, polyCords_zone);
					
					if (list_rezult.length > 50)
					{
						UnityEngine.Debug.Log("ERROR  list_rezult.length=" + list_rezult.length);
						UnityEngine.Debug.Log("ERROR  list_rezult=" + list_rezult);
						UnityEngine.Object.Destroy(child.gameObject);
					}
					else if (list_rezult.length > 2)
					{
						ListTemp = new UnityEngine.Vector2[list_rezult.length];
						n = 0;
						for (; n < list_rezult.length; n++)
						{
							ListTemp[n] = (UnityEngine.Vector2) list_rezult[n];
						}
						
						list_rezult.Clear();
						n = 0;
						for (; n < ListTemp.Length; n++)
						{
							list_rezult.Push(ListTemp[n]);
						}
						
						vec_1 = new UnityEngine.Vector2();
						n = 0;
						for (; n < list_rezult.length; n++)
						{																		
							vec_1 = (UnityEngine.Vector2) list_rezult[n];
							// The offset uses the same scaled local position as the outline above,
							// so a full tile again maps into -0.5 to 0.5.
							vec_1.x = vec_1.x - child.transform.localPosition.x * zone.transform.localScale.x;
							vec_1.y = vec_1.y - child.transform.localPosition.y * zone.transform.localScale.y;
							vec_1 = _pp.rotate(vec_1, - 180 - child.transform.localEulerAngles.z);
							vec_1 = _pp.rotate(vec_1, - 180);
							vec_1.x = vec_1.x / x_plitki;
							vec_1.y = vec_1.y / y_plitki;
							
							// delete for  glow shov
							list_rezult[n] = vec_1;
							if ((vec_1.x > 0.501f || vec_1.y > 0.501f || vec_1.x < - 0.501f) || vec_1.y < - 0.501f)
							{
								is_err = true;
								UnityEngine.Debug.Log("is_err " + vec_1.ToString("f6"));
							}
						}
						
						n = 0;
						for (; n < list_rezult.length; n++)
						{
							ListTemp[n] = (UnityEngine.Vector2) list_rezult[n];
						}
						
						change_mesh_tile(child.gameObject, ListTemp);
						child.transform.localRotation = UnityEngine.Quaternion.Euler(0, 0, child.transform.localEulerAngles.z);
						if (is_err)
						{
							UnityEngine.Debug.Log("cut_zone2 4 list_rezult.length=" + list_rezult.length);
							UnityEngine.Debug.Log("cut_zone2 4 list_rezult=" + list_rezult);
							UnityEngine.Object.Destroy(child.gameObject);
							is_err = false;
						}
					}
					else
					{
						UnityEngine.Debug.Log("cut_zone2 5 list_rezult.length=" + list_rezult.length);
						UnityEngine.Debug.Log("cut_zone2 5 list_rezult=" + list_rezult);
						UnityEngine.Object.Destroy(child.gameObject);
					}
				}
			}
		}
	}

	/// <summary>
	/// Trims the tiles on a wall to the wall's outline, reduced by SHOV divided by 100 on each
	/// axis, while the wall is held at the origin.
	/// </summary>
	public virtual void  cut_wall (UnityEngine.GameObject _wall)
	{
		UnityEngine.Vector3 sadf = _wall.transform.position;
		_wall.transform.position = new UnityEngine.Vector3(0, 0, 0);
		float sax2 = _wall.transform.localScale.x - mainObject.SHOV / 100f;
		float say2 = _wall.transform.localScale.y - mainObject.SHOV / 100f;
		// The zone outline is the wall mesh vertices sized to the reduced scale; the last argument
		// passes the negative of SHOV divided by 100.
		cut_zone2(_wall, 0, meshInSize(_pp.VerticesOfMesh(_wall), sax2, say2, - mainObject.SHOV / 100f));
		_wall.transform.position = sadf;
		// Meshes and materials no longer referenced after the cut are released here.
		UnityEngine.Resources.UnloadUnusedAssets();
	}
}
