using System;
using System.Collections;
using UnityEngine;
using RR_BuildInfo;

namespace DorbeBex
{
	/// <summary>
	/// Asks the version service for the latest published version of this platform's build; a
	/// newer one than the running build raises ShowPopup.
	/// </summary>
	public class RRVersionCheck : DorbeBexBase
	{
		public static System.Action ShowPopup;

		public void CheckVersion(string aPlatform, string aVersionType, string aURL)
		{
			if (string.IsNullOrEmpty(aURL))
			{
				return;
			}
			StartCoroutine(RequestVersion(aURL + "?platform=" + Uri.EscapeDataString(aPlatform) + "&type=" + Uri.EscapeDataString(aVersionType)));
		}

		IEnumerator RequestVersion(string aURL)
		{
			WWW lRequest = new WWW(aURL);
			yield return lRequest;
			if (!string.IsNullOrEmpty(lRequest.error))
			{
				Debug.Log("Version check failed: " + lRequest.error);
				yield break;
			}
			// The reply's body is the latest version, e.g. "1.4.2".
			Version lLatest, lCurrent;
			if (Version.TryParse(lRequest.text.Trim(), out lLatest) && Version.TryParse(RRBuildInfo.GetInfo().GameVersion, out lCurrent)
				&& lLatest > lCurrent && ShowPopup != null)
			{
				ShowPopup();
			}
		}
	}
}
