/*
 * Keeps two lookup lists on mainObject, the tiles in use (ListUseTile) and the laying patterns in
 * use (ListUseCombe), and builds laying patterns from a single tile. Each create_ method picks a
 * tile, registers it through add_ListUseTile, and fills a fresh CombeData in the myCombeData
 * field. That CombeData holds TileInCombeData entries, each with a start offset, a rotation R, two
 * repeat vectors and a '*'-joined serializator_combe string. add_ListUseCombe and
 * find_num_ListUseCombe compare those strings position by position, so a pattern equal to a stored
 * one reuses its index instead of being added again. The create_ methods also overwrite the shared
 * fields active_Combe, myTileInMenuData, myTileInListTipData and myTileInCombeData, so whatever
 * reads them sees the last pattern built.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityRuntimeServices = UnityScript.Lang.UnityRuntimeServices;

public partial class _core : UnityEngine.MonoBehaviour
{
    //ListUseTile
    public int find_num_ListUseTile(TileInMenuData myTileInMenuData)
    {
        // Linear search that returns the position of the first ListUseTile entry whose name,
        // collection and manufacturer all equal the argument's, or -1 when none does. Size,
        // texture and material are not compared. The counter a tracks the position because foreach
        // gives no index.
        int a =0;
        foreach (TileInMenuData iObj_TileInMenuData in mainObject.ListUseTile){

            if (myTileInMenuData._iUser.name == iObj_TileInMenuData._iUser.name && myTileInMenuData._iUser.collection == iObj_TileInMenuData._iUser.collection && myTileInMenuData._iUser.manufacturer==iObj_TileInMenuData._iUser.manufacturer   )
            return a;
            a++;
        }
        return -1;
    }
    public int print_ListUseTile()
    {
        // Writes two Debug.Log lines per entry: first the texture name, then tip, size with three
        // decimals, name, collection, manufacturer and number_menu joined by '*'. The return value
        // is -1 whatever the list holds.
        int a=0;
        foreach (TileInMenuData iObj_TileInMenuData in mainObject.ListUseTile){
            UnityEngine.Debug.Log("print_ListUseTile myTileInMenuData._iUser.tex.name="+iObj_TileInMenuData._iUser.tex.name);
            UnityEngine.Debug.Log("print_ListUseTile ="+iObj_TileInMenuData._iUser.tip+"*"+iObj_TileInMenuData._iUser.size.ToString("f3")+"*"+iObj_TileInMenuData._iUser.name+"*"+iObj_TileInMenuData._iUser.collection+"*"+iObj_TileInMenuData._iUser.manufacturer+"*"+iObj_TileInMenuData._iUser.number_menu+"*");
            a++;
        }
        return -1;
    }
    public UnityEngine.Material setMat_ListUseTile ( int active_plitka )
    {
        UnityEngine.Material mat_pl;
        // -1 means no tile is chosen and yields a null material.
        if ( active_plitka== -1 )
		mat_pl= null;
		else
		{
        // The menu tile is passed to add_ListUseTile, and the index it returns is used to read
        // back the ListUseTile entry whose mat is returned, so choosing a material also goes
        // through the tile registry.
        TileInMenuData myTileInMenuData =(TileInMenuData) this.mainObject.ListUseTile[this.add_ListUseTile( (TileInMenuData) this.mainObject.MenuTile[active_plitka] )];
        mat_pl =myTileInMenuData._iUser.mat;
		}
        return mat_pl;
    }

    public object get_ListUseTile(int number_ListUseTile)
    {
        // Only the upper bound is checked: with length 3, indexes 0 to 2 return an entry and 3
        // returns null. The result is typed object, so it must be cast back to TileInMenuData, as
        // create_Combe00 does.
        if (number_ListUseTile > mainObject.ListUseTile.length-1)
            return null;
        else
            return (TileInMenuData)mainObject.ListUseTile[number_ListUseTile];
    }

    public int add_ListUseCombe(CombeData myCombeData)
    {
        // Duplicates are found by find_num_ListUseCombe, so an equal pattern returns the stored
        // index and the list does not grow.
        int num_combe = find_num_ListUseCombe(myCombeData);
        if (num_combe == -1)
        {
            mainObject.ListUseCombe.Push(myCombeData);
            // After Push the new entry is last, so its index is length - 1; with 4 stored patterns
            // the new one gets index 4.
            num_combe = mainObject.ListUseCombe.length - 1;
            return num_combe;
        }
        else
            return num_combe;
    }
    public int find_num_ListUseCombe(CombeData myCombeData)
    {
        // Two patterns match only when their list_Combe lengths are equal and every entry's
        // serializator_combe equals the one at the same position. The same tiles in another order
        // do not match.
        int a=0;
        foreach (CombeData iObjTestCombe in mainObject.ListUseCombe){
            int cnt = iObjTestCombe._iUser.list_Combe.length;
            if ( cnt == myCombeData._iUser.list_Combe.length ){
            // sovpadeniy counts equal positions, and a match needs it to reach cnt, for example 3
            // of 3.
            int sovpadeniy=0;
                for (int i=0; i<cnt; i++)
                {
                    TileInCombeData iObj_TileInCombeData0 =(TileInCombeData) iObjTestCombe._iUser.list_Combe[i];
                    TileInCombeData iObj_TileInCombeData1 =(TileInCombeData) myCombeData._iUser.list_Combe[i];
                    if (iObj_TileInCombeData0._iUser.serializator_combe == iObj_TileInCombeData1._iUser.serializator_combe) sovpadeniy ++ ;
                }
                // With two empty lists, cnt and sovpadeniy are both 0, so an empty pattern matches
                // the first stored empty one.
                if (cnt == sovpadeniy){return a;}
            }
            a++;
        }
        return -1;
    }

    public object get_UseCombe(int number_ListUseCombe)
    {
        // -1, the not-found value from find_num_ListUseCombe, and any index past the end both give
        // null.
        if (number_ListUseCombe == -1)
            return null;
        if (number_ListUseCombe > mainObject.ListUseCombe.length-1)
            return null;
        else
            return (CombeData)mainObject.ListUseCombe[number_ListUseCombe];
    }

    public void create_Combe0_1_0( int s_u, int active_plitka, float shov )
    {
        // Marks the pattern kind in the shared active_Combe field.
        active_Combe="0_1_0";
        string s = string.Empty;

        // A new CombeData drops the entries of the previous build. The tile is taken from MenuTile
        // by menu index and registered, so tile_in_ListUseTile can hold its ListUseTile index.
        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        myTileInMenuData = ((TileInMenuData)mainObject.MenuTile[active_plitka]);
        int num_plitka_myTileInMenuData = add_ListUseTile(myTileInMenuData);
        myTileInListTipData = new TileInListTipData();
        // The type entry is always listTip[0] in these builders.
        myTileInListTipData = ((TileInListTipData)mainObject.listTip[0]);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, 0);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = num_plitka_myTileInMenuData;

        float x = myTileInMenuData._iUser.size.x + shov;
        float y = myTileInMenuData._iUser.size.y + shov;

        // The two repeat vectors are one tile width plus joint along x and one tile height plus
        // joint along y, a plain grid. Example: a 0.3 by 0.6 tile with shov 0.002 gives (0.302, 0)
        // and (0, 0.602).
        float x_1=myTileInMenuData._iUser.size.x + shov;
        float y_1=0 ;
        float x_2=0 ;
        float y_2=myTileInMenuData._iUser.size.y + shov;

        myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(x_1, y_1), new UnityEngine.Vector2(x_2, y_2)};
        // s_u == 1 swaps the axes of both vectors and adds 90 to R, turning the grid a quarter
        // turn. The example then becomes (0.602, 0) and (0, 0.302).
        if (s_u == 1){myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(y_2, x_2), new UnityEngine.Vector2(y_1, x_1)};
        myTileInCombeData._iUser.R = myTileInCombeData._iUser.R+90;}
        // The string joins type, rotation, start, both vectors, texture name and tile name with
        // '*'. find_num_ListUseCombe compares patterns only by these strings, so any field left
        // out of the string is ignored when matching patterns.
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip+"*"+myTileInCombeData._iUser.R+"*"+myTileInCombeData._iUser.start+"*"+myTileInCombeData._iUser._vector[0]+"*"+myTileInCombeData._iUser._vector[1]+"*"+myTileInMenuData._iUser.tex.name+"*"+myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

    }

    public void create_Combe00( int s_u, int number_ListUseTile, float shov )
    {
        active_Combe="0";
        string s = string.Empty;

        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        // Same grid as create_Combe0_1_0, but the tile is read from ListUseTile by index through
        // get_ListUseTile rather than from MenuTile. An index past the end yields null, and the
        // size read below then throws.
        myTileInMenuData = (TileInMenuData)get_ListUseTile(number_ListUseTile);
        int num_plitka_myTileInMenuData = add_ListUseTile(myTileInMenuData);
        myTileInListTipData = new TileInListTipData();
        myTileInListTipData = ((TileInListTipData)mainObject.listTip[0]);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, 0);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = num_plitka_myTileInMenuData;

        float x = myTileInMenuData._iUser.size.x + shov;
        float y = myTileInMenuData._iUser.size.y + shov;

        float x_1=myTileInMenuData._iUser.size.x + shov;
        float y_1=0 ;
        float x_2=0 ;
        float y_2=myTileInMenuData._iUser.size.y + shov;

        myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(x_1, y_1), new UnityEngine.Vector2(x_2, y_2)};
        if (s_u == 1){myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(y_2, x_2), new UnityEngine.Vector2(y_1, x_1)};
        myTileInCombeData._iUser.R = myTileInCombeData._iUser.R+90;}
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip+"*"+myTileInCombeData._iUser.R+"*"+myTileInCombeData._iUser.start+"*"+myTileInCombeData._iUser._vector[0]+"*"+myTileInCombeData._iUser._vector[1]+"*"+myTileInMenuData._iUser.tex.name+"*"+myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

    }

    public void create_Combe0_1_1( int s_u, int active_plitka, float shov )
    {
        // Two tiles per period, with the rows offset by half a tile width; each tile repeats every
        // two rows.
        active_Combe="0_1_1";

        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        myTileInMenuData = ((TileInMenuData)mainObject.MenuTile[active_plitka]);
        int num_plitka_myTileInMenuData = add_ListUseTile(myTileInMenuData);
        myTileInListTipData = new TileInListTipData();
        myTileInListTipData = ((TileInListTipData)mainObject.listTip[0]);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, 0);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = num_plitka_myTileInMenuData;

        myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(myTileInMenuData._iUser.size.x + shov, 0), new UnityEngine.Vector2(0, 2*myTileInMenuData._iUser.size.y + 2*shov)};

        float x_1=myTileInMenuData._iUser.size.x + shov;
        float y_1=0 ;
        float x_2=0 ;
        // Two tile heights plus two joints. Example: height 0.6 with shov 0.002 gives 1.204.
        float y_2=2*myTileInMenuData._iUser.size.y+2*shov;

        // Both tiles share these vectors: one tile width plus joint across, and two rows up.
        myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(x_1, y_1), new UnityEngine.Vector2(x_2, y_2)};
        if (s_u == 1){myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(y_2, x_2), new UnityEngine.Vector2(y_1, x_1)};
        myTileInCombeData._iUser.R = myTileInCombeData._iUser.R+90;}
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip+"*"+myTileInCombeData._iUser.R+"*"+myTileInCombeData._iUser.start+"*"+myTileInCombeData._iUser._vector[0]+"*"+myTileInCombeData._iUser._vector[1]+"*"+myTileInMenuData._iUser.tex.name+"*"+myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // The second tile sits one row up and is shifted by half a tile width plus one joint. For
        // 0.3 by 0.6 with shov 0.002 that is (0.152, 0.602).
        myTileInCombeData._iUser.start = new UnityEngine.Vector2(myTileInMenuData._iUser.size.x/2 + shov, myTileInMenuData._iUser.size.y +shov);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = num_plitka_myTileInMenuData;

        myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(x_1, y_1), new UnityEngine.Vector2(x_2, y_2)};
        // When rotated, the start is rebuilt with swapped axes, (size.y + shov, size.x/2 + shov),
        // so the offset turns with the vectors; the example becomes (0.602, 0.152).
        if (s_u == 1){myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(y_2, x_2), new UnityEngine.Vector2(y_1, x_1)};
        myTileInCombeData._iUser.R = myTileInCombeData._iUser.R+90;
        myTileInCombeData._iUser.start = new UnityEngine.Vector2(myTileInMenuData._iUser.size.y + shov, myTileInMenuData._iUser.size.x/2 + shov);}
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip+"*"+myTileInCombeData._iUser.R+"*"+myTileInCombeData._iUser.start+"*"+myTileInCombeData._iUser._vector[0]+"*"+myTileInCombeData._iUser._vector[1]+"*"+myTileInMenuData._iUser.tex.name+"*"+myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

    }

    public void create_Combe0_1_2( int s_u, int active_plitka, float shov )
    {
        // Same scheme with three tiles. Each row is shifted a further third of a tile width, and
        // the pattern repeats every three rows.
        active_Combe="0_1_2";

        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        myTileInMenuData = ((TileInMenuData)mainObject.MenuTile[active_plitka]);
        int num_plitka_myTileInMenuData = add_ListUseTile(myTileInMenuData);
        myTileInListTipData = new TileInListTipData();
        myTileInListTipData = ((TileInListTipData)mainObject.listTip[0]);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, 0);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = num_plitka_myTileInMenuData;

        myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(myTileInMenuData._iUser.size.x + shov, 0), new UnityEngine.Vector2(0, 3*myTileInMenuData._iUser.size.y + 3*shov)};

        float x_1=myTileInMenuData._iUser.size.x + shov;
        float y_1=0 ;
        float x_2=0 ;
        // Three tile heights plus three joints. Example: height 0.6 with shov 0.002 gives 1.806.
        float y_2=3*myTileInMenuData._iUser.size.y+3*shov;

        myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(x_1, y_1), new UnityEngine.Vector2(x_2, y_2)};
        if (s_u == 1){myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(y_2, x_2), new UnityEngine.Vector2(y_1, x_1)};
        myTileInCombeData._iUser.R = myTileInCombeData._iUser.R+90;}
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip+"*"+myTileInCombeData._iUser.R+"*"+myTileInCombeData._iUser.start+"*"+myTileInCombeData._iUser._vector[0]+"*"+myTileInCombeData._iUser._vector[1]+"*"+myTileInMenuData._iUser.tex.name+"*"+myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // Second tile: one row up, and a third of the width plus a joint across. A width of 0.3
        // with shov 0.002 gives x 0.102.
        myTileInCombeData._iUser.start = new UnityEngine.Vector2(myTileInMenuData._iUser.size.x/3 + shov, myTileInMenuData._iUser.size.y +shov);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = num_plitka_myTileInMenuData;

        myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(x_1, y_1), new UnityEngine.Vector2(x_2, y_2)};
        if (s_u == 1){myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(y_2, x_2), new UnityEngine.Vector2(y_1, x_1)};
        myTileInCombeData._iUser.R = myTileInCombeData._iUser.R+90;
        myTileInCombeData._iUser.start = new UnityEngine.Vector2(myTileInMenuData._iUser.size.y + shov, myTileInMenuData._iUser.size.x/3 + shov);}
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip+"*"+myTileInCombeData._iUser.R+"*"+myTileInCombeData._iUser.start+"*"+myTileInCombeData._iUser._vector[0]+"*"+myTileInCombeData._iUser._vector[1]+"*"+myTileInMenuData._iUser.tex.name+"*"+myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // Third tile: two rows and two joints up, and two thirds of the width plus one joint
        // across. A 0.3 by 0.6 tile with shov 0.002 gives (0.202, 1.204).
        myTileInCombeData._iUser.start = new UnityEngine.Vector2(myTileInMenuData._iUser.size.x /3*2  + shov, myTileInMenuData._iUser.size.y *2  + shov*2);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = num_plitka_myTileInMenuData;

        myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(x_1, y_1), new UnityEngine.Vector2(x_2, y_2)};
        // Rotation swaps the start axes too, matching the swapped vectors.
        if (s_u == 1){myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] {new UnityEngine.Vector2(y_2, x_2), new UnityEngine.Vector2(y_1, x_1)};
        myTileInCombeData._iUser.R = myTileInCombeData._iUser.R+90;
        myTileInCombeData._iUser.start = new UnityEngine.Vector2(myTileInMenuData._iUser.size.y *2 + shov*2, myTileInMenuData._iUser.size.x /3*2 + shov);}
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip+"*"+myTileInCombeData._iUser.R+"*"+myTileInCombeData._iUser.start+"*"+myTileInCombeData._iUser._vector[0]+"*"+myTileInCombeData._iUser._vector[1]+"*"+myTileInMenuData._iUser.tex.name+"*"+myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);


    }

    public void create_Combe0_1_3( int s_u, int active_plitka, float shov )
    {
        // Two tiles, the second turned 90 degrees. s_u is not read, so this pattern has no rotated
        // variant.
        active_Combe="0_1_3";

        myCombeData = new CombeData();
        myTileInMenuData = new TileInMenuData();
        myTileInMenuData = ((TileInMenuData)mainObject.MenuTile[active_plitka]);
        // The tile is registered before the shape check, so it is added to ListUseTile even when
        // the pattern is refused.
        int num_plitka_myTileInMenuData = add_ListUseTile(myTileInMenuData);
        myTileInListTipData = new TileInListTipData();
        myTileInListTipData = ((TileInListTipData)mainObject.listTip[0]);

        // Exact float comparison: only exactly equal sizes count as square. A square tile only
        // sets gl_MSG, a notice that the tile must be rectangular, and adds no entries, so
        // myCombeData stays an empty pattern.
        if (myTileInMenuData._iUser.size.y  == myTileInMenuData._iUser.size.x   )
        {
            mainObject.gl_MSG = "НЕПРАВИЛЬНО!!\nДля этого способа укладки, плитка\nдолжна быть - ПРЯМОУГОЛЬНОЙ!";
        }// ели - квадратная то ОШИБКА 

        else{


        // x and y are both size.x + shov, so the first vector steps diagonally by one tile length
        // plus joint. x1 adds both sides and two joints, and y1 is their difference with no joint.
        // Example: a 0.6 by 0.3 tile with shov 0.002 gives (0.602, 0.602) and (0.904, 0.3); if
        // size.y exceeds size.x, y1 is negative.
        float x =       myTileInMenuData._iUser.size.x + 1f*shov ;
        float y =       myTileInMenuData._iUser.size.x + 1f*shov ;
        float x1 =       myTileInMenuData._iUser.size.x + myTileInMenuData._iUser.size.y + 2f*shov ;
        float y1 =       myTileInMenuData._iUser.size.x - myTileInMenuData._iUser.size.y + 0f*shov ;

        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        myTileInCombeData._iUser.start = new UnityEngine.Vector2(0, 0);
        myTileInCombeData._iUser.R = 0;
        myTileInCombeData._iUser.tile_in_ListUseTile = num_plitka_myTileInMenuData;

        myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(x, y), new UnityEngine.Vector2(x1, y1) };
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);   
        //------------------------------------
        myTileInCombeData = new TileInCombeData();
        myTileInCombeData._iUser.TileInListTip = myTileInListTipData;
        // The turned tile starts half the length plus half the width plus one joint across, and
        // half their difference up. For 0.6 by 0.3 with shov 0.002 that is (0.452, 0.15).
        myTileInCombeData._iUser.start = new UnityEngine.Vector2(myTileInMenuData._iUser.size.x / 2f + myTileInMenuData._iUser.size.y / 2f + 1f*shov , myTileInMenuData._iUser.size.x / 2f - myTileInMenuData._iUser.size.y / 2f + 0f*shov );
        // R is set to 90 directly rather than added. Both tiles use the same repeat vectors, so
        // the pair repeats as one unit.
        myTileInCombeData._iUser.R = 90f;
        myTileInCombeData._iUser.tile_in_ListUseTile = num_plitka_myTileInMenuData;

        myTileInCombeData._iUser._vector = new UnityEngine.Vector2[] { new UnityEngine.Vector2(x, y), new UnityEngine.Vector2(x1, y1) };
        myTileInCombeData._iUser.serializator_combe = myTileInListTipData._iUser.tip + "*" + myTileInCombeData._iUser.R + "*" + myTileInCombeData._iUser.start + "*" + myTileInCombeData._iUser._vector[0] + "*" + myTileInCombeData._iUser._vector[1] + "*" + myTileInMenuData._iUser.tex.name + "*" + myTileInMenuData._iUser.name;
        myCombeData._iUser.list_Combe.Push(myTileInCombeData);   
        }
    }
}
