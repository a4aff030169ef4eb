namespace RRMediation
{
	/// <summary>
	/// Ad networks. MOPUB serves banners and interstitials through the RRAndroidAdmobSystem
	/// adapter, IRON_SOURCE rewarded videos and the offer wall through RRFyber.
	/// </summary>
	public enum eMediator
	{
		MOPUB,
		IRON_SOURCE,
	}
}
