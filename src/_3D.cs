using UnityEngine;
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using System;

[System.SerializableAttribute()]
public class _3D : MonoBehaviour {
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

    public GUIStyle toolTipStyle;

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


    public float maxX = 10f;
    public float minX = 10f;
    public float maxY = 10f;
    public float minY = 10f;
    public float maxZ = 10f;
    public float minZ = 10f;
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
    public int activeIDmodel = -1;
    public Rect active_ObjectHit_rect = new Rect(0, 0, 0, 0);
    public RaycastHit active_hit;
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
    bool is_save_Undo;
    bool need_save_Undo;
    bool is_load_Undo;
    bool mesh_revers;
    public int _zone_length;
    private GameObject empty;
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
    UnityScript.Lang.Array Zone_list = new UnityScript.Lang.Array();
    int number_activeZone;
    GameObject activeZone;
    ZoneData myZone;


    #region Awake()
    public virtual void Awake() {

    // Frees assets left from a previous scene before this planner sets itself up.
    Resources.UnloadUnusedAssets();
}
#endregion Awake()

#region Start()
/// <summary>
/// Resets the hit list at startup, then waits one frame before finishing.
/// </summary>
public virtual IEnumerator Start() {
     active_objectHit = new UnityScript.Lang.Array();
            yield return null;
}
#endregion Start()

#region create_room()
/// <summary>
/// Does no work yet and finishes on its first step.
/// </summary>
public virtual IEnumerator create_room() {


    yield break;
}
#endregion create_room()

#region cl_wall_room()
public virtual void cl_wall_room() {//*** удаление с комнаты стен
    bool _isset = false;
    // Only runs when the outline kept its corner count; if points were added or removed, nothing
    // is deleted and the undo history is left alone.
    if (mainObject.active_room3.length == mainObject.active_room3_old.length) {
        // Stops one short of the end because each step reads point i and i + 1; the closing edge
        // is not measured in this loop.
        for (int i = 0; (i < mainObject.active_room3.length - 1); i++) {
            // Compares each edge's length with the same edge of the previous outline. An edge that
            // grew has its wall deleted; an edge that kept its length leaves the wall alone; an
            // edge that shrank deletes nothing here but still marks the room as changed.
            if (Vector3.Distance((Vector3)mainObject.active_room3[i], (Vector3)mainObject.active_room3[i + 1]) > Vector3.Distance((Vector3)mainObject.active_room3_old[i], (Vector3)mainObject.active_room3_old[i + 1])) {
                // Assumes active_wall_room is indexed in step with the outline edges, so wall i
                // belongs to the edge from point i to point i + 1.
                Transform this2 = (Transform)mainObject.active_wall_room[i];
                 GameObject tmp = this2.gameObject ;
                
                // Deletion runs as a coroutine, so the wall may still exist when this method
                // returns.
                StartCoroutine(delete_child_wall(tmp));   
                _isset = true;  
            
            } else if (Vector3.Distance((Vector3)mainObject.active_room3[i], (Vector3)mainObject.active_room3[i + 1]) >= Vector3.Distance((Vector3)mainObject.active_room3_old[i], (Vector3)mainObject.active_room3_old[i + 1])) {
                
            }else {              
                _isset = true;     
            }
          
        }
            // The last wall is read whenever the counts match, so active_wall_room must not be
            // empty at this point or the index goes out of range.
            Transform this3 = (Transform)mainObject.active_wall_room[mainObject.active_wall_room.length - 1];       
               GameObject tmp1 = this3.gameObject ;
            // The last wall is deleted whenever any edge changed, so the closing wall is rebuilt
            // even though its own edge was never measured; both branches delete it whether or not
            // it is a regular wall.
            if (_isset) {
                if (is_regular_wall(tmp1)) {
                   StartCoroutine(delete_child_wall(tmp1)); 
                  
                       
                } else {

                    StartCoroutine(delete_child_wall(tmp1));
                   
                }
            }
        // Undo steps recorded against the old walls cannot be replayed after walls are deleted, so
        // the history is cleared and a fresh save is flagged.
        if (_isset) {
           mainObject.UNDO.Clear();
           need_save_Undo = true;
           }
        
    }
}
#endregion cl_wall_room


#region good_room()
/// <summary>
/// Re-cuts every wall and floor surface, first directly under the room and then under each object
/// tagged "korob". It yields after each cut so the work is spread over frames instead of stalling
/// one frame.
/// </summary>
public virtual IEnumerator good_room() {
    int children = room.transform.childCount;
    int i = 0;
    GameObject _wall = null;
    // The child count is read once before the loop; if cut_wall adds or removes children of the
    // room, indices after that point shift.
    for (i = 0; (i < children); i++) {
        _wall = room.transform.GetChild(i).gameObject;
        // Only children named exactly "_wall" or "pol" are cut; other children are skipped. The
        // non-short-circuit | is harmless here because both sides are plain comparisons.
        if (_wall.name == "_wall" | _wall.name == "pol") {
            this._core.cut_wall(_wall);

              yield return null;
        }
    }
    // The tagged boxes are collected once; boxes created while this coroutine runs are not
    // processed.
    GameObject[] korobs = GameObject.FindGameObjectsWithTag("korob");
    int j = 0;
    int lenj = korobs.Length;
    while (j < lenj) {
        // Walks only the direct children of each box, not deeper descendants.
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
/// <summary>
/// Recomputes the room's horizontal bounds from the outline points and its height from H_Room, then
/// stores the centre in 3D and in each plane.
/// </summary>
public virtual void room_Min_Max() {
    
    // The starting values of -100 and 100 make any point inside ±100 replace them. With an empty
    // outline they stay put, so the min is greater than the max and the centre comes out at 0 on X
    // and Z.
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

    // H_Room is divided by 100, so a value of 270 gives a height of 2.7. The floor is taken to be
    // at y = 0, which is why the vertical centre below is half this height.
    room_maxY = mainObject.H_Room / 100f;

    // Midpoint of the bounds. For example, x from -2 to 4 gives -2 + 6 / 2 = 1, and a 2.7 height
    // gives y = 1.35.
    mainObject.center_Room = new Vector3((room_minX + ((room_maxX - room_minX) / 2)), (room_maxY / 2), (room_minZ + ((room_maxZ - room_minZ) / 2)));
    mainObject.center_Room_XZ = new Vector2((room_minX + ((room_maxX - room_minX) / 2)), (room_minZ + ((room_maxZ - room_minZ) / 2)));
    mainObject.center_Room_XY = new Vector2((room_minX + ((room_maxX - room_minX) / 2)), (room_maxY / 2));
    // This vector holds Y first and Z second, so its x component is the height midpoint, not a
    // room X.
    mainObject.center_Room_YZ = new Vector2((room_maxY / 2), (room_minZ + ((room_maxZ - room_minZ) / 2)));

}
#endregion
}
