/*
 * Builds tile layout patterns for the shared _core state. Each create method records its pattern
 * code in active_Combe, starts a fresh myCombeData, registers the menu tiles it uses through
 * add_ListUseTile, and pushes one TileInCombeData per placed tile into list_Combe. Every entry
 * carries a start offset, a rotation R (values such as 0, 45 or 90), two vectors that all entries
 * of one pattern share, the index returned by add_ListUseTile, and a '*'-joined string of those
 * values. Passing s_u equal to 1 selects a turned variant that swaps the vector components and
 * adds 90 to each R. Only listTip[0] is ever used as the entries' TileInListTip.
 */
using UnityEngine;

public partial class _core : MonoBehaviour {

    /// <summary>
    /// Lays out four tiles of the first menu tile in a two by two grid, with rotations alternating
    /// between 90 and 0, plus two tiles of the second menu tile at R 45. The second-type tiles are
    /// offset by half a tile plus half of the spacing shov. s_u picks the turned variant.
    /// </summary>
    public virtual void create_Combe92_2_0  (int s_u, int active_plitka1, int active_plitka2, float shov) {
        // Set before anything else, so the log line below already reports the new pattern code.
        active_Combe = "92_2_0";
        Debug.Log("create_Combe"+active_Combe + " active_plitka1="+active_plitka1 + " active_plitka2="+active_plitka2);

        // Entries pushed below go into this new object rather than into the one left by an earlier
        // create call.
        myCombeData = new CombeData ();
        
        myTileInMenuData = new TileInMenuData ();
        // The first menu tile supplies the size used for every offset and vector in this method,
        // including those of the second tile's entries.
        this.myTileInMenuData = (TileInMenuData)mainObject.MenuTile [active_plitka1];
		// a is whatever add_ListUseTile returns for the first tile; each first-type entry stores
		// it in tile_in_ListUseTile.
		int a = add_ListUseTile (myTileInMenuData);
        
		// The second menu tile is held only in a local, so only its index c, texture name and name
		// reach the entries, never its size.
		TileInMenuData myTileInMenuData_B = (TileInMenuData)mainObject.MenuTile [active_plitka2];
        int c = add_ListUseTile (myTileInMenuData_B);
        myTileInListTipData = new TileInListTipData ();
        // Every entry shares this same listTip[0] object, and its tip value opens each serialized
        // string.
        this.myTileInListTipData = (TileInListTipData)mainObject.listTip [0];
        
        // The cell repeats after two tiles and two gaps in each direction. For example, size 30 by
        // 20 with shov 2 gives a1 = (64, 0) and a2 = (0, 44).
        float a1_X = (2.0f * myTileInMenuData._iUser.size.x + 2 * shov);
        float a1_Y = 0;
        
        float a2_X = 0;
        float a2_Y = (2.0f * myTileInMenuData._iUser.size.y + 2*shov);
        
        //__________________________________________________________________________ДЕФОЛТ
        myTileInCombeData = new  TileInCombeData ();
        // This is the first of the four first-type tiles, at the origin and turned 90. Its
        // neighbours along x and y use 0, and the diagonal one uses 90 again, so the rotations
        // form a checker.
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(0,0);
		myTileInCombeData._iUser.R = 90;
            myTileInCombeData._iUser.tile_in_ListUseTile = a;
                
                
        
		// Each entry gets its own new array, so changing one entry's vectors leaves the others
		// untouched.
		myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_X, a1_Y),new Vector2(a2_X, a2_Y)};
        // Any s_u other than 1 keeps the default. With 1 the components swap, so (64, 0) and (0,
        // 44) become (0, 64) and (44, 0). The first vector then points along y, and R for this
        // entry becomes 180.
        if(s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_Y, a1_X),new Vector2(a2_Y, a2_X)};
            myTileInCombeData._iUser.R+= 90;
        }
		//сериализация
        myTileInCombeData._iUser.serializator_combe =   myTileInListTipData._iUser.tip+"*" +   
                                                        myTileInCombeData._iUser.R+"*" +      
                                                        myTileInCombeData._iUser.start+"*" +    
                                                        myTileInCombeData._iUser._vector[0]+"*" +    
                                                        myTileInCombeData._iUser._vector[1]+"*" +    
                                                        myTileInMenuData._iUser.tex.name+"*" +    
                                                        myTileInMenuData._iUser.name;
        // The string built just above joins tip, R, start, both vectors, texture name and tile
        // name with '*', in that order. It uses the values after any s_u change and the default
        // string form of each value.
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        //__________________________________________________________________________ДЕФОЛТ
        myTileInCombeData = new  TileInCombeData ();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// This tile sits one tile plus one gap to the right of the origin, with R 0. For s_u 1
		// only R and the vectors change here; this start is not turned.
		myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.x+1.0f *shov ,0);
		myTileInCombeData._iUser.R = 0;
            myTileInCombeData._iUser.tile_in_ListUseTile = a;
                
        myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_X, a1_Y),new Vector2(a2_X, a2_Y)};
        if(s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_Y, a1_X),new Vector2(a2_Y, a2_X)};
            // Here R goes from 0 to 90.
            myTileInCombeData._iUser.R+= 90;
        }
		//сериализация
        myTileInCombeData._iUser.serializator_combe =   myTileInListTipData._iUser.tip+"*" +   
                                                        myTileInCombeData._iUser.R+"*" +      
                                                        myTileInCombeData._iUser.start+"*" +    
                                                        myTileInCombeData._iUser._vector[0]+"*" +    
                                                        myTileInCombeData._iUser._vector[1]+"*" +    
                                                        myTileInMenuData._iUser.tex.name+"*" +    
                                                        myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        //__________________________________________________________________________ДЕФОЛТ
        myTileInCombeData = new  TileInCombeData ();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// This tile sits one tile plus one gap above the origin; the 0*shov term leaves x at
		// exactly 0.
		myTileInCombeData._iUser.start = new Vector2(0*shov ,myTileInMenuData._iUser.size.y+1.0f*shov);
		myTileInCombeData._iUser.R = 0;
            myTileInCombeData._iUser.tile_in_ListUseTile = a;

        myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_X, a1_Y),new Vector2(a2_X, a2_Y)};
        if(s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_Y, a1_X),new Vector2(a2_Y, a2_X)};
            myTileInCombeData._iUser.R+= 90;
        }
		//сериализация
        myTileInCombeData._iUser.serializator_combe =   myTileInListTipData._iUser.tip+"*" +   
                                                        myTileInCombeData._iUser.R+"*" +      
                                                        myTileInCombeData._iUser.start+"*" +    
                                                        myTileInCombeData._iUser._vector[0]+"*" +    
                                                        myTileInCombeData._iUser._vector[1]+"*" +    
                                                        myTileInMenuData._iUser.tex.name+"*" +    
                                                        myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        //__________________________________________________________________________ДЕФОЛТ
        myTileInCombeData = new  TileInCombeData ();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// This is the diagonal neighbour at (size.x + shov, size.y + shov), back to R 90 like the
		// origin tile.
		myTileInCombeData._iUser.start = new Vector2(myTileInMenuData._iUser.size.x+1.0f *shov ,myTileInMenuData._iUser.size.y+1.0f *shov);
		myTileInCombeData._iUser.R = 90;
            myTileInCombeData._iUser.tile_in_ListUseTile = a;
                
        myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_X, a1_Y),new Vector2(a2_X, a2_Y)};
        if(s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_Y, a1_X),new Vector2(a2_Y, a2_X)};
            myTileInCombeData._iUser.R+= 90;
        }
		//сериализация
        myTileInCombeData._iUser.serializator_combe =   myTileInListTipData._iUser.tip+"*" +   
                                                        myTileInCombeData._iUser.R+"*" +      
                                                        myTileInCombeData._iUser.start+"*" +    
                                                        myTileInCombeData._iUser._vector[0]+"*" +    
                                                        myTileInCombeData._iUser._vector[1]+"*" +    
                                                        myTileInMenuData._iUser.tex.name+"*" +    
                                                        myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        //__________________________________________________________________________ДЕФОЛТ
		//__________________________________________________________________________ДЕФОЛТ
        myTileInCombeData = new  TileInCombeData ();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// This is the first second-type tile, half a tile plus half a gap up and to the left of
		// the origin. With size 30 by 20 and shov 2 the start is (-16, 11), and with s_u 1 it
		// turns to (-11, -16).
		myTileInCombeData._iUser.start = new Vector2(-(myTileInMenuData._iUser.size.x/2f +1.0f *shov/2f),(myTileInMenuData._iUser.size.y/2f +1.0f *shov/2f));
		myTileInCombeData._iUser.R = 45;
            // Using c ties this entry to the second menu tile registered above, while its offsets
            // still come from the first tile's size.
            myTileInCombeData._iUser.tile_in_ListUseTile = c;
                
        myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_X, a1_Y),new Vector2(a2_X, a2_Y)};
        if(s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_Y, a1_X),new Vector2(a2_Y, a2_X)};
            myTileInCombeData._iUser.R+= 90;
            // In the rotated variant the start turns with the tile: (x, y) becomes (-y, x).
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }
		//сериализация
        myTileInCombeData._iUser.serializator_combe =   myTileInListTipData._iUser.tip+"*" +   
                                                        myTileInCombeData._iUser.R+"*" +      
                                                        myTileInCombeData._iUser.start+"*" +    
                                                        myTileInCombeData._iUser._vector[0]+"*" +    
                                                        myTileInCombeData._iUser._vector[1]+"*" +    
                                                        myTileInMenuData_B._iUser.tex.name+"*" +    
                                                        myTileInMenuData_B._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		//__________________________________________________________________________ДЕФОЛТ
        myTileInCombeData = new  TileInCombeData ();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// The x part of this start has no gap term because of the 0 * shov/2. With size 30 by 20
		// and shov 2 the start is (15, -11), and with s_u 1 it turns to (11, 15).
		myTileInCombeData._iUser.start = new Vector2((myTileInMenuData._iUser.size.x/2f  +  0 * shov/2f),(-myTileInMenuData._iUser.size.y/2f  -  shov*1.0f/2f));
		myTileInCombeData._iUser.R = 45;
            myTileInCombeData._iUser.tile_in_ListUseTile = c;
                
        myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_X, a1_Y),new Vector2(a2_X, a2_Y)};
        if(s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_Y, a1_X),new Vector2(a2_Y, a2_X)};
            myTileInCombeData._iUser.R+= 90;
            // In the s_u variant only the two R 45 entries turn their start; the four first-type
            // starts stay as written.
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }
		//сериализация
        myTileInCombeData._iUser.serializator_combe =   myTileInListTipData._iUser.tip+"*" +   
                                                        myTileInCombeData._iUser.R+"*" +      
                                                        myTileInCombeData._iUser.start+"*" +    
                                                        myTileInCombeData._iUser._vector[0]+"*" +    
                                                        myTileInCombeData._iUser._vector[1]+"*" +    
                                                        myTileInMenuData_B._iUser.tex.name+"*" +    
                                                        myTileInMenuData_B._iUser.name;
        // This is the sixth and last entry: four entries carry index a and two carry index c,
        // pushed in that order.
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        //__________________________________________________________________________ДЕФОЛТ
    }
    
    /// <summary>
    /// Single-tile pattern: one entry at the origin with R 0, whose two vectors step one tile plus
    /// one gap along x and along y. There is no second tile and no log line.
    /// </summary>
    public virtual void create_Combe93_1_0 (int s_u, int active_plitka, float shov) {
        active_Combe = "93_1_0";
    //_________________________________________________________________________

        myCombeData = new CombeData ();
        
        myTileInMenuData = new TileInMenuData ();
        // The index returned for this tile is the only value stored in tile_in_ListUseTile for
        // this pattern.
        this.myTileInMenuData = (TileInMenuData)mainObject.MenuTile [active_plitka];
		int a = add_ListUseTile (myTileInMenuData);
        myTileInListTipData = new TileInListTipData ();
        this.myTileInListTipData = (TileInListTipData)mainObject.listTip [0];
        
        //__________________________________________________________________________ДЕФОЛТ
        myTileInCombeData = new  TileInCombeData ();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(0,0);
		myTileInCombeData._iUser.R = 0;
            myTileInCombeData._iUser.tile_in_ListUseTile = a;
                
        // For example, size 40 by 20 with shov 2 gives a2 = (42, 0) and a3 = (0, 22).
        float a2_X = (myTileInMenuData._iUser.size.x+shov);
        float a2_Y = 0;
        
        float a3_X = 0;
        float a3_Y = (myTileInMenuData._iUser.size.y+shov);
        
		myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a2_X, a2_Y),new Vector2(a3_X, a3_Y)};
            
        if(s_u == 1)
        {
            // For s_u 1 the lengths trade places, but x stays first: the example becomes (22, 0)
            // and (0, 42), and R becomes 90. In the 92_2_0 and 93_2_0 variants, by contrast, the
            // first vector ends up along y.
            myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a3_Y, a3_X),new Vector2(a2_Y, a2_X)};
            myTileInCombeData._iUser.R+= 90;
        }
		//сериализация
        myTileInCombeData._iUser.serializator_combe =   myTileInListTipData._iUser.tip+"*" +   
                                                        myTileInCombeData._iUser.R+"*" +      
                                                        myTileInCombeData._iUser.start+"*" +    
                                                        myTileInCombeData._iUser._vector[0]+"*" +    
                                                        myTileInCombeData._iUser._vector[1]+"*" +    
                                                        myTileInMenuData._iUser.tex.name+"*" +    
                                                        myTileInMenuData._iUser.name;
        // This is the only entry of this pattern.
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        //__________________________________________________________________________ДЕФОЛТ
    }

    /// <summary>
    /// Two-entry pattern: the first menu tile sits at the origin with R 0, and the second menu tile
    /// sits at R 45, offset by half a tile plus half a gap to the upper left. Both share vectors of
    /// one tile plus one gap, so the cell repeats every tile.
    /// </summary>
    public virtual void create_Combe93_2_0 (int s_u, int active_plitka1, int active_plitka2, float shov) {
        active_Combe = "93_2_0";
        Debug.Log("create_Combe"+active_Combe + " active_plitka1="+active_plitka1 + " active_plitka2="+active_plitka2);

        myCombeData = new CombeData ();
        
        myTileInMenuData = new TileInMenuData ();
        this.myTileInMenuData = (TileInMenuData)mainObject.MenuTile [active_plitka1];
		int a = add_ListUseTile (myTileInMenuData);
        
		TileInMenuData myTileInMenuData_B = (TileInMenuData)mainObject.MenuTile [active_plitka2];
        int c = add_ListUseTile (myTileInMenuData_B);
        myTileInListTipData = new TileInListTipData ();
        this.myTileInListTipData = (TileInListTipData)mainObject.listTip [0];
        
        // For example, size 30 by 30 with shov 2 gives a1 = (32, 0) and a2 = (0, 32). With s_u 1
        // they become (0, 32) and (32, 0).
        float a1_X = (myTileInMenuData._iUser.size.x + shov);
        float a1_Y = 0;
        
        float a2_X = 0;
        float a2_Y = (myTileInMenuData._iUser.size.y +shov);
        
        //__________________________________________________________________________ДЕФОЛТ
        myTileInCombeData = new  TileInCombeData ();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(0,0);
		myTileInCombeData._iUser.R = 0;
            myTileInCombeData._iUser.tile_in_ListUseTile = a;
                
        
		myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_X, a1_Y),new Vector2(a2_X, a2_Y)};
        if(s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_Y, a1_X),new Vector2(a2_Y, a2_X)};
            myTileInCombeData._iUser.R+= 90;
        }
		//сериализация
        myTileInCombeData._iUser.serializator_combe =   myTileInListTipData._iUser.tip+"*" +   
                                                        myTileInCombeData._iUser.R+"*" +      
                                                        myTileInCombeData._iUser.start+"*" +    
                                                        myTileInCombeData._iUser._vector[0]+"*" +    
                                                        myTileInCombeData._iUser._vector[1]+"*" +    
                                                        myTileInMenuData._iUser.tex.name+"*" +    
                                                        myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        //__________________________________________________________________________ДЕФОЛТ
        myTileInCombeData = new  TileInCombeData ();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		// With the same numbers the start is (-16, 16), and the s_u variant turns it to (-16,
		// -16). The offset is measured from the first tile's size, not the second's.
		myTileInCombeData._iUser.start = new Vector2((-myTileInMenuData._iUser.size.x/2f)  -  (shov/2f)   ,  (myTileInMenuData._iUser.size.y/2f  +  shov*1.0f/2f ) );  ;
		myTileInCombeData._iUser.R = 45;
            // c ties this entry to the second menu tile, and the texture name and name in its
            // string come from myTileInMenuData_B.
            myTileInCombeData._iUser.tile_in_ListUseTile = c;
                
        myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_X, a1_Y),new Vector2(a2_X, a2_Y)};
        if(s_u == 1)
        {
            myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a1_Y, a1_X),new Vector2(a2_Y, a2_X)};
            myTileInCombeData._iUser.R+= 90;
            // The rotated variant turns the start as in 92_2_0.
            myTileInCombeData._iUser.start = new Vector2(-myTileInCombeData._iUser.start.y, myTileInCombeData._iUser.start.x);
        }
		//сериализация
        myTileInCombeData._iUser.serializator_combe =   myTileInListTipData._iUser.tip+"*" +   
                                                        myTileInCombeData._iUser.R+"*" +      
                                                        myTileInCombeData._iUser.start+"*" +    
                                                        myTileInCombeData._iUser._vector[0]+"*" +    
                                                        myTileInCombeData._iUser._vector[1]+"*" +    
                                                        myTileInMenuData_B._iUser.tex.name+"*" +    
                                                        myTileInMenuData_B._iUser.name;
        // Unlike 92_2_0, this pattern ends after two entries, one with a and one with c.
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		
    }
    
    /// <summary>
    /// Builds the same single entry as create_Combe93_1_0: start at the origin, R 0, vectors of one
    /// tile plus one gap, and the same s_u swap. Only the code stored in active_Combe differs.
    /// </summary>
    public virtual void create_Combe94_1_0 (int s_u, int active_plitka, float shov) {
        active_Combe = "94_1_0";
    //_________________________________________________________________________

        myCombeData = new CombeData ();
        
        myTileInMenuData = new TileInMenuData ();
        this.myTileInMenuData = (TileInMenuData)mainObject.MenuTile [active_plitka];
		int a = add_ListUseTile (myTileInMenuData);
        myTileInListTipData = new TileInListTipData ();
        this.myTileInListTipData = (TileInListTipData)mainObject.listTip [0];
        
        //__________________________________________________________________________ДЕФОЛТ
        myTileInCombeData = new  TileInCombeData ();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
		myTileInCombeData._iUser.start = new Vector2(0,0);
		myTileInCombeData._iUser.R = 0;
            myTileInCombeData._iUser.tile_in_ListUseTile = a;
                
        // With the same numbers as in 93_1_0, size 40 by 20 with shov 2 gives (42, 0) and (0, 22).
        float a2_X = (myTileInMenuData._iUser.size.x+shov);
        float a2_Y = 0;
        
        float a3_X = 0;
        float a3_Y = (myTileInMenuData._iUser.size.y+shov);
        
		myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a2_X, a2_Y),new Vector2(a3_X, a3_Y)};
            
        if(s_u == 1)
        {
            // As in 93_1_0, s_u 1 yields (22, 0) and (0, 42) for that example, keeping the x step
            // first, and R becomes 90.
            myTileInCombeData._iUser._vector = new Vector2[] {new Vector2(a3_Y, a3_X),new Vector2(a2_Y, a2_X)};
            myTileInCombeData._iUser.R+= 90;
        }
		//сериализация
        myTileInCombeData._iUser.serializator_combe =   myTileInListTipData._iUser.tip+"*" +   
                                                        myTileInCombeData._iUser.R+"*" +      
                                                        myTileInCombeData._iUser.start+"*" +    
                                                        myTileInCombeData._iUser._vector[0]+"*" +    
                                                        myTileInCombeData._iUser._vector[1]+"*" +    
                                                        myTileInMenuData._iUser.tex.name+"*" +    
                                                        myTileInMenuData._iUser.name;
        // The pattern ends with this one entry, which carries index a.
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);
        //__________________________________________________________________________ДЕФОЛТ
    }
}
