/*
 * Builds and rebuilds the room's placed models, windows and boxes (korob) as Unity cube
 * primitives, and keeps their state in flat lists on mainObject. A model takes three consecutive
 * entries in active_model_room (position, rotation, scale) and, when made by create_model_2, a
 * data entry in active_models_room. A window takes four entries in active_window_room (local
 * position, rotation, scale, wall index) plus one in active_window_1texture. A box takes three
 * entries in active_korob_room. The create methods place an object and push its entries, the load
 * methods walk the lists in fixed strides to rebuild scene objects, and the delete methods index
 * by item number times stride, so the group layout must match across all three.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class _2D : MonoBehaviour
{
	//---создание моделей на сцене - без доставания из бандла
	public IEnumerator create_model_2(ModelUserData model, Vector3 point)
	{
		// Places the cube at the room's XZ centre, just above the hit object; the X, Z and Y are
		// overwritten below.
		room_Min_Max();
		GameObject _model;
		_model = GameObject.CreatePrimitive(PrimitiveType.Cube);
		_model.transform.position = new Vector3(mainObject.center_Room_XZ.x, objectHit.position.y + 0.35f , mainObject.center_Room_XZ.y);
		_model.transform.localScale = model._iUser.scale;
		_model.gameObject.name = "_model";
		_model.tag = "model";
		_model.transform.localRotation = Quaternion.Euler(0, 0, 0);
		_model.transform.parent = room.transform;
		// Thin models get a deeper collider so their world collider depth is 0.5: for scale.z 0.1,
		// size.z becomes 5 and 5 × 0.1 = 0.5.
		if((float)model._iUser.scale.z < 0.5f){
			Vector3 _size = _model.GetComponent<BoxCollider>().size;
			_size.z = 0.5f / (float)model._iUser.scale.z;
			_model.GetComponent<BoxCollider>().size = _size;
		}
		_model.GetComponent<Renderer>().material.shader = mainObject._shader_2;
		_model.GetComponent<Renderer>().material.mainTexture = model._iUser.tex_project;
		_model.AddComponent<_2D_model>();
		
		// The height is Offset.y plus the cube's scale, so a cube of Y scale 1 with no offset is
		// centred at 1.
		float _tmp_up = 0 + model._iUser.Offset.y + _model.transform.localScale.y;
		Vector3 _middle_tmp = _model.transform.position;
		_middle_tmp.y = _tmp_up;
		_model.transform.position = _middle_tmp;
		
		float start_pos = 0;
		_middle_tmp = _model.transform.position;
		// Shifts the cube by half its size so that the click point becomes its corner with the
		// lowest X and highest Z.
		_middle_tmp.x = point.x + model._iUser.scale.x/2;
		_model.transform.position = _middle_tmp;
		
		_middle_tmp = _model.transform.position;
		_middle_tmp.z = point.z - model._iUser.scale.z/2;
		_model.transform.position = _middle_tmp;

		// The stored Y is Offset.y alone, not the cube's height. load_active_model adds the scale
		// back when it rebuilds the model.
		var _pos2 = new Vector3(_model.transform.position.x + model._iUser.Offset.x, start_pos + model._iUser.Offset.y, _model.transform.position.z + model._iUser.Offset.z);
		model._iUser.position = _pos2;
		
		// Fills a new ModelUserData field by field, so the pushed entry does not share the
		// ModelUserData instance passed in.
		ModelUserData model2 = new ModelUserData();
		model2._iUser.id = model._iUser.id;
		model2._iUser.name = model._iUser.name;
		model2._iUser.text = model._iUser.text;
		model2._iUser.manufacturer = model._iUser.manufacturer;
		model2._iUser.articul = model._iUser.articul;
		model2._iUser.brend = model._iUser.brend;
		model2._iUser.tex_menu = model._iUser.tex_menu;
		model2._iUser.tex_project = model._iUser.tex_project;
		model2._iUser.mat_project = model._iUser.mat_project;
		model2._iUser.model_3D = model._iUser.model_3D;
		model2._iUser.position = model._iUser.position;
		model2._iUser.rotation = model._iUser.rotation;
		model2._iUser.scale = model._iUser.scale;
		
		model2._iUser.Rotation = model._iUser.Rotation;
		model2._iUser.Scale = model._iUser.Scale;
		model2._iUser.Koef = model._iUser.Koef;
		model2._iUser.Offset = model._iUser.Offset;
		model2._iUser.path_Bundles = model._iUser.path_Bundles;
		model2._iUser.path_asset_bundle = model._iUser.path_asset_bundle;
		
		// The data entry at index n belongs to the triple at n*3 .. n*3+2 in active_model_room.
		// load_active_model and delete_model rely on this.
		mainObject.active_models_room.Push(model2._iUser); //сами данные модели
		mainObject.active_model_room.Push(new Vector3(_model.transform.position.x + model._iUser.Offset.x, start_pos + model._iUser.Offset.y, _model.transform.position.z + model._iUser.Offset.z)); //позиция модели
		mainObject.active_model_room.Push(model._iUser.Rotation);
		mainObject.active_model_room.Push(model._iUser.scale);
		yield return null;
	}
	/// <summary>
	/// Same placement as create_model_2 but with no click point, so the cube stays at the room's XZ
	/// centre. It pushes only the three transform entries and no data entry to active_models_room.
	/// </summary>
	public IEnumerator create_model(ModelData model)
	{
		room_Min_Max();
		GameObject _model;
		_model = GameObject.CreatePrimitive(PrimitiveType.Cube);
		_model.transform.position = new Vector3(mainObject.center_Room_XZ.x, objectHit.position.y + 0.35f , mainObject.center_Room_XZ.y);
		_model.transform.localScale = model.Scale;
		_model.gameObject.name = "_model";
		_model.transform.localRotation = Quaternion.Euler(0, 0, 0);
		_model.transform.parent = room.transform;
		if((float)model.Scale.z < 0.5f){
			Vector3 _size = _model.GetComponent<BoxCollider>().size;
			_size.z = 0.5f / (float)model.Scale.z;
			_model.GetComponent<BoxCollider>().size = _size;
		}
		_model.GetComponent<Renderer>().material.shader = mainObject._shader_2;
		_model.GetComponent<Renderer>().material.mainTexture = model.tex_project;
		_model.AddComponent<_2D_model>();
		
		float _tmp_up = 0 + model.Offset.y + _model.transform.localScale.y;
		Vector3 _middle_tmp = _model.transform.position;
		_middle_tmp.y = _tmp_up;
		_model.transform.position = _middle_tmp;
		
		float start_pos = 0;
		mainObject.active_model_room.Push(new Vector3(_model.transform.position.x + model.Offset.x, start_pos + model.Offset.y, _model.transform.position.z + model.Offset.z));
		
		mainObject.active_model_room.Push(model.Rotation);
		mainObject.active_model_room.Push(model.scale);
		yield return null;
	}
	/// <summary>
	/// Shows one prefab for preview far from the room at (1000,1,30). Only one is kept: act_model
	/// is destroyed before a new one is made.
	/// </summary>
	public void create_Model_3D(ModelUserData model)
	{
		GameObject m = null;
		if(model._iUser.model_3D != null){
			if(act_model != null){
				UnityEngine.Object.Destroy(act_model);
				act_model=null;
			}
			
			m = UnityEngine.Object.Instantiate(model._iUser.model_3D);
			act_model=m;
			m.AddComponent<BoxCollider>();
			m.tag="model";
			m.gameObject.name ="model";
			m.transform.position = new Vector3(1000,1,30);
			m.transform.rotation = Quaternion.Euler(0,0,0);
			m.transform.localScale = new Vector3(3,3,3);
			
			// Puts camera2 6 units above and 11.5 units in front of the preview model, tilted down
			// 20° to face it.
			camera2.transform.position = new Vector3(1000,7,18.5f);
			camera2.transform.rotation = Quaternion.Euler(20,0,0);
		}else Debug.Log("create_Model_3D НЕ найдено=");
	}
	/// <summary>
	/// Removes the highlight by setting every "_model" child of "room" back to white.
	/// </summary>
	public void clear_Active_models()
	{
		GameObject _objects = GameObject.Find("room");
		int _child = _objects.transform.childCount;
		for (int i = 0; i < _child; i++)
		{
			GameObject _object = _objects.transform.GetChild(i).gameObject;
			if(_object.name == "_model")
			_object.GetComponent<Renderer>().material.color = Color.white;
		}
	}
	/// <summary>
	/// Walks active_model_room in groups of three (position, rotation, scale). _trig tracks the
	/// slot and i / 3 is the model index used into active_models_room. Fewer than three entries
	/// means there is no full group, so the method returns.
	/// </summary>
	public void load_active_model()
	{
		if(mainObject.active_model_room.length < 3) return;
		int _trig = 0;
		ModelData model = default(ModelData);
		GameObject _model = null;
		for (int i = 0; i < mainObject.active_model_room.length; i++)
		{
			int _i = default(int);
			_i = UnityBuiltins.parseInt((i / 3));
			if(_trig == 0)
			{
				model = (ModelData)mainObject.active_models_room[_i];
				_model = GameObject.CreatePrimitive(PrimitiveType.Cube);
				_model.transform.position = (Vector3)mainObject.active_model_room[i];
				
				// The Y is fixed at 0.35 for now; the scale slot sets the real height once the
				// scale is known.
				float start_pos = 0.35f;
				Vector3 _tmp_up = _model.transform.position;
				_tmp_up.y = start_pos;
				_model.transform.position = _tmp_up;
				
				_model.gameObject.name = "_model";
				_model.AddComponent<_2D_model>();
				if((float)model.scale.z < 0.5f){
					Vector3 _size = _model.GetComponent<BoxCollider>().size;
					_size.z = 0.5f / (float)model.scale.z;
					_model.GetComponent<BoxCollider>().size = _size;
				}
				_model.GetComponent<Renderer>().material.shader = mainObject._shader_2;
				_model.GetComponent<Renderer>().material.mainTexture = model.tex_project;
				
				_trig++; // сдвигаем тригер на позицию
			}
			else if(_trig == 1)
			{
				Vector3 rotation = (Vector3)mainObject.active_model_room[i];
				// The stored rotation is applied relative to the model's own base Rotation.
				_model.transform.localRotation = Quaternion.Euler(rotation - model.Rotation);
				_trig++; // сдвигаем тригер на позицию
			}
			else if(_trig == 2)
			{
				_model.transform.localScale = (Vector3)mainObject.active_model_room[i];
				// sc holds the stored position and rt the stored scale of the same group. The
				// height is position.y + scale.y. If position.y is 0 or below (a <= rt.y) it falls
				// back to 0.4. For example 0.2 + 1 gives 1.2, while 0 + 1 gives 0.4.
				Vector3 sc = (Vector3)mainObject.active_model_room[_i*3+0];//позиция
				
				Vector3 rt = (Vector3)mainObject.active_model_room[_i*3+2];// скейл
				
				float a = sc.y + rt.y ;
				if(a <= rt.y) a = 0.4f;
				float _pos = a;
				Vector3 _tmp_height = _model.transform.position;
				_tmp_height.y = _pos;
				_model.transform.position = _tmp_height;
				_trig = 0; // сдвигаем тригер на позицию
			}
			// Runs for every slot, not only the last, so the cube is under "room" from its first
			// entry onward.
			_model.transform.parent = GameObject.Find("room").transform; 
			if(_i == activeIDmodel) _model.GetComponent<Renderer>().material.color = Color.yellow;
		}
	}
	/// <summary>
	/// After each RemoveAt the following entries shift down, so removing at ID*3 three times
	/// deletes the whole triple. For ID 2 this removes the original indices 6, 7 and 8. Scene
	/// objects are left untouched.
	/// </summary>
	public void delete_model(int ID)
	{
		mainObject.active_models_room.RemoveAt(ID);
		mainObject.active_model_room.RemoveAt(ID*3+0); // позиция
		mainObject.active_model_room.RemoveAt(ID*3+0); // ротация
		mainObject.active_model_room.RemoveAt(ID*3+0); // скейл
	}
	/// <summary>
	/// Unity's Destroy takes effect after the current frame, so childCount and the child indices
	/// stay valid during the loop.
	/// </summary>
	public void delete_models()
	{
		GameObject _objects = GameObject.Find("room");
		int _child = _objects.transform.childCount;
		for (int i = 0; i < _child; i++)
		{
			GameObject _object = _objects.transform.GetChild(i).gameObject;
			if(_object.name == "_model")
				UnityEngine.Object.Destroy(_object);
		}
	}
	
	public void create_window(Transform activeWall, Vector3 _position)
	{
		// number_wall returns a boxed value, which becomes the wall's index and is stored in the
		// fourth window entry.
		float _number = RuntimeServices.UnboxSingle(this.number_wall(activeWall));
		if(_number != null){
			
			// A wall narrower than 0.9 cannot hold the fixed 0.9-wide window, so only a help
			// message is set.
			if(activeWall.transform.localScale.x < 0.9f){
				mainObject.gl_MSG = mainObject.help_list[62];
			}else{
				float set_width = 0.9f;
				
				//установка размера окна
				GameObject window;
				window = GameObject.CreatePrimitive(PrimitiveType.Cube);
				window.GetComponent<Renderer>().material.shader = mainObject._shader_1;
				window.gameObject.GetComponent<Renderer>().material.color = Color.black;
				window.gameObject.name = "_window";
				
				window.AddComponent<_2D_window2>();
				// A non-zero point is set in world space before parenting, so the wall-local X
				// follows the click. A zero vector centres the window on the wall.
				if(_position != new Vector3(0,0,0))
					window.transform.position = _position;
					
				window.transform.parent = activeWall;
				if(_position != new Vector3(0,0,0))
					window.transform.localPosition = new Vector3(window.transform.localPosition.x, 0.51f,window.transform.localPosition.z);
				else
					window.transform.localPosition = new Vector3(0,0.51f,0);
				window.transform.localPosition = new Vector3(window.transform.localPosition.x,window.transform.localPosition.y,30);
				window.transform.localRotation = Quaternion.Euler(0, 0, 0);
			
				// Width and height are divided by the wall's X scale so that in wall-local units
				// the window stays 0.9 wide. On a wall of scale 3 the local width is 0.3.
				window.transform.localScale = new Vector3(set_width / activeWall.transform.localScale.x,1 / activeWall.transform.localScale.x,70);//размер окна, делится на размер стены.
			
				float pos_window = window.transform.localPosition.x;
				float size_window = window.transform.localScale.x;
				// The wall spans local X −0.5..0.5. A window past one edge is pushed back inside.
				// For example, with size 0.3 at 0.45 the right edge is 0.6, so the centre moves to
				// 0.35.
				if(pos_window + size_window/2 >= 0.5f || pos_window - size_window/2 <= -0.5f){
				
					if(pos_window + size_window/2 > 0.5f && pos_window - size_window/2 > -0.5f){
						window.transform.localPosition = new Vector3(0.5f - size_window/2,window.transform.localPosition.y,window.transform.localPosition.z);
					}
				
					else if(pos_window - size_window/2 < -0.5f && pos_window + size_window/2 < 0.5f){
						window.transform.localPosition = new Vector3(-0.5f + size_window/2,window.transform.localPosition.y,window.transform.localPosition.z);
					}
				}
				mainObject.active_window_1texture.Push(window1_texture);
				mainObject.active_window_room.Push(window.transform.localPosition);//позиция окна передаем
				mainObject.active_window_room.Push(new Vector3(0,0,0));//ротация окна передаем
				// Stores the scale multiplied back by the wall's X scale, which gives the unscaled
				// size (0.9, 1, 70 × wall X). load_active_window divides it again.
				mainObject.active_window_room.Push((window.transform.localScale * activeWall.localScale.x)); // скейл окна передаем
				mainObject.active_window_room.Push(new Vector3(_number,0,0));//позиция стены
			}
		}
	}
	/// <summary>
	/// Walks active_window_room in groups of four. Only the fourth slot (wall index) builds the
	/// window, reading the position at i−3 and the scale at i−1 of the same group.
	/// </summary>
	public void load_active_window()
	{
		if(mainObject.active_window_room.length < 4) return;
		int _trig = 0;
		for (int i = 0; i < mainObject.active_window_room.length; i++)
		{
			if(_trig == 0)
			{
				_trig++; // сдвигаем тригер на позицию
			}
			else if(_trig == 1)
			{
				_trig++; // сдвигаем тригер на позицию
			}
			else if(_trig == 2)
			{
				_trig++; // сдвигаем тригер на позицию
			}
			else if(_trig == 3)
			{
				Transform _wall=null;
				Vector3 number = (Vector3)mainObject.active_window_room[i];
				// The wall index in number.x selects the parent wall from active_wall_room. If
				// that entry is null, the window is skipped.
				_wall = (Transform)mainObject.active_wall_room[UnityBuiltins.parseInt(number.x)];
				if(_wall != null){
					GameObject window;
					window = GameObject.CreatePrimitive(PrimitiveType.Cube);
					window.GetComponent<Renderer>().material.shader = mainObject._shader_1;
					window.gameObject.GetComponent<Renderer>().material.color = Color.black;
					window.gameObject.name = "_window";
					window.AddComponent<_2D_window2>();
					window.transform.parent = _wall;
					window.transform.localPosition = (Vector3)mainObject.active_window_room[i-3];
					
					window.transform.localPosition = new Vector3(window.transform.localPosition.x,window.transform.localPosition.y,30);
					window.transform.localRotation = Quaternion.Euler(0, 0, 0);
					
					window.transform.localScale = (Vector3)mainObject.active_window_room[i-1];
					window.transform.localScale = new Vector3(window.transform.localScale.x / _wall.localScale.x, window.transform.localScale.y / _wall.localScale.y,70);
				}
				_trig = 0; // сдвигаем тригер на позицию
			}
		}
	}
	/// <summary>
	/// Removing at ID*4 four times deletes the whole group, because the later entries shift down
	/// each time. The texture list is indexed by ID alone.
	/// </summary>
	public void delete_window(int ID)
	{
		mainObject.active_window_room.RemoveAt(ID*4+0); // позиция
		mainObject.active_window_room.RemoveAt(ID*4+0); // ротация
		mainObject.active_window_room.RemoveAt(ID*4+0); // скейл
		mainObject.active_window_room.RemoveAt(ID*4+0); // привязка к стене
		mainObject.active_window_1texture.RemoveAt(ID);
	}
	/// <summary>
	/// Windows are children of "_wall" objects under "room", so the method searches one level
	/// deeper than delete_models.
	/// </summary>
	public void delete_windows()
	{
		GameObject _objects = GameObject.Find("room");
		int _child = _objects.transform.childCount;
		for (int i = 0; i < _child; i++)
		{
			GameObject _object = _objects.transform.GetChild(i).gameObject;
			if(_object.name == "_wall")
				foreach (Transform wall_child in _object.transform)
				{
					if(wall_child.gameObject.name == "_window")
						UnityEngine.Object.Destroy(wall_child.gameObject);
				}
		}
	}
	public void clear_Active_windows()
	{
			//устанавливаем яркость для всех окон = black
		
		GameObject _objects = GameObject.Find("room");
		foreach (Transform child in _objects.transform )
		{
			if(child.gameObject.name == "_wall")
				 foreach (Transform wall_child in child)
				 {
					if(wall_child.gameObject.name == "_window"){
						wall_child.GetComponent<Renderer>().material.color = Color.black;
					}
				 }
		}
		// Besides the colours, it clears the selected window index and the window flag.
		activeIDwindow=-1;
		window_window_enebled=false;
	}
	
	
	//---korob
	public IEnumerator create_korob()
	{
		// Places a 1×1×1 grey box at the room's centre. The Y is first taken from the hit object
		// (0 if there is none) and then replaced by the box's Y scale.
		is_create_korob = false;
		room_Min_Max();
		GameObject _korob;
		_korob = GameObject.CreatePrimitive(PrimitiveType.Cube);
		var _pos2 = 0f;
		if(objectHit != null) _pos2 =objectHit.position.y;
		_korob.transform.position = new Vector3(mainObject.center_Room_XZ.x, _pos2 + 0.5f , mainObject.center_Room_XZ.y);
		
		_korob.transform.localScale = new Vector3(1,1,1);
		_korob.GetComponent<Renderer>().material.color = new Color32(166,166,166,255);
		_korob.gameObject.name = "_korob";
		_korob.transform.localRotation = Quaternion.Euler(0, 0, 0);
		_korob.transform.parent = room.transform;
		
		//куб
		_korob.GetComponent<Renderer>().material.shader = mainObject._shader_2;
		_korob.AddComponent<_2D_korob2>();
		
		float _tmp_up = _korob.transform.localScale.y;
		Vector3 _middle_tmp = _korob.transform.position;
		_middle_tmp.y = _tmp_up;
		_korob.transform.position = _middle_tmp;
		// Stores Y 0.5 with zero rotation and unit scale. load_active_korob turns this back into a
		// height of 0.5 + 1/2 = 1.
		mainObject.active_korob_room.Push(new Vector3(_korob.transform.position.x, 0.5f , _korob.transform.position.z));
		mainObject.active_korob_room.Push(new Vector3(0,0,0));
		mainObject.active_korob_room.Push(new Vector3(1,1,1));
		// The contour and the transform are pushed in the same order as the triples, so box n
		// matches list_contur_korobs[n] and list_active_korob_room[n].
		mainObject.list_contur_korobs.Push(new[] {_pp.ConturOfMesh(_korob)});
		mainObject.list_active_korob_room.Push(_korob.transform);

		yield return null;
	}
	/// <summary>
	/// Resets every box to the default grey and clears the selected box index and its window flag.
	/// </summary>
	public void clear_Active_korobs()
	{
		GameObject _objects = GameObject.Find("room");
		int _child = _objects.transform.childCount;
		for (int i = 0; i < _child; i++)
		{
			GameObject _object = _objects.transform.GetChild(i).gameObject;
			if(_object.name == "_korob")
			_object.GetComponent<Renderer>().material.color = new Color32(166,166,166,255);
		}
		activeIDkorob=-1;
		window_korob_enebled=false;
	}
	/// <summary>
	/// list_active_korob_room is cleared first and refilled in group order as each box is finished.
	/// Without the clear, old transforms would stay in front of the new ones.
	/// </summary>
	public void load_active_korob()
	{
		mainObject.list_active_korob_room.Clear();
		
		if(mainObject.active_korob_room.length < 3) return;
		int _trig = 0;
		GameObject _korob = default(GameObject);
		for (var i = 0; i < mainObject.active_korob_room.length; i++)
		{
			int _i = default(int);
			_i = UnityBuiltins.parseInt((i / 3));
			if(_trig == 0)
			{
				_korob = GameObject.CreatePrimitive(PrimitiveType.Cube);
				_korob.transform.position = (Vector3)mainObject.active_korob_room[i];
				float start_pos = 0.5f;
				Vector3 _tmp_up = _korob.transform.position;
				_tmp_up.y = start_pos;
				_korob.transform.position = _tmp_up;
				_korob.GetComponent<Renderer>().material.color = new Color32(166,166,166,255);
				_korob.gameObject.name = "_korob";
				_korob.AddComponent<_2D_korob2>();
				_korob.GetComponent<Renderer>().material.shader = mainObject._shader_2;
				_trig++; // сдвигаем тригер на позицию
			}
			else if(_trig == 1)
			{
				Vector3 rotation = (Vector3)mainObject.active_korob_room[i];
				_korob.transform.localRotation = Quaternion.Euler(rotation);
				_trig++; // сдвигаем тригер на позицию
			}
			else if(_trig == 2)
		    {
				_korob.transform.localScale = (Vector3)mainObject.active_korob_room[i];
				Vector3 sc = (Vector3)mainObject.active_korob_room[_i*3+0];//позиция
				Vector3 rt = (Vector3)mainObject.active_korob_room[_i*3+2];// скейл
				// Puts the box's bottom at the stored Y: a position Y of 0.5 with scale Y 2 gives
				// a centre of 1.5. The centre never goes below 0.5, so position 0 with scale 0.6
				// gives 0.5 and not 0.3.
				float a = sc.y + rt.y/2;
				if(a < 0.5f) a = 0.5f;
				float _pos = a;
				Vector3 _tmp_height = _korob.transform.position;
				_tmp_height.y = _pos;
				_korob.transform.position = _tmp_height;
				
				_korob.transform.parent = GameObject.Find("room").transform; 
				
				// The contour is rebuilt from the finished box and its Y rotation, replacing the
				// entry at the box's index.
				mainObject.list_contur_korobs[_i] = change_contur_korob(_korob, _korob.transform.localEulerAngles.y);
				mainObject.list_active_korob_room.Push(_korob.transform);
				
				_trig = 0; // сдвигаем тригер на позицию
			}
			
			// Checked on every slot, so the selected box turns yellow as soon as its cube exists.
			if(_i == activeIDkorob) _korob.GetComponent<Renderer>().material.color = Color.yellow;
		}
	}
	/// <summary>
	/// Replaces the box's mesh with the geometry of the scene object "kub". The UVs are projected
	/// from each vertex's X and Z, so textures map as if seen from above.
	/// </summary>
	public void original_Mesh(GameObject _korob)
	{
		GameObject mesh2 = GameObject.Find("kub");
		Mesh mesh3 = ((MeshFilter)mesh2.GetComponent(typeof(MeshFilter))).mesh;
		Mesh mesh_ = ((MeshFilter)_korob.GetComponent(typeof(MeshFilter))).mesh;
		// Clears the old mesh first, so that it never holds a triangle list that points past the
		// new vertex array while the arrays are being reassigned.
		mesh_.Clear();
		var vertices= mesh3.vertices;
		var uvs = new Vector2[vertices.Length];
		for (var i = 0; i < uvs.Length; i++)
		{
		    uvs[i] = new Vector2(vertices[i].x, vertices[i].z);
		}
		mesh_.vertices= mesh3.vertices;
		mesh_.normals = mesh3.normals;
		mesh_.uv = uvs;
		mesh_.triangles= mesh3.triangles;
	}
}
