namespace RRMediation
{
	/// <summary>
	/// Ad sizes by placement; the AdDuplex adapter keys its definitions by them.
	/// </summary>
	public enum ePlacementId
	{
		None,
		AdSize_Tablet_728x90,
		AdSize_500x130,
		AdSize_292x60,
		AdSize_WP,
		AdSize_300x250,
		AdSize_250x250,
		AdSize_160x600,
		AdSize_AdDuplexInterstitial,
	}
}
