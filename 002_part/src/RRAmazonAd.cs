using UnityEngine;

/// <summary>
/// Screen size classes that the ad adapters size their banners by.
/// </summary>
public static class RRAmazonAd
{
	public static bool isLargeDevice()
	{
		return RREtcetera.isLargeDevice();
	}

	/// <summary>
	/// Android's "xlarge" screens: at least 720 dp on the short side.
	/// </summary>
	public static bool isXLargeDevice()
	{
		return Screen.dpi > 0 && Mathf.Min(Screen.width, Screen.height) * 160f / Screen.dpi >= 720f;
	}
}
