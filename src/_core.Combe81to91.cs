/*
 * Builds the layout data for three tiling patterns, taking tiles by index from
 * mainObject.MenuTile. Each method replaces the shared fields myCombeData, myTileInMenuData,
 * myTileInListTipData and myTileInCombeData, and stores its pattern key in active_Combe. It
 * registers each tile it uses through add_ListUseTile, then pushes one TileInCombeData per tile of
 * the repeating unit. Each entry holds a start offset, a rotation R, two repeat vectors, and a
 * star-separated string of those same values. When s_u is 1 the layout is turned and R gains 90
 * degrees.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class _core : MonoBehaviour {

	
	/// <summary>
	/// Builds a one-tile straight grid: a single tile at the origin repeats along x by its width
	/// plus the gap and along y by its height plus the gap. For example, a 30x20 tile with gap 2
	/// gives the vectors (32, 0) and (0, 22).
	/// </summary>
	public virtual void create_Combe81_1_0 (int  s_u,int active_plitka,float shov)
	{
		active_Combe="81_2_0";
		string tt=string.Empty;
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		myTileInMenuData = ((TileInMenuData) (mainObject.MenuTile[active_plitka]));
		// add_ListUseTile returns the index that the entry keeps in tile_in_ListUseTile, which
		// ties the entry to the tile it uses.
		int tile_in_ListUseTile=add_ListUseTile(myTileInMenuData);
		myTileInListTipData = new TileInListTipData();
		// The type entry is always the first item of mainObject.listTip.
		myTileInListTipData = ((TileInListTipData) (mainObject.listTip[0]));
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip =myTileInListTipData;
		myTileInCombeData._iUser.start =new Vector2(0,0);
		myTileInCombeData._iUser.R =0;
		myTileInCombeData._iUser.tile_in_ListUseTile =tile_in_ListUseTile;
		float ax=(myTileInMenuData._iUser.size.x+shov);
		float ay=(myTileInMenuData._iUser.size.y+shov);
		float bx=(myTileInMenuData._iUser.size.x+shov);
		float by=0;
		float cx=0;
		float cy=(myTileInMenuData._iUser.size.y+shov);
		myTileInCombeData._iUser._vector =  new Vector2[] {new Vector2(bx,by), new Vector2(cx,cy)};
		// When turned, the x and y steps swap places, so the 30x20 example gives (22, 0) and (0,
		// 32), and R becomes 90.
		if (s_u==1)
		{
			myTileInCombeData._iUser._vector =  new Vector2[] {new Vector2(cy,cx), new Vector2(by,bx)};
			myTileInCombeData._iUser.R =myTileInCombeData._iUser.R+90;
		}
		// Fields are joined with "*" in a fixed order: type, R, start, both vectors, texture name
		// and tile name, with each Vector2 written in its own string form.
		myTileInCombeData._iUser.serializator_combe=(((((((((((myTileInListTipData._iUser.tip+"*")+myTileInCombeData._iUser.R)+"*")+myTileInCombeData._iUser.start)+"*")+myTileInCombeData._iUser._vector[0])+"*")+myTileInCombeData._iUser._vector[1])+"*")+myTileInMenuData._iUser.tex.name)+"*")+myTileInMenuData._iUser.name;
		// The entry goes into a freshly created myCombeData, so a pattern held earlier in that
		// field is replaced.
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);	
	}
	
	
	/// <summary>
	/// Builds a two-tile unit from two menu tiles, placing the second tile beside the first. For
	/// example, with a 20x20 first tile, a 10x10 second tile and gap 0, both entries get the
	/// vectors (20, 10) and (10, -20).
	/// </summary>
	public virtual void create_Combe9_1 (int  s_u,int active_plitka1,int active_plitka2,float shov)
	{
		active_Combe="9_1";
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		myTileInMenuData = ((TileInMenuData) (mainObject.MenuTile[active_plitka1]));
		int tile_in_ListUseTile1=add_ListUseTile(myTileInMenuData);
		TileInMenuData myTileInMenuData1 = ((TileInMenuData) (mainObject.MenuTile[active_plitka2]));
		int tile_in_ListUseTile2=add_ListUseTile(myTileInMenuData1);
		myTileInListTipData = new TileInListTipData();
		myTileInListTipData = ((TileInListTipData) (mainObject.listTip[0]));
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip =myTileInListTipData;
		myTileInCombeData._iUser.start =new Vector2(0,0);
		myTileInCombeData._iUser.R =0;
		myTileInCombeData._iUser.tile_in_ListUseTile =tile_in_ListUseTile1;
		// ax and by come from the first tile's width and height, while ay and bx come from the
		// second tile's, so both entries share one pair of repeat vectors built from both sizes.
		float ax=myTileInMenuData._iUser.size.x+shov;
		float ay=myTileInMenuData1._iUser.size.y+shov;
		float bx=myTileInMenuData1._iUser.size.x+shov;
		float by=-myTileInMenuData._iUser.size.y-shov;
		myTileInCombeData._iUser._vector =  new Vector2[] {new Vector2(ax,ay), new Vector2(bx,by)};
		if (s_u==1)
		{
			// When turned, each vector has its x and y swapped, and R becomes 90.
			myTileInCombeData._iUser._vector =  new Vector2[] {new Vector2(ay,ax), new Vector2(by,bx)};
			myTileInCombeData._iUser.R =myTileInCombeData._iUser.R+90;
		}
		myTileInCombeData._iUser.serializator_combe=(((((((((((myTileInListTipData._iUser.tip+"*")+myTileInCombeData._iUser.R)+"*")+myTileInCombeData._iUser.start)+"*")+myTileInCombeData._iUser._vector[0])+"*")+myTileInCombeData._iUser._vector[1])+"*")+myTileInMenuData._iUser.tex.name)+"*")+myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip =myTileInListTipData;
		// The second tile is moved left by half of each width plus the gap, and vertically by half
		// the height difference; with the example sizes this is (-15, 5).
		myTileInCombeData._iUser.start =new Vector2(-(myTileInMenuData._iUser.size.x/2)-shov-myTileInMenuData1._iUser.size.x/2,(myTileInMenuData._iUser.size.y/2)-myTileInMenuData1._iUser.size.y/2);
		myTileInCombeData._iUser.R =0;
		myTileInCombeData._iUser.tile_in_ListUseTile =tile_in_ListUseTile2;
		myTileInCombeData._iUser._vector =  new Vector2[] {new Vector2(ax,ay), new Vector2(bx,by)};
		if (s_u==1)
		{
			myTileInCombeData._iUser._vector =  new Vector2[] {new Vector2(ay,ax), new Vector2(by,bx)};
			myTileInCombeData._iUser.R =myTileInCombeData._iUser.R+90;
			// This is set after the unturned start above and overrides it, swapping that offset's
			// x and y, which gives (5, -15) in the example.
			myTileInCombeData._iUser.start =new Vector2((myTileInMenuData._iUser.size.y/2)-myTileInMenuData1._iUser.size.y/2,-(myTileInMenuData._iUser.size.x/2)-shov-myTileInMenuData1._iUser.size.x/2);
		}
		// This string uses the second tile's texture and name, not the first tile's.
		myTileInCombeData._iUser.serializator_combe=(((((((((((myTileInListTipData._iUser.tip+"*")+myTileInCombeData._iUser.R)+"*")+myTileInCombeData._iUser.start)+"*")+myTileInCombeData._iUser._vector[0])+"*")+myTileInCombeData._iUser._vector[1])+"*")+myTileInMenuData1._iUser.tex.name)+"*")+myTileInMenuData1._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}
	
	/// <summary>
	/// Builds a three-tile unit from one menu tile, with all entries sharing one pair of repeat
	/// vectors; par1 shifts the layout through delta_w1.
	/// </summary>
	public virtual void create_Combe91_1_0 (int  s_u,int active_plitka,float shov)
	{
		
		active_Combe="91_1_0";
		string tt=string.Empty;
		myCombeData = new CombeData();
		myTileInMenuData = new TileInMenuData();
		myTileInMenuData = ((TileInMenuData) (mainObject.MenuTile[active_plitka]));
		int tile_in_ListUseTile=add_ListUseTile(myTileInMenuData);
		myTileInListTipData = new TileInListTipData();
		myTileInListTipData = ((TileInListTipData) (mainObject.listTip[0]));
		// delta_w1 multiplies par1 by sin 45° and divides by 100, so par1 = 100 gives about 0.707.
		float delta_w1=(myTileInMenuData._iUser.par1*Mathf.Sin(Mathf.PI/4))/100;
		// delta_w2 is only written to the log below and takes no part in the layout.
		float delta_w2=(myTileInMenuData._iUser.par2*Mathf.Sin(Mathf.PI/4))/100;
		
		Debug.Log(((("create_Combe0 par1="+myTileInMenuData._iUser.par1)+"delta_w1=")+delta_w1));
		Debug.Log(((("create_Combe0 par2="+myTileInMenuData._iUser.par2)+"delta_w2=")+delta_w2));
		// a1 and a2 are the two repeat vectors shared by all three tiles of this pattern. Example:
		// a 20x10 tile with delta_w1 = 1 and gap 0 gives a1 = (21, 11) and a2 = (39, -8).
		float a1x=(1*myTileInMenuData._iUser.size.x+delta_w1+shov*2);
		float a1y=(1*myTileInMenuData._iUser.size.y+delta_w1+shov);
		float a2x=(2*myTileInMenuData._iUser.size.x-delta_w1+shov*2);
		float a2y=-(myTileInMenuData._iUser.size.y)+2*delta_w1-shov;
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip =myTileInListTipData;
		// The first tile sits left by half the width and half the gap, which is (-10, 0) for a
		// 20x10 tile with gap 0.
		myTileInCombeData._iUser.start =new Vector2(-0.5f*myTileInMenuData._iUser.size.x-0.5f*shov,0);
		myTileInCombeData._iUser.R =0;
		myTileInCombeData._iUser.tile_in_ListUseTile =tile_in_ListUseTile;
		myTileInCombeData._iUser._vector =  new Vector2[] {new Vector2(a1x,a1y), new Vector2(a2x,a2y)};
		if (s_u==1)
		{
			// Turned, the vectors and the starts turn with the tile: (x, y) becomes (-y, x).
			myTileInCombeData._iUser._vector =  new Vector2[] {new Vector2(-a1y,a1x), new Vector2(-a2y,a2x)};
			myTileInCombeData._iUser.R =myTileInCombeData._iUser.R+90;
			// In the example, (-10, 0) becomes (0, -10).
			myTileInCombeData._iUser.start =new Vector2(-myTileInCombeData._iUser.start.y,myTileInCombeData._iUser.start.x);
		}
		myTileInCombeData._iUser.serializator_combe=(((((((((((myTileInListTipData._iUser.tip+"*")+myTileInCombeData._iUser.R)+"*")+myTileInCombeData._iUser.start)+"*")+myTileInCombeData._iUser._vector[0])+"*")+myTileInCombeData._iUser._vector[1])+"*")+myTileInMenuData._iUser.tex.name)+"*")+myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip =myTileInListTipData;
		// Each of the three tiles starts at its own offset, relative to the origin, with the tile
		// width, delta_w1 and gap mixed in. All three share the same repeat vectors.
		myTileInCombeData._iUser.start =new Vector2(-(myTileInMenuData._iUser.size.x)/2+delta_w1-0.5f*shov,myTileInMenuData._iUser.size.y+1*shov);
		myTileInCombeData._iUser.R =0;
		myTileInCombeData._iUser.tile_in_ListUseTile =tile_in_ListUseTile;
		myTileInCombeData._iUser._vector =  new Vector2[] {new Vector2(a1x,a1y), new Vector2(a2x,a2y)};
		if (s_u==1)
		{
			myTileInCombeData._iUser._vector =  new Vector2[] {new Vector2(-a1y,a1x), new Vector2(-a2y,a2x)};
			myTileInCombeData._iUser.R =myTileInCombeData._iUser.R+90;
			myTileInCombeData._iUser.start =new Vector2(-myTileInCombeData._iUser.start.y,myTileInCombeData._iUser.start.x);
		}
		myTileInCombeData._iUser.serializator_combe=(((((((((((myTileInListTipData._iUser.tip+"*")+myTileInCombeData._iUser.R)+"*")+myTileInCombeData._iUser.start)+"*")+myTileInCombeData._iUser._vector[0])+"*")+myTileInCombeData._iUser._vector[1])+"*")+myTileInMenuData._iUser.tex.name)+"*")+myTileInMenuData._iUser.name;
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
		myTileInCombeData = new TileInCombeData();
		myTileInCombeData._iUser.TileInListTip =myTileInListTipData;
		// The third tile sits right by half the width and half the gap, and is raised by delta_w1
		// less half the gap, giving (10, 1) in the example.
		myTileInCombeData._iUser.start =new Vector2(myTileInMenuData._iUser.size.x/2+0.5f*shov,delta_w1-0.5f*shov);
		myTileInCombeData._iUser.R =0;
		myTileInCombeData._iUser.tile_in_ListUseTile =tile_in_ListUseTile;
		myTileInCombeData._iUser._vector =  new Vector2[] {new Vector2(a1x,a1y), new Vector2(a2x,a2y)};
		if (s_u==1)
		{
			myTileInCombeData._iUser._vector =  new Vector2[] {new Vector2(-a1y,a1x), new Vector2(-a2y,a2x)};
			myTileInCombeData._iUser.R =myTileInCombeData._iUser.R+90;
			myTileInCombeData._iUser.start =new Vector2(-myTileInCombeData._iUser.start.y,myTileInCombeData._iUser.start.x);
		}
		myTileInCombeData._iUser.serializator_combe=(((((((((((myTileInListTipData._iUser.tip+"*")+myTileInCombeData._iUser.R)+"*")+myTileInCombeData._iUser.start)+"*")+myTileInCombeData._iUser._vector[0])+"*")+myTileInCombeData._iUser._vector[1])+"*")+myTileInMenuData._iUser.tex.name)+"*")+myTileInMenuData._iUser.name;
		// All three entries go into the same myCombeData, in the order first, second, third.
		myCombeData._iUser.list_Combe.Push(myTileInCombeData);
	}
	
	
}
