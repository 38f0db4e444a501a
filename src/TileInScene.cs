/*
 * Serializable record of a tile placed in the scene: type, tag, texture name, position, rotation,
 * scale and wall number.
 */
using System;
using UnityEngine;
[System.Serializable]
public class TileInScene
{

public TileInScene()
{
}


	public int tip;
	public string tag;
	public string tex_name;
 	public Vector3 pos;
	public Vector3 rot;
	public Vector3 scale;
	public int number_wall;
	
}
