/*
 * Serializable wrapper around one TileInScene, created in the constructor so _iUser starts
 * non-null.
 */
using System;
using UnityEngine;
[System.Serializable]
public class TileInSceneData
{

public TileInSceneData()
{
_iUser = new TileInScene();
}


	public TileInScene _iUser;
	
}
