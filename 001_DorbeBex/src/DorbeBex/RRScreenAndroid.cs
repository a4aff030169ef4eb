/*
 * Tells the RRScreen base that the screen can resize on Android.
 */
using UnityEngine;
using UnityEngine.CrashLog;
using Prime31;

namespace DorbeBex
{
	public class RRScreenAndroid : RRScreen
	{
		#region implemented abstract members of RRScreen

		override public bool CanScreenResize
		{
			get
			{
				return true;
			}
		}
		#endregion
	}
}
