/*
 * Static pass-through to Unity's network reachability, read fresh on every access.
 */
using UnityEngine;

namespace DorbeBex
{
	public static class RRApplication
	{
		public static NetworkReachability internetReachability
		{
			get { return Application.internetReachability; }
		}
	}
}
