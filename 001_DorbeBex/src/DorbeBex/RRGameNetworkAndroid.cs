/*
 * Android game network module that forwards each call to Play Game Services and turns the plug-in
 * manager's events into the base class's static events. Handlers are attached in Awake and
 * detached in OnDestroy, so they last as long as the component. The results of Login and
 * ReportLeaderboardScore arrive only through those events.
 */
using UnityEngine;
using Prime31;

namespace DorbeBex
{
	/// <summary>
	/// Game network through the Play Game Services plug-in.
	/// </summary>
	public class RRGameNetworkAndroid : RRGameNetwork
	{
		void Awake()
		{
			// Attached in Awake rather than Start, so a Login made in the frame the module is
			// added still has its result heard.
			GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
			GPGManager.authenticationFailedEvent += authenticationFailedEvent;
			GPGManager.submitScoreSucceededEvent += submitScoreSucceededEvent;
		}

		void OnDestroy()
		{
			// The manager events are static, so without this step a destroyed module would stay
			// subscribed.
			GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
			GPGManager.authenticationFailedEvent -= authenticationFailedEvent;
			GPGManager.submitScoreSucceededEvent -= submitScoreSucceededEvent;
		}

		void Start()
		{
			Debug.Log("<color=green>" + GetType().Name + " Module Initialized!</color>");
		}

		#region implemented members of RRGameNetwork

		public override bool IsImplemented()
		{
			return true;
		}

		public override bool IsAuthenticated()
		{
			return PlayGameServices.isSignedIn();
		}

		public override void Login()
		{
			PlayGameServices.authenticate();
		}

		public override void Logout()
		{
			PlayGameServices.signOut();
		}

		public override void ShowLeaderboard(string aLeaderboardId)
		{
			PlayGameServices.showLeaderboard(aLeaderboardId);
		}

		public override void ReportLeaderboardScore(long aScore, string aLeaderboardId)
		{
			PlayGameServices.submitScore(aLeaderboardId, aScore);
		}

		public override void ReportAchievements(string aAchievementId)
		{
			PlayGameServices.unlockAchievement(aAchievementId, true);
		}

		public override void ResetAchievements()
		{
			PlayGameServices.resetAchievements();
		}

		#endregion

		void authenticationSucceededEvent(string aPlayerId)
		{
			Debug.Log("Game network: signed in as " + aPlayerId);
			// The base events are static fields that stay null with no listener, hence the check.
			if (OnLoggedInEvent != null)
			{
				OnLoggedInEvent();
			}
		}

		void authenticationFailedEvent(string aError)
		{
			Debug.Log("Game network: sign-in failed: " + aError);
			if (OnLoginFailedEvent != null)
			{
				OnLoginFailedEvent();
			}
		}

		/// <summary>
		/// Score and leaderboard are dropped here: listeners learn only that some submission
		/// succeeded.
		/// </summary>
		void submitScoreSucceededEvent(string aLeaderboardId, long aScore)
		{
			if (OnReportScoreSuccessful != null)
			{
				OnReportScoreSuccessful();
			}
		}
	}
}
