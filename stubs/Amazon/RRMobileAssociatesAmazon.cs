// Stand-in for the Amazon Mobile Associates plug-in bridge: links are logged, nothing opens.
using UnityEngine;

public static class RRMobileAssociatesAmazon
{
	private static string s_appKey = null;

	public static void init(string aAppKey)
	{
		s_appKey = aAppKey;
	}

	public static void directLinkSearchUsingKeywords(string aSearchTerm, string aCategory)
	{
		Debug.Log(s_appKey == null ? "[Amazon] not initialized" : "[Amazon] search '" + aSearchTerm + "' in " + aCategory);
	}
}
