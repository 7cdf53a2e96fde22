using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the example's scene, built afresh with the static fields and PlayerPrefs reset.
/// </summary>
static class Play
{
	static readonly string[] prefabs = { "XA1", "XA2", "XA3", "XA4", "XA5", "XB1", "XB2", "XB3", "XB4", "XB5", "XC1", "XC2", "XC3", "XC4" };

	/// <summary>
	/// Loads the scene after the saved preferences that the test sets, and runs its first frame.
	/// </summary>
	public static Game Load(Action savedPrefs = null)
	{
		MyStaticFields.is_start = false;
		MyStaticFields.impact = false;
		MyStaticFields.firstanimated = false;
		MyStaticFields.score = 0;
		MyStaticFields.highscore = 0;
		CamController.hasStartDir = false;
		PlayerPrefs.DeleteAll();
		Social.leaderboards.Clear();
		Input.acceleration = new Vector3(0, 0, 0);
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 0);
		Application.platform = RuntimePlatform.LinuxPlayer;
		if (savedPrefs != null)
			savedPrefs();
		Game game = new Game();
		game.Frame();
		return game;
	}

	/// <summary>
	/// Loads the scene and starts a run: the end marker at z 123.5, the level's entries from z 160.
	/// </summary>
	public static Game Run(Action savedPrefs = null)
	{
		Game game = Load(savedPrefs);
		game.levelManager.startGame();
		return game;
	}

	public static void Until(Game game, Func<bool> done)
	{
		for (int frame = 0; frame < 120 / Game.FrameTime && !done(); frame++)
			game.Frame();
		Assert.True(done());
	}

	public static float Z(GameObject go)
	{
		return go.transform.position.z;
	}

	/// <summary>
	/// The level's pieces, lines and end markers placed from z on, in course order.
	/// </summary>
	public static GameObject[] Course(float fromZ)
	{
		return GameObject.sceneObjects.Where(go => go.active && go.name.EndsWith("(Clone)") && go.tag != "DemoLine" && Z(go) >= fromZ).OrderBy(Z).ToArray();
	}

	public static string Name(GameObject go)
	{
		return go.name.Replace("(Clone)", "");
	}

	/// <summary>
	/// The prefab that LevelDesigner's table names for an entry.
	/// </summary>
	public static string Prefab(Game game, int entry)
	{
		return prefabs[game.levelManager.LeveldesignerObject.Level[entry]];
	}

	public static int Speed(GameObject piece)
	{
		return ((Rotate)piece.GetComponent("Rotate")).speed;
	}
}
