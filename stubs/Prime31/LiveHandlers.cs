// Part of the plug-in stand-ins, no vendor class: raises a plug-in's static event to the handlers whose
// object still lives. Tests boot many runs in one process, and a module destroyed with an earlier run
// stays subscribed to the static SDK events; on a device the modules live as long as the process.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Prime31
{
	internal static class LiveHandlers
	{
		internal static void Raise(Delegate aEvent, params object[] aArgs)
		{
			if (aEvent == null)
			{
				return;
			}
			foreach (Delegate lHandler in aEvent.GetInvocationList())
			{
				UnityEngine.Object lTarget = lHandler.Target as UnityEngine.Object;
				if (lHandler.Target is UnityEngine.Object && lTarget == null)
				{
					continue;
				}
				try
				{
					lHandler.DynamicInvoke(aArgs);
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
		}
	}
}
