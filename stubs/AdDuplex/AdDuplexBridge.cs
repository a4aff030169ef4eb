// Stand-in for the AdDuplex bridge: an ad with an app id is filled, one without fails; removing an
// ad raises its closed event.
using System;

namespace RRAdDuplex
{
	public static class AdDuplexBridge
	{
		public static event Action<string> bannerAdLoadedEvent;
		public static event Action<string, string> bannerAdFailedEvent;
		public static event Action<string> bannerAdClosedEvent;
		public static event Action<string> bannerAdClicked;
		public static event Action<string> mediumAdLoadedEvent;
		public static event Action<string, string> mediumAdFailedEvent;
		public static event Action<string> mediumAdClosedEvent;
		public static event Action<string> mediumAdClicked;
		public static event Action<string> interstitialAdLoadedEvent;
		public static event Action<string, string> interstitialAdFailedEvent;
		public static event Action<string> interstitialAdClosedEvent;
		public static event Action<string> interstitialAdClicked;

		private static string s_bannerAppId = null;
		private static string s_mediumAppId = null;

		public static void CreateBannerAd(string aAppId, int aWidth, int aHeight, bool aIsTest)
		{
			s_bannerAppId = aAppId;
		}

		public static void ShowBannerAd()
		{
			Show(s_bannerAppId, bannerAdLoadedEvent, bannerAdFailedEvent);
		}

		public static void RemoveBannerAd()
		{
			if (s_bannerAppId != null && bannerAdClosedEvent != null) bannerAdClosedEvent(s_bannerAppId);
			s_bannerAppId = null;
		}

		public static void CreateMediumAd(string aAppId, int aWidth, int aHeight, bool aIsTest)
		{
			s_mediumAppId = aAppId;
		}

		public static void ShowMediumAd()
		{
			Show(s_mediumAppId, mediumAdLoadedEvent, mediumAdFailedEvent);
		}

		public static void RemoveMediumAd()
		{
			if (s_mediumAppId != null && mediumAdClosedEvent != null) mediumAdClosedEvent(s_mediumAppId);
			s_mediumAppId = null;
		}

		/// <summary>
		/// No interstitial is ever created through this bridge, so there is none to remove.
		/// </summary>
		public static void RemoveInterstitialAd()
		{
		}

		private static void Show(string aAppId, Action<string> aLoaded, Action<string, string> aFailed)
		{
			if (string.IsNullOrEmpty(aAppId))
			{
				if (aFailed != null) aFailed(aAppId, "No app id");
			}
			else if (aLoaded != null)
			{
				aLoaded(aAppId);
			}
		}
	}
}
