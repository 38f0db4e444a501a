/*
 * Serializable data record with no behaviour; the constructor sets nothing, so TileInListTip
 * starts null and the other fields hold their defaults.
 */
using System;
using UnityEngine;
 [System.Serializable]
public class TileInCombe
{

public TileInCombe()
{
}


	public string serializator_combe;
	public TileInListTipData TileInListTip;
	public Vector2 start;
	public float R;
	
	public int tile_in_ListUseTile;
	public Vector2[] _vector;
	
}
