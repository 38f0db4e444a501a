/*
 * Serializable data containers for a Unity scene: menu combo entries, 3D and 2D play state,
 * Reklama records, tile zones, per-tile changes, model records and asset bundle references. Seven
 * classes are wrappers whose only field, _iUser, is allocated in their constructor, so a new
 * wrapper never holds a null _iUser. Constructors only set defaults and the types have no other
 * behaviour. Any field a constructor skips keeps its C# default of 0, null or a zero vector.
 */
using UnityEngine;

[System.Serializable]
public class Menu_Combe
{
    public int tip;
    public int use_case;
    public string num_Combe;
    public int comment;
    public Texture tex_active;
    public GUIStyle button;
    
    /// <summary>
    /// Defaults are use_case 1, num_Combe the string "0" and comment 2. tip stays 0 and tex_active
    /// stays null, while button gets a fresh GUIStyle so it is never null after construction.
    /// </summary>
    public Menu_Combe()
    {
        use_case = 1;
        num_Combe =  "0";
        comment = 2;
        this.button = new GUIStyle();
    }
}

[System.Serializable]
public class CurrentPlay
{
    /// <summary>
    /// Neither field is set here, and CurrentPlayData allocates only the CurrentPlay itself, so
    /// _my3D and _my2D stay null until assigned.
    /// </summary>
    public My3D _my3D;
    public My2D _my2D;
}

[System.Serializable]
public class CurrentPlayData
{
    public CurrentPlay _iUser;
    public CurrentPlayData()
    {
        this._iUser = new CurrentPlay();
    }
}

[System.Serializable]
public class My3D
{
    /// <summary>
    /// The constructor creates each of the three untyped UnityScript arrays empty, so code can push
    /// into them without a null check.
    /// </summary>
    public UnityScript.Lang.Array _tile;
    public UnityScript.Lang.Array _tile_korob;
    public UnityScript.Lang.Array _zone;

    public My3D()
    {
        this._tile = new UnityScript.Lang.Array();
        this._tile_korob = new UnityScript.Lang.Array();
        this._zone = new UnityScript.Lang.Array();
    }
}

[System.Serializable]
public class My3DData
{
    public My3D _iUser;
    public My3DData()
    {
        this._iUser = new My3D();
    }
}

[System.Serializable]
public class My2D
{
    public float x;
}

[System.Serializable]
public class My2DData
{
    public My2D _iUser;
    public My2DData()
    {
        this._iUser = new My2D();
    }
}

[System.Serializable]
public class Reklama
{
    public string id;
    public string image_src;
    public Texture image;
    public string src;
    public string where;
}

[System.Serializable]
public class ReklamaData
{
    public Reklama _iUser;
    public ReklamaData()
    {
        this._iUser = new Reklama();
    }
}

[System.Serializable]
public class Item_zone
{ 
    public int number_listUseCombe;
    public string tag;
    public int number_wall; 
    public int base_point_int;
    public Vector3 pos;
    public Vector2 center;
    public float minX;
    public float maxX;
    public float minY;
    public float maxY;
    public float rotate;
    public Vector2 move;
    public UnityScript.Lang.Array kontur;
    public UnityScript.Lang.Array change;

    public Item_zone()
    {
        // tag defaults to "g", the same tag the tile generator gives tiles when s_u is not 1;
        // kontur and change start as empty arrays.
        this.tag = "g";
        this.base_point_int = 1;
        this.pos = new Vector3(0,0,0);
        this.center = new Vector2(0,0);
        this.move = new Vector2(0,0);
        this.kontur = new UnityScript.Lang.Array();
        this.change = new UnityScript.Lang.Array();
    }
}

[System.Serializable]
public class ZoneData
{
    public Item_zone _iUser;
    public ZoneData()
    {
        this._iUser = new Item_zone();
    }
}

[System.Serializable]
public class ChangeTile
{
    public Vector3 pos;
    public Vector3 rot;
    public string tex_name;
}
    
[System.Serializable]
public class ChangeTileData
{
    public ChangeTile _iUser;
    public ChangeTileData()
    {
        this._iUser = new ChangeTile();
    }
}

[System.Serializable]
public class ModelData
{
      public string id;
      public string name;
      public string text;
      public string manufacturer;
      public string articul;
      public string brend;
      public Texture tex_menu;
      public Texture tex_project;
      public Material mat_project;
      public GameObject model_3D;
      public Vector3 position;
      public Vector3 rotation;
      public Vector3 scale;
      public Vector3 Rotation;
      public Vector3 Scale;
      public Vector3 Koef;
      public Vector3 Offset;
      public string path_Bundles;
      public string path_asset_bundle;
      public string layer;
      public Vector3 wall_parent_pos;

    public ModelData()
    {
        this.id = string.Empty;
        this.name = string.Empty;
        // text is the only string field that does not default to empty; it holds two
        // newline-terminated lines.
        this.text = "text str1\nstr2\n";
        this.manufacturer = string.Empty;
        this.articul = string.Empty;
        this.brend = string.Empty;
        this.position = new Vector3(0,0,0);
        this.rotation = new Vector3(0,0,0);
        // scale, Scale and Koef default to (1,1,1), and the position, rotation and Offset vectors
        // default to zero. Multiplying by the first group or adding the second leaves a vector
        // unchanged until real values are set.
        this.scale = new Vector3(1,1,1);
        this.Rotation = new Vector3(0,0,0);
        this.Scale = new Vector3(1,1,1);
        this.Koef = new Vector3(1,1,1);
        this.Offset = new Vector3(0,0,0);
        this.path_Bundles = string.Empty;
        this.path_asset_bundle = string.Empty; 
        this.layer = string.Empty; 
        this.wall_parent_pos = new Vector3(0,0,0);
    }

}
 
[System.Serializable]
public class ModelUserData
{
    public ModelData _iUser;
    public ModelUserData()
    {
        this._iUser = new ModelData();
    }
}

[System.Serializable]
public class AssetBundleRef {
    
    public AssetBundle assetBundle; 
    public string url; 
    
    /// <summary>
    /// Only url is set; assetBundle stays null until assigned elsewhere.
    /// </summary>
    public AssetBundleRef(string strUrlIn){url = strUrlIn; } 
}
