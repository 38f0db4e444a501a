/*
 * Writes the name of any object that enters this wall's trigger to the Unity log.
 */
using UnityEngine;

[System.Serializable]
public class _2D_wall : MonoBehaviour
{


    public virtual void Start() { }
	
	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
  {

    Debug.Log("wall OnTriggerEnter name=" + other.gameObject.name);

  }



}
