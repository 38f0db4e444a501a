/*
 * Serializable wrapper around one TileInMenu, created in the constructor so _iUser starts
 * non-null.
 */
using System;
using UnityEngine;
[System.Serializable]
public class TileInMenuData
{

public TileInMenuData()
{
_iUser = new TileInMenu();
}


	public TileInMenu _iUser;
	
}
