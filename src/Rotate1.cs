/*
 * Turns its object speed degrees about Y every frame, even in the menu, and adds speed × 100
 * degrees per second while started.
 */
using UnityEngine;


[System.Serializable]
public class Rotate1 : MonoBehaviour {

	public int  speed=1;

	private GameObject myObjectRotation;
	
	public void Awake () {
		myObjectRotation = gameObject;
	}
	
	public void Update () {
		myObjectRotation.transform.Rotate(new Vector3(0,speed,0));
		if(MyStaticFields.is_start)
			myObjectRotation.transform.Rotate(new Vector3(0,speed*100*Time.deltaTime,0));
	}
}
