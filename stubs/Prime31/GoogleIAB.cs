// Stand-in for Prime31's Google Play billing plug-in (GoogleIAB, GoogleIABManager). The store
// answers unpaid: a purchase fails, a restore finds nothing. Only a test's own call to setPaid(true)
// makes purchases go through. Prices come from the store's listing (storeListing); owned purchases
// are kept in memory, per account (one account a data folder).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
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

		/// <summary>
		/// The products as listed in the store's console: id and price.
		/// </summary>
		public static readonly Dictionary<string, string> storeListing = new Dictionary<string, string>
		{
			{ "poseur_bundle", "$0.99" }, { "amateur_bundle", "$1.99" }, { "novice_bundle", "$2.99" },
			{ "semipro_bundle", "$4.99" }, { "pro_bundle", "$9.99" }, { "master_bundle", "$19.99" },
			{ "legend_bundle", "$39.99" }, { "halloffame_bundle", "$99.99" }, { "unit_upgrade_bundle", "$2.99" },
			{ "exp_boost_x2", "$1.99" }, { "exp_boost_x4", "$3.99" }, { "exp_unlimited", "$9.99" },
			{ "unlock_locations", "$2.99" }, { "unlock_boards", "$2.99" }, { "unlock_skaters", "$2.99" },
		};

		private static bool s_isPaid = false;
		private static string s_publicKey = null;
		private static Dictionary<string, List<GooglePurchase>> s_ownedByAccount = new Dictionary<string, List<GooglePurchase>>();

		private static List<GooglePurchase> s_owned
		{
			get
			{
				List<GooglePurchase> lOwned;
				if (!s_ownedByAccount.TryGetValue(Application.persistentDataPath, out lOwned))
				{
					s_ownedByAccount[Application.persistentDataPath] = lOwned = new List<GooglePurchase>();
				}
				return lOwned;
			}
		}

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
				LiveHandlers.Raise(GoogleIABManager.billingNotSupportedEvent, "No public key");
				return;
			}
			s_publicKey = aPublicKey;
			LiveHandlers.Raise(GoogleIABManager.billingSupportedEvent);
		}

		/// <summary>
		/// Answers the owned purchases and the listed products among aSkus.
		/// </summary>
		public static void queryInventory(string[] aSkus)
		{
			if (s_publicKey == null)
			{
				LiveHandlers.Raise(GoogleIABManager.queryInventoryFailedEvent, "Billing is not set up");
				return;
			}
			List<GooglePurchase> lOwned = s_owned.FindAll(p => Array.IndexOf(aSkus, p.productId) >= 0);
			List<GoogleSkuInfo> lListed = new List<GoogleSkuInfo>();
			foreach (string lSku in aSkus)
			{
				string lPrice;
				if (storeListing.TryGetValue(lSku, out lPrice))
				{
					GoogleSkuInfo lInfo = new GoogleSkuInfo();
					lInfo.productId = lSku;
					lInfo.price = lPrice;
					lListed.Add(lInfo);
				}
			}
			LiveHandlers.Raise(GoogleIABManager.queryInventorySucceededEvent, lOwned, lListed);
		}

		public static void purchaseProduct(string aSku)
		{
			Debug.Log("[GoogleIAB] purchase " + aSku + (s_isPaid ? " (paid)" : " (unpaid)"));
			if (!s_isPaid || s_publicKey == null)
			{
				LiveHandlers.Raise(GoogleIABManager.purchaseFailedEvent, "The payment was not completed", RESPONSE_ERROR);
				return;
			}
			if (s_owned.Exists(p => p.productId == aSku))
			{
				LiveHandlers.Raise(GoogleIABManager.purchaseFailedEvent, "Item already owned", RESPONSE_ITEM_ALREADY_OWNED);
				return;
			}
			GooglePurchase lPurchase = new GooglePurchase();
			lPurchase.productId = aSku;
			s_owned.Add(lPurchase);
			LiveHandlers.Raise(GoogleIABManager.purchaseSucceededEvent, lPurchase);
		}

		public static void consumeProduct(string aSku)
		{
			GooglePurchase lPurchase = s_owned.Find(p => p.productId == aSku);
			if (lPurchase == null)
			{
				LiveHandlers.Raise(GoogleIABManager.consumePurchaseFailedEvent, "Item not owned");
				return;
			}
			s_owned.Remove(lPurchase);
			LiveHandlers.Raise(GoogleIABManager.consumePurchaseSucceededEvent, lPurchase);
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

	}
}
