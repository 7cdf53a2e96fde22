/*
 * Spins its object about Y at speed × 60 degrees per second while the run is started; a negative
 * speed spins the other way.
 */
using UnityEngine;


[System.Serializable]
public class Rotate : MonoBehaviour {

	public int  speed=1;

	private GameObject myObjectRotation;
	
	public void Awake () {
		myObjectRotation = gameObject;
	}
	
	public void Update () {
		if(MyStaticFields.is_start)
			myObjectRotation.transform.Rotate(new Vector3(0,speed*60*Time.deltaTime,0));
	}
}
