using UnityEngine;
[System.Serializable]
public class EndPoint : MonoBehaviour
{

    GameObject x;
    LevelManager L;
    void Awake()
    {



        // Relies on an object named "PlayCamera" carrying a LevelManager; if either is absent, L
        // stays null and the trigger fails.
        x = GameObject.Find("PlayCamera");
        L = (LevelManager)x.GetComponent("LevelManager");




    }
    void OnTriggerEnter(Collider other)
    {

        // The typeof check is never false, so only the tag decides.
        if (other.transform.tag == "MyPlayer" && typeof(LevelManager) != null)
        {
            L.NextLevel();

        }


    }
}
