/*
 * Ad formats an ad can take, with None standing for no ad.
 */
namespace RRMediation
{
	public enum AdType
	{
		None,
		Banner,
		MediumBanner,
		Interstitial,
		Video,
	}
}
