/*
 * Logs this object's name at Start and on every trigger entry, ignoring the other collider.
 */
using UnityEngine;

[System.Serializable]
public class _trigger_in : MonoBehaviour {
	
	public virtual void Start () {
		Debug.Log(("Start _trigger_in"+transform.gameObject.name));
	}
	
	
	public virtual void OnTriggerEnter ( Collider other  ){
		Debug.Log(("onTriggerEnter name-"+transform.gameObject.name));
	}
}
