using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class _3D : MonoBehaviour {

//перемещение плитки в ряду вниз
public virtual IEnumerator tile_room_line_down () {
	// All walls are shown first, so every "_wall" child of room is active for the checks that
	// follow.
	view_all_wall ();
	int children = room.transform.childCount;
	int i = 0;

	//сохраняем координаты выбранного объекта
	Vector3 _pos1 = active_ObjectHit.position;

	//добавляем в массив всю мебель
	Array mod_tmp = new Array();
	// The search by name only tests whether any furniture exists. The objects are then collected
	// by the "model" tag, so tagged objects are hidden only if one named "model" is also found.
	if (GameObject.Find ("model") != null) {
		list = GameObject.FindGameObjectsWithTag ("model");
		foreach (GameObject ii in list) {
			ii.gameObject.SetActive (false);
			// The collider is turned off as well as the object, and both are switched back on
			// together when the check ends.
			ii.gameObject.GetComponent<Collider> ().enabled = false;
			mod_tmp.Push (ii);
		}
	} 
	
	//добавляем в массив все облицовки колонн
	Array korob_tmp = new Array();
	// Claddings are hidden but their colliders are left alone, and only SetActive is restored
	// later.
	if (GameObject.Find ("_korob") != null) {
		list = GameObject.FindGameObjectsWithTag ("korob");
		foreach (GameObject ii in list) {
			ii.SetActive (false);
			korob_tmp.Push (ii);
		}
	} 

	// Wait one frame so the hidden furniture and claddings are really out of the scene before any
	// wall is checked for free space.
	yield return null;
	//выбираем для постановки на полочку куда можно, при этом не учитываем сам объект
	for (i = 0; i < children; i++) {	
		if (room.transform.GetChild (i).gameObject.gameObject.name == "_wall") {
			// The first pass uses border_good, which leaves the selected tile itself out of the
			// check and writes the result into maxX and minX.
			StartCoroutine(border_good ("снизу", room.transform.GetChild (i).gameObject.gameObject, active_ObjectHit_rect, _pos1));
			// border_good runs as a coroutine, so one frame passes here before maxX and minX are
			// read for this wall.
			yield return null;
			// Space counts as found when either edge is inside the half-unit limit, for example
			// maxX = 0.30 or minX = -0.20. The first wall that passes ends the search.
			if ((maxX < 0.49f) || (minX > -0.49f)) {
				//показываем подсказку где разместить
				mainObject.gl_MSG = mainObject.help_list [158];

				//включаем в смену основные колонны
				foreach (Transform ii in mainObject.element_room) {
					// The room's base columns are turned back on only on this success path. The
					// failure path below does not touch them.
					ii.gameObject.SetActive(true);
					ii.gameObject.GetComponent<Collider>().enabled = true;
				}
				//включаем в смену всю мебель
				foreach (GameObject ii in mod_tmp) {
					ii.gameObject.SetActive(true);
					ii.gameObject.GetComponent<Collider>().enabled = true;
				}
				//включаем в смену все обелицовки
				foreach (GameObject _korob in korob_tmp) {
					_korob.SetActive(true);
				}

				//выход с успешным результатом, мы нашли куда можно разместить
				yield break;
			}
			//продолжаем поиск
		}
	}
	
	//ищем если на полочке вобще не хватает места
	for (i = 0; i < children; i++) {	
		if (room.transform.GetChild (i).gameObject.gameObject.name == "_wall") {
			// This second pass runs only when no wall had room. border is started for every wall
			// without reading any result here.
			StartCoroutine(border ("снизу", room.transform.GetChild (i).gameObject.gameObject, active_ObjectHit_rect, _pos1));
			yield return null;
		}
	}
	// The one-second wait gives the border coroutines time to run while furniture and claddings
	// are still hidden. The objects are restored only after it.
	yield return new WaitForSeconds(1);
	//включаем в смену всю мебель
	foreach (GameObject ii in mod_tmp) {
		ii.gameObject.SetActive(true);
		ii.gameObject.GetComponent<Collider>().enabled = true;
	}
	//включаем в смену все обелицовки
	foreach (GameObject _korob in korob_tmp) {
		_korob.SetActive(true);
	}
	//выход с неудачей, мы НЕ нашли где можно разместить

	//выполняем передачу к событию показа всех стен
	need_save_Undo = true;
	// On failure an undo save is flagged and the walls view is switched back.
	view_wall ();

}

//перемещение плитки в ряду вверх
public virtual IEnumerator tile_room_line_up () {
	view_all_wall ();
	int children = room.transform.childCount;
	int i = 0;

	//сохраняем координаты выбранного объекта
	Vector3 _pos1 = active_ObjectHit.position;

	//добавляем в массив всю мебель
	Array mod_tmp = new Array();
	if (GameObject.Find ("model") != null) {
		list = GameObject.FindGameObjectsWithTag ("model");
		foreach (GameObject ii in list) {
			ii.gameObject.SetActive (false);
			ii.gameObject.GetComponent<Collider> ().enabled = false;
			mod_tmp.Push (ii);
		}
	} 
	
	//добавляем в массив все облицовки колонн
	Array korob_tmp = new Array();
	if (GameObject.Find ("_korob") != null) {
		list = GameObject.FindGameObjectsWithTag ("korob");
		foreach (GameObject ii in list) {
			ii.SetActive (false);
			korob_tmp.Push (ii);
		}
	} 

	yield return null;
	//выбираем для постановки на полочку куда можно, при этом не учитываем сам объект
	for (i = 0; i < children; i++) {	
		if (room.transform.GetChild (i).gameObject.gameObject.name == "_wall") {
			// Same search as the move down, with the direction "сверху".
			StartCoroutine(border_good ("сверху", room.transform.GetChild (i).gameObject.gameObject, active_ObjectHit_rect, _pos1));
			yield return null;
			// Same half-unit test on maxX and minX as in the move down.
			if ((maxX < 0.49f) || (minX > -0.49f)) {
				//показываем подсказку где разместить
				mainObject.gl_MSG = mainObject.help_list [158];

				//включаем в смену основные колонны
				foreach (Transform ii in mainObject.element_room) {
					ii.gameObject.SetActive(true);
					ii.gameObject.GetComponent<Collider>().enabled = true;
				}
				//включаем в смену всю мебель
				foreach (GameObject ii in mod_tmp) {
					ii.gameObject.SetActive(true);
					ii.gameObject.GetComponent<Collider>().enabled = true;
				}
				//включаем в смену все обелицовки
				foreach (GameObject _korob in korob_tmp) {
					_korob.SetActive(true);
				}

				//выход с успешным результатом, мы нашли куда можно разместить
				yield break;
			}
			//продолжаем поиск
		}
	}
	
	//ищем если на полочке вобще не хватает места
	for (i = 0; i < children; i++) {	
		if (room.transform.GetChild (i).gameObject.gameObject.name == "_wall") {
			// Each wall gets the failure check while furniture is still hidden.
			StartCoroutine(border ("сверху", room.transform.GetChild (i).gameObject.gameObject, active_ObjectHit_rect, _pos1));
			yield return null;
		}
	}
	// The wait keeps the objects hidden long enough for the border coroutines to run.
	yield return new WaitForSeconds(1);
	//включаем в смену всю мебель
	foreach (GameObject ii in mod_tmp) {
		ii.gameObject.SetActive(true);
		ii.gameObject.GetComponent<Collider>().enabled = true;
	}
	//включаем в смену все обелицовки
	foreach (GameObject _korob in korob_tmp) {
		_korob.SetActive(true);
	}
	//выход с неудачей, мы НЕ нашли где можно разместить

	//выполняем передачу к событию показа всех стен
	need_save_Undo = true;
	view_wall ();
}

//перемещение плитки в стене вбок
public virtual IEnumerator tile_wall_line_g (string where) {
	//добавляем в массив всю мебель
	Array mod_tmp = new Array();
	if (GameObject.Find ("model") != null) {
		list = GameObject.FindGameObjectsWithTag ("model");
		foreach (GameObject ii in list) {
			ii.gameObject.SetActive (false);
			ii.gameObject.GetComponent<Collider> ().enabled = false;
			mod_tmp.Push (ii);
		}
	} 

	//добавляем в массив все обелицовки колонн
	Array korob_tmp = new Array();
	//проверяем, если редактируем обыкновенную стену,
	//для стен колонн нету проверок (краев), передвигаются просто из стороны в сторону со своего положения
	if (active_ObjectHit.transform.parent.gameObject.transform.parent.gameObject.name != "_korob") {
		// Claddings are hidden only when the edited wall is not part of a "_korob" object. A
		// cladding wall keeps the others visible.
		if (GameObject.Find ("_korob") != null) {
			list = GameObject.FindGameObjectsWithTag ("korob");
			foreach (GameObject ii in list) {
				ii.SetActive (false);
				korob_tmp.Push (ii);
			}
		} 
	}

	yield return null;
	// There is no frame wait between starting border_good and reading maxY and minY. The values
	// tested are those border_good sets before its first yield, or those left from an earlier run.
	StartCoroutine(border_good (where,active_ObjectHit.transform.parent.gameObject, active_ObjectHit_rect, active_ObjectHit.position));
	// The sideways move tests the vertical pair maxY and minY against the same 0.49 limit.
	if ((maxY < 0.49f) || (minY > -0.49f)) {
		//показываем подсказку где разместить
		mainObject.gl_MSG = mainObject.help_list [158];
		//включаем в смену основные колонны
		foreach (Transform ii in mainObject.element_room) {
			ii.gameObject.SetActive (true);
			ii.gameObject.GetComponent<Collider>().enabled = true;
		}
	
		//включаем в смену всю мебель
		foreach (GameObject ii in mod_tmp) {
			ii.gameObject.SetActive(true);
			ii.gameObject.GetComponent<Collider>().enabled = true;
		}
		//включаем в смену все обелицовки
		foreach (GameObject _korob in korob_tmp) {
			_korob.SetActive(true);
		}
		//выход с успешным результатом, мы нашли куда можно разместить
		yield break;
	}
	//продолжаем поиск

	
	//ищем если на полочке вобще не хватает места
	StartCoroutine(border (where,active_ObjectHit.transform.parent.gameObject, active_ObjectHit_rect, active_ObjectHit.position));
	// The one-second wait lets border run before the furniture and claddings come back.
	yield return new WaitForSeconds(1);
	//включаем в смену всю мебель
	foreach (GameObject ii in mod_tmp) {
		ii.gameObject.SetActive(true);
		ii.gameObject.GetComponent<Collider>().enabled = true;
	}
	//включаем в смену все обелицовки
	foreach (GameObject _korob in korob_tmp) {
		_korob.SetActive(true);
	}
	//выход с неудачей, мы НЕ нашли где можно разместить
	need_save_Undo = true;
}

////////////////////////
public virtual void SetWindow_collection(int myId){
	//отключаем реакции на нажатия мышки объектами в сцене
	mouseBtnDown0 = false;
	myStyle.richText = true;
	
	// The window counts as entered once the mouse m is inside window12.
	if (window12.Contains (m)) is_SetWindow_collection = true;
	// After the mouse has been inside and then leaves, both lists fold up and the window closes.
	// _time1 and _time2 are reset.
	if ((!window12.Contains (m)) && (is_SetWindow_collection)) {
		//выбор производителя по умолчанию
		button_manufacturer = false;
		button_collection = false;
		window_collection_enebled = false;
		_time1 = 0;
		_time2 = 0;
	}
	
	//-------------------------------------------------
	//временное решение чтобы не растягивать текстуру подложки
	//под все разрешения экранов
	GUI.Box(new Rect(0, 0, 1024, 1024), mainObject.fon, GUIStyle.none);
	//задний фон окна добавление и удаление куба
	GUI.Box(new Rect(0,0,200, 100), string.Empty, mainObject.myStyle_window_change_plan);
	//-------------------------------------------------
	//------------------------------------------ прокрутчики для производителей и коллекций
	int Hx = 0;
	//------------------------------------------------------------------
	GUI.Label(new Rect(10,5,173,17), "<size=12><color=black>"+mainObject.help_list[159]+"</color></size>", myStyle);
	//если у производителя только 1 коллекция то сразу ставим производителя в строку
	//и после выбора коллекции под кнопка меняет назначение а в сроке-производителя пишем выбор коллекции
	if ((mainObject.is_manufacturer == true) && (mainObject.list_collection.length != 0)) GUI.Label(new Rect(10,25,173,17), "<size=18><color=black>"+mainObject.active_manufacturer+"</color></size>", myStyle);
	else {
		//присваиваем начальное значение кнопки
		if (mainObject.active_manufacturer != string.Empty) button_manufacturer_str = mainObject.active_manufacturer;
		else button_manufacturer_str = mainObject.help_list[160];
		//если не было значения производителей присваиваем значение с xml проверяем на оббрезание
		if (mainObject.active_manufacturer != string.Empty) str_c = mainObject.active_manufacturer;
		else str_c = mainObject.help_list[160];
		// Captions are cut to 17 characters to fit the 170-pixel button. A 20-character name shows
		// only its first 17 characters.
		if (str_c.Length > 17) str_c = str_c.Remove(17);
		if (GUI.Button(new Rect(10,25,170,21), str_c, mainObject.myStyle_list)){
			//открываем в другом окне коллекции и производителей
			window_collection_enebled = true;
			// Any tile selection is cleared while a new maker is being picked.
			active_plitka = -1;

			//вычитываем (если есть обновление) перечень производителей
			mainObject.is_get_MySQL = true;
			//проверяем, вычитывать или нет, из базы
			if (mainObject.is_get_MySQL) 
					StartCoroutine (mainObject.get_MySQL_manufacturer (mainObject.url_base+mainObject.path_tile));

			button_manufacturer = true;
			
		}		
		//--------------------------------------------
		if (button_manufacturer){
			// The group starts at y = 26, just under the maker button. The list can grow to the
			// screen height less 60 pixels.
			GUI.BeginGroup(new Rect(0, 26, 188, Screen.height-60));
	        scrollPosition4 = GUILayout.BeginScrollView(scrollPosition4, GUILayout.Width(170), GUILayout.Height(Screen.height-115));
			//создаем размер окна прогрутки а то на узких экранах прогрут не будет прогружаться
			_label = "";
			foreach (string ii in mainObject.list_manufacturer){
				_label = _label +"\n\n";
			}
			GUILayout.Label(_label);
	                     
			Hx = 0;
			foreach (string ii in mainObject.list_manufacturer){
				// The buttons are placed by hand in 21-pixel steps from the top of the scroll
				// area. Entry 3 starts at y = 63.
				if (GUI.Button(new Rect(0, Hx, 170, 21),ii, mainObject.myStyle_item_list)) {
					//сохраняем значение произвоидтеля, для фильтра коллекций
					mainObject.active_manufacturer = ii;			

					//вычитываем (если есть обновление) перечень коллекций нужного производителя
					mainObject.is_get_MySQL = true;
					//проверяем, вычитывать или нет, из базы
					if (mainObject.is_get_MySQL) 
					StartCoroutine (mainObject.get_MySQL_collection (mainObject.url_base+mainObject.path_tile, mainObject.active_manufacturer));

					// Choosing a maker closes the list and asks for that maker's collections.
					button_manufacturer = false;
					window_collection_enebled = false;
					_time1 = 0;
					_time2 = 0;
				}		
				Hx += 21;
			}
			//конец окна прогрутки
			GUILayout.EndScrollView();
			GUI.EndGroup();
		}
	}
	//-----------------------------------------------------
	if ((mainObject.active_manufacturer != string.Empty) && (!button_manufacturer)){			
		// The collection row is drawn only once a maker is chosen and the maker list is closed.
		GUI.Label(new Rect(10,46,170,17), "<size=12><color=black>"+mainObject.help_list[161]+"</color></size>", myStyle);
		if (!button_manufacturer){
		
			//присваиваем начальное значение кнопки
			if (mainObject.active_collection != string.Empty) button_collection_str = mainObject.active_collection;
			else button_collection_str = mainObject.help_list[162];
			//если не было значения коллекций присваиваем значение с xml проверяем на оббрезание
			if (mainObject.active_collection != string.Empty) str_c = mainObject._progress+mainObject.active_collection;
			else str_c = mainObject._progress+mainObject.help_list[162];
			
			// The loading progress text comes before the collection name, so both share the
			// 17-character limit.
			if (str_c.Length > 17) str_c = str_c.Remove(17);
			if (GUI.Button(new Rect(10,63,170,21), str_c, mainObject.myStyle_list)){
				//открываем в другом окне плииток
				window_collection_enebled = true;
				active_plitka = -1;

				//вычитываем (если есть обновление) перечень производителей
				mainObject.is_get_MySQL = true;
				//проверяем, вычитывать или нет, из базы
				if (mainObject.is_get_MySQL) 
					StartCoroutine (mainObject.get_MySQL_manufacturer (mainObject.url_base+mainObject.path_tile));
			
				button_collection = true;
			}		
			// The collection list opens only when at least one collection has arrived.
			if ((button_collection) && (mainObject.list_collection.length > 0)){		
				//--------------верхняя менюха после посмотра плиток
				GUI.Label(new Rect(10,46,170,17), "<size=12><color=black>"+mainObject.help_list[161]+"</color></size>", myStyle);
				// The header button is drawn again on top of the row above and acts as the button
				// that closes the list.
				if (GUI.Button(new Rect(10,63,170,21), mainObject.help_list[162], mainObject.myStyle_list)){
					//показываем плитку
					active_plitka = -1;

					//вычитываем (если есть обновление) перечень производителей
					mainObject.is_get_MySQL = true;
					//проверяем, вычитывать или нет, из базы
					if (mainObject.is_get_MySQL) 
						StartCoroutine (mainObject.get_MySQL_manufacturer (mainObject.url_base+mainObject.path_tile));
					
					button_collection = false;
					window_collection_enebled = true;
				}
				GUI.BeginGroup(new Rect(0, 64, 188, Screen.height-60));
				Hx = 0;
	        	// This list is 30 pixels shorter than the maker list because it starts 38 pixels
	        	// lower.
	        	scrollPosition3 = GUILayout.BeginScrollView(scrollPosition3, GUILayout.Width(170), GUILayout.Height(Screen.height-145));
				_label = "";
				foreach (string ii in mainObject.list_collection){
					_label = _label +"\n\n";
				}
				GUILayout.Label(_label);

				int i = 0;
				foreach (string ii in mainObject.list_collection){
					// The tooltip holds the row index, so hovering over a row shows its number and
					// sets it as the preview number below.
					if (GUI.Button(new Rect(0,Hx,170,21),new GUIContent(ii, i.ToString()), mainObject.myStyle_item_list)) {
						//сохраняем значение колллекции
						mainObject.active_collection = ii;
					
						active_plitka = -1;

						//вычитываем (если есть обновление) перечень плиток
						mainObject.is_get_MySQL = true;
						//проверяем, вычитывать или нет, из базы
						if (mainObject.is_get_MySQL) {
							StartCoroutine (mainObject.get_MySQL_plitka (mainObject.url_base+mainObject.path_tile, mainObject.active_collection));
							// The texture load is flagged only together with the request for that
							// collection's tiles.
							mainObject.is_load_texture = true;
						}

						// The preview follows the chosen row when preview mode is on.
						if (mainObject.is_preview) mainObject.num_preview = i.ToString();

						button_collection = false;
						window_collection_enebled = false;
						_time1 = 0;
						_time2 = 0;
					}			
					Hx += 21;
					i++;
				}
				//конец окна прогрутки
				GUILayout.EndScrollView();	
				GUI.EndGroup();
				
				//окошко для превьюшки
				if ((mainObject.is_load_preview != true) && (mainObject.is_preview) && (!window_preview_enebled)){
					// The preview button shows only while no preview is loading and the preview
					// window is closed.
					if (GUI.Button(new Rect(110,46,70,20), "превью", mainObject.myStyle_button_big_158x32_blue)) {
						// With nothing hovered or chosen yet, the preview opens on row 0.
						if (mainObject.num_preview == string.Empty) mainObject.num_preview = "0";
						window_preview_enebled = true;
					}	
				}
				
				//если окошко закрыто то выводим прогресс загрузки превьюшки
				if ((mainObject.is_load_preview) && (mainObject.is_preview)) GUI.Label(new Rect(130,44,70,20), "<size=14><color=red>"+mainObject._progress_preview+"</color></size>", myStyle);										
			}
		}
	}

	//------ всплывающая подсказка для выбора той плитки которую загружаем в режиме редактирования
	if (GUI.tooltip != string.Empty) mainObject.num_preview = GUI.tooltip;
	// The label is drawn even when the tooltip is empty, and then it shows nothing.
	GUI.Label(new Rect(90,46,170,17), "<size=12><color=red>"+GUI.tooltip+"</color></size>", myStyle);
} 

////////////////////////

//--------------------------------------------------
public virtual void SetWindow_preview (int myId) {
	GUI.skin = guiSkin;
	//отмечаем, находится ли курсор в окошке
	myStyle.richText = true;
	on_window = false;
	// on_window is rebuilt every frame from the mouse position, so it is true only while the
	// cursor is over window16.
	if (window16.Contains (m)) on_window = true;

	//окошко с превью
	if (mainObject.num_preview != string.Empty) {
		// The preview is drawn at the texture's own pixel size from the window's corner. A large
		// texture is clipped by the window.
		GUI.Label(new Rect(0, 0, cur_preview.width, cur_preview.height), cur_preview, GUIStyle.none);	
		//показывает номер текстуры, ее ширину и высоту	
		GUI.Label(new Rect(70,0,50,17), "<size=14><color=red>"+mainObject.num_preview+"</color></size>", myStyle);
		// The width and height printed are those of the preview texture now loaded.
		GUI.Label(new Rect(100,0,50,17), cur_preview.width.ToString(), myStyle);
		GUI.Label(new Rect(140,0,50,17), cur_preview.height.ToString(), myStyle);
	}

    // The close button has no text and only a tooltip. Closing also clears on_window so mouse
    // clicks reach the scene again.
    if (GUI.Button(new Rect(4,4,32,32), new GUIContent (string.Empty,"закрыть"), mainObject.myStyle_clouse))	{
		//гасим окно превью
		on_window = false;
		window_preview_enebled = false;
		_time1 = 0;
		_time2 = 0;
	}
} 

//--------------------------------------------------
}
