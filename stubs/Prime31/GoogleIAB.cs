// Stand-in for Prime31's Google Play billing plug-in (GoogleIAB, GoogleIABManager). The store
// answers unpaid: a purchase fails, a restore finds nothing, no prices are listed. Only a test's
// own call to setPaid(true) makes purchases go through. Owned purchases are kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
		public string orderId;
	}

	public class GoogleSkuInfo
	{
		public string productId;
		public string price;
	}

	public static class GoogleIAB
	{
		// Google Play billing response codes.
		private const int RESPONSE_ERROR = 6;
		private const int RESPONSE_ITEM_ALREADY_OWNED = 7;

		private static bool s_isPaid = false;
		private static string s_publicKey = null;
		private static int s_orderCount = 0;
		private static List<GooglePurchase> s_owned = new List<GooglePurchase>();

		/// <summary>
		/// For tests only: whether payments go through.
		/// </summary>
		public static void setPaid(bool aIsPaid)
		{
			s_isPaid = aIsPaid;
		}

		public static void init(string aPublicKey)
		{
			if (string.IsNullOrEmpty(aPublicKey))
			{
				GoogleIABManager.Raise(GoogleIABManager.billingNotSupportedEvent, "No public key");
				return;
			}
			s_publicKey = aPublicKey;
			GoogleIABManager.Raise(GoogleIABManager.billingSupportedEvent);
		}

		/// <summary>
		/// Answers the owned purchases among aSkus; the store lists no product details.
		/// </summary>
		public static void queryInventory(string[] aSkus)
		{
			if (s_publicKey == null)
			{
				GoogleIABManager.Raise(GoogleIABManager.queryInventoryFailedEvent, "Billing is not set up");
				return;
			}
			List<GooglePurchase> lOwned = s_owned.FindAll(p => Array.IndexOf(aSkus, p.productId) >= 0);
			if (GoogleIABManager.queryInventorySucceededEvent != null)
			{
				GoogleIABManager.queryInventorySucceededEvent(lOwned, new List<GoogleSkuInfo>());
			}
		}

		public static void purchaseProduct(string aSku)
		{
			Debug.Log("[GoogleIAB] purchase " + aSku + (s_isPaid ? " (paid)" : " (unpaid)"));
			if (!s_isPaid || s_publicKey == null)
			{
				GoogleIABManager.RaisePurchaseFailed("The payment was not completed", RESPONSE_ERROR);
				return;
			}
			if (s_owned.Exists(p => p.productId == aSku))
			{
				GoogleIABManager.RaisePurchaseFailed("Item already owned", RESPONSE_ITEM_ALREADY_OWNED);
				return;
			}
			GooglePurchase lPurchase = new GooglePurchase();
			lPurchase.productId = aSku;
			lPurchase.orderId = "GPA." + (++s_orderCount);
			s_owned.Add(lPurchase);
			if (GoogleIABManager.purchaseSucceededEvent != null)
			{
				GoogleIABManager.purchaseSucceededEvent(lPurchase);
			}
		}

		public static void consumeProduct(string aSku)
		{
			GooglePurchase lPurchase = s_owned.Find(p => p.productId == aSku);
			if (lPurchase == null)
			{
				GoogleIABManager.Raise(GoogleIABManager.consumePurchaseFailedEvent, "Item not owned");
				return;
			}
			s_owned.Remove(lPurchase);
			if (GoogleIABManager.consumePurchaseSucceededEvent != null)
			{
				GoogleIABManager.consumePurchaseSucceededEvent(lPurchase);
			}
		}
	}

	public static class GoogleIABManager
	{
		public static Action billingSupportedEvent;
		public static Action<string> billingNotSupportedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<GooglePurchase> consumePurchaseSucceededEvent;
		public static Action<string> consumePurchaseFailedEvent;

		internal static void Raise(Action aEvent)
		{
			if (aEvent != null) aEvent();
		}

		internal static void Raise(Action<string> aEvent, string aError)
		{
			if (aEvent != null) aEvent(aError);
		}

		internal static void RaisePurchaseFailed(string aError, int aResponse)
		{
			if (purchaseFailedEvent != null) purchaseFailedEvent(aError, aResponse);
		}
	}
}
