/*
 * Drives a started run into an obstacle or a big cube through Game.Collide, then checks the stored
 * and reported high score, the impact sound, and when scene 0 loads again, counted by Game.loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// A crash: the player running into anything but a big cube.
/// </summary>
public class CrashTests
{
	static GameObject Obstacle(Game game)
	{
		// First throws when Play.Course yields no object tagged cubetag.
		return Play.Course(Play.Z(game.player)).First(go => go.tag == "cubetag");
	}

	[Fact]
	public void ANewHighScoreIsSavedAndSentTheImpactPlaysAndSceneZeroLoadsASecondLater()
	{
		Game game = Play.Run(() => PlayerPrefs.SetInt("HighScore", 3));
		MyStaticFields.score = 5;
		game.Collide(game.player, Obstacle(game));
		Assert.Equal(5, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(5, Social.leaderboards[Game.Leaderboard]);
		Assert.True(game.soundManager.Impact.isPlaying);
		Assert.False(game.soundManager.Hero.isPlaying);
		// 31 frames, 1/32 s short of the second, so the reload has not happened yet; the next
		// frame is the 32nd and loads scene 0 at its end.
		game.Frames(1 - Game.FrameTime);
		Assert.Equal(0, game.player.rigidbody.velocity.z);
		Assert.Equal(1, game.loads);
		game.Frame();
		Assert.Equal(2, game.loads);
		Assert.False(MyStaticFields.impact);
		Assert.True(MyStaticFields.is_start);
	}

	[Fact]
	public void AScoreBelowTheSavedHighScoreIsNeitherSavedNorSent()
	{
		Game game = Play.Run(() => PlayerPrefs.SetInt("HighScore", 9));
		MyStaticFields.score = 5;
		game.Collide(game.player, Obstacle(game));
		Assert.True(MyStaticFields.impact);
		Assert.Equal(9, PlayerPrefs.GetInt("HighScore"));
		Assert.Empty(Social.leaderboards);
	}

	[Fact]
	public void TouchingABigCubeEndsNothing()
	{
		Game game = Play.Run();
		MyStaticFields.score = 5;
		game.Collide(game.player, GameObject.Find("BigCube"));
		game.Frames(2);
		Assert.False(MyStaticFields.impact);
		Assert.Equal(0, PlayerPrefs.GetInt("HighScore"));
		Assert.NotEqual(0, game.camController.playerSpeed);
		// Still one load after 64 frames, so no reload was asked for.
		Assert.Equal(1, game.loads);
	}

	[Fact]
	public void ASecondContactInTheSameCrashSendsNothingMore()
	{
		Game game = Play.Run();
		MyStaticFields.score = 5;
		game.Collide(game.player, Obstacle(game));
		MyStaticFields.score = 7;
		game.Collide(game.player, Obstacle(game));
		Assert.Equal(5, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(5, Social.leaderboards[Game.Leaderboard]);
		game.Frames(1);
		// Loads went from 1 to 2 within the 32 frames, so the two contacts caused a single reload.
		Assert.Equal(2, game.loads);
	}
}
