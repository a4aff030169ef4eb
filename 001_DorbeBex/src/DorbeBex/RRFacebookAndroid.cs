/*
 * Implements the RRFacebook contract on Android through the Prime31 FacebookAndroid plugin.
 * Initialize must run first, because IsSessionValid stays false until it sets hasInitialized.
 * SharePost opens the share dialog when a session exists. Otherwise it sets isLogging and starts a
 * login asking for the email read permission. When FacebookManager later reports the session
 * opened, that flag makes sessionOpenedEvent request the session's permissions from the server,
 * and errors from that request surface as share failures. Login outcomes are relayed to the
 * inherited login events.
 */
using Prime31;
using System.Collections.Generic;
using UnityEngine;

namespace DorbeBex
{
	public class RRFacebookAndroid : RRFacebook
	{
	//---------------------------------------
	// MONOBEHAVIOUR METHODS
	//---------------------------------------
		
		void Start()
		{          
			FacebookManager.sessionOpenedEvent += sessionOpenedEvent;
			FacebookManager.loginFailedEvent += loginFailedEvent;
		}
		
	//---------------------------------------
	// OVERRIDE FUNCTIONS
	//---------------------------------------
		
		public override bool IsImplemented()
		{
			return true;
		}
		
		public override bool IsSessionValid()
		{
			// hasInitialized is checked first, and the && short-circuit means the plugin is not
			// queried before Initialize has run.
			return (hasInitialized && FacebookAndroid.isSessionValid());
		}
		
		public override void Initialize()
		{
			hasInitialized = true;
			FacebookAndroid.init(true);
			Debug.Log("<color=green>" + GetType().Name + " Module Initialized!</color>");
		}

		public override void Login()
		{
			FacebookAndroid.login();
		}
		
		public override void LoginWithReadPermissions(string[] aPermissions)
		{
			FacebookAndroid.loginWithReadPermissions(aPermissions);
		}
		
		public override void LoginWithPublishPermissions(string[] aPermissions)
		{
			FacebookAndroid.loginWithPublishPermissions(aPermissions);
		}
		
		public override void Logout()
		{
			FacebookAndroid.logout();
		}
		
		public override void SharePost(string aMessage, string aLink, string aLinkName, string aImageLink, string aImageCaption)
		{
			if (FacebookAndroid.isSessionValid())
			{
				PostFacebookMessage(aMessage, aLink, aLinkName, aImageLink, aImageCaption);
			}
			else
			{
				// The flag tells sessionOpenedEvent that this login came from a share attempt; the
				// share itself is not sent in this branch.
				isLogging = true;
				FacebookAndroid.loginWithReadPermissions(new string[] { "email" });
			}
		}
		
		void PostFacebookMessage(string aMessage, string aLink, string aLinkName, string aImageLink, string aImageCaption)
		{
            // Each argument becomes a share-dialog field, with the message going to "description";
            // null arguments are added as null values.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("link", aLink);
            dict.Add("name", aLinkName);
            dict.Add("picture", aImageLink);
            dict.Add("caption", aImageCaption);
            dict.Add("description", aMessage);

        FacebookAndroid.showFacebookShareDialog(dict);
        }

        /// <summary>
        /// A non-null aError means failure and is reported through the share-failed event;
        /// otherwise the result is logged and success is raised.
        /// </summary>
        void onFacebookPostHandler( string aError, object aResult )
        {
            if (aError != null)
            {
                Debug.LogError(aError);
                if (OnFacebookSharedFailedEvent != null)
                {
                    OnFacebookSharedFailedEvent(aError);
                }
            }
            else
            {
                Utils.logObject(aResult);
                if (OnFacebookSharedSucceededEvent != null)
                {
                    OnFacebookSharedSucceededEvent();
                }
            }
        }
        
        /// <summary>
        /// Only errors are acted on; a successful permissions result raises nothing.
        /// </summary>
        void onFacebookPermissionHandler( string aError, object aResult )
        {
            if (aError != null)
            {
                Debug.LogError(aError);
                if (OnFacebookSharedFailedEvent != null)
                {
                    OnFacebookSharedFailedEvent(aError);
                }
            }
        }
		
		void sessionOpenedEvent()
		{
            Debug.Log("Successfully logged in to Facebook");
			if (isLogging)
			{
				Prime31.Facebook.instance.getSessionPermissionsOnServer(onFacebookPermissionHandler);
			}
			
			if (OnFacebookLoginSuccessfulEvent != null)
			{
				OnFacebookLoginSuccessfulEvent();
			}
        }
		
		void loginFailedEvent(P31Error aError)
		{
			Debug.LogError("Facebook login failed: " + aError);
            if (OnFacebookLoginFailedEvent != null)
            {
                OnFacebookLoginFailedEvent();
            }
		}
	}
}
