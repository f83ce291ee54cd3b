// Stand-in for the leaderboard service behind the engine's Social API: it keeps the best score of
// each board and answers true; ShowLeaderboardUI logs the boards and their scores.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Social
	{
		public static Dictionary<string, long> scores = new Dictionary<string, long> ();

		public static void ReportScore (long score, string board, Action<bool> callback)
		{
			scores[board] = Math.Max (score, scores.GetValueOrDefault (board));
			callback (true);
		}

		public static void ShowLeaderboardUI () => Debug.Log ("Leaderboard: " + string.Join (", ", scores.Select (pair => pair.Key + " " + pair.Value)));
	}
}
