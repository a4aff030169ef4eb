namespace DorbeBex
{
	/// <summary>
	/// Why a product is delivered: a purchase just made, or one found again by a restore.
	/// </summary>
	public enum ePurchaseSuccessReason
	{
		NORMAL_PURCHASE,
		RESTORED_PURCHASE,
	}
}
