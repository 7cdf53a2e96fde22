// Plays one session of the game on this machine, the Game class doing the engine's part, and prints
// what happened, a few lines a step.
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Static so that Ahead can compare each clone's z with the player's; Main sets it once.
	/// </summary>
	static Game game;

	public static void Main()
	{
		// The constructor builds the prefabs and loads scene 0, which runs Awake on every script,
		// the level tables first; Start only runs inside a frame, so one frame passes before
		// anything is read.
		game = new Game();
		game.Frame();
		Say("Scene loaded at level {0} (saved CurrentLevel {1}), speed {2}", LevelManager.Currentlevel, PlayerPrefs.GetInt("CurrentLevel"), game.camController.playerSpeed);
		Say("Menu shown: {0}; menu track playing: {1}", game.menu.active, game.soundManager.standart.isPlaying);
		Say("Demo course: {0}", Pieces());
		// Frames steps by FrameTime while below the given seconds, so 6 s is 192 frames; 1/32 adds
		// up exactly in floats.
		game.Frames(6);
		Say("After 6 s the player drifts at {0}, z {1:F1}; demo course now: {2}", game.camController.guvX.text, Z(game.player), Pieces());

		// The menu's start button.
		game.levelManager.startGame();
		game.soundManager.changeSound();
		// Active keeps only active top-level objects with that tag, and First throws when there is
		// none.
		Transform marker = Active("EndPoint").First().transform;
		Say("Run started: menu shown {0}, hero track playing {1}, run-up speed {2}, end marker at z {3}", game.menu.active, game.soundManager.Hero.isPlaying, game.camController.playerSpeed, marker.position.z);
		Say("Level {0} placed: {1}", LevelManager.Currentlevel, Pieces());
		// Steps one frame at a time until the marker reads inactive, which also happens when a
		// parent of it is deactivated, since active reads false through an inactive parent.
		while (marker.gameObject.active)
			game.Frame();
		Say("First end marker passed: speed {0} (level {1})", game.camController.playerSpeed, LevelManager.Currentlevel);

		// GetAxis returns whatever the host last set, so the axis is put back to 0 after these 16
		// frames.
		Input.SetAxis("Horizontal", 1);
		game.Frames(0.5f);
		Input.SetAxis("Horizontal", 0);
		Say("Steered right with the arrow keys for 0.5 s: Transformer x {0:F2}, velocity {1}", game.transformer.transform.position.x, game.camController.guvX.text);
		// Set back to LinuxPlayer after these frames, so only they run with the phone platform.
		Application.platform = RuntimePlatform.Android;
		Input.acceleration = new Vector3(0, -0.5f, -0.8f);
		// The first acceleration is the one in place when calibration runs; the frames afterwards
		// see the second.
		game.camController.calibration();
		Input.acceleration = new Vector3(-0.4f, -0.2f, -0.8f);
		game.Frames(0.5f);
		Application.platform = RuntimePlatform.LinuxPlayer;
		Say("Tilted left and up on a phone for 0.5 s: Transformer x {0:F2} y {1:F2}, velocity {2}", game.transformer.transform.position.x, game.transformer.transform.position.y, game.camController.guvX.text);

		int score = MyStaticFields.score;
		GameObject[] ahead = Ahead().ToArray();
		// Name carries the z, so a piece that moves to a new z also counts as added in the
		// comparison below.
		string[] placed = ahead.Select(Name).ToArray();
		game.Frames(8);
		// Of the objects that were ahead before the 8 s, lists those now inactive at z 0.
		Say("Lines crossed in 8 s: score {0} -> {1}; back in their pools at z 0: {2}", score, MyStaticFields.score, string.Join(", ", ahead.Where(go => !go.active && Z(go) == 0).Select(go => go.name)));
		Say("Added ahead: {0}", string.Join(", ", Ahead().Select(Name).Except(placed)));
		while (LevelManager.Currentlevel == 1)
			game.Frame();
		Say("Level raised to {0} at z {1:F1}: speed {2}; saved CurrentLevel {3}, CurrentLevelEnd {4}, CurrentSpeed {5}, CurrentDifficult {6:F3}", LevelManager.Currentlevel, Z(game.player), game.camController.playerSpeed, PlayerPrefs.GetInt("CurrentLevel"), PlayerPrefs.GetInt("CurrentLevelEnd"), PlayerPrefs.GetInt("CurrentSpeed"), PlayerPrefs.GetFloat("CurrentDifficult"));

		game.levelManager.StopPlayer();
		float z = Z(game.player);
		game.Frames(1);
		Say("Paused: speed {0}, moved {1:F1} in 1 s", game.camController.playerSpeed, Z(game.player) - z);
		game.levelManager.ContinuePlayer();
		z = Z(game.player);
		game.Frames(1);
		Say("Continued: speed {0}, moved {1:F1} in 1 s", game.camController.playerSpeed, Z(game.player) - z);
		Say("Frame rate shown: {0}", game.frameRate.text);
		Say("Big cubes passed: their group moved to z {0}", Z(game.bigCubes));

		game.Collide(game.player, GameObject.Find("BigCube"));
		game.Frame();
		Say("Touched a big cube: crashed {0}, speed {1}", MyStaticFields.impact, game.camController.playerSpeed);
		// The obstacle must lie strictly ahead of the player and be top-level, so the parts inside
		// a block are passed over.
		GameObject obstacle = Active("cubetag").First(go => Z(go) > Z(game.player));
		game.Collide(game.player, obstacle);
		// The leaderboards indexer throws when nothing has been reported to the board.
		Say("Hit {0}: score {1}, HighScore saved {2}, on the leaderboard {3}, impact sound playing {4}", Name(obstacle), MyStaticFields.score, PlayerPrefs.GetInt("HighScore"), Social.leaderboards[Game.Leaderboard], game.soundManager.Impact.isPlaying);
		game.Frames(0.5f);
		Say("0.5 s later: velocity {0}, scene loads so far {1}", game.camController.guvX.text, game.loads);
		// Scene 0 loads at the end of the second's last frame; its scripts start in the next.
		game.Frames(0.5f);
		game.Frame();
		Say("1 s after the crash scene 0 is loaded again (load {0}): level {1}, run going on {2}, menu shown {3}, hero track playing {4}", game.loads, LevelManager.Currentlevel, MyStaticFields.is_start, game.menu.active, game.soundManager.Hero.isPlaying);
		Say("Level {0} placed: {1}", LevelManager.Currentlevel, Pieces());
		game.Frames(3);
		Say("3 s on: z {0:F1}, speed {1}, score {2}", Z(game.player), game.camController.playerSpeed, MyStaticFields.score);
	}

	static void Say(string format, params object[] args)
	{
		System.Console.WriteLine(format, args);
	}

	static float Z(GameObject go)
	{
		return go.transform.position.z;
	}

	static System.Collections.Generic.IEnumerable<GameObject> Active(string tag)
	{
		return GameObject.sceneObjects.Where(go => go.active && go.tag == tag && go.transform.parent == null);
	}

	/// <summary>
	/// The pieces, lines and end markers on the course ahead of the player, by prefab and z.
	/// </summary>
	static string Pieces()
	{
		return string.Join(", ", Ahead().Select(Name));
	}

	static System.Collections.Generic.IEnumerable<GameObject> Ahead()
	{
		// Only instantiated objects end in (Clone); those at the player's own z are left out, and
		// the rest come nearest first.
		return GameObject.sceneObjects.Where(go => go.active && go.name.EndsWith("(Clone)") && Z(go) > Z(game.player)).OrderBy(Z);
	}

	static string Name(GameObject go)
	{
		// For a clone of XA3 at z 120 this gives XA3@120.
		return go.name.Replace("(Clone)", "") + "@" + Z(go);
	}
}
