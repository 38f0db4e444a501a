using System.Collections;
using UnityEngine;
using UnityScript.Lang;

public partial class _2D : MonoBehaviour
	{
	public virtual void move(object vector)
		{
		float koeff_step=0.1f;
		float koeff_step_UpDown=0.1f;
		Vector3 position;

		if(object.Equals(vector, "left"))
			if(transform.position.x<14)
				{
				position=transform.position;
				position.x=position.x+koeff_step;
				transform.position=position;
				}

		if(object.Equals(vector, "right"))
			if(transform.position.x>6)
				{
				position=transform.position;
				position.x=position.x-koeff_step;
				transform.position=position;
				}

		if(object.Equals(vector, "up"))
			if(transform.position.z>6)
				{
				position=transform.position;
				position.z=position.z-koeff_step_UpDown;
				transform.position=position;
				}

		if(object.Equals(vector, "down"))
			if(transform.position.z<14)
				{
				position=transform.position;
				position.z=position.z+koeff_step_UpDown;
				transform.position=position;
				}


		if(object.Equals(vector, "center"))
			{
			position=transform.position;
			position.x=10;
			transform.position=position;
			position=transform.position;
			position.z=10;
			transform.position=position;
			GetComponent<Camera>().orthographicSize=4;
			}
		}

	//=============================---СОЗДАНИЕ ПОМЕЩЕНИЯ И ВСЕХ ЕГО НЕОБХОДИМЫХ МОДЕЛЕЙ НА СЦЕНЕ---=======================
	public virtual void create_room()
		{
		// is_create_room stays false for the whole rebuild and turns true only after every step
		// has finished.
		is_create_room=false;

		del_Points();

		// Points and walls are rebuilt before doors, windows, models and korobs, because those are
		// hung on walls by their index in active_wall_room.
		create_points();										//СОЗДАНИЕ НАЧАЛЬНЫХ ТОЧЕК
		delete_wall();
		create_All_wall();										//СОЗДАНИЕ СТЕН

		delete_doors();											//УДАЛЕНИЕ ДВЕРЕЙ
		load_active_door();										//ЗАГРУЗКА ДВЕРЕЙ

		delete_windows();										//УДАЛЕНИЕ ОКОН
		load_active_window();									//ЗАГРУЗКА ОКОН

		delete_models();										//УДАЛЕНИЕ МОДЕЛЕЙ
		load_active_model();									//ЗАГРУЗКА МОДЕЛЕЙ

		delete_korobs();										//УДАЛЕНИЕ КОРОБОВ
		load_active_korob();									//ЗАГРУЗКА КОРОБОВ

		// room_Min_Max runs before create_size_line, which reads room_minX, room_maxX, room_minZ
		// and room_maxZ.
		room_Min_Max();

		if(mainObject.is_size_line)
			create_size_line();									//СОЗДАНИЕ ЛИНИИ ПОДСЧЕТА РАЗМЕРА

		mainObject.is_change_project=true;

		is_create_room=true;
		}


	//=============================---СОЗДАНИЕ РУЛЕТКИ---=======================
	public virtual void create_size_line()
		{
		mainObject.point_size_line_Right.Clear();
		mainObject.point_size_line_Left.Clear();
		mainObject.point_size_line_Down.Clear();
		mainObject.point_size_line_Up.Clear();

		// The four lists are always cleared first, so a room without korobs ends with empty size
		// lines.
		if(mainObject.list_contur_korobs.length==0)																			//если в помещении нет коробов
			return;
		
		int k=0;																											//ПЕРЕБОР КОРОБОВ
		foreach(object contur in mainObject.list_contur_korobs)
			{
			// active_korob_room holds three entries per korob in the order position, rotation,
			// scale, so korob k starts at index k*3.
			Vector3 POS__contur__CYLINDR  =(Vector3)mainObject.active_korob_room[k*3+0];
			Vector3 ROT__contur__CYLINDR  =(Vector3)mainObject.active_korob_room[k*3+1];
			Vector3 SCALE__contur__CYLINDR=(Vector3)mainObject.active_korob_room[k*3+2];
			Vector2 rot=new Vector2(0, 0);		

			foreach(Vector2[] contur_vertices in (IEnumerable)contur)														//ПЕРЕБОР КОНТУРА ИСХОДЯ ИЗ КООРДИНАТ ЦИЛИНДРА
				{
				Vector2[] vertices=(Vector2[])contur_vertices.Clone();
				for(int i=0;i<vertices.Length;i++)
					{
					// Contour points are scaled by the korob's x and z scale, turned by its y
					// rotation and moved to its position on the floor plane.
					vertices[i].x=vertices[i].x*SCALE__contur__CYLINDR.x;
					vertices[i].y=vertices[i].y*SCALE__contur__CYLINDR.z;

					vertices[i]=_pp.rotate(-rot+vertices[i], -ROT__contur__CYLINDR.y);
					vertices[i]=vertices[i]+rot;
					vertices[i]=vertices[i]+new Vector2(POS__contur__CYLINDR.x, POS__contur__CYLINDR.z);



					// A korob nearer to room_maxX than to room_minX gives its z values to the
					// right line, otherwise to the left line; the same test on z picks the down or
					// up line.
					if(POS__contur__CYLINDR.x-room_minX>room_maxX-POS__contur__CYLINDR.x)
						{
						// Equal values are stored once, so two korobs sharing an edge give a
						// single mark.
						if(!_pp.listV3_Contains(mainObject.point_size_line_Right, new Vector3(0, 0, vertices[i].y)))
							mainObject.point_size_line_Right.Push(new Vector3(0, 0, vertices[i].y));
						}
					else
						{
						if(!_pp.listV3_Contains(mainObject.point_size_line_Left, new Vector3(0, 0, vertices[i].y)))
							mainObject.point_size_line_Left.Push(new Vector3(0, 0, vertices[i].y));
						}

					if(POS__contur__CYLINDR.z-room_minZ<room_maxZ-POS__contur__CYLINDR.z)
						{
						if(_pp.listV3_Contains(mainObject.point_size_line_Down, new Vector3(vertices[i].x, 0, 0)))
							continue;

						mainObject.point_size_line_Down.Push(new Vector3(vertices[i].x, 0, 0));
						}
					else
						{
						if(!_pp.listV3_Contains(mainObject.point_size_line_Up, new Vector3(vertices[i].x, 0, 0)))
							mainObject.point_size_line_Up.Push(new Vector3(vertices[i].x, 0, 0));
						}
					}
				// Only the first vertex array of each contour is used.
				break;
				}
				
			k++;
			}

			// Each line is sorted along its own axis, z for the side lines and x for the top and
			// bottom lines, so neighbouring marks follow each other.
			mainObject.point_size_line_Right.sort((a, b) => ((Vector3)a).z > ((Vector3)b).z ? 1 : ((Vector3)a).z < ((Vector3)b).z ? -1 : 0);
			mainObject.point_size_line_Left.sort((a, b) => ((Vector3)a).z > ((Vector3)b).z ? 1 : ((Vector3)a).z < ((Vector3)b).z ? -1 : 0);
			mainObject.point_size_line_Down.sort((a, b) => ((Vector3)a).x > ((Vector3)b).x ? 1 : ((Vector3)a).x < ((Vector3)b).x ? -1 : 0);
			mainObject.point_size_line_Up.sort((a, b) => ((Vector3)a).x > ((Vector3)b).x ? 1 : ((Vector3)a).x < ((Vector3)b).x ? -1 : 0);
		}


	//==========================---ЗАГРУЗКА СТЕН ПОМЕЩЕНИЯ---========================
	public virtual void load_active_point()
		{
		mainObject.active_room3_old.Clear();

		// Points are loaded only when there are at least two, and active_room3_old gets a copy of
		// every loaded position.
		if(mainObject.active_room3.length>1)
			{
			for(int i=0;i<mainObject.active_room3.length;i++)
				{
				GameObject _point = GameObject.CreatePrimitive(PrimitiveType.Cube);

				_point.transform.position=(Vector3)mainObject.active_room3[i];
				mainObject.active_room3_old.Push(mainObject.active_room3[i]);
				_point.transform.localScale=new Vector3(0.05f, 0.01f, 0.05f);
				_point.GetComponent<Renderer>().material.shader=mainObject._shader_1;
				_point.gameObject.GetComponent<Renderer>().material.color=Color.yellow;
				_point.gameObject.name="_point";
				_point.transform.parent=GameObject.Find ("room").transform;
				_point.AddComponent<_2D_point>();

				active_room.Push(_point.transform);
				}
			}
		}


	//==========================---СОЗДАНИЕ НАЧАЛЬНЫХ ТОЧЕК---========================
	public virtual void create_points()
		{
		// create_points only rebuilds active_room from active_room3; the old cube objects are
		// removed by del_Points before it in create_room.
		active_room.Clear();
		
		if(mainObject.active_room3.length>0)
			{
			for(int i=0;i<mainObject.active_room3.length;i++)
				{
				GameObject _point = GameObject.CreatePrimitive(PrimitiveType.Cube);

				_point.transform.position=(Vector3)mainObject.active_room3[i];
				_point.transform.localScale=new Vector3(0.05f, 0.01f, 0.05f);
				_point.GetComponent<Renderer>().material.shader=mainObject._shader_1;
				_point.gameObject.GetComponent<Renderer>().material.color=Color.yellow;
				_point.gameObject.name="_point";
				_point.transform.parent=GameObject.Find ("room").transform;
				_point.AddComponent<_2D_point>();

				active_room.Push(_point.transform);
				}
			}
		}


	//==========================---СОЗДАНИЕ ТОЧЕК ПОМЕЩЕНИЯ---========================
	public virtual IEnumerator create_point()
		{
		int _lenght=mainObject.active_room3.length;
		// Snaps the hit point down to a grid of step2D/100 world units; with step2D 10, a hit at x
		// 1.237 gives FloorToInt(123.7/10)=12, so x=1.2.
		float x=Mathf.FloorToInt(hit.point.x*100/step2D)*step2D/100;							//координата Х точки кебуффера для создания новой точки помещения
		float z=Mathf.FloorToInt(hit.point.z*100/step2D)*step2D/100;							//координата Z точки кебуффера для создания новой точки помещения

		// A contour whose last point equals its first is closed; a click on a closed contour adds
		// no point and only fixes its winding.
		if(_lenght>1 && (Vector3)mainObject.active_room3[_lenght-1]==(Vector3)mainObject.active_room3[0])				//если начальная точка и конечная точка одинаковы - начат переход на режим бизнес плана
			{
			if(!is_intersection())																								//если НЕТ пересечения контура с самим собой
				if(!is_clockwise(_lenght))																						//если контур против часовой стрелки
					{
					// Turned with the doors and windows on their walls, then rebuilt as for a new point.
					create_clockwise(_lenght);
					create_room();
					}
			}
		else if(_lenght==1 && Mathf.Abs(((Vector3)mainObject.active_room3[0]).x-x)<0.1f && Mathf.Abs(((Vector3)mainObject.active_room3[0]).z-z)<0.1f)	//если новая точка привязалась бы к единственной первой (ближе 0.1 по обеим осям) - контур из двух точек не замыкается
			{
			mainObject.gl_MSG=mainObject.help_list[59];																		//вывод предупреждения о появлении бизнес плана
			}
		else if(_lenght>1 && Vector3.Distance((Vector3)mainObject.active_room3[_lenght-1], new Vector3(x, 1, z))<step2D/100)		//если расстояние между точками помещения и кебуффера для создания новой точки помещения меньше величины step2D/100
			{
			mainObject.gl_MSG=mainObject.help_list[60];																		//вывод предупреждения о появлении бизнес плана
			}
		else
			{
			GameObject _point = GameObject.CreatePrimitive(PrimitiveType.Cube); // создается желтая точка

			// A new point within 0.1 of the first point on both axes is moved onto it exactly, so
			// the equality test above and in create_All_wall sees the contour as closed.
			if(mainObject.active_room3.length>0)																						//точка привязывается к первой
				{
				Vector3 _vector = (Vector3)mainObject.active_room3[0];
				if(Mathf.Abs(_vector.x-x)<0.1f)
					if(Mathf.Abs(_vector.z-z)<0.1f)
						{
						x=_vector.x;
						z=_vector.z;
						mainObject.ort=true;
						}
				}

			_point.transform.position=new Vector3(x, 1, z);																				//актренная желтая точка для показа
			_point.transform.localScale=new Vector3(0.05f, 0.01f, 0.05f);
			_point.GetComponent<Renderer>().material.shader=mainObject._shader_1;
			_point.gameObject.GetComponent<Renderer>().material.color=Color.yellow;
			_point.gameObject.name="_point";
			_point.transform.parent=GameObject.Find ("room").transform;
			_point.AddComponent<_2D_point>();
			active_room.Push(_point.transform);

			mainObject.active_room3.Push(_point.transform.position);																	//добавление новой точки в список точек помещения
			_lenght=mainObject.active_room3.length;
			
			// Only a point that has just closed the contour without self-intersection triggers
			// create_clockwise.
			if(_lenght>1 && (Vector3)mainObject.active_room3[_lenght-1]==(Vector3)mainObject.active_room3[0] && !is_intersection())		//если начальная точка и конечная точка одинаковы - начат переход на режим бизнес плана
				create_clockwise(_lenght);


			// Every added point rebuilds the whole room, so walls, doors and other objects always
			// match active_room3.
			create_room();																												//перерисовка всех стен и объектов
			}

		yield return null;
		}

	//==========================---УДАЛЕНИЕ ОДНОЙ ТОЧКИ---========================
	public virtual void del_Point()
		{
		// The point at activeID is destroyed and the rest keep their order; active_room3 is then
		// rebuilt from their current positions, so a moved point's new place is kept.
		is_del_Point=false;																											//снятие флага формирования замены координаты области точек перед появлением на экране клавиатуры
	
		active_room1.Clear();

		int k=0;
		foreach(Transform _point in active_room)
			{
			if(k==activeID)
				{
 				Destroy(_point.gameObject);
				// activeID is reset to -1 once the point is removed, so no further point matches
				// it.
				activeID=-1;
				}
			else
				active_room1.Push(_point);
			k=k+1;
			}

		active_room.Clear();
		mainObject.active_room3.Clear();

		int _lenght=active_room1.length;

		for(int i=0;i<_lenght;i++)
			{
			Transform _point2 = (Transform)active_room1[i];

			active_room.Push(_point2);
			mainObject.active_room3.Push(_point2.position);
			}
		}


	//==========================---УДАЛЕНИЕ ВСЕХ ТОЧЕК---========================
	public virtual void del_Points()
		{
		GameObject room1 = GameObject.Find ("room");

		int _lenght=room1.transform.childCount;

		// Destroy takes effect only after the current frame, so the child count and indices stay
		// valid while this loop runs.
		for(int i=0;i<_lenght;i++)
			{
			GameObject _my_child = room1.transform.GetChild(i).gameObject;												//определение дочернего объекта

			if(_my_child.name=="_point")
				Destroy(_my_child);
			}
		}


	//==========================---СОЗДАНИЕ СТЕН ПОМЕЩЕНИЯ ПО НАНЕСЕННЫМ ТОЧКАМ---========================
	public virtual void create_All_wall()
		{
		mainObject.active_wall_room.Clear();																						//очиска списка стен помещения

		float _range=0;																												//длина стены
		float _coord_X=0;																											//координата Х начальной точки помещения
		float _coord_Z=0;																											//координата Z начальной точки помещения
		float _coord_X2=0;																											//координата Х конечной точки помещения
		float _coord_Z2=0;																											//координата Z конечной точки помещения
		
		Transform _ch = null;
		
		float _center_X=0;																											//координата Х центра отрезка для groupPoints
		float _center_z=0;																											//координата Z центра отрезка для groupPoints

		int _lenght = active_room.length;

		Color _color=Color.grey;

		// A contour of more than two points whose first and last points coincide is a finished
		// plan: its walls are blue and is_plan is set.
		if(_lenght>2)																												//определение помещения, как бизнес плана
			{
			Transform _fTransform1=(Transform)active_room[0];
			Transform _fTransform2=(Transform)active_room[_lenght-1];

			if(_fTransform1.position==_fTransform2.position)
				{
				_color=Color.blue;
				mainObject.is_plan=true;
				}
			}
		
		// With fewer than two points no wall can be built.
		if(_lenght<2)
			return;

		// Wall i-1 joins point i-1 to point i, so the index of a wall in active_wall_room is the
		// index of its starting point; number_wall and stored door data rely on this.
		for(int i=0;i<_lenght;i++)
			{
			_ch=(Transform)active_room[i];

			if(i==0)
				{
				_coord_X=_ch.position.x;
				_coord_Z=_ch.position.z;
				}
			else		
				{
				_coord_X2=_ch.position.x;
				_coord_Z2=_ch.position.z;

				var plane=GameObject.CreatePrimitive(PrimitiveType.Cube);													//создание стены

				plane.transform.parent=GameObject.Find("room").transform;
				mainObject.active_wall_room.Push(plane.transform);																		//добавление координат стены помещения в список

				var distance_two_points=(_coord_X-_coord_X2)*(_coord_X-_coord_X2)+(_coord_Z-_coord_Z2)*(_coord_Z-_coord_Z2);							//квадрат дистанции интервала

				// Two equal points give a wall of length 0.01, which keeps the divisions in the
				// angle and door scale from dividing by zero.
				if(distance_two_points==0)																							//обработка ошибки, если дистанция не определена
					_range=0.01f;																									//дистанция интервала
				else
					_range=Mathf.Sqrt(distance_two_points);																			//дистанция интервала

				// The centre is the midpoint of the two points; from (0,0) to (2,4) it is (1,2).
				if(_coord_X2>_coord_X)																								//определение координаты Х для позиции стены
					_center_X=_ch.position.x - ( Mathf.Abs(_coord_X2-_coord_X)/2 );
				else
					_center_X=_ch.position.x + ( Mathf.Abs(_coord_X2-_coord_X)/2 );

				if(_coord_Z2>_coord_Z)																								//определение координаты Z для позиции стены
					_center_z=_ch.position.z - ( Mathf.Abs(_coord_Z2-_coord_Z)/2 );
				else
					_center_z=_ch.position.z + ( Mathf.Abs(_coord_Z2-_coord_Z)/2 );


				{
				plane.transform.position=new Vector3((_center_X), 0.5f, (_center_z));												//определение позиции стены в формате Вектор3
				}


				// The y angle comes from the arcsine of the z change over the length; a wall going
				// +x and +z by 1 each has length 1.414 and gets 360-45=315 degrees.
				if(_coord_X2>_coord_X && _coord_Z2>_coord_Z)																		//определение угла наклона стены в зависимости от координат соседних двух точек [XI,ZI] [XI2,ZI2]
					plane.transform.rotation=Quaternion.Euler(0, (360-Mathf.Asin((_coord_Z2-_coord_Z)/_range)*180/Mathf.PI), 0);
				else if(_coord_X2>_coord_X && _coord_Z2<_coord_Z)
					plane.transform.rotation=Quaternion.Euler(0, (360-Mathf.Asin((_coord_Z2-_coord_Z)/_range)*180/Mathf.PI), 0);
				else if(_coord_X2<_coord_X && _coord_Z2==_coord_Z)
					plane.transform.rotation=Quaternion.Euler(0, (180-Mathf.Asin((_coord_Z2-_coord_Z)/_range)*180/Mathf.PI), 0);
				else if(_coord_X2<_coord_X && _coord_Z2<_coord_Z)
					plane.transform.rotation=Quaternion.Euler(0, (180-Mathf.Asin((_coord_Z-_coord_Z2)/_range)*180/Mathf.PI), 0);
				else if(_coord_X2<_coord_X && _coord_Z2>_coord_Z)
					plane.transform.rotation=Quaternion.Euler(0, (180+Mathf.Asin((_coord_Z2-_coord_Z)/_range)*180/Mathf.PI), 0);
				else
					plane.transform.rotation=Quaternion.Euler(0, (360-Mathf.Asin((_coord_Z2-_coord_Z)/_range)*180/Mathf.PI), 0);

				// The wall's x scale equals its length, so a child's local x runs from -0.5 to 0.5
				// along the wall and its local sizes are fractions of the length.
				plane.transform.localScale=new Vector3(_range, 0.05f, 0.001f);												//масштаб для стены
				plane.GetComponent<Renderer>().material.shader=mainObject._shader_1;
				plane.gameObject.GetComponent<Renderer>().material.color=_color;
				plane.gameObject.name="_wall";

				var security_box=GameObject.CreatePrimitive(PrimitiveType.Cube);
				security_box.transform.parent=plane.transform;
				security_box.transform.localPosition=new Vector3(0, 0, 22);
				security_box.transform.localRotation=Quaternion.Euler(0, 0, 0);
				// Dividing by the wall length keeps the extra width of the child box the same in
				// world units for any wall length.
				security_box.transform.localScale=new Vector3(1+70*plane.transform.localScale.z/plane.transform.localScale.x, 1, 40);
				security_box.GetComponent<Renderer>().material.shader=mainObject._shader_1;
				security_box.gameObject.GetComponent<Renderer>().material.color=_color;
				security_box.gameObject.name="_wall_d";

				_coord_X=_coord_X2;
				_coord_Z=_coord_Z2;
				}
			}
		}


	//==========================---УДАЛЕНИЕ ВСЕХ СТЕН---========================
	public virtual void delete_wall()
		{
		GameObject _room = GameObject.Find("room");

		int _lenght=_room.transform.childCount;

		for(int i=0;i<_lenght;i++)
			{
			GameObject _my_child = _room.transform.GetChild(i).gameObject;												//определение дочернего объекта

			if(_my_child.name=="_wall")
				Destroy(_my_child);
			}
		}



//------------------------ДВЕРИ--------------------------------
	//==========================---СОЗДАНИЕ ДВЕРИ В ВЫБРАННОЙ СТЕНЕ---========================
	public virtual void create_door(Transform activeWall, Vector3 _position)
		{	
		//определение ID стены, для подвешивания двери
		object wall_id=number_wall(activeWall);

		
		if(wall_id!=null)
			{
			float _width;																										//ширина двери

			// A door is 0.6 units wide, and a wall shorter than that gets no door, only a help
			// message.
			if(activeWall.transform.localScale.x<0.6f)																			//если длина стены меньше двери
				{
				mainObject.gl_MSG=mainObject.help_list[61];																		//вывод предупреждения об отсутствии СТАНДАРТНОГО варианта для данной двери, так как длна стены меньше длинны двери
				return;																											//запрет создания двери
				}
			else																												//если длина стены больше двери
				_width=0.6f;																									//стандарт двери

			GameObject window = GameObject.CreatePrimitive(PrimitiveType.Cube);

			window.GetComponent<Renderer>().material.shader=mainObject._shader_1;
			window.gameObject.GetComponent<Renderer>().material.color=Color.black;
			window.gameObject.name="_door";
			window.AddComponent<_2D_door2>();


			// A zero position means no click point was given, and the door is then placed at the
			// wall centre.
			if(_position!=new Vector3(0, 0, 0))
				window.transform.position=_position;

			Vector3 local_position;

			window.transform.parent=activeWall;																					//закрепление окна за стеной
			if(_position!=new Vector3(0, 0, 0))
				{
				local_position=window.transform.localPosition;
				local_position.y=0.5f;
				window.transform.localPosition=local_position;
				}
			else
				window.transform.localPosition=new Vector3(0, 0.5f, 30);															//модификация позиции окна

			local_position=window.transform.localPosition;																		//позиция расположения И КОНТРОЛЬ окна относительно центра стены
			local_position.z=30;
			window.transform.localPosition=local_position;

			window.transform.localRotation=Quaternion.Euler(0, 0, 0);															//угол поворота окна

			// Width and height are divided by the wall length so the door keeps the same world
			// size on any wall; on a 3 unit wall the x scale is 0.2.
			window.transform.localScale=new Vector3	(
													_width/activeWall.transform.localScale.x, 
													2/activeWall.transform.localScale.x, 
													70
													);																			//масштабированность окна на основании стандарта _size_window_2D

			//свдиг двери в границах стены 		

			float no_parents_transform_position_x=window.transform.localPosition.x;

			float width=window.transform.localScale.x;

			// A door that sticks out past one end of the wall is pushed back inside; on a 3 unit
			// wall with x 0.45 and width 0.2 it moves to x 0.4.
			if(no_parents_transform_position_x+width/2>0.5f && no_parents_transform_position_x-width/2>-0.5f)
				{
				local_position=window.transform.localPosition;
				local_position.x=0.5f-width/2;
				window.transform.localPosition=local_position;
				}
			else 
				if(no_parents_transform_position_x-width/2<-0.5f && no_parents_transform_position_x+width/2<0.5f)
					{
					local_position=window.transform.localPosition;
					local_position.x=-0.5f+width/2;
					window.transform.localPosition=local_position;
					}

			//---СОХРАНЕНИЕ ПАРАМЕТРОВ ДВЕРИ
			mainObject.active_door_1texture.Push(door1_texture);														//сохранение ТИПА текстуры двери

			// Each door takes four entries: local position, a zero rotation, scale times wall
			// length, which is the door size in world units, and the wall index in x.
			mainObject.active_door_room.Push(window.transform.localPosition);								//запись координат окна в список
			mainObject.active_door_room.Push(new Vector3(0, 0, 0));											//запись углов окна в список
			mainObject.active_door_room.Push(window.transform.localScale*activeWall.localScale.x);			//запись масштабов окна в список
			mainObject.active_door_room.Push(new Vector3((float)wall_id, 0, 0));							//запись ID стены, к которой прикреплено окно в список
			}
		}

	//==========================---СОЗДАНИЕ ДВЕРИ ПОСЛЕ ПРИСВОЕНИЯ НОМЕРА СТЕНЫ ПОМОЩЬЮ КЛИКА МЫШИ---========================
	public virtual void create_door2 (Vector3 _number_wall)
		{
		Transform activeWall = null;
		float _width;

		// The wall is looked up by the index stored in x of the given vector.
		var _dd=mainObject.active_wall_room[UnityBuiltins.parseInt(_number_wall.x)];		
		activeWall=(Transform)_dd;
		
		//активная(выбранная) стена
		if(activeWall!=null)
			{
			//--------------------------creation window
			GameObject window = GameObject.CreatePrimitive(PrimitiveType.Cube);

			window.transform.position=new Vector3(0, 0, 0);
			window.GetComponent<Renderer>().material.shader=mainObject._shader_1;
			window.gameObject.GetComponent<Renderer>().material.color=Color.black;
			window.gameObject.name="_door";

			window.transform.parent=activeWall;																						//закрепление окна за стеной
			window.transform.localPosition=new Vector3(0, 0.5f, 30);																//модификация позиции окна
			window.transform.localRotation=Quaternion.Euler(0, 0, 0);																//угол поворота окна

			// This door is 0.9 units wide, or as wide as the wall when the wall is shorter.
			if(activeWall.transform.localScale.x>=0.9f)
				_width=0.9f;
			else
				_width=activeWall.transform.localScale.x;

			window.transform.localScale=new Vector3	(
													_width/activeWall.transform.localScale.x, 
													2/activeWall.transform.localScale.x, 
													70
													);																				//масштабированность окна на основании стандарта _size_window_2D

			window.AddComponent<_2D_door2>();

			//---СОХРАНЕНИЕ ПАРАМЕТРОВ ДВЕРИ
			mainObject.active_door_1texture.Push(door1_texture);														//сохранение ТИПА текстуры двери
			
			mainObject.active_door_room.Push(window.transform.localPosition);												//запись координат окна в списокT
			mainObject.active_door_room.Push(new Vector3(0, 0, 0));															//запись углов окна в список
			mainObject.active_door_room.Push(window.transform.localScale*activeWall.localScale.x);															//запись масштабов окна в список
			mainObject.active_door_room.Push(_number_wall);																//запись ID стены, к которой прикреплено окно в список
			//---------------------------------------
			}
		}


	//==========================---ЗАГРУЗОЧНОЕ СОЗДАНИЕ ДВЕРЕЙ В ВЫБРАННЫХ СТЕНАХ---========================
	public virtual void load_active_door()
		{
		// Fewer than four entries cannot hold one whole door.
		if(mainObject.active_door_room.length<4)
			return;
			
		int k=0;
		for(var i=0;i<mainObject.active_door_room.length;i++)
			{
			// k counts through the four entries of one door; only the fourth, the wall index,
			// creates it, reading position at i-3 and scale at i-1.
			if(k==0)																									//координате окна приписываем ID для привязки к нужной стене из списка
				k=k+1;
			else
				if(k==1)
					k=k+1;
				else
					if(k==2)
						k=k+1;
					else
						if(k==3)
							{
							Transform activeWall = null;

							Vector3 mas=(Vector3)mainObject.active_door_room[i];

							var _dd=mainObject.active_wall_room[UnityBuiltins.parseInt(mas.x)];
							activeWall=(Transform)_dd;
							
							//активная(выбранная) стена
							if(activeWall!=null)
								{
								//--------------------------creation window
								GameObject window3 = GameObject.CreatePrimitive(PrimitiveType.Cube);

								window3.GetComponent<Renderer>().material.shader=mainObject._shader_1;
								window3.gameObject.GetComponent<Renderer>().material.color=Color.black;
								window3.gameObject.name="_door";
								window3.AddComponent<_2D_door2>();
								window3.transform.parent=activeWall;																						//закрепление окна за стеной
								window3.transform.localPosition=(Vector3)mainObject.active_door_room[i-3];												//модификация позиции окна
								Vector3 door_position=window3.transform.localPosition;
								door_position.z=30;
								window3.transform.localPosition=door_position;
								window3.transform.localRotation=Quaternion.Euler(0, 0, 0);																	//угол поворота окна
								window3.transform.localScale=(Vector3)mainObject.active_door_room[i-1];													//масштабированность окна  -  внутренний, бесполезный параметр есть место под ошибку
								// The stored x scale is a world width, so it is divided by the
								// wall length again to get the local width; height and depth are
								// then set to fixed values.
								float _size_tmp_x=window3.transform.localScale.x/activeWall.localScale.x;
								Vector3 door_scale=window3.transform.localScale;
								door_scale.x=_size_tmp_x;
								door_scale.y=2;
								door_scale.z=70;
								window3.transform.localScale=door_scale;
								//---------------------------------------
								}
							// k returns to 0 so the next four entries are read as the next door.
							k=0;
							}
			}
		}


	//==========================---УДАЛЕНИЕ ДВЕРИ ИЗ ЛИСТА ДВЕРЕЙ И УДАЛЕНИЕ ЛИШНИХ ДАННЫХ ИЗ МАССИВОВ---========================
	public virtual void delete_door(int ID)
		{
		// Each removal shifts the rest of the list down, so removing at ID*4 four times deletes
		// the whole block of that door.
		mainObject.active_door_room.RemoveAt(ID*4);
		mainObject.active_door_room.RemoveAt(ID*4);
		mainObject.active_door_room.RemoveAt(ID*4);
		mainObject.active_door_room.RemoveAt(ID*4);
		mainObject.active_door_1texture.RemoveAt(ID);
		}

		
	//==========================---УДАЛЕНИЕ ВСЕХ ДВЕРЕЙ НА СЦЕНЕ---========================
	public virtual void delete_doors()
		{
		GameObject _room = GameObject.Find("room");

		int _lenght=_room.transform.childCount;

		for(int i=0;i<_lenght;i++)
			{
			GameObject _my_child = _room.transform.GetChild(i).gameObject;												//определение дочернего объекта

			if(_my_child.name=="_door")
				Destroy(_my_child);
			}
		}


	//==========================---ОБНУЛИТЬ ВСЕ ДВЕРИ, МЕНЯЕТ РАССКРАСКУ СТЕН---========================
	public virtual void clear_Active_doors()
		{
		GameObject _room = GameObject.Find("room");

		// Only doors hung directly under walls get their colour reset to black.
		foreach(Transform SIDE in _room.transform)
			{
			if(SIDE.gameObject.name=="_wall")
				{
				foreach(Transform sideDOOR in SIDE)
					{
					if(sideDOOR.gameObject.name=="_door")
						{
						sideDOOR.GetComponent<Renderer>().material.color=Color.black;
						}
					}
				}
			}

		// No door stays selected, and the door window is closed.
		activeIDdoor=-1;
		window_door_enebled=false;
		}
		
		
	//==========================---ОПРЕДЕЛЕНИЕ ID ВЫБРАННОЙ СТЕНЫ---========================
	public virtual object number_wall(Transform activeWall)
		{
		float _result=0;
		foreach(Transform wall in mainObject.active_wall_room)
			{
			if(wall==activeWall)
				return _result;

			_result=_result+1;
			}

		return null;
		}
	}
