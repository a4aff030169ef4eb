using System.Collections;
using UnityEngine;

namespace DorbeBex
{
	public class RRFacebook : DorbeBexBase
	{
		public static System.Action OnFacebookLoginSuccessfulEvent;
		public static System.Action OnFacebookLoginFailedEvent;
		public static System.Action OnFacebookSharedSucceededEvent;
		public static System.Action<string> OnFacebookSharedFailedEvent;
		public static System.Action<string> OnFacebookRetrieveEmailSuccessfulEvent;

		protected bool hasInitialized = false;
		/// <summary>
		/// Set while a share waits for its login to finish.
		/// </summary>
		protected bool isLogging = false;

		public virtual bool IsSessionValid()
		{
			EmptyMethod();
			return false;
		}

		public virtual void Login()
		{
			EmptyMethod();
		}

		public virtual void LoginWithReadPermissions(string[] aPermissions)
		{
			EmptyMethod();
		}

		public virtual void LoginWithPublishPermissions(string[] aPermissions)
		{
			EmptyMethod();
		}

		public virtual void Logout()
		{
			EmptyMethod();
		}

		public virtual void SharePost(string aMessage, string aLink, string aLinkName, string aImageLink, string aImageCaption)
		{
			EmptyMethod();
		}

		/// <summary>
		/// Asks the graph for the user's address. It arrives only when the session was granted the
		/// "email" permission; otherwise the event carries null.
		/// </summary>
		public virtual void RetrieveFacebookEmail()
		{
			if (!IsSessionValid())
			{
				Debug.LogWarning("RetrieveFacebookEmail: no Facebook session");
				return;
			}
			Prime31.Facebook.instance.graphRequest("me?fields=email", onEmailReceived);
		}

		void onEmailReceived(string aError, object aResult)
		{
			if (aError != null)
			{
				Debug.LogError(aError);
				return;
			}
			IDictionary lUser = aResult as IDictionary;
			string lEmail = (lUser != null) ? lUser["email"] as string : null;
			if (OnFacebookRetrieveEmailSuccessfulEvent != null)
			{
				OnFacebookRetrieveEmailSuccessfulEvent(lEmail);
			}
		}
	}
}
