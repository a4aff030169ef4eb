/// <summary>
/// Screen size classes for ad mediation, answered by RRAmazonAd's density-based short-side checks.
/// </summary>
public static class RRAdNetworkMediation
{
	public static bool isLargeDevice()
	{
		return RRAmazonAd.isLargeDevice();
	}

	public static bool isXLargeDevice()
	{
		return RRAmazonAd.isXLargeDevice();
	}
}
