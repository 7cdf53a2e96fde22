/*
 * Acts as a trigger volume that recycles or removes level pieces by tag as they pass through it.
 * Some pieces are moved back to z 0 and deactivated, "bigcubeend" parents jump 300 forward, and
 * line markers advance LevelManager. Anything whose tag is not on the keep list is destroyed.
 */
using UnityEngine;
[System.Serializable]
public class Delete : MonoBehaviour
{
    public int line;
    public LevelManager LevelManager;
    void Start()
    {

        // This setting is global, so objects on layer 9 stop colliding with each other everywhere
        // in the scene.
        Physics.IgnoreLayerCollision(9, 9, true);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.transform.tag == "multiple")
        {
            Vector3 parentPos = other.gameObject.transform.parent.gameObject.transform.position;
            parentPos.z = 0;
            other.gameObject.transform.parent.gameObject.transform.position = parentPos;

        }
        if (other.gameObject.transform.tag == "bigcubeend")
        {
            Vector3 parentPos = other.gameObject.transform.parent.gameObject.transform.position;
            parentPos.z = other.gameObject.transform.parent.gameObject.transform.position.z + 300;
            other.gameObject.transform.parent.gameObject.transform.position = parentPos;

        }
        if (other.gameObject.transform.tag == "Line") this.LevelManager.AddLevel();
        if (other.gameObject.transform.tag == "DemoLine") this.LevelManager.AddDemoLevel();
        if (other.gameObject.transform.tag == "Line" || other.gameObject.transform.tag =="cubetag" || other.gameObject.transform.tag=="EndPoint" || other.gameObject.transform.tag=="LevelBlock" )
        {

            Vector3 pos = other.gameObject.transform.position;
            pos.z = 0;
            other.gameObject.transform.position = pos;

            other.gameObject.active = false;

        }
        else  if (other.gameObject.transform.tag == "MultiLine") 
        {
			// Retagging to Line before the final check keeps this object off the destroy path, and
			// it counts as a Line the next time it enters.
			other.gameObject.transform.tag = "Line";
            Vector3 pos = other.gameObject.transform.position;
            pos.z = 0;
            other.gameObject.transform.position = pos;

            other.gameObject.active = false;

        }
		
        // The keep list leaves out DemoLine, so a DemoLine object is destroyed right after
        // AddDemoLevel runs.
        if (other.gameObject.transform.tag != "bigcube" && other.gameObject.transform.tag != "bigcubeend" && other.gameObject.transform.tag != "MenuObject" && other.gameObject.transform.tag != "Line" && other.gameObject.transform.tag != "cubetag" && other.gameObject.transform.tag != "EndPoint" && other.gameObject.transform.tag != "LevelBlock" && other.gameObject.transform.tag != "multiple")
            Destroy(other.gameObject);
    }
}
