// Stand-in for Prime31's Play Game Services plug-in (PlayGameServices, GPGManager): sign-in with the
// device's account, best scores and unlocked achievements kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class PlayGameServices
	{
		private static string s_playerId = null;
		private static Dictionary<string, long> s_bestScores = new Dictionary<string, long>();
		private static List<string> s_achievements = new List<string>();

		/// <summary>
		/// Succeeds at once here, with no sign-in screen, and this stub never raises
		/// authenticationFailedEvent; the plug-in signs in through Google Play services and can
		/// fail.
		/// </summary>
		public static void authenticate()
		{
			s_playerId = "g" + SystemInfo.deviceUniqueIdentifier;
			LiveHandlers.Raise(GPGManager.authenticationSucceededEvent, s_playerId);
		}

		public static void signOut()
		{
			s_playerId = null;
		}

		public static bool isSignedIn()
		{
			return s_playerId != null;
		}

		public static void showLeaderboard(string aLeaderboardId)
		{
			long lBest;
			s_bestScores.TryGetValue(aLeaderboardId, out lBest);
			Debug.Log("[PlayGames] leaderboard " + aLeaderboardId + (isSignedIn() ? ", best " + lBest : ": not signed in"));
		}

		public static void submitScore(string aLeaderboardId, long aScore)
		{
			if (!isSignedIn())
			{
				return;
			}
			long lBest;
			if (!s_bestScores.TryGetValue(aLeaderboardId, out lBest) || aScore > lBest)
			{
				s_bestScores[aLeaderboardId] = aScore;
			}
			LiveHandlers.Raise(GPGManager.submitScoreSucceededEvent, aLeaderboardId, aScore);
		}

		public static void unlockAchievement(string aAchievementId, bool aShowsCompletionNotification)
		{
			if (isSignedIn() && !s_achievements.Contains(aAchievementId))
			{
				s_achievements.Add(aAchievementId);
				Debug.Log("[PlayGames] achievement unlocked: " + aAchievementId);
			}
		}

		public static void resetAchievements()
		{
			s_achievements.Clear();
		}
	}

	public static class GPGManager
	{
		public static Action<string> authenticationSucceededEvent;
		public static Action<string> authenticationFailedEvent;
		public static Action<string, long> submitScoreSucceededEvent;
	}
}
