using UnityEngine;

/// <summary>
/// Reports the stored high score to the game's leaderboard; CamController sends "send" when a
/// crash beats the high score.
/// </summary>
[System.Serializable]
public class SendScore : MonoBehaviour {

	// The leaderboard's id, set in the scene.
	public string board;

	public void send()
	{
		Social.ReportScore(PlayerPrefs.GetInt("HighScore"), board, success => print("High score sent to the leaderboard: " + success));
	}
}
