using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RR_Definition;

namespace DorbeBex
{
	/// <summary>
	/// Keys, ids and switches of the plug-ins, set in the asset Assets/Resources/PluginDatabase.
	/// Never null: without the asset the plug-ins get empty settings.
	/// </summary>
	public class PluginDatabase : ScriptableObject
	{
		public const string SAVE_FILENAME = "PluginDatabase";

		static private PluginDatabase instance = null;
		static public PluginDatabase Instance {
			get {
				if (instance == null) {
					instance = Resources.Load<PluginDatabase>(SAVE_FILENAME);
					if (instance == null) {
						instance = CreateInstance<PluginDatabase>();
					}
				}
				return instance;
			}
		}

		#region Params

		[SerializeField]
		private GooglePlayDefinition googlePlay = new GooglePlayDefinition();
		[SerializeField]
		private AnalyticsDefinition analytics = new AnalyticsDefinition();
		[SerializeField]
		private GameAnalyticsDefinition gameAnalytics = new GameAnalyticsDefinition();
		[SerializeField]
		private TwitterDefinition twitter = new TwitterDefinition();
		[SerializeField]
		private bool facebookEnabled;
		[SerializeField]
		private bool mailEnabled;
		[SerializeField]
		private string unityCrashPUID = string.Empty;
		[SerializeField]
		private List<ProductDefinition> products = new List<ProductDefinition>();

		[SerializeField]
		private string mediationURL = string.Empty;
		[SerializeField]
		private string moPubBannerId = string.Empty;
		[SerializeField]
		private string moPubInterstitialId = string.Empty;
		[SerializeField]
		private string ironSourceAppId = string.Empty;
		[SerializeField]
		private string ironSourceToken = string.Empty;
		/// <summary>
		/// EXP that one rewarded video gives, as set for the app on the network's side.
		/// </summary>
		[SerializeField]
		private int videoRewardAmount;

		#endregion

		#region Public Properties

		public GooglePlayDefinition GooglePlay { get { return googlePlay; } }
		public AnalyticsDefinition Analytics { get { return analytics; } }
		public GameAnalyticsDefinition GameAnalytics { get { return gameAnalytics; } }
		public TwitterDefinition Twitter { get { return twitter; } }
		public bool FacebookEnabled { get { return facebookEnabled; } }
		public bool MailEnabled { get { return mailEnabled; } }
		public bool GameNetworkEnabled { get { return googlePlay.GameNetworkEnabled; } }
		public string UnityCrashPUID { get { return unityCrashPUID; } }
		public string MediationURL { get { return mediationURL; } }
		public List<ProductDefinition> Products { get { return products; } }

		/// <summary>
		/// Data of the banner and interstitial network, under the keys its adapter reads.
		/// </summary>
		public Hashtable MoPubDataHashtable
		{
			get
			{
				Hashtable lResult = new Hashtable();
				lResult.Add("banner_id", moPubBannerId);
				lResult.Add("interstitial_id", moPubInterstitialId);
				return lResult;
			}
		}

		/// <summary>
		/// Data of the rewarded video and offer wall network, under the keys its adapter reads.
		/// </summary>
		public Hashtable IronSourceDataHashtable
		{
			get
			{
				Hashtable lResult = new Hashtable();
				lResult.Add("app_id", ironSourceAppId);
				lResult.Add("token", ironSourceToken);
				lResult.Add("reward_amount", videoRewardAmount);
				return lResult;
			}
		}

		#endregion

		public ProductDefinition GetProductDefinition(IAPKeys.ProductKeys aKey)
		{
			return products.Find(p => p.Key == aKey);
		}
	}
}
