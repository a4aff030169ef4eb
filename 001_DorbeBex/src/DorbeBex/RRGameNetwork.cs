/*
 * Base game network module: each virtual only logs and, where a value is due, answers false, so a
 * platform without an override gets a log line and no effect. Nothing in this class raises the
 * static events.
 */
namespace DorbeBex
{
	/// <summary>
	/// Game network sign-in, leaderboards and achievements.
	/// </summary>
	public class RRGameNetwork : DorbeBexBase
	{
		public static System.Action OnLoggedInEvent;
		public static System.Action OnLoginFailedEvent;
		public static System.Action OnReportScoreSuccessful;

		public virtual bool IsAuthenticated()
		{
			EmptyMethod();
			return false;
		}

		public virtual void Login()
		{
			EmptyMethod();
		}

		public virtual void Logout()
		{
			EmptyMethod();
		}

		public virtual void ShowLeaderboard(string aLeaderboardId)
		{
			EmptyMethod();
		}

		public virtual void ReportLeaderboardScore(long aScore, string aLeaderboardId)
		{
			EmptyMethod();
		}

		public virtual void ReportAchievements(string aAchievementId)
		{
			EmptyMethod();
		}

		public virtual void ResetAchievements()
		{
			EmptyMethod();
		}
	}
}
