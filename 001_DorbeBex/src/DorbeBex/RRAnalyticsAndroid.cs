/*
 * Sends analytics to two services, GameAnalytics and Flurry. Start initializes each service with
 * keys read from PluginDatabase and starts its session. Plain and parameterized events go to both
 * services. Business and resource events go only to GameAnalytics.
 */
using System.Collections.Generic;
using UnityEngine;
using Prime31;


namespace DorbeBex
{
	public class RRAnalyticsAndroid : RRAnalytics
	{
		void Start()
		{
			GameAnalyticsSDK.Wrapper.GA_Wrapper.Initialize(
				PluginDatabase.Instance.GameAnalytics.GameKey,
				PluginDatabase.Instance.GameAnalytics.SecretKey);
			GameAnalyticsSDK.Wrapper.GA_Wrapper.StartSession();

			FlurryAnalytics.startSession(PluginDatabase.Instance.Analytics.Key, false);

			Debug.Log("<color=green>" + GetType().Name + " Module Initialized!</color>");
		}

		#region implemented abstract members of RRAnalytics

		override public bool IsImplemented()
		{
			return true;
		}

		override public void LogEvent(string aEventName)
		{
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent(aEventName);
			FlurryAnalytics.logEvent(aEventName);
		}

		override public void LogEventWithParameters(string aEventName, Dictionary<string, string> aDict)
		{
			//GameAnalytics does not support additional parameters directly, so a separate event key is formed
			//for each parameter and its value, each part cut to at most 16 characters.
			foreach(KeyValuePair<string, string> kvp in aDict)
			{
				// Each pair starts again from the bare event name, so key and value parts do not
				// pile up across pairs.
				string eventViaParams = aEventName;

				// Mathf.Min keeps the Substring length within the string, so short parts stay
				// whole. For example, event "Finish" with key "levelName" and value "Forest"
				// becomes "Finish:levelName:Forest".
				eventViaParams += ":" + kvp.Key.Substring(0, Mathf.Min(16, kvp.Key.Length));
				eventViaParams += ":" + kvp.Value.Substring(0, Mathf.Min(16, kvp.Value.Length));

				GameAnalyticsSDK.GameAnalytics.NewDesignEvent(eventViaParams);
			}

			//Flurry takes the parameters as they are
			FlurryAnalytics.logEvent(aEventName, aDict);
		}

		override public void LogBusinessEvent(string aCurrency, int aAmount, string aItemType, string aItemId, string aCartType)
		{
			GameAnalyticsSDK.GameAnalytics.NewBusinessEvent(aCurrency, aAmount, aItemType, aItemId, aCartType);
		}

		override public void LogResourceEvent(string currency, long amount, string itemType, string itemId)
		{
			// The sign of amount picks the flow direction and Abs sends its size. For example, 5
			// becomes a Source of 5, -5 becomes a Sink of 5, and 0 counts as a Source.
			GameAnalyticsSDK.GAResourceFlowType type = amount >= 0 ? GameAnalyticsSDK.GAResourceFlowType.Source : GameAnalyticsSDK.GAResourceFlowType.Sink;
			GameAnalyticsSDK.GameAnalytics.NewResourceEvent(type, currency, Mathf.Abs(amount), itemType, itemId);
		}
		#endregion


	}
}
