/*
 * Builds an HTML report of the room as fragments pushed onto text, moving the scene and camera
 * between frame yields so that each picture is rendered before it is captured. It first hides
 * selections and captures the whole view, then adds black copies of korob walls that share a plane
 * with a room wall. Next it hides korobs and models, turns the camera orthographic, and captures
 * each room wall, the floor, and every side of each korob one korob at a time. It then lists each
 * texture with a rounded-up count and an editable price, restores the camera, lights and objects,
 * saves the page, and branches on mainObject.scenary. Every capture clears str_base64, starts
 * sc_shot_base64, waits for end of frame and only then reads str_base64.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;
using System.Security;

public partial class report : MonoBehaviour {

	/// <summary>
	/// Null becomes an empty string; anything else goes through ToString and then
	/// SecurityElement.Escape, which turns markup characters into entities, so "A&amp;B" is written
	/// as "A&amp;amp;B".
	/// </summary>
	private static string EscapeHtmlText(object value) {
		return value == null ? string.Empty : SecurityElement.Escape(value.ToString());
	}

	public IEnumerator img_room() {
		Debug.Log("Start img_room=");
		TileInMenuData tile = new TileInMenuData();
		// Clears active models, hit objects and the active zone before the first capture, so that
		// none of them show up in the screenshot.
		_3D.clear_active_models();
		StartCoroutine(_3D.clear_active_objectHit());
		_3D.not_active_zone();
		// The pause of one frame lets the cleared scene render before the screenshot that follows.
		yield return null;

		float startTime = Time.realtimeSinceStartup;
		// The start time as text later forms the saved file name, so a start time of 12.5 gives
		// "smeta_12.5.php".
		string timeMark = startTime.ToString();
		text.Push("<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Strict//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd'><html xmlns='http://www.w3.org/1999/xhtml'><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8' /><meta name='robots' content='noindex, nofollow' />  <meta name='keywords' content='' />  <meta name='title' content='' />  <meta name='description' content='' /><link href='style.css' rel='stylesheet' type='text/css' /> </head><body onLoad=\"alert('" + mainObject.help_list[185] + "'); \">");
		int counter = 0;
		float width = 0;
		float height = 0;
		// The GUI flag stays off for all captures and is only switched back on once the camera and
		// objects are restored.
		mainObject._GUI = false;
		text.Push("<div style='font-size:26px;'>" + EscapeHtmlText(mainObject._ProjectName) + "       " + mainObject.day + "." + mainObject.month + "." + mainObject.year + "<br />" + EscapeHtmlText(mainObject.lk_company_name) + "<br />тел: " + EscapeHtmlText(mainObject.lk_company_tel) + "<br />email: " + EscapeHtmlText(mainObject.lk_company_email) + "<br />" + EscapeHtmlText(mainObject.lk_mail_text) + "</div>");
		// The second contact block is written only for a non-demo version.
		if (!mainObject.is_demo_version) {
			text.Push("<div style='font-size:26px;'>" + EscapeHtmlText(mainObject.domainIntM) + "       " + EscapeHtmlText(mainObject.company_name) + "." + EscapeHtmlText(mainObject.company_tel) + "." + EscapeHtmlText(mainObject.e_mailIntM) + "</div>");
		}
		text.Push("<div style='font-size:26px;'>Рекламный блок 1");
		// These PHP lines are pushed as literal text; the page is later saved with a .php name.
		text.Push("<?  require($_SERVER['DOCUMENT_ROOT'].'/service/aaa/report1.php'); ?>");
		text.Push("</div>");
		text.Push("<div style='font-size:26px;'>Рекламный блок 2");
		text.Push("<?  require($_SERVER['DOCUMENT_ROOT'].'/service/aaa/report2.php' ); ?>");
		text.Push("</div>");
		text.Push("<table width='100%' border='0'>");
		// Clearing str_base64 before starting sc_shot_base64 keeps an image from an earlier
		// capture from being embedded if this one does not fill the field in time.
		str_base64 = string.Empty;
		StartCoroutine(sc_shot_base64(new Rect(0, 0, 1, 1)));
		yield return new WaitForEndOfFrame();
		// This method never invokes the yielded delegate; it is only handed back as the current
		// value to whatever drives the routine.
		yield return new System.Func<Rect, IEnumerator>(sc_shot_base64);

		text.Push("<tr><td ><img name='SC' src='data:image/png;base64," + str_base64 + "' width='" + "600px" + "'   alt='floor' /> </td></tr> ");
		text.Push("</table><br><br><br>");
		// The reflection probe and d_Light stay dimmed for the whole capture and are set again
		// near the end.
		_ReflectionProbe.SetActive(false);
		d_Light.intensity = 0.2f;
		GameObject[] foundObjects = null;
		UnityScript.Lang.Array duplicates = new UnityScript.Lang.Array();
		Vector3 korobPoint1 = default(Vector3);
		Vector3 korobPoint2 = default(Vector3);
		Vector3 korobPoint3 = default(Vector3);
		Vector3 roomPoint1 = default(Vector3);
		Vector3 roomPoint2 = default(Vector3);
		Vector3 roomPoint3 = default(Vector3);
		num_korob = 0;
		counter = 0;
		// Pairs each korob wall with every room wall to find faces that lie in the same plane.
		IEnumerator wallEnumerator = UnityRuntimeServices.GetEnumerator(mainObject.active_wall_room);
		while (wallEnumerator.MoveNext()) {
			Transform korobWall = (Transform)wallEnumerator.Current;
			if (korobWall.parent.gameObject.name == "_korob") {
				// The counter covers every entry in active_wall_room, and the formula treats the
				// entries after the first active_room3.length as groups of six. For example, a
				// length of 5 and a counter of 17 give floor(12 / 6) = 2, so the copy is named
				// "3".
				num_korob = (int)Mathf.Floor((counter - mainObject.active_room3.length) / 6f);
				IEnumerator roomEnumerator = UnityRuntimeServices.GetEnumerator(mainObject.active_wall_room);
				while (roomEnumerator.MoveNext()) {
					Transform roomWall = (Transform)roomEnumerator.Current;
					if (roomWall.parent.gameObject.name == "room") {
						// A near-zero cube is used as a probe: parented under a wall, its local
						// corner positions (-0.5, 0.5), (0.5, 0.5) and (-0.5, -0.5) give three
						// world points on that wall's unit face.
						GameObject probe = GameObject.CreatePrimitive(PrimitiveType.Cube);
						probe.transform.localRotation = Quaternion.Euler(0, 0, 0);
						probe.transform.localScale = new Vector3(0.0001f, 0.0001f, 0.0001f);
						probe.transform.parent = korobWall.transform;
						UnityRuntimeServices.Update(wallEnumerator, korobWall);
						probe.transform.localPosition = new Vector3(-0.5f, 0.5f, 0);
						korobPoint1 = probe.transform.position;
						probe.transform.localPosition = new Vector3(0.5f, 0.5f, 0);
						korobPoint2 = probe.transform.position;
						probe.transform.localPosition = new Vector3(-0.5f, -0.5f, 0);
						korobPoint3 = probe.transform.position;
						// The same probe is reparented to the room wall to sample that wall's
						// three corners, and is then destroyed.
						probe.transform.parent = roomWall.transform;
						UnityRuntimeServices.Update(roomEnumerator, roomWall);
						probe.transform.localPosition = new Vector3(-0.5f, 0.5f, 0);
						roomPoint1 = probe.transform.position;
						probe.transform.localPosition = new Vector3(0.5f, 0.5f, 0);
						roomPoint2 = probe.transform.position;
						probe.transform.localPosition = new Vector3(-0.5f, -0.5f, 0);
						roomPoint3 = probe.transform.position;
						Object.Destroy(probe);
						// Only when equalPlanes accepts both triples of points is a copy of the
						// korob wall built.
						if (_pp.equalPlanes(korobPoint1, korobPoint2, korobPoint3, roomPoint1, roomPoint2, roomPoint3)) {
							GameObject wallCopy = GameObject.CreatePrimitive(PrimitiveType.Cube);
							// The copy receives the korob wall's mesh vertices in reversed order,
							// along with its position, rotation, parent and scale, and is then
							// colored black.
							_core.change_mesh_tile_two_side(wallCopy, _pp.reverse_list(_pp.VerticesOfMesh(korobWall.gameObject)));
							UnityRuntimeServices.Update(wallEnumerator, korobWall);
							wallCopy.transform.position = korobWall.transform.position;
							UnityRuntimeServices.Update(wallEnumerator, korobWall);
							wallCopy.transform.rotation = korobWall.transform.rotation;
							UnityRuntimeServices.Update(wallEnumerator, korobWall);
							wallCopy.transform.parent = korobWall.parent.gameObject.transform;
							UnityRuntimeServices.Update(wallEnumerator, korobWall);
							wallCopy.transform.localScale = korobWall.localScale;
							UnityRuntimeServices.Update(wallEnumerator, korobWall);
							wallCopy.gameObject.GetComponent<Renderer>().material.color = Color.black;
							// An empty base takes the room wall's rotation and is parented under
							// that wall. Setting its local z to -1 shifts it along the wall's
							// local z axis, and the black copy is moved onto it and parented to
							// it.
							GameObject copyBase = new GameObject();
							copyBase.transform.localScale = new Vector3(1, 1, 1);
							copyBase.transform.position = wallCopy.transform.position;
							copyBase.transform.rotation = roomWall.transform.rotation;
							UnityRuntimeServices.Update(roomEnumerator, roomWall);
							copyBase.name = "wall_korob_dubl";
							copyBase.transform.parent = roomWall.transform;
							UnityRuntimeServices.Update(roomEnumerator, roomWall);
							Vector3 basePosition = copyBase.transform.localPosition;
							basePosition.z = -1;
							copyBase.transform.localPosition = basePosition;
							wallCopy.transform.position = copyBase.transform.position;
							wallCopy.transform.parent = copyBase.transform;
							wallCopy.name = (num_korob + 1).ToString("f0");
							// Every base is recorded so that all of them can be hidden before the
							// korob captures and destroyed after the estimate is built.
							duplicates.Push(copyBase);
						}
					}
				}
			}
			// The counter advances for every wall entry, including the ones that are not korob
			// walls, because the num_korob formula depends on the position of each entry.
			counter++;
		}
		yield return null;

		// Korobs are collected and hidden so that they do not cover the room walls in the captures
		// of walls and floor.
		list_korob.Clear();
		if (GameObject.Find("_korob") != null) {
			// In the order create_models put them under room, that of active_korob_room: the tag search keeps no order.
			foreach (Transform korobObject in room.transform) {
				if (korobObject.gameObject.tag == "korob") {
					korobObject.gameObject.SetActive(false);
					list_korob.Push(korobObject.gameObject);
				}
			}
		}
		if (GameObject.Find("model") != null) {
			// FindGameObjectsWithTag returns only active objects. Their renderers are switched off
			// here and switched back on after the camera is restored.
			foundObjects = GameObject.FindGameObjectsWithTag("model");
			foreach (GameObject model in foundObjects) {
				model.gameObject.GetComponent<Renderer>().enabled = false;
			}
		}
		text.Push("<div style='font-size:26px;'>Развертка комнаты</div>Стены<br />");
		text.Push("<table  border='0'><tr>");
		GetComponent<Camera>().orthographic = true;
		GetComponent<Camera>().orthographicSize = 1.5f;
		// change_shov is called here with -_3D.minus_size and after the korob captures with
		// +_3D.minus_size. The two calls must stay paired so that the seams come back to their
		// starting value.
		change_shov(-_3D.minus_size);
		yield return new System.Action<float>(change_shov);

		string summary = "<h2>" + mainObject.help_list[164] + "</h2>";
		Color wallColor = default(Color);
		counter = 0;
		IEnumerator surfaceEnumerator = UnityRuntimeServices.GetEnumerator(mainObject.active_wall_room);
		while (surfaceEnumerator.MoveNext()) {
			Transform surface = (Transform)surfaceEnumerator.Current;
			// The color is read before act_wall runs on this surface and written back at the end
			// of the iteration, whichever branch is taken.
			wallColor = surface.gameObject.GetComponent<Renderer>().material.color;
			UnityRuntimeServices.Update(surfaceEnumerator, surface);
			// Sizes are localScale times 100, so a localScale.x of 3.2 is reported as 320.00.
			width = surface.localScale.x * 100f;
			UnityRuntimeServices.Update(surfaceEnumerator, surface);
			height = surface.localScale.y * 100f;
			UnityRuntimeServices.Update(surfaceEnumerator, surface);
			_3D.act_wall(surface);
			UnityRuntimeServices.Update(surfaceEnumerator, surface);
			// Only surfaces named _wall whose parent is named room are captured as walls; other
			// surfaces go through act_wall and have their color restored, but get no picture.
			if (surface.gameObject.name == "_wall" && surface.parent.gameObject.name == "room") {
				act_Wall = surface.gameObject;
				UnityRuntimeServices.Update(surfaceEnumerator, surface);
				mainObject.Number_wall = true;
				// The camera is parented to the wall only so its local z can be set to -3000
				// behind the face. Reparenting to room keeps the world pose, and the rotation
				// copies only the wall's yaw.
				GetComponent<Camera>().transform.parent = surface;
				UnityRuntimeServices.Update(surfaceEnumerator, surface);
				GetComponent<Camera>().transform.position = surface.position;
				UnityRuntimeServices.Update(surfaceEnumerator, surface);
				Vector3 wallCameraPosition = GetComponent<Camera>().transform.localPosition;
				wallCameraPosition.z = -3000;
				GetComponent<Camera>().transform.localPosition = wallCameraPosition;
				GetComponent<Camera>().orthographicSize = 1.8f;
				GetComponent<Camera>().transform.rotation = Quaternion.Euler(0, surface.eulerAngles.y, 0);
				UnityRuntimeServices.Update(surfaceEnumerator, surface);
				GetComponent<Camera>().transform.parent = room.transform;
				_3D.d_Light.intensity = 0;
				yield return null;

				_rect = rect_wall_screen(surface.gameObject);
				UnityRuntimeServices.Update(surfaceEnumerator, surface);
				str_base64 = string.Empty;
				StartCoroutine(sc_shot_base64(_rect));
				yield return new WaitForEndOfFrame();
				yield return new System.Func<Rect, IEnumerator>(sc_shot_base64);

				mainObject.Number_wall = false;
				// Walls are numbered from 1 in the order they are captured, so surfaces that are
				// skipped leave no gaps in the numbers.
				int wallNumber = counter + 1;
				// The image width is the rect's screen fraction of the screen width, halved. A
				// rect width of 0.4 on a 1920-pixel screen gives 384.
				text.Push("<td valign='bottom' nowrap='nowrap'><img name='" + counter + "' src='data:image/png;base64," + str_base64 + "' width='" + (_rect.width * Screen.width * 0.5f) + "' style='margin:10px;'  alt='" + counter + "' /> <br>стена " + wallNumber + "</td> ");
				summary = summary + mainObject.help_list[179] + wallNumber + "-> " + width.ToString("f2") + "*" + height.ToString("f2") + " " + mainObject.help_list[50] + "<br />";
				counter++;
				act_Wall = null;
			} else if (surface.gameObject.name == "pol") {
				mainObject.Number_pol = true;
				GetComponent<Camera>().orthographicSize = 2.5f;
				// The camera looks straight down from the center of the room bounds, at a height
				// of H_Room divided by 100.
				GetComponent<Camera>().transform.rotation = Quaternion.Euler(90f, 0, 0);
				GetComponent<Camera>().transform.position = new Vector3(_3D.room_minX + (_3D.room_maxX - _3D.room_minX) / 2f, mainObject.H_Room / 100f, _3D.room_minZ + (_3D.room_maxZ - _3D.room_minZ) / 2f);
				yield return null;

				_rect = rect_wall_screen(surface.gameObject);
				UnityRuntimeServices.Update(surfaceEnumerator, surface);
				str_base64 = string.Empty;
				StartCoroutine(sc_shot_base64(_rect));
				yield return new WaitForEndOfFrame();
				yield return new System.Func<Rect, IEnumerator>(sc_shot_base64);

				mainObject.Number_pol = false;
				// The colspan is the number of walls captured so far, so the floor row spans all
				// wall pictures only when the floor comes after every wall in active_wall_room.
				text.Push("</tr><tr><td colspan=" + counter + ">Пол<br /><img name='floor' src='data:image/png;base64," + str_base64 + "' width='" + (_rect.width * Screen.width * 0.7f) + "' style='margin:10px;'  alt='floor' /> </td></tr> ");
				summary = summary + mainObject.help_list[186] + " -> " + width.ToString("f2") + "*" + height.ToString("f2") + " " + mainObject.help_list[50] + "<br />";
			}
			surface.gameObject.GetComponent<Renderer>().material.color = wallColor;
			UnityRuntimeServices.Update(surfaceEnumerator, surface);
		}
		text.Push("</table>");
		text.Push(summary);

		IEnumerator duplicateEnumerator = UnityRuntimeServices.GetEnumerator(duplicates);
		// The black copies are hidden before the korob captures so that they do not show in the
		// pictures of korob sides.
		while (duplicateEnumerator.MoveNext()) {
			GameObject duplicate = (GameObject)duplicateEnumerator.Current;
			duplicate.SetActive(false);
			UnityRuntimeServices.Update(duplicateEnumerator, duplicate);
		}

		// From here on the counter is the korob number, starting at 1. korobHeight lives outside
		// the loop because the line for height above the floor reads it after the sides are
		// processed.
		counter = 1;
		float korobHeight = 0;
		IEnumerator korobEnumerator = UnityRuntimeServices.GetEnumerator(list_korob);
		while (korobEnumerator.MoveNext()) {
			GameObject korob = (GameObject)korobEnumerator.Current;
			summary = "Размеры короба<br />";
			// Each korob is shown alone, because the others are still hidden, and it is hidden
			// again once its table is written.
			korob.SetActive(true);
			UnityRuntimeServices.Update(korobEnumerator, korob);
			text.Push("<br><br><div style='font-size:26px;'>Развертка короба " + counter + "</div>");
			text.Push("<table border='0'><tr>");
			int sideCount = korob.transform.childCount;
			UnityRuntimeServices.Update(korobEnumerator, korob);
			for (int side = 0; side < sideCount; side++) {
				GameObject sideObject = korob.transform.GetChild(side).gameObject;
				UnityRuntimeServices.Update(korobEnumerator, korob);
				// Every child except the last two is taken as a side, the second-to-last is
				// captured from above and the last from below. With six children, sides 0 to 3 are
				// walls, 4 is the top and 5 is the bottom.
				if (side < sideCount - 2) {
					GetComponent<Camera>().transform.parent = sideObject.transform;
					GetComponent<Camera>().transform.position = sideObject.transform.position;
					Vector3 sideCameraPosition = GetComponent<Camera>().transform.localPosition;
					sideCameraPosition.z = -3000;
					GetComponent<Camera>().transform.localPosition = sideCameraPosition;
					GetComponent<Camera>().orthographicSize = 1.8f;
					GetComponent<Camera>().transform.rotation = Quaternion.Euler(0, sideObject.transform.eulerAngles.y, 0);
					GetComponent<Camera>().transform.parent = room.transform;
					_3D.d_Light.intensity = 0;
					yield return null;

					_rect = rect_korob_wall_screen(sideObject);
					str_base64 = string.Empty;
					StartCoroutine(sc_shot_base64(_rect));
					yield return new WaitForEndOfFrame();
					yield return new System.Func<Rect, IEnumerator>(sc_shot_base64);

					int sideNumber = side + 1;
					text.Push("<td valign='bottom' nowrap='nowrap'><img name='" + counter + "' src='data:image/png;base64," + str_base64 + "' width='" + (_rect.width * Screen.width * 0.5f) + "' style='margin:10px;'  alt='" + sideNumber + "' /> <br>" + sideNumber + "</td> ");
					// active_korob_room holds three entries per korob: offset +2 is read as the
					// size and offset +0 as the position. For korob 2 these are indices 5 and 3.
					Vector3 korobSize = (Vector3)mainObject.active_korob_room[(counter - 1) * 3 + 2];
					IEnumerator contourEnumerator = UnityRuntimeServices.GetEnumerator(mainObject.list_contur_korobs[counter - 1]);
					// Each contour adds one size line for this side. The width is the distance
					// from point side to the next point, wrapping to point 0 for the last index,
					// times size.x times 100.
					while (contourEnumerator.MoveNext()) {
						Vector2[] contour = (Vector2[])contourEnumerator.Current;
						float sideWidth = 0;
						if (side < contour.Length - 1) {
							sideWidth = Vector2.Distance(contour[side], contour[side + 1]) * korobSize.x * 100f;
							UnityRuntimeServices.Update(contourEnumerator, contour);
						} else {
							// For a four-point contour and side 3, the distance runs from
							// contour[3] back to contour[0], which closes the outline.
							sideWidth = Vector2.Distance(contour[side], contour[0]) * korobSize.x * 100f;
							UnityRuntimeServices.Update(contourEnumerator, contour);
						}
						korobHeight = korobSize.y * 100f;
						int contourSide = side + 1;
						summary = summary + mainObject.help_list[179] + " " + contourSide + " -> " + sideWidth.ToString("f2") + "*" + korobHeight.ToString("f2") + " " + mainObject.help_list[50] + "<br />";
					}
				} else if (side == sideCount - 2) {
					// num_korob and Number_pol_korob are set only while the top or bottom face is
					// captured, and the flag is cleared after sc_shot_base64 returns.
					num_korob = counter;
					mainObject.Number_pol_korob = true;
					GetComponent<Camera>().orthographicSize = 2.5f;
					GetComponent<Camera>().transform.rotation = Quaternion.Euler(90f, 0, 0);
					GetComponent<Camera>().transform.position = sideObject.transform.position;
					Vector3 ceilingCameraPosition = GetComponent<Camera>().transform.position;
					ceilingCameraPosition.y = mainObject.H_Room / 100f;
					GetComponent<Camera>().transform.position = ceilingCameraPosition;
					yield return null;

					_rect = rect_korob_wall_screen(sideObject);
					str_base64 = string.Empty;
					StartCoroutine(sc_shot_base64(_rect));
					yield return new WaitForEndOfFrame();
					yield return new System.Func<Rect, IEnumerator>(sc_shot_base64);

					mainObject.Number_pol_korob = false;
					// Here side equals sideCount minus 2, which is the number of side images in
					// the row above, so the top picture spans all of them.
					text.Push("</tr><tr><td colspan=" + side + "><img name='celling" + counter + "' src='data:image/png;base64," + str_base64 + "' width='" + (_rect.width * Screen.width * 0.7f) + "'  style='margin:10px;' alt='celling' /> </td></tr> ");
				} else if (side == sideCount - 1) {
					num_korob = counter;
					mainObject.Number_pol_korob = true;
					GetComponent<Camera>().orthographicSize = 2.5f;
					GetComponent<Camera>().transform.rotation = Quaternion.Euler(-90f, 0, 0);
					GetComponent<Camera>().transform.position = sideObject.transform.position;
					Vector3 floorCameraPosition = GetComponent<Camera>().transform.position;
					// The camera goes below the bottom face at -H_Room / 100 and looks up, which
					// mirrors the top capture.
					floorCameraPosition.y = -mainObject.H_Room / 100f;
					GetComponent<Camera>().transform.position = floorCameraPosition;
					yield return null;

					_rect = rect_korob_wall_screen(sideObject);
					str_base64 = string.Empty;
					StartCoroutine(sc_shot_base64(_rect));
					yield return new WaitForEndOfFrame();
					yield return new System.Func<Rect, IEnumerator>(sc_shot_base64);

					mainObject.Number_pol_korob = false;
					text.Push("<tr><td colspan=" + side + "><img name='floor" + counter + "' src='data:image/png;base64," + str_base64 + "' width='" + (_rect.width * Screen.width * 0.7f) + "' style='margin:10px;'  alt='floor' /> </td></tr> ");
				}
			}
			text.Push("</table>");
			Vector3 korobPosition = (Vector3)mainObject.active_korob_room[(counter - 1) * 3 + 0];
			// The bottom edge is the center height minus half the height. A center y of 1.5 with a
			// korobHeight of 60 gives 150 - 30 = 120. If a korob has no contour, korobHeight keeps
			// the previous korob's value.
			float heightFromFloor = korobPosition.y * 100f - korobHeight / 2f;
			summary = summary + "От пола " + " -> " + heightFromFloor.ToString("f2") + " " + mainObject.help_list[50] + "<br />";
			text.Push(summary);
			korob.SetActive(false);
			UnityRuntimeServices.Update(korobEnumerator, korob);
			counter++;
		}

		IEnumerator restoreEnumerator = UnityRuntimeServices.GetEnumerator(list_korob);
		// After all korob captures, every korob is reactivated in the scene.
		while (restoreEnumerator.MoveNext()) {
			GameObject restored = (GameObject)restoreEnumerator.Current;
			restored.SetActive(true);
			UnityRuntimeServices.Update(restoreEnumerator, restored);
		}
		change_shov(_3D.minus_size);
		yield return new System.Action<float>(change_shov);

		// create_smeta runs before the texture loop, which reads mainObject.smeta by texture
		// index, and before R_klej and R_grout are written out.
		create_smeta();
		IEnumerator removeEnumerator = UnityRuntimeServices.GetEnumerator(duplicates);
		while (removeEnumerator.MoveNext()) {
			GameObject duplicate = (GameObject)removeEnumerator.Current;
			Object.Destroy(duplicate);
			UnityRuntimeServices.Update(removeEnumerator, duplicate);
		}
		duplicates.Clear();
		// myFunction walks the table rows from index 1, skipping the header, and adds up the count
		// text in cell 1 times the price input in cell 2 into totalSum.
		string script = "<script type='text/javascript' language='javascript'> var totalSum = 0;" + "function myFunction() {  totalSum = 0;  var table = document.getElementById('mytab');  " + "for (var i = 1, row; row = table.rows[i]; i++) {\t  " + "totalSum += row.cells[1].firstChild.nodeValue*row.cells[2].firstChild.value;  }    " + "console.log('итоговая сумма: ' + totalSum);}</script>";
		text.Push(script + "<form action='' method='post'  name='form1' id='form1' ><br />" + "<table id='mytab' width='100%' border='1'><tr><td>" + mainObject.help_list[170] + "</td>" + "<td>" + mainObject.help_list[171] + "</td>" + "<td>" + mainObject.help_list[172] + "</td>" + "<td>" + mainObject.help_list[173] + "</td>" + "<td>" + mainObject.help_list[174] + "</td></tr>");
		Texture texture = null;
		int textureCount = mainObject.list_texture.length;
		string totalExpression = "myFunction();";
		string separator = string.Empty;
		for (int textureIndex = 0; textureIndex < textureCount; textureIndex++) {
			texture = (Texture)mainObject.list_texture[textureIndex];
			UnityScript.Lang.Array textureInfo = new UnityScript.Lang.Array();
			// The texture name is split on "*". Field 3 is parsed as the tile index given to
			// get_ListUseTile, and field 9, when there are at least ten fields, is used as the
			// price.
			textureInfo = _pp.toArray(texture.name, "*");
			tile = (TileInMenuData)_core.get_ListUseTile(int.Parse((string)textureInfo[3]));
			string description = tile._iUser.manufacturer + ", " + tile._iUser.collection + ", " + tile._iUser.name;
			description = description.Replace("_", " ");
			string tileSize = tile._iUser.size.x * 100f + " * " + tile._iUser.size.y * 100f + " * " + tile._iUser.size.z * 100f;
			float tileAmount = System.Convert.ToSingle(mainObject.smeta[textureIndex]);
			// Counts are rounded up, so an amount of 12.3 becomes 13, while 12.0 stays 12.
			int tileCount = Mathf.FloorToInt(tileAmount);
			if (tileAmount - tileCount != 0) {
				tileCount++;
			}
			str_base64 = string.Empty;
			// save_tex_base64 is called directly rather than started as a coroutine, and the wait
			// that follows gives it until end of frame to fill str_base64.
			save_tex_base64((Texture2D)texture);
			yield return new WaitForEndOfFrame();
			yield return new System.Func<Rect, IEnumerator>(sc_shot_base64);

			text.Push("<tr><td><img name='" + EscapeHtmlText(tile._iUser.name) + "' src='data:image/png;base64," + str_base64 + "' width='" + tile._iUser.size.x * 200 + "'   alt='" + EscapeHtmlText(tile._iUser.name) + "' /></td>");
			text.Push("<td>" + tileCount.ToString() + "</td>");
			string priceName = "price" + textureIndex;
			float price = 0;
			if (textureInfo.length >= 10) {
				// The price is parsed and printed with the invariant culture, so the decimal point
				// in the name and in the input field is always a dot.
				price = float.Parse((string)textureInfo[9], System.Globalization.CultureInfo.InvariantCulture);
			} else {
				price = tile._iUser.price;
			}
			text.Push("<td><input name='" + priceName + "' type='text' value='" + price.ToString("f2", System.Globalization.CultureInfo.InvariantCulture) + "' /></td>");
			text.Push("<td nowrap='nowrap'>" + tileSize + "</td>");
			text.Push("<td>" + EscapeHtmlText(description) + "</td></tr>");
			// This builds a chain such as
			// "myFunction();document.form1.price0.value*13+document.form1.price1.value*4". The
			// button runs it and then copies totalSum into the Всего field.
			totalExpression = totalExpression + separator + "document.form1." + priceName + ".value*" + tileCount.ToString();
			separator = "+";
		}
		text.Push("</table>");
		text.Push("<br /><input name='' type='button' value='" + mainObject.help_list[165] + "' onClick=\"" + totalExpression + "; document.form1.Всего.value=totalSum;\" /> " + mainObject.help_list[166] + ": <input name='Всего' type='text' readonly='true'  value='' /></form> ");
		text.Push("<br />" + mainObject.help_list[167] + R_klej.ToString("f2") + " кг");
		text.Push("<br />" + mainObject.help_list[168] + R_grout.ToString("f2") + " кг");
		text.Push("</body></html>");
		GetComponent<Camera>().orthographic = false;
		// The rotation is reset before its Euler angles are copied into _3D.x and _3D.y, so both
		// receive the reset orientation.
		transform.rotation = Quaternion.Euler(0, 0, 0);
		_3D.x = transform.eulerAngles.y;
		_3D.y = transform.eulerAngles.x;
		transform.parent = null;
		_3D.on_window = false;
		// The camera comes back to the center of the room bounds, at half the room height in
		// meters plus 0.2.
		GetComponent<Camera>().transform.position = new Vector3(_3D.room_minX + (_3D.room_maxX - _3D.room_minX) / 2f, mainObject.H_Room / 2f / 100f + 0.2f, _3D.room_minZ + (_3D.room_maxZ - _3D.room_minZ) / 2f);
		_3D.d_Light.intensity = mainObject.d_Light_intensity;
		d_Light.intensity = 0.1f;
		_ReflectionProbe.SetActive(true);
		_3D.no_act_wall(1000);
		mainObject._GUI = true;
		// Model renderers switched off before the captures are switched back on; only active
		// tagged objects are found.
		if (GameObject.Find("model") != null) {
			foundObjects = GameObject.FindGameObjectsWithTag("model");
			foreach (GameObject model in foundObjects) {
				model.gameObject.GetComponent<Renderer>().enabled = true;
			}
		}
		yield return null;

		mainObject.gl_MSG = "Сохранение сметы...";
		string fileName = "smeta_" + timeMark + ".php";
		// StartCoroutine runs the saver up to its first yield before it returns. The loop then
		// polls is_SaveFullSmetaWWW once per frame until the save clears it.
		StartCoroutine(SaveFullSmetaWWW(fileName));
		while (is_SaveFullSmetaWWW) {
			yield return null;
		}
		string reportLink = fileName;
		// Scenario "4" skips the database record; every other scenario saves it and then yields
		// the delegate.
		if (mainObject.scenary != "4") {
			StartCoroutine(mainObject.Save_report_MySQL(mainObject.login_account, mainObject._ProjectName, reportLink, fileName, true));
			yield return new System.Func<string, string, string, string, bool, IEnumerator>(mainObject.Save_report_MySQL);
		}
		// The file name is stored and is_smeta is set before the scenario branch, and the URLs
		// opened below use that stored name.
		smeta_fileName = fileName;
		mainObject.is_smeta = true;
		yield return new WaitForSeconds(1);

		// Scenario "1" only raises is_email. Scenarios "2" and "3" also open the saved page after
		// two seconds, and "3" additionally clears send_email_user.
		if (mainObject.scenary == "1") {
			mainObject.is_email = true;
		} else if (mainObject.scenary == "2") {
			mainObject.is_email = true;
			yield return new WaitForSeconds(2);
			// Under WebGL the page is opened in a new browser tab through ExternalEval; other
			// platforms use Application.OpenURL with the same address.
			if (mainObject.is_webgl) {
				Application.ExternalEval("window.open(\"" + mainObject.url_base + mainObject.path_service + "smeta/" + smeta_fileName + "\",\"_blank\")");
			} else {
				Application.OpenURL(mainObject.url_base + mainObject.path_service + "smeta/" + smeta_fileName);
			}
			mainObject.gl_MSG = mainObject.help_list[169];
		} else if (mainObject.scenary == "3") {
			mainObject.is_email = true;
			mainObject.send_email_user = false;
			yield return new WaitForSeconds(2);
			if (mainObject.is_webgl) {
				Application.ExternalEval("window.open(\"" + mainObject.url_base + mainObject.path_service + "smeta/" + smeta_fileName + "\",\"_blank\")");
			} else {
				Application.OpenURL(mainObject.url_base + mainObject.path_service + "smeta/" + smeta_fileName);
			}
			mainObject.gl_MSG = mainObject.help_list[169];
		} else if (mainObject.scenary == "4") {
			// Scenario "4" opens no page; it sets the flags for company email and shows a message
			// asking the user to send their contacts.
			mainObject.is_email = true;
			mainObject.send_email_user = false;
			mainObject.send_email_company = true;
			mainObject.gl_MSG = "Отправьте свои контакты!!\nС Вами свяжется\nпредставитель магазина.";
		} else {
			// Any scenario value not listed above opens the page without setting is_email.
			yield return new WaitForSeconds(2);
			if (mainObject.is_webgl) {
				Application.ExternalEval("window.open(\"" + mainObject.url_base + mainObject.path_service + "smeta/" + smeta_fileName + "\",\"_blank\")");
			} else {
				Application.OpenURL(mainObject.url_base + mainObject.path_service + "smeta/" + smeta_fileName);
			}
			mainObject.gl_MSG = mainObject.help_list[169];
		}
	}
}
