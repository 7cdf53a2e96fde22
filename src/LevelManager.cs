/*
 * Builds the track as a row of platform pieces laid out along Z: either a looping demo behind the
 * main menu or the real run for the saved level. Awake fills hidden pools of pieces, separator
 * lines and end markers, reads the speed and separator tables and loads the level. Start maps
 * design indices to prefabs and calls generatebegin. Each piece takes the next index from
 * LevelDesigner and its spin from the same slot of RotatePosition, is placed at Object_Z_index,
 * and then that index advances. AddLevel and AddDemoLevel extend the track one piece at a time,
 * while the static Currentlevel and PlayerPrefs carry progress between runs.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class LevelManager : MonoBehaviour {

	[System.NonSerialized]
	public static int Currentlevel = 1;
	public Transform XA1;
	public Transform XA2;
	public Transform XA3;
	public Transform XA4;
	public Transform XA5;
	public Transform XB1;
	public Transform XB2;
	public Transform XB3;
	public Transform XB4;
	public Transform XB5;
	public Transform XC1;
	public Transform XC2;
	public Transform XC3;
	public Transform XC4;

	/// <summary>
	/// Each pool holds hidden copies of one prefab, made in Awake and handed out by getnullCube for
	/// design indices 0 to 13.
	/// </summary>
	private ArrayList XA1ARRAY;
	private ArrayList XA2ARRAY;
	private ArrayList XA3ARRAY;
	private ArrayList XA4ARRAY;
	private ArrayList XA5ARRAY;
	private ArrayList XB1ARRAY;
	private ArrayList XB2ARRAY;
	private ArrayList XB3ARRAY;
	private ArrayList XB4ARRAY;
	private ArrayList XB5ARRAY;
	private ArrayList XC1ARRAY;
	private ArrayList XC2ARRAY;
	private ArrayList XC3ARRAY;
	private ArrayList XC4ARRAY;
	private ArrayList XC5ARRAY;

	/// <summary>
	/// Pool of 15 separator lines shared by every piece that generateLevel places.
	/// </summary>
	private ArrayList LINEARRAY;

	public Transform EndPoint;
	/// <summary>
	/// Four hidden end markers; startGame and addEndLine each take one.
	/// </summary>
	public ArrayList EndPointArray;

	public Transform Line;
	public Transform DemoLine;
	public Transform Player;

	public Array Prefabs = new Array();
	/// <summary>
	/// Per-level design index that marks the boundary after each level, read from SeperatorObject
	/// in Awake.
	/// </summary>
	private int[] levelseperator;
	private int LevelPosition;

	/// <summary>
	/// The pools must exist before Start calls generatebegin, and the speed table must be loaded
	/// before changeSpeed reads it at the end of this method.
	/// </summary>
	public void Awake() {
		EndPointArray = new ArrayList();
		Transform EndPointInstant;
		EndPointInstant = Instantiate(EndPoint, new Vector3(0,0,0), Quaternion.Euler (new Vector3(0, 0, 0))) as Transform;
		EndPointInstant.active = false;
		EndPointArray.Add(EndPointInstant);
		EndPointInstant = Instantiate(EndPoint, new Vector3(0,0,0), Quaternion.Euler (new Vector3(0, 0, 0))) as Transform;
		EndPointInstant.active = false;
		EndPointArray.Add(EndPointInstant);
		EndPointInstant = Instantiate(EndPoint, new Vector3(0,0,0), Quaternion.Euler (new Vector3(0, 0, 0))) as Transform;
		EndPointInstant.active = false;
		EndPointArray.Add(EndPointInstant);
		EndPointInstant = Instantiate(EndPoint, new Vector3(0,0,0), Quaternion.Euler (new Vector3(0, 0, 0))) as Transform;
		EndPointInstant.active = false;
		EndPointArray.Add(EndPointInstant);

		// XA pieces are pooled turned 90 degrees about X, the same turn generateLevel gives single
		// pieces, while XB and XC pieces stay unrotated like multi pieces.
		XA1ARRAY = generateFirstCubeArray(XA1ARRAY,XA1,7,new Vector3(90, 0, 0));
		XA2ARRAY = generateFirstCubeArray(XA2ARRAY,XA2,7,new Vector3(90, 0, 0));
		XA3ARRAY = generateFirstCubeArray(XA3ARRAY,XA3,7,new Vector3(90, 0, 0));
		XA4ARRAY = generateFirstCubeArray(XA4ARRAY,XA4,7,new Vector3(90, 0, 0));
		XA5ARRAY = generateFirstCubeArray(XA5ARRAY,XA5,7,new Vector3(90, 0, 0));

		XB1ARRAY = generateFirstCubeArray(XB1ARRAY,XB1,7,new Vector3(0, 0, 0));
		// The first argument is replaced inside generateFirstCubeArray, so passing XB1ARRAY here
		// still yields a separate XB2 pool.
		XB2ARRAY = generateFirstCubeArray(XB1ARRAY,XB2,7,new Vector3(0, 0, 0));
		XB3ARRAY = generateFirstCubeArray(XB1ARRAY,XB3,7,new Vector3(0, 0, 0));
		XB4ARRAY = generateFirstCubeArray(XB1ARRAY,XB4,7,new Vector3(0, 0, 0));
		XB5ARRAY = generateFirstCubeArray(XB1ARRAY,XB5,7,new Vector3(0, 0, 0));

		XC1ARRAY = generateFirstCubeArray(XC1ARRAY,XC1,7,new Vector3(0, 0, 0));
		XC2ARRAY = generateFirstCubeArray(XC2ARRAY,XC2,7,new Vector3(0, 0, 0));
		XC3ARRAY = generateFirstCubeArray(XC3ARRAY,XC3,7,new Vector3(0, 0, 0));
		XC4ARRAY = generateFirstCubeArray(XC4ARRAY,XC4,7,new Vector3(0, 0, 0));

		LINEARRAY = generateFirstCubeArray(LINEARRAY,Line,14,new Vector3(0, 0, 0));
		Menu = GameObject.Find("MainMenu");
		generatespeedarray();
		generatesepereator();
		// A missing key reads as 0, so a first run falls to level 1 and writes that back through
		// changeLevelInfo.
		Currentlevel = PlayerPrefs.GetInt("CurrentLevel");
		if(Currentlevel <= 0)
		{
			Currentlevel = 1;
			changeLevelInfo();
		}
		changeSpeed(Currentlevel);
	}

	/// <summary>
	/// Creates total + 1 inactive copies of OBJ at the origin with rotation v and returns them in a
	/// new list, ignoring the incoming arr. A copy that is still at z 0 counts as free for
	/// getnullCube.
	/// </summary>
	public ArrayList generateFirstCubeArray(ArrayList arr,Transform OBJ,int total,Vector3 v)
	{
		arr = new ArrayList();
		Transform myTran;
		// The <= bound gives one extra copy: total 7 yields 8 copies, and 14 yields 15.
		for(int i=0;i<=total;i++)
		{
			myTran = Instantiate(OBJ, new Vector3(0, 0, 0), Quaternion.Euler (v))as Transform;
			myTran.active = false;
			arr.Add(myTran);
		}
		return arr;
	}
	// 0.XA1
	// 1.XA2
	private int buildLevel = 1; 
	/// <summary>
	/// Main menu object, found in Awake and shown only while the demo runs.
	/// </summary>
	GameObject Menu;
	/// <summary>
	/// Resets buildLevel to the current level, then builds either the real start of that level or
	/// the first nine demo pieces.
	/// </summary>
	public void generatebegin()
	{
		buildLevel = Currentlevel;
		if(MyStaticFields.is_start)
		{
			Menu.active=false;
			end = 7;
			LevelDesigner = LeveldesignerObject.Level;
			RotatePosition = RotatedesignerObject.f;

			// Level 1 builds seven pieces from its separator, while later levels start one past
			// theirs and build six; for example, a separator of 20 on level 2 gives end 27 and
			// builds indices 21 to 26.
			if(levelseperator[Currentlevel-1] >= 0)
				end += levelseperator[Currentlevel-1];
			if(Currentlevel - 1 == 0)
				endblockindex = generateLevel(levelseperator[Currentlevel-1],end);
			else
				endblockindex = generateLevel(levelseperator[Currentlevel-1]+1,end);
		}
		else
		{
			Menu.active=true;
			// Fixed demo layout and spins; the initial build uses the first nine entries, and
			// AddDemoLevel later cycles through indices 0 to 7.
			LevelDesigner = new Array(new object[]{0,1,2,3,4,3,2,3,4,2,1,2,3,4,3,2,1,2,3,4,4,3,2});
			RotatePosition = new Array(new object[]{1,-1,0,-1,1,-1,1,1,-1,1,-1,-1,-1,1,1,1,-1,1,1});
			generateDemo(0,9);
		}
	}
	/// <summary>
	/// Prefabs maps design index to prefab and must be filled before generatebegin reads it.
	/// </summary>
	public void Start () {
		Prefabs[0]=XA1;
		Prefabs[1]=XA2;
		Prefabs[2]=XA3;
		Prefabs[3]=XA4;
		Prefabs[4]=XA5;

		Prefabs[5]=XB1;
		Prefabs[6]=XB2;
		Prefabs[7]=XB3;
		Prefabs[8]=XB4;
		Prefabs[9]=XB5;

		Prefabs[10]=XC1;
		Prefabs[11]=XC2;
		Prefabs[12]=XC3;
		Prefabs[13]=XC4;
		generatebegin();
	}
	public void Update () {
	}
	private float CubeFirstPos = 30;
	/// <summary>
	/// Z position after the last piece built, as returned by generateLevel or generateDemo.
	/// </summary>
	private float endblockindex;
	private int start;

	/// <summary>
	/// Exclusive upper design index of what has been built; AddLevel and AddDemoLevel advance it
	/// one step at a time.
	/// </summary>
	private int end =7;
	private Array LevelDesigner;
	private Array RotatePosition;

	public LevelDesigner LeveldesignerObject;
	public RotateDesigner RotatedesignerObject;
	public SpeedList SpeedListObject;
	public Seperator SeperatorObject;
	public TotalDamage TotalDamageObject;
	public DamageList DamageListObject;
	/// <summary>
	/// Builds demo indices xstart to xend - 1 as fresh instances rather than pool copies, each with
	/// a trigger collider and a DemoLine 13.5 ahead, and returns the next free Z.
	/// </summary>
	public float generateDemo(int xstart,int xend)
	{
		LevelPosition=xstart;
		while(LevelPosition<xend)
		{
			float turnfront=90;
			Transform cubePlatform= null;
			Transform LineSep= null;
			if(IsMultiple(LevelPosition))
				turnfront=0; //MULTI LINE
			
			cubePlatform= Instantiate(Prefabs[(int)LevelDesigner[LevelPosition]] as Object, new Vector3(0, 0, 0), Quaternion.Euler (new Vector3(turnfront, 0, 0))) as Transform;

			cubePlatform.position = new Vector3(cubePlatform.position.x, cubePlatform.position.y, Object_Z_index);
			cubePlatform.collider.isTrigger=true;
			
			ObjectSpeedBlock(cubePlatform,LevelPosition,IsMultipleBlock(LevelPosition));
			ObjectSpeedWater(cubePlatform,LevelPosition,IsMultipleWater(LevelPosition));


			// Long pieces take 20 units of Z and all others take 10, so the next piece starts just
			// past this one.
			if(IsMultiplePosition(LevelPosition))
			{
				LineSep = Instantiate(DemoLine, new Vector3(0, 0, 0), Quaternion.Euler (new Vector3(0, 0, 0)))as Transform;
				LineSep.position = new Vector3(LineSep.position.x, LineSep.position.y, Object_Z_index + 10+3.5f);
				Object_Z_index+=20;
			}
			else
			{
				LineSep = Instantiate(DemoLine, new Vector3(0, 0, 0), Quaternion.Euler (new Vector3(0, 0, 0)))as Transform;
				LineSep.position = new Vector3(LineSep.position.x, LineSep.position.y, Object_Z_index + 10+3.5f);
				Object_Z_index+=10;
			}
			
			// On the first demo build only, start and end reset to 0, so AddDemoLevel begins again
			// at index 0 even though nine pieces are already placed.
			if(!multibegin)
			{
				multibegin=true;
				start = 0;
				end = 0;
			}
			LevelPosition++;
		}
		return Object_Z_index;
	}

	/// <summary>
	/// Next free Z position along the track; it starts at 30 and is only ever increased by the
	/// build and end-marker methods.
	/// </summary>
	private float Object_Z_index = 30; 
	public bool multibegin;

	/// <summary>
	/// Places design indices xstart to xend - 1 from the pools and activates each piece. It then
	/// sets the piece's spin, lays separator lines and, at the level boundary, an end marker, and
	/// returns the next free Z.
	/// </summary>
	public float generateLevel(int xstart,int xend)
	{
		LevelPosition=xstart;

		while(LevelPosition<xend)
		{
			// turnfront is used only for indices outside 0 to 13, which are instantiated fresh;
			// pooled pieces keep the rotation their pool was built with.
			float turnfront=90;
			Transform cubePlatform= null;
			Transform LineSep= null;
			
			if(IsMultiple(LevelPosition))
				turnfront=0; //MULTI LINE

			//EMPTY FIELD PART 
			
			if((int)LevelDesigner[LevelPosition] == 13)
				cubePlatform=getnullCube(XC4ARRAY);
			else if((int)LevelDesigner[LevelPosition] == 12)
				cubePlatform=getnullCube(XC3ARRAY);
			else if((int)LevelDesigner[LevelPosition] == 11)
				cubePlatform=getnullCube(XC2ARRAY);
			else if((int)LevelDesigner[LevelPosition] == 10)
				cubePlatform=getnullCube(XC1ARRAY);
			else if((int)LevelDesigner[LevelPosition] == 9)
				cubePlatform=getnullCube(XB5ARRAY);
			else if((int)LevelDesigner[LevelPosition] == 8)
				cubePlatform=getnullCube(XB4ARRAY);
			else if((int)LevelDesigner[LevelPosition] == 7)
				cubePlatform=getnullCube(XB3ARRAY);
			else if((int)LevelDesigner[LevelPosition] == 6)
				cubePlatform=getnullCube(XB2ARRAY);
			else if((int)LevelDesigner[LevelPosition] == 5)
				cubePlatform=getnullCube(XB1ARRAY);
			else if((int)LevelDesigner[LevelPosition] == 4)
				cubePlatform=getnullCube(XA5ARRAY);
			else if((int)LevelDesigner[LevelPosition] == 3)
				cubePlatform=getnullCube(XA4ARRAY);
			else if((int)LevelDesigner[LevelPosition] == 2)
				cubePlatform=getnullCube(XA3ARRAY);
			else if((int)LevelDesigner[LevelPosition] == 1)
				cubePlatform=getnullCube(XA2ARRAY);
			else if((int)LevelDesigner[LevelPosition] == 0)
				cubePlatform=getnullCube(XA1ARRAY);
			else
				cubePlatform= Instantiate(Prefabs[(int)LevelDesigner[LevelPosition]] as Object, new Vector3(0, 0, 0), Quaternion.Euler (new Vector3(turnfront, 0, 0))) as Transform;

			//FIRST CUBE
			cubePlatform.active=true;
			// Only Z is set, so the piece keeps the X and Y it had in its pool.
			cubePlatform.position = new Vector3(cubePlatform.position.x, cubePlatform.position.y, Object_Z_index);

			// Indices 5 to 9 set every Rotate in the piece, while other indices set only a Rotate
			// on its root; 12 and 13 also set their water swings.
			ObjectSpeedBlock(cubePlatform,LevelPosition,IsMultipleBlock(LevelPosition));
			ObjectSpeedWater(cubePlatform,LevelPosition,IsMultipleWater(LevelPosition));

			// Long pieces get a line at Z + 3.5, tagged MultiLine so ScoreUpColl scores it, plus a
			// second line at Z + 13.5; short pieces get one line at Z + 3.5.
			if(IsMultiplePosition(LevelPosition))
			{
				LineSep=getnullCube(LINEARRAY) ;
				LineSep.transform.tag = "MultiLine";
				LineSep.active=true;
				LineSep.position = new Vector3(LineSep.position.x, LineSep.position.y, Object_Z_index + 3.5f);
				LineSep=getnullCube(LINEARRAY) ;
				LineSep.active=true;
				LineSep.position = new Vector3(LineSep.position.x, LineSep.position.y, Object_Z_index + 10+3.5f);
				Object_Z_index+=20;
			}
			else
			{
				LineSep=getnullCube(LINEARRAY) ;
				LineSep.active=true;
				LineSep.position = new Vector3(LineSep.position.x, LineSep.position.y, Object_Z_index + 3.5f);
				Object_Z_index+=10;
			}
			// When this piece sits at the current level's separator index, an end marker and a gap
			// follow it.
			if(levelseperator[Currentlevel] == LevelPosition)
			{
				addEndLine();
			}
			LevelPosition++;
		}
		return Object_Z_index;
	}
	/// <summary>
	/// Returns the first pooled transform still at z 0, meaning not yet placed, or null when every
	/// copy has moved; placed pieces sit at z 30 or more.
	/// </summary>
	public Transform getnullCube(ArrayList n)
	{
		foreach(Transform t in n)
		{
			if(t.transform.position.z == 0)
				return t;
		}
		return null;
	}
	/// <summary>
	/// True for indices 5 to 9, whose spin is set on every Rotate in the hierarchy.
	/// </summary>
	public bool IsMultipleBlock(int LevelPosition)
	{
		if((int)LevelDesigner[LevelPosition] == 5 ||
		   (int)LevelDesigner[LevelPosition] == 6 ||
		   (int)LevelDesigner[LevelPosition] == 7 ||
		   (int)LevelDesigner[LevelPosition] == 8 ||
		   (int)LevelDesigner[LevelPosition] == 9)
			return true;
		return false;
	}
	/// <summary>
	/// True for indices 5 to 13; these pieces keep a rotation of 0 instead of 90 about X.
	/// </summary>
	public bool IsMultiple(int LevelPosition)
	{
		if((int)LevelDesigner[LevelPosition] == 5 ||
		   (int)LevelDesigner[LevelPosition] == 6 ||
		   (int)LevelDesigner[LevelPosition] == 7 ||
		   (int)LevelDesigner[LevelPosition] == 8 ||
		   (int)LevelDesigner[LevelPosition] == 9 ||
		   (int)LevelDesigner[LevelPosition] == 10 ||
		   (int)LevelDesigner[LevelPosition] == 11 ||
		   (int)LevelDesigner[LevelPosition] == 12 ||
		   (int)LevelDesigner[LevelPosition] == 13)
			return true;
		return false;
	}

	/// <summary>
	/// True only for 12 and 13, the pieces with water swings.
	/// </summary>
	public bool IsMultipleWater(int LevelPosition)
	{
		if( (int)LevelDesigner[LevelPosition] == 12 ||
		    (int)LevelDesigner[LevelPosition] == 13)
			return true;
		return false;
	}

	/// <summary>
	/// True for 5, 6, 7, 12 and 13, the pieces that take 20 units of Z instead of 10.
	/// </summary>
	public bool IsMultiplePosition(int LevelPosition)
	{
		if((int)LevelDesigner[LevelPosition] == 5 ||
		   (int)LevelDesigner[LevelPosition] == 6 ||
		   (int)LevelDesigner[LevelPosition] == 7 ||
		   (int)LevelDesigner[LevelPosition] == 12 ||
		   (int)LevelDesigner[LevelPosition] == 13)
			return true;
		return false;
	}

	/// <summary>
	/// Sets Rotate.speed from RotatePosition at the same index, where the sign picks the spin
	/// direction; a single piece without a root Rotate is left alone.
	/// </summary>
	public void ObjectSpeedBlock(Transform XPlatform, int LevelPosition,bool isGroup)
	{
		Rotate platformRotate;
		if(!isGroup)
		{
			platformRotate = XPlatform.GetComponent("Rotate") as Rotate;
			if(platformRotate)
				platformRotate.speed = (int)RotatePosition[LevelPosition];
		}
		else //-------ISGROUP 
		{
			// GetComponentsInChildren also returns a Rotate on XPlatform itself.
			Component[] RotatesComps = XPlatform.GetComponentsInChildren(typeof(Rotate));
			foreach(Rotate rot in RotatesComps)
				rot.speed = (int)RotatePosition[LevelPosition];
		}
	}

	/// <summary>
	/// Only group pieces are touched. The swing speed is the magnitude of the RotatePosition entry,
	/// so -1 and 1 both give 1, and 0 leaves the prefab's speed.
	/// </summary>
	public void ObjectSpeedWater(Transform XPlatform, int LevelPosition,bool isGroup)
	{
		if(isGroup)
		{
			int speedValue = (int)RotatePosition[LevelPosition];
			Component[] RotatesCompsLeft = XPlatform.GetComponentsInChildren(typeof(RotateWaterLeft));
			foreach(RotateWaterLeft rot in RotatesCompsLeft)
			{
				if(speedValue>0)
					rot.speed = speedValue;
				else if(speedValue<0)
					rot.speed = speedValue*-1;
			}
			Component[] RotatesCompsRight = XPlatform.GetComponentsInChildren(typeof(RotateWaterRight));
			foreach(RotateWaterRight rot in RotatesCompsRight)
			{
				if(speedValue>0)
					rot.speed = speedValue;
				else if(speedValue<0)
					rot.speed = speedValue*-1;
			}
		}
	}
	/// <summary>
	/// Appends one more piece. If that piece is the first past buildLevel's separator, the end
	/// marker and gap go before it, and addEndLine moves buildLevel on.
	/// </summary>
	public void AddLevel()
	{
		if(levelseperator[buildLevel]+1 == end)
		{
			addEndLine();
		}
		start = end;
		end++;
		endblockindex = generateLevel(start,end);
	}
	/// <summary>
	/// Runs only while not started. Once index 7 has been built, start resets so the demo wraps:
	/// builds go 0, 1, … 7, then 0 again.
	/// </summary>
	public void AddDemoLevel()
	{
		if(!MyStaticFields.is_start)
		{
			if(start >= 7)
			{
				start = 0;
				end = 0;
			}
			start = end;
			end++;
			endblockindex = generateDemo(start,end);
		}
	}
	private bool levelBeginEmpty = false;
	/// <summary>
	/// The first call only applies the speed and saves progress; later calls also advance
	/// Currentlevel, because firstanimated is set at the end.
	/// </summary>
	public void NextLevel()
	{
	 	if(MyStaticFields.firstanimated)
		{
		 	Currentlevel += 1;
			levelBeginEmpty = false;
		}
		changeSpeed(Currentlevel);
		changeLevelInfo();
		// showAnimationInfo is sent only when the LevelDesigner object has a GUIMANAGER component.
		GameObject go = GameObject.Find("LevelDesigner");
		if(go.GetComponent("GUIMANAGER"))
			go.GetComponent("GUIMANAGER").SendMessage("showAnimationInfo");
		MyStaticFields.firstanimated = true;
	}

	/// <summary>
	/// Advances buildLevel, leaves a 20-unit gap, places a pooled end marker at Z + 3.5 and adds
	/// another 40, so each call adds 60 to Object_Z_index.
	/// </summary>
	public void addEndLine()
	{
		buildLevel++;
		Object_Z_index+=10;

		Object_Z_index+=10;
		Transform LineEnd = getnullCube(EndPointArray);
		LineEnd.active = true;
		LineEnd.position = new Vector3(LineEnd.position.x, LineEnd.position.y, Object_Z_index + 3.5f);
		Object_Z_index+=10;
		Object_Z_index+=10;
		Object_Z_index+=10;
		Object_Z_index+=10;
	}
	private float[] levelspeedArray;
	/// <summary>
	/// Sets the player's speed from the level speed table; the float is truncated to an index, so
	/// level 3 reads LevelSpeed[3].
	/// </summary>
	public void changeSpeed(float speed)
	{
		PlayerController.playerSpeed =  levelspeedArray[(int)speed] ;
 	}
	public void generatesepereator()
	{
		levelseperator = SeperatorObject.LevelSeperator;
	}
	public void generatespeedarray()
	{
		levelspeedArray = SpeedListObject.LevelSpeed;
	}
	/// <summary>
	/// Places an end marker at the current Z with a 40-unit gap after it, sets a fixed speed of 100
	/// and builds the level start beyond that gap. is_start must be set first so that generatebegin
	/// takes the real-level branch and hides the menu.
	/// </summary>
	public void startGame()
	{
		MyStaticFields.is_start=true;
		Transform LineEnd = getnullCube(EndPointArray);
		LineEnd.active = true;
		LineEnd.position = new Vector3(LineEnd.position.x, LineEnd.position.y, Object_Z_index + 3.5f);
		Object_Z_index+=10;
		Object_Z_index+=10;
		Object_Z_index+=10;
		Object_Z_index+=10;

		PlayerController.playerSpeed = 100f;
		generatebegin();
	}
	/// <summary>
	/// Both this method and ContinuePlayer are ignored once impact is set. Clearing is_start also
	/// freezes Rotate and the water swings, which check it each frame.
	/// </summary>
	public void StopPlayer()
	{
		if(!MyStaticFields.impact)
		{	
			PlayerController.playerSpeed = 0;
			MyStaticFields.is_start = false;
		}
	}
	public void ContinuePlayer()
	{	
		if(!MyStaticFields.impact)
		{	
			changeSpeed(Currentlevel);
			MyStaticFields.is_start = true;
		}
	}
	public CamController PlayerController;

	/// <summary>
	/// Saves the score, level, a speed flag and the difficulty; CurrentSpeed is 1 only when
	/// playerSpeed is exactly 12 (12 - 11), and 0 otherwise.
	/// </summary>
	void changeLevelInfo()
	{
		PlayerPrefs.SetInt("CurrentLevelEnd",MyStaticFields.score);

		PlayerPrefs.SetInt("CurrentLevel",Currentlevel); 
		if(PlayerController.playerSpeed != 12)
			PlayerPrefs.SetInt("CurrentSpeed",0); 
		else
			PlayerPrefs.SetInt("CurrentSpeed",(int)(PlayerController.playerSpeed -11)); 

		PlayerPrefs.SetFloat("CurrentDifficult",GetDiffcult()); 
	}

	/// <summary>
	/// Multiplies the current level's entry in TotalDamageObject.LevelDamage by 100 and divides it
	/// by a fixed constant.
	/// </summary>
	float GetDiffcult()
	{
		return (TotalDamageObject.LevelDamage[Currentlevel] *100 / 48835.0f);
	}
}
