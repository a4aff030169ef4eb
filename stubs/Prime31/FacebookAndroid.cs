// Stand-in for Prime31's Facebook plug-in for Android: a session on the device's Facebook account,
// kept in memory. Events go out through FacebookManager.
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class FacebookAndroid
	{
		/// <summary>
		/// The address of the account signed in on the device; empty when it has none.
		/// </summary>
		public static string accountEmail = string.Empty;

		private static bool s_isInitialized = false;
		// Granted permissions; null while there is no session.
		internal static List<string> s_permissions = null;

		public static void init(bool aPrintDebug)
		{
			s_isInitialized = true;
		}

		public static bool isSessionValid()
		{
			return s_permissions != null;
		}

		public static void login()
		{
			OpenSession(new string[0]);
		}

		public static void loginWithReadPermissions(string[] aPermissions)
		{
			OpenSession(aPermissions);
		}

		public static void loginWithPublishPermissions(string[] aPermissions)
		{
			OpenSession(aPermissions);
		}

		public static void logout()
		{
			s_permissions = null;
		}

		public static void showFacebookShareDialog(Dictionary<string, object> aParameters)
		{
			Debug.Log("[Facebook] share dialog: " + aParameters["link"] + " " + aParameters["description"]);
		}

		private static void OpenSession(string[] aPermissions)
		{
			if (!s_isInitialized)
			{
				FacebookManager.RaiseLoginFailed(new P31Error("Facebook is not initialized"));
				return;
			}
			if (s_permissions == null)
			{
				s_permissions = new List<string> { "public_profile" };
			}
			foreach (string lPermission in aPermissions)
			{
				if (!s_permissions.Contains(lPermission))
				{
					s_permissions.Add(lPermission);
				}
			}
			Debug.Log("[Facebook] session opened: " + string.Join(",", s_permissions.ToArray()));
			FacebookManager.RaiseSessionOpened();
		}
	}
}
