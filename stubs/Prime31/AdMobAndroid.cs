// Stand-in for Prime31's AdMob plug-in for Android: a request with an ad unit id is filled, one
// without fails; a shown interstitial is closed at once, as nothing is drawn. Events go out
// through AdMobAndroidManager.
using UnityEngine;

namespace Prime31
{
	public enum AdMobAndroidAd
	{
		smartBanner,
		phone320x50,
		tablet300x250,
		tablet468x60,
		tablet728x90,
	}

	public enum AdMobAdPlacement
	{
		TopLeft,
	}

	public static class AdMobAndroid
	{
		private static bool s_isInterstitialReady = false;

		public static void createBanner(string aAdUnitId, AdMobAndroidAd aType, AdMobAdPlacement aPlacement)
		{
			if (string.IsNullOrEmpty(aAdUnitId))
			{
				AdMobAndroidManager.RaiseFailedToReceiveAd("No ad unit id");
				return;
			}
			Debug.Log("[AdMob] banner " + aType + " at " + aPlacement);
			AdMobAndroidManager.RaiseReceivedAd();
		}

		/// <summary>
		/// Empty in this stub; the plug-in removes the native banner that createBanner put on
		/// screen.
		/// </summary>
		public static void destroyBanner()
		{
		}

		public static void requestInterstital(string aAdUnitId)
		{
			if (string.IsNullOrEmpty(aAdUnitId))
			{
				AdMobAndroidManager.RaiseInterstitialFailedToReceiveAd("No ad unit id");
				return;
			}
			s_isInterstitialReady = true;
			AdMobAndroidManager.RaiseInterstitialReceivedAd();
		}

		public static bool isInterstitalReady()
		{
			return s_isInterstitialReady;
		}

		public static void displayInterstital()
		{
			if (!s_isInterstitialReady)
			{
				return;
			}
			s_isInterstitialReady = false;
			Debug.Log("[AdMob] interstitial shown");
			// The dismiss event follows display at once here, since nothing is drawn; the plug-in
			// sends it only when the user closes the ad.
			AdMobAndroidManager.RaiseInterstitialDismissingScreen();
		}
	}

	public static class AdMobAndroidManager
	{
		public static event System.Action receivedAdEvent;
		public static event System.Action<string> failedToReceiveAdEvent;
		public static event System.Action interstitialReceivedAdEvent;
		public static event System.Action<string> interstitialFailedToReceiveAdEvent;
		public static event System.Action interstitialDismissingScreenEvent;

		internal static void RaiseReceivedAd()
		{
			LiveHandlers.Raise(receivedAdEvent);
		}

		internal static void RaiseFailedToReceiveAd(string aError)
		{
			LiveHandlers.Raise(failedToReceiveAdEvent, aError);
		}

		internal static void RaiseInterstitialReceivedAd()
		{
			LiveHandlers.Raise(interstitialReceivedAdEvent);
		}

		internal static void RaiseInterstitialFailedToReceiveAd(string aError)
		{
			LiveHandlers.Raise(interstitialFailedToReceiveAdEvent, aError);
		}

		internal static void RaiseInterstitialDismissingScreen()
		{
			LiveHandlers.Raise(interstitialDismissingScreenEvent);
		}
	}
}
