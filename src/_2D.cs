/*
 * Sets up a Unity camera component for the 2D room plan. Start binds to the shared global_sc on
 * the object named Main, looks up helper scene objects and builds the active room. It then places
 * an orthographic camera over the room's bounds in plan mode and flags whether the current undo
 * snapshot holds tiles or zones. Finally it waits for two shared flags before clearing the loading
 * state and registering two adverts. camera_start_pos relies on room_Min_Max, which turns
 * mainObject.active_room3 and H_Room into bounds and centre points stored back on mainObject. The
 * many fields hold input, window and placement state for the rest of the partial class.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

[Serializable]
public partial class _2D : MonoBehaviour
{
    /// <summary>
    /// Start assigns this before anything else. is_Tiles, camera_start_pos and room_Min_Max all
    /// dereference it, so calling them before Start would throw a NullReferenceException.
    /// </summary>
    global_sc mainObject;

    private bool mouseBtnDown0;
    private bool mouseBtnUp0;
    private bool mouseBtnUp1;
    private bool mouseBtnDown1;
    private bool leftCTRL;
    public bool LeftShift;
    public bool mouseCamera;
    public bool mouseCameraScroll = true;
    private bool Delete;
    public bool Change_room;
    private bool is_create_room = true;
    public bool is_del_Point = true;

    private double _time1;
    private double _time2;
    private float mousePosX_Start;
    private float mousePosY_Start;
    private float mousePosX;
    private float mousePosY;

    /// <summary>
    /// Start overwrites this default with 0.5.
    /// </summary>
    private float scrollSpeed = 3;
    public int speedRot = 10;


    public Transform objectHit;
    public Vector3 offset;
    public int activeID = -1;
    public int activeIDmodel = -1;
    public int activeIDdoor = -1;
    public int activeIDwindow = -1;
    public int activeIDkorob = -1;
    public Transform activeWall;

    public UnityScript.Lang.Array active_objectHit = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array active_room = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array active_room1 = new UnityScript.Lang.Array();
    /// <summary>
    /// Start assigns both limits again with these same values, 0.1 and 15.
    /// </summary>
    public float zoom_min = 0.1f;
    public int zoom_max = 15;
    public Texture room1_texture;
    public Texture room2_texture;
    public Texture room3_texture;
    public Texture room4_texture;
    public Texture room5_texture;
    public Texture room6_texture;
    public Texture room7_texture;
    public Texture room8_texture;
    public Texture room9_texture;
    public GUIStyle toolTipStyle = new GUIStyle();
    int timer1;
    int timer2;
    double _time1_2;
    double _time2_2;
    bool timerFlag;
    /// <summary>
    /// Start looks this up by name with GameObject.Find, so it is null if no object named room
    /// exists.
    /// </summary>
    public GameObject room;
    public bool readygetZone = true;
    public RaycastHit hit;
    /// <summary>
    /// Start finds this by the name modelCamera and deactivates it at once, so it is inactive from
    /// the first frame.
    /// </summary>
    public GameObject camera2;
    public pp _pp;
    public ModelUserData myModelData_menu_active = new ModelUserData();
    /// <summary>
    /// room_Min_Max recomputes these: X and Z from the outline vertices, and room_maxY from the
    /// room height. room_minY stays at zero there.
    /// </summary>
    public float room_maxY = 2.7f;
    public float room_minY;
    public float room_maxX = 10;
    public float room_minX = 10;
    public float room_maxZ = 10;
    public float room_minZ = 10;
    bool is_cursor_work_zone;
    private float xRotateSpeed = 250.0f;
    private float yRotateSpeed = 120.0f;
    private float yRotateMinLimit = -45f;
    private float yRotateMaxLimit = 80f;
    private float xMoveSpeed = 10f;
    private float yMoveSpeed = 10f;
    private float dTime = 0.03f;
    private UnityScript.Lang.Array active_room_future = new UnityScript.Lang.Array();
    private UnityScript.Lang.Array active_wall_room_future = new UnityScript.Lang.Array();
    bool is_find_cursor;
    private Texture _texture;
    /// <summary>
    /// Start replaces this 2.5 default with 1.0.
    /// </summary>
    public float step2D = 2.5f;


    Rect window;
    Rect window1;
    Rect window2;
    Rect window3;
    Rect window4;
    Rect window5;
    Rect window6;
    Rect window11;
    Rect window16;
    Rect window12;

    Rect window20;

    Rect window_Main_menu;

    Rect window_settings;

    Rect window_MyProject;

    Rect window_report;



    public GUISkin guiSkin3;

    bool is_window_settings;

    bool window_enebled_start;
    bool window_connection_enebled;
    bool window_enebled;
    bool window_san_create_enebled;
    bool window_san_view_enebled;
    bool window_san_enebled;
    public bool window_korob_enebled;
    bool window_wall_enebled;
    bool window_door_enebled;
    bool window_smeta_enebled;
    bool window_window_enebled;
    bool window_YesNo_enebled;
    bool window_help_enebled;
    bool maybe_clear;

    Event e;
    private float WindowX;
    private float WindowY;
    public Vector2 m;
    private Vector3 screenPoint;

    public Transform activeHit;
    public Texture mouseTexturePaint;
    public Texture mouseTextureD1;
    public Texture mouseTextureD2;
    public Texture mouseTextureW1;
    public Texture mouseTextureW2;

    float rotAngle;
    Vector2 pivotPoint;

    public GUIStyle myStyle = new GUIStyle();
    public GUIStyle myStyle_rich = new GUIStyle();
    public GUIStyle myStyle_1 = new GUIStyle();
    public GUIStyle myStyle_3D = new GUIStyle();
    /// <summary>
    /// Start replaces this initial text with entry 8 of mainObject.help_list.
    /// </summary>
    private string i_str = "Отключить подсказки";
    Vector3 scale_model_def;
    Vector3 scale_model;
    Vector3 _modelPosition;
    Vector3 _modelRotion;

    public string str1 = string.Empty;
    public int number_wall_widht;
    public bool is_change_wall_widht;
    public string change_wall_widht = string.Empty;
    public float new_widht;

    public string str;
    public string str_lang = string.Empty;
    Rect window12b;
    Rect window1b;
    public bool window_models_enebled;
    public bool is_SetWindow_models;
    public bool window_YesNo_exit_enebled;
    public Vector2 scrollPosition11;

    public bool window_bundle_create_enebled;

    string button_models_str;
    string str_c = string.Empty;
    public Vector2 scrollPosition14;
    public string active_models = string.Empty;
    public bool button_models;
    public string active_repair = string.Empty;

    public float sc_x;
    public float sc_y;
    public Texture mouseTexture;
    public bool is_SetWindow_group_models;
    public bool window_group_models_enebled;



    public int model_menu_number = -1;
    public bool is_flag_menu_model;


    public bool iCursor;
    public Vector3 scale_korob;
    public Vector3 _korobPosition;

    public Vector3 _korobRotion;

    public bool on_window;

    public bool is_timer;
    public float timer;

    public bool is_window_registration;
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

    /// <summary>
    /// Closed outline whose last vertex repeats the first. Like room2 to room9, it lies in the
    /// square from 8 to 10.5 on X and Z at height 1. This one is the full square; the others cut
    /// 0.5-unit notches from one or two of its corners.
    /// </summary>
    UnityScript.Lang.Array room1 = new UnityScript.Lang.Array() {
        new Vector3(8, 1, 8),
        new Vector3(8, 1, 10.5f),
        new Vector3(10.5f, 1, 10.5f),
        new Vector3(10.5f, 1, 8),
        new Vector3(8, 1, 8),
    };

    /// <summary>
    /// Notch at the corner of smallest X and largest Z: the edge stops at z 10, steps over to x
    /// 8.5, then reaches z 10.5.
    /// </summary>
    UnityScript.Lang.Array room2 = new UnityScript.Lang.Array() {
        new Vector3(8, 1, 8),
        new Vector3(8, 1, 10),
        new Vector3(8.5f, 1, 10),
        new Vector3(8.5f, 1, 10.5f),
        new Vector3(10.5f, 1, 10.5f),
        new Vector3(10.5f, 1, 8),
        new Vector3(8, 1, 8),
    };

    /// <summary>
    /// Notch at the corner of largest X and largest Z.
    /// </summary>
    UnityScript.Lang.Array room3 = new UnityScript.Lang.Array() {
        new Vector3(8, 1, 8),
        new Vector3(8, 1, 10.5f),
        new Vector3(10, 1, 10.5f),
        new Vector3(10, 1, 10),
        new Vector3(10.5f, 1, 10),
        new Vector3(10.5f, 1, 8),
        new Vector3(8, 1, 8),
    };


    /// <summary>
    /// Notch at the corner of largest X and smallest Z.
    /// </summary>
    UnityScript.Lang.Array room4 = new UnityScript.Lang.Array() {
        new Vector3(8, 1, 8),
        new Vector3(8, 1, 10.5f),
        new Vector3(10.5f, 1, 10.5f),
        new Vector3(10.5f, 1, 8.5f),
        new Vector3(10, 1, 8.5f),
        new Vector3(10, 1, 8),
        new Vector3(8, 1, 8),
    };


    /// <summary>
    /// Notch at the corner of smallest X and smallest Z. The outline starts at (8, 8.5), not at a
    /// corner of the square, and still closes on that first vertex.
    /// </summary>
    UnityScript.Lang.Array room5 = new UnityScript.Lang.Array() {
        new Vector3(8, 1, 8.5f),
        new Vector3(8, 1, 10.5f),
        new Vector3(10.5f, 1, 10.5f),
        new Vector3(10.5f, 1, 8),
        new Vector3(8.5f, 1, 8),
        new Vector3(8.5f, 1, 8.5f),
        new Vector3(8, 1, 8.5f),
    };

    /// <summary>
    /// Notches at both corners of largest Z.
    /// </summary>
    UnityScript.Lang.Array room6 = new UnityScript.Lang.Array() {
        new Vector3(8, 1, 8),
        new Vector3(8, 1, 10),
        new Vector3(8.5f, 1, 10),
        new Vector3(8.5f, 1, 10.5f),
        new Vector3(10, 1, 10.5f),
        new Vector3(10, 1, 10),
        new Vector3(10.5f, 1, 10),
        new Vector3(10.5f, 1, 8),
        new Vector3(8, 1, 8),
    };

    /// <summary>
    /// Notches at both corners of smallest Z.
    /// </summary>
    UnityScript.Lang.Array room7 = new UnityScript.Lang.Array() {
        new Vector3(8, 1, 8.5f),
        new Vector3(8, 1, 10.5f),
        new Vector3(10.5f, 1, 10.5f),
        new Vector3(10.5f, 1, 8.5f),
        new Vector3(10, 1, 8.5f),
        new Vector3(10, 1, 8),
        new Vector3(8.5f, 1, 8),
        new Vector3(8.5f, 1, 8.5f),
        new Vector3(8, 1, 8.5f),
    };

    /// <summary>
    /// Notches at both corners of smallest X.
    /// </summary>
    UnityScript.Lang.Array room8 = new UnityScript.Lang.Array() {
        new Vector3(8, 1, 8.5f),
        new Vector3(8, 1, 10),
        new Vector3(8.5f, 1, 10),
        new Vector3(8.5f, 1, 10.5f),
        new Vector3(10.5f, 1, 10.5f),
        new Vector3(10.5f, 1, 8),
        new Vector3(8.5f, 1, 8),
        new Vector3(8.5f, 1, 8.5f),
        new Vector3(8, 1, 8.5f),
    };

    /// <summary>
    /// Notches at both corners of largest X.
    /// </summary>
    UnityScript.Lang.Array room9 = new UnityScript.Lang.Array() {
        new Vector3(8, 1, 8),
        new Vector3(8, 1, 10.5f),
        new Vector3(10, 1, 10.5f),
        new Vector3(10, 1, 10),
        new Vector3(10.5f, 1, 10),
        new Vector3(10.5f, 1, 8.5f),
        new Vector3(10, 1, 8.5f),
        new Vector3(10, 1, 8),
        new Vector3(8, 1, 8),
    };

    private Texture active_texture;
    Vector2 scrollPosition;
    Vector2 scrollPosition22;
    float SHOV_mm;
    bool flag_add_door;
    bool flag_add_door_act;
    bool flag_add_window;
    bool flag_add_window_act;
    public float w_wall = 400;

    Vector2 scrollPosition2;
    public int activeIDmodel_menu = -1;
    public Texture model1_texture;
    public Texture model1_texture_2;
    public Texture model2_texture;
    public Texture model2_texture_2;
    public Texture model3_texture;
    public Texture model3_texture_2;
    public Texture model4_texture;
    public Texture model4_texture_2;
    public Texture model5_texture;
    public Texture model5_texture_2;
    public Texture model6_texture;
    public Texture model6_texture_2;
    public Texture model7_texture;
    public Texture model7_texture_2;
    public Texture model8_texture;
    public Texture model8_texture_2;
    public float w_model = 1.0f;
    public float s_model = 1.0f;
    float h_model = 1.0f;
    float x_model = 1.0f;
    float y_model = 1.0f;
    float h_pol_model = 1.0f;
    float floor_model;

    public float w_korob = 1.0f;
    public float s_korob = 1.0f;
    float h_korob = 1.0f;
    float x_korob = 1.0f;
    float y_korob = 1.0f;
    float h_pol_korob = 1.0f;
    float floor_korob;


    public float r_model;
    public bool is_model;
    public float r_korob;
    public bool is_korob;


    Vector2 scrollPosition3;
    public int activeIDdoor_menu = -1;
    public Texture door1_texture;
    public Texture door2_texture;
    public Texture door3_texture;
    public Texture door4_texture;
    public Texture door5_texture;
    public Texture door1t_texture;
    public Texture door2t_texture;
    public Texture door3t_texture;
    public Texture door4t_texture;
    public Texture door5t_texture;
    public float w_door = 1.2f;
    float h_door = 2.0f;
    float d_door = -1.0f;
    private bool is_door = true;

    public GUISkin guiSkin;

    bool ind;


    Vector2 scrollPosition4;
    public int activeIDwindow_menu = -1;
    public Texture window1_texture;
    public Texture window2_texture;
    public Texture window3_texture;
    public Texture window4_texture;
    public Texture window5_texture;
    public Texture window6_texture;
    public Texture window7_texture;
    public Texture window8_texture;
    public Texture window9_texture;
    public float w_window = 1.0f;
    float h_window = 1.0f;
    float d_window = -1.0f;
    float h_pol = -1.0f;
    private bool is_window = true;

    Vector2 scrollPosition1;
    private string _label = string.Empty;
    string _name;
    string _position;
    string _rotation;
    string _localScale;
    public bool is_load_active_room = true;
    public GameObject act_model;
    public bool is_create_korob = true;
    public UnityScript.Lang.Array list_list_result = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array list_rezult = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array list_s_point = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array result_contur = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array in_segment = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array _dis_list = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array _dis_sort = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array _result = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array intersectionVertices = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array result = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array new_zoneVertices = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array new_plitkaVertices = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array ver_tmp = new UnityScript.Lang.Array();
    public int n = 1;
    public string debug_str = string.Empty;

    private Mesh mesh;
    private bool mesh_revers;
    private List<Vector2> m_points =  new List<Vector2>();

 

 /// <summary>
 /// Runs as a coroutine: the synchronous setup happens on the first frame, then it waits for
 /// mainObject.forwards_enebled and the adverts before clearing the loading flag and registering adverts.
 /// </summary>
 public IEnumerator Start()
 {
		    // The component is fetched by string name and cast with as. If Main has no global_sc,
		    // mainObject is null and the following lines throw.
		    mainObject = GameObject.Find("Main").GetComponent("global_sc") as global_sc;
            camera2 = GameObject.Find("modelCamera");
		    camera2.SetActive(false);
            
            _pp = GetComponent("pp") as pp;
            room = GameObject.Find("room");

            // help_list must have at least nine entries for index 8 to exist.
            i_str = mainObject.help_list[8];

	        // Plan mode switches orthographic mode on, and any other mode switches it off.
	        if (mainObject.is_plan)mainObject.ort = true;
	        else mainObject.ort = false;
				
		    // These assignments override the field initializers, so changing the declared defaults
		    // has no effect once Start has run.
		    step2D = 1.0f;
            zoom_min = 0.1f;
		    zoom_max =15;
		    scrollSpeed = 0.5f;
		    // Camera placement comes after the two room setup calls. It reads
		    // mainObject.active_room3 through room_Min_Max.
		    load_active_point();
		    create_room();
            camera_start_pos();
		    
            is_Tiles();

            // The tile collection is requested only when list_collection is still empty, so a
            // filled list skips the request. The URL is url_base concatenated with path_tile.
            if (mainObject.is_manufacturer && mainObject.list_collection.length == 0)StartCoroutine(mainObject.get_MySQL_collection(mainObject.url_base + mainObject.path_tile, mainObject.active_manufacturer));
	        
	        ModelUserData myModelData_menu_active = new ModelUserData();

	        

		    while (!mainObject.forwards_enebled || !mainObject.reklama_show) yield return null;
			// Reached only once the wait loop sees forwards_enebled and reklama_show both true.
			// The loop yields one frame per check, so if either flag never turns true, loading
			// stays set.
			mainObject.loading = false;
				
			// reklama_show is already true at this point, so only the length check decides. At
			// least six entries are needed because indices 4 and 5 are read.
			if (mainObject.reklama_show && mainObject.reklama.length >= 6)
			{

                // myReklama is reused for both entries, so after this block it holds entry 5. Each
                // set_reklama coroutine receives its own entry's user id and the argument "1".
                mainObject.myReklama = mainObject.reklama[4] as ReklamaData;
                StartCoroutine(mainObject.set_reklama(mainObject.myReklama._iUser.id, "1"));
                mainObject.myReklama = mainObject.reklama[5] as ReklamaData;
                StartCoroutine(mainObject.set_reklama(mainObject.myReklama._iUser.id, "1"));
			}
   }


    /// <summary>
    /// Sets mainObject.is_Tile from the current undo snapshot. The flag is true when its My3D has
    /// any _tile, _tile_korob or _zone entry, and false otherwise. With an empty UNDO list the flag
    /// keeps its previous value.
    /// </summary>
    public void is_Tiles(){
	    
	    if(mainObject.UNDO.length > 0){
            
		    // current_UNDO must be a valid index into UNDO. The entry is cast with as, so an
		    // element that is not a CurrentPlay yields null and the next line throws.
		    CurrentPlay _CurrentPlay = mainObject.UNDO[mainObject.current_UNDO] as CurrentPlay;
            My3D _my3D = _CurrentPlay._my3D;
            if (_my3D._tile.length > 0 || _my3D._tile_korob.length > 0 || _my3D._zone.length > 0) mainObject.is_Tile = true; else mainObject.is_Tile = false;
	    }
    }
    /// <summary>
    /// Sets the orthographic size. In plan mode it also recomputes the room bounds, centres the
    /// camera on the room in X and Z and fits the zoom to the room's width.
    /// </summary>
    public void camera_start_pos()
    {
        // Size 2 is the value for every mode; only plan mode replaces it below.
        GetComponent<Camera>().orthographicSize = 2;
        
        if (mainObject.is_plan)
        {
            room_Min_Max();
            // center_Room_XZ.x goes to the camera's X and its y component goes to Z, while the
            // camera height is kept.
            transform.position = new Vector3(mainObject.center_Room_XZ.x, transform.position.y, transform.position.z);
            transform.position = new Vector3(transform.position.x, transform.position.y, mainObject.center_Room_XZ.y);

            // Only the X extent sets the zoom: an outline spanning x 8 to 10.5 gives 2.5 / 1.5 ≈
            // 1.67, whatever its depth in Z.
            GetComponent<Camera>().orthographicSize = (this.room_maxX - this.room_minX) / 1.5f;
            
        }
    }
    /// <summary>
    /// Scans mainObject.active_room3 for its X and Z extremes and derives the room height. It then
    /// writes three centre points to mainObject, one for each pair of axes, for the views that need
    /// them.
    /// </summary>
    public void room_Min_Max()
   {
            // The ±100 seeds give correct bounds only while every vertex coordinate lies within
            // that range. With an empty active_room3 the seeds stay inverted, giving a centre of 0
            // and a width of −200.
            room_maxX = -100f;
            room_minX = 100f;
            room_maxZ = -100f;
            room_minZ = 100f;

            for (int i = 0; i < mainObject.active_room3.length; i++)
            {
                // Unboxing cast: every element of active_room3 must be a Vector3, or an
                // InvalidCastException is thrown.
                Vector3 vert = (Vector3) mainObject.active_room3[i];
                if (vert.x > room_maxX)
                    room_maxX = vert.x;

                if (vert.x < room_minX)
                    room_minX = vert.x;

                if (vert.z > room_maxZ)
                    room_maxZ = vert.z;

                if (vert.z < room_minZ)
                    room_minZ = vert.z;

            }

            // H_Room is divided by 100, so 270 gives 2.7, which matches the field default.
            room_maxY = mainObject.H_Room / 100f;

     // Midpoint of the X and Z bounds: for room1's outline, which spans 8 to 10.5 on both axes,
     // this is (9.25, 9.25).
     mainObject.center_Room_XZ = new Vector2(room_minX + (room_maxX - room_minX) / 2, room_minZ + (room_maxZ - room_minZ) / 2);
     // The XY and YZ centres take their height as room_maxY / 2, measured from a floor at 0. With
     // room_maxY 2.7, that outline gives an XY centre of (9.25, 1.35) and a YZ centre of (1.35,
     // 9.25).
     mainObject.center_Room_XY = new Vector2(room_minX + (room_maxX - room_minX) / 2, room_maxY / 2);
     mainObject.center_Room_YZ = new Vector2(room_maxY / 2, room_minZ + (room_maxZ - room_minZ) / 2 );

   }

}
