/*
 * Serializable wrapper around one Combe, created in the constructor so _iUser starts non-null.
 */
using System;
using UnityEngine;
 [System.Serializable]
public class CombeData
{

public CombeData()
{
_iUser = new Combe();
}


	public Combe _iUser;
	
}
