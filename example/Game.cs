// Stand-in for the Unity engine's part of the game: Unity is not rebuilt. This class builds, in code,
// the scene that the scripts look up by name and by reference (art is left out: every object is a
// blank placeholder), and runs the engine's loop over it: Awake, Start, Update, moving bodies,
// triggers, collisions and their coroutines, and loading scene 0 again.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Game
{
	public const float FrameTime = 1f / 32;
	public const string Leaderboard = "HighScores";
	// The script execution order: LevelManager.Awake reads these tables, so they wake first.
	static readonly System.Type[] tablesFirst = { typeof(LevelDesigner), typeof(RotateDesigner), typeof(SpeedList), typeof(Seperator), typeof(TotalDamage), typeof(DamageList) };

	readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
	readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	readonly Dictionary<IEnumerator, float> coroutines = new Dictionary<IEnumerator, float>();

	public GameObject player;
	public CamController camController;
	public LevelManager levelManager;
	public SoundManager soundManager;
	public GameObject transformer;
	public GameObject menu;
	public GUIText frameRate;
	public GameObject bigCubes;
	/// <summary>
	/// How many times the scene has been loaded.
	/// </summary>
	public int loads;

	public Game()
	{
		BuildPrefabs();
		LoadScene();
	}

	/// <summary>
	/// The assets: obstacle pieces, lines and end markers, outside the scene until instantiated.
	/// </summary>
	void BuildPrefabs()
	{
		for (int i = 1; i <= 5; i++)
		{
			Prefab(Piece("XA" + i, "cubetag", null, 0)).AddComponent<Rotate>();
			GameObject block = Prefab(Piece("XB" + i, "LevelBlock", null, 0));
			for (int side = -1; side <= 1; side += 2)
			{
				GameObject part = Piece("XB" + i + "Part", "multiple", block.transform, 0);
				part.transform.position = new Vector3(side * 3, 0, 0);
				part.AddComponent<Rotate>();
			}
		}
		for (int i = 1; i <= 4; i++)
		{
			GameObject piece = Prefab(Piece("XC" + i, "cubetag", null, 0));
			piece.AddComponent<Rotate>();
			if (i < 3)
				continue;
			Child("WaterLeft", piece).AddComponent<RotateWaterLeft>();
			Child("WaterRight", piece).AddComponent<RotateWaterRight>();
		}
		Prefab(Piece("Line", "Line", null, 0));
		Prefab(Piece("DemoLine", "DemoLine", null, 0));
		Prefab(Piece("EndPoint", "EndPoint", null, 0)).AddComponent<EndPoint>();
	}

	GameObject Prefab(GameObject asset)
	{
		asset.isPrefab = true;
		prefabs[asset.name] = asset;
		return asset;
	}

	static GameObject Piece(string name, string tag, Transform parent, float z)
	{
		GameObject piece = new GameObject(name);
		piece.tag = tag;
		piece.AddComponent<Collider>();
		piece.transform.parent = parent;
		piece.transform.position = new Vector3(0, 0, z);
		return piece;
	}

	static GameObject Child(string name, GameObject parent)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// Loads scene 0: the old scene's objects go, the scene is built anew and its scripts wake.
	/// PlayerPrefs and static fields live on, as in Unity.
	/// </summary>
	void LoadScene()
	{
		foreach (GameObject go in GameObject.sceneObjects)
			Object.Destroy(go);
		started.Clear();
		coroutines.Clear();
		Application.requestedLevel = -1;
		loads++;
		BuildScene();
		foreach (MonoBehaviour script in Scripts().OrderBy(s => tablesFirst.Contains(s.GetType()) ? 0 : 1).ToArray())
			script.Run("Awake");
	}

	void BuildScene()
	{
		GameObject tables = new GameObject("LevelDesigner");
		transformer = new GameObject("Transformer");
		menu = new GameObject("MainMenu");
		Piece("MenuDecor", "MenuObject", null, 20).AddComponent<Rotate1>();
		GameObject frameRateText = new GameObject("FrameRate");
		frameRate = frameRateText.AddComponent<GUIText>();
		frameRateText.AddComponent<FramePerSecond>();
		bigCubes = new GameObject("BigCubes");
		Piece("BigCube", "bigcube", bigCubes.transform, 100);
		Piece("BigCube", "bigcube", bigCubes.transform, 200);
		Piece("BigCubeEnd", "bigcubeend", bigCubes.transform, 290);

		player = new GameObject("PlayCamera");
		player.tag = "MyPlayer";
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>();
		camController = player.AddComponent<CamController>();
		camController.TargetObj = player;
		camController.Cam = player.transform;
		camController.guvX = Child("VelocityX", player).AddComponent<GUIText>();
		camController.guhY = Child("HeightY", player).AddComponent<GUIText>();
		camController.guhZ = Child("DepthZ", player).AddComponent<GUIText>();
		levelManager = player.AddComponent<LevelManager>();
		foreach (GameObject prefab in prefabs.Values)
		{
			System.Reflection.FieldInfo field = typeof(LevelManager).GetField(prefab.name);
			if (field != null)
				field.SetValue(levelManager, prefab.transform);
		}
		levelManager.Player = player.transform;
		levelManager.PlayerController = camController;
		levelManager.LeveldesignerObject = tables.AddComponent<LevelDesigner>();
		levelManager.RotatedesignerObject = tables.AddComponent<RotateDesigner>();
		levelManager.SpeedListObject = tables.AddComponent<SpeedList>();
		levelManager.SeperatorObject = tables.AddComponent<Seperator>();
		levelManager.TotalDamageObject = tables.AddComponent<TotalDamage>();
		levelManager.DamageListObject = tables.AddComponent<DamageList>();
		soundManager = player.AddComponent<SoundManager>();
		soundManager.standart = player.AddComponent<AudioSource>();
		soundManager.Hero = player.AddComponent<AudioSource>();
		soundManager.Impact = player.AddComponent<AudioSource>();
		player.AddComponent<ScoreUpColl>();
		player.AddComponent<Delete>().LevelManager = levelManager;
		player.AddComponent<SendScore>().board = Leaderboard;
	}

	static IEnumerable<MonoBehaviour> Scripts()
	{
		return GameObject.sceneObjects.SelectMany(go => go.GetComponents(typeof(MonoBehaviour))).Cast<MonoBehaviour>();
	}

	static bool Running(MonoBehaviour script)
	{
		return script && script.enabled && script.gameObject.active;
	}

	/// <summary>
	/// One frame: Start where a script has not started, Update, the coroutines that are due, then
	/// each body moved by its velocity and its triggers sent; a scene that was asked for loads last.
	/// </summary>
	public void Frame()
	{
		Time.deltaTime = FrameTime;
		MonoBehaviour[] scripts = Scripts().Where(Running).ToArray();
		foreach (MonoBehaviour script in scripts)
			if (Running(script) && started.Add(script))
				script.Run("Start");
		foreach (MonoBehaviour script in scripts)
			if (Running(script))
				script.Run("Update");
		foreach (IEnumerator routine in coroutines.Keys.ToArray())
		{
			coroutines[routine] -= FrameTime;
			if (coroutines[routine] <= 0)
				Step(routine);
		}
		foreach (GameObject body in GameObject.sceneObjects.Where(go => go.active && go.rigidbody))
		{
			float from = body.transform.position.z;
			body.transform.position = body.transform.position + body.rigidbody.velocity * FrameTime;
			SendTriggers(body, from, body.transform.position.z);
		}
		if (Application.requestedLevel >= 0)
			LoadScene();
	}

	public void Frames(float seconds)
	{
		for (float t = 0; t < seconds; t += FrameTime)
			Frame();
	}

	/// <summary>
	/// Sends OnTriggerEnter to both sides for each active collider whose z the body passed.
	/// </summary>
	void SendTriggers(GameObject body, float from, float to)
	{
		Collider own = body.transform.collider;
		if (!own)
			return;
		Collider[] passed = GameObject.sceneObjects
			.Where(go => go.active && go != body && go.transform.collider)
			.Select(go => go.transform.collider)
			.Where(c => c.transform.position.z > from && c.transform.position.z <= to)
			.OrderBy(c => c.transform.position.z).ToArray();
		foreach (Collider other in passed)
		{
			Send(body, "OnTriggerEnter", other);
			Send(other.gameObject, "OnTriggerEnter", own);
		}
	}

	/// <summary>
	/// The body runs into the other object: OnCollisionEnter on both, each run as a coroutine.
	/// </summary>
	public void Collide(GameObject body, GameObject other)
	{
		Send(body, "OnCollisionEnter", new Collision(other.transform));
		Send(other, "OnCollisionEnter", new Collision(body.transform));
	}

	void Send(GameObject target, string message, object argument)
	{
		foreach (MonoBehaviour script in target.GetComponents(typeof(MonoBehaviour)))
		{
			IEnumerator routine = script.Run(message, argument) as IEnumerator;
			if (routine != null)
				Step(routine);
		}
	}

	/// <summary>
	/// Runs a coroutine to its next yield; a WaitForSeconds is counted in frame time, anything
	/// else waits one frame.
	/// </summary>
	void Step(IEnumerator routine)
	{
		if (!routine.MoveNext())
		{
			coroutines.Remove(routine);
			return;
		}
		WaitForSeconds wait = routine.Current as WaitForSeconds;
		coroutines[routine] = wait == null ? 0 : wait.seconds;
	}
}
