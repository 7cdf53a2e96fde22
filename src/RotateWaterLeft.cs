/*
 * Swings its object about Z while started. With pos 0 it turns forward until the rotation
 * quaternion's z passes -0.35, then with pos 1 it turns back until z drops below -0.9.
 */
using UnityEngine;


[System.Serializable]
public class RotateWaterLeft : MonoBehaviour {

	public int  speed=1;
	public int pos=0;
	private GameObject myObjectRotation;
	public void Start () {
		
	}
	public void Awake () {
		myObjectRotation = gameObject;
	}
	
	public void Update () {
		if(MyStaticFields.is_start)
		{
			if(pos == 0)
			{
				if(myObjectRotation.transform.rotation.z  <= -0.35f)
					myObjectRotation.transform.Rotate(new Vector3(0,0,speed*60*Time.deltaTime));
				else
					pos=1;
			}
			else
			{
				if(myObjectRotation.transform.rotation.z >= -0.9f)
					myObjectRotation.transform.Rotate(new Vector3(0,0,-speed*60*Time.deltaTime));
				else
					pos = 0;
			}
		}

	}
}
