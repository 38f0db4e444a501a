/*
 * Serializable wrapper around one TileInCombe, created in the constructor so _iUser starts
 * non-null.
 */
using System;
using UnityEngine;
 [System.Serializable]
public class TileInCombeData
{

public TileInCombeData()
{
_iUser = new TileInCombe();
}


	public TileInCombe _iUser;
	
}
