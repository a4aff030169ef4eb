// Stand-in for Prime31's Utils: logs a plug-in result (dictionaries and lists as JSON).
using System.Collections;
using UnityEngine;

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object aObject)
		{
			Debug.Log((aObject is IDictionary || aObject is IList) ? global::Facebook.MiniJSON.Json.Serialize(aObject) : "" + aObject);
		}
	}
}
