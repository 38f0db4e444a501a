/*
 * Builds and drives a 3D view of a tiled room from the plan held in the global_sc object "Main".
 * Start creates helper objects, waits a frame, then create_room builds walls, floor, furniture
 * boxes, doors and windows, places the camera and restores tiles from the undo history. Zones are
 * regions of a wall with their own laying pattern, each recorded as an Item_zone in Zone_list and
 * found again by its world position. save_Undo and load_Undo turn the tiles and zones into
 * CurrentPlay states in mainObject.UNDO and back, keyed by the wall's index in active_wall_room.
 * The SetWindow_ methods are IMGUI window callbacks for totals, light, projects, reports and exit.
 */
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using System;

[System.SerializableAttribute()]
public partial class _3D : MonoBehaviour {
    public float SHOV = 0.0f;
    string m_str = "Скрыть объекты";
    string i_str = "Отключить подсказки";

    global_sc mainObject;
    public bool _mouseDown;

    public GameObject plitka_projection;

    public GameObject plitka;
    public GameObject plitka1;
    public GameObject plitka3;
    public GameObject _plitka;
    public GameObject _Empty;
    public GameObject cursor_GameObject;
    public GameObject m3d;
    public GameObject room;
    public GameObject pol;
    public GameObject rulka;
    public GameObject zone_tile; //(метод показа плитки в зонах) 
    public GameObject base_point_;


    private Vector3 screenPoint;
    private float xRotateSpeed = 250.0f;
    private float yRotateSpeed = 120.0f;

    private float yRotateMinLimit = -45.0f;
    private float yRotateMaxLimit = 80.0f;

    private float xMoveSpeed = 10.0f;
    private float yMoveSpeed = 10.0f;

    private float zoom_min = 1.0f;
    private float zoom_max = 10.0f;

    public GUIStyle toolTipStyle = new GUIStyle();

    private int timer1 = 0;
    private int timer2 = 0;
    private bool timerFlag = false;
    public report _report;
    public pp _pp;
    public _core _core;

    public GameObject _ReflectionProbe;

    public ReflectionProbe probe;

    public GameObject _Light;
    public GameObject _Light2;
    public GameObject _Light_celling;

    public Light d_Light;
    public Light d_Light2;
    public Light d_Light_celling;


    /// <summary>
    /// Besides the room limits, minX..maxY are the scratch bounds that getZone and zone_bound
    /// narrow to a wall's free area and that getZone_list widens to a tile list's extent;
    /// f_zone_tile and tile_zone read them straight after.
    /// </summary>
    public float maxX = 10f;
    public float minX = 10f;
    public float maxY = 10f;
    public float minY = 10f;
    public float maxZ = 10f;
    public float minZ = 10f;
    /// <summary>
    /// room_Min_Max sets this to H_Room divided by 100, so 270 gives 2.7.
    /// </summary>
    public float room_maxY = 2.7f;
    public float room_minY;
    public float room_maxX = 10f;
    public float room_minX = 10f;
    public float room_maxZ = 10f;
    public float room_minZ = 10f;

    public bool mouseBtnDown0;
    public bool mouseBtnUp0;
    public bool mouseBtnDown1;
    public bool mouseBtnUp1;
    public bool mouseCamera;
    public bool mouseCameraOffset;
    public bool camera_orthographic;
    private bool is_cursor;
    private bool is_undo;
   
    public bool Click0;
    public bool Click1;
    public bool leftCTRL;
    public bool LeftAlt;
    
    public bool readygetZone = true;

    public Transform objectHit;
    public Transform active_ObjectHit;
    public Transform active_ObjectHit2;
    public Transform active_Model;
    /// <summary>
    /// -1 means no model is chosen; clear_active_models puts it back.
    /// </summary>
    public int activeIDmodel = -1;
    /// <summary>
    /// Filled by getZone_list: x and y are the centre of the tiles, not a corner, and width and
    /// height their extent, all in wall-local units.
    /// </summary>
    public Rect active_ObjectHit_rect = new Rect(0, 0, 0, 0);
    public RaycastHit active_hit;
    /// <summary>
    /// Transforms of the selected tiles; add_active paints each one green and pushes it, with no
    /// check for a tile already in the list.
    /// </summary>
    public UnityScript.Lang.Array active_objectHit = new UnityScript.Lang.Array();
    public RaycastHit hit;

    public float ofsetX;
    public float ofsetY;


    public GameObject instance2;

    // ekran Limits
    private bool screenLeft = false;
    private bool screenRight = false;
    private bool screenUp = false;
    private bool screenDown = false;

    private double _time1;
    private double _time2;

    private float mousePosX;
    private float mousePosY;
    private float scrollSpeed = 20f;


    private bool camera_offset;
    private bool _mouseCamera;
    private bool _mouseCameraOffset;

    private float dTime = 0.03f;
    private bool is_cursor_work_zone;
    /// <summary>
    /// Cleared by f_zone_tile each time it draws the free area.
    /// </summary>
    public bool is_f_zone_tile = true;
    public bool zone_tile_active;
    public float x;
    public float y;

    public float sc_x;
    public float sc_y;

    public bool on_window;
    public bool is_window_settings;
    public bool is_window_Calc;
    public bool window_enebled1;
    public bool window_YesNo_exit_enebled;
    public bool window_light_enebled;

    public bool window_RGB_enebled;
    private bool window_collection_enebled;
    private bool window_smeta_enebled;
    private bool window_item_enebled;
    private bool window_menu_model;
    private bool window_menu_wall;
    private bool window_menu_zone;
    private bool window_menu_move;
    private bool window_menu_tile;
    private bool is_label;
    private string base_point = "left_down";
    public GUISkin guiSkin;
    public GUISkin guiSkin2;
    public GUISkin guiSkin3;

    private Rect window1;
    private Rect window2;
    private Rect window3;
    private Rect window4;
    private Rect window5;
    private Rect window6;
    private Rect window10;
    private Rect window11;
    private Rect window12;
    private Rect window13;
    private Rect window14;
    private Rect window16;
    private Rect window17;
    private Rect window20;

    private Rect window_Calc;

    private Rect window_MyProject;
    private Rect window_Main_menu;

    private Rect window_settings;

    private Rect window_report;

    private Rect window_light;
    private bool window_help_enebled;
    public float WindowX;
    public float WindowY;
    private bool is_screen_model = true;
    private bool is_screen_korob = true;

    public float plitka_offset_step = 15f; // Плавность перемешения плитки (смещения)
    public float plitka_rotation_step; // Плавность вращения плитки

    public string _MSG = "no massege";



    private Vector2 pivotPoint;
    public Vector2 new_coor;
    public Vector2 new_coor2;
    private bool camera_offset2;

    public GUIStyle myStyle = new GUIStyle();
    public GUIStyle myStyle_rich = new GUIStyle();
    public Vector2 m;

    public Texture mouseTextureOff;
    public Texture mouseTextureRot;
    public Texture mouseTextureScUkl;

    public GameObject[] list;


    public bool cursor_vid = true;

    public float minus_size = 0.01f;
    public string str_lang = "";


    public bool is_2plus;
    public bool is_2plus_but;
    public UnityScript.Lang.Array texture_for_combe = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array list_korob = new UnityScript.Lang.Array();
    public int active_plitka_tip;
    public string str1 = "";
    public string active_num_Combe = "";


    public bool is_timer;
    public float timer;
    public bool is_window_create_account;
    bool push_create_account;
    bool push_change_password_account;
    bool valid_login_account;
    bool valid_password_account;
    bool valid_email_account;

    public bool is_window_MyProject;
    public bool is_window_MyReport;
    bool window_report_enebled;
    public bool is_window_Main_menu;
    bool window_enebled;
    bool window_connection_enebled;
    public string tooltip = "";

    public Texture rgb_0_0_0;
    public Texture rgb_255_255_255;
    public Texture rgb_130_130_130;
    public Texture rgb_195_195_195;
    public Texture rgb_135_0_20;
    public Texture rgb_240_30_35;
    public Texture rgb_255_240_0;
    public Texture rgb_255_200_15;
    public Texture rgb_255_130_40;
    public Texture rgb_255_105_80;
    public Texture rgb_255_175_200;
    public Texture rgb_200_190_230;
    public Texture rgb_165_75_165;
    public Texture rgb_65_70_200;
    public Texture rgb_0_160_230;
    public Texture rgb_155_220_235;
    public Texture rgb_110_150_190;
    public Texture rgb_120_240_190;
    public Texture rgb_35_180_75;
    public Texture rgb_170_185_90;
    public Texture rgb_170_220_25;
    public Texture rgb_125_65_35;
    public Texture rgb_185_120_90;
    public Texture rgb_245_230_180;

    bool is_SetWindow_RGB;
    string _text = "3D\nи тд\n\n";
    Vector2 scrollPosition1;
    public string str_e_mail = "";
    public string str_name = "";
    public string str_tel = "";


    string memu_label = "";
    bool is_SetWindow_menu_zone;
    public Vector2 zone_offset = new Vector2(0, 0);
    public float zone_offset_x;
    public float zone_offset_y;
    public float zone_angle;

    bool is_SetWindow_menu_wall;
    Vector2 tmpVector2;


    int ij;
    float angle_step = 15f;
    bool is_SetWindow_menu_move;
    bool is_offset;
    string help2D3D = "";
    bool is_SetWindow_menu_tile;
    /// <summary>
    /// -1 until a tile is picked; caseCombe passes it to the three-parameter pattern builders.
    /// </summary>
    int active_plitka = -1;
    Vector2 scrollPosition2 = new Vector2(0, 0);
    Vector2 scrollPosition3 = new Vector2(0, 0);
    Vector2 scrollPosition4 = new Vector2(0, 0);

    bool is_SetWindow_collection;
    public string _label = "";
    bool window_preview_enebled;
    public int num_preview;
    public Texture cur_preview;

    bool window_par_smeta_enebled;
    bool window_par_smeta_no = true; 
    public float _0 = 5f;
    public float _25 = 25f;
    public float _50 = 50f;
    public float _75 = 75f;
    public float _100 = 100f;
    Vector2 scrollPosition = new Vector2(0, 0);
    string change = "Выбрать";
    public UnityScript.Lang.Array tmp = new UnityScript.Lang.Array();

    bool button_manufacturer;
    bool button_collection;
    string button_manufacturer_str = "";
    string button_collection_str = "";
    string str_c = "";

    public Texture mouseTexture;
    // Инструмент зона
    public bool iCursor = true;
    public bool is_tail_zone_list = true;
    public bool is_tileWall2 = true;
    public GameObject _zone;
    public bool is_add_active = true;
    public bool is_zone = true;
    public Texture _Texture;
    public UnityScript.Lang.Array arr_pol = new UnityScript.Lang.Array();
    /// <summary>
    /// is_save_Undo and is_load_Undo are set while the matching coroutine runs; need_save_Undo asks
    /// for a fresh state after a change.
    /// </summary>
    bool is_save_Undo;
    bool need_save_Undo;
    bool is_load_Undo;
    bool mesh_revers;
    public int _zone_length;
    private GameObject empty;
    /// <summary>
    /// The tiles that active_zone painted green, kept so not_active_zone can paint them white
    /// again.
    /// </summary>
    private UnityScript.Lang.Array plitks = new UnityScript.Lang.Array();
    private Mesh mesh;
    private Mesh mesh1;
    bool is_err;
    public UnityScript.Lang.Array new_list_plitka = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array list_rezult = new UnityScript.Lang.Array();
    UnityScript.Lang.Array arr_points = new UnityScript.Lang.Array();
    float minX_zone = 10f;
    float maxX_zone = -10f;
    float minY_zone = 10f;
    float maxY_zone = -10f;
    Vector2 c_zone;
    /// <summary>
    /// Item_zone records of the zones in the scene; number_activeZone indexes the active one and is
    /// -1 when none is active.
    /// </summary>
    UnityScript.Lang.Array Zone_list = new UnityScript.Lang.Array();
    int number_activeZone;
    GameObject activeZone;
    ZoneData myZone;


    #region Awake()
    /// <summary>
    /// Frees assets no longer referenced before the scene builds its own objects.
    /// </summary>
    public virtual void Awake() {

    Resources.UnloadUnusedAssets();
}
#endregion Awake()

#region Start()
/// <summary>
/// Finds the scene's parts, waits one frame for the other scripts' Start, then builds the room.
/// </summary>
public virtual IEnumerator Start() {
     active_objectHit = new UnityScript.Lang.Array();
     mainObject = (global_sc)GameObject.Find("Main").GetComponent("global_sc");
     _core = (_core)GetComponent("_core");
     _report = (report)GetComponent("report");
     _pp = (pp)GetComponent("pp");
     room = GameObject.Find("room");
     // The objects the scene gave in the editor: the tile preview, the zone highlight, the model gizmo.
     plitka_projection = GameObject.CreatePrimitive(PrimitiveType.Cube);
     plitka_projection.name = "plitka_projection";
     // Colliders are turned off so raycasts go through the tile preview and the free-area
     // highlight to the wall behind them.
     plitka_projection.GetComponent<Collider>().enabled = false;
     plitka_projection.SetActive(false);
     zone_tile = GameObject.CreatePrimitive(PrimitiveType.Cube);
     zone_tile.name = "zone_tile";
     zone_tile.GetComponent<Collider>().enabled = false;
     zone_tile.SetActive(false);
     rulka = new GameObject("rulka");
     // The model gizmo's handles: move along x, y, z, turn in xz.
     string[] axis = { "x", "y", "z", "xz" };
     Color[] axis_color = { new Color32(0, 190, 10, 255), new Color32(0, 20, 255, 255), new Color32(255, 10, 10, 255), new Color32(125, 0, 10, 45) };
     // Handles 0 to 2 are bars 0.3 long on their own axis and 0.03 on the others, moved by half
     // their scale so they start at the gizmo's origin (x: scale (0.3,0.03,0.03), position
     // (0.15,0.015,0.015)); handle 3 is a flat 0.2 by 0.2 plate at the origin.
     for (int i = 0; i < 4; i++) {
         GameObject h = GameObject.CreatePrimitive(PrimitiveType.Cube);
         h.name = axis[i];
         h.transform.parent = rulka.transform;
         h.transform.localScale = i == 3 ? new Vector3(0.2f, 0.02f, 0.2f) : new Vector3(i == 0 ? 0.3f : 0.03f, i == 1 ? 0.3f : 0.03f, i == 2 ? 0.3f : 0.03f);
         h.transform.localPosition = i == 3 ? Vector3.zero : h.transform.localScale / 2f;
         h.GetComponent<Renderer>().material.color = axis_color[i];
         // Each handle gets a _3D_model component.
         h.AddComponent<_3D_model>();
     }
     rulka.SetActive(false);
            yield return null;
     _Light = _report._Light;
     d_Light = _Light.GetComponent<Light>();
     StartCoroutine(create_room());
}
#endregion Start()

#region create_room()
/// <summary>
/// Builds the room of the plan in global_sc: walls, floor, doors, windows, then the tiles of the current undo state.
/// </summary>
public virtual IEnumerator create_room() {
    // element_room is emptied first, so a rebuild does not stack on an old list.
    mainObject.element_room.Clear();
    create_Walls();
    create_pol();
    create_models();
    StartCoroutine(new DoorsGenerator(this).GetEnumerator());
    StartCoroutine(new WindowsGenerator(this).GetEnumerator());
    // The camera stands at the room's centre in x, at half the room height plus 0.2 (H_Room 270
    // gives 1.55), and 2 behind room_minZ. room_minZ comes from room_Min_Max, which create_pol
    // calls, so create_pol has to run before this line.
    transform.rotation = Quaternion.Euler(0, 0, 0);
    transform.position = new Vector3(mainObject.center_Room.x, mainObject.H_Room / 2f / 100f + 0.2f, room_minZ - 2f);
    view_wall();
    yield return null;
    // With saved states the tiles come back from UNDO[current_UNDO]; without any, the flag asks
    // for a first state to be saved.
    if (mainObject.UNDO.length > 0) StartCoroutine(load_Undo());
    else need_save_Undo = true;
}

// The floor: the outline of the plan as one flat slab, in the room's bounds, after the walls in active_wall_room.
public virtual void create_pol() {
    // The bounds have to be fresh before the outline is scaled by them.
    room_Min_Max();
    // The last point of active_room3 is left out; with fewer than three points left no floor is
    // made.
    int n = mainObject.active_room3.length - 1;
    if (n < 3) return;
    Vector2[] kontur = new Vector2[n];
    for (int i = 0; i < n; i++) {
        Vector3 v = (Vector3)mainObject.active_room3[i];
        // Each point is taken relative to the centre and divided by the room's width or depth,
        // giving an outline in -0.5..0.5 that localScale stretches back: for x from 0 to 4 (centre
        // 2), x = 4 gives 0.5, and scale 4 puts it 2 from the centre.
        kontur[i] = new Vector2((v.x - mainObject.center_Room.x) / (room_maxX - room_minX), (v.z - mainObject.center_Room.z) / (room_maxZ - room_minZ));
    }
    pol = GameObject.CreatePrimitive(PrimitiveType.Cube);
    pol.transform.parent = room.transform;
    change_mesh_tile(pol, kontur, true);
    pol.transform.position = new Vector3(mainObject.center_Room.x, 0f, mainObject.center_Room.z);
    // Turning 90 degrees about x lays the slab flat, so the outline's second coordinate runs along
    // world z.
    pol.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
    pol.transform.localScale = new Vector3(room_maxX - room_minX, room_maxZ - room_minZ, 0.001f);
    pol.GetComponent<Renderer>().material.shader = mainObject._shader_1;
    pol.GetComponent<Renderer>().material.color = mainObject.SHOV_Color;
    pol.name = "pol";
    // The floor's place in active_wall_room is after the walls; saved tiles name their wall by
    // this index, so the order must stay the same between save and load.
    mainObject.active_wall_room.Push(pol.transform);
}

// The furniture of the plan: per triple of active_model_room (base position, rotation, size) a box "model" with its origin at the base;
// the boxes of active_korob_room (centre, rotation, size): "_korob" with six sides to tile ("_wall": four round, the top, the bottom),
// put in active_wall_room after the room's walls and floor.
public virtual void create_models() {
    // active_model_room holds triples (position, rotation, size); i + 2 < length skips a trailing
    // incomplete triple, and i / 3 picks the matching ModelData.
    for (int i = 0; i + 2 < mainObject.active_model_room.length; i += 3) {
        GameObject m = GameObject.CreatePrimitive(PrimitiveType.Cube);
        Mesh mesh = m.GetComponent<MeshFilter>().mesh;
        Vector3[] v = mesh.vertices;
        // Raising every vertex by 0.5 and moving the collider with it puts the cube's origin on
        // its bottom face, so position is the base and scale.y the full height.
        for (int k = 0; k < v.Length; k++) v[k].y += 0.5f;
        mesh.vertices = v;
        m.GetComponent<BoxCollider>().center = new Vector3(0f, 0.5f, 0f);
        m.name = "model";
        m.tag = "model";
        m.transform.parent = room.transform;
        m.transform.position = (Vector3)mainObject.active_model_room[i];
        // The stored rotation is corrected by subtracting the model's own ModelData.Rotation.
        m.transform.rotation = Quaternion.Euler((Vector3)mainObject.active_model_room[i + 1] - ((ModelData)mainObject.active_models_room[i / 3]).Rotation);
        m.transform.localScale = (Vector3)mainObject.active_model_room[i + 2];
        m.GetComponent<Renderer>().material.mainTexture = ((ModelData)mainObject.active_models_room[i / 3]).tex_project;
    }
    for (int i = 0; i + 2 < mainObject.active_korob_room.length; i += 3) {
        Vector3 p = (Vector3)mainObject.active_korob_room[i];
        Vector3 s = (Vector3)mainObject.active_korob_room[i + 2];
        GameObject korob = new GameObject("_korob");
        korob.tag = "korob";
        korob.transform.parent = room.transform;
        // The stored position is the box's centre; the root goes down by half the height to sit on
        // the bottom.
        korob.transform.position = new Vector3(p.x, p.y - s.y / 2f, p.z);
        korob.transform.rotation = Quaternion.Euler((Vector3)mainObject.active_korob_room[i + 1]);
        for (int k = 0; k < 6; k++) {
            GameObject side = GameObject.CreatePrimitive(PrimitiveType.Cube);
            change_mesh_tile(side, new Vector2[] { new Vector2(-0.5f, -0.5f), new Vector2(-0.5f, 0.5f), new Vector2(0.5f, 0.5f), new Vector2(0.5f, -0.5f) }, true);
            side.name = "_wall";
            side.transform.parent = korob.transform;
            // Sides 0 to 3 turn by 0, 90, 180, 270 degrees about y and stand half the depth (even
            // k) or half the width (odd k) out along the turned -z, raised half the height. Side 4
            // lies at height s.y, side 5 at 0. For s = (1,2,0.5): side 0 is at (0,1,-0.25) sized 1
            // by 2, and side 1 is at (-0.5,1,0) sized 0.5 by 2.
            side.transform.localRotation = k < 4 ? Quaternion.Euler(0f, 90f * k, 0f) : Quaternion.Euler(k == 4 ? 90f : -90f, 0f, 0f);
            side.transform.localPosition = k < 4 ? side.transform.localRotation * new Vector3(0f, s.y / 2f, -(k % 2 == 0 ? s.z : s.x) / 2f) : new Vector3(0f, k == 4 ? s.y : 0f, 0f);
            side.transform.localScale = k < 4 ? new Vector3(k % 2 == 0 ? s.x : s.z, s.y, 0.001f) : new Vector3(s.x, s.z, 0.001f);
            side.GetComponent<Renderer>().material.shader = mainObject._shader_1;
            side.GetComponent<Renderer>().material.color = mainObject.SHOV_Color;
            mainObject.active_wall_room.Push(side.transform);
        }
    }
}
#endregion create_room()

#region cl_wall_room()
/// <summary>
/// Runs only when the outline has as many points as before. Segment i (point i to i+1) is taken to
/// be wall i in active_wall_room. A longer segment starts delete_child_wall on that wall. A shorter
/// one only marks the change. An equal one does nothing.
/// </summary>
public virtual void cl_wall_room() {//*** удаление с комнаты стен
    bool _isset = false;
    if (mainObject.active_room3.length == mainObject.active_room3_old.length) {
        for (int i = 0; (i < mainObject.active_room3.length - 1); i++) {
            if (Vector3.Distance((Vector3)mainObject.active_room3[i], (Vector3)mainObject.active_room3[i + 1]) > Vector3.Distance((Vector3)mainObject.active_room3_old[i], (Vector3)mainObject.active_room3_old[i + 1])) {
                Transform this2 = (Transform)mainObject.active_wall_room[i];
                 GameObject tmp = this2.gameObject ;
                
                StartCoroutine(delete_child_wall(tmp));   
                _isset = true;  
            
            } else if (Vector3.Distance((Vector3)mainObject.active_room3[i], (Vector3)mainObject.active_room3[i + 1]) >= Vector3.Distance((Vector3)mainObject.active_room3_old[i], (Vector3)mainObject.active_room3_old[i + 1])) {
                
            }else {              
                _isset = true;     
            }
          
        }
            // When any segment changed, the last entry of active_wall_room is also cleared;
            // delete_child_wall is started on it whichever way is_regular_wall answers.
            Transform this3 = (Transform)mainObject.active_wall_room[mainObject.active_wall_room.length - 1];       
               GameObject tmp1 = this3.gameObject ;
            if (_isset) {
                if (is_regular_wall(tmp1)) {
                   StartCoroutine(delete_child_wall(tmp1)); 
                  
                       
                } else {

                    StartCoroutine(delete_child_wall(tmp1));
                   
                }
            }
        if (_isset) {
           // The history is dropped because its states no longer fit the changed walls, and a new
           // state is asked for.
           mainObject.UNDO.Clear();
           need_save_Undo = true;
           }
        
    }
}
#endregion cl_wall_room


#region good_room()
public virtual IEnumerator good_room() {
    // childCount is read once. Each direct child named "_wall" or "pol" is cut by _core.cut_wall,
    // one per frame, and the sides of every "korob" box follow in the same way.
    int children = room.transform.childCount;
    int i = 0;
    GameObject _wall = null;
    for (i = 0; (i < children); i++) {
        _wall = room.transform.GetChild(i).gameObject;
        if (_wall.name == "_wall" | _wall.name == "pol") {
            this._core.cut_wall(_wall);

              yield return null;
        }
    }
    GameObject[] korobs = GameObject.FindGameObjectsWithTag("korob");
    int j = 0;
    int lenj = korobs.Length;
    while (j < lenj) {
        IEnumerator _walls = korobs[j].transform.GetEnumerator();
        while (_walls.MoveNext()) {
            Transform wall = (Transform)_walls.Current;
            if (wall.name == "_wall" | wall.name == "pol") {
                this._core.cut_wall(wall.gameObject);
                yield return null;
            }
        }
        j++;
    }
}
#endregion good_room()


#region room_Min_Max
public virtual void room_Min_Max() {
    
    // Starting at ±100 means a room with every x below -100 would keep room_maxX at -100; an empty
    // outline leaves the bounds crossed and puts the centre at 0.
    room_maxX = -100f;
    room_minX = 100f;
    room_maxZ = -100f;
    room_minZ = 100f;
    for (int i = 0; (i < mainObject.active_room3.length); i++) {
        Vector3 v1 = (Vector3)mainObject.active_room3[i];
        if (v1.x > room_maxX) {
            room_maxX = v1.x;
        }
        if (v1.x < room_minX) {
            room_minX = v1.x;
        }
        if (v1.z > room_maxZ) {
            room_maxZ = v1.z;
        }
        if (v1.z < room_minZ) {
            room_minZ = v1.z;
        }
    }

    room_maxY = mainObject.H_Room / 100f;

    // The centre is the middle of the bounds: x from 1 to 5 gives 3. Its height is half of
    // room_maxY.
    mainObject.center_Room = new Vector3((room_minX + ((room_maxX - room_minX) / 2)), (room_maxY / 2), (room_minZ + ((room_maxZ - room_minZ) / 2)));
    mainObject.center_Room_XZ = new Vector2((room_minX + ((room_maxX - room_minX) / 2)), (room_minZ + ((room_maxZ - room_minZ) / 2)));
    mainObject.center_Room_XY = new Vector2((room_minX + ((room_maxX - room_minX) / 2)), (room_maxY / 2));
    mainObject.center_Room_YZ = new Vector2((room_maxY / 2), (room_minZ + ((room_maxZ - room_minZ) / 2)));

}
#endregion

#region caseCombe
// Builds the laying pattern of the menu button: _core.create_Combe<num_Combe> with the tile in hand (or the two of "2+").
public virtual void caseCombe(string num_Combe) {
    active_num_Combe = num_Combe;
    // The builder is looked up by name on _core, so "3" finds create_Combe3; an unknown name does
    // nothing.
    System.Reflection.MethodInfo create = _core.GetType().GetMethod("create_Combe" + num_Combe);
    if (create == null) return;
    int par = create.GetParameters().Length;
    // The parameter count picks the arguments. Two take s_u and the joint SHOV / 100 (2 gives
    // 0.02). Three add active_plitka. Any other count takes the first two entries of
    // texture_for_combe, which must then exist.
    if (par == 2) create.Invoke(_core, new object[] { _core.s_u, mainObject.SHOV / 100f });
    else if (par == 3) create.Invoke(_core, new object[] { _core.s_u, active_plitka, mainObject.SHOV / 100f });
    else create.Invoke(_core, new object[] { _core.s_u, (int)texture_for_combe[0], (int)texture_for_combe[1], mainObject.SHOV / 100f });
}
#endregion

#region mesh, cursor
public virtual void change_mesh_tile(GameObject _Tile, Vector2[] v1, bool two_side) {
    // two_side picks _core's two-sided mesh builder; both take the outline in -0.5..0.5 that the
    // object's scale stretches.
    if (two_side) _core.change_mesh_tile_two_side(_Tile, v1);
    else _core.change_mesh_tile(_Tile, v1);
}

// The tile in hand: a hidden template of the tile's size (m) with its texture; mouseTexture and sc_x/sc_y (cm) draw it at the cursor.
public virtual GameObject create_cursor(float w, float h, float d, Texture2D texture) {
    // Only one template lives at a time; the previous plitka is destroyed, and the caller keeps
    // the returned tile.
    if (plitka != null) Destroy(plitka);
    GameObject tile = GameObject.CreatePrimitive(PrimitiveType.Cube);
    tile.name = "plitka";
    tile.transform.localScale = new Vector3(w, h, d);
    tile.GetComponent<Renderer>().material.mainTexture = texture;
    tile.SetActive(false);
    mouseTexture = texture;
    // Size in m times 100: w = 0.3 gives sc_x = 30.
    sc_x = w * 100f;
    sc_y = h * 100f;
    return tile;
}

public virtual int findIndexOf(object list, Vector3 item11) {
    UnityScript.Lang.Array _list = (UnityScript.Lang.Array)list;
    // list is read as triples and only the first element of each is compared; a match at element 6
    // returns 2. Unity's Vector3 == counts nearly equal vectors as equal.
    for (int i = 0; i < _list.length; i += 3) if ((Vector3)_list[i] == item11) return i / 3;
    return -1;
}
#endregion

#region walls
// Hides the walls between the camera and the room ("_back" points into the room), so the room is seen from outside.
public virtual void view_wall() {
    // wall_back[i] is paired with active_wall_room[i], so only as many walls as wall_back holds
    // are checked. A wall stays visible when the camera is on the same side of it as its marker.
    // Wall at z = 0, marker at z = 0.1, camera at z = -2: the dot product is -0.2, so the wall is
    // hidden.
    for (int i = 0; i < mainObject.wall_back.length; i++) {
        Transform w = (Transform)mainObject.active_wall_room[i];
        Vector3 a = transform.position - w.position;
        Vector3 b = ((Transform)mainObject.wall_back[i]).position - w.position;
        w.gameObject.SetActive(Vector3.Dot(a, b) > 0);
    }
}

public virtual void view_all_wall() {
    foreach (Transform w in mainObject.active_wall_room) w.gameObject.SetActive(true);
}

public virtual bool is_child_tile(Transform wall) {
    // Laid tiles are named "plitka(Clone)" and zones "_zone"; either counts as tiling.
    foreach (Transform child in wall) if (child.name == "plitka(Clone)" || child.name == "_zone") return true;
    return false;
}

public virtual bool is_zone_wall(GameObject wall) {
    foreach (Transform child in wall.transform) if (child.name == "_zone") return true;
    return false;
}

public virtual bool is_regular_wall(GameObject wall) {
    return !is_zone_wall(wall);
}

// Same size as the tile in hand: the laid tile's texture name is "tip*x*y*n*" in m.
public virtual bool is_good_texture(GameObject tile, GameObject _plitka) {
    // The name "1*0.3*0.6*4" against a template scaled (0.3, 0.6) matches within 0.001. A name
    // whose second or third field is not a number makes float.Parse throw.
    UnityScript.Lang.Array u = _pp.toArray(tile.GetComponent<Renderer>().material.mainTexture.name, "*");
    return Mathf.Abs(float.Parse((string)u[1], System.Globalization.CultureInfo.InvariantCulture) - _plitka.transform.localScale.x) < 0.001f && Mathf.Abs(float.Parse((string)u[2], System.Globalization.CultureInfo.InvariantCulture) - _plitka.transform.localScale.y) < 0.001f;
}

public virtual void good_zone() {
    _core.cut_wall(active_ObjectHit.gameObject);
}

// where: 0 the whole wall, 1 the row at pos.y, 2 the column at pos.x.
public virtual void change_tiles(Vector3 pos, Material mat, GameObject wall, int where) {
    // && binds tighter than ||: where 1 keeps tiles whose local y is within 0.001 of pos.y, and
    // where 2 those whose local x is. Only tiles the same size as plitka get the material, so
    // plitka must be set.
    foreach (Transform t in wall.transform)
        if (t.name == "plitka(Clone)" && (where == 0 || where == 1 && Mathf.Abs(t.localPosition.y - pos.y) < 0.001f || where == 2 && Mathf.Abs(t.localPosition.x - pos.x) < 0.001f) && is_good_texture(t.gameObject, plitka))
            t.GetComponent<Renderer>().sharedMaterial = mat;
}
public virtual void change_child_wall(Vector3 pos, Material mat, GameObject wall) { change_tiles(pos, mat, wall, 0); }
public virtual void change_line_child_wall(Vector3 pos, Material mat, GameObject wall) { change_tiles(pos, mat, wall, 1); }
public virtual void change_column_child_wall(Vector3 pos, Material mat, GameObject wall) { change_tiles(pos, mat, wall, 2); }

public virtual void rot(string where, Transform tile, Transform parent) {
    // A tile inside a zone is first written into the zone's change list with its angle plus 90,
    // which is the angle it gets next.
    if (where == "_zone") add_changeTile_in_Zone(tile.gameObject, tile.GetComponent<Renderer>().material.mainTexture.name, 90);
    tile.localRotation = Quaternion.Euler(tile.localEulerAngles.x, tile.localEulerAngles.y, tile.localEulerAngles.z + 90f);
}

// Orthographic view: steps of a tenth of the view, or back to the room's centre.
public virtual void move_2(string vector) {
    // orthographicSize is half the view's height, so with 1.8 one step is 0.18.
    float d = GetComponent<Camera>().orthographicSize / 10f;
    if (vector == "right") transform.position = transform.position + transform.TransformDirection(new Vector3(d, 0, 0));
    else if (vector == "left") transform.position = transform.position - transform.TransformDirection(new Vector3(d, 0, 0));
    else if (vector == "up") transform.position = transform.position + transform.TransformDirection(new Vector3(0, d, 0));
    else if (vector == "down") transform.position = transform.position - transform.TransformDirection(new Vector3(0, d, 0));
    else {
        // Any other word resets the zoom to 1.8 and puts the camera 1000 back along its view from
        // the room's centre.
        GetComponent<Camera>().orthographicSize = 1.8f;
        transform.position = mainObject.center_Room - transform.forward * 1000f;
    }
}
#endregion

#region selection
public virtual void add_active(Transform tile) {
    tile.gameObject.GetComponent<Renderer>().material.color = Color.green;
    active_objectHit.Push(tile);
}

public virtual IEnumerator clear_active_objectHit() {
    // Every laid tile on every wall and floor goes back to white, not only the selected ones.
    foreach (Transform w in mainObject.active_wall_room)
        foreach (Transform t in w)
            if (t.name == "plitka(Clone)") t.gameObject.GetComponent<Renderer>().material.color = Color.white;
    active_objectHit.Clear();
    yield return null;
}

public virtual void clear_active_models() {
    if (active_Model != null && active_Model.gameObject.GetComponent<Renderer>() != null) active_Model.gameObject.GetComponent<Renderer>().material.color = Color.white;
    active_Model = null;
    activeIDmodel = -1;
    rulka.SetActive(false);
    // The gizmo is detached from the model it followed.
    rulka.transform.parent = null;
}

// The bounds (wall-local) of the tiles in the list.
public virtual void getZone_list(object list, bool is_all) {
    // Starting at ±10, an empty list leaves the bounds crossed and the stored rect has a negative
    // size. Tiles spanning -0.5..0.5 in x give centre 0 and width 1.
    minX = 10f; maxX = -10f; minY = 10f; maxY = -10f;
    foreach (Transform t in (UnityScript.Lang.Array)list) {
        minX = Mathf.Min(minX, t.localPosition.x - t.localScale.x / 2f);
        maxX = Mathf.Max(maxX, t.localPosition.x + t.localScale.x / 2f);
        minY = Mathf.Min(minY, t.localPosition.y - t.localScale.y / 2f);
        maxY = Mathf.Max(maxY, t.localPosition.y + t.localScale.y / 2f);
    }
    if (is_all) active_ObjectHit_rect = new Rect(minX + (maxX - minX) / 2f, minY + (maxY - minY) / 2f, maxX - minX, maxY - minY);
}

// Moves the tiles of the list by offset (world), turning them by rot.
public virtual IEnumerator tail_zone_list(GameObject wall, object list, GameObject _plitka, Vector3 offset, Vector3 _rot) {
    foreach (Transform t in (UnityScript.Lang.Array)list) {
        // The offset is added in world space, the rotation to local Euler angles.
        t.position = t.position + offset;
        t.localEulerAngles = t.localEulerAngles + _rot;
    }
    yield return null;
}
#endregion

#region zones
public virtual void create_zone(GameObject wall) {
    activeZone = new GameObject();
    activeZone.name = "_zone";
    activeZone.transform.parent = wall.transform;
    activeZone.transform.localRotation = Quaternion.Euler(0, 0, 0);
    // World scale 1, as the zones _core.move_childs makes: the zone's tiles are sized in m.
    activeZone.transform.localScale = new Vector3(1f / wall.transform.localScale.x, 1f / wall.transform.localScale.y, 1f / wall.transform.localScale.z);
    activeZone.transform.localPosition = new Vector3(0f, 0f, 0f);
    activeZone.AddComponent<BoxCollider>();
    activeZone.AddComponent<_3D_zone>();
}

// A new record for the active zone on wall: outline (-0.5..0.5), size (m), centre (wall-local), pattern.
public virtual void new_zone(GameObject wall, Vector2[] kontur, float w, float h) {
    // The limits are centred on the zone: w = 1.2 gives -0.6..0.6. The centre is read from
    // activeZone, so the zone must already be placed.
    myZone = new ZoneData();
    foreach (Vector2 v in kontur) myZone._iUser.kontur.Push(v);
    myZone._iUser.minX = -w / 2f;
    myZone._iUser.maxX = w / 2f;
    myZone._iUser.minY = -h / 2f;
    myZone._iUser.maxY = h / 2f;
    myZone._iUser.center = activeZone.transform.localPosition;
    myZone._iUser.pos = activeZone.transform.position;
    myZone._iUser.number_listUseCombe = _core.add_ListUseCombe(_core.myCombeData);
    // The wall's index comes from a search of active_wall_room; the last match wins, and a wall
    // not in the list leaves the record's default.
    for (int i = 0; i < mainObject.active_wall_room.length; i++) if ((Transform)mainObject.active_wall_room[i] == wall.transform) myZone._iUser.number_wall = i;
    Zone_list.Push(myZone._iUser);
    number_activeZone = Zone_list.length - 1;
}

// A zone: its record in Zone_list; a wall: a new record of the active zone over the whole wall.
public virtual void get_zone_obj(GameObject wall) {
    // A zone is matched by its world position against the stored pos. Item_zone is a class, so
    // myZone shares the record in Zone_list and later edits land there. With no match myZone keeps
    // its earlier record.
    if (wall.name == "_zone") {
        for (int i = 0; i < Zone_list.length; i++)
            if (((Item_zone)Zone_list[i]).pos == wall.transform.position) {
                myZone = new ZoneData();
                myZone._iUser = (Item_zone)Zone_list[i];
                number_activeZone = i;
            }
    } else new_zone(wall, _pp.VerticesOfMesh(wall), wall.transform.localScale.x, wall.transform.localScale.y);
}

// The tiles of the wall go into the active zone, which takes the whole wall.
public virtual void get_zone_square(GameObject wall) {
    // The wall's tiles move into the zone before the record is made.
    _core.move_childs_wallInZone(wall, activeZone);
    get_zone_obj(wall);
}

public virtual void get_zone_square_border(GameObject wall, float w, float h) {
    new_zone(wall, _core.mesh_square, w, h);
}

public virtual void active_zone(GameObject zone) {
    // The earlier zone's highlight is removed first, so only one zone is painted.
    not_active_zone();
    activeZone = zone;
    get_zone_obj(zone);
    foreach (Transform t in zone.transform)
        if (t.name == "plitka(Clone)") {
            t.gameObject.GetComponent<Renderer>().material.color = Color.green;
            plitks.Push(t);
        }
}

public virtual void not_active_zone() {
    // The null check skips tiles destroyed since they were highlighted.
    foreach (Transform t in plitks) if (t != null) t.gameObject.GetComponent<Renderer>().material.color = Color.white;
    plitks.Clear();
    number_activeZone = -1;
}

// A zone dragged by _3D_zone: its record (found by the place it had) takes the new place.
public virtual void moved_zone(GameObject zone, Vector3 old_pos) {
    // The record is found by the place the zone had before the drag, since records are keyed by
    // position.
    foreach (Item_zone z in Zone_list) if (z.pos == old_pos) { z.pos = zone.transform.position; z.center = zone.transform.localPosition; }
    need_save_Undo = true;
}

public virtual void delete_zone(GameObject zone) {
    // Going from the end keeps RemoveAt from skipping the entry after a removed one.
    for (int i = Zone_list.length - 1; i >= 0; i--) if (((Item_zone)Zone_list[i]).pos == zone.transform.position) Zone_list.RemoveAt(i);
    if (zone == activeZone) not_active_zone();
    Destroy(zone);
}

public virtual void delete_child_zone() {
    foreach (Transform t in active_objectHit) if (t != null) Destroy(t.gameObject);
    active_objectHit.Clear();
}

public virtual void add_changeTile_in_Zone(GameObject tile, string tex_name, int angle) {
    // The tile's parent must be the zone, so get_zone_obj loads its record into myZone; the change
    // keeps the tile's local position and its new z angle.
    get_zone_obj(tile.transform.parent.gameObject);
    ChangeTileData change = new ChangeTileData();
    change._iUser.pos = tile.transform.localPosition;
    change._iUser.rot = new Vector3(0f, 0f, tile.transform.localEulerAngles.z + angle);
    change._iUser.tex_name = tex_name;
    myZone._iUser.change.Push(change._iUser);
}

// The free part of the wall around point (wall-local bounds in minX..maxY), up to the tiles, zones, doors and windows on it.
public virtual void getZone(GameObject wall, Vector3 point) {
    // The click point goes into wall-local space, where the wall spans -0.5..0.5, and the free
    // area starts as the whole wall.
    Vector3 p = wall.transform.InverseTransformPoint(point);
    minX = -0.5f; maxX = 0.5f; minY = -0.5f; maxY = 0.5f;
    foreach (Transform c in wall.transform) {
        if (c.name == "plitka(Clone)" || c.name == "door" || c.name == "_window") zone_bound(p, c.localPosition, c.localScale, c.gameObject.tag);
        // A zone's tiles are scaled by the zone's scale into wall-local space before they limit
        // the area.
        if (c.name == "_zone") foreach (Transform t in c) zone_bound(p, c.localPosition + Vector3.Scale(t.localPosition, c.localScale), Vector3.Scale(t.localScale, c.localScale), t.gameObject.tag);
    }
}
void zone_bound(Vector3 p, Vector3 c, Vector3 s, string tag) {
    // A tile tagged "v" is turned, so its width and height swap.
    float hx = (tag == "v" ? s.y : s.x) / 2f;
    float hy = (tag == "v" ? s.x : s.y) / 2f;
    // An obstacle overlapping the point's row limits x: one to the left raises minX to its right
    // edge, any other lowers maxX to its left edge. Point (0,0), tile at (0.3,0.05) sized 0.2:
    // 0.05 < 0.1 and 0.3 > 0, so maxX = 0.2. Columns limit y the same way.
    if (Mathf.Abs(c.y - p.y) < hy) { if (c.x < p.x) minX = Mathf.Max(minX, c.x + hx); else maxX = Mathf.Min(maxX, c.x - hx); }
    if (Mathf.Abs(c.x - p.x) < hx) { if (c.y < p.y) minY = Mathf.Max(minY, c.y + hy); else maxY = Mathf.Min(maxY, c.y - hy); }
}

// Shows the free part of the wall under the cursor (zone_tile) and the tile in hand snapped to it (plitka_projection).
public virtual void f_zone_tile(GameObject wall, RaycastHit _hit) {
    is_f_zone_tile = false;
    getZone(wall, _hit.point);
    zone_tile.transform.parent = wall.transform;
    zone_tile.transform.localRotation = Quaternion.Euler(0, 0, 0);
    // The highlight sits 0.05 in front of the wall on the local -z side, centred on and sized to
    // the free area.
    zone_tile.transform.localPosition = new Vector3(minX + (maxX - minX) / 2f, minY + (maxY - minY) / 2f, -0.05f);
    zone_tile.transform.localScale = new Vector3(maxX - minX, maxY - minY, 1f);
    zone_tile.SetActive(true);
    zone_tile_active = true;
    // With no tile in hand only the free area is shown.
    if (plitka == null) return;
    create_projection(wall, _hit.point);
    plitka_projection.SetActive(true);
}

// Lays the pattern in hand as a new zone over the free part of the wall under the click.
public virtual void tile_zone(GameObject wall, float angle, Vector2 offset) {
    // The point used is the last click in active_hit, not the cursor.
    getZone(wall, active_hit.point);
    // Wall-local sizes become metres through the wall's scale: 0.5 of a 3 m wall gives 1.5.
    float w = (maxX - minX) * wall.transform.localScale.x;
    float h = (maxY - minY) * wall.transform.localScale.y;
    create_zone(wall);
    // The zone has to be placed before the record is made, since new_zone reads its position.
    activeZone.transform.localPosition = new Vector3(minX + (maxX - minX) / 2f, minY + (maxY - minY) / 2f, 0f);
    get_zone_square_border(wall, w, h);
    myZone._iUser.rotate = angle;
    myZone._iUser.move = offset;
    StartCoroutine(offset_rotate_zone(activeZone, false));
}
#endregion

#region undo
// One state of the room in global_sc.UNDO: the tiles on the walls and floor, and the zones.
public virtual IEnumerator save_Undo() {
    is_save_Undo = true;
    // The flag is cleared first, so a change during the one-frame wait asks for another save.
    need_save_Undo = false;
    // Marked at once: the save button clears the mark right after starting this.
    mainObject.is_change_project = true;
    // The state is taken one frame later.
    yield return null;
    CurrentPlay play = new CurrentPlay();
    play._my3D = new My3D();
    for (int i = 0; i < mainObject.active_wall_room.length; i++)
        foreach (Transform t in (Transform)mainObject.active_wall_room[i])
            if (t.name == "plitka(Clone)") {
                TileInScene ts = new TileInScene();
                ts.tex_name = t.GetComponent<Renderer>().material.mainTexture.name;
                // The first field of the texture name is the tile's type.
                ts.tip = int.Parse((string)_pp.toArray(ts.tex_name, "*")[0]);
                ts.tag = t.gameObject.tag;
                ts.pos = t.localPosition;
                ts.rot = t.localEulerAngles;
                ts.scale = t.localScale;
                ts.number_wall = i;
                play._my3D._tile.Push(ts);
            }
    // Zones are stored as copies, so later edits to Zone_list do not change a saved state.
    foreach (Item_zone z in Zone_list) play._my3D._zone.Push(copy_zone(z));
    // States after current_UNDO are dropped before the push: length 5 with current 2 pops 4 and 3,
    // and the new state becomes index 3.
    for (int b = mainObject.UNDO.length - 1; b > mainObject.current_UNDO; b--) mainObject.UNDO.Pop();
    mainObject.UNDO.Push(play);
    mainObject.current_UNDO = mainObject.UNDO.length - 1;
    mainObject.is_Tile = play._my3D._tile.length > 0 || play._my3D._zone.length > 0;
    is_save_Undo = false;
}

public virtual Item_zone copy_zone(Item_zone z) {
    Item_zone c = new Item_zone();
    c.number_listUseCombe = z.number_listUseCombe; c.tag = z.tag; c.number_wall = z.number_wall; c.base_point_int = z.base_point_int;
    c.pos = z.pos; c.center = z.center; c.minX = z.minX; c.maxX = z.maxX; c.minY = z.minY; c.maxY = z.maxY; c.rotate = z.rotate; c.move = z.move;
    // The lists are new, but their elements are pushed as they are.
    foreach (object v in z.kontur) c.kontur.Push(v);
    foreach (object v in z.change) c.change.Push(v);
    return c;
}

// Rebuilds the room's tiles and zones from UNDO[current_UNDO].
public virtual IEnumerator load_Undo() {
    is_load_Undo = true;
    My3D my3D = ((CurrentPlay)mainObject.UNDO[mainObject.current_UNDO])._my3D;
    // Every wall and the floor lose their children before the saved ones are rebuilt.
    foreach (Transform w in mainObject.active_wall_room) StartCoroutine(delete_child_wall(w.gameObject));
    not_active_zone();
    Zone_list.Clear();
    yield return null;
    foreach (TileInScene ts in my3D._tile) {
        // The fourth field of the texture name is the tile's number in _core's list, which gives
        // its outline and material.
        int n = int.Parse((string)_pp.toArray(ts.tex_name, "*")[3]);
        GameObject tile = GameObject.CreatePrimitive(PrimitiveType.Cube);
        _core.change_mesh_tile(tile, _core.get_ConturForTip(ts.tip, n));
        tile.GetComponent<Renderer>().sharedMaterial = ((TileInMenuData)_core.get_ListUseTile(n))._iUser.mat;
        tile.name = "plitka(Clone)";
        tile.tag = ts.tag;
        // Tiles go back to the wall at the saved index, so active_wall_room must be built in the
        // same order as when saved.
        tile.transform.parent = (Transform)mainObject.active_wall_room[ts.number_wall];
        tile.transform.localPosition = ts.pos;
        tile.transform.localEulerAngles = ts.rot;
        tile.transform.localScale = ts.scale;
    }
    foreach (Item_zone z in my3D._zone) {
        create_zone(((Transform)mainObject.active_wall_room[z.number_wall]).gameObject);
        activeZone.transform.localPosition = z.center;
        myZone = new ZoneData();
        // The record is copied so the state in UNDO stays unchanged. Its pos is set to the new
        // zone's world position because lookups match by position.
        myZone._iUser = copy_zone(z);
        myZone._iUser.pos = activeZone.transform.position;
        Zone_list.Push(myZone._iUser);
        StartCoroutine(offset_rotate_zone(activeZone, false));
        // Each zone waits one second, so three zones take at least three seconds before good_room
        // runs.
        yield return new WaitForSeconds(1f);
    }
    StartCoroutine(good_room());
    mainObject.is_Tile = my3D._tile.length > 0 || my3D._zone.length > 0;
    is_load_Undo = false;
}
#endregion

#region windows
public virtual void SetWindow_Calc(int myId) {
    myStyle.richText = true;
    GUI.Box(new Rect(0, 0, 350, 350), string.Empty, mainObject.myStyle_window_350x350);
    if (GUI.Button(new Rect(314, 4, 32, 32), new GUIContent(string.Empty, "закрыть"), mainObject.myStyle_clouse)) {
        is_window_Calc = false;
        _time1 = 0;
        _time2 = 0;
    }
    // The totals are read from report's fields and shown with two decimals.
    GUI.Label(new Rect(10, 40, 330, 150), "<size=14><color=black>Площадь стен: " + _report.S_walls.ToString("f2") + " м²\nПлощадь пола: " + _report.S_floor.ToString("f2") + " м²\nДвери: " + _report.S_doors.ToString("f2") + " м²\nОкна: " + _report.S_windows.ToString("f2") + " м²\nКороба: " + _report.S_wall_korob.ToString("f2") + " м²\nПлитка: " + _report.S_plitks.ToString("f2") + " м²\nКлей: " + _report.R_klej.ToString("f2") + " кг\nЗатирка: " + _report.R_grout.ToString("f2") + " кг</color></size>", myStyle);
    for (int i = 0; i < mainObject.list_texture.length; i++) {
        UnityScript.Lang.Array u = _pp.toArray(((Texture)mainObject.list_texture[i]).name, "*");
        TileInMenuData tile = (TileInMenuData)_core.get_ListUseTile(int.Parse((string)u[3]));
        // Line i shows texture i of list_texture with the count smeta[i] rounded up, so smeta must
        // follow the order of list_texture; each line is 20 below the one before, from 195.
        GUI.Label(new Rect(10, 195 + i * 20, 330, 20), "<size=14><color=black>" + tile._iUser.name + " " + (tile._iUser.size.x * 100f).ToString("0.#") + "x" + (tile._iUser.size.y * 100f).ToString("0.#") + " см: " + System.Math.Ceiling(System.Convert.ToSingle(mainObject.smeta[i])) + " шт</color></size>", myStyle);
    }
}

public virtual void SetWindow_light(int myId) {
    myStyle.richText = true;
    if (GUI.Button(new Rect(152, 20, 32, 32), new GUIContent(string.Empty, "закрыть"), mainObject.myStyle_clouse)) {
        window_light_enebled = false;
        _time1 = 0;
        _time2 = 0;
    }
    GUI.Label(new Rect(10, 60, 170, 20), "<size=14><color=black>Освещение</color></size>", myStyle);
    d_Light.intensity = GUI.HorizontalSlider(new Rect(10, 85, 168, 20), d_Light.intensity, 0f, 2f);
    // The intensity, 0 to 2, is copied to mainObject on every draw so it outlives this scene.
    mainObject.d_Light_intensity = d_Light.intensity;
}

// Мои проекты: a click loads the project and builds the scene again from it.
public virtual void SetWindow_MyProject(int myId) {
    myStyle.richText = true;
    GUI.Box(new Rect(0, 0, 350, 350), string.Empty, mainObject.myStyle_window_350x350);
    if (GUI.Button(new Rect(314, 4, 32, 32), new GUIContent(string.Empty, "закрыть"), mainObject.myStyle_clouse)) {
        is_window_MyProject = false;
        _time1 = 0;
        _time2 = 0;
    }
    int listY = 40;
    foreach (string item in mainObject.list_project) {
        if (GUI.Button(new Rect(10, listY, 310, 21), "<size=15><color=black>" + item + "</color></size>", mainObject.myStyle_item_list)) {
            is_window_MyProject = false;
            mainObject._ProjectName = item;
            mainObject._data = string.Empty;
            // The project is loaded, turned into undo states, and s_project reloads the scene when
            // that is done.
            StartCoroutine(mainObject.Load_MySQL(mainObject.login_account, item));
            StartCoroutine(mainObject.preporation_In_UNDO());
            StartCoroutine(s_project());
        }
        listY += 21;
    }
}
public IEnumerator s_project() {
    // After one frame it waits while is_preporation_In_UNDO is set, then loads the "3D" scene
    // again.
    yield return null;
    while (mainObject.is_preporation_In_UNDO) yield return null;
    Application.LoadLevel("3D");
}

// Список сформированных отчетов: "project*link*file*date"; a click opens the report.
public virtual void SetWindow_MyReport(int myId) {
    myStyle.richText = true;
    GUI.Box(new Rect(0, 0, 350, 350), string.Empty, mainObject.myStyle_window_350x350);
    if (GUI.Button(new Rect(314, 4, 32, 32), new GUIContent(string.Empty, "закрыть"), mainObject.myStyle_clouse)) {
        window_report_enebled = false;
        is_window_MyReport = false;
        _time1 = 0;
        _time2 = 0;
    }
    int listY = 40;
    foreach (string item in mainObject.list_report) {
        // Fields 0 and 3 are shown, and field 1 is appended to the service path after "smeta/".
        UnityScript.Lang.Array r = _pp.toArray(item, "*");
        if (GUI.Button(new Rect(10, listY, 310, 21), "<size=15><color=black>" + r[0] + "  " + r[3] + "</color></size>", mainObject.myStyle_item_list)) {
            // In WebGL the report opens in a new browser tab through JavaScript; elsewhere the
            // system opens the URL.
            if (mainObject.is_webgl) Application.ExternalEval("window.open(\"" + mainObject.url_base + mainObject.path_service + "smeta/" + r[1] + "\",\"_blank\")");
            else Application.OpenURL(mainObject.url_base + mainObject.path_service + "smeta/" + r[1]);
        }
        listY += 21;
    }
}

public virtual void SetWindow_YesNo_exit(int myId) {
    myStyle.richText = true;
    GUI.Box(new Rect(0, 0, 350, 140), string.Empty, mainObject.myStyle_window_change_plan);
    // Saving is offered only for a changed project with a signed-in account; without it a single
    // exit button takes the place of Yes and No.
    bool save = mainObject.is_change_project && mainObject.id_account != string.Empty;
    GUI.Label(new Rect(15, 10, 320, 60), "<size=12>" + (save ? "Проект содержит изменения.\nСохранить изменения перед закрытием?" : "Выход из программы") + "</size>", myStyle);
    if (save && GUI.Button(new Rect(10, 85, 80, 32), new GUIContent("Да", mainObject.help_list[37]), mainObject.myStyle_button_big_158x32_blue)) {
        StartCoroutine(mainObject.statistic("2"));
        mainObject._data = string.Empty;
        // The undo states are written into the project before exit, and the change flag is
        // cleared.
        mainObject.preporation_From_UNDO(true);
        mainObject.is_change_project = false;
        exit();
    }
    if (GUI.Button(save ? new Rect(95, 85, 80, 32) : new Rect(10, 85, 168, 32), new GUIContent(save ? "Нет" : "Выйти", mainObject.help_list[37]), mainObject.myStyle_button_big_158x32_blue)) exit();
    if (GUI.Button(new Rect(182, 85, 158, 32), new GUIContent(mainObject.help_list[38], string.Empty), mainObject.myStyle_button_big_158x32)) {
        window_YesNo_exit_enebled = false;
        _time1 = 0;
        _time2 = 0;
    }
}
void exit() {
    StartCoroutine(mainObject.statistic("10"));
    // On desktop the settings are written and the application quits; in WebGL the base URL is
    // opened in the browser.
    if (!mainObject.is_webgl) {
        mainObject.write_settings(mainObject.get_settings_str());
        Application.Quit();
    } else Application.ExternalEval("window.open(\"" + mainObject.url_base + "\")");
}
#endregion
}
