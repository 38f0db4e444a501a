/*
 * Holds the program's shared state on one object that survives scene loads: settings, menu and
 * project lists, textures and GUI styles. Awake builds the combination menu entries, fills the
 * help texts from help_list.txt and applies the key=value settings file through set_setting, and
 * get_settings_str writes the same format back. preporation_From_UNDO packs the fields named in
 * undo_fields, plus the current UNDO entry's _my3D, into JSON in _data. preporation_In_UNDO waits
 * for _data, unpacks it back into those same fields and resets UNDO to a single entry. pack and
 * unpack are a reflective JSON encoding that tags a value with its type name whenever its runtime
 * type differs from the declared one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json.Nodes;
using UnityEngine;

[Serializable]
public partial class global_sc : MonoBehaviour
{
	/// <summary>
	/// The project as JSON; preporation_In_UNDO waits while it is empty and skips loading when it
	/// is "*".
	/// </summary>
	public string _data = string.Empty;
	public string _MSG = string.Empty;
	/// <summary>
	/// Set as a plain message by messege for any kind other than 1, and cleared there after three
	/// seconds.
	/// </summary>
	public string _progress = string.Empty;
	public string _progress_preview = string.Empty;
	public string _ProjectName = "project";
	public string active_collection = string.Empty;
	public string active_group = string.Empty;
	public string active_manufacturer = string.Empty;
	public string company_name = string.Empty;
	public string company_tel = string.Empty;
	public string day = string.Empty;
	public string month = string.Empty;
	public string year = string.Empty;
	public string domain_find = string.Empty;
	public string domainIntM = string.Empty;
	public string e_mailIntM = string.Empty;
	public string email_account = string.Empty;
	/// <summary>
	/// The message preporation_In_UNDO shows while loading, and the one messege sets for kind 1.
	/// </summary>
	public string gl_MSG = string.Empty;
	public string gl_MSG_r = string.Empty;
	public string id_account = string.Empty;
	public string lang = "ru";
	public string last_version_date = string.Empty;
	public string lk_company_email = string.Empty;
	public string lk_company_name = string.Empty;
	public string lk_company_tel = string.Empty;
	public string lk_mail_text = string.Empty;
	public string login_account = string.Empty;
	public string num_preview = string.Empty;
	public string other_login = string.Empty;
	public string password_account = string.Empty;
	public string password_account_scored = string.Empty;
	public string url_base = "http://127.0.0.1:5080/";
	public string path_tile = "tile/";
	public string path_service = "tile/";
	public string send_email = "tile/send_email";
	public string scenary = "1";
	public string tip_ukladki = "горизонтальная укладка";
	public string tooltip = string.Empty;
	public string wi_username = string.Empty;
	public bool _GUI = true;
	public bool forwards_enebled;
	public bool go_getMySQL_list_id_models;
	public bool help = true;
	public bool is_change_project;
	public bool is_create_menu;
	public bool is_create_screenshot;
	public bool is_debug;
	public bool is_demo_version = true;
	public bool is_email;
	public bool is_get_MySQL = true;
	public bool is_lepestki = true;
	public bool is_load_preview;
	public bool is_load_texture;
	public bool is_manufacturer;
	public bool is_mobile;
	public bool is_modelCamera;
	public bool is_new_designed = true;
	public bool is_normalMap = true;
	public bool is_password_show;
	public bool is_plan;
	/// <summary>
	/// True while preporation_In_UNDO is running, from its first step until its last.
	/// </summary>
	public bool is_preporation_In_UNDO;
	public bool is_preview;
	public bool is_show_name_tile;
	public bool is_size = true;
	public bool is_size_line = true;
	public bool is_smeta;
	public bool is_solid_wall = true;
	public bool is_Tile;
	public bool is_webgl;
	public bool loading = true;
	public bool Number_pol;
	public bool Number_pol_korob;
	public bool Number_wall;
	public bool on_korob;
	public bool on_model;
	public bool ort;
	public bool reklama_show;
	public bool send_email_company;
	public bool send_email_user;
	public bool window_help_enebled = true;
	public int analiz;
	/// <summary>
	/// Index into UNDO of the entry whose _my3D preporation_From_UNDO saves.
	/// </summary>
	public int current_UNDO;
	public float H_Room = 270;
	public float SHOV = 0.2f;
	public float d_Light_intensity = 1;
	public float version = 1;
	public float last_version = 1;
	public float time;
	public Color SHOV_Color = new Color32(255, 255, 255, 255);
	public Vector3 center_Room;
	public Vector2 center_Room_XY;
	public Vector2 center_Room_XZ;
	public Vector2 center_Room_YZ;
	public Vector2 scrollPosition_main_menu;
	public ReklamaData myReklama;
	public Shader _shader_1;
	public Shader _shader_2;
	public GameObject brick;
	public string[] help_list;
	public Menu_Combe[] _Menu_Combe;
	public UnityScript.Lang.Array active_door_1texture = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array active_door_room = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array active_korob_room = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array active_model_room = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array active_models_room = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array active_room3 = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array active_room3_old = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array active_wall_room = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array active_wall_room_old = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array active_window_1texture = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array active_window_room = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array element_room = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array list_active_korob_room = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array list_collection = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array list_contur_korobs = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array list_manufacturer = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array list_model = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array list_normalmap = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array list_plitka = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array list_preview = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array list_texture = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array list_texture_menu_item = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array list_texture_menu_item_active = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array list_tip_models = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array listTip = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array ListUseCombe = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array ListUseTile = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array MenuTile = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array point_size_line_Down = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array point_size_line_Left = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array point_size_line_Right = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array point_size_line_Up = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array reklama = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array smeta = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array UNDO = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array wall_back = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array wall_child = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array wall_child_texture = new UnityScript.Lang.Array();
	public Texture button_color_shov = new Texture2D(32, 32);
	public Texture button_menu_move_0 = new Texture2D(32, 32);
	public Texture button_menu_move_180 = new Texture2D(32, 32);
	public Texture button_menu_move_2D = new Texture2D(32, 32);
	public Texture button_menu_move_3D = new Texture2D(32, 32);
	public Texture eye_icon_open = new Texture2D(32, 32);
	public Texture eye_icon_score = new Texture2D(32, 32);
	public Texture fon = new Texture2D(32, 32);
	public Texture glass = new Texture2D(32, 32);
	public Texture line_1024x8 = new Texture2D(1024, 8);
	public Texture line_8x1024 = new Texture2D(8, 1024);
	public Texture list_300x300 = new Texture2D(300, 300);
	public Texture move_arr_down = new Texture2D(32, 32);
	public Texture move_arr_left = new Texture2D(32, 32);
	public Texture move_arr_right = new Texture2D(32, 32);
	public Texture move_arr_up = new Texture2D(32, 32);
	public Texture move_clear_room = new Texture2D(32, 32);
	public Texture move_clear_wall = new Texture2D(32, 32);
	public Texture move_clockwise = new Texture2D(32, 32);
	public Texture move_counterclockwise = new Texture2D(32, 32);
	public Texture point_2x2_black = new Texture2D(2, 2);
	public Texture point_2x8_black = new Texture2D(2, 8);
	public Texture point_8x2_black = new Texture2D(8, 2);
	public Texture SHOV_Texture = new Texture2D(32, 32);
	public Texture tile_change_colum = new Texture2D(32, 32);
	public Texture tile_change_line = new Texture2D(32, 32);
	public Texture tile_change_line_room = new Texture2D(32, 32);
	public Texture tile_change_room = new Texture2D(32, 32);
	public Texture tile_change_wall = new Texture2D(32, 32);
	public Texture tile_room_line_down = new Texture2D(32, 32);
	public Texture tile_room_line_up = new Texture2D(32, 32);
	public Texture tile_room_line_up_down = new Texture2D(32, 32);
	public Texture tile_wall_line_down = new Texture2D(32, 32);
	public Texture tile_wall_line_left = new Texture2D(32, 32);
	public Texture tile_wall_line_right = new Texture2D(32, 32);
	public Texture tile_wall_line_up = new Texture2D(32, 32);
	public Texture wall_tile_room = new Texture2D(32, 32);
	public Texture wall_tile_wall = new Texture2D(32, 32);
	public Texture white = new Texture2D(32, 32);
	public GUIStyle myStyle_2Dactivation = new GUIStyle();
	public GUIStyle myStyle_3Dredo = new GUIStyle();
	public GUIStyle myStyle_3Dtip_ukladki = new GUIStyle();
	public GUIStyle myStyle_3Dtip_ukladki_G = new GUIStyle();
	public GUIStyle myStyle_3Dtip_ukladki_V = new GUIStyle();
	public GUIStyle myStyle_3Dundo = new GUIStyle();
	public GUIStyle myStyle_alignment = new GUIStyle();
	public GUIStyle myStyle_button_big = new GUIStyle();
	public GUIStyle myStyle_button_big_158x32 = new GUIStyle();
	public GUIStyle myStyle_button_big_158x32_blue = new GUIStyle();
	public GUIStyle myStyle_button_big_158x32_grey = new GUIStyle();
	public GUIStyle myStyle_button_big_170x48_blue = new GUIStyle();
	public GUIStyle myStyle_button_email_cansel = new GUIStyle();
	public GUIStyle myStyle_button_email_failed = new GUIStyle();
	public GUIStyle myStyle_button_email_ok = new GUIStyle();
	public GUIStyle myStyle_button_small_32x32 = new GUIStyle();
	public GUIStyle myStyle_change = new GUIStyle();
	public GUIStyle myStyle_clear = new GUIStyle();
	public GUIStyle myStyle_clouse = new GUIStyle();
	public GUIStyle myStyle_del2 = new GUIStyle();
	public GUIStyle myStyle_item_list = new GUIStyle();
	public GUIStyle myStyle_light = new GUIStyle();
	public GUIStyle myStyle_list = new GUIStyle();
	public GUIStyle myStyle_logo1 = new GUIStyle();
	public GUIStyle myStyle_logo2 = new GUIStyle();
	public GUIStyle myStyle_menu = new GUIStyle();
	public GUIStyle myStyle_nav_cetter = new GUIStyle();
	public GUIStyle myStyle_nav_dovn = new GUIStyle();
	public GUIStyle myStyle_nav_left = new GUIStyle();
	public GUIStyle myStyle_nav_right = new GUIStyle();
	public GUIStyle myStyle_nav_up = new GUIStyle();
	public GUIStyle myStyle_noalignment = new GUIStyle();
	public GUIStyle myStyle_noshow_korob = new GUIStyle();
	public GUIStyle myStyle_noshow_mebel = new GUIStyle();
	public GUIStyle myStyle_ok = new GUIStyle();
	public GUIStyle myStyle_q = new GUIStyle();
	public GUIStyle myStyle_save = new GUIStyle();
	public GUIStyle myStyle_screenshot = new GUIStyle();
	public GUIStyle myStyle_set_door = new GUIStyle();
	public GUIStyle myStyle_set_korob = new GUIStyle();
	public GUIStyle myStyle_set_mebel = new GUIStyle();
	public GUIStyle myStyle_set_window = new GUIStyle();
	public GUIStyle myStyle_settings = new GUIStyle();
	public GUIStyle myStyle_show_korob = new GUIStyle();
	public GUIStyle myStyle_show_mebel = new GUIStyle();
	public GUIStyle myStyle_size = new GUIStyle();
	public GUIStyle myStyle_tips = new GUIStyle();
	public GUIStyle myStyle_update = new GUIStyle();
	public GUIStyle myStyle_window_242x104 = new GUIStyle();
	public GUIStyle myStyle_window_350x340 = new GUIStyle();
	public GUIStyle myStyle_window_350x350 = new GUIStyle();
	public GUIStyle myStyle_window_400x300 = new GUIStyle();
	public GUIStyle myStyle_window_change_plan = new GUIStyle();

	/// <summary>
	/// Each code "a_b_c" becomes one Menu_Combe in Awake: "41_1_5" gives tip 41 and use_case 1, and
	/// the code itself is kept whole in num_Combe.
	/// </summary>
	public static string[] combe = {"0_1_0", "0_1_1", "0_1_2", "0_1_3", "0_1_4", "0_1_51", "0_2_1", "0_2_2", "0_2_3", "0_2_5", "11_1_0", "11_1_1", "11_1_2", "11_2_0", "12_2_0", "13_2_0", "21_1_0", "21_1_1", "22_1_0", "22_2_0", "22_2_1", "22_2_2", "23_1_0", "23_2_0", "23_2_1", "23_2_2", "31_1_0", "31_2_0", "31_2_1", "32_1_0", "32_2_0", "32_2_1", "41_1_0", "41_1_1", "41_1_2", "41_1_5", "41_2_1", "46_1_0", "51_1_0", "51_2_0", "51_2_1", "52_1_0", "61_1_0", "61_2_0", "61_2_01", "62_1_0", "62_2_0", "81_1_0", "91_1_0", "91_2_0", "92_1_0", "92_2_0", "93_1_0", "93_2_0", "94_1_0", "94_2_0", "95_1_0", "97_1_0", "98_1_0"};
	/// <summary>
	/// The only names set_setting accepts and get_settings_str writes; each must be a public bool,
	/// float or string field of this class, or its value is not applied.
	/// </summary>
	public static string[] settings_fields = {"help", "window_help_enebled", "is_lepestki", "is_size_line", "is_normalMap", "is_show_name_tile", "is_solid_wall", "H_Room", "SHOV", "url_base", "path_tile", "path_service", "send_email"};
	/// <summary>
	/// Public fields stored in the project JSON; each is packed with its declared type, so each
	/// value stays untagged unless its runtime type differs from that type.
	/// </summary>
	public static string[] undo_fields = {"H_Room", "SHOV", "SHOV_Color", "active_room3", "active_door_room", "active_door_1texture", "active_window_room", "active_window_1texture", "active_korob_room", "list_contur_korobs", "active_model_room", "active_models_room", "ListUseTile", "ListUseCombe"};

	public virtual void Awake()
	{
		// Keeps this object and its state when another scene is loaded.
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
		_shader_1 = Shader.Find("Unlit/Color");
		_shader_2 = Shader.Find("Standard");
		// Both fields now refer to the same GUIStyle instance, so a change made through one shows
		// through the other.
		myStyle_3Dtip_ukladki = myStyle_3Dtip_ukladki_G;
		// A cube made a child of this object and parked 1000 units below it.
		brick = GameObject.CreatePrimitive(PrimitiveType.Cube);
		brick.name = "brick";
		brick.transform.parent = transform;
		brick.transform.localPosition = new Vector3(0, -1000, 0);
		// "00" pads to two digits, so the 5th gives "05"; the year is left as is.
		day = DateTime.Now.Day.ToString("00");
		month = DateTime.Now.Month.ToString("00");
		year = DateTime.Now.Year.ToString();
		wi_username = Environment.UserName;
		_Menu_Combe = new Menu_Combe[combe.Length];
		// Slots 0..199 are general help texts, and slot 200 + i belongs to combe[i], matching the
		// comment index set below.
		help_list = new string[200 + combe.Length];
		// Starts every slot empty, so an index the help file leaves out reads as "" and not null.
		for (int i = 0; i < help_list.Length; i++) help_list[i] = string.Empty;
		// For "0_1_51" the split gives n = {"0", "1", "51"}; only the first two parts are parsed,
		// into tip 0 and use_case 1.
		for (int i = 0; i < combe.Length; i++)
		{
			string[] n = combe[i].Split('_');
			_Menu_Combe[i] = new Menu_Combe();
			_Menu_Combe[i].tip = int.Parse(n[0]);
			_Menu_Combe[i].use_case = int.Parse(n[1]);
			_Menu_Combe[i].num_Combe = combe[i];
			_Menu_Combe[i].comment = 200 + i;
		}
		// Each line is "index<TAB>text"; a literal backslash-n in the text becomes a line break.
		string path = Application.dataPath + "/help_list.txt";
		if (File.Exists(path))
			foreach (string line in File.ReadAllLines(path))
			{
				string[] kv = line.Split('\t');
				// A line without exactly one tab is skipped; a non-numeric index makes int.Parse
				// throw, and an index of 200 + combe.Length or more throws out of range.
				if (kv.Length == 2) help_list[int.Parse(kv[0])] = kv[1].Replace("\\n", "\n");
			}
		// Read after the help file; each line is split at its first '=', so "url_base=a=b" sets
		// url_base to "a=b", and a later line for the same key overrides an earlier one.
		path = settings_path();
		if (File.Exists(path))
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.IndexOf('=');
				// eq > 0 skips lines with no '=' and lines that start with one, which would have
				// an empty key.
				if (eq > 0) set_setting(line.Substring(0, eq), line.Substring(eq + 1));
			}
	}

	public virtual void Start()
	{
		StartCoroutine(get_reklama());
		StartCoroutine(get_version());
		forwards_enebled = true;
	}

	// A screenshot hides the plan's overlays for the frame it is taken in (the web build's
	// save_sceenshotWWW clears the flag itself after the capture).
	public virtual void LateUpdate()
	{
		is_create_screenshot = false;
	}

	public virtual string settings_path()
	{
		// The TILE_SETTINGS environment variable, when set and non-empty, replaces the default
		// settings.txt in the data folder, both for reading in Awake and for write_settings.
		string path = Environment.GetEnvironmentVariable("TILE_SETTINGS");
		return string.IsNullOrEmpty(path) ? Application.dataPath + "/settings.txt" : path;
	}

	public virtual void set_setting(string key, string value)
	{
		// Unknown keys are ignored, so old or foreign lines in the file do no harm.
		if (System.Array.IndexOf(settings_fields, key) < 0) return;
		FieldInfo f = typeof(global_sc).GetField(key);
		// bool.Parse accepts "True"/"false" in any case, and floats are parsed with the invariant
		// culture, so "SHOV=0.2" reads as 0.2 on every locale; a malformed value throws.
		if (f.FieldType == typeof(bool)) f.SetValue(this, bool.Parse(value));
		else if (f.FieldType == typeof(float)) f.SetValue(this, float.Parse(value, CultureInfo.InvariantCulture));
		else if (f.FieldType == typeof(string)) f.SetValue(this, value);
	}

	public virtual string get_settings_str()
	{
		string s = string.Empty;
		foreach (string key in settings_fields)
			s += key + "=" + Convert.ToString(typeof(global_sc).GetField(key).GetValue(this), CultureInfo.InvariantCulture) + "\n";
		return s;
	}

	public virtual void write_settings(string settings)
	{
		File.WriteAllText(settings_path(), settings);
	}

	public virtual Material create_material(TileInMenuData tile)
	{
		// Builds a fresh Standard-shader material from the tile's texture, metallic and smoothness
		// values; the normal map is attached only when is_normalMap is on and the tile has one.
		Material mat = new Material(Shader.Find("Standard"));
		mat.name = tile._iUser.name;
		mat.mainTexture = tile._iUser.tex;
		if (is_normalMap && tile._iUser.NormalMap != null) mat.SetTexture("_BumpMap", tile._iUser.NormalMap);
		mat.SetFloat("_Metallic", tile._iUser.metallic);
		mat.SetFloat("_Glossiness", tile._iUser.smoothness);
		return mat;
	}

	public virtual Material getMat_ListUseTile(string name)
	{
		// Returns the first used tile whose material's main texture has this name, or null when
		// there is none; every entry must already have a material with a texture.
		foreach (TileInMenuData tile in ListUseTile)
			if (tile._iUser.mat.mainTexture.name == name) return tile._iUser.mat;
		return null;
	}

	public virtual void preporation_From_UNDO(bool save)
	{
		JsonObject data = new JsonObject();
		// GetField and GetValue read each named field by reflection, so renaming a field means
		// updating undo_fields too.
		foreach (string n in undo_fields) data[n] = pack(typeof(global_sc).GetField(n).GetValue(this), typeof(global_sc).GetField(n).FieldType);
		// With an empty UNDO a blank My3D is saved, so the JSON always has a "_my3D" key for
		// preporation_In_UNDO to read.
		data["_my3D"] = pack(UNDO.length > 0 ? ((CurrentPlay)UNDO[current_UNDO])._my3D : new My3D(), typeof(My3D));
		_data = data.ToJsonString();
		// The JSON is sent on only when asked to and when id_account is non-empty; otherwise it
		// just stays in _data.
		if (save && id_account != string.Empty) StartCoroutine(Save_MySQL(login_account, _ProjectName, _data));
	}

	public virtual IEnumerator preporation_In_UNDO()
	{
		is_preporation_In_UNDO = true;
		gl_MSG = "Загрузка проекта...";
		// Waits frame by frame, so the caller must fill _data, with the JSON or "*", or this
		// coroutine never ends.
		time = 0;
		while (_data == string.Empty) yield return null;
		if (_data != "*")
		{
			JsonObject data = JsonNode.Parse(_data).AsObject();
			foreach (string n in undo_fields)
			{
				FieldInfo f = typeof(global_sc).GetField(n);
				object v = unpack(data[n], f.FieldType);
				// An existing list object is cleared and refilled rather than replaced, so other
				// code holding a reference to it sees the loaded items.
				if (v is UnityScript.Lang.Array)
				{
					UnityScript.Lang.Array list = (UnityScript.Lang.Array)f.GetValue(this);
					list.Clear();
					foreach (object o in (UnityScript.Lang.Array)v) list.Push(o);
				}
				else f.SetValue(this, v);
			}
			// pack stores materials as null, because they are engine objects other than textures,
			// so each tile's material is rebuilt from its data here.
			foreach (TileInMenuData tile in ListUseTile) tile._iUser.mat = create_material(tile);
			CurrentPlay play = new CurrentPlay();
			play._my2D = new My2D();
			play._my3D = (My3D)unpack(data["_my3D"], typeof(My3D));
			// Loading drops all undo history: UNDO ends with exactly one entry, the loaded _my3D
			// with a fresh My2D.
			UNDO.Clear();
			UNDO.Push(play);
			current_UNDO = 0;
			// The project counts as tiled when any of _tile, _tile_korob or _zone has entries.
			is_Tile = play._my3D._tile.length > 0 || play._my3D._tile_korob.length > 0 || play._my3D._zone.length > 0;
		}
		// The loading message is cleared only if nothing else replaced it meanwhile.
		if (gl_MSG == "Загрузка проекта...") gl_MSG = string.Empty;
		is_preporation_In_UNDO = false;
	}

	public virtual JsonNode pack(object o, Type type)
	{
		if (o == null) return null;
		JsonNode n;
		Type t = o.GetType();
		// string is checked before IEnumerable, so text is stored as one value and not as a list
		// of characters.
		if (o is string) n = JsonValue.Create((string)o);
		else if (o is bool) n = JsonValue.Create((bool)o);
		else if (o is int) n = JsonValue.Create((int)o);
		else if (o is float) n = JsonValue.Create((float)o);
		else if (o is Vector2) n = new JsonArray(((Vector2)o).x, ((Vector2)o).y);
		else if (o is Vector3) n = new JsonArray(((Vector3)o).x, ((Vector3)o).y, ((Vector3)o).z);
		else if (o is Texture) n = new JsonArray(((Texture)o).name, o is Texture2D ? Convert.ToBase64String(((Texture2D)o).EncodeToPNG()) : string.Empty);
		else if (o is UnityEngine.Object) return null;
		else if (o is IEnumerable)
		{
			JsonArray a = new JsonArray();
			// Real arrays give their elements the element type, so those elements stay untagged;
			// elements of UnityScript arrays are packed as object, so each one carries a "$t" tag.
			foreach (object i in (IEnumerable)o) a.Add(pack(i, t.IsArray ? t.GetElementType() : typeof(object)));
			n = a;
		}
		else
		{
			JsonObject j = new JsonObject();
			// Any other object is packed as its public instance fields, each one recursively with
			// the field's declared type.
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance)) j[f.Name] = pack(f.GetValue(o), f.FieldType);
			n = j;
		}
		// For example, a float inside a UnityScript array becomes {"$t":"System.Single","v":0.2},
		// while a My3D in a My3D field stays a plain object.
		if (t == type) return n;
		JsonObject typed = new JsonObject();
		typed["$t"] = t.FullName;
		typed["v"] = n;
		return typed;
	}

	public virtual object unpack(JsonNode n, Type type)
	{
		if (n == null) return null;
		if (n is JsonObject && n["$t"] != null)
		{
			string name = (string)n["$t"];
			// The tag is looked up in the scripts' assembly, the engine's, the UnityScript one,
			// and finally among string, bool, int and float, so "System.Single" resolves to float.
			type = typeof(global_sc).Assembly.GetType(name) ?? typeof(Vector3).Assembly.GetType(name) ?? typeof(UnityScript.Lang.Array).Assembly.GetType(name) ?? System.Array.Find(new Type[] { typeof(string), typeof(bool), typeof(int), typeof(float) }, p => p.FullName == name);
			n = n["v"];
		}
		// The explicit casts read a JsonValue of that kind; a node of another kind makes them
		// throw.
		if (type == typeof(string)) return (string)n;
		if (type == typeof(bool)) return (bool)n;
		if (type == typeof(int)) return (int)n;
		if (type == typeof(float)) return (float)n;
		if (type == typeof(Vector2)) return new Vector2((float)n[0], (float)n[1]);
		if (type == typeof(Vector3)) return new Vector3((float)n[0], (float)n[1], (float)n[2]);
		if (typeof(Texture).IsAssignableFrom(type))
		{
			Texture2D tex = new Texture2D(2, 2);
			// Decodes the [name, base64 PNG] pair written by pack into a new texture.
			tex.LoadImage(Convert.FromBase64String((string)n[1]));
			tex.name = (string)n[0];
			return tex;
		}
		if (type == typeof(UnityScript.Lang.Array))
		{
			UnityScript.Lang.Array list = new UnityScript.Lang.Array();
			// Elements are read as object, which relies on the "$t" tag pack gives every element
			// of these lists.
			foreach (JsonNode i in n.AsArray()) list.Push(unpack(i, typeof(object)));
			return list;
		}
		if (type.IsArray)
		{
			JsonArray a = n.AsArray();
			System.Array r = System.Array.CreateInstance(type.GetElementType(), a.Count);
			for (int i = 0; i < a.Count; i++) r.SetValue(unpack(a[i], type.GetElementType()), i);
			return r;
		}
		// Needs a parameterless constructor; each JSON key must name a public field of the type,
		// or GetField returns null and the next call throws.
		object o = Activator.CreateInstance(type);
		foreach (KeyValuePair<string, JsonNode> p in n.AsObject()) type.GetField(p.Key).SetValue(o, unpack(p.Value, type.GetField(p.Key).FieldType));
		return o;
	}

	public virtual IEnumerator messege(int kind, string text)
	{
		// Kind 1 sets the global message, and any other kind sets _MSG.
		if (kind == 1) gl_MSG = text; else _MSG = text;
		yield return new WaitForSeconds(3);
		// Clears a field only if it still shows this text, so a newer message set during the three
		// seconds is not wiped.
		if (gl_MSG == text) gl_MSG = string.Empty;
		if (_MSG == text) _MSG = string.Empty;
	}
}
