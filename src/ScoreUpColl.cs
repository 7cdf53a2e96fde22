/*
 * Adds one to the shared score whenever a trigger touches an object tagged Line or MultiLine.
 */
using UnityEngine;

[System.Serializable]
public class ScoreUpColl : MonoBehaviour {
	public void OnTriggerEnter (Collider other) {
		if(other.transform.tag == "Line" || other.transform.tag == "MultiLine")
			MyStaticFields.score+=1;
	}
}
