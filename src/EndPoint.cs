using UnityEngine;
[System.Serializable]
public class EndPoint : MonoBehaviour
{

    GameObject playCamera;
    LevelManager levelManager;
    void Awake()
    {



        // Relies on an object named "PlayCamera" carrying a LevelManager; if either is absent,
        // levelManager stays null and the trigger fails.
        playCamera = GameObject.Find("PlayCamera");
        levelManager = (LevelManager)playCamera.GetComponent("LevelManager");




    }
    void OnTriggerEnter(Collider other)
    {

        // The typeof check is never false, so only the tag decides.
        if (other.transform.tag == "MyPlayer" && typeof(LevelManager) != null)
        {
            levelManager.NextLevel();

        }


    }
}
