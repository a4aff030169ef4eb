// Stand-in for Prime31's Flurry Analytics plug-in: events are logged once a session has started.
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class FlurryAnalytics
	{
		private static string s_apiKey = null;

		/// <summary>
		/// aEnableCrashReporting is ignored in this stub; the plug-in uses it to turn on Flurry's
		/// crash reporting.
		/// </summary>
		public static void startSession(string aApiKey, bool aEnableCrashReporting)
		{
			s_apiKey = aApiKey;
			Debug.Log("[Flurry] session started");
		}

		public static void logEvent(string aEventName)
		{
			logEvent(aEventName, null);
		}

		public static void logEvent(string aEventName, Dictionary<string, string> aParameters)
		{
			if (s_apiKey == null)
			{
				Debug.LogWarning("[Flurry] no session, event dropped: " + aEventName);
				return;
			}
			string lParams = string.Empty;
			if (aParameters != null)
			{
				foreach (KeyValuePair<string, string> lParam in aParameters)
				{
					lParams += " " + lParam.Key + "=" + lParam.Value;
				}
			}
			Debug.Log("[Flurry] event " + aEventName + lParams);
		}
	}
}
