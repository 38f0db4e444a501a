public partial class report : UnityEngine.MonoBehaviour
{
	internal sealed partial class RoomReportGenerator : Boo.Lang.GenericGenerator<object>
	{
		internal report owner;
		public RoomReportGenerator(report self_) { owner = self_; }
		public override System.Collections.Generic.IEnumerator<object> GetEnumerator() { return new RoomReportEnumerator(owner); }

		internal sealed partial class RoomReportEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal TileInMenuData tile;
			/// <summary>
			/// Working values live in fields rather than locals because the report is built across
			/// many MoveNext calls. A value set before a yield, such as width, height or
			/// korobHeight, is read again after the enumerator resumes.
			/// </summary>
			internal float startTime, width, height, sideWidth, korobHeight, heightFromFloor, tileAmount, price, baseZ, ceilingCameraY, floorCameraY;
			internal string timeMark, summary, script, totalExpression, separator, description, tileSize, priceName, fileName, reportLink;
			/// <summary>
			/// counter is reused with different meanings. In DuplicateBoxWalls it is the position
			/// in active_wall_room. In the wall pass it is the zero-based number of the wall shot.
			/// In the box pass it is the one-based box number.
			/// </summary>
			internal int counter, shotNumber, sideCount, side, contourSide, previousSide, textureCount, textureIndex, tileCount, korobIndex, korobLength, modelIndex, modelLength, shownModelIndex, shownModelLength, wallCameraZ, sideCameraZ;
			internal UnityEngine.GameObject[] foundObjects, korobObjects, models, shownModels;
			internal UnityScript.Lang.Array duplicates, textureInfo;
			internal UnityEngine.Vector3 korobPoint1, korobPoint2, korobPoint3, roomPoint1, roomPoint2, roomPoint3, korobSize, korobPosition, basePosition, wallCameraPosition, sideCameraPosition, ceilingCameraPosition, floorCameraPosition;
			internal UnityEngine.Transform korobWall, roomWall, surface;
			internal UnityEngine.GameObject probe, wallCopy, copyBase, duplicate, korob, sideObject, restored;
			/// <summary>
			/// Each pass over a collection keeps its enumerator in a field so that it can stop at a
			/// yield partway through. The next step then continues from the same element instead of
			/// starting over.
			/// </summary>
			internal System.Collections.IEnumerator roomEnumerator, wallEnumerator, surfaceEnumerator, duplicateEnumerator, contourEnumerator, korobEnumerator, restoreEnumerator, removeEnumerator;
			internal UnityEngine.Color wallColor;
			internal UnityEngine.Vector2[] contour;
			internal UnityEngine.Texture texture;
			internal report owner;
			public RoomReportEnumerator(report self_) { owner = self_; }
			/// <summary>
			/// Each step method returns through Yield or YieldDefault with the number of the next
			/// case, so the following call resumes there. Steps that need no frame in between call
			/// the next method directly. Case 17 advances textureIndex before NextTexture so that
			/// one texture is handled per resumption. Cases 21 to 23 are reached after the
			/// two-second waits in ShowEstimate.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				// Finish sets state 1, so any call after the report is done returns false.
				case 1:
					return false;
				case 2:
					return WriteHeader();
				case 3:
					return DuplicateBoxWalls();
				case 4:
					return HideObjects();
				case 5:
					return StartWalls();
				case 6:
					return ShootWall();
				case 7:
					return WriteWall();
				case 8:
					return ShootFloor();
				case 9:
					return WriteFloor();
				case 10:
					return ShootBoxSide();
				case 11:
					return WriteBoxSide();
				case 12:
					return ShootBoxTop();
				case 13:
					return WriteBoxTop();
				case 14:
					return ShootBoxBottom();
				case 15:
					return WriteBoxBottom();
				case 16:
					return StartEstimate();
				case 17:
					textureIndex++;
					return NextTexture();
				case 18:
					return SaveEstimate();
				case 19:
					return WaitForSave();
				case 20:
					return ShowEstimate();
				case 21:
				case 22:
				case 23:
					OpenEstimate();
					return Finish();
				default:
					return Begin();
				}
			}

			/// <summary>
			/// If the value is already a T it is cast directly. Otherwise the Boo runtime converts
			/// it first. Elements of the UnityScript arrays come back as object, and this gives
			/// them their concrete type.
			/// </summary>
			private static T Coerced<T>(object value)
			{
				if (!(value is T))
				{
					value = Boo.Lang.Runtime.RuntimeServices.Coerce(value, typeof(T));
				}
				return (T)value;
			}

			/// <summary>
			/// Turns the value into a string and replaces the XML special characters with entities,
			/// so names and company details cannot break the generated markup.
			/// </summary>
			private static string HtmlText(object value)
			{
				return System.Security.SecurityElement.Escape(System.Convert.ToString(value));
			}

			/// <summary>
			/// Clears the active models, the object hit and the active zone before any shot is
			/// taken. It then yields once so these changes show on a frame before WriteHeader runs.
			/// </summary>
			private bool Begin()
			{
				UnityEngine.Debug.Log("Start img_room=");
				tile = new TileInMenuData();
				owner._3D.clear_active_models();
				owner.StartCoroutine(owner._3D.clear_active_objectHit());
				owner._3D.not_active_zone();
				return YieldDefault(2);
			}

			private bool WriteHeader()
			{
				// The real-time clock value becomes the shared prefix of every file written in one
				// run: the screenshots, the texture images and the estimate file. This keeps one
				// report's files apart from another's.
				startTime = UnityEngine.Time.realtimeSinceStartup;
				timeMark = startTime.ToString();
				owner.text.Push("<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Strict//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd'><html xmlns='http://www.w3.org/1999/xhtml'><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8' /><meta name='robots' content='noindex, nofollow' />  <meta name='keywords' content='' />  <meta name='title' content='' />  <meta name='description' content='' /><link href='style.css' rel='stylesheet' type='text/css' /> </head><body onLoad=\"alert('" + owner.mainObject.help_list[185] + "'); \">");
				counter = 0;
				width = 0f;
				height = 0f;
				// The GUI flag stays off for the whole capture. FinishEstimate sets it back to
				// true.
				owner.mainObject._GUI = false;
				owner.text.Push("<div style='font-size:26px;'>" + HtmlText(owner.mainObject._ProjectName) + "       " + owner.mainObject.day + "." + owner.mainObject.month + "." + owner.mainObject.year + "<br />" + HtmlText(owner.mainObject.lk_company_name) + "<br />тел: " + HtmlText(owner.mainObject.lk_company_tel) + "<br />email: " + HtmlText(owner.mainObject.lk_company_email) + "<br />" + HtmlText(owner.mainObject.lk_mail_text) + "</div>");
				if (!owner.mainObject.is_demo_version)
				{
					owner.text.Push("<div style='font-size:26px;'>" + HtmlText(owner.mainObject.domainIntM) + "       " + HtmlText(owner.mainObject.company_name) + "." + HtmlText(owner.mainObject.company_tel) + "." + HtmlText(owner.mainObject.e_mailIntM) + "</div>");
				}
				owner.text.Push("<div style='font-size:26px;'>Рекламный блок 1");
				owner.text.Push("<?  require($_SERVER['DOCUMENT_ROOT'].'/service/aaa/report1.php'); ?>");
				owner.text.Push("</div>");
				owner.text.Push("<div style='font-size:26px;'>Рекламный блок 2");
				owner.text.Push("<?  require($_SERVER['DOCUMENT_ROOT'].'/service/aaa/report2.php' ); ?>");
				owner.text.Push("</div>");
				owner.text.Push("<table width='100%' border='0'>");
				// The first shot covers the full rectangle from 0 to 1 and is saved as the SC
				// image. DuplicateBoxWalls writes the img tag for it.
				owner.StartCoroutine(owner.sc_shotWWW(new UnityEngine.Rect(0f, 0f, 1f, 1f), "Screenshot" + timeMark + "SC.png"));
				// Waits for the end of the frame so the screenshot coroutine can read a finished
				// frame before the next step changes the scene.
				return Yield(3, new UnityEngine.WaitForEndOfFrame());
			}

			private bool DuplicateBoxWalls()
			{
				owner.text.Push("<tr><td ><img name='SC' src='" + "Screenshot" + timeMark + "SC.png' width='" + "600px" + "'   alt='floor' /> </td></tr> ");
				owner.text.Push("</table><br><br><br>");
				// The reflection probe is switched off and the light is dimmed for all the shots
				// that follow. FinishEstimate restores both.
				owner._ReflectionProbe.SetActive(false);
				owner.d_Light.intensity = 0.2f;
				foundObjects = null;
				duplicates = new UnityScript.Lang.Array();
				korobPoint1 = default(UnityEngine.Vector3);
				korobPoint2 = default(UnityEngine.Vector3);
				korobPoint3 = default(UnityEngine.Vector3);
				roomPoint1 = default(UnityEngine.Vector3);
				roomPoint2 = default(UnityEngine.Vector3);
				roomPoint3 = default(UnityEngine.Vector3);
				owner.num_korob = 0;
				counter = 0;
				// Walls of the room come first in active_wall_room and box walls follow, six per
				// box. counter counts positions in that list.
				wallEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(owner.mainObject.active_wall_room);
				while (wallEnumerator.MoveNext())
				{
					korobWall = Coerced<UnityEngine.Transform>(wallEnumerator.Current);
					// Only walls whose parent is named _korob are compared with the room walls.
					// Each of them is tested against every wall under room.
					if (korobWall.parent.gameObject.name == "_korob")
					{
						// Works out the zero-based box number from the position in the list. For
						// example, with active_room3.length of 4 and counter of 10, the result is
						// floor((10 - 4) / 6) = 1, which is the second box.
						owner.num_korob = (int)UnityEngine.Mathf.Floor((counter - owner.mainObject.active_room3.length) / 6f);
						roomEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(owner.mainObject.active_wall_room);
						while (roomEnumerator.MoveNext())
						{
							roomWall = Coerced<UnityEngine.Transform>(roomEnumerator.Current);
							if (roomWall.parent.gameObject.name == "room")
							{
								// A tiny cube is used as a probe. It is parented to a wall and
								// moved to the local corners (-0.5, 0.5), (0.5, 0.5) and (-0.5,
								// -0.5), and the world position of each corner is read. Three
								// points define the plane of the wall, and equalPlanes compares
								// the two planes.
								probe = UnityEngine.GameObject.CreatePrimitive(UnityEngine.PrimitiveType.Cube);
								probe.transform.localRotation = UnityEngine.Quaternion.Euler(0f, 0f, 0f);
								probe.transform.localScale = new UnityEngine.Vector3(0.0001f, 0.0001f, 0.0001f);
								probe.transform.parent = korobWall.transform;
								UnityScript.Lang.UnityRuntimeServices.Update(wallEnumerator, korobWall);
								probe.transform.localPosition = new UnityEngine.Vector3(-0.5f, 0.5f, 0f);
								korobPoint1 = probe.transform.position;
								probe.transform.localPosition = new UnityEngine.Vector3(0.5f, 0.5f, 0f);
								korobPoint2 = probe.transform.position;
								probe.transform.localPosition = new UnityEngine.Vector3(-0.5f, -0.5f, 0f);
								korobPoint3 = probe.transform.position;
								probe.transform.parent = roomWall.transform;
								UnityScript.Lang.UnityRuntimeServices.Update(roomEnumerator, roomWall);
								probe.transform.localPosition = new UnityEngine.Vector3(-0.5f, 0.5f, 0f);
								roomPoint1 = probe.transform.position;
								probe.transform.localPosition = new UnityEngine.Vector3(0.5f, 0.5f, 0f);
								roomPoint2 = probe.transform.position;
								probe.transform.localPosition = new UnityEngine.Vector3(-0.5f, -0.5f, 0f);
								roomPoint3 = probe.transform.position;
								// All three corner positions are read before this, so destroying
								// the probe here does not affect the comparison.
								UnityEngine.Object.Destroy(probe);
								// When a box wall lies in the plane of a room wall, a black,
								// two-sided copy of its mesh is made with the same position,
								// rotation, parent and scale.
								if (owner._pp.equalPlanes(korobPoint1, korobPoint2, korobPoint3, roomPoint1, roomPoint2, roomPoint3))
								{
									wallCopy = UnityEngine.GameObject.CreatePrimitive(UnityEngine.PrimitiveType.Cube);
									owner._core.change_mesh_tile_two_side(wallCopy, owner._pp.reverse_list(owner._pp.VerticesOfMesh(korobWall.gameObject)));
									UnityScript.Lang.UnityRuntimeServices.Update(wallEnumerator, korobWall);
									wallCopy.transform.position = korobWall.transform.position;
									UnityScript.Lang.UnityRuntimeServices.Update(wallEnumerator, korobWall);
									wallCopy.transform.rotation = korobWall.transform.rotation;
									UnityScript.Lang.UnityRuntimeServices.Update(wallEnumerator, korobWall);
									wallCopy.transform.parent = korobWall.parent.gameObject.transform;
									UnityScript.Lang.UnityRuntimeServices.Update(wallEnumerator, korobWall);
									wallCopy.transform.localScale = korobWall.localScale;
									UnityScript.Lang.UnityRuntimeServices.Update(wallEnumerator, korobWall);
									wallCopy.gameObject.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.black;
									copyBase = new UnityEngine.GameObject();
									copyBase.transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
									copyBase.transform.position = wallCopy.transform.position;
									// The copy hangs under a new base object. The base takes the
									// room wall's rotation and becomes its child. Setting the base
									// to local z = -1 moves the base and the copy together along
									// the room wall's local z axis.
									copyBase.transform.rotation = roomWall.transform.rotation;
									UnityScript.Lang.UnityRuntimeServices.Update(roomEnumerator, roomWall);
									copyBase.name = "wall_korob_dubl";
									copyBase.transform.parent = roomWall.transform;
									UnityScript.Lang.UnityRuntimeServices.Update(roomEnumerator, roomWall);
									baseZ = -1f;
									basePosition = copyBase.transform.localPosition;
									basePosition.z = baseZ;
									copyBase.transform.localPosition = basePosition;
									wallCopy.transform.position = copyBase.transform.position;
									wallCopy.transform.parent = copyBase.transform;
									// The copy is named with the one-based box number: num_korob 1
									// gives the name "2".
									wallCopy.name = (owner.num_korob + 1).ToString("f0");
									// The bases are collected so that FinishWalls can deactivate
									// them and StartEstimate can destroy them.
									duplicates.Push(copyBase);
								}
							}
						}
					}
					counter++;
				}
				return YieldDefault(4);
			}

			private bool HideObjects()
			{
				((System.Collections.CollectionBase)owner.list_korob).Clear();
				// The search by tag runs only when an active _korob object exists.
				if (UnityEngine.GameObject.Find("_korob") != null)
				{
					foundObjects = UnityEngine.GameObject.FindGameObjectsWithTag("korob");
					korobIndex = 0;
					korobObjects = foundObjects;
					korobLength = korobObjects.Length;
					// The loop increment pushes each box into list_korob after its
					// SetActive(false), so every deactivated box is recorded once.
					for (; korobIndex < korobLength; owner.list_korob.Push(korobObjects[korobIndex]), korobIndex++)
					{
						korobObjects[korobIndex].SetActive(false);
					}
				}
				if (UnityEngine.GameObject.Find("model") != null)
				{
					foundObjects = UnityEngine.GameObject.FindGameObjectsWithTag("model");
					modelIndex = 0;
					models = foundObjects;
					modelLength = models.Length;
					for (; modelIndex < modelLength; modelIndex++)
					{
						// Model renderers are only disabled, not deactivated. FinishEstimate
						// enables them again.
						models[modelIndex].gameObject.GetComponent<UnityEngine.Renderer>().enabled = false;
					}
				}
				owner.text.Push("<div style='font-size:26px;'>Развертка комнаты</div>Стены<br />");
				owner.text.Push("<table  border='0'><tr>");
				// The plan-view shots use an orthographic camera. Each surface then sets its own
				// orthographicSize.
				owner.GetComponent<UnityEngine.Camera>().orthographic = true;
				owner.GetComponent<UnityEngine.Camera>().orthographicSize = 1.5f;
				// change_shov is called with the negative minus_size here. NextBox calls it with
				// the positive value after the box pass.
				owner.change_shov(-owner._3D.minus_size);
				return Yield(5, new CompilerGenerated.change_shov_callable(owner.change_shov));
			}

			private bool StartWalls()
			{
				// summary collects the size lines for the walls and the floor. FinishWalls writes
				// it after the wall table.
				summary = "<h2>" + owner.mainObject.help_list[164] + "</h2>";
				wallColor = default(UnityEngine.Color);
				counter = 0;
				surfaceEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(owner.mainObject.active_wall_room);
				return NextWall();
			}

			/// <summary>
			/// Walks through active_wall_room until it reaches a surface that needs a shot. It
			/// returns mid-loop after placing the camera, and WriteWall or WriteFloor call it again
			/// to carry on from the next surface.
			/// </summary>
			private bool NextWall()
			{
				while (surfaceEnumerator.MoveNext())
				{
					surface = Coerced<UnityEngine.Transform>(surfaceEnumerator.Current);
					// The material colour is saved before act_wall runs on the surface.
					// RestoreWallColor writes it back after the shot, or straight away for
					// surfaces that get no shot.
					wallColor = surface.gameObject.GetComponent<UnityEngine.Renderer>().material.color;
					UnityScript.Lang.UnityRuntimeServices.Update(surfaceEnumerator, surface);
					// Sizes come from the local scale times 100. A scale of 2.5 gives 250.00 in
					// the summary.
					width = surface.localScale.x * 100f;
					UnityScript.Lang.UnityRuntimeServices.Update(surfaceEnumerator, surface);
					height = surface.localScale.y * 100f;
					UnityScript.Lang.UnityRuntimeServices.Update(surfaceEnumerator, surface);
					owner._3D.act_wall(surface);
					UnityScript.Lang.UnityRuntimeServices.Update(surfaceEnumerator, surface);
					// Only surfaces named _wall whose parent is room are photographed as room
					// walls.
					if (surface.gameObject.name == "_wall" && surface.parent.gameObject.name == "room")
					{
						owner.act_Wall = surface.gameObject;
						UnityScript.Lang.UnityRuntimeServices.Update(surfaceEnumerator, surface);
						owner.mainObject.Number_wall = true;
						// The camera is first parented to the wall so its local z can be set. Z =
						// -3000 places it far back along the wall's local z axis, and it is then
						// turned to the wall's yaw. Reparenting to the room afterwards keeps this
						// world position and rotation.
						owner.GetComponent<UnityEngine.Camera>().transform.parent = surface;
						UnityScript.Lang.UnityRuntimeServices.Update(surfaceEnumerator, surface);
						owner.GetComponent<UnityEngine.Camera>().transform.position = surface.position;
						UnityScript.Lang.UnityRuntimeServices.Update(surfaceEnumerator, surface);
						wallCameraZ = -3000;
						wallCameraPosition = owner.GetComponent<UnityEngine.Camera>().transform.localPosition;
						wallCameraPosition.z = wallCameraZ;
						owner.GetComponent<UnityEngine.Camera>().transform.localPosition = wallCameraPosition;
						owner.GetComponent<UnityEngine.Camera>().orthographicSize = 1.8f;
						owner.GetComponent<UnityEngine.Camera>().transform.rotation = UnityEngine.Quaternion.Euler(0f, surface.eulerAngles.y, 0f);
						UnityScript.Lang.UnityRuntimeServices.Update(surfaceEnumerator, surface);
						owner.GetComponent<UnityEngine.Camera>().transform.parent = owner.room.transform;
						owner._3D.d_Light.intensity = 0f;
						return YieldDefault(6);
					}
					// The floor is shot from straight above (90 degrees about x), at a height of
					// H_Room / 100, over the centre of the room's x and z bounds. For example,
					// with room_minX 0 and room_maxX 4 the camera's x is 2.
					if (surface.gameObject.name == "pol")
					{
						owner.mainObject.Number_pol = true;
						owner.GetComponent<UnityEngine.Camera>().orthographicSize = 2.5f;
						owner.GetComponent<UnityEngine.Camera>().transform.rotation = UnityEngine.Quaternion.Euler(90f, 0f, 0f);
						owner.GetComponent<UnityEngine.Camera>().transform.position = new UnityEngine.Vector3(owner._3D.room_minX + (owner._3D.room_maxX - owner._3D.room_minX) / 2f, owner.mainObject.H_Room / 100f, owner._3D.room_minZ + (owner._3D.room_maxZ - owner._3D.room_minZ) / 2f);
						return YieldDefault(8);
					}
					// Surfaces that are neither a room wall nor the floor get no shot; their
					// colour is put back at once.
					RestoreWallColor();
				}
				return FinishWalls();
			}

			/// <summary>
			/// Writes back the colour saved in NextWall for the current surface.
			/// </summary>
			private void RestoreWallColor()
			{
				surface.gameObject.GetComponent<UnityEngine.Renderer>().material.color = wallColor;
				UnityScript.Lang.UnityRuntimeServices.Update(surfaceEnumerator, surface);
			}

			private bool ShootWall()
			{
				owner._rect = owner.rect_wall_screen(surface.gameObject);
				UnityScript.Lang.UnityRuntimeServices.Update(surfaceEnumerator, surface);
				// Wall screenshots are named by the zero-based counter, and WriteWall's img tag
				// uses the same name.
				owner.StartCoroutine(owner.sc_shotWWW(owner._rect, "Screenshot" + timeMark + counter + ".png"));
				return Yield(7, new UnityEngine.WaitForEndOfFrame());
			}

			private bool WriteWall()
			{
				owner.mainObject.Number_wall = false;
				shotNumber = counter + 1;
				// The cell width is the rectangle's width scaled by the screen width and halved.
				// If _rect.width is 0.4 on a 1920-pixel screen, the image is 384 pixels wide. The
				// label shows the one-based shotNumber.
				owner.text.Push("<td valign='bottom' nowrap='nowrap'><img name='" + counter + "' src='" + "Screenshot" + timeMark + counter + ".png' width='" + owner._rect.width * UnityEngine.Screen.width * 0.5f + "' style='margin:10px;'  alt='" + counter + "' /> <br>стена " + shotNumber + "</td> ");
				// width and height still hold the values NextWall read for this wall before the
				// yield.
				summary = summary + owner.mainObject.help_list[179] + shotNumber + "-> " + width.ToString("f2") + "*" + height.ToString("f2") + " " + owner.mainObject.help_list[50] + "<br />";
				counter++;
				owner.act_Wall = null;
				RestoreWallColor();
				return NextWall();
			}

			private bool ShootFloor()
			{
				owner._rect = owner.rect_wall_screen(surface.gameObject);
				UnityScript.Lang.UnityRuntimeServices.Update(surfaceEnumerator, surface);
				// Only one floor image, the F file, is written per report.
				owner.StartCoroutine(owner.sc_shotWWW(owner._rect, "Screenshot" + timeMark + "F.png"));
				return Yield(9, new UnityEngine.WaitForEndOfFrame());
			}

			private bool WriteFloor()
			{
				owner.mainObject.Number_pol = false;
				// counter now equals the number of walls written, so the floor cell spans the whole
				// row of walls.
				owner.text.Push("</tr><tr><td colspan=" + counter + ">Пол<br /><img name='floor' src='" + "Screenshot" + timeMark + "F.png' width='" + owner._rect.width * UnityEngine.Screen.width * 0.7f + "' style='margin:10px;'  alt='floor' /> </td></tr> ");
				// The floor line uses the width and height read from the floor's scale in
				// NextWall.
				summary = summary + owner.mainObject.help_list[186] + " -> " + width.ToString("f2") + "*" + height.ToString("f2") + " " + owner.mainObject.help_list[50] + "<br />";
				RestoreWallColor();
				return NextWall();
			}

			private bool FinishWalls()
			{
				owner.text.Push("</table>");
				owner.text.Push(summary);
				// The black box-wall copies are deactivated before the box pass. StartEstimate
				// destroys them later.
				duplicateEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(duplicates);
				while (duplicateEnumerator.MoveNext())
				{
					duplicate = Coerced<UnityEngine.GameObject>(duplicateEnumerator.Current);
					duplicate.SetActive(false);
					UnityScript.Lang.UnityRuntimeServices.Update(duplicateEnumerator, duplicate);
				}
				// Box numbers are one-based. The contour and box lists below are indexed with counter
				// - 1.
				counter = 1;
				korobEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(owner.list_korob);
				return NextBox();
			}

			/// <summary>
			/// Handles one box per call. The box is activated by itself, because HideObjects
			/// deactivated all of them and FinishBox deactivates each again before the next, so
			/// each set of shots shows a single box. Once the list is exhausted, all boxes are
			/// reactivated and change_shov is called with the positive minus_size.
			/// </summary>
			private bool NextBox()
			{
				if (korobEnumerator.MoveNext())
				{
					korob = Coerced<UnityEngine.GameObject>(korobEnumerator.Current);
					summary = "Размеры короба<br />";
					korob.SetActive(true);
					UnityScript.Lang.UnityRuntimeServices.Update(korobEnumerator, korob);
					owner.text.Push("<br><br><div style='font-size:26px;'>Развертка короба " + counter + "</div>");
					owner.text.Push("<table border='0'><tr>");
					// The box's child count fixes how many surfaces are shot. The last two
					// children are treated as the top and the bottom.
					sideCount = korob.transform.childCount;
					UnityScript.Lang.UnityRuntimeServices.Update(korobEnumerator, korob);
					side = 0;
					return NextBoxSide();
				}
				restoreEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(owner.list_korob);
				while (restoreEnumerator.MoveNext())
				{
					restored = Coerced<UnityEngine.GameObject>(restoreEnumerator.Current);
					restored.SetActive(true);
					UnityScript.Lang.UnityRuntimeServices.Update(restoreEnumerator, restored);
				}
				owner.change_shov(owner._3D.minus_size);
				return Yield(16, new CompilerGenerated.change_shov_callable(owner.change_shov));
			}

			/// <summary>
			/// Child indexes below sideCount - 2 are side walls and are shot like room walls.
			/// sideCount - 2 is shot from above at y = H_Room / 100. sideCount - 1 is shot from
			/// below at y = -H_Room / 100. With 6 children, sides 0 to 3 are walls, 4 is the top
			/// and 5 is the bottom.
			/// </summary>
			private bool NextBoxSide()
			{
				if (side >= sideCount)
				{
					return FinishBox();
				}
				sideObject = korob.transform.GetChild(side).gameObject;
				UnityScript.Lang.UnityRuntimeServices.Update(korobEnumerator, korob);
				if (side < sideCount - 2)
				{
					owner.GetComponent<UnityEngine.Camera>().transform.parent = sideObject.transform;
					owner.GetComponent<UnityEngine.Camera>().transform.position = sideObject.transform.position;
					sideCameraZ = -3000;
					sideCameraPosition = owner.GetComponent<UnityEngine.Camera>().transform.localPosition;
					sideCameraPosition.z = sideCameraZ;
					owner.GetComponent<UnityEngine.Camera>().transform.localPosition = sideCameraPosition;
					owner.GetComponent<UnityEngine.Camera>().orthographicSize = 1.8f;
					owner.GetComponent<UnityEngine.Camera>().transform.rotation = UnityEngine.Quaternion.Euler(0f, sideObject.transform.eulerAngles.y, 0f);
					owner.GetComponent<UnityEngine.Camera>().transform.parent = owner.room.transform;
					owner._3D.d_Light.intensity = 0f;
					return YieldDefault(10);
				}
				if (side == sideCount - 2)
				{
					// num_korob and Number_pol_korob are set only for the top and bottom views,
					// and WriteBoxTop and WriteBoxBottom clear the flag.
					owner.num_korob = counter;
					owner.mainObject.Number_pol_korob = true;
					owner.GetComponent<UnityEngine.Camera>().orthographicSize = 2.5f;
					owner.GetComponent<UnityEngine.Camera>().transform.rotation = UnityEngine.Quaternion.Euler(90f, 0f, 0f);
					owner.GetComponent<UnityEngine.Camera>().transform.position = sideObject.transform.position;
					ceilingCameraY = owner.mainObject.H_Room / 100f;
					ceilingCameraPosition = owner.GetComponent<UnityEngine.Camera>().transform.position;
					ceilingCameraPosition.y = ceilingCameraY;
					owner.GetComponent<UnityEngine.Camera>().transform.position = ceilingCameraPosition;
					return YieldDefault(12);
				}
				owner.num_korob = counter;
				owner.mainObject.Number_pol_korob = true;
				owner.GetComponent<UnityEngine.Camera>().orthographicSize = 2.5f;
				owner.GetComponent<UnityEngine.Camera>().transform.rotation = UnityEngine.Quaternion.Euler(-90f, 0f, 0f);
				owner.GetComponent<UnityEngine.Camera>().transform.position = sideObject.transform.position;
				floorCameraY = -owner.mainObject.H_Room / 100f;
				floorCameraPosition = owner.GetComponent<UnityEngine.Camera>().transform.position;
				floorCameraPosition.y = floorCameraY;
				owner.GetComponent<UnityEngine.Camera>().transform.position = floorCameraPosition;
				return YieldDefault(14);
			}

			private bool ShootBoxSide()
			{
				owner._rect = owner.rect_korob_wall_screen(sideObject);
				// Side images are named by box number and zero-based side index, for example
				// counter 2 and side 3 give "...2_3.png".
				owner.StartCoroutine(owner.sc_shotWWW(owner._rect, "Screenshot" + timeMark + counter + "_" + side + ".png"));
				return Yield(11, new UnityEngine.WaitForEndOfFrame());
			}

			private bool WriteBoxSide()
			{
				shotNumber = side + 1;
				owner.text.Push("<td valign='bottom' nowrap='nowrap'><img name='" + counter + "' src='" + "Screenshot" + timeMark + counter + "_" + side + ".png' width='" + owner._rect.width * UnityEngine.Screen.width * 0.5f + "' style='margin:10px;'  alt='" + shotNumber + "' /> <br>" + shotNumber + "</td> ");
				// active_korob_room holds three entries per box. Offset 0 is read as the position
				// in FinishBox, and offset 2 is read as the size here. Box 2 uses indexes 3 and 5.
				korobSize = (UnityEngine.Vector3)owner.mainObject.active_korob_room[(counter - 1) * 3 + 2];
				contourEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(owner.mainObject.list_contur_korobs[counter - 1]);
				while (contourEnumerator.MoveNext())
				{
					contour = Coerced<UnityEngine.Vector2[]>(contourEnumerator.Current);
					sideWidth = 0f;
					// The side length is the distance from contour point side to the next point,
					// wrapping to point 0 for the last side, scaled by korobSize.x * 100. Points
					// (0,0) and (1,0) with size.x 0.5 give 50.00. This requires side to be a valid
					// index in every contour.
					if (side < contour.Length - 1)
					{
						sideWidth = UnityEngine.Vector2.Distance(contour[side], contour[side + 1]) * korobSize.x * 100f;
						UnityScript.Lang.UnityRuntimeServices.Update(contourEnumerator, contour);
					}
					else
					{
						sideWidth = UnityEngine.Vector2.Distance(contour[side], contour[0]) * korobSize.x * 100f;
						UnityScript.Lang.UnityRuntimeServices.Update(contourEnumerator, contour);
					}
					korobHeight = korobSize.y * 100f;
					contourSide = side + 1;
					// One summary line is appended for each contour in the box's list, with the
					// one-based side number.
					summary = summary + owner.mainObject.help_list[179] + " " + contourSide + " -> " + sideWidth.ToString("f2") + "*" + korobHeight.ToString("f2") + " " + owner.mainObject.help_list[50] + "<br />";
				}
				side++;
				return NextBoxSide();
			}

			private bool ShootBoxTop()
			{
				owner._rect = owner.rect_korob_wall_screen(sideObject);
				owner.StartCoroutine(owner.sc_shotWWW(owner._rect, "Screenshot" + timeMark + "F" + counter + ".png"));
				return Yield(13, new UnityEngine.WaitForEndOfFrame());
			}

			private bool WriteBoxTop()
			{
				owner.mainObject.Number_pol_korob = false;
				// At this point side equals sideCount - 2, which is the number of side-wall cells,
				// so the top image spans the row of side images.
				owner.text.Push("</tr><tr><td colspan=" + side + "><img name='celling" + counter + "' src='" + "Screenshot" + timeMark + "F" + counter + ".png' width='" + owner._rect.width * UnityEngine.Screen.width * 0.7f + "'  style='margin:10px;' alt='celling' /> </td></tr> ");
				side++;
				return NextBoxSide();
			}

			private bool ShootBoxBottom()
			{
				owner._rect = owner.rect_korob_wall_screen(sideObject);
				owner.StartCoroutine(owner.sc_shotWWW(owner._rect, "Screenshot" + timeMark + "C" + counter + ".png"));
				return Yield(15, new UnityEngine.WaitForEndOfFrame());
			}

			private bool WriteBoxBottom()
			{
				owner.mainObject.Number_pol_korob = false;
				previousSide = side - 1;
				// Here side equals sideCount - 1, and that value is used as the colspan.
				owner.text.Push("<tr><td colspan=" + side + "><img name='floor" + counter + "' src='" + "Screenshot" + timeMark + "C" + counter + ".png' width='" + owner._rect.width * UnityEngine.Screen.width * 0.7f + "' style='margin:10px;'  alt='floor' /> </td></tr> ");
				side++;
				return NextBoxSide();
			}

			private bool FinishBox()
			{
				owner.text.Push("</table>");
				korobPosition = (UnityEngine.Vector3)owner.mainObject.active_korob_room[(counter - 1) * 3];
				// The height above the floor is the box centre's y minus half the box height. A
				// centre y of 1.2 and korobHeight of 40 give 120 - 20 = 100.00. korobHeight is the
				// value last set in WriteBoxSide.
				heightFromFloor = korobPosition.y * 100f - korobHeight / 2f;
				summary = summary + "От пола " + " -> " + heightFromFloor.ToString("f2") + " " + owner.mainObject.help_list[50] + "<br />";
				owner.text.Push(summary);
				korob.SetActive(false);
				UnityScript.Lang.UnityRuntimeServices.Update(korobEnumerator, korob);
				counter++;
				return NextBox();
			}

			/// <summary>
			/// create_smeta runs first. After that the loop reads owner.mainObject.list_texture and
			/// smeta by the same index.
			/// </summary>
			private bool StartEstimate()
			{
				owner.create_smeta();
				removeEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(duplicates);
				while (removeEnumerator.MoveNext())
				{
					sideObject = Coerced<UnityEngine.GameObject>(removeEnumerator.Current);
					UnityEngine.Object.Destroy(sideObject);
					UnityScript.Lang.UnityRuntimeServices.Update(removeEnumerator, sideObject);
				}
				((System.Collections.CollectionBase)duplicates).Clear();
				// myFunction adds up, for every row after the header, the number in cell 1 times
				// the input value in cell 2, and stores the result in totalSum.
				script = "<script type='text/javascript' language='javascript'> var totalSum = 0;function myFunction() {    totalSum = 0;    var table = document.getElementById('mytab');  for (var i = 1, row; row = table.rows[i]; i++) {\t  totalSum += row.cells[1].firstChild.nodeValue*row.cells[2].firstChild.value;  }    console.log('итоговая сумма: ' + totalSum);}</script>";
				owner.text.Push(script + "<form action='' method='post'  name='form1' id='form1' ><br /><table id='mytab' width='100%' border='1'><tr><td>" + owner.mainObject.help_list[170] + "</td><td>" + owner.mainObject.help_list[171] + "</td><td>" + owner.mainObject.help_list[172] + "</td><td>" + owner.mainObject.help_list[173] + "</td><td>" + owner.mainObject.help_list[174] + "</td></tr>");
				texture = null;
				textureCount = owner.mainObject.list_texture.length;
				totalExpression = "myFunction();";
				separator = string.Empty;
				textureIndex = 0;
				return NextTexture();
			}

			/// <summary>
			/// Writes one table row per texture and then yields. Case 17 increments textureIndex
			/// and calls this method again, until the index reaches textureCount.
			/// </summary>
			private bool NextTexture()
			{
				if (textureIndex >= textureCount)
				{
					return FinishEstimate();
				}
				texture = Coerced<UnityEngine.Texture>(owner.mainObject.list_texture[textureIndex]);
				textureInfo = new UnityScript.Lang.Array();
				// The texture name is split on "*". Field 3 is parsed as the id passed to
				// get_ListUseTile, and field 9, when there are at least 10 fields, is the price.
				textureInfo = owner._pp.toArray(texture.name, "*");
				tile = Coerced<TileInMenuData>(owner._core.get_ListUseTile(int.Parse(Coerced<string>(textureInfo[3]))));
				description = tile._iUser.manufacturer + ", " + tile._iUser.collection + ", " + tile._iUser.name;
				description = description.Replace("_", " ");
				tileSize = tile._iUser.size.x * 100f + " * " + tile._iUser.size.y * 100f + " * " + tile._iUser.size.z * 100f;
				tileAmount = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(owner.mainObject.smeta[textureIndex]);
				// Rounds the amount up to a whole count: 12.3 gives 13, and 12.0 stays 12.
				tileCount = UnityEngine.Mathf.FloorToInt(tileAmount);
				if (tileAmount - tileCount != 0)
				{
					tileCount++;
				}
				owner.text.Push("<tr><td><img name='" + HtmlText(tile._iUser.name) + "' src='" + textureIndex.ToString() + timeMark + ".png' width='" + tile._iUser.size.x * 200 + "'   alt='" + HtmlText(tile._iUser.name) + "' /></td>");
				owner.text.Push("<td>" + tileCount.ToString() + "</td>");
				priceName = "price" + textureIndex;
				price = 0f;
				if (textureInfo.length >= 10)
				{
					// The price is parsed and printed with the invariant culture, so the decimal
					// point does not depend on the machine's locale.
					price = float.Parse(Coerced<string>(textureInfo[9]), System.Globalization.CultureInfo.InvariantCulture);
				}
				owner.text.Push("<td><input name='" + priceName + "' type='text' value='" + price.ToString("f2", System.Globalization.CultureInfo.InvariantCulture) + "' /></td>");
				owner.text.Push("<td nowrap='nowrap'>" + tileSize + "</td>");
				owner.text.Push("<td>" + HtmlText(description) + "</td></tr>");
				// Builds one product term per row, joined with "+" after the first. For two rows
				// this gives
				// "myFunction();document.form1.price0.value*13+document.form1.price1.value*4".
				totalExpression = totalExpression + separator + "document.form1." + priceName + ".value*" + tileCount.ToString();
				separator = "+";
				// The texture is saved as index + timeMark + ".png", the same name as the img src
				// written above.
				owner.StartCoroutine(owner.save_tex((UnityEngine.Texture2D)texture, textureIndex.ToString() + timeMark + ".png"));
				return Yield(17, new UnityEngine.WaitForEndOfFrame());
			}

			private bool FinishEstimate()
			{
				owner.text.Push("</table>");
				// The button runs the collected expression and then copies totalSum into the
				// read-only total field.
				owner.text.Push("<br /><input name='' type='button' value='" + owner.mainObject.help_list[165] + "' onClick=\"" + totalExpression + "; document.form1.Всего.value=totalSum;\" /> " + owner.mainObject.help_list[166] + ": <input name='Всего' type='text' readonly='true'  value='' /></form> ");
				owner.text.Push("<br />" + owner.mainObject.help_list[167] + owner.R_klej.ToString("f2") + " кг");
				owner.text.Push("<br />" + owner.mainObject.help_list[168] + owner.R_grout.ToString("f2") + " кг");
				owner.text.Push("</body></html>");
				// The camera is switched back to perspective, detached from any parent and placed
				// over the room's centre at half the room height plus 0.2. The light, reflection
				// probe, GUI flag and model renderers changed earlier are restored as well.
				owner.GetComponent<UnityEngine.Camera>().orthographic = false;
				owner.transform.rotation = UnityEngine.Quaternion.Euler(0f, 0f, 0f);
				owner._3D.x = owner.transform.eulerAngles.y;
				owner._3D.y = owner.transform.eulerAngles.x;
				owner.transform.parent = null;
				owner._3D.on_window = false;
				owner.GetComponent<UnityEngine.Camera>().transform.position = new UnityEngine.Vector3(owner._3D.room_minX + (owner._3D.room_maxX - owner._3D.room_minX) / 2f, owner.mainObject.H_Room / 2f / 100f + 0.2f, owner._3D.room_minZ + (owner._3D.room_maxZ - owner._3D.room_minZ) / 2f);
				owner._3D.d_Light.intensity = owner.mainObject.d_Light_intensity;
				owner.d_Light.intensity = 0.1f;
				owner._ReflectionProbe.SetActive(true);
				owner._3D.no_act_wall(1000);
				owner.mainObject._GUI = true;
				if (UnityEngine.GameObject.Find("model") != null)
				{
					foundObjects = UnityEngine.GameObject.FindGameObjectsWithTag("model");
					shownModelIndex = 0;
					shownModels = foundObjects;
					shownModelLength = shownModels.Length;
					for (; shownModelIndex < shownModelLength; shownModelIndex++)
					{
						shownModels[shownModelIndex].gameObject.GetComponent<UnityEngine.Renderer>().enabled = true;
					}
				}
				return YieldDefault(18);
			}

			/// <summary>
			/// Starts the upload of the estimate as smeta_ + timeMark + ".php" and goes straight
			/// into the wait loop.
			/// </summary>
			private bool SaveEstimate()
			{
				owner.mainObject.gl_MSG = "Сохранение сметы...";
				fileName = "smeta_" + timeMark + ".php";
				owner.StartCoroutine(owner.SaveFullSmetaWWW(fileName));
				return WaitForSave();
			}

			/// <summary>
			/// Yields once per frame, resuming at state 19, for as long as is_SaveFullSmetaWWW
			/// stays true. After that, every scenario except "4" also saves a report record and
			/// resumes at ShowEstimate. Scenario "4" goes there directly.
			/// </summary>
			private bool WaitForSave()
			{
				if (owner.is_SaveFullSmetaWWW)
				{
					return YieldDefault(19);
				}
				reportLink = fileName;
				if (owner.mainObject.scenary != "4")
				{
					owner.StartCoroutine(owner.mainObject.Save_report_MySQL(owner.mainObject.login_account, owner.mainObject._ProjectName, reportLink, fileName, true));
					return Yield(20, new CompilerGenerated.Save_report_MySQL_callable(owner.mainObject.Save_report_MySQL));
				}
				return ShowEstimate();
			}

			/// <summary>
			/// Scenarios "1" and "4" finish without opening the estimate. "2", "3" and any other
			/// value wait two seconds, then open it through cases 21 to 23.
			/// </summary>
			private bool ShowEstimate()
			{
				owner.smeta_fileName = fileName;
				owner.mainObject.is_smeta = true;
				if (owner.mainObject.scenary == "1")
				{
					owner.mainObject.is_email = true;
					return Finish();
				}
				if (owner.mainObject.scenary == "2")
				{
					owner.mainObject.is_email = true;
					return Yield(21, new UnityEngine.WaitForSeconds(2f));
				}
				if (owner.mainObject.scenary == "3")
				{
					owner.mainObject.is_email = true;
					owner.mainObject.send_email_user = false;
					return Yield(22, new UnityEngine.WaitForSeconds(2f));
				}
				if (owner.mainObject.scenary == "4")
				{
					owner.mainObject.is_email = true;
					owner.mainObject.send_email_user = false;
					owner.mainObject.send_email_company = true;
					owner.mainObject.gl_MSG = "Отправьте свои контакты!!\nС Вами свяжется\nпредставитель магазина.";
					return Finish();
				}
				return Yield(23, new UnityEngine.WaitForSeconds(2f));
			}

			/// <summary>
			/// WebGL builds open the estimate in a new browser tab through JavaScript; other builds
			/// use OpenURL. Both build the address from url_base, path_service, "smeta/" and the
			/// saved file name.
			/// </summary>
			private void OpenEstimate()
			{
				if (owner.mainObject.is_webgl)
				{
					UnityEngine.Application.ExternalEval("window.open(\"" + owner.mainObject.url_base + owner.mainObject.path_service + "smeta/" + owner.smeta_fileName + "\",\"_blank\")");
				}
				else
				{
					UnityEngine.Application.OpenURL(owner.mainObject.url_base + owner.mainObject.path_service + "smeta/" + owner.smeta_fileName);
				}
				owner.mainObject.gl_MSG = owner.mainObject.help_list[169];
			}

			/// <summary>
			/// Sets state 1 so later MoveNext calls also return false, and returns false to end the
			/// enumeration now.
			/// </summary>
			private bool Finish()
			{
				YieldDefault(1);
				return false;
			}
		}
	}
}
