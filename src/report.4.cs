public partial class report : UnityEngine.MonoBehaviour
{
	internal sealed partial class gy : Boo.Lang.GenericGenerator<object>
	{
		internal report blz;
		public gy(report self_) { blz = self_; }
		public override System.Collections.Generic.IEnumerator<object> GetEnumerator() { return new gz(blz); }

		internal sealed partial class gz : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal TileInMenuData biv;
			internal float biw, biz, bja, bkf, bkg, bkl, bkz, blc, blp, blv, blx;
			internal string bix, bjs, bkq, bkt, bku, bkx, bky, blb, ble, blf;
			internal int biy, bjv, bka, bkb, bkh, bkj, bks, bkv, bla, blg, bli, blj, bll, blm, blo, blr, blt;
			internal UnityEngine.GameObject[] bjb, blh, blk, bln;
			internal UnityScript.Lang.Array bjc, bkw;
			internal UnityEngine.Vector3 bjd, bje, bjf, bjg, bjh, bji, bkd, bkk, blq, bls, blu, blw, bly;
			internal UnityEngine.Transform bjj, bjk, bju;
			internal UnityEngine.GameObject bjl, bjm, bjn, bjx, bjz, bkc, bkn;
			internal System.Collections.IEnumerator bjo, bjp, bjw, bjy, bki, bkm, bko, bkp;
			internal UnityEngine.Color bjt;
			internal UnityEngine.Vector2[] bke;
			internal UnityEngine.Texture bkr;
			internal report blz;
			public gz(report self_) { blz = self_; }
			/// <summary>
			/// Each case resumes the step that follows a yield; the number passed to Yield is the
			/// case run on the next call. State 1 is terminal and every further call returns false.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				// Cases 21 to 23 are reached only after the two-second waits in ShowEstimate.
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
				// State 17 follows the save of one tile texture, so the index moves on before the
				// next row is written.
				case 17:
					bkv++;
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
			/// Values from UnityScript arrays come back as object. This uses the Boo runtime
			/// conversion only when the value is not already of type T.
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
			/// Escapes the XML special characters so project, company and tile names cannot break
			/// the surrounding HTML.
			/// </summary>
			private static string HtmlText(object value)
			{
				return System.Security.SecurityElement.Escape(System.Convert.ToString(value));
			}

			private bool Begin()
			{
				UnityEngine.Debug.Log("Start img_room=");
				biv = new TileInMenuData();
				blz._3D.clear_active_models();
				blz.StartCoroutine(blz._3D.clear_active_objectHit());
				blz._3D.not_active_zone();
				return YieldDefault(2);
			}

			private bool WriteHeader()
			{
				// The time since startup, as text, prefixes every image file of this run. Two
				// reports made in one session therefore never share a file name.
				biw = UnityEngine.Time.realtimeSinceStartup;
				bix = biw.ToString();
				blz.text.Push("<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Strict//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd'><html xmlns='http://www.w3.org/1999/xhtml'><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8' /><meta name='robots' content='noindex, nofollow' />  <meta name='keywords' content='' />  <meta name='title' content='' />  <meta name='description' content='' /><link href='style.css' rel='stylesheet' type='text/css' /> </head><body onLoad=\"alert('" + blz.mainObject.help_list[185] + "'); \">");
				biy = 0;
				biz = 0f;
				bja = 0f;
				blz.mainObject._GUI = false;
				blz.text.Push("<div style='font-size:26px;'>" + HtmlText(blz.mainObject._ProjectName) + "       " + blz.mainObject.day + "." + blz.mainObject.month + "." + blz.mainObject.year + "<br />" + HtmlText(blz.mainObject.lk_company_name) + "<br />тел: " + HtmlText(blz.mainObject.lk_company_tel) + "<br />email: " + HtmlText(blz.mainObject.lk_company_email) + "<br />" + HtmlText(blz.mainObject.lk_mail_text) + "</div>");
				if (!blz.mainObject.is_demo_version)
				{
					blz.text.Push("<div style='font-size:26px;'>" + HtmlText(blz.mainObject.domainIntM) + "       " + HtmlText(blz.mainObject.company_name) + "." + HtmlText(blz.mainObject.company_tel) + "." + HtmlText(blz.mainObject.e_mailIntM) + "</div>");
				}
				blz.text.Push("<div style='font-size:26px;'>Рекламный блок 1");
				// Pushed as plain text. The page is saved with a .php extension, so these tags run
				// on the server that serves the page.
				blz.text.Push("<?  require($_SERVER['DOCUMENT_ROOT'].'/service/aaa/report1.php'); ?>");
				blz.text.Push("</div>");
				blz.text.Push("<div style='font-size:26px;'>Рекламный блок 2");
				blz.text.Push("<?  require($_SERVER['DOCUMENT_ROOT'].'/service/aaa/report2.php' ); ?>");
				blz.text.Push("</div>");
				blz.text.Push("<table width='100%' border='0'>");
				// The first shot covers the whole screen (rect 0,0 to 1,1) and shows the room as
				// it looks now. The wait for end of frame lets it capture a finished frame.
				blz.StartCoroutine(blz.sc_shotWWW(new UnityEngine.Rect(0f, 0f, 1f, 1f), "Screenshot" + bix + "SC.png"));
				return Yield(3, new UnityEngine.WaitForEndOfFrame());
			}

			private bool DuplicateBoxWalls()
			{
				blz.text.Push("<tr><td ><img name='SC' src='" + "Screenshot" + bix + "SC.png' width='" + "600px" + "'   alt='floor' /> </td></tr> ");
				blz.text.Push("</table><br><br><br>");
				blz._ReflectionProbe.SetActive(false);
				blz.d_Light.intensity = 0.2f;
				bjb = null;
				bjc = new UnityScript.Lang.Array();
				bjd = default(UnityEngine.Vector3);
				bje = default(UnityEngine.Vector3);
				bjf = default(UnityEngine.Vector3);
				bjg = default(UnityEngine.Vector3);
				bjh = default(UnityEngine.Vector3);
				bji = default(UnityEngine.Vector3);
				blz.num_korob = 0;
				biy = 0;
				// Walls of the room come first in active_wall_room and box walls follow, six per
				// box. biy counts positions in that list.
				bjp = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(blz.mainObject.active_wall_room);
				while (bjp.MoveNext())
				{
					bjj = Coerced<UnityEngine.Transform>(bjp.Current);
					if (bjj.parent.gameObject.name == "_korob")
					{
						// Gives the zero-based box of the current entry. With a 4-wall room,
						// indexes 4 to 9 give box 0 and indexes 10 to 15 give box 1.
						blz.num_korob = (int)UnityEngine.Mathf.Floor((biy - blz.mainObject.active_room3.length) / 6f);
						bjo = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(blz.mainObject.active_wall_room);
						while (bjo.MoveNext())
						{
							bjk = Coerced<UnityEngine.Transform>(bjo.Current);
							if (bjk.parent.gameObject.name == "room")
							{
								// A near-zero cube serves as a probe. Parented to a wall, it is
								// placed at three local corners to read their world positions,
								// then it is destroyed.
								bjl = UnityEngine.GameObject.CreatePrimitive(UnityEngine.PrimitiveType.Cube);
								bjl.transform.localRotation = UnityEngine.Quaternion.Euler(0f, 0f, 0f);
								bjl.transform.localScale = new UnityEngine.Vector3(0.0001f, 0.0001f, 0.0001f);
								bjl.transform.parent = bjj.transform;
								// UnityScript writes the loop variable back into the enumerator
								// after each use of a member. These Update calls follow every
								// access, here and below.
								UnityScript.Lang.UnityRuntimeServices.Update(bjp, bjj);
								bjl.transform.localPosition = new UnityEngine.Vector3(-0.5f, 0.5f, 0f);
								bjd = bjl.transform.position;
								bjl.transform.localPosition = new UnityEngine.Vector3(0.5f, 0.5f, 0f);
								bje = bjl.transform.position;
								bjl.transform.localPosition = new UnityEngine.Vector3(-0.5f, -0.5f, 0f);
								bjf = bjl.transform.position;
								bjl.transform.parent = bjk.transform;
								UnityScript.Lang.UnityRuntimeServices.Update(bjo, bjk);
								bjl.transform.localPosition = new UnityEngine.Vector3(-0.5f, 0.5f, 0f);
								bjg = bjl.transform.position;
								bjl.transform.localPosition = new UnityEngine.Vector3(0.5f, 0.5f, 0f);
								bjh = bjl.transform.position;
								bjl.transform.localPosition = new UnityEngine.Vector3(-0.5f, -0.5f, 0f);
								bji = bjl.transform.position;
								UnityEngine.Object.Destroy(bjl);
								// A copy is made only when the box wall lies in the same plane as
								// this room wall. Otherwise the box side would be missing from the
								// wall's unfolding.
								if (blz._pp.equalPlanes(bjd, bje, bjf, bjg, bjh, bji))
								{
									bjm = UnityEngine.GameObject.CreatePrimitive(UnityEngine.PrimitiveType.Cube);
									// The vertex order is reversed so the double-sided black copy
									// faces the same way as the room wall.
									blz._core.change_mesh_tile_two_side(bjm, blz._pp.reverse_list(blz._pp.VerticesOfMesh(bjj.gameObject)));
									UnityScript.Lang.UnityRuntimeServices.Update(bjp, bjj);
									bjm.transform.position = bjj.transform.position;
									UnityScript.Lang.UnityRuntimeServices.Update(bjp, bjj);
									bjm.transform.rotation = bjj.transform.rotation;
									UnityScript.Lang.UnityRuntimeServices.Update(bjp, bjj);
									bjm.transform.parent = bjj.parent.gameObject.transform;
									UnityScript.Lang.UnityRuntimeServices.Update(bjp, bjj);
									bjm.transform.localScale = bjj.localScale;
									UnityScript.Lang.UnityRuntimeServices.Update(bjp, bjj);
									bjm.gameObject.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.black;
									bjn = new UnityEngine.GameObject();
									bjn.transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
									bjn.transform.position = bjm.transform.position;
									bjn.transform.rotation = bjk.transform.rotation;
									UnityScript.Lang.UnityRuntimeServices.Update(bjo, bjk);
									bjn.name = "wall_korob_dubl";
									bjn.transform.parent = bjk.transform;
									UnityScript.Lang.UnityRuntimeServices.Update(bjo, bjk);
									// The holder sits one unit behind the room wall along its
									// local z axis. The copy moves with it, so it shows on the
									// wall's shot as a black outline of the box.
									blp = -1f;
									blq = bjn.transform.localPosition;
									blq.z = blp;
									bjn.transform.localPosition = blq;
									bjm.transform.position = bjn.transform.position;
									bjm.transform.parent = bjn.transform;
									// Named with the one-based box number.
									bjm.name = (blz.num_korob + 1).ToString("f0");
									bjc.Push(bjn);
								}
							}
						}
					}
					// Advances for every entry, not only box walls, so the index stays aligned
					// with active_wall_room.
					biy++;
				}
				return YieldDefault(4);
			}

			private bool HideObjects()
			{
				((System.Collections.CollectionBase)blz.list_korob).Clear();
				if (UnityEngine.GameObject.Find("_korob") != null)
				{
					bjb = UnityEngine.GameObject.FindGameObjectsWithTag("korob");
					blg = 0;
					blh = bjb;
					bli = blh.Length;
					for (; blg < bli; blz.list_korob.Push(blh[blg]), blg++)
					{
						blh[blg].SetActive(false);
					}
				}
				// Models only lose their renderer, so they stay active but do not show up in the
				// shots.
				if (UnityEngine.GameObject.Find("model") != null)
				{
					bjb = UnityEngine.GameObject.FindGameObjectsWithTag("model");
					blj = 0;
					blk = bjb;
					bll = blk.Length;
					for (; blj < bll; blj++)
					{
						blk[blj].gameObject.GetComponent<UnityEngine.Renderer>().enabled = false;
					}
				}
				blz.text.Push("<div style='font-size:26px;'>Развертка комнаты</div>Стены<br />");
				blz.text.Push("<table  border='0'><tr>");
				blz.GetComponent<UnityEngine.Camera>().orthographic = true;
				blz.GetComponent<UnityEngine.Camera>().orthographicSize = 1.5f;
				// The grout is drawn with the minus_size offset negated while shooting. The same
				// call without the minus sign undoes it before the estimate.
				blz.change_shov(-blz._3D.minus_size);
				return Yield(5, new CompilerGenerated.ig(blz.change_shov));
			}

			private bool StartWalls()
			{
				bjs = "<h2>" + blz.mainObject.help_list[164] + "</h2>";
				bjt = default(UnityEngine.Color);
				biy = 0;
				bjw = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(blz.mainObject.active_wall_room);
				return NextWall();
			}

			private bool NextWall()
			{
				while (bjw.MoveNext())
				{
					bju = Coerced<UnityEngine.Transform>(bjw.Current);
					bjt = bju.gameObject.GetComponent<UnityEngine.Renderer>().material.color;
					UnityScript.Lang.UnityRuntimeServices.Update(bjw, bju);
					// The size is read before act_wall runs. Scale is in metres, so 2.5 becomes
					// 250.00 in the report.
					biz = bju.localScale.x * 100f;
					UnityScript.Lang.UnityRuntimeServices.Update(bjw, bju);
					bja = bju.localScale.y * 100f;
					UnityScript.Lang.UnityRuntimeServices.Update(bjw, bju);
					blz._3D.act_wall(bju);
					UnityScript.Lang.UnityRuntimeServices.Update(bjw, bju);
					// Only room walls are photographed here. Entries that are neither a room wall
					// nor the floor just get their colour back.
					if (bju.gameObject.name == "_wall" && bju.parent.gameObject.name == "room")
					{
						blz.act_Wall = bju.gameObject;
						UnityScript.Lang.UnityRuntimeServices.Update(bjw, bju);
						blz.mainObject.Number_wall = true;
						blz.GetComponent<UnityEngine.Camera>().transform.parent = bju;
						UnityScript.Lang.UnityRuntimeServices.Update(bjw, bju);
						blz.GetComponent<UnityEngine.Camera>().transform.position = bju.position;
						UnityScript.Lang.UnityRuntimeServices.Update(bjw, bju);
						// The camera is moved far back along the wall's local z and turned by yaw
						// only. The orthographic view keeps the wall flat and undistorted.
						blr = -3000;
						bls = blz.GetComponent<UnityEngine.Camera>().transform.localPosition;
						bls.z = blr;
						blz.GetComponent<UnityEngine.Camera>().transform.localPosition = bls;
						blz.GetComponent<UnityEngine.Camera>().orthographicSize = 1.8f;
						blz.GetComponent<UnityEngine.Camera>().transform.rotation = UnityEngine.Quaternion.Euler(0f, bju.eulerAngles.y, 0f);
						UnityScript.Lang.UnityRuntimeServices.Update(bjw, bju);
						// The camera is re-parented to the room right after it is placed, so it
						// does not move with the next wall.
						blz.GetComponent<UnityEngine.Camera>().transform.parent = blz.room.transform;
						blz._3D.d_Light.intensity = 0f;
						return YieldDefault(6);
					}
					if (bju.gameObject.name == "pol")
					{
						blz.mainObject.Number_pol = true;
						blz.GetComponent<UnityEngine.Camera>().orthographicSize = 2.5f;
						blz.GetComponent<UnityEngine.Camera>().transform.rotation = UnityEngine.Quaternion.Euler(90f, 0f, 0f);
						// H_Room is in centimetres. It is divided by 100 so the camera looks
						// straight down at ceiling height over the centre of the room.
						blz.GetComponent<UnityEngine.Camera>().transform.position = new UnityEngine.Vector3(blz._3D.room_minX + (blz._3D.room_maxX - blz._3D.room_minX) / 2f, blz.mainObject.H_Room / 100f, blz._3D.room_minZ + (blz._3D.room_maxZ - blz._3D.room_minZ) / 2f);
						return YieldDefault(8);
					}
					RestoreWallColor();
				}
				return FinishWalls();
			}

			private void RestoreWallColor()
			{
				bju.gameObject.GetComponent<UnityEngine.Renderer>().material.color = bjt;
				UnityScript.Lang.UnityRuntimeServices.Update(bjw, bju);
			}

			private bool ShootWall()
			{
				blz._rect = blz.rect_wall_screen(bju.gameObject);
				UnityScript.Lang.UnityRuntimeServices.Update(bjw, bju);
				blz.StartCoroutine(blz.sc_shotWWW(blz._rect, "Screenshot" + bix + biy + ".png"));
				return Yield(7, new UnityEngine.WaitForEndOfFrame());
			}

			private bool WriteWall()
			{
				blz.mainObject.Number_wall = false;
				bjv = biy + 1;
				// Width in pixels is the rect fraction times screen width times 0.5. For example,
				// 0.4 × 1920 × 0.5 = 384.
				blz.text.Push("<td valign='bottom' nowrap='nowrap'><img name='" + biy + "' src='" + "Screenshot" + bix + biy + ".png' width='" + blz._rect.width * UnityEngine.Screen.width * 0.5f + "' style='margin:10px;'  alt='" + biy + "' /> <br>стена " + bjv + "</td> ");
				bjs = bjs + blz.mainObject.help_list[179] + bjv + "-> " + biz.ToString("f2") + "*" + bja.ToString("f2") + " " + blz.mainObject.help_list[50] + "<br />";
				biy++;
				blz.act_Wall = null;
				RestoreWallColor();
				return NextWall();
			}

			private bool ShootFloor()
			{
				blz._rect = blz.rect_wall_screen(bju.gameObject);
				UnityScript.Lang.UnityRuntimeServices.Update(bjw, bju);
				blz.StartCoroutine(blz.sc_shotWWW(blz._rect, "Screenshot" + bix + "F.png"));
				return Yield(9, new UnityEngine.WaitForEndOfFrame());
			}

			private bool WriteFloor()
			{
				blz.mainObject.Number_pol = false;
				// biy now equals the number of walls written, so the floor cell spans the whole
				// row of walls.
				blz.text.Push("</tr><tr><td colspan=" + biy + ">Пол<br /><img name='floor' src='" + "Screenshot" + bix + "F.png' width='" + blz._rect.width * UnityEngine.Screen.width * 0.7f + "' style='margin:10px;'  alt='floor' /> </td></tr> ");
				bjs = bjs + blz.mainObject.help_list[186] + " -> " + biz.ToString("f2") + "*" + bja.ToString("f2") + " " + blz.mainObject.help_list[50] + "<br />";
				RestoreWallColor();
				return NextWall();
			}

			private bool FinishWalls()
			{
				blz.text.Push("</table>");
				blz.text.Push(bjs);
				bjy = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(bjc);
				while (bjy.MoveNext())
				{
					bjx = Coerced<UnityEngine.GameObject>(bjy.Current);
					// The black copies are hidden for the box shots. They are destroyed in
					// StartEstimate.
					bjx.SetActive(false);
					UnityScript.Lang.UnityRuntimeServices.Update(bjy, bjx);
				}
				// Box numbers are one-based. The contour and box lists below are indexed with biy
				// - 1.
				biy = 1;
				bkm = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(blz.list_korob);
				return NextBox();
			}

			private bool NextBox()
			{
				if (bkm.MoveNext())
				{
					bjz = Coerced<UnityEngine.GameObject>(bkm.Current);
					bjs = "Размеры короба<br />";
					bjz.SetActive(true);
					UnityScript.Lang.UnityRuntimeServices.Update(bkm, bjz);
					blz.text.Push("<br><br><div style='font-size:26px;'>Развертка короба " + biy + "</div>");
					blz.text.Push("<table border='0'><tr>");
					bka = bjz.transform.childCount;
					UnityScript.Lang.UnityRuntimeServices.Update(bkm, bjz);
					bkb = 0;
					return NextBoxSide();
				}
				// When the list is exhausted, every box is made visible again and the grout offset
				// is restored before the estimate starts.
				bko = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(blz.list_korob);
				while (bko.MoveNext())
				{
					bkn = Coerced<UnityEngine.GameObject>(bko.Current);
					bkn.SetActive(true);
					UnityScript.Lang.UnityRuntimeServices.Update(bko, bkn);
				}
				blz.change_shov(blz._3D.minus_size);
				return Yield(16, new CompilerGenerated.ig(blz.change_shov));
			}

			private bool NextBoxSide()
			{
				if (bkb >= bka)
				{
					return FinishBox();
				}
				bkc = bjz.transform.GetChild(bkb).gameObject;
				UnityScript.Lang.UnityRuntimeServices.Update(bkm, bjz);
				// All children of a box except the last two are sides. The second-to-last child is
				// shot from above and the last child from below.
				if (bkb < bka - 2)
				{
					blz.GetComponent<UnityEngine.Camera>().transform.parent = bkc.transform;
					blz.GetComponent<UnityEngine.Camera>().transform.position = bkc.transform.position;
					blt = -3000;
					blu = blz.GetComponent<UnityEngine.Camera>().transform.localPosition;
					blu.z = blt;
					blz.GetComponent<UnityEngine.Camera>().transform.localPosition = blu;
					blz.GetComponent<UnityEngine.Camera>().orthographicSize = 1.8f;
					blz.GetComponent<UnityEngine.Camera>().transform.rotation = UnityEngine.Quaternion.Euler(0f, bkc.transform.eulerAngles.y, 0f);
					blz.GetComponent<UnityEngine.Camera>().transform.parent = blz.room.transform;
					blz._3D.d_Light.intensity = 0f;
					return YieldDefault(10);
				}
				if (bkb == bka - 2)
				{
					blz.num_korob = biy;
					blz.mainObject.Number_pol_korob = true;
					blz.GetComponent<UnityEngine.Camera>().orthographicSize = 2.5f;
					blz.GetComponent<UnityEngine.Camera>().transform.rotation = UnityEngine.Quaternion.Euler(90f, 0f, 0f);
					blz.GetComponent<UnityEngine.Camera>().transform.position = bkc.transform.position;
					// The camera is raised to room height over the top face.
					blv = blz.mainObject.H_Room / 100f;
					blw = blz.GetComponent<UnityEngine.Camera>().transform.position;
					blw.y = blv;
					blz.GetComponent<UnityEngine.Camera>().transform.position = blw;
					return YieldDefault(12);
				}
				blz.num_korob = biy;
				blz.mainObject.Number_pol_korob = true;
				blz.GetComponent<UnityEngine.Camera>().orthographicSize = 2.5f;
				blz.GetComponent<UnityEngine.Camera>().transform.rotation = UnityEngine.Quaternion.Euler(-90f, 0f, 0f);
				blz.GetComponent<UnityEngine.Camera>().transform.position = bkc.transform.position;
				// The negative height puts the camera below the floor, looking up at the bottom
				// face.
				blx = -blz.mainObject.H_Room / 100f;
				bly = blz.GetComponent<UnityEngine.Camera>().transform.position;
				bly.y = blx;
				blz.GetComponent<UnityEngine.Camera>().transform.position = bly;
				return YieldDefault(14);
			}

			private bool ShootBoxSide()
			{
				blz._rect = blz.rect_korob_wall_screen(bkc);
				blz.StartCoroutine(blz.sc_shotWWW(blz._rect, "Screenshot" + bix + biy + "_" + bkb + ".png"));
				return Yield(11, new UnityEngine.WaitForEndOfFrame());
			}

			private bool WriteBoxSide()
			{
				bjv = bkb + 1;
				blz.text.Push("<td valign='bottom' nowrap='nowrap'><img name='" + biy + "' src='" + "Screenshot" + bix + biy + "_" + bkb + ".png' width='" + blz._rect.width * UnityEngine.Screen.width * 0.5f + "' style='margin:10px;'  alt='" + bjv + "' /> <br>" + bjv + "</td> ");
				// active_korob_room holds three vectors per box. The entry at offset 2 is used as
				// the box scale.
				bkd = (UnityEngine.Vector3)blz.mainObject.active_korob_room[(biy - 1) * 3 + 2];
				bki = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(blz.mainObject.list_contur_korobs[biy - 1]);
				while (bki.MoveNext())
				{
					bke = Coerced<UnityEngine.Vector2[]>(bki.Current);
					bkf = 0f;
					if (bkb < bke.Length - 1)
					{
						bkf = UnityEngine.Vector2.Distance(bke[bkb], bke[bkb + 1]) * bkd.x * 100f;
						UnityScript.Lang.UnityRuntimeServices.Update(bki, bke);
					}
					else
					{
						bkf = UnityEngine.Vector2.Distance(bke[bkb], bke[0]) * bkd.x * 100f;
						UnityScript.Lang.UnityRuntimeServices.Update(bki, bke);
					}
					bkg = bkd.y * 100f;
					bkh = bkb + 1;
					bjs = bjs + blz.mainObject.help_list[179] + " " + bkh + " -> " + bkf.ToString("f2") + "*" + bkg.ToString("f2") + " " + blz.mainObject.help_list[50] + "<br />";
				}
				bkb++;
				return NextBoxSide();
			}

			private bool ShootBoxTop()
			{
				blz._rect = blz.rect_korob_wall_screen(bkc);
				blz.StartCoroutine(blz.sc_shotWWW(blz._rect, "Screenshot" + bix + "F" + biy + ".png"));
				return Yield(13, new UnityEngine.WaitForEndOfFrame());
			}

			private bool WriteBoxTop()
			{
				blz.mainObject.Number_pol_korob = false;
				blz.text.Push("</tr><tr><td colspan=" + bkb + "><img name='celling" + biy + "' src='" + "Screenshot" + bix + "F" + biy + ".png' width='" + blz._rect.width * UnityEngine.Screen.width * 0.7f + "'  style='margin:10px;' alt='celling' /> </td></tr> ");
				bkb++;
				return NextBoxSide();
			}

			private bool ShootBoxBottom()
			{
				blz._rect = blz.rect_korob_wall_screen(bkc);
				blz.StartCoroutine(blz.sc_shotWWW(blz._rect, "Screenshot" + bix + "C" + biy + ".png"));
				return Yield(15, new UnityEngine.WaitForEndOfFrame());
			}

			private bool WriteBoxBottom()
			{
				blz.mainObject.Number_pol_korob = false;
				bkj = bkb - 1;
				blz.text.Push("<tr><td colspan=" + bkb + "><img name='floor" + biy + "' src='" + "Screenshot" + bix + "C" + biy + ".png' width='" + blz._rect.width * UnityEngine.Screen.width * 0.7f + "' style='margin:10px;'  alt='floor' /> </td></tr> ");
				bkb++;
				return NextBoxSide();
			}

			private bool FinishBox()
			{
				blz.text.Push("</table>");
				// The entry at offset 0 is the box position. Its height minus half of the side
				// height gives the gap from the floor, for example 120 − 50/2 = 95.
				bkk = (UnityEngine.Vector3)blz.mainObject.active_korob_room[(biy - 1) * 3];
				bkl = bkk.y * 100f - bkg / 2f;
				bjs = bjs + "От пола " + " -> " + bkl.ToString("f2") + " " + blz.mainObject.help_list[50] + "<br />";
				blz.text.Push(bjs);
				bjz.SetActive(false);
				UnityScript.Lang.UnityRuntimeServices.Update(bkm, bjz);
				biy++;
				return NextBox();
			}

			private bool StartEstimate()
			{
				// The estimate data is built first, because smeta is read by index in NextTexture.
				blz.create_smeta();
				bkp = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(bjc);
				while (bkp.MoveNext())
				{
					bkc = Coerced<UnityEngine.GameObject>(bkp.Current);
					UnityEngine.Object.Destroy(bkc);
					UnityScript.Lang.UnityRuntimeServices.Update(bkp, bkc);
				}
				((System.Collections.CollectionBase)bjc).Clear();
				bkq = "<script type='text/javascript' language='javascript'> var totalSum = 0;function myFunction() {    totalSum = 0;    var table = document.getElementById('mytab');  for (var i = 1, row; row = table.rows[i]; i++) {\t  totalSum += row.cells[1].firstChild.nodeValue*row.cells[2].firstChild.value;  }    console.log('итоговая сумма: ' + totalSum);}</script>";
				blz.text.Push(bkq + "<form action='' method='post'  name='form1' id='form1' ><br /><table id='mytab' width='100%' border='1'><tr><td>" + blz.mainObject.help_list[170] + "</td><td>" + blz.mainObject.help_list[171] + "</td><td>" + blz.mainObject.help_list[172] + "</td><td>" + blz.mainObject.help_list[173] + "</td><td>" + blz.mainObject.help_list[174] + "</td></tr>");
				bkr = null;
				bks = blz.mainObject.list_texture.length;
				bkt = "myFunction();";
				bku = string.Empty;
				bkv = 0;
				return NextTexture();
			}

			private bool NextTexture()
			{
				if (bkv >= bks)
				{
					return FinishEstimate();
				}
				bkr = Coerced<UnityEngine.Texture>(blz.mainObject.list_texture[bkv]);
				bkw = new UnityScript.Lang.Array();
				// Texture names are fields joined by '*'. Field 3 is the tile id. Field 9, when
				// present, is the price.
				bkw = blz._pp.toArray(bkr.name, "*");
				biv = Coerced<TileInMenuData>(blz._core.get_ListUseTile(int.Parse(Coerced<string>(bkw[3]))));
				bkx = biv._iUser.manufacturer + ", " + biv._iUser.collection + ", " + biv._iUser.name;
				bkx = bkx.Replace("_", " ");
				bky = biv._iUser.size.x * 100f + " * " + biv._iUser.size.y * 100f + " * " + biv._iUser.size.z * 100f;
				bkz = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(blz.mainObject.smeta[bkv]);
				bla = UnityEngine.Mathf.FloorToInt(bkz);
				// The quantity is rounded up to whole tiles: 12.3 becomes 13, while 12.0 stays 12.
				if (bkz - bla != 0)
				{
					bla++;
				}
				blz.text.Push("<tr><td><img name='" + HtmlText(biv._iUser.name) + "' src='" + bkv.ToString() + bix + ".png' width='" + biv._iUser.size.x * 200 + "'   alt='" + HtmlText(biv._iUser.name) + "' /></td>");
				blz.text.Push("<td>" + bla.ToString() + "</td>");
				blb = "price" + bkv;
				blc = 0f;
				if (bkw.length >= 10)
				{
					blc = float.Parse(Coerced<string>(bkw[9]));
				}
				blz.text.Push("<td><input name='" + blb + "' type='text' value='" + blc.ToString("f2") + "' /></td>");
				blz.text.Push("<td nowrap='nowrap'>" + bky + "</td>");
				blz.text.Push("<td>" + HtmlText(bkx) + "</td></tr>");
				// This builds the button's script, for example
				// "myFunction();document.form1.price0.value*13+document.form1.price1.value*4".
				bkt = bkt + bku + "document.form1." + blb + ".value*" + bla.ToString();
				bku = "+";
				// Saves the tile image under the name used by the row's img tag just above.
				blz.StartCoroutine(blz.save_tex((UnityEngine.Texture2D)bkr, bkv.ToString() + bix + ".png"));
				return Yield(17, new UnityEngine.WaitForEndOfFrame());
			}

			private bool FinishEstimate()
			{
				blz.text.Push("</table>");
				blz.text.Push("<br /><input name='' type='button' value='" + blz.mainObject.help_list[165] + "' onClick=\"" + bkt + "; document.form1.Всего.value=totalSum;\" /> " + blz.mainObject.help_list[166] + ": <input name='Всего' type='text' readonly='true'  value='' /></form> ");
				blz.text.Push("<br />" + blz.mainObject.help_list[167] + blz.R_klej.ToString("f2") + " кг");
				blz.text.Push("<br />" + blz.mainObject.help_list[168] + blz.R_grout.ToString("f2") + " кг");
				blz.text.Push("</body></html>");
				// Restores the perspective view, the camera position, the lights, the reflection
				// probe and the models that were changed for the shots.
				blz.GetComponent<UnityEngine.Camera>().orthographic = false;
				blz.transform.rotation = UnityEngine.Quaternion.Euler(0f, 0f, 0f);
				blz._3D.x = blz.transform.eulerAngles.y;
				blz._3D.y = blz.transform.eulerAngles.x;
				blz.transform.parent = null;
				blz._3D.on_window = false;
				blz.GetComponent<UnityEngine.Camera>().transform.position = new UnityEngine.Vector3(blz._3D.room_minX + (blz._3D.room_maxX - blz._3D.room_minX) / 2f, blz.mainObject.H_Room / 2f / 100f + 0.2f, blz._3D.room_minZ + (blz._3D.room_maxZ - blz._3D.room_minZ) / 2f);
				blz._3D.d_Light.intensity = blz.mainObject.d_Light_intensity;
				blz.d_Light.intensity = 0.1f;
				blz._ReflectionProbe.SetActive(true);
				blz._3D.no_act_wall(1000);
				blz.mainObject._GUI = true;
				if (UnityEngine.GameObject.Find("model") != null)
				{
					bjb = UnityEngine.GameObject.FindGameObjectsWithTag("model");
					blm = 0;
					bln = bjb;
					blo = bln.Length;
					for (; blm < blo; blm++)
					{
						bln[blm].gameObject.GetComponent<UnityEngine.Renderer>().enabled = true;
					}
				}
				return YieldDefault(18);
			}

			private bool SaveEstimate()
			{
				blz.mainObject.gl_MSG = "Сохранение сметы...";
				ble = "smeta_" + bix + ".php";
				blz.StartCoroutine(blz.SaveFullSmetaWWW(ble));
				return WaitForSave();
			}

			private bool WaitForSave()
			{
				// Polled once per frame through state 19 until the page upload clears the flag.
				if (blz.is_SaveFullSmetaWWW)
				{
					return YieldDefault(19);
				}
				blf = ble;
				// Scenario "4" does not record the report in the database.
				if (blz.mainObject.scenary != "4")
				{
					blz.StartCoroutine(blz.mainObject.Save_report_MySQL(blz.mainObject.login_account, blz.mainObject._ProjectName, blf, ble, true));
					return Yield(20, new CompilerGenerated.ii(blz.mainObject.Save_report_MySQL));
				}
				return ShowEstimate();
			}

			private bool ShowEstimate()
			{
				blz.smeta_fileName = ble;
				blz.mainObject.is_smeta = true;
				// Scenarios "1" and "4" end without opening the page. All other scenarios wait two
				// seconds and then open it.
				if (blz.mainObject.scenary == "1")
				{
					blz.mainObject.is_email = true;
					return Finish();
				}
				if (blz.mainObject.scenary == "2")
				{
					blz.mainObject.is_email = true;
					return Yield(21, new UnityEngine.WaitForSeconds(2f));
				}
				if (blz.mainObject.scenary == "3")
				{
					blz.mainObject.is_email = true;
					blz.mainObject.send_email_user = false;
					return Yield(22, new UnityEngine.WaitForSeconds(2f));
				}
				if (blz.mainObject.scenary == "4")
				{
					blz.mainObject.is_email = true;
					blz.mainObject.send_email_user = false;
					blz.mainObject.send_email_company = true;
					blz.mainObject.gl_MSG = "Отправьте свои контакты!!\nС Вами свяжется\nпредставитель магазина.";
					return Finish();
				}
				return Yield(23, new UnityEngine.WaitForSeconds(2f));
			}

			private void OpenEstimate()
			{
				if (blz.mainObject.is_webgl)
				{
					UnityEngine.Application.ExternalEval("window.open(\"" + blz.mainObject.url_base + blz.mainObject.path_service + "smeta/" + blz.smeta_fileName + "\",\"_blank\")");
				}
				else
				{
					UnityEngine.Application.OpenURL(blz.mainObject.url_base + blz.mainObject.path_service + "smeta/" + blz.smeta_fileName);
				}
				blz.mainObject.gl_MSG = blz.mainObject.help_list[169];
			}

			/// <summary>
			/// Sets the terminal state so any later MoveNext returns false.
			/// </summary>
			private bool Finish()
			{
				YieldDefault(1);
				return false;
			}
		}
	}
}
