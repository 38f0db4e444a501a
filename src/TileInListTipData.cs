/*
 * Serializable wrapper around one TileInListTip, created in the constructor so _iUser starts
 * non-null.
 */
using System;
using UnityEngine;
 [System.Serializable]
public class TileInListTipData
{

public TileInListTipData()
{
_iUser = new TileInListTip();
}


	public TileInListTip _iUser;
	
}
