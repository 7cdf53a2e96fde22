/*
 * Swings its object about Z while started. With pos 0 it turns forward until the quaternion's z
 * exceeds 0.9, then with pos 1 it turns back below 0.35.
 */
using UnityEngine;


[System.Serializable]
public class RotateWaterRight : MonoBehaviour {

	public int  speed=1;
	public int pos=0;
	private GameObject myObjectRotation;
	
	public void Awake () {
		myObjectRotation = gameObject;
	}
	
	public void Update () {
		if(MyStaticFields.is_start)
		{
			if(pos == 0)
			{
				if(myObjectRotation.transform.rotation.z  <= 0.9f)
					myObjectRotation.transform.Rotate(new Vector3(0,0,speed*60*Time.deltaTime));
				else
					pos=1;
			}
			else
			{
				if(myObjectRotation.transform.rotation.z >= 0.35f)
					myObjectRotation.transform.Rotate(new Vector3(0,0,-speed*60*Time.deltaTime));
				else
					pos = 0;
			}
		}
	}
}
