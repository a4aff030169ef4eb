/*
 * Connects the Twitter plugin to RRTwitter. Init passes the consumer key and secret to the plugin.
 * Login, Logout, the login check and posts then call the plugin directly. Start subscribes
 * handlers to the TwitterManager events, and each handler passes its result on to the matching
 * RRTwitter event.
 */
using System.IO;
using UnityEngine;
using Prime31;


namespace DorbeBex
{
	public class RRTwitterAndroid : RRTwitter
	{
		// Use this for initialization
		void Start()
		{
			TwitterManager.loginSucceededEvent += loginSucceeded;
			TwitterManager.loginFailedEvent += loginFailed;
			TwitterManager.requestDidFinishEvent += requestDidFinishEvent;
			TwitterManager.requestDidFailEvent += requestDidFailEvent;
		}

		#region implemented abstract members of RRTwitter

		override public bool IsImplemented()
		{
			return true;
		}

		override public void Init(string aConsumerKey, string aConsumerSecret)
		{
			TwitterAndroid.init(aConsumerKey, aConsumerSecret, /*iOSPListEntry*/"twitterplugin");
			Debug.Log("<color=green>" + GetType().Name + " Module Initialized!</color>");
		}

		override public void Login()
		{
			TwitterAndroid.showLoginDialog(false);
		}

		override public void Logout()
		{
			TwitterAndroid.logout();
		}

		override public bool IsLoggedIn()
		{
			return TwitterAndroid.isLoggedIn();
		}

		override public void PostStatusUpdate(string aMessage)
		{
			TwitterAndroid.postStatusUpdate(aMessage);
		}

		override public void PerformImagePostRequest(string aMessage, string aImagePath)
		{
			// The whole file is read into memory before posting. A missing or unreadable path
			// throws here, so nothing is sent to Twitter.
			byte[] imageBytes = File.ReadAllBytes(aImagePath);
			TwitterAndroid.postStatusUpdate(aMessage, imageBytes);
		}
		#endregion

		//fires once the twitter plugin has initialized
		void twitterInitialized()
		{
			// This null check, and the same check in each handler below, skips the call when no
			// one has subscribed, because invoking a null event throws.
			if(OnTwitterInitializedEvent != null)
			{
				OnTwitterInitializedEvent();
			}
		}

		//fires when login succeeds
		void loginSucceeded(string username)
		{
			if(OnLoginSucceededEvent != null)
			{
				OnLoginSucceededEvent(username);
			}
		}

		// fires when login fails
		void loginFailed(string error)
		{
			if(OnLoginFailedEvent != null)
			{
				OnLoginFailedEvent(error);
			}
		}

		//fires when a request fails
		void requestDidFailEvent(string error)
		{
			if(OnRequestDidFailEvent != null)
			{
				OnRequestDidFailEvent(error);
			}
		}

		//fires when request does finish
		private void requestDidFinishEvent(object result)
		{
			if(OnRequestDidFinishEvent != null)
			{
				OnRequestDidFinishEvent(result);
			}
		}
	}
}
