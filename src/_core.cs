/*
 * Defines a set of unit-sized tile outlines and turns any outline into a tile mesh. The
 * constructor fills the outline arrays. Start links the pp, _3D and global_sc components, replaces
 * several outlines, and only then calls create_listTip, so the shared tip list on the "Main"
 * object receives the replaced arrays. get_ConturForTip reads a used tile's own outline or falls
 * back to that list. change_mesh_tile relies on pp for triangulation and for single-triangle
 * meshes.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;

[System.Serializable]
public partial class _core : MonoBehaviour {
	//PRE INIT BLOCK
		public Texture _Texture; 	// [X] Texture_Combe
		public Texture _Texture2; 	// [/] Texture_Enemy
		public Texture _Texture3; 	// [/] Texture_Union
		public Texture _Texture4; 	// [/] Texture_Quest
		public Texture _Texture5; 	// [/] Texture_Option
		public Texture _Texture6; 	// [/] Texture_About
	public TileInSceneData TileInSceneData;
	public CombeData myCombeData;
	public TileInMenuData myTileInMenuData;
	public TileInListTipData myTileInListTipData;
	public TileInCombeData myTileInCombeData;
public int base_point;
public float delta_r;
public float delta_move;
public float sdvig_x;
public Vector2 sdvig_V2 = new Vector2(0f, 0f);
public float shov_edge = 0.0001f;
	public string _FileLocation;
		public float r;/*<--: УСТАРЕВШЕЕ-обобщённый размер тайлов(размер радиуса описанной вокруг тайла окружости 
		т.е. все тайлы вписываются в окружность этого радиуса) ОДИН РАЗМЕР НА ВСЕ тайлы<--?*/
	public float h_tile = 0.2f;//высота тайла-конечная
	public float w_tile = 0.2f;//ширина тайла-конечная
	public Vector3 c_tile = new Vector3(0f, 0f, 0f);//центр тайла
	public float h_zone = 1f;//высота поля-ТЕСТОВОЕ
	public float w_zone = 2f;//ширина поля-ТЕСТОВОЕ
	public Vector3 c_zone = new Vector3(10f, 0f, 10f);//центр поля-ТЕСТОВОЕ
	public Vector2[] contur=new Vector2[]{new Vector2(0f, 0f)};//для конвертации формы тайла 
	public UnityScript.Lang.Array list_centers= new UnityScript.Lang.Array();//для учёта центров
	public UnityScript.Lang.Array list_rezult= new UnityScript.Lang.Array();//для учёта положения центров
	public GameObject test_zone;//ТЕСТОВОЕ
	public GameObject test_Empty;//ТЕСТОВОЕ
	public GameObject cube;
	public int s_u = 0;
	public int v_u = 4;
	//-------------??-------------
	public Vector2[] polyCords_zone;//высота и ширина
	public Vector2[] polyCords2_zone;//высота и ширина 
	public Vector2[] polyCords_tile;//высота и ширина 
	public Vector2[] polyCords2_tile;//высота и ширина 
	public Vector2[] polyCords3_tile;//высота и ширина 
		public _core() {
			// Field initializers run before this body, so the defaults w_zone 2 and h_zone 1 give
			// (-1,-0.5), (-1,0.5), (1,0.5), (1,-0.5), (-1,-0.5). Later changes to the sizes, from
			// the inspector or from code, do not rebuild these arrays.
			polyCords_zone=new Vector2[5]{new Vector2( -w_zone/2, -h_zone/2),	new Vector2( -w_zone/2, h_zone/2),	new Vector2(  w_zone/2, h_zone/2),	new Vector2(  w_zone/2, -h_zone/2),	new Vector2( -w_zone/2, -h_zone/2)};
			polyCords2_zone=new Vector2[5]{new Vector2( -w_zone/2, -h_zone/2),	new Vector2( -w_zone/2, h_zone/2),	new Vector2(  w_zone/2, h_zone/2),	new Vector2(  w_zone/2, -h_zone/2),	new Vector2( -w_zone/2, -h_zone/2)};
			polyCords_tile=new Vector2[5]{new Vector2( -w_tile/2, -h_tile/2),	new Vector2( -w_tile/2, h_tile/2),	new Vector2(  w_tile/2, h_tile/2),	new Vector2(  w_tile/2, -h_tile/2),	new Vector2( -w_tile/2, -h_tile/2)};
			polyCords2_tile=new Vector2[5]{new Vector2(-w_tile/2,-h_tile/2),	new Vector2( -w_tile/2,h_tile/2),	new Vector2(w_tile/2,h_tile/2),	new Vector2(w_tile/2,-h_tile/2),new Vector2(-w_tile/2,-h_tile/2)};
			polyCords3_tile=new Vector2[5]{new Vector2(-w_tile/2,-h_tile/2),	new Vector2( -w_tile/2,h_tile/2),	new Vector2(w_tile/2,h_tile/2),	new Vector2(w_tile/2,-h_tile/2),new Vector2(-w_tile/2,-h_tile/2)};
			//?.сонфиг плитки
			mesh_square = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};//квадрат
			// Like the square, the literal outlines lie within -0.5..0.5 on both axes and run
			// clockwise. That range is what lets change_mesh_tile's +0.5 shift land their UVs in
			// 0..1.
			mesh_triangle = new Vector2[3]{new Vector2(-0.5f,-0.5f),new Vector2(0f,0.5f),new Vector2(0.5f,-0.5f)};//уголок-треугольник
			mesh_parallelogram = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.25f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.25f,-0.5f)};//параллелограмм
			mesh_trapeze = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.25f,0.5f),new Vector2(0.25f,0.5f),new Vector2(0.5f,-0.5f)};//трапеция
			mesh_rhombus = new Vector2[4]{new Vector2(-0.5f,0f), new Vector2(0f,0.5f), new Vector2(0.5f,0f),new Vector2(0f,-0.5f)};//ромб
			mesh_hexagon = new Vector2[6]{new Vector2(-0.25f,-0.5f),new Vector2(-0.5f,0f),new Vector2(-0.25f,0.5f),new Vector2(0.25f,0.5f),new Vector2(0.5f,0f),new Vector2(0.25f,-0.5f)};//гексагон
			mesh_octagon = new Vector2[8]{new Vector2(-0.5f,-0.25f),new Vector2(-0.5f,0.25f),new Vector2(-0.25f,0.5f),new Vector2(0.25f,0.5f),new Vector2(0.5f,0.25f),new Vector2(0.5f,-0.25f),new Vector2(0.25f,-0.5f),new Vector2(-0.25f,-0.5f)};//отмент-восьмиуголник
			// Thirty-two points on a radius-0.5 circle, 11.25 degrees apart, starting at the
			// bottom (0,-0.5). For example, the second point is (-0.5·sin 11.25°, -0.5·cos 11.25°)
			// ≈ (-0.098, -0.49).
			mesh_circle = new Vector2[32]{new Vector2(0f,-0.5f),new Vector2(-0.098f,-0.49f),new Vector2(-0.191f,-0.462f),new Vector2(-0.278f,-0.416f),new Vector2(-0.354f,-0.354f),new Vector2(-0.416f,-0.278f),new Vector2(-0.462f,-0.191f),new Vector2(-0.49f,-0.098f),new Vector2(-0.5f,0f),new Vector2(-0.49f,0.098f),new Vector2(-0.462f,0.191f),new Vector2(-0.416f,0.278f),new Vector2(-0.354f,0.354f),new Vector2(-0.278f,0.416f),new Vector2(-0.191f,0.462f),new Vector2(-0.098f,0.49f),new Vector2(0f,0.5f),new Vector2(0.098f,0.49f),new Vector2(0.191f,0.462f),new Vector2(0.278f,0.416f),new Vector2(0.354f,0.354f),new Vector2(0.416f,0.278f),new Vector2(0.462f,0.191f),new Vector2(0.49f,0.098f),new Vector2(0.5f,0f),new Vector2(0.49f,-0.098f),new Vector2(0.462f,-0.191f),new Vector2(0.416f,-0.278f),new Vector2(0.354f,-0.354f),new Vector2(0.278f,-0.416f),new Vector2(0.191f,-0.462f),new Vector2(0.098f,-0.49f)};//круг
			
			mesh_0 = create_mesh_in_circle(4,new Vector2(-0.5f,-0.5f));//dinamik polygon
			mesh_11 = create_mesh_in_circle(4,new Vector2(-0.5f,0f));//dinamik polygon
			mesh_12 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			mesh_13 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			// Start overwrites this with mesh_triangle before the tip list is built.
			mesh_21 = create_mesh_in_circle(3,new Vector2(0f,0.5f));//dinamik polygon
			mesh_22 = new Vector2[3]{new Vector2(-0.5f,-0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			mesh_23 = new Vector2[3]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			// mesh_31 and mesh_32 here hold each other's point sets as assigned in Start, and the
			// Start values are the ones the list receives.
			mesh_31 = new Vector2[4]{new Vector2(-0.25f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.25f,0.5f),new Vector2(0.5f,-0.5f)};
			mesh_32 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.25f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.25f,-0.5f)};
			mesh_41 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.25f,0.5f),new Vector2(0.25f,0.5f),new Vector2(0.5f,-0.5f)};
			mesh_46 = create_mesh_in_circle(5,new Vector2(0f,0.5f));//dinamik polygon
			// mesh_51 and mesh_hexagon share one array, so editing the points of one changes the
			// other.
			mesh_51 = mesh_hexagon;
			mesh_52 = new Vector2[6]{new Vector2(-0.25f,-0.5f),new Vector2(-0.5f,0f),new Vector2(-0.25f,0.5f),new Vector2(0.25f,0.5f),new Vector2(0.5f,0f),new Vector2(0.25f,-0.5f)};//гексагон
			// The start point lies on the tile's top edge, 22.5 degrees from vertical, at about
			// (-0.207, 0.5), so the flats stand on the tile's edges.
			mesh_61 = create_mesh_in_circle(8,new Vector2(-0.5f*(Mathf.Tan(22.5f*(Mathf.PI/180))),0.5f));//dinamik polygon
			mesh_62 = new Vector2[8]{new Vector2(-0.5f,-0.25f),new Vector2(-0.5f,0.25f),new Vector2(-0.25f,0.5f),new Vector2(0.25f,0.5f),new Vector2(0.5f,0.25f),new Vector2(0.5f,-0.25f),new Vector2(0.25f,-0.5f),new Vector2(-0.25f,-0.5f)};//отмент-восьмиуголник
			mesh_81 = new Vector2[8]{new Vector2(-0.5f,-0.25f),new Vector2(-0.5f,0.25f),new Vector2(-0.25f,0.5f),new Vector2(0.25f,0.5f),new Vector2(0.5f,0.25f),new Vector2(0.5f,-0.25f),new Vector2(0.25f,-0.5f),new Vector2(-0.25f,-0.5f)};//отмент-восьмиуголник
			mesh_91 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			mesh_92 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			mesh_93 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			mesh_94 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			mesh_95 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			mesh_96 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			mesh_97 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			mesh_98 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			// Requests thirty-two vertices from the same start point as mesh_circle.
			mesh_101 = create_mesh_in_circle(32,new Vector2(0f,-0.5f));//dinamik polygon
			mesh_111 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};//dinamik polygon
		}
		public void Awake() {
			// Records the game data folder path once, before any Start runs.
			_FileLocation=Application.dataPath;
			// Replaces whatever this field held with a fresh instance on each Awake.
			myTileInMenuData = new TileInMenuData();
		}
		public void Start() {
			// Components are looked up by type name. A missing "Main" object makes GameObject.Find
			// return null, and the GetComponent call on it then throws.
			_pp=(pp)GetComponent("pp");
			this._3D = (_3D)GetComponent("_3D");
			mainObject = (global_sc)GameObject.Find("Main").GetComponent("global_sc");
		//?.
			mesh_hexagon = new Vector2[6]{new Vector2(-0.25f,-0.5f),new Vector2(-0.5f,0f),new Vector2(-0.25f,0.5f),new Vector2(0.25f,0.5f),new Vector2(0.5f,0f),new Vector2(0.25f,-0.5f)};//гексагон
			mesh_51 = mesh_hexagon;
			mesh_21 = mesh_triangle;
			mesh_22 = new Vector2[3]{new Vector2(-0.5f,-0.5f),new Vector2(0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			mesh_23 = new Vector2[3]{new Vector2(-0.5f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.5f,-0.5f)};
			mesh_31 = new Vector2[4]{new Vector2(-0.5f,-0.5f),new Vector2(-0.25f,0.5f),new Vector2(0.5f,0.5f),new Vector2(0.25f,-0.5f)};//вот так правильно
			mesh_32 = new Vector2[4]{new Vector2(-0.25f,-0.5f),new Vector2(-0.5f,0.5f),new Vector2(0.25f,0.5f),new Vector2(0.5f,-0.5f)};//вот так правильно
			mesh_41 = mesh_trapeze;
			// Must follow the reassignments above, because the list stores whichever arrays the
			// fields reference at this moment.
			create_listTip();
			test_zone = create_zone(c_zone, w_zone, h_zone);//создание поля //ТЕСТОВОЕ
			test_Empty=create_empty(test_zone);//tile //ТЕСТОВОЕ
			
		}
		//.------------
		public void create_listTip() {
			// Clearing first keeps repeated calls from duplicating entries.
			mainObject.listTip.Clear();//очищяем список
		//----Декартова призма---
			int[] tips = new int[]{0, 11, 12, 13, 21, 22, 23, 31, 32, 41, 46, 51, 52, 61, 62, 81, 91, 92, 93, 94, 95, 96, 97, 98, 101, 111};
			Vector2[][] conturs = new Vector2[][]{mesh_0, mesh_11, mesh_12, mesh_13, mesh_21, mesh_22, mesh_23, mesh_31, mesh_32, mesh_41, mesh_46, mesh_51, mesh_52, mesh_61, mesh_62, mesh_81, mesh_91, mesh_92, mesh_93, mesh_94, mesh_95, mesh_96, mesh_97, mesh_98, mesh_101, mesh_111};
			for (int n = 0; n < tips.Length; n++) {
				// The field is reused as a scratch variable; after the loop it refers to the last
				// pushed entry.
				myTileInListTipData = new TileInListTipData();
				myTileInListTipData._iUser.tip = tips[n];
				myTileInListTipData._iUser.contur = conturs[n];
				mainObject.listTip.Push(myTileInListTipData);
			}
		}
		//--- FUNKSONS
		public Vector2[] get_ConturForTip(int tip, int number_in_LiseUseTile) {//from listTip to listUseTile
			// This local shadows the field of the same name; the field is not touched.
			TileInMenuData myTileInMenuData = (TileInMenuData)mainObject.ListUseTile[number_in_LiseUseTile];
			if (myTileInMenuData._iUser.conturMesh.Length != 0) {
				return myTileInMenuData._iUser.conturMesh;
			}
			else {
				foreach (TileInListTipData TileInListTipData_O in mainObject.listTip) {
					if (TileInListTipData_O._iUser.tip == tip) {
						return TileInListTipData_O._iUser.contur;
					}
				}
				return new Vector2[0];
			}
		}
		public void recover_mesh_tile(GameObject _Tile) {
		}//in menu
		/// <summary>
		/// Builds a mesh in three parts: a front face at z = -0.5 triangulated from v1, then two
		/// wall triangles for each edge between consecutive points, then two for the closing edge
		/// from the last point back to the first. The result replaces the tile's MeshFilter mesh.
		/// </summary>
		public void change_mesh_tile(GameObject _Tile, Vector2[] v1) {
			_pp.initTriangulator(v1);
			// The returned indices point into v1, so the vertex array below must keep v1's order
			// and count.
			int[] d1 = _pp.Triangulate();
			//?.-----
			Vector3[] vertices = new Vector3[v1.Length];//1
			Vector2 point;
			for (int k = 0; k < v1.Length; k++) {//2 //.cube mesh
				point = v1[k];
				vertices[k] = new Vector3(point.x, point.y, -0.5f);
			}
			Mesh mesh = new Mesh();
			mesh.vertices = vertices;
			mesh.triangles = d1;
			Mesh cubeMesh = new Mesh();
			// One front face plus two triangles for each of v1.Length edges. For a square that is
			// 1 + 3·2 for the loop edges + 2 for the closing edge = 9 = 4·2 + 1.
			CombineInstance[] combine = new CombineInstance[v1.Length * 2 + 1];//3 //4
			combine[0].mesh = mesh;
			// Starting at -1 puts the first wall triangle at j+2 = 1, just after the face in slot
			// 0. For four points, the loop fills slots 1..6 and leaves j at 5.
			int j = -1;//3
			Vector2 current = Vector2.zero;
			Vector2 previous = Vector2.zero;
			int index = 0;
			foreach (Vector2 vertex in v1) {//+5.cube mesh
				current = vertex;
				// The first vertex has no previous point, so walls start with the second. The edge
				// back to v1[0] is added after the loop.
				if(index!=0) {
					combine[j+2].mesh = _pp.Triangle(new Vector3(previous.x, previous.y, 0.5f), new Vector3(current.x, current.y, 0.5f), new Vector3(current.x, current.y, -0.5f));
					j++;//3
					combine[j+2].mesh = _pp.Triangle(new Vector3(previous.x, previous.y, 0.5f), new Vector3(current.x, current.y, -0.5f), new Vector3(previous.x, previous.y, -0.5f));
					j++;//3
				}
				previous = current;
				index++;
			}
			// Closes the outline. With four points this writes slots 7 and 8, filling the array
			// exactly.
			current = v1[0];
			combine[j+2].mesh = _pp.Triangle(new Vector3(previous.x, previous.y, 0.5f), new Vector3(current.x, current.y, 0.5f), new Vector3(current.x, current.y, -0.5f));
			j++;//3
			combine[j+2].mesh = _pp.Triangle(new Vector3(previous.x, previous.y, 0.5f), new Vector3(current.x, current.y, -0.5f), new Vector3(previous.x, previous.y, -0.5f));
			// Merges everything into one submesh. With useMatrices false, the CombineInstance
			// transforms are ignored and the vertices keep the coordinates given above.
			cubeMesh.CombineMeshes(combine, true, false);//6
			cubeMesh.RecalculateNormals();
			cubeMesh.RecalculateBounds();
			//?.-----
		//7 
			Vector2[] new_uv = new Vector2[cubeMesh.vertices.Length];
			for (int jj = 0; jj < new_uv.Length; jj++) {
				new_uv[jj] = new Vector2(cubeMesh.vertices[jj].x + 0.5f, cubeMesh.vertices[jj].y + 0.5f);
			}
			cubeMesh.uv = new_uv;
			_Tile.GetComponent<MeshFilter>().mesh = cubeMesh;
		}//in menu
		//---
		public Vector2[] mesh_square;
		public Vector2[] mesh_triangle;
		public Vector2[] mesh_parallelogram;
		public Vector2[] mesh_trapeze;
		public Vector2[] mesh_rhombus;
		public Vector2[] mesh_hexagon;
		public Vector2[] mesh_octagon;
		public Vector2[] mesh_circle;
		public Vector2[] mesh_0;
		public Vector2[] mesh_11;
		public Vector2[] mesh_12;
		public Vector2[] mesh_13;
		public Vector2[] mesh_21;
		public Vector2[] mesh_22;
		public Vector2[] mesh_23;
		public Vector2[] mesh_31;
		public Vector2[] mesh_32;
		public Vector2[] mesh_41;
		public Vector2[] mesh_46;
		public Vector2[] mesh_51;
		public Vector2[] mesh_52;
		public Vector2[] mesh_61;
		public Vector2[] mesh_62;
		public Vector2[] mesh_81;
		public Vector2[] mesh_91;
		public Vector2[] mesh_92;
		public Vector2[] mesh_93;
		public Vector2[] mesh_94;
		public Vector2[] mesh_95;
		public Vector2[] mesh_96;
		public Vector2[] mesh_97;
		public Vector2[] mesh_98;
		public Vector2[] mesh_101;
		public Vector2[] mesh_111;
	//--AND--PUBLIC--CLASS--$3--pp
	public pp _pp;
	//--AND--PUBLIC--CLASS--$4--_3D
	public _3D _3D;
	//--AND--PUBLIC--CLASS--$6--global_sc
	public global_sc mainObject;
	public UnityScript.Lang.Array rect=new UnityScript.Lang.Array();
	public string active_Combe = string.Empty;
	public int num_zone=0;
}
