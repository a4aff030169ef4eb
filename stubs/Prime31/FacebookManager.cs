// Stand-in for Prime31's FacebookManager: the events of the Facebook plug-in.
using System;

namespace Prime31
{
	public static class FacebookManager
	{
		public static event Action sessionOpenedEvent;
		public static event Action<P31Error> loginFailedEvent;

		internal static void RaiseSessionOpened()
		{
			LiveHandlers.Raise(sessionOpenedEvent);
		}

		internal static void RaiseLoginFailed(P31Error aError)
		{
			LiveHandlers.Raise(loginFailedEvent, aError);
		}
	}
}
