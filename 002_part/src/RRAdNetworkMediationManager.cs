/// <summary>
/// House ads. A product bought from a house ad is announced by houseAdIAPSuccess (product id).
/// </summary>
public static class RRAdNetworkMediationManager
{
	public static event System.Action<string> houseAdIAPSuccess;
}
