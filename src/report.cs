using UnityEngine;
using UnityScript.Lang;
using System.Collections;



[System.Serializable]
public partial class report : MonoBehaviour
{
	//объект Main в корневой папке
	private global_sc mainObject;
	
	//ссылка на _3D
	public _3D _3D;
	
	//ссылка на pp
	public pp _pp;
	
	//ссылка на объект room (стены, полы, сора, плитки)
	public GameObject room;
	
	//ссылка на core_libaray
	public  _core _core;
	
	//ссылка на источник освещения
	public GameObject _ReflectionProbe;
	
	//ссылка на источник освещения цвета помещения
	public GameObject _Light;
	
	//ссылка на компонент света
	public Light d_Light;
	
	
	//общая площадь стен
	public float S_walls = 0;
	
	//общая площадь пола
	public float S_floor = 0;
	
	//общая площадь дверей
	public float S_doors = 0;
	
	//общая площадь окон
	public float S_windows = 0;
	
	//общая площадь короба
	public float S_wall_korob = 0;
	
	//общая площадь плиток
	public float S_plitks = 0;
	
	//средний расход раствора
	public float R_grout = 0;
	
	//средний расход клея
	public float R_klej = 0;
	
	//список дверей и окон данного помещения (для уничтожения при расчете)
	public Array list_Doors_Windows = new Array();
	
	//список плиток и контуров зоны
	public Array new_list_zone = new Array();	
	
	//текущий массив
	public Array rect = new Array();
	
	//длите сметы
	public string smeta_fileName;
	
	//разрешение превью
	public Rect _rect;
	
	//список коробов
	public Array list_korob = new Array();
	
	//количество участков коробов
	public int num_korob = 0;
	
	//массив для вывода в CSV
	public Array text = new Array();
	
	//строка в Base64
	public string str_base64 = string.Empty;
	
	//сохранить полную смету
	public bool is_SaveFullSmetaWWW = false;
	
	//активная стена
	public GameObject act_Wall;
	
	//активный короб
	public GameObject act_Korob;
			
	//Use this for initialization
	public virtual void Start () 
	{
		GameObject mainObj = GameObject.Find("Camera");
		mainObject = (global_sc)GameObject.Find("Main").GetComponent("global_sc");
		_3D = (_3D)GameObject.Find("Camera").GetComponent("_3D");
		_pp = (pp)GameObject.Find("Camera").GetComponent("pp");
		_core = (_core)GameObject.Find("Camera").GetComponent("_core");
		room = GameObject.Find("room");
		// The scene's light and reflection probe (set in the editor before).
		_Light = GameObject.Find("Directional Light");
		d_Light = _Light.GetComponent<Light>();
		_ReflectionProbe = new GameObject("ReflectionProbe");
	}
	
	//определение номера типа плиток в сметном списке по его мешу
	public virtual int number_texture(Texture _texture)
	{
		int count = mainObject.list_texture.length;
		int i = 0;
		Texture texturePlit;
		
		for(i = 0; i < count; i++)
		{
			texturePlit = (Texture)mainObject.list_texture[i];
			
			// Textures are matched by name, not by reference, so two texture assets that share a
			// name fall into one estimate row.
			if(texturePlit.name == _texture.name)
			{
				return i;
			}
		}
		
		// A return of -1 means the texture is not yet in list_texture, and the caller then appends
		// a new row.
		return -1;
	}
	
	//определение количества пачек плиток исходя из текстуры, площади фактического расхода, и запаса в %
	public virtual float need_count(string str_texture, float S_fact)
	{
		float value;
		
		
		//получаем строку с характеристиками плитки
		Array tmp = new Array();
		// The texture name is split on "*". Field 1 is read as the size along X and field 2 as the
		// size along Y, so a name must hold at least three fields and both must parse as floats,
		// or float.Parse throws.
		tmp = _pp.toArray(str_texture, "*");
		
		//определяем размер плитки вдоль оси X (height)
		object dummy1 = tmp[1];
		if(!(dummy1 is string)) dummy1 = System.Convert.ToString(dummy1);
		// Field 1 is turned into a string first, so the element can be of any type whose string
		// form parses.
		float height = float.Parse(((string)dummy1), System.Globalization.CultureInfo.InvariantCulture);
		
		//определяем размер плитки вдоль оси Y (weight)
		object dummy2 = tmp[2];
		if(!(dummy2 is string)) dummy2 = System.Convert.ToString(dummy2);
		float weight = float.Parse(((string)dummy2), System.Globalization.CultureInfo.InvariantCulture);
		
		
		//получаем площадь плитки
		float S_plitki = height * weight;
		
		// The ratio is the fact area as a percentage of one tile's area, compared against
		// thresholds held on _3D. Example: a 0.3 x 0.3 tile has area 0.09, so a fact area of 0.045
		// gives 50. The result is a step value of 0, 0.25, 0.5, 0.75 or 1, added per tile to the
		// pack tally.
		if(!(((S_fact / S_plitki) * 100) > _3D._0))
		{
			value = 0.0f;
		}
		else
		{
			if(!(((S_fact / S_plitki) * 100) > _3D._25))
			{
				value = 0.25f;
			}
			else
			{
				if(!(((S_fact / S_plitki) * 100) > _3D._50))
				{
					value = 0.5f;
				}
				else if(!(((S_fact / S_plitki) * 100) > _3D._75))
				{
					value = 0.75f;
				}
				else
				{
					value = 1f;
				}
			}
		}
		
		return value;
	}
	
	
	//рассчитать смету и показать результат
	public virtual void create_smeta()
	{
		
		
		GameObject room = GameObject.Find("room");
		GameObject[] walls;
		int countWallsRoom = room.transform.childCount;
		
		
		//обнуляем перед расчетом значения общих площадей
		S_walls = 0;
		S_floor = 0;
		S_doors = 0;
		S_windows = 0;
		S_wall_korob = 0;
		S_plitks = 0;
		
		// list_texture and smeta are cleared together and only ever pushed in pairs, so index i in
		// one list stays matched to index i in the other.
		mainObject.list_texture.Clear();
		mainObject.smeta.Clear();
		
		
		
		
		//перебираем все дочерние объекты комнаты
		foreach(Transform forWalls_pols in mainObject.active_wall_room)
		{
			//проверяем, является ли объект по имени стеной или полом
			if(forWalls_pols.gameObject.name == "_wall" || forWalls_pols.gameObject.name == "pol")
			{
				GameObject wall_pol = forWalls_pols.gameObject;
				
				//определяем масштаб данной стены/пола
				float scaleWall_pol = wall_pol.transform.localScale.x * wall_pol.transform.localScale.y;
				
				//обнуляем перед расчетом список дверей и окон в данном помещении
				list_Doors_Windows.Clear();
				
				//прибавляем площадь к общей сумме стен, если в цикле обрабатывается стена
				if(forWalls_pols.gameObject.name == "_wall") S_walls += scaleWall_pol;
				
				//конечная площадь пола = область плоскости пола * область уменьшениия масштаба плоскости
				else if(forWalls_pols.gameObject.name == "pol") S_floor = AreaOfMesh(wall_pol) * scaleWall_pol;
				
				
								
				
				//количество дочерних элементов в данной стене/полу
				int dochCountWall = wall_pol.transform.childCount;
				
				//перебор всех дочерних объектов в данной стене
				for(int j = 0; j < dochCountWall; j++)
				{
					//дочерний объект стены
					GameObject dochObjectInWall = wall_pol.transform.GetChild(j).gameObject;
					
					//если это дверь
					if(dochObjectInWall.name == "door")
					{
						//вычисляем с учетом масштаба
						S_doors += dochObjectInWall.transform.localScale.x * dochObjectInWall.transform.localScale.y * scaleWall_pol;
						
						//если родительское звено в иерархии - сразу "room", значит объект не принадлежит зоне и его нужно "разрушить" для дальнейнего расчета
						if(forWalls_pols.parent.gameObject.name == "room") list_Doors_Windows.Push(dochObjectInWall);
					}
					
					//если это окно
					if(dochObjectInWall.name == "_window")
					{
						S_windows += dochObjectInWall.transform.localScale.x * dochObjectInWall.transform.localScale.y * scaleWall_pol;
						
						//если родительское звено в иерархии - сразу "room", значит объект не принадлежит зоне и его нужно "разрушить" для дальнейнего расчета
						if(forWalls_pols.parent.gameObject.name == "room") list_Doors_Windows.Push(dochObjectInWall);
					}
					
					
					//если это короб
					if(dochObjectInWall.name == "wall_korob_dubl")
					{
						//дочерний объект для короба
						Transform korob = dochObjectInWall.transform.GetChild(0);
						
						// The box area is the mesh area times the X and Y scales of the box child,
						// of its holder and of the wall.
						S_wall_korob += (AreaOfMesh(korob.gameObject) * korob.localScale.x * dochObjectInWall.transform.localScale.x * korob.localScale.y * dochObjectInWall.transform.localScale.y) * wall_pol.transform.localScale.x * wall_pol.transform.localScale.y;

						//если родительское звено в иерархии - сразу "room", значит объект не принадлежит зоне и его нужно "разрушить" для дальнейнего расчета
						if(forWalls_pols.parent.gameObject.name == "room")
						{
							//переносим объект в зону _wall, чтобы дальше он отобразился в массиве
							korob.parent = wall_pol.transform;
							list_Doors_Windows.Push(korob.gameObject);
						}
					
					}
				}
				
				
				
				// This second pass over the children runs only after the first pass has filled
				// list_Doors_Windows, because AreaNoZone subtracts every entry in that list from
				// each tile.
				for(int j = 0; j < dochCountWall; j++)
				{
					//дочерний объект стены
					GameObject dochObjectInWall = wall_pol.transform.GetChild(j).gameObject;
					
					//если дочерний объект - это плитка
					if(dochObjectInWall.name == "plitka(Clone)")
					{
						//получаем текстуру плитки
						Texture plitkaTexture = dochObjectInWall.GetComponent<Renderer>().material.mainTexture;
						
						//создаем объект для записи площади с учетом зоны
						float S_final =  0f;
						Vector3 scalePlitka = dochObjectInWall.transform.localScale;
						
						// A tile's area has its cut-outs taken away, and the result can be as low
						// as 0 when an opening covers the whole tile.
						S_final = AreaNoZone(dochObjectInWall);
						
						S_plitks += S_final; 
						
						
						//определяем есть ли в массиве данный текутра
						int num_t = number_texture(plitkaTexture);
						
						//если такая текстура уже есть
						if(num_t != -1)
						{
							
							float val = (float)mainObject.smeta[num_t];
							mainObject.smeta[num_t] = (float)(val + need_count(plitkaTexture.name, S_final)); 
							
						}
						//если такой текстуры еще нет
						else
						{
							mainObject.list_texture.Push(plitkaTexture);
							mainObject.smeta.Push((float)(need_count(plitkaTexture.name, S_final)));
						}
					}
					
					//если дочерний объект - это зона
					if(dochObjectInWall.name == "_zone")
					{
						//определяем количество элементов в данной зоне
						int countDochInZone = dochObjectInWall.transform.childCount;
						
						//определяем масштаб родительского объекта для зоны (стены, пола и т.д.)
						float scaleParentZone = dochObjectInWall.transform.localScale.x * dochObjectInWall.transform.localScale.y;
						
						for(int w = 0; w < countDochInZone; w++)
						{
							//дочерний объект в зоне
							GameObject dochObjectInZone = dochObjectInWall.transform.GetChild(w).gameObject;
							
							if(dochObjectInZone.name == "plitka(Clone)")
							{
								//получаем текстуру плитки
								Texture plitkaTexture = dochObjectInZone.GetComponent<Renderer>().material.mainTexture;
								
								//создаем объект для записи площади с учетом зоны
								float S_final =  0f;
								Vector3 scalePlitka = dochObjectInZone.transform.localScale;
								
								S_final = AreaNoZone(dochObjectInZone);
								
								S_plitks += S_final;
								
								
								//определяем есть ли в массиве данный текутра
								int num_t = number_texture(plitkaTexture);
								
								//если такая текстура уже есть
								if(num_t != -1)
								{
									// Convert.ToSingle is used here in place of the unboxing cast
									// above, so a stored value of another numeric type still
									// reads.
									float val = System.Convert.ToSingle(mainObject.smeta[num_t]);
									mainObject.smeta[num_t] = (float)(val + need_count(plitkaTexture.name, S_final));
								}
								//если такой текстуры еще нет
								else
								{
									mainObject.list_texture.Push(plitkaTexture);
									mainObject.smeta.Push((float)(need_count(plitkaTexture.name, S_final)));
								}
								
							}
						}
					}
				}
			
				
				
				
				
				//перебор списка дверей и окон внутри данной стены/пола
				foreach(GameObject dochObject in list_Doors_Windows)
				{
					//если объект не дверь и не окно (короб), то уничтожаем его
					if(dochObject.name != "door" && dochObject.name != "_window")
					{
						// Destroy is deferred to the end of the frame, so the box stays a child of
						// the wall for the rest of this frame.
						GameObject.Destroy(dochObject);
					}
				}
				
				//обнуляем перед расчетом список дверей и окон в данном помещении
				list_Doors_Windows.Clear();
			}
		}
		
		Debug.Log("S_walls="+S_walls);
		Debug.Log("S_floor="+S_floor);
		Debug.Log("S_doors="+S_doors);
		Debug.Log("S_windows="+S_windows);
		Debug.Log("S_wall_korob="+S_wall_korob);
		Debug.Log("S_plitks="+S_plitks);
		
		
		//создаем очень очччень примерную смету
		
		//S_walls || S_floor || S_plitks комбинируем эти примерные проценты
		
		R_klej = ((S_walls + S_floor) - ((S_walls + S_floor) - S_plitks)) * 5; // шов вычитается
		
		R_grout = ((S_walls + S_floor) - ((S_walls + S_floor) - S_plitks)) * mainObject.SHOV * 0.300f; // шов
	}
	
	
	/// <summary>
	/// This is the same calculation as create_smeta, step for step, including the destruction of
	/// boxes.
	/// </summary>
	public virtual void create_smeta_short()
	{
		
		
		GameObject room = GameObject.Find("room");
		GameObject[] walls;
		int countWallsRoom = room.transform.childCount;
		
		
		//обнуляем перед расчетом значения общих площадей
		S_walls = 0;
		S_floor = 0;
		S_doors = 0;
		S_windows = 0;
		S_wall_korob = 0;
		S_plitks = 0;
		
		mainObject.list_texture.Clear();
		mainObject.smeta.Clear();
		
		
		
		
		//перебираем все дочерние объекты комнаты
		foreach(Transform forWalls_pols in mainObject.active_wall_room)
		{
			//проверяем, является ли объект по имени стеной или полом
			if(forWalls_pols.gameObject.name == "_wall" || forWalls_pols.gameObject.name == "pol")
			{
				GameObject wall_pol = forWalls_pols.gameObject;
				
				//определяем масштаб данной стены/пола
				float scaleWall_pol = wall_pol.transform.localScale.x * wall_pol.transform.localScale.y;
				
				//обнуляем перед расчетом список дверей и окон в данном помещении
				list_Doors_Windows.Clear();
				
				//прибавляем площадь к общей сумме стен, если в цикле обрабатывается стена
				if(forWalls_pols.gameObject.name == "_wall") S_walls += scaleWall_pol;
				
				//конечная площадь пола = область плоскости пола * область уменьшениия масштаба плоскости
				else if(forWalls_pols.gameObject.name == "pol") S_floor = AreaOfMesh(wall_pol) * scaleWall_pol;
				
				
								
				
				//количество дочерних элементов в данной стене/полу
				int dochCountWall = wall_pol.transform.childCount;
				
				//перебор всех дочерних объектов в данной стене
				for(int j = 0; j < dochCountWall; j++)
				{
					//дочерний объект стены
					GameObject dochObjectInWall = wall_pol.transform.GetChild(j).gameObject;
					
					//если это дверь
					if(dochObjectInWall.name == "door")
					{
						//вычисляем с учетом масштаба
						S_doors += dochObjectInWall.transform.localScale.x * dochObjectInWall.transform.localScale.y * scaleWall_pol;
						
						//если родительское звено в иерархии - сразу "room", значит объект не принадлежит зоне и его нужно "разрушить" для дальнейнего расчета
						if(forWalls_pols.parent.gameObject.name == "room") list_Doors_Windows.Push(dochObjectInWall);
					}
					
					//если это окно
					if(dochObjectInWall.name == "_window")
					{
						S_windows += dochObjectInWall.transform.localScale.x * dochObjectInWall.transform.localScale.y * scaleWall_pol;
						
						//если родительское звено в иерархии - сразу "room", значит объект не принадлежит зоне и его нужно "разрушить" для дальнейнего расчета
						if(forWalls_pols.parent.gameObject.name == "room") list_Doors_Windows.Push(dochObjectInWall);
					}
					
					
					//если это короб
					if(dochObjectInWall.name == "wall_korob_dubl")
					{
						//дочерний объект для короба
						Transform korob = dochObjectInWall.transform.GetChild(0);
						
						S_wall_korob += (AreaOfMesh(korob.gameObject) * korob.localScale.x * dochObjectInWall.transform.localScale.x * korob.localScale.y * dochObjectInWall.transform.localScale.y) * wall_pol.transform.localScale.x * wall_pol.transform.localScale.y;

						//если родительское звено в иерархии - сразу "room", значит объект не принадлежит зоне и его нужно "разрушить" для дальнейнего расчета
						if(forWalls_pols.parent.gameObject.name == "room")
						{
							//переносим объект в зону _wall, чтобы дальше он отобразился в массиве
							korob.parent = wall_pol.transform;
							list_Doors_Windows.Push(korob.gameObject);
						}
					
					}
				}
				
				
				
				for(int j = 0; j < dochCountWall; j++)
				{
					//дочерний объект стены
					GameObject dochObjectInWall = wall_pol.transform.GetChild(j).gameObject;
					
					//если дочерний объект - это плитка
					if(dochObjectInWall.name == "plitka(Clone)")
					{
						//получаем текстуру плитки
						Texture plitkaTexture = dochObjectInWall.GetComponent<Renderer>().material.mainTexture;
						
						//создаем объект для записи площади с учетом зоны
						float S_final =  0f;
						Vector3 scalePlitka = dochObjectInWall.transform.localScale;
						
						S_final = AreaNoZone(dochObjectInWall);
						
						S_plitks += S_final; 
						
						
						//определяем есть ли в массиве данный текутра
						int num_t = number_texture(plitkaTexture);
						
						//если такая текстура уже есть
						if(num_t != -1)
						{
							
							float val = (float)mainObject.smeta[num_t];
							mainObject.smeta[num_t] = (float)(val + need_count(plitkaTexture.name, S_final)); 
							
						}
						//если такой текстуры еще нет
						else
						{
							mainObject.list_texture.Push(plitkaTexture);
							mainObject.smeta.Push((float)(need_count(plitkaTexture.name, S_final)));
						}
					}
					
					//если дочерний объект - это зона
					if(dochObjectInWall.name == "_zone")
					{
						//определяем количество элементов в данной зоне
						int countDochInZone = dochObjectInWall.transform.childCount;
						
						//определяем масштаб родительского объекта для зоны (стены, пола и т.д.)
						float scaleParentZone = dochObjectInWall.transform.localScale.x * dochObjectInWall.transform.localScale.y;
						
						for(int w = 0; w < countDochInZone; w++)
						{
							//дочерний объект в зоне
							GameObject dochObjectInZone = dochObjectInWall.transform.GetChild(w).gameObject;
							
							if(dochObjectInZone.name == "plitka(Clone)")
							{
								//получаем текстуру плитки
								Texture plitkaTexture = dochObjectInZone.GetComponent<Renderer>().material.mainTexture;
								
								//создаем объект для записи площади с учетом зоны
								float S_final =  0f;
								Vector3 scalePlitka = dochObjectInZone.transform.localScale;
								
								S_final = AreaNoZone(dochObjectInZone);
								
								S_plitks += S_final;
								
								
								//определяем есть ли в массиве данный текутра
								int num_t = number_texture(plitkaTexture);
								
								//если такая текстура уже есть
								if(num_t != -1)
								{
									float val = System.Convert.ToSingle(mainObject.smeta[num_t]);
									mainObject.smeta[num_t] = (float)(val + need_count(plitkaTexture.name, S_final));
								}
								//если такой текстуры еще нет
								else
								{
									mainObject.list_texture.Push(plitkaTexture);
									mainObject.smeta.Push((float)(need_count(plitkaTexture.name, S_final)));
								}
								
							}
						}
					}
				}
				
				//перебор списка дверей и окон внутри данной стены/пола
				foreach(GameObject dochObject in list_Doors_Windows)
				{
					//если объект не дверь и не окно (короб), то уничтожаем его
					if(dochObject.name != "door" && dochObject.name != "_window")
					{
						GameObject.Destroy(dochObject);
					}
				}
				
				//обнуляем перед расчетом список дверей и окон в данном помещении
				list_Doors_Windows.Clear();
			}
		}
		
		Debug.Log("S_walls="+S_walls);
		Debug.Log("S_floor="+S_floor);
		Debug.Log("S_doors="+S_doors);
		Debug.Log("S_windows="+S_windows);
		Debug.Log("S_wall_korob="+S_wall_korob);
		Debug.Log("S_plitks="+S_plitks);
		
		
		//создаем очень очччень примерную смету
		
		//S_walls || S_floor || S_plitks комбинируем эти примерные проценты
		
		R_klej = ((S_walls + S_floor) - ((S_walls + S_floor) - S_plitks)) * 5; // шов вычитается
		
		R_grout = ((S_walls + S_floor) - ((S_walls + S_floor) - S_plitks)) * mainObject.SHOV * 0.300f; // шов
	}
	
	
	//изменить шов на указанное значение
	public virtual void change_shov(float val)
	{
		
		GameObject room = GameObject.Find("room");
		int countWallsRoom = room.transform.childCount;
		Vector2 changeScale = new Vector2();
		//перебираем все дочерние объекты комнаты
		foreach(Transform forWalls_pols in mainObject.active_wall_room)
		{
			//проверяем, является ли объект по имени стеной или полом
			if(forWalls_pols.gameObject.name == "_wall" || forWalls_pols.gameObject.name == "pol")
			{
				GameObject wall_pol = forWalls_pols.gameObject;
				
				
				//вычисляем исходя из масштаба родительского объекта
				changeScale.x = (val / wall_pol.transform.localScale.x);
				changeScale.y =	(val / wall_pol.transform.localScale.y);
				
				//количество дочерних элементов в данной стене/полу
				int dochCountWall = wall_pol.transform.childCount;
				
				//перебор всех дочерних объектов в данной стене
				for(int j = 0; j < dochCountWall; j++)
				{
					//дочерний объект стены
					GameObject dochObjectInWall = wall_pol.transform.GetChild(j).gameObject;
					
					//если это плитка
					if(dochObjectInWall.name == "plitka(Clone)")
					{
						//вычисляем новый масштаб с учетом шва
						Vector3 newScale = dochObjectInWall.transform.localScale;
						// The scale is written back after X and read again before Y is changed,
						// because localScale returns a copy.
						newScale.x = newScale.x + changeScale.x;
						dochObjectInWall.transform.localScale = newScale;
						newScale = dochObjectInWall.transform.localScale;
						newScale.y = newScale.y + changeScale.y;
						dochObjectInWall.transform.localScale = newScale;
						
					}
					
					//если это зона
					if(dochObjectInWall.name == "_zone")
					{
						int countDoch = dochObjectInWall.transform.childCount;
						for(int j2 = 0; j2 < countDoch; j2++)
						{
							//дочерний объект стены
							GameObject dochObject = dochObjectInWall.transform.GetChild(j2).gameObject;
							
							//если это плитка
							if(dochObject.name == "plitka(Clone)")
							{
								//вычисляем новый масштаб с учетом шва
								Vector3 newScale = dochObject.transform.localScale;
								newScale.x = newScale.x + changeScale.x;
								dochObject.transform.localScale = newScale;
								newScale = dochObject.transform.localScale;
								newScale.y = newScale.y + changeScale.y;
								dochObject.transform.localScale = newScale;
							}
						}
					}
				}
			}
		}
	}
	
	//возвращает площадь плитки,без учета всего остального ('_zone', 'door' и т.д.), с учетом масштаба родителя
	public virtual float AreaNoZone(GameObject _item)
	{
		float S_all = 0;
		float S_minus =  0;
		float S_tmp = 0;	
		
		Array list = new Array();
		Vector2 tmp_pointV2 = new Vector2();
		Vector2 _rotate = new Vector2();
		int num_rotate = 0;
		int count = 0;
		GameObject _zone; //объект _zone, если текущий объект - плитка
		
		
		
		
		
		//если плитка находится в стене, то определяем масштаб стены
		if(_item.transform.parent.gameObject.name == "_wall" || _item.transform.parent.gameObject.name == "pol") S_all = _item.transform.parent.gameObject.transform.localScale.x * _item.transform.parent.gameObject.transform.localScale.y;
		//если плитка находится в зоне - _zone, то определяем масштаб сначала зоны, затем стенки
		else if(_item.transform.parent.gameObject.name == "_zone")
		{
			_zone = _item.transform.parent.gameObject;
			S_all = _zone.transform.parent.gameObject.transform.localScale.x * _zone.transform.parent.gameObject.transform.localScale.y;
		}
		
		
		//определяем площадь текущей плитки с учетом масштаба
		S_tmp = AreaOfMesh(_item);
		// The tile's own scale is applied to its mesh area before the parent's scale.
		S_tmp *= _item.transform.localScale.x * _item.transform.localScale.y;
		
		//если плитки в стене или на полу
		if(_item.transform.parent.gameObject.name == "_wall" || _item.transform.parent.gameObject.name == "pol") S_tmp *= S_all;
		
		//если плитки в зоне, то масштаб уже не увеличивается, тк это компонент зоны
		else if(_item.transform.parent.gameObject.name == "_zone")
		{
			
		}
		
		
				
		
		
		
		
		//массив координат, занимаемый плиткой	
		_pp.list_rezult = RectOfMesh(_item);
		
		
		//порядок выстраивания вершин для корректного создания полигона
		list = _pp.graham();
		
		//массив вершин плитки
		Vector2[] plitkaPoly = new Vector2[((int)_pp.list_rezult.length + 1)];
		
		//составление полигона плитки
		for(count = 0; count < list.length; count++)
		{
			//координаты вершин, занимаемые плиткой
			Vector2 forTmp = (Vector2)_pp.list_rezult[(int)list[count]];
			plitkaPoly[count] =	new Vector2(forTmp.x, forTmp.y);
		}
			
		//замыкаем полигон первой вершиной
		plitkaPoly[count] =	plitkaPoly[0];
		
		
		//для всех исключенных участков из текущей плитки
		foreach(GameObject doc_item in list_Doors_Windows)
		{
			_pp.list_rezult = RectOfMesh(doc_item);
			
			//порядок выстраивания вершин для корректного создания полигона
			list = _pp.graham();
			
			//массив вершин плитки
			Vector2[] itemPoly = new Vector2[((int)_pp.list_rezult.length + 1)];
			
			//составление полигона плитки
			for(count = 0; count < list.length; count++)
			{
				//координаты вершин, занимаемые плиткой
				Vector2 forTmp = (Vector2)_pp.list_rezult[(int)list[count]];
				itemPoly[count] =	new Vector2(forTmp.x, forTmp.y);			
			}
				
			//замыкаем полигон первой вершиной
			itemPoly[count] =	itemPoly[0];
			
			
			//при результате -1 участок не учитывается
			num_rotate = _pp.pos_PolyInPoly(plitkaPoly, itemPoly);
			// pos_PolyInPoly returns -1 when the opening is not counted and 1 when the tile is
			// treated as fully covered. Any other value means the shapes overlap in part.
			if(num_rotate == -1) continue;
			
			//при результате 1 площадь плитки становится равна 0
			else if(num_rotate == 1)
			{
				// Taking S_tmp away from itself sets it to 0. Later openings can then still
				// subtract more and push the result below 0.
				S_minus = S_tmp;
				S_tmp -= S_minus;
			}
			else 
			{
				//создаем массив из точек пересечений полигонов
				Array arr = new Array();
				arr = _pp.intersectionPoly(plitkaPoly, itemPoly);
				
				Vector2[] myArr = new Vector2[arr.length];
				
				for(int j = 0; j < arr.length; j++)
				{
					Vector2 val = (Vector2)arr[j];
					myArr[j] = new Vector2(val.x, val.y);
				}
				
				// The overlap polygon comes from intersectionPoly and is measured in the wall's
				// local units, so it is scaled by the wall's area.
				S_minus = AreaOfRect(myArr);
				
				S_minus *= S_all;
				
				S_tmp -= S_minus;
				
			}
		}
		
		return S_tmp;
	}
	
	//проверка на вхождение точки в полигон состаленный массивом
	public virtual bool is_memberV2(Vector2 point)
	{
		// The check is exact float equality, so points that differ by a rounding error are both
		// kept.
		foreach(Vector2 item in rect)
		{
			if(point == item) return true;
		}
		
		return false;
	}
	
	//возвращает список x,y координат меша
	public virtual Array RectOfMesh(GameObject _item)
	{
		Vector3 p1 = new Vector3();
		Vector3 p2 = new Vector3();
		Vector3 p3 = new Vector3();
		Vector2 prt = new Vector2();
		
		// rect is a shared field. It is cleared and refilled on every call, and the returned
		// reference is that same array.
		rect.Clear();
		
		Mesh mf = null;
		
		// The item must have a MeshFilter, or the cast result is null and reading .mesh throws.
		mf = ((MeshFilter)_item.GetComponent(typeof(MeshFilter))).mesh;
		Vector3[] vertices = mf.vertices;
		int[] triangs = mf.triangles;
		
		// The z of the first triangle's first vertex is the reference plane. Only triangles with
		// all three vertices at exactly that z are kept.
		p1 = vertices[triangs[0]];
		
		//устанавливаем значение z первого полигона + перёд поворотом
		float z_first = p1.z;
		
		
		for (int i = 0; i < mf.triangles.Length; i += 3)
		{
			p1 = vertices[triangs[i + 0]];
			
			//придаем масштаб
			//если это плитка - то плитка берет масштаб родителя, который может быть зоной - _zone, которая в свою очередь так же маштабирована
			if(_item.transform.parent.gameObject.name == "_zone")
			{
				// For a tile in a zone, its scale is divided by the wall's scale, so the points
				// come out in the same units as the wall's other children.
				p1.x = p1.x * (_item.transform.localScale.x / _item.transform.parent.gameObject.transform.parent.gameObject.transform.localScale.x);
				p1.y = p1.y * (_item.transform.localScale.y / _item.transform.parent.gameObject.transform.parent.gameObject.transform.localScale.y);
			}
			
			//если это вертикальная или горизонтальная поверхность
			else
			{
				p1.x = p1.x * _item.transform.localScale.x;
				p1.y = p1.y * _item.transform.localScale.y;
			}
			
			//поворот с учетом Z
			prt = _pp.rotate(new Vector2(p1.x, p1.y), _item.transform.localEulerAngles.z);
			
			p1 = new Vector3(prt.x, prt.y, p1.z);
			
			
			
			
			
			
			
			
			p2 = vertices[triangs[i + 1]];
			
			//придаем масштаб
			//если это плитка - то плитка берет масштаб родителя, который может быть зоной - _zone, которая в свою очередь так же маштабирована
			if(_item.transform.parent.gameObject.name == "_zone")
			{
				p2.x = p2.x * (_item.transform.localScale.x / _item.transform.parent.gameObject.transform.parent.gameObject.transform.localScale.x);
				p2.y = p2.y * (_item.transform.localScale.y / _item.transform.parent.gameObject.transform.parent.gameObject.transform.localScale.y);
			}
			//если это вертикальная или горизонтальная поверхность
			else
			{
				p2.x = p2.x * _item.transform.localScale.x;
				p2.y = p2.y * _item.transform.localScale.y;
			}
			
			//поворот с учетом Z
			prt = _pp.rotate(new Vector2(p2.x, p2.y), _item.transform.localEulerAngles.z);
			
			p2 = new Vector3(prt.x, prt.y, p2.z);
			
			
			
			
			
			
			
			p3 = vertices[triangs[i + 2]];
			
			//придаем масштаб
			//если это плитка - то плитка берет масштаб родителя, который может быть зоной - _zone, которая в свою очередь так же маштабирована
			if(_item.transform.parent.gameObject.name == "_zone")
			{
				p3.x = p3.x * (_item.transform.localScale.x / _item.transform.parent.gameObject.transform.parent.gameObject.transform.localScale.x);
				p3.y = p3.y * (_item.transform.localScale.y / _item.transform.parent.gameObject.transform.parent.gameObject.transform.localScale.y);
			}
			//если это вертикальная или горизонтальная поверхность
			else
			{
				p3.x = p3.x * _item.transform.localScale.x;
				p3.y = p3.y * _item.transform.localScale.y;
			}
			
			//поворот с учетом Z
			prt = _pp.rotate(new Vector2(p3.x, p3.y), _item.transform.localEulerAngles.z);
			
			p3 = new Vector3(prt.x, prt.y, p3.z);
			
			
			
			
			
			//если зона, то учитываем локальные оси родителя
			if(_item.transform.parent.gameObject.name == "_zone")
			{
				GameObject parentP1P2P3 = _item.transform.parent.gameObject;
				// Inside a zone, the tile's local position is divided by the wall's scale and the
				// zone's position is added, which moves the point into wall space.
				p1.x = p1.x + (_item.transform.localPosition.x/parentP1P2P3.transform.parent.gameObject.transform.localScale.x + parentP1P2P3.transform.localPosition.x);
				p1.y = p1.y + (_item.transform.localPosition.y/parentP1P2P3.transform.parent.gameObject.transform.localScale.y + parentP1P2P3.transform.localPosition.y);
				
				p2.x = p2.x + (_item.transform.localPosition.x/parentP1P2P3.transform.parent.gameObject.transform.localScale.x + parentP1P2P3.transform.localPosition.x);
				p2.y = p2.y + (_item.transform.localPosition.y/parentP1P2P3.transform.parent.gameObject.transform.localScale.y + parentP1P2P3.transform.localPosition.y);
				
				p3.x = p3.x + (_item.transform.localPosition.x/parentP1P2P3.transform.parent.gameObject.transform.localScale.x + parentP1P2P3.transform.localPosition.x);
				p3.y = p3.y + (_item.transform.localPosition.y/parentP1P2P3.transform.parent.gameObject.transform.localScale.y + parentP1P2P3.transform.localPosition.y);
			}
			
			//если вертикальная или горизонтальная поверхность
			else
			{
				p1.x = p1.x + _item.transform.localPosition.x;
				p1.y = p1.y + _item.transform.localPosition.y;
				
				p2.x = p2.x + _item.transform.localPosition.x;
				p2.y = p2.y + _item.transform.localPosition.y;
				
				p3.x = p3.x + _item.transform.localPosition.x;
				p3.y = p3.y + _item.transform.localPosition.y;
			}
			
			//учитываем только треугольники, лежащие в плоскости первого треугольника по z
			if(p1.z == z_first && p2.z == z_first && p3.z == z_first)
			{
				//прибавляем к полигону точки, если они еще не спользуются в массиве rect
				if(!is_memberV2(p1))
					rect.Push(new Vector2(p1.x, p1.y));
				
				if(!is_memberV2(p2))
					rect.Push(new Vector2(p2.x, p2.y));
				
				if(!is_memberV2(p3))
					rect.Push(new Vector2(p3.x, p3.y));
			}
		}
		
		return rect;
	}
	
	//превращает массив точек в полигон и вычисляет его площадь
	public virtual float AreaOfRect(Vector2[] list_point)
	{
		Vector2 p1, p2, p3;
		
		float S_all = 0;
		
		
		//инициируем утилиту по триангуляции, передаем массив вершин, выстроенный по часовой стрелке либо против часовой(но полигон каждый раз дает новую фигурку, но это работает)
		_pp.initTriangulator(list_point);
		
		//получаем массив вертексов полигонов
		int[] arow = _pp.Triangulate();
		
		//проводим треугольники, чтобы даже в сложном полигоне получить площадь
		for (int i = 0; i < arow.Length; i += 3)
		{
			//точки треугольника
			p1 = list_point[arow[i + 0]];
			p2 = list_point[arow[i + 1]];
			p3 = list_point[arow[i + 2]];
			
			
			//добавляем площадь треугольника в общую сумму
			S_all += AreaOfTriangle(p1, p2, p3);
		}
		
		// An empty or degenerate list yields no triangles, and the area is then 0.
		return S_all;
	}
	
	//вычисление площади треугольника по точкам
	public virtual float AreaOfTriangle(Vector2 p1, Vector2 p2, Vector2 p3)
	{
		//длины отрезков треугольника
		float l1 = Vector2.Distance(p1,p2);
		float l2 = Vector2.Distance(p2,p3);
		float l3 = Vector2.Distance(p3,p1);
		
		//полупириметр
		float half_p = 0.5f * (l1 + l2 + l3);
		
		// For near-flat triangles, rounding can make the product slightly negative, and Mathf.Sqrt
		// then returns NaN.
		return Mathf.Sqrt(half_p * (half_p - l1) * (half_p - l2) * (half_p - l3));
	}

	//площадь меша (в его плоскости, без масштаба): треугольники лицевой стороны
	public virtual float AreaOfMesh(GameObject _item)
	{
		Mesh mf = ((MeshFilter)_item.GetComponent("MeshFilter")).mesh;
		Vector3[] v = mf.vertices;
		int[] t = mf.triangles;
		float S_all = 0;
		for (int i = 0; i < t.Length; i += 3)
			if (v[t[i]].z == v[t[0]].z && v[t[i + 1]].z == v[t[0]].z && v[t[i + 2]].z == v[t[0]].z)
				S_all += AreaOfTriangle(v[t[i]], v[t[i + 1]], v[t[i + 2]]);
		return S_all;
	}
	
	//прямоугольник стены на экране (доли экрана)
	public virtual Rect rect_wall_screen(GameObject wall)
	{
		float x1 = Screen.width, y1 = Screen.height, x2 = 0, y2 = 0;
		foreach (Vector2 corner in new Vector2[] { new Vector2(-0.5f, -0.5f), new Vector2(-0.5f, 0.5f), new Vector2(0.5f, 0.5f), new Vector2(0.5f, -0.5f) })
		{
			Vector3 p = GetComponent<Camera>().WorldToScreenPoint(wall.transform.TransformPoint(corner));
			x1 = Mathf.Max(0, Mathf.Min(x1, p.x));
			y1 = Mathf.Max(0, Mathf.Min(y1, p.y));
			x2 = Mathf.Min(Screen.width, Mathf.Max(x2, p.x));
			y2 = Mathf.Min(Screen.height, Mathf.Max(y2, p.y));
		}
		return new Rect(x1 / Screen.width, y1 / Screen.height, (x2 - x1) / Screen.width, (y2 - y1) / Screen.height);
	}
	
	public virtual Rect rect_korob_wall_screen(GameObject side)
	{
		return rect_wall_screen(side);
	}
	
	//снимок части экрана (доли экрана)
	public virtual Texture2D sc_shot(Rect r)
	{
		Texture2D tex = new Texture2D((int)(r.width * Screen.width), (int)(r.height * Screen.height), TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height), 0, 0);
		tex.Apply();
		return tex;
	}
	
	public virtual IEnumerator sc_shot_base64(Rect r)
	{
		yield return new WaitForEndOfFrame();
		save_tex_base64(sc_shot(r));
	}
	
	public virtual void save_tex_base64(Texture2D tex)
	{
		str_base64 = System.Convert.ToBase64String(tex.EncodeToPNG());
	}
	
	//файл в папку smeta/ сервиса
	public virtual WWW save_WWW(string fileName, byte[] bytes)
	{
		WWWForm form = new WWWForm();
		form.AddField("name", fileName);
		form.AddBinaryData("file", bytes, fileName, "application/octet-stream");
		return new WWW(mainObject.url_base + mainObject.path_service + "smeta/", form);
	}
	
	public virtual IEnumerator sc_shotWWW(Rect r, string fileName)
	{
		yield return new WaitForEndOfFrame();
		yield return save_WWW(fileName, sc_shot(r).EncodeToPNG());
	}
	
	public virtual IEnumerator save_tex(Texture2D tex, string fileName)
	{
		yield return save_WWW(fileName, tex.EncodeToPNG());
	}
	
	public virtual IEnumerator SaveTextureToFileWWW(string fileName, string html)
	{
		yield return save_WWW(fileName, System.Text.Encoding.UTF8.GetBytes(html));
	}
	
	//полная смета (строки text) в файл сервиса
	public virtual IEnumerator SaveFullSmetaWWW(string fileName)
	{
		is_SaveFullSmetaWWW = true;
		string html = string.Empty;
		foreach (object line in text) html += line + "\n";
		text.Clear();
		yield return save_WWW(fileName, System.Text.Encoding.UTF8.GetBytes(html));
		is_SaveFullSmetaWWW = false;
	}
	
	public virtual void SaveTextureToFile(Texture2D tex, string fileName)
	{
		System.IO.File.WriteAllBytes(Application.dataPath + "/" + fileName, tex.EncodeToPNG());
	}
}
