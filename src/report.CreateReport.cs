/*
 * Builds an HTML/PHP report of the current room and saves it through helper coroutines. The
 * create_report coroutine first blanks scene selection and takes a full-view screenshot. It then
 * makes black copies of box walls that lie on room walls, and switches to an orthographic camera
 * to capture every room wall, the floor and each side of every box. After that it writes a
 * materials table with a small script that totals prices. It then saves the page and restores the
 * camera, lights, models and GUI state it changed, and may open the saved report. The steps run in
 * order and are separated by yields, so each capture is followed by a frame wait before the camera
 * or scene is moved again.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class report : MonoBehaviour {
	
	
	/// <summary>
	/// Escapes XML special characters in user-facing values before they go into the markup; null
	/// gives an empty string, so missing fields print nothing.
	/// </summary>
	private static string html_text(object value) {
		return value == null ? "" : System.Security.SecurityElement.Escape(value.ToString());
	}

	/// <summary>
	/// Runs as a coroutine, so it must be started with StartCoroutine; it spans many frames and
	/// changes shared scene, camera and mainObject state that are restored only near its end.
	/// </summary>
	IEnumerator create_report () {

// *************************************************************
// определяем шаблонную плитку

			TileInMenuData tileInfo = new TileInMenuData();

// *************************************************************

		Debug.Log("Start img_room=");

		// Clears active models, hit objects and the active zone, then yields one frame so the
		// cleared state is rendered before the first screenshot.
		_3D.clear_active_models();
		StartCoroutine( _3D.clear_active_objectHit() );
		_3D.not_active_zone();
		yield return true;
				

			
// *************************************************************		

		System.Single imgTime = Time.realtimeSinceStartup;
		// The start time as text serves as a per-run prefix for every screenshot, texture and
		// report file name, so files from different runs do not collide.
		string img_room_1=imgTime.ToString();

		string html = "";
		// The body's onLoad shows a browser alert with a help_list entry when the saved page is
		// opened.
		html = "<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Strict//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd'><html xmlns='http://www.w3.org/1999/xhtml'><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8' /><meta name='robots' content='noindex, nofollow' />  <meta name='keywords' content='' />  <meta name='title' content='' />  <meta name='description' content='' /><link href='style.css' rel='stylesheet' type='text/css' /> </head><body onLoad=\"alert('"+mainObject.help_list[185]+"'); \">";

		System.Int32 img_num=0;

		System.Single here_height=0, here_long=0;

		// GUI drawing is switched off for the whole capture and switched back on after the camera
		// is restored.
		mainObject._GUI=false;
	
	
//HEADER
		html+= "<div style='font-size:26px;'>"+html_text(mainObject._ProjectName)+"       "+html_text(mainObject.day)+"."+html_text(mainObject.month)+"."+html_text(mainObject.year)+"<br />"+html_text(mainObject. lk_company_name)+"<br />тел: "+html_text(mainObject.lk_company_tel)+"<br />email: "+html_text(mainObject.lk_company_email)+"<br />"+html_text(mainObject.lk_mail_text)+"</div>";
		// The second header line, with the company fields from mainObject, is added only outside
		// the demo version.
		if(!mainObject.is_demo_version){
			html+= "<div style='font-size:26px;'>"+html_text(mainObject.domainIntM)+"       "+html_text(mainObject.company_name)+"."+html_text(mainObject.company_tel)+"."+html_text(mainObject.e_mailIntM)+"</div>";	
		}

html+= "<div style='font-size:26px;'>Рекламный блок 1";
// The PHP require directives stay as literal text; they only take effect when the saved .php file
// is served by a PHP server.
html+= "<?  require($_SERVER['DOCUMENT_ROOT'].'/service/aaa/report1.php'); ?>";
	
html+= "</div>";

html+= "<div style='font-size:26px;'>Рекламный блок 2";
html+= "<?  require($_SERVER['DOCUMENT_ROOT'].'/service/aaa/report2.php' ); ?>";
html+= "</div>";
	
html+= "<table width='100%' border='0'>";

// *************************************************************
			
// развертка комнаты

		StartCoroutine(sc_shotWWW( new Rect(0,0,1,1), "Screenshot"+img_room_1+"SC.png"));
		// The screenshot coroutine is started and this coroutine then waits for the end of the
		// frame before changing lights or the camera.
		yield return( new WaitForEndOfFrame());

		html+= "<tr><td ><img name='SC' src='"+"Screenshot"+img_room_1+"SC.png' width='"+"600px"+ "'   alt='floor' /> </td></tr> ";
		html+= "</table><br><br><br>";	

		// Turning off the reflection probe and dimming d_Light to 0.2 affects every later capture;
		// both are reset near the end (probe on, d_Light 0.1).
		_ReflectionProbe.SetActive (false);
		d_Light.intensity=0.2f;			




			

// *************************************************************
// Развертка КОРОБА


		GameObject [] korob_parent;
		// Collects holder objects for black box-wall copies so they can be hidden before box
		// unfolding and destroyed after the captures.
		Array korob_dubls = new Array();

		num_korob = 0;
		img_num = 0;
		Vector3 pointLB1 = new Vector3();
		Vector3 pointLT1 = new Vector3();
		Vector3 pointRB1 = new Vector3();
		Vector3 pointLB2 = new Vector3();
		Vector3 pointLT2 = new Vector3();
		Vector3 pointRB2 = new Vector3();
				
		// img_num counts every entry of active_wall_room, not only box walls, so num_korob below
		// is derived from the wall's position in that list.
		foreach (Transform wall_korob1 in mainObject.active_wall_room){							
			if (wall_korob1.parent.gameObject.name == "_korob") {
					
				// Example: with active_room3.length 4 and img_num 10, (10-4)/6 = 1, so the copy is
				// named "2"; this groups entries in blocks of six per box.
				num_korob = (int) Mathf.Floor((img_num-mainObject.active_room3.length)/6f);
				
				// Every box wall is compared with every room wall, so a box wall lying on several
				// room walls gets one copy per match.
				foreach (Transform wall_room in mainObject.active_wall_room){	
					if (wall_room.parent.gameObject.name == "room") {
					
						// A tiny temporary cube is parented in turn to each wall and moved to
						// three local corners to read their world positions, then destroyed.
						GameObject twoSidePlane = GameObject.CreatePrimitive(PrimitiveType.Cube);							
						twoSidePlane.transform.localRotation = Quaternion.Euler (0, 0, 0);
						twoSidePlane.transform.localScale = new Vector3(0.0001f,0.0001f,0.0001f);							
								
						// локальные углы WALL
						twoSidePlane.transform.parent=wall_korob1.transform;
						// Local positions are set after parenting, so the corners (-0.5,0.5),
						// (0.5,0.5) and (-0.5,-0.5) are in the wall's own unit square.
						twoSidePlane.transform.localPosition = new Vector3(-0.5f,0.5f,0);
						pointLB1=twoSidePlane.transform.position;							
						twoSidePlane.transform.localPosition = new Vector3(0.5f,0.5f,0);
						pointLT1=twoSidePlane.transform.position;
						twoSidePlane.transform.localPosition = new Vector3(-0.5f,-0.5f,0);
						pointRB1=twoSidePlane.transform.position;
						// локальные углы WALL						
						
						// локальные углы
						twoSidePlane.transform.parent=wall_room.transform;
						twoSidePlane.transform.localPosition = new Vector3(-0.5f,0.5f,0);
						pointLB2=twoSidePlane.transform.position;							
						twoSidePlane.transform.localPosition = new Vector3(0.5f,0.5f,0);
						pointLT2=twoSidePlane.transform.position;
						twoSidePlane.transform.localPosition = new Vector3(-0.5f,-0.5f,0);
						pointRB2=twoSidePlane.transform.position;
						// локальные углы
					
						Destroy(twoSidePlane);
					
						// A copy is built only when _pp.equalPlanes reports that the three corners
						// of the box wall and the three of the room wall lie on the same plane.
						if (_pp.equalPlanes(pointLB1,pointLT1,pointRB1,pointLB2,pointLT2,pointRB2)){
					
							GameObject korob_paynt = GameObject.CreatePrimitive(PrimitiveType.Cube);						
							// The box wall's vertex list is reversed before building a two-sided
							// mesh, and the copy then takes the box wall's pose and scale.
							_core.change_mesh_tile_two_side(korob_paynt,_pp.reverse_list(_pp.VerticesOfMesh(wall_korob1.gameObject)));								
							korob_paynt.transform.position=wall_korob1.transform.position;
							korob_paynt.transform.rotation=wall_korob1.transform.rotation;							
							korob_paynt.transform.parent=wall_korob1.parent.gameObject.transform;
							korob_paynt.transform.localScale=wall_korob1.localScale;
							korob_paynt.gameObject.GetComponent<Renderer>().material.color=Color.black;

							GameObject wall_k_m = new GameObject();	
							wall_k_m.transform.localScale=new Vector3(1,1,1);	
							wall_k_m.transform.position=korob_paynt.transform.position;
							wall_k_m.transform.rotation=wall_room.transform.rotation;
							wall_k_m.name = "wall_korob_dubl";																
							wall_k_m.transform.parent=wall_room.transform;
							// The holder keeps its local x and y on the room wall but moves to
							// local z -1.
							wall_k_m.transform.localPosition = new Vector3(wall_k_m.transform.localPosition.x, wall_k_m.transform.localPosition.y, -1);	
							korob_paynt.transform.position=wall_k_m.transform.position;
							korob_paynt.transform.parent=wall_k_m.transform;
							korob_paynt.name = ( num_korob +1 ).ToString("f0");
							
							// Holders are stored so they can be hidden at the start of box
							// unfolding and destroyed after the estimate plans are built.
							korob_dubls.Push(wall_k_m);
						}



					}
				}			
			}
			img_num+=1;
		}
			
		yield return true;
		// All boxes tagged "korob" are collected into list_korob and deactivated so the room walls
		// can be captured without them.
		korob_parent = null;
		list_korob.Clear();
		if(GameObject.Find("_korob") != null)
		{
			korob_parent = GameObject.FindGameObjectsWithTag("korob");
				
			// The push happens in the loop's increment step, so each box is first deactivated and
			// then added.
			for (int i = 0; i < korob_parent.Length; list_korob.Push(korob_parent[i]), i++)
			{
				korob_parent[i].SetActive(false);
			}
		}		
		if(GameObject.Find("model") != null)
			{
			korob_parent = GameObject.FindGameObjectsWithTag("model");
	
			// Models are hidden by disabling renderers rather than deactivating objects; the same
			// lookup re-enables them after the report is saved.
			foreach (GameObject mod in korob_parent)mod.gameObject.GetComponent<Renderer> ().enabled = false ;
		}

// *************************************************************		
// стены и пол
		html+= "<div style='font-size:26px;'>Развертка комнаты</div>Стены<br />";
		html+= "<table  border='0'><tr>";
// *************************************************************
// СТЕНЫ
		GetComponent<Camera>().orthographic = true;
		GetComponent<Camera>().orthographicSize = 1.5f;
		// The joint offset is set to -minus_size for the captures and set back to +minus_size
		// after all boxes are done.
		change_shov( - _3D.minus_size  );

		yield return true;
			
		string t_mas = "<h2>" + mainObject.help_list[164] + "</h2>";
		Color old_color2;

		img_num = 0;
		// Walls named "_wall" under "room" are shot front-on, and the object named "pol" is shot
		// from above; each wall's material color is saved and restored at the end of the
		// iteration, whichever branch ran.
		foreach (Transform wall in mainObject.active_wall_room){
			old_color2=wall.gameObject.GetComponent<Renderer> ().material.color;

				// Sizes are taken from the wall's scale times 100 before branching, so the floor
				// line also uses the floor's own scale.
				here_height = wall.localScale.x*100;
				here_long = wall.localScale.y*100;
	
				_3D.act_wall( wall );
			
			if(wall.gameObject.name=="_wall" && wall.parent.gameObject.name=="room"){

				act_Wall=wall.gameObject;

				mainObject.Number_wall=true;	
					GetComponent<Camera>().transform.parent=wall ;
					GetComponent<Camera>().transform.position=wall.position;
					// The camera is put at the wall's local x,y and pulled back to local z -3000
					// along the wall's axis, then reparented to room so later wall moves do not
					// carry it.
					GetComponent<Camera>().transform.localPosition = new Vector3(GetComponent<Camera>().transform.localPosition.x,GetComponent<Camera>().transform.localPosition.y,-3000);
					GetComponent<Camera>().orthographicSize=1.8f;
					GetComponent<Camera>().transform.rotation = Quaternion.Euler (0, wall.eulerAngles.y, 0);
					GetComponent<Camera>().transform.parent=room.transform;
				
						_3D.d_Light.intensity=0;
						yield return true;
					
					_rect  = rect_wall_screen(wall.gameObject);
					StartCoroutine(sc_shotWWW( _rect, "Screenshot"+img_room_1+img_num+".png"));
					yield return (new WaitForEndOfFrame());
					mainObject.Number_wall=false;

// *************************************************************		
// сохраняем экран
					html+= "<td valign='bottom' nowrap='nowrap'><img name='"+img_num+"' src='"+"Screenshot"+img_room_1+img_num+".png' width='"+(_rect.width*Screen.width*0.5f)+ "' style='margin:10px;'  alt='"+img_num+"' /> <br>стена "+(img_num+1)+"</td> ";	
					t_mas+=mainObject.help_list[179]+(img_num+1)+"-> "+here_height.ToString("f2")+"*"+here_long.ToString("f2")+" "+mainObject.help_list[50]+"<br />";
				img_num++;	
				
				act_Wall=null;
		
			}else if(wall.gameObject.name=="pol"){

				mainObject.Number_pol=true;	
	
					GetComponent<Camera>().orthographicSize=2.5f;
					GetComponent<Camera>().transform.rotation = Quaternion.Euler (90, 0, 0);		
					// The camera is centered over the room bounds at height H_Room/100; for
					// example, room_minX -2 and room_maxX 4 give x = 1.
					GetComponent<Camera>().transform.position = new Vector3 (_3D.room_minX+((_3D.room_maxX -_3D.room_minX)/2) , (mainObject.H_Room/100), _3D.room_minZ+((_3D.room_maxZ-_3D.room_minZ)/2));

					yield return true;
				
					_rect  = rect_wall_screen(wall.gameObject);
					StartCoroutine(sc_shotWWW( _rect, "Screenshot"+img_room_1+"F.png"));
					yield return (new WaitForEndOfFrame());

					mainObject.Number_pol=false;

					// colspan uses img_num, the number of walls captured so far, so the floor cell
					// spans the wall row above it.
					html+= "</tr><tr><td colspan="+img_num+">Пол<br /><img name='floor' src='"+ "Screenshot"+img_room_1+"F.png' width='"+(_rect.width*Screen.width*0.7f)+ "' style='margin:10px;'  alt='floor' /> </td></tr> ";										
				
// *************************************************************		
// Сбор информации
					t_mas+=mainObject.help_list[186]+" -> "+here_height.ToString("f2")+"*"+here_long.ToString("f2")+" "+mainObject.help_list[50]+"<br />";


			}
						wall.gameObject.GetComponent<Renderer> ().material.color=old_color2;
		}
				
// *************************************************************		
		// доделка таблицы
		html+= "</table>";
		// The size lines collected during the wall loop follow the wall table.
		html+= t_mas;
			

// *************************************************************		
// прячем все, кроме короба
		foreach(GameObject wall_dubl in korob_dubls){wall_dubl.SetActive(false); }
		float korob_height = 0;
					// img_num now holds the 1-based box number, used in file names and as the
					// index into the box data lists.
					img_num = 1;
		// Each box is activated alone, unfolded and captured, then deactivated again; all are
		// reactivated after the loop.
		foreach(GameObject korob in list_korob){
			t_mas = "Размеры короба<br />";
			korob.SetActive(true);		
	
// *************************************************************
// ТЕЛО КОРОБА			
			
			html+= "<br><br><div style='font-size:26px;'>Развертка короба "+img_num+"</div>";
			html+= "<table border='0'><tr>";

			// The last two children get top-down and bottom-up shots; every earlier child is shot
			// front-on like a room wall.
			int all_side = korob.transform.childCount;		
			for (int i = 0; i < all_side; i++) {
				GameObject side = korob.transform.GetChild (i).gameObject;	
					
				// не текстурируем потолок и пол
				if(i<all_side-2){
	
					GetComponent<Camera>().transform.parent=side.transform ;
					GetComponent<Camera>().transform.position=side.transform.position;									
					GetComponent<Camera>().transform.localPosition = new Vector3(GetComponent<Camera>().transform.localPosition.x,GetComponent<Camera>().transform.localPosition.y,-3000);
					GetComponent<Camera>().orthographicSize=1.8f;
					GetComponent<Camera>().transform.rotation = Quaternion.Euler (0, side.transform.eulerAngles.y, 0);
					GetComponent<Camera>().transform.parent=room.transform;
					_3D.d_Light.intensity=0;
					yield return true;

					_rect  = rect_korob_wall_screen(side);
					StartCoroutine(sc_shotWWW( _rect, "Screenshot"+img_room_1+img_num+"_"+i +".png"));
					yield return (new WaitForEndOfFrame());

// *************************************************************							
// сохраняем экран							
							html+= "<td valign='bottom' nowrap='nowrap'><img name='"+img_num+"' src='"+ "Screenshot"+img_room_1+img_num+"_"+i +".png' width='"+(_rect.width*Screen.width*0.5f)+ "' style='margin:10px;'  alt='"+(i+1)+"' /> <br>"+(i+1)+"</td> ";
							
							// Box data is stored three entries per box: index (n-1)*3+2 supplies
							// the scale used for lengths and height, and (n-1)*3+0 the position
							// used below. For box 2, these are indices 5 and 3.
							Vector3 pp = (Vector3)mainObject.active_korob_room[(img_num-1)*3+2];
							
							// For each contour of this box, side i is the edge from point i to
							// point i+1, wrapping to point 0 for the last side; with 4 points,
							// side 3 runs from p2[3] to p2[0].
							foreach(Vector2[] p2 in (IEnumerable)mainObject.list_contur_korobs[(img_num-1)]){
									
									float korob_long=0;
									if(i <p2.Length-1){
										korob_long=Vector2.Distance(p2[i], p2[i+1])*pp.x*100;											
									}else{
										korob_long=Vector2.Distance(p2[i], p2[0])*pp.x*100;												
									}
							
							// korob_height is the box scale y times 100; the value from the last
							// contour pass is reused for the height above the floor after the
							// loop.
							korob_height=pp.y*100;
						
							t_mas+=mainObject.help_list[179]+" "+(i+1)+" -> "+korob_long.ToString("f2")+"*"+korob_height.ToString("f2")+" "+mainObject.help_list[50]+"<br />";										
					
							}
				}else if(i==all_side-2){					
					// num_korob and Number_pol_korob are set only while the top or bottom face is
					// captured and cleared right after.
					num_korob = img_num;
					mainObject.Number_pol_korob=true;					
					GetComponent<Camera>().orthographicSize=2.5f;					
					GetComponent<Camera>().transform.rotation = Quaternion.Euler (90, 0, 0);		
					GetComponent<Camera>().transform.position = new Vector3 (side.transform.position.x , side.transform.position.y , side.transform.position.z);
					// The camera keeps the face's x and z but is lifted to H_Room/100 and looks
					// down (pitch 90).
					GetComponent<Camera>().transform.position = new Vector3 (GetComponent<Camera>().transform.position.x , (mainObject.H_Room/100), GetComponent<Camera>().transform.position.z);
					yield return true;
					_rect  = rect_korob_wall_screen(side);
					StartCoroutine(sc_shotWWW( _rect, "Screenshot"+img_room_1+"F"+img_num+".png"));
					yield return (new WaitForEndOfFrame());
					mainObject.Number_pol_korob=false;
					html+= "</tr><tr><td colspan="+i+"><img name='celling"+img_num+"' src='"+ "Screenshot"+img_room_1+"F"+img_num+".png' width='"+(_rect.width*Screen.width*0.7f)+ "'  style='margin:10px;' alt='celling' /> </td></tr> ";					
				}
				else if(i==all_side-1){				
					num_korob = img_num;
					mainObject.Number_pol_korob=true;					
					GetComponent<Camera>().orthographicSize=2.5f;					
					GetComponent<Camera>().transform.rotation = Quaternion.Euler (-90, 0, 0);		
					GetComponent<Camera>().transform.position = new Vector3 (side.transform.position.x , side.transform.position.y , side.transform.position.z);
					// For the last child, the camera goes to -H_Room/100 and looks up (pitch -90);
					// its image uses the "C" file prefix.
					GetComponent<Camera>().transform.position = new Vector3 (GetComponent<Camera>().transform.position.x , -(mainObject.H_Room/100), GetComponent<Camera>().transform.position.z);
					yield return true;
					_rect  = rect_korob_wall_screen(side);
					StartCoroutine(sc_shotWWW( _rect, "Screenshot"+img_room_1+"C"+img_num+".png"));
					yield return (new WaitForEndOfFrame());
					mainObject.Number_pol_korob=false;
					
					html+= "<tr><td colspan="+i+"><img name='floor"+img_num+"' src='"+ "Screenshot"+img_room_1+"C"+img_num+".png' width='"+(_rect.width*Screen.width*0.7f)+ "' style='margin:10px;'  alt='floor' /> </td></tr> ";					
				}

			}				
			html+= "</table>";
	// высота короба
			Vector3 pc = (Vector3)mainObject.active_korob_room[(img_num-1)*3+0];
			// The height above the floor is the center y minus half the box height; for example,
			// center 1.2 and scale 0.4 give 120 - 20 = 100.
			float high_korob=pc.y*100-korob_height/2;
			t_mas+="От пола  -> "+high_korob.ToString("f2")+" "+mainObject.help_list[50]+"<br />";
		
			html+= t_mas;

			korob.SetActive(false);
		img_num+=1;}// несколько коробов
			
		// All boxes are reactivated after unfolding, and the joint offset is then restored.
		foreach(GameObject korob in list_korob){korob.SetActive(true);}

		change_shov( _3D.minus_size  );
		yield return true;
// *************************************************************		
		
// указанные материалы
		create_smeta(); // создаются 2d планы для сметы

		// The holders, with their black copies as children, are destroyed and the list emptied
		// once create_smeta has run.
		foreach(GameObject korobs_paynt in korob_dubls) {Destroy(korobs_paynt);}korob_dubls.Clear();			

		// myFunction walks the table rows from index 1, skipping the header, and adds the count in
		// cell 1 times the price input in cell 2 into totalSum.
		html+= "<script type='text/javascript' language='javascript'> var totalSum = 0;function myFunction() {    totalSum = 0;    var table = document.getElementById('mytab');  for (var i = 1, row; row = table.rows[i]; i++) {	  totalSum += row.cells[1].firstChild.nodeValue*row.cells[2].firstChild.value;  }    console.log('итоговая сумма: ' + totalSum);}</script>";
	
		html+= "<form action='' method='post'  name='form1' id='form1' ><br /><table id='mytab' width='100%' border='1'><tr><td>"+mainObject.help_list[170]+"</td><td>"+mainObject.help_list[171]+"</td><td>"+mainObject.help_list[172]+"</td><td>"+mainObject.help_list[173]+"</td><td>"+mainObject.help_list[174]+"</td></tr>";
		
		Texture korob_tex2;
		int all_img_ver_smeta = mainObject.list_texture.length;

		string summ_script = "myFunction();";
		string Calc_script = "";
		
		int nn_tex=0;
		// mainObject.smeta is read with the same index as list_texture, so it must hold at least
		// as many entries.
		while(nn_tex<all_img_ver_smeta){
	

		korob_tex2=(Texture)mainObject.list_texture[nn_tex];		
		// Texture names are split on "*": part 3 is parsed as the tile id for
		// _core.get_ListUseTile, and part 9, when there are at least 10 parts, is the price.
		Array ListName = _pp.toArray(korob_tex2.name,"*");
		
		 tileInfo= (TileInMenuData)(_core.get_ListUseTile(int.Parse((string) ListName[3])));


		string text_name=tileInfo._iUser.manufacturer+", "+tileInfo._iUser.collection+", "+tileInfo._iUser.name;
		text_name=text_name.Replace ("_"," ");		
		string text_size=(tileInfo._iUser.size.x*100)+" * "+(tileInfo._iUser.size.y*100)+" * "+(tileInfo._iUser.size.z*100);			
		


		
		float text_koll_float=(float)mainObject.smeta[nn_tex];
		// The quantity is rounded up; 12.3 becomes 13, while 12.0 stays 12.
		int text_koll=	Mathf.FloorToInt((float)mainObject.smeta[nn_tex]);		
		if(text_koll_float-text_koll!=0)text_koll++;
		
		html+= "<tr><td><img name='"+html_text(tileInfo._iUser.name)+"' src='"+nn_tex.ToString()+img_room_1+".png' width='"+(tileInfo._iUser.size.x*200)+ "'   alt='"+html_text(tileInfo._iUser.name)+"' /></td>";
		
					html+= "<td>"+text_koll.ToString()+"</td>";	

					string text_width="price"+nn_tex;
					
					float tile_cost=0;		
					// The price is parsed and printed with the invariant culture, so a decimal
					// point is expected whatever the device's locale.
					if(ListName.length>=10){tile_cost=float.Parse((string)ListName[9], System.Globalization.CultureInfo.InvariantCulture);}else{tile_cost=0;}
					
					html+= "<td><input name='"+text_width+"' type='text' value='"+tile_cost.ToString("f2", System.Globalization.CultureInfo.InvariantCulture)+"' /></td>";

					html+= "<td nowrap='nowrap'>"+text_size+"</td>";					
					html+= "<td>"+html_text(text_name)+"</td></tr>";
					
					// Builds a JS expression such as
					// "myFunction();document.form1.price0.value*13+document.form1.price1.value*5";
					// Calc_script is empty only before the first row, so no leading "+" appears.
					summ_script=summ_script+Calc_script+"document.form1."+text_width +".value*"+text_koll.ToString()+"";
					Calc_script="+";
					
						// Each texture is saved as index plus run prefix plus ".png", the same
						// name the row's img src points to.
						StartCoroutine(save_tex( (Texture2D)korob_tex2 , nn_tex+img_room_1+".png"));
						yield return (new WaitForEndOfFrame());								
			nn_tex++;} 
									
								
		html+= "</table>";
		
// ИТОГО

		html+= "<br /><input name='' type='button' value='"+mainObject.help_list[165]+"' onClick=\""+summ_script+"; document.form1.Всего.value=totalSum;\" />" +" "+mainObject.help_list[166]+": <input name='Всего' type='text' readonly='true'  value='' /></form> ";


		// Adhesive and grout totals come from R_klej and R_grout with two decimals.
		html+= "<br />"+mainObject.help_list[167]+R_klej.ToString("f2")+" кг";
		html+= "<br />"+mainObject.help_list[168]+R_grout.ToString("f2")+" кг";
		
		
// ************** footer
		
		html+= "</body></html>";

		// The report is saved with a .php extension so the embedded require blocks run when the
		// page is served.
		string report_fileName = "smeta_"+img_room_1+".php";
		StartCoroutine(SaveTextureToFileWWW( report_fileName,html));
		yield return (new WaitForEndOfFrame());

		string web_smeta_fileName=report_fileName;

// **************

if(mainObject.scenary!="4"){	
		// In every scenario except "4", the report is also recorded through Save_report_MySQL.
		StartCoroutine( mainObject.Save_report_MySQL(mainObject.login_account,mainObject._ProjectName,web_smeta_fileName,report_fileName,true));  																					
		yield return true;	
}

// **************

// ВОЗВРАЩАЕТСЯ СТАРУЮ КАМЕРУ		


		GetComponent<Camera>().orthographic = false;		
		// The camera goes back to perspective with zero rotation, and its yaw and pitch are copied
		// into _3D.x and _3D.y so orbit control resumes from that angle.
		transform.rotation = Quaternion.Euler (0, 0, 0);				
		_3D.x=transform.eulerAngles.y;
		_3D.y=transform.eulerAngles.x;	
		transform.parent=null;
		_3D.on_window=false;		
		// The camera is placed at the room center, at half the room height plus 0.2.
		GetComponent<Camera>().transform.position = new Vector3 (_3D.room_minX+((_3D.room_maxX -_3D.room_minX)/2) , (mainObject.H_Room/2/100)+0.2f, _3D.room_minZ+((_3D.room_maxZ-_3D.room_minZ)/2));


// возвращаем света
			_3D.d_Light.intensity = mainObject.d_Light_intensity;
			// _3D.d_Light gets the stored intensity back, while this class's d_Light is set to 0.1
			// rather than to its value before the report.
			d_Light.intensity=0.1f;
			_ReflectionProbe.SetActive (true);
			_3D.no_act_wall(1000);

			mainObject._GUI=true;
				
		if(GameObject.Find("model") != null)
		{
			korob_parent = GameObject.FindGameObjectsWithTag("model");
			foreach (GameObject mod in korob_parent)mod.gameObject.GetComponent<Renderer> ().enabled = true ;
		}			

	

		yield return true;
		// The file name and is_smeta flag are set only after saving and restoring are complete.
		smeta_fileName = report_fileName;
		mainObject.is_smeta = true;
		
		
		// Scenario "1" only enables email. "2" and "3" also open the report after two seconds, and
		// "3" turns off emailing the user. "4" emails the company and shows a contact message
		// without opening anything. Any other value just opens the report.
		if(mainObject.scenary=="1"){						
				mainObject.is_email = true;
			
		}else if(mainObject.scenary == "2"){
		mainObject.is_email = true;
		yield return (new WaitForSeconds(2f));							
			// WebGL builds open a new tab through page JavaScript; other builds use
			// Application.OpenURL with the same address built from url_base, path_service and
			// "smeta/".
			if(mainObject.is_webgl)Application.ExternalEval("window.open(\""+mainObject.url_base+mainObject.path_service+"smeta/"+smeta_fileName+"\",\"_blank\")" ); else Application.OpenURL(mainObject.url_base+mainObject.path_service+"smeta/"+smeta_fileName);
			mainObject.gl_MSG = mainObject.help_list[169];
		
		}else if(mainObject.scenary == "3"){
		mainObject.is_email = true;mainObject.send_email_user=false;
		yield return (new WaitForSeconds(2f));							
			if(mainObject.is_webgl)Application.ExternalEval("window.open(\""+mainObject.url_base+mainObject.path_service+"smeta/"+smeta_fileName+"\",\"_blank\")" ); else Application.OpenURL(mainObject.url_base+mainObject.path_service+"smeta/"+smeta_fileName);
			mainObject.gl_MSG = mainObject.help_list[169];

		}else if(mainObject.scenary == "4"){
		mainObject.is_email = true;mainObject.send_email_user=false;mainObject.send_email_company=true;
		mainObject.gl_MSG = "Отправьте свои контакты!!\nС Вами свяжется\nпредставитель магазина.";
		}else{		
		yield return (new WaitForSeconds(2f));		
		if(mainObject.is_webgl)Application.ExternalEval("window.open(\""+mainObject.url_base+mainObject.path_service+"smeta/"+smeta_fileName+"\",\"_blank\")" ); else Application.OpenURL(mainObject.url_base+mainObject.path_service+"smeta/"+smeta_fileName);
		mainObject.gl_MSG = mainObject.help_list[169];
		}

	}// END report

}
