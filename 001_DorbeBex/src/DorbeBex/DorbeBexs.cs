/*
 * Builds one GameObject that survives scene loads and carries every plug-in module as a component.
 * GetInstance creates it on first use, and the hub's Awake adds the Android or shared version of
 * each module, keeping it in a field typed by the module's base class. Callers then reach a module
 * through the hub's read-only properties and use the base API, while the Android override answers.
 * Crash reporting is not a module and is switched on separately.
 */
using UnityEngine;
using UnityEngine.CrashLog;
using RRMediation;

namespace DorbeBex
{
	/// <summary>
	/// Hub of the plug-in modules: one persistent object, made on the first GetInstance, holding
	/// the platform version of each module as a component.
	/// </summary>
	public class DorbeBexs : MonoBehaviour
	{
		private static DorbeBexs INSTANCE = null;

		public static DorbeBexs GetInstance()
		{
			// Unity's null check is also true for a destroyed hub, so a new hub would be built in
			// that case.
			if (INSTANCE == null)
			{
				GameObject lHub = new GameObject("_DorbeBexs");
				DontDestroyOnLoad(lHub);
				// AddComponent runs the hub's Awake at once, so every module exists before the
				// first GetInstance returns.
				INSTANCE = lHub.AddComponent<DorbeBexs>();
			}
			return INSTANCE;
		}

		#region Modules

		private RRIAP m_iap;
		private RRAnalytics m_analytics;
		private RRRecorder m_recorder;
		private RRGameNetwork m_gameNetwork;
		private RRMediationController m_mediationController;
		private RRActivityView m_activityView;
		private RRTwitter m_twitter;
		private RRFacebook m_facebook;
		private RRMail m_mail;
		private RRAlert m_alert;
		private RRDailyReward m_dailyReward;
		private RRVersionCheck m_versionCheck;
		private RRAppPermission m_appPermission;

		void Awake()
		{
			// The mediation controller exists on every device and version: screens use its INSTANCE.
			m_mediationController = gameObject.AddComponent<RRMediationController>();
			m_iap = gameObject.AddComponent<RRIAPAndroid>();
			m_analytics = gameObject.AddComponent<RRAnalyticsAndroid>();
			m_recorder = gameObject.AddComponent<RREveryplay>();
			m_gameNetwork = gameObject.AddComponent<RRGameNetworkAndroid>();
			m_activityView = gameObject.AddComponent<RRActivityViewAndroid>();
			m_twitter = gameObject.AddComponent<RRTwitterAndroid>();
			m_facebook = gameObject.AddComponent<RRFacebookAndroid>();
			// Facebook is the only module whose Initialize the hub calls; the others, such as IAP,
			// wait for a caller to initialize them.
			m_facebook.Initialize();
			m_mail = gameObject.AddComponent<RRMailAndroid>();
			m_alert = gameObject.AddComponent<RRAlertAndroid>();
			m_dailyReward = gameObject.AddComponent<RRDailyReward>();
			m_versionCheck = gameObject.AddComponent<RRVersionCheck>();
			// The tree has no Android version of this module.
			m_appPermission = gameObject.AddComponent<RRAppPermission>();
		}

		public RRIAP IAP { get { return m_iap; } }
		public RRAnalytics Analytics { get { return m_analytics; } }
		public RRRecorder Recorder { get { return m_recorder; } }
		public RRGameNetwork GameNetwork { get { return m_gameNetwork; } }
		public RRMediationController MediationController { get { return m_mediationController; } }
		public RRActivityView ActivityView { get { return m_activityView; } }
		public RRTwitter Twitter { get { return m_twitter; } }
		public RRFacebook Facebook { get { return m_facebook; } }
		public RRMail Mail { get { return m_mail; } }
		public RRAlert Alert { get { return m_alert; } }
		public RRDailyReward DailyReward { get { return m_dailyReward; } }
		public RRVersionCheck VersionCheck { get { return m_versionCheck; } }
		public RRAppPermission AppPermission { get { return m_appPermission; } }

		#endregion

		/// <summary>
		/// Nothing in Awake calls this, so crash reporting stays off until a caller passes the
		/// project id, version and user id.
		/// </summary>
		public void EnableUnityCrashReporting(string aProjectId, string aGameVersion, string aUserId)
		{
			CrashReporting.Init(aProjectId, aGameVersion, aUserId);
			Debug.Log("<color=green>Unity crash reporting enabled for " + aGameVersion + "</color>");
		}
	}
}
