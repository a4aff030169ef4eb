using System.Collections.Generic;

namespace DorbeBex
{
	/// <summary>
	/// In-app purchases. The platform version talks to its store and fills the product list
	/// (product id to the store's formatted price).
	/// </summary>
	public class RRIAP : DorbeBexBase
	{
		public static System.Action<string, int, ePurchaseSuccessReason> OnProductPurchasedEvent;
		public static System.Action OnProductPurchasedFailEvent;
		public static System.Action OnProductPurchasedCancelEvent;
		public static System.Action<bool> OnProductRestoredEvent;
		public static System.Action OnProductRestoreFailedEvent;

		protected bool m_hasInitialized = false;
		protected Dictionary<string, string> m_productPrices = new Dictionary<string, string>();

		public bool HasInitialized()
		{
			return m_hasInitialized;
		}

		public bool HasProductList
		{
			get { return m_productPrices.Count > 0; }
		}

		/// <summary>
		/// The store's price text, or an empty string while the product is not in the list.
		/// </summary>
		public string GetFormattedPrice(string aProductId)
		{
			string lPrice;
			return m_productPrices.TryGetValue(aProductId, out lPrice) ? lPrice : string.Empty;
		}

		public virtual void SendProductListRequest()
		{
			EmptyMethod();
		}

		public virtual void PurchaseProduct(string aProductId, int aQuantity)
		{
			EmptyMethod();
		}

		public virtual void RestoreIAP()
		{
			EmptyMethod();
		}
	}
}
