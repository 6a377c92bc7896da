// Stand-in for Play Games (GooglePlayGames): no sign-in and no server. It keeps the best score reported to
// each leaderboard and prints what its screens would show. The empty types are those the plug-in files name.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		readonly Dictionary<string, long> best = new Dictionary<string, long> ();

		public static void Activate () => Social.Active = new PlayGamesPlatform ();

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			best[board] = Math.Max (score, best.GetValueOrDefault (board));
			callback (true);
		}

		public void ShowLeaderboardUI (string board) => Console.WriteLine ("leaderboard " + board + ": best " + best.GetValueOrDefault (board));

		public void ShowAchievementsUI () => Console.WriteLine ("achievements shown");
	}
}

namespace GooglePlayGames.BasicApi
{
	public interface OnStateLoadedListener
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}
