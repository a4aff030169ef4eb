// Stand-in for Prime31's Twitter plug-in for Android: the device's Twitter account, kept in memory.
// Events go out through TwitterManager.
using System.Collections;
using UnityEngine;

namespace Prime31
{
	public static class TwitterAndroid
	{
		/// <summary>
		/// The account signed in on the device.
		/// </summary>
		public static string accountName = "player";

		private static string s_consumerKey = string.Empty;
		private static string s_consumerSecret = string.Empty;
		private static bool s_isLoggedIn = false;

		public static void init(string aConsumerKey, string aConsumerSecret, string aPListEntry)
		{
			s_consumerKey = aConsumerKey ?? string.Empty;
			s_consumerSecret = aConsumerSecret ?? string.Empty;
		}

		/// <summary>
		/// No dialog opens and aUseExternalBrowser is ignored: with a key and secret set, login
		/// succeeds at once, while the plug-in waits for the user.
		/// </summary>
		public static void showLoginDialog(bool aUseExternalBrowser)
		{
			if (s_consumerKey.Length == 0 || s_consumerSecret.Length == 0)
			{
				TwitterManager.RaiseLoginFailed("The consumer key and secret are not set");
				return;
			}
			s_isLoggedIn = true;
			TwitterManager.RaiseLoginSucceeded(accountName);
		}

		public static void logout()
		{
			s_isLoggedIn = false;
		}

		public static bool isLoggedIn()
		{
			return s_isLoggedIn;
		}

		public static void postStatusUpdate(string aStatus)
		{
			postStatusUpdate(aStatus, null);
		}

		public static void postStatusUpdate(string aStatus, byte[] aImage)
		{
			if (!s_isLoggedIn)
			{
				TwitterManager.RaiseRequestFailed("Not logged in");
				return;
			}
			Debug.Log("[Twitter] @" + accountName + ": " + aStatus + (aImage != null ? " [image " + aImage.Length + " bytes]" : ""));
			Hashtable lTweet = new Hashtable();
			lTweet["text"] = aStatus;
			lTweet["user"] = accountName;
			TwitterManager.RaiseRequestFinished(lTweet);
		}
	}
}
