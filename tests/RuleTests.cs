/*
 * Tests for the rules beneath the jobs: where a level's end marker is placed, how pooled pieces
 * are reused, two-row pieces with their MultiLine, the saved sensitivity, and the swing of water
 * parts. Each test builds a fresh run with Play.Run, often at a saved level, and reads the course
 * through Pieces or Play.Course.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on: level ranges and end markers, the pools, two-row pieces,
/// the sensitivity setting and the water parts' swing.
/// </summary>
public class RuleTests
{
	/// <summary>
	/// Keeps only pieces: drops every object whose tag contains Line, which covers MultiLine as
	/// well, and the end markers.
	/// </summary>
	static GameObject[] Pieces(float fromZ)
	{
		return Play.Course(fromZ).Where(go => !go.tag.Contains("Line") && go.tag != "EndPoint").ToArray();
	}

	[Fact]
	public void AnEndMarkerFollowsTheEntryAtTheNextLevelsSeperator()
	{
		Game game = Play.Run(() => PlayerPrefs.SetInt("CurrentLevel", 4));
		GameObject marker = null;
		// The lambda stores the first end marker found, so the loop stops once one is placed.
		Play.Until(game, () => (marker = Play.Course(160).FirstOrDefault(go => go.tag == "EndPoint")) != null);
		// Seperator 31 ends level 4: the marker follows entry 31, a two-row piece, 20 past its end.
		GameObject last = Pieces(160).Last();
		Assert.Equal(Play.Prefab(game, 31), Play.Name(last));
		Assert.Equal(Play.Z(last) + 43.5f, Play.Z(marker));
		Play.Until(game, () => Pieces(160).Last() != last);
		Assert.Equal(Play.Prefab(game, 32), Play.Name(Pieces(160).Last()));
		// The next level's first entry, 32, comes 80 past the start of entry 31.
		Assert.Equal(Play.Z(last) + 80, Play.Z(Pieces(160).Last()));
	}

	[Fact]
	public void APooledPieceIsHandedOutAgainOnlyOnceItIsBackAtZ0()
	{
		Game game = Play.Run();
		GameObject[] pieces = Pieces(160);
		Assert.Equal("XA2", Play.Name(pieces[0]));
		Assert.Equal("XA2", Play.Name(pieces[1]));
		// Two entries of the same prefab get separate copies from the pool.
		Assert.NotSame(pieces[0], pieces[1]);
		// Entry 7 is an XA2 as well: the first copy, passed and back at z 0, is placed again.
		Play.Until(game, () => Play.Z(game.player) > 163.5f);
		Assert.True(pieces[0].active);
		Assert.Equal(230, Play.Z(pieces[0]));
	}

	[Fact]
	public void ATwoRowPieceTakesTwentyWithAMultiLineThatScoresAndALineThatAddsTheNextEntry()
	{
		Game game = Play.Run(() => PlayerPrefs.SetInt("CurrentLevel", 4));
		GameObject[] course = Play.Course(170);
		Assert.Equal(new[] { "LevelBlock", "MultiLine", "Line", "cubetag" }, course.Take(4).Select(go => go.tag));
		// The two-row block takes 20 along z: its MultiLine is at 173.5, the plain line at 183.5
		// and the next piece at 190.
		Assert.Equal(new[] { 170, 173.5f, 183.5f, 190 }, course.Take(4).Select(Play.Z));
		GameObject block = course[0];
		Component[] parts = block.GetComponentsInChildren(typeof(Rotate));
		Assert.Equal(2, parts.Length);
		// Both turning parts of the block take entry 25's speed.
		Assert.All(parts, part => Assert.Equal(game.levelManager.RotatedesignerObject.f[25], ((Rotate)part).speed));

		Play.Until(game, () => Play.Z(game.player) > 173.5f);
		Assert.Equal(2, MyStaticFields.score);
		// The passed MultiLine now carries the tag Line; it is inactive and back at z 0, and entry
		// 30 has been added.
		Assert.Equal("Line", course[1].tag);
		Assert.False(course[1].active);
		Assert.Equal(0, Play.Z(course[1]));
		Assert.Equal(Play.Prefab(game, 30), Play.Name(Pieces(170).Last()));
		Play.Until(game, () => Play.Z(game.player) > 183.5f);
		// The plain line scores one more point and adds entry 31.
		Assert.Equal(3, MyStaticFields.score);
		Assert.Equal(Play.Prefab(game, 31), Play.Name(Pieces(170).Last()));
	}

	[Fact]
	public void APassedMultiplePartPullsItsGroupBackToZ0()
	{
		Game game = Play.Run(() => PlayerPrefs.SetInt("CurrentLevel", 4));
		GameObject block = Play.Course(170)[0];
		Component part = block.GetComponentsInChildren(typeof(Rotate))[0];
		((Delete)game.player.GetComponent("Delete")).Run("OnTriggerEnter", part.collider);
		Assert.Equal(0, Play.Z(block));
		Assert.True(part && block.active);
	}

	[Fact]
	public void SensitivityIsTheSavedSettingWithADefaultWhereItIsMissing()
	{
		Game game = Play.Run();
		// Without a saved value, 0.56 is saved; steering is 25 per unit of sensitivity, so 0.56
		// gives 14.
		Assert.Equal(0.56f, PlayerPrefs.GetFloat("Sensivity"));
		Assert.Equal(14, Steer(game), 2);

		game = Play.Run(() => PlayerPrefs.SetFloat("Sensivity", -1));
		// A negative saved value is replaced by the same 0.56.
		Assert.Equal(0.56f, PlayerPrefs.GetFloat("Sensivity"));
		Assert.Equal(14, Steer(game), 2);

		game = Play.Run(() => PlayerPrefs.SetFloat("Sensivity", 0.8f));
		// 0.8 times 25 gives 20.
		Assert.Equal(20, Steer(game), 2);
		PlayerPrefs.SetFloat("Sensivity", 0);
		game.camController.changeSensivity();
		// changeSensivity reads the new saved 0 at once, so steering stops.
		Assert.Equal(0, Steer(game), 2);
	}

	/// <summary>
	/// The sideways velocity of one frame with the right arrow key held.
	/// </summary>
	static float Steer(Game game)
	{
		Input.SetAxis("Horizontal", 1);
		game.Frame();
		Input.SetAxis("Horizontal", 0);
		return game.player.rigidbody.velocity.x;
	}

	[Fact]
	public void WaterPartsSwingBetweenTheirBounds()
	{
		// Level 11 opens with entry 87, a piece with water parts that does not turn itself.
		Game game = Play.Run(() => PlayerPrefs.SetInt("CurrentLevel", 11));
		GameObject piece = Pieces(160)[0];
		Assert.Equal("XC3", Play.Name(piece));
		Transform left = piece.GetComponentsInChildren(typeof(RotateWaterLeft))[0].transform;
		Transform right = piece.GetComponentsInChildren(typeof(RotateWaterRight))[0].transform;
		float[] leftZ = new float[120];
		float[] rightZ = new float[120];
		for (int frame = 0; frame < 120; frame++)
		{
			game.Frame();
			leftZ[frame] = left.rotation.z;
			rightZ[frame] = right.rotation.z;
		}
		int leftTurn = Array.IndexOf(leftZ, leftZ.Min());
		Assert.InRange(leftZ[leftTurn], -0.92f, -0.9f);
		// After its lowest z, near -0.91, the left part swings back up to about -0.34.
		Assert.InRange(leftZ.Skip(leftTurn).Max(), -0.35f, -0.33f);
		int rightTurn = Array.IndexOf(rightZ, rightZ.Max());
		Assert.InRange(rightZ[rightTurn], 0.9f, 0.92f);
		// The right part mirrors it, between about 0.91 and 0.34.
		Assert.InRange(rightZ.Skip(rightTurn).Min(), 0.33f, 0.35f);
	}
}
