/*
 * Serializable data record for a tile offered in a menu: type, size, manufacturer, collection and
 * name strings, textures, material values, price, menu number, four floats and a mesh outline. It
 * holds data only, and the constructor leaves every field at its default.
 */
using System;
using UnityEngine;
[System.Serializable]
public class TileInMenu
{

public TileInMenu()
{
}


	public int tip;
	public Vector3 size;
	public string manufacturer;
	public string collection;
	public string name;
	public Texture tex;
	public Texture NormalMap;
	public float metallic;
	public float smoothness;
 	public Material mat;
	public float price;
	public int number_menu;
	
	public float par1;
	public float par2;
	public float par3;
	public float par4;
	public Vector2[]  conturMesh;
}
