/*
 * Serializable record of an int tip and a Vector2 contur array; the constructor sets nothing, so
 * contur starts null.
 */
using System;
using UnityEngine;
 [System.Serializable]
public class TileInListTip
{

public TileInListTip()
{
}


	public int tip;
	public Vector2[] contur;
	
}
