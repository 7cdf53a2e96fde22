/*
 * Tests that drive the example's scene frame by frame through the Play helpers and check the
 * game's jobs: the menu's demo course, starting a run, steering, pooling, scoring, levels and
 * saved preferences, pausing, sound, turning pieces and the frame-rate text. Each test starts from
 * a fresh scene made by Play.Load or Play.Run. It then advances time with Frame, Frames or
 * Play.Until, and reads positions, velocities, static fields and PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the game, played through the example's scene.
/// </summary>
public class JobTests
{
	[Fact]
	public void TheMenuShowsADemoCourseThatGrowsAndLoopsAsItsLinesArePassed()
	{
		Game game = Play.Load();
		Assert.True(game.menu.active);
		GameObject[] demo = Play.Course(30);
		// The demo course starts 30 along z with pieces 10 apart, and repeats part of its table
		// after the fifth piece.
		Assert.Equal(new[] { "XA1", "XA2", "XA3", "XA4", "XA5", "XA4", "XA3", "XA4", "XA5" }, demo.Select(Play.Name));
		Assert.Equal(new float[] { 30, 40, 50, 60, 70, 80, 90, 100, 110 }, demo.Select(Play.Z));
		GameObject[] lines = GameObject.sceneObjects.Where(go => go.tag == "DemoLine").OrderBy(Play.Z).ToArray();
		// Each DemoLine sits 13.5 past a demo piece, which is 3.5 past the next piece.
		Assert.Equal(new[] { 43.5f, 53.5f, 63.5f, 73.5f, 83.5f, 93.5f, 103.5f, 113.5f, 123.5f }, lines.Select(Play.Z));
		game.Frame();
		// In the menu the player already moves forward at 12.
		Assert.Equal(12, game.player.rigidbody.velocity.z);

		Play.Until(game, () => Play.Z(game.player) > 133.5f);
		// The first DemoLine, passed by more than 10, has been destroyed, so its Unity bool test
		// is false.
		Assert.False(lines[0]);
		// Added from the table's start, back to its start after eight.
		Assert.Equal(new[] { "XA3", "XA4", "XA5", "XA4", "XA3", "XA4", "XA1", "XA2" }, Play.Course(140).Select(Play.Name));
		// The new demo pieces keep the 10 spacing from 140 on.
		Assert.Equal(new float[] { 140, 150, 160, 170, 180, 190, 200, 210 }, Play.Course(140).Select(Play.Z));
	}

	[Fact]
	public void StartGamePlacesTheLevelsRangeFromThePoolsBehindAnEndMarker()
	{
		Game game = Play.Run();
		Assert.False(game.menu.active);
		Assert.Equal(100, game.camController.playerSpeed);
		GameObject[] course = Play.Course(120);
		// Before the level's entries, one end marker sits at 123.5, below the first piece at 160.
		Assert.Equal("EndPoint", Play.Name(course[0]));
		Assert.Equal(123.5f, Play.Z(course[0]));
		// 15 objects: the marker plus seven piece and line pairs.
		Assert.Equal(15, course.Length);
		for (int entry = 0; entry < 7; entry++)
		{
			GameObject piece = course[1 + 2 * entry];
			GameObject line = course[2 + 2 * entry];
			Assert.Equal(Play.Prefab(game, entry), Play.Name(piece));
			Assert.Equal(160 + 10 * entry, Play.Z(piece));
			// Each piece's Rotate speed comes from the same entry of RotatedesignerObject.f as its
			// prefab.
			Assert.Equal(game.levelManager.RotatedesignerObject.f[entry], Play.Speed(piece));
			Assert.Equal("Line", line.tag);
			Assert.Equal(163.5f + 10 * entry, Play.Z(line));
		}
	}

	[Fact]
	public void ArrowKeysOrTiltMoveTheTransformerAndThePlayerFollowsIt()
	{
		Game game = Play.Run();
		Input.SetAxis("Horizontal", 1);
		Input.SetAxis("Vertical", -0.5f);
		game.Frame();
		// A full right arrow moves the transformer 14/32 sideways in one frame.
		Assert.Equal(14f / 32, game.transformer.transform.position.x, 4);
		Vector3 velocity = game.player.rigidbody.velocity;
		// The sideways and vertical velocities are 14 per unit of axis, so -0.5 gives -7; z takes
		// playerSpeed, 100 here.
		Assert.Equal(14, velocity.x, 2);
		Assert.Equal(-7, velocity.y, 2);
		Assert.Equal(100, velocity.z, 2);
		game.Frame();
		// The debug text shows the velocity vector, checked after a second frame.
		Assert.Equal("(14.0, -7.0, 100.0)", game.camController.guvX.text);

		// On a phone the first reading is neutral; a positive z reading also steers down.
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 0);
		// Setting Android makes steering read Input.acceleration instead of the axes; Load puts
		// the platform back to LinuxPlayer.
		Application.platform = RuntimePlatform.Android;
		Input.acceleration = new Vector3(0.3f, -0.6f, -0.7f);
		game.Frame();
		Assert.Equal(0, game.player.rigidbody.velocity.x, 2);
		Assert.Equal(0, game.player.rigidbody.velocity.y, 2);
		Input.acceleration = new Vector3(0.8f, -0.4f, -0.7f);
		game.Frame();
		// Against the first reading, x rose by 0.5 and y by 0.2, giving 0.5*14 = 7 and 0.2*14 =
		// 2.8.
		Assert.Equal(7, game.player.rigidbody.velocity.x, 2);
		Assert.Equal(2.8f, game.player.rigidbody.velocity.y, 2);
		Input.acceleration = new Vector3(0, -0.4f, 0.5f);
		game.Frame();
		Assert.Equal(-4.2f, game.player.rigidbody.velocity.y, 2);
		game.camController.calibration();
		game.Frame();
		// After calibration() the same tilt gives -7 instead of -4.2.
		Assert.Equal(-7, game.player.rigidbody.velocity.y, 2);
	}

	[Fact]
	public void PassedLinesAddEntriesAndPassedPiecesGoBackToTheirPools()
	{
		Game game = Play.Run();
		GameObject marker = Play.Course(120)[0];
		GameObject[] placed = Play.Course(160);
		Play.Until(game, () => Play.Z(game.player) > 160);
		// The first piece, once passed, is inactive and parked at z 0, ready to be handed out
		// again.
		Assert.False(placed[0].active);
		Assert.Equal(0, Play.Z(placed[0]));
		Play.Until(game, () => Play.Z(game.player) > 163.5f);
		foreach (GameObject passed in new[] { marker, placed[1] })
		{
			Assert.False(passed.active);
			Assert.Equal(0, Play.Z(passed));
		}
		GameObject[] course = Play.Course(170);
		// Crossing the first line added entry 7 at 230 with its line at 233.5.
		Assert.Equal(Play.Prefab(game, 7), Play.Name(course[course.Length - 2]));
		Assert.Equal(230, Play.Z(course[course.Length - 2]));
		Assert.Equal(233.5f, Play.Z(course[course.Length - 1]));

		GameObject[] bigCubes = GameObject.sceneObjects.Where(go => go.tag.StartsWith("bigcube")).ToArray();
		Play.Until(game, () => Play.Z(game.player) > 290);
		Assert.Equal(300, Play.Z(game.bigCubes));
		// Once the player is past 290, game.bigCubes is at 300, and the objects tagged bigcube sit
		// at 400, 500 and 590, all still alive and active.
		Assert.Equal(new float[] { 400, 500, 590 }, bigCubes.Select(Play.Z));
		Assert.All(bigCubes, cube => Assert.True(cube && cube.active));
	}

	[Fact]
	public void EachLineCrossedScoresAPoint()
	{
		Game game = Play.Run();
		Play.Until(game, () => Play.Z(game.player) > 173.5f);
		// Lines at 163.5 and 173.5 have been crossed, so two points.
		Assert.Equal(2, MyStaticFields.score);
	}

	[Fact]
	public void TheFirstEndMarkerSetsTheSpeedAndTheNextRaisesAndSavesTheLevel()
	{
		Game game = Play.Run(() => PlayerPrefs.SetInt("CurrentLevel", 4));
		GameObject marker = Play.Course(120)[0];
		Play.Until(game, () => !marker.active);
		// Passing the first end marker keeps level 4 and sets its speed, 8.
		Assert.Equal(4, LevelManager.Currentlevel);
		Assert.Equal(8, game.camController.playerSpeed);
		Assert.Equal(141 * 100 / 48835f, PlayerPrefs.GetFloat("CurrentDifficult"));

		Play.Until(game, () => LevelManager.Currentlevel == 5);
		Assert.Equal(12, game.camController.playerSpeed);
		Assert.Equal(5, PlayerPrefs.GetInt("CurrentLevel"));
		// Reaching level 5 saves the level, the score as CurrentLevelEnd and CurrentSpeed 1, and
		// raises the speed to 12.
		Assert.Equal(MyStaticFields.score, PlayerPrefs.GetInt("CurrentLevelEnd"));
		Assert.True(MyStaticFields.score > 0);
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentSpeed"));
		Assert.Equal(145 * 100 / 48835f, PlayerPrefs.GetFloat("CurrentDifficult"));
	}

	[Fact]
	public void TheSavedLevelSetsTheSpeedAndTheRangeOfTheNextRun()
	{
		Play.Load();
		// A first load with no saved level stores level 1.
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));

		Game game = Play.Load(() => PlayerPrefs.SetInt("CurrentLevel", 4));
		Assert.Equal(4, LevelManager.Currentlevel);
		Assert.Equal(8, game.camController.playerSpeed);
		game.levelManager.startGame();
		GameObject[] pieces = Play.Course(160).Where(go => !go.tag.Contains("Line")).ToArray();
		// Level 4 places entries 24 to 29, six pieces from 160 on.
		Assert.Equal(Enumerable.Range(24, 6).Select(entry => Play.Prefab(game, entry)), pieces.Select(Play.Name));
	}

	[Fact]
	public void APauseStopsThePlayerAndContinueRestoresTheLevelsSpeedButNotAfterACrash()
	{
		Game game = Play.Run();
		Play.Until(game, () => MyStaticFields.firstanimated);
		game.levelManager.StopPlayer();
		Assert.False(MyStaticFields.is_start);
		float z = Play.Z(game.player);
		game.Frames(1);
		// While stopped, one second of frames leaves the player where it was.
		Assert.Equal(z, Play.Z(game.player));
		game.levelManager.ContinuePlayer();
		Assert.True(MyStaticFields.is_start);
		// Continuing restores level 1's speed, 7.
		Assert.Equal(7, game.camController.playerSpeed);

		game.Collide(game.player, Play.Course(Play.Z(game.player)).First(go => go.tag == "cubetag"));
		game.levelManager.StopPlayer();
		Assert.True(MyStaticFields.is_start);
		game.levelManager.ContinuePlayer();
		// After a collision, StopPlayer leaves is_start set and ContinuePlayer gives speed 0.
		Assert.Equal(0, game.camController.playerSpeed);
	}

	[Fact]
	public void TheMenuTrackPlaysOutsideARunTheHeroTrackInItAndTheImpactOnce()
	{
		Game game = Play.Load();
		SoundManager sound = game.soundManager;
		Assert.True(sound.standart.isPlaying);
		Assert.False(sound.Hero.isPlaying);
		game.levelManager.startGame();
		sound.changeSound();
		Assert.True(sound.Hero.isPlaying);
		Assert.False(sound.standart.isPlaying);
		sound.stopSound();
		// stopSound swaps the hero track for the impact sound; called a second time, it leaves a
		// restarted hero track playing.
		Assert.True(sound.Impact.isPlaying);
		Assert.False(sound.Hero.isPlaying);
		sound.Hero.Play();
		sound.stopSound();
		Assert.True(sound.Hero.isPlaying);
	}

	[Fact]
	public void ObstaclesTurnDuringARunAndTheMenuDecorAlwaysTurns()
	{
		Game game = Play.Load(() => PlayerPrefs.SetInt("CurrentLevel", 4));
		GameObject demoPiece = Play.Course(30)[0];
		GameObject decor = GameObject.Find("MenuDecor");
		Quaternion demoTurn = demoPiece.transform.rotation;
		Quaternion decorTurn = decor.transform.rotation;
		game.Frames(1);
		Assert.Equal(demoTurn, demoPiece.transform.rotation);
		// Turned gives the sine of half the angle, so sin(32π/360) means the decor turned 32
		// degrees in one second of menu frames, while the demo piece did not turn.
		Assert.Equal(System.Math.Sin(32 * System.Math.PI / 360), Turned(decorTurn, decor), 3);

		game.levelManager.startGame();
		// Entry 27 turns at speed 1: 60 degrees a second.
		GameObject piece = Play.Course(160).Where(go => !go.tag.Contains("Line")).ElementAt(27 - 24);
		Assert.Equal(1, Play.Speed(piece));
		Quaternion pieceTurn = piece.transform.rotation;
		decorTurn = decor.transform.rotation;
		game.Frames(0.5f);
		// 30 degrees in half a second matches speed 1.
		Assert.Equal(System.Math.Sin(30 * System.Math.PI / 360), Turned(pieceTurn, piece), 3);
		// The decor's 66 degrees in half a second during the run is checked the same way.
		Assert.Equal(System.Math.Sin((16 + 50) * System.Math.PI / 360), Turned(decorTurn, decor), 3);
	}

	/// <summary>
	/// The y part of the turn since the earlier rotation: the sine of half the angle turned about y.
	/// </summary>
	static double Turned(Quaternion before, GameObject now)
	{
		// Inverse(before) times the current rotation is the turn made since before; for a turn
		// about y its y part is sin(angle/2).
		return (Quaternion.Inverse(before) * now.transform.rotation).y;
	}

	[Fact]
	public void TheFrameRateIsShownEachIntervalAndTheCounterSwitchesOffWithoutAText()
	{
		Game game = Play.Load();
		game.Frames(0.5f);
		// Half a second of frames puts 32.00 in the frame-rate text.
		Assert.Equal("32.00", game.frameRate.text);

		FramePerSecond counter = game.transformer.AddComponent<FramePerSecond>();
		game.Frame();
		// A counter added to an object without a text switches itself off on its first frame.
		Assert.False(counter.enabled);
	}
}
