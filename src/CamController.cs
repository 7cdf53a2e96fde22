/*
 * Steers the object found by name "Transformer" using tilt on phones or arrow keys elsewhere, and
 * moves it forward at playerSpeed. It then copies that object's frame-to-frame displacement onto
 * TargetObj's rigidbody as a velocity. Awake loads the stored high score and sensitivity. Update
 * steers only while MyStaticFields.is_start is set, and otherwise moves TargetObj forward on its
 * own. The tilt baseline in startDir and hasStartDir is static, so it survives the scene reload
 * that a crash causes; calibration resets it.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class CamController : MonoBehaviour
{
    public GameObject TargetObj;
    public Transform Cam;
    float velocityx;
    float velocityy;
    float velocityz;
    [System.NonSerialized]
    public static Vector3 startDir;
    float speed = 14;
    public float playerSpeed = 12;
    public GameObject Transformer;
    Vector3 prev;

    public float depth = 4;
    public GUIText guvX;
    public GUIText guhY;
    public GUIText guhZ;
    [System.NonSerialized]
    public static bool hasStartDir = false;
    public Vector3 dir;


    void Awake()
    {
        MyStaticFields.impact = false;
        MyStaticFields.highscore = PlayerPrefs.GetInt("HighScore");
        // The stored sensitivity is scaled by 25, so the fallback 0.56 gives 0.56*100/4 = 14, the
        // same as the field's initial value.
        speed = PlayerPrefs.GetFloat("Sensivity")*100/4;
		
                // A missing key reads as 0, and the negated test also catches NaN, so either case
                // stores 0.56 and restores speed 14.
                if (!(speed > 0))
        {
        PlayerPrefs.SetFloat("Sensivity",0.56f);
		               speed = 14;
        }
        Transformer = GameObject.Find("Transformer");
        Transformer.transform.position = gameObject.transform.position;

    }
    void FixedUpdate()
    {

    }
    void Update()
    {
        guvX.text = TargetObj.rigidbody.velocity.ToString();


        if (MyStaticFields.is_start)
        {

            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {


                // The first tilt reading after start becomes the neutral pose, and later frames
                // steer by their difference from it.
                if (!hasStartDir)
                {
                    startDir.x = Input.acceleration.x;



                    startDir.y = Input.acceleration.y;
                    startDir.z = Input.acceleration.z;
                    hasStartDir = true;
                }
                dir.x = (Input.acceleration.x - startDir.x) * speed;
                dir.y =(Input.acceleration.y - startDir.y) * speed ;
				// A positive z reading is subtracted into the y offset and replaces the value
				// computed just above; e.g. y offset 0.1 with z 0.2 gives (0.1-0.2)*14 = -1.4
				// units per second.
				if(Input.acceleration.z > 0)
				dir.y =(Input.acceleration.y - startDir.y+Input.acceleration.z*-1) * speed ;
				else
                dir.y =(Input.acceleration.y - startDir.y)* speed ;
                dir.z = 0;


                dir.x = dir.x * Time.deltaTime;
                dir.y = dir.y * Time.deltaTime;
				
                 // Translate moves along the Transformer's local axes, and forward travel is
                 // playerSpeed units per second whatever the tilt.
                 Transformer.transform.Translate(dir.x, dir.y, playerSpeed * Time.deltaTime);
                // Velocity is the displacement since prev divided by this frame's time, so physics
                // moves the rigidbody along the Transformer's path.
                float velX = (Transformer.transform.position.x - prev.x) / Time.deltaTime;

                float velY = (Transformer.transform.position.y - prev.y) / Time.deltaTime;
                float velZ = (Transformer.transform.position.z - prev.z) / Time.deltaTime;
                TargetObj.rigidbody.velocity = new Vector3(velX, velY, velZ);
                prev = Transformer.transform.position;
            }
            else
            {

                float vertical = Input.GetAxis("Vertical") * speed;
                float horizontal = Input.GetAxis("Horizontal") * speed;
                horizontal *= Time.deltaTime;
                vertical *= Time.deltaTime;
                Transformer.transform.Translate(horizontal, vertical, playerSpeed * Time.deltaTime);
                float velX = (Transformer.transform.position.x - prev.x) / Time.deltaTime;

                float velY = (Transformer.transform.position.y - prev.y) / Time.deltaTime;
                float velZ = (Transformer.transform.position.z - prev.z) / Time.deltaTime;
                TargetObj.rigidbody.velocity = new Vector3(velX, velY, velZ);

            }
        }
        else
        {

            Vector3 velocity = TargetObj.rigidbody.velocity;
            // Before start, TargetObj moves forward at 12 until firstanimated is set, and then
            // stops along z.
            if (!MyStaticFields.firstanimated)
                velocity.z = 12;


            else
                velocity.z = 0;
            TargetObj.rigidbody.velocity = velocity;

        }
        // Recording the position every frame, including before start, keeps the next displacement
        // to a single frame's worth.
        prev = Transformer.transform.position;

    }
    IEnumerator OnCollisionEnter(Collision collision)
    {
        if (collision.transform.tag != "bigcube")
        {
            // The impact flag makes the score save and the sound stop run once, even if more hits
            // arrive during the one-second wait; Awake clears it after the reload.
            if (!MyStaticFields.impact)
            {

                if (MyStaticFields.score > MyStaticFields.highscore)
                {
                    PlayerPrefs.SetInt("HighScore", MyStaticFields.score);
                    Cam.GetComponent("SendScore").SendMessage("send");
                }

                MyStaticFields.impact = true;
                Cam.GetComponent("SoundManager").SendMessage("stopSound");
            }



            // Zeroing both speeds stops steering and forward travel until the scene reloads.
            playerSpeed = 0;
            speed = 0;
            yield return new WaitForSeconds(1);
            Application.LoadLevel(0);
        }
    }



    public void calibration()
    {

        startDir.x = Input.acceleration.x;
        startDir.y = Input.acceleration.y;
        startDir.z = Input.acceleration.z;
        hasStartDir = true;





    }
    public void changeSensivity()
    {


        // Unlike Awake, this has no fallback, so a stored 0 leaves steering at zero.
        speed = PlayerPrefs.GetFloat("Sensivity")*100/4;



    }
}
