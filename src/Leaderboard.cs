using UnityEngine;

public static class Leaderboard
{
	public static void SendScoreLeaderboard (int score)
	{
		Social.ReportScore (score, "YOUR_LEADERBOARD_ID", (bool success) =>
		{
			Debug.Log ("Leaderboard score " + score + " reported: " + success);
		});
	}

	public static void ShowLeaderboard ()
	{
		Social.ShowLeaderboardUI ();
	}
}
