// Stand-in for Prime31's Etcetera plug-in for Android: native dialogs, which here are logged.
using UnityEngine;

namespace Prime31
{
	public static class EtceteraAndroid
	{
		public static void showEmailComposer(string aToAddress, string aSubject, string aText, bool aIsHTML)
		{
			Debug.Log("[Etcetera] e-mail composer to '" + aToAddress + "': " + aSubject + " / " + aText);
		}

		public static void askForReviewNow(string aTitle, string aMessage, bool aIsAmazonAppStore)
		{
			Debug.Log("[Etcetera] review prompt: " + aTitle + " / " + aMessage);
		}

		public static void showProgressDialog(string aTitle, string aMessage)
		{
			Debug.Log("[Etcetera] progress dialog: " + aMessage);
		}

		/// <summary>
		/// Empty here; the plug-in closes the native progress dialog that showProgressDialog
		/// opened.
		/// </summary>
		public static void hideProgressDialog()
		{
		}

		public static void showAlert(string aTitle, string aMessage, string aPositiveButton)
		{
			Debug.Log("[Etcetera] alert: " + aTitle + " / " + aMessage + " [" + aPositiveButton + "]");
		}
	}
}
