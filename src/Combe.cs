/*
 * Serializable holder whose constructor creates the UnityScript Array list_Combe empty, so it is
 * never null after construction.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
 [System.Serializable]
public class Combe
{

public Combe()
{
list_Combe = new UnityScript.Lang.Array();
}


	public UnityScript.Lang.Array list_Combe;
	
}
