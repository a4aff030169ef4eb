/*
 * Android purchase module over the Google billing plug-in. Initialize hands the key from
 * PluginDatabase to GoogleIAB.init. billingSupportedEvent then marks the module ready and queries
 * the inventory for every product id in the database, which fills the base class's price table.
 * RestoreIAP reuses that same inventory query, with m_isRestoring telling the reply handler to
 * deliver the owned products and report whether any were found. Purchase results reach listeners
 * only through the base class's static events.
 */
using System.Collections.Generic;
using UnityEngine;
using Prime31;
using RR_Definition;

namespace DorbeBex
{
	/// <summary>
	/// Purchases through the Google Play billing plug-in. Consumable products are consumed before
	/// they are delivered; a restore delivers again the owned products that are not consumable.
	/// </summary>
	public class RRIAPAndroid : RRIAP
	{
		// Google Play's response code for a purchase that the user cancelled.
		private const int RESPONSE_USER_CANCELED = 1;

		/// <summary>
		/// Set only by RestoreIAP and cleared by whichever inventory reply comes next, success or
		/// failure. The start-up query after billing support uses the same events, so only this
		/// flag tells the two queries apart.
		/// </summary>
		private bool m_isRestoring = false;

		void Awake()
		{
			// Here rather than in Start: Initialize may run in the frame this module is added.
			GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
			GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
			GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
			GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
			GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
			GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
			GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
			GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		}

		void OnDestroy()
		{
			GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
			GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
			GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
			GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
			GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
			GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
			GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
			GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		}

		#region implemented members of RRIAP

		public override bool IsImplemented()
		{
			return true;
		}

		/// <summary>
		/// m_hasInitialized stays false until the plug-in answers with billingSupportedEvent; a
		/// device without billing support never sets it.
		/// </summary>
		public override void Initialize()
		{
			GoogleIAB.init(PluginDatabase.Instance.GooglePlay.Base64Key);
		}

		public override void SendProductListRequest()
		{
			GoogleIAB.queryInventory(ProductIds());
		}

		public override void PurchaseProduct(string aProductId, int aQuantity)
		{
			// Google Play sells one unit per purchase.
			GoogleIAB.purchaseProduct(aProductId);
		}

		public override void RestoreIAP()
		{
			m_isRestoring = true;
			GoogleIAB.queryInventory(ProductIds());
		}

		#endregion

		/// <summary>
		/// Returns store ids in database order; an empty product list sends an empty query.
		/// </summary>
		private string[] ProductIds()
		{
			return PluginDatabase.Instance.Products.ConvertAll(p => p.ProductKey).ToArray();
		}

		/// <summary>
		/// A product id missing from the database counts as not consumable, so it is delivered at
		/// once and delivered again by a restore.
		/// </summary>
		private bool IsConsumable(string aProductId)
		{
			ProductDefinition lProduct = PluginDatabase.Instance.Products.Find(p => p.ProductKey == aProductId);
			return lProduct != null && lProduct.IsConsumable;
		}

		#region Billing events

		void billingSupportedEvent()
		{
			m_hasInitialized = true;
			Debug.Log("<color=green>" + GetType().Name + " Module Initialized!</color>");
			SendProductListRequest();
		}

		void billingNotSupportedEvent(string aError)
		{
			Debug.LogWarning("Billing not supported: " + aError);
		}

		void queryInventorySucceededEvent(List<GooglePurchase> aPurchases, List<GoogleSkuInfo> aSkus)
		{
			foreach (GoogleSkuInfo lSku in aSkus)
			{
				// Indexer assignment rather than Add, so a second query overwrites prices instead
				// of throwing on an id already present.
				m_productPrices[lSku.productId] = lSku.price;
			}

			if (m_isRestoring)
			{
				m_isRestoring = false;
				int lRestored = 0;
				foreach (GooglePurchase lPurchase in aPurchases)
				{
					// Consumables are skipped, so only products owned for good are delivered
					// again. For example, a list holding two unlocks and one EXP bundle gives two
					// deliveries and OnProductRestoredEvent(true).
					if (!IsConsumable(lPurchase.productId))
					{
						lRestored++;
						if (OnProductPurchasedEvent != null)
						{
							OnProductPurchasedEvent(lPurchase.productId, 1, ePurchaseSuccessReason.RESTORED_PURCHASE);
						}
					}
				}
				if (OnProductRestoredEvent != null)
				{
					// True when at least one product was delivered; an empty purchase list still
					// raises the event, with false.
					OnProductRestoredEvent(lRestored > 0);
				}
			}
		}

		void queryInventoryFailedEvent(string aError)
		{
			Debug.LogWarning("Product list request failed: " + aError);
			if (m_isRestoring)
			{
				m_isRestoring = false;
				if (OnProductRestoreFailedEvent != null)
				{
					OnProductRestoreFailedEvent();
				}
			}
		}

		void purchaseSucceededEvent(GooglePurchase aPurchase)
		{
			// A consumable is delivered only from consumePurchaseSucceededEvent, so a consume that
			// fails raises the fail event and nothing is delivered.
			if (IsConsumable(aPurchase.productId))
			{
				GoogleIAB.consumeProduct(aPurchase.productId);
			}
			else if (OnProductPurchasedEvent != null)
			{
				OnProductPurchasedEvent(aPurchase.productId, 1, ePurchaseSuccessReason.NORMAL_PURCHASE);
			}
		}

		void purchaseFailedEvent(string aError, int aResponse)
		{
			Debug.Log("Purchase failed: " + aError);
			// Only the cancel code goes to the cancel event; every other response code is reported
			// as a failure.
			if (aResponse == RESPONSE_USER_CANCELED)
			{
				if (OnProductPurchasedCancelEvent != null)
				{
					OnProductPurchasedCancelEvent();
				}
			}
			else if (OnProductPurchasedFailEvent != null)
			{
				OnProductPurchasedFailEvent();
			}
		}

		void consumePurchaseSucceededEvent(GooglePurchase aPurchase)
		{
			if (OnProductPurchasedEvent != null)
			{
				// The quantity is always 1, matching the single unit each purchase sells.
				OnProductPurchasedEvent(aPurchase.productId, 1, ePurchaseSuccessReason.NORMAL_PURCHASE);
			}
		}

		void consumePurchaseFailedEvent(string aError)
		{
			Debug.LogWarning("Consume failed: " + aError);
			if (OnProductPurchasedFailEvent != null)
			{
				OnProductPurchasedFailEvent();
			}
		}

		#endregion
	}
}
