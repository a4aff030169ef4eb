// Stand-in for the GameAnalytics SDK: events are logged once the wrapper has a session.
using UnityEngine;

namespace GameAnalyticsSDK
{
	public enum GAResourceFlowType
	{
		Source,
		Sink,
	}

	public static class GameAnalytics
	{
		public static void NewDesignEvent(string aEventId)
		{
			Wrapper.GA_Wrapper.Log("design " + aEventId);
		}

		public static void NewBusinessEvent(string aCurrency, int aAmount, string aItemType, string aItemId, string aCartType)
		{
			Wrapper.GA_Wrapper.Log("business " + aAmount + " " + aCurrency + " " + aItemType + ":" + aItemId + " (" + aCartType + ")");
		}

		public static void NewResourceEvent(GAResourceFlowType aFlowType, string aCurrency, float aAmount, string aItemType, string aItemId)
		{
			Wrapper.GA_Wrapper.Log("resource " + aFlowType + " " + aAmount + " " + aCurrency + " " + aItemType + ":" + aItemId);
		}
	}
}

namespace GameAnalyticsSDK.Wrapper
{
	public static class GA_Wrapper
	{
		private static string s_gameKey = null;
		private static bool s_hasSession = false;

		/// <summary>
		/// The secret key is ignored here, whereas GameAnalytics signs each request it sends with
		/// it.
		/// </summary>
		public static void Initialize(string aGameKey, string aSecretKey)
		{
			s_gameKey = aGameKey;
		}

		public static void StartSession()
		{
			s_hasSession = s_gameKey != null;
			Debug.Log("[GameAnalytics] " + (s_hasSession ? "session started" : "not initialized, no session"));
		}

		internal static void Log(string aEvent)
		{
			if (s_hasSession)
			{
				Debug.Log("[GameAnalytics] " + aEvent);
			}
			else
			{
				Debug.LogWarning("[GameAnalytics] no session, event dropped: " + aEvent);
			}
		}
	}
}
