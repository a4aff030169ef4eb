namespace RRMediation
{
	/// <summary>
	/// The ad space a screen leaves, as its getBannerTypeForScene answers. Rectangle takes a
	/// medium ad; the short and TV sizes a banner without the 728x90 leaderboard; the others any
	/// banner.
	/// </summary>
	public enum eSceneAdSize
	{
		Banner,
		BannerShort,
		LatgeBanner,
		Rectangle,
		Tv,
		RR_6_SIZE_REGULAR,
		RR_6_SIZE_TV,
	}
}
