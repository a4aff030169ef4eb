// Stand-in for Prime31's TwitterManager: the events of the Twitter plug-in.
using System;

namespace Prime31
{
	/// <summary>
	/// Events fire inside the calling method here, not later from the native side.
	/// </summary>
	public static class TwitterManager
	{
		public static event Action<string> loginSucceededEvent;
		public static event Action<string> loginFailedEvent;
		public static event Action<object> requestDidFinishEvent;
		public static event Action<string> requestDidFailEvent;

		internal static void RaiseLoginSucceeded(string aUserName)
		{
			LiveHandlers.Raise(loginSucceededEvent, aUserName);
		}

		internal static void RaiseLoginFailed(string aError)
		{
			LiveHandlers.Raise(loginFailedEvent, aError);
		}

		internal static void RaiseRequestFinished(object aResult)
		{
			LiveHandlers.Raise(requestDidFinishEvent, aResult);
		}

		internal static void RaiseRequestFailed(string aError)
		{
			LiveHandlers.Raise(requestDidFailEvent, aError);
		}
	}
}
