/*
 * Shares a subject and message by opening the Android email composer through the Etcetera plugin,
 * with an empty recipient.
 */
using UnityEngine;
using Prime31;


namespace DorbeBex
{
	public class RRMailAndroid : RRMail
	{
		private void Start()
		{
			Debug.Log("<color=green>" + GetType().Name + " Module Initialized!</color>");
		}

		#region implemented abstract members of RRMail

		override public bool IsImplemented()
		{
			return true;
		}

		override public void SharePost(string aSubject, string aMessage)
		{
			EtceteraAndroid.showEmailComposer(string.Empty, aSubject, aMessage, true);
		}
		#endregion
	}
}
