/*
 * Analytics entry points for plain events, string-parameter events, purchases and resource
 * changes; each virtual method here only calls the inherited EmptyMethod, so recording anything
 * needs an override.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DorbeBex
{
	public class RRAnalytics : DorbeBexBase
	{
		public RRAnalytics()
		{
		}

		public virtual void LogEvent(string aEventName)
		{
			EmptyMethod();
		}

		public virtual void LogEventWithParameters(string aEventName, Dictionary<string, string> aDict)
		{
			EmptyMethod();
		}

		public virtual void LogBusinessEvent(string aCurrency, int aAmount, string aItemType, string aItemId, string aCartType)
		{
			EmptyMethod();
		}

		public virtual void LogResourceEvent(string currency, long amount, string itemType, string itemId)
		{
			EmptyMethod();
		}
	}
}
