// Stand-in for Prime31's Facebook graph client: answers from the session that FacebookAndroid holds.
using System;
using System.Collections;

namespace Prime31
{
	public class Facebook
	{
		public static readonly Facebook instance = new Facebook();

		public void getSessionPermissionsOnServer(Action<string, object> aCompletionHandler)
		{
			if (FacebookAndroid.s_permissions == null)
			{
				aCompletionHandler("No valid session", null);
				return;
			}
			aCompletionHandler(null, new ArrayList(FacebookAndroid.s_permissions));
		}

		/// <summary>
		/// Knows the path "me" with its "fields" query; a field shows only what the session may see
		/// (the address needs the "email" permission).
		/// </summary>
		public void graphRequest(string aPath, Action<string, object> aCompletionHandler)
		{
			if (FacebookAndroid.s_permissions == null)
			{
				aCompletionHandler("No valid session", null);
				return;
			}
			string[] lParts = aPath.Split('?');
			if (lParts[0] != "me")
			{
				aCompletionHandler("Unknown path: " + lParts[0], null);
				return;
			}
			Hashtable lUser = new Hashtable();
			string lFields = (lParts.Length > 1 && lParts[1].StartsWith("fields=")) ? lParts[1].Substring(7) : string.Empty;
			foreach (string lField in lFields.Split(','))
			{
				if (lField == "email" && FacebookAndroid.s_permissions.Contains("email") && !string.IsNullOrEmpty(FacebookAndroid.accountEmail))
				{
					lUser["email"] = FacebookAndroid.accountEmail;
				}
			}
			aCompletionHandler(null, lUser);
		}
	}
}
