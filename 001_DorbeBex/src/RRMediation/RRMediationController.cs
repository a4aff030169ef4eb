using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DorbeBex;

namespace RRMediation
{
	/// <summary>
	/// The screens' one door to the ad networks. Each added network's adapter serves the ad types
	/// it supports, the first added first. Banners and interstitials are not shown in the full
	/// version; rewarded videos and the offer wall are, as the player asks for them.
	/// </summary>
	public class RRMediationController : DorbeBexBase
	{
		public static RRMediationController INSTANCE = null;
		public static bool IsFullVersion = false;
		/// <summary>
		/// Logs which adapter serves each request.
		/// </summary>
		public static bool AdDebug = false;
		public static Action<bool> HideCloseXAML;
		public static Action<bool> HideCloseXAMLInterstitial;

		public event Action<int> rewardReceivedEvent;
		/// <summary>
		/// A reward came while no screen listened for rewards; it waits in the pending amount.
		/// </summary>
		public event Action pendingRewardReceivedEvent;
		public event Action videoAdReadyEevent;
		public event Action videoAdRequestFailedEevent;
		public event Action videoAdRequestCancelledEvent;
		public event Action offerRequestFailedEevent;
		public event Action offerRequestFinishedEevent;
		public event Action fullscreenAdReadyEvent;
		public event Action fullscreenAdClosedEvent;
		public event Func<eSceneAdSize> getBannerTypeForScene;

		private List<IRRMediation> m_mediators = new List<IRRMediation>();
		private bool m_hasStarted = false;
		private bool m_isVideoAwaited = false;
		private bool m_isFullScreenAwaited = false;
		private int m_rewardAmount = 0;
		private int m_pendingReward = 0;

		void Awake()
		{
			INSTANCE = this;
		}

		public static bool IsVaild()
		{
			return INSTANCE != null && INSTANCE.IsImplemented();
		}

		public override bool IsImplemented()
		{
			return m_hasStarted && !IsFullVersion && m_mediators.Count > 0;
		}

		/// <summary>
		/// What one rewarded video gives, before the EXP boosts.
		/// </summary>
		public int RewardAmount
		{
			get { return m_rewardAmount; }
		}

		#region Setup

		public void AddMediator(eMediator aMediator, Hashtable aData)
		{
			IRRMediation lAdapter;
			if (aMediator == eMediator.MOPUB)
			{
				lAdapter = gameObject.AddComponent<RRAndroidAdmobSystem>();
			}
			else
			{
				lAdapter = gameObject.AddComponent<RRFyber>();
			}
			// Before Unity calls the adapter's Start, which uses what Initialize keeps.
			lAdapter.Initialize(aMediator.ToString(), aData);
			if (aData.ContainsKey("reward_amount"))
			{
				m_rewardAmount = Convert.ToInt32(aData["reward_amount"]);
			}

			lAdapter.videoLoadedEvent += OnVideoLoaded;
			lAdapter.videoFailedEvent += OnVideoFailed;
			lAdapter.videoCancelledEvent += OnVideoCancelled;
			lAdapter.offerRequestAdFailedEvent += OnOfferFailed;
			lAdapter.offerRequestFinishedEvent += OnOfferFinished;
			lAdapter.interstitialAdLoadedEvent += OnInterstitialLoaded;
			lAdapter.interstitialAdClosedEvent += OnInterstitialClosed;
			lAdapter.rewardReceivedEvent += OnRewardReceived;
			m_mediators.Add(lAdapter);
		}

		public void StartMediation(string aSettingsURL)
		{
			m_hasStarted = true;
			Debug.Log("<color=green>" + GetType().Name + " Module Initialized! Networks: " + m_mediators.Count + "</color>");
			StartCoroutine(Preload(aSettingsURL));
		}

		/// <summary>
		/// Once the adapters have started: reads the mediation settings, if a URL is set (JSON; a
		/// "reward_amount" there overrides the network's), then loads a first video.
		/// </summary>
		IEnumerator Preload(string aSettingsURL)
		{
			yield return null;
			if (!string.IsNullOrEmpty(aSettingsURL))
			{
				WWW lRequest = new WWW(aSettingsURL);
				yield return lRequest;
				Hashtable lSettings = string.IsNullOrEmpty(lRequest.error) ? MiniJsonExtensions.hashtableFromJson(lRequest.text) : null;
				if (lSettings != null && lSettings.ContainsKey("reward_amount"))
				{
					m_rewardAmount = Convert.ToInt32(lSettings["reward_amount"]);
				}
			}
			RequestRichMedia(false);
		}

		/// <summary>
		/// The first network that supports the ad type, or null.
		/// </summary>
		private IRRMediation Serving(Predicate<IRRMediation> aSupports, string aRequest)
		{
			IRRMediation lAdapter = m_mediators.Find(aSupports);
			if (AdDebug)
			{
				Debug.Log("Mediation " + aRequest + ": " + (lAdapter != null ? lAdapter.Name() : "no network"));
			}
			return lAdapter;
		}

		#endregion

		#region Banner

		public void ShowBannerAd()
		{
			if (!IsImplemented())
			{
				return;
			}
			IRRMediation lAdapter = Serving(m => m.HasBannerAdSupport(), "banner");
			if (lAdapter == null)
			{
				return;
			}
			eSceneAdSize lSize = (getBannerTypeForScene != null) ? getBannerTypeForScene() : eSceneAdSize.Banner;
			if (lSize == eSceneAdSize.Rectangle)
			{
				lAdapter.ShowMediumAd();
			}
			else
			{
				lAdapter.ShowBannerAd(lSize == eSceneAdSize.BannerShort || lSize == eSceneAdSize.Tv || lSize == eSceneAdSize.RR_6_SIZE_TV);
			}
		}

		public void CloseBannerAd()
		{
			foreach (IRRMediation lAdapter in m_mediators)
			{
				if (lAdapter.HasBannerAdSupport())
				{
					lAdapter.CloseBannerAd();
					lAdapter.CloseMediumAd();
				}
			}
		}

		#endregion

		#region Interstitial

		/// <summary>
		/// Shows a loaded interstitial and answers whether it shows; without one it asks for the
		/// next and answers false.
		/// </summary>
		public bool ShowFullScreenAd()
		{
			if (!IsImplemented())
			{
				return false;
			}
			IRRMediation lAdapter = Serving(m => m.HasInterstitialSupport(), "interstitial");
			if (lAdapter == null)
			{
				return false;
			}
			if (lAdapter.HasInterstitialLoaded())
			{
				return lAdapter.DisplayFullScreenAd();
			}
			lAdapter.RequestFullScreenAd();
			return false;
		}

		/// <summary>
		/// The medium rectangle, where no interstitial could show.
		/// </summary>
		public void ShowFullScreenMediumAd()
		{
			if (!IsImplemented())
			{
				return;
			}
			IRRMediation lAdapter = Serving(m => m.HasBannerAdSupport(), "medium");
			if (lAdapter != null)
			{
				lAdapter.ShowMediumAd();
			}
		}

		/// <summary>
		/// Loads an interstitial; fullscreenAdReadyEvent tells when it can be shown.
		/// </summary>
		public void RequestIronSourceInterstitial()
		{
			if (!IsImplemented())
			{
				return;
			}
			IRRMediation lAdapter = Serving(m => m.HasInterstitialSupport(), "interstitial");
			if (lAdapter != null)
			{
				m_isFullScreenAwaited = true;
				lAdapter.RequestFullScreenAd();
			}
		}

		public void ShowIronSourceInterstitial()
		{
			m_isFullScreenAwaited = false;
			IRRMediation lAdapter = Serving(m => m.HasInterstitialSupport() && m.HasInterstitialLoaded(), "interstitial");
			if (lAdapter != null)
			{
				lAdapter.DisplayFullScreenAd();
			}
		}

		public void CloseFullScreenAd()
		{
			m_isFullScreenAwaited = false;
			foreach (IRRMediation lAdapter in m_mediators)
			{
				lAdapter.CloseFullScreenAd();
			}
		}

		public bool IsInterstitialOrVideoShowing()
		{
			return m_mediators.Exists(m => m.IsShowingInterstitialOrVideo());
		}

		#endregion

		#region Rewarded video and offer wall

		public bool HasRewardSupport()
		{
			return m_mediators.Exists(m => m.HasVideoAdSupport() || m.HasOfferSupport());
		}

		public bool IsVideoAdLoaded()
		{
			IRRMediation lAdapter = Serving(m => m.HasVideoAdSupport(), "video");
			return lAdapter != null && lAdapter.HasVideoAdLoaded();
		}

		/// <summary>
		/// Loads a rewarded video. aIsAwaited: the player waits for it, so a failure is reported
		/// (videoAdRequestFailedEevent); a preload fails silently.
		/// </summary>
		public void RequestRichMedia(bool aIsAwaited)
		{
			m_isVideoAwaited = aIsAwaited;
			IRRMediation lAdapter = Serving(m => m.HasVideoAdSupport(), "video");
			if (lAdapter != null)
			{
				lAdapter.RequestVideoAd();
			}
			else if (aIsAwaited && videoAdRequestFailedEevent != null)
			{
				videoAdRequestFailedEevent();
			}
		}

		public void ShowVideoAd()
		{
			m_isVideoAwaited = false;
			IRRMediation lAdapter = Serving(m => m.HasVideoAdSupport(), "video");
			if ((lAdapter == null || !lAdapter.DisplayVideoAd()) && videoAdRequestFailedEevent != null)
			{
				videoAdRequestFailedEevent();
			}
		}

		public void RequestOffer()
		{
			IRRMediation lAdapter = Serving(m => m.HasOfferSupport(), "offer wall");
			if (lAdapter != null)
			{
				lAdapter.RequestOffer();
			}
		}

		public void ShowOffer()
		{
			IRRMediation lAdapter = Serving(m => m.HasOfferSupport(), "offer wall");
			if ((lAdapter == null || !lAdapter.PresentOffer()) && offerRequestFailedEevent != null)
			{
				offerRequestFailedEevent();
			}
		}

		/// <summary>
		/// Hands out the rewards that came while no screen listened, and clears them.
		/// </summary>
		public int ConsumePendingReward()
		{
			int lReward = m_pendingReward;
			m_pendingReward = 0;
			return lReward;
		}

		#endregion

		#region Adapter events

		void OnVideoLoaded(IRRMediation aAdapter)
		{
			if (videoAdReadyEevent != null)
			{
				videoAdReadyEevent();
			}
		}

		void OnVideoFailed(IRRMediation aAdapter)
		{
			if (m_isVideoAwaited && videoAdRequestFailedEevent != null)
			{
				videoAdRequestFailedEevent();
			}
			m_isVideoAwaited = false;
		}

		void OnVideoCancelled(IRRMediation aAdapter)
		{
			if (videoAdRequestCancelledEvent != null)
			{
				videoAdRequestCancelledEvent();
			}
		}

		void OnOfferFailed(IRRMediation aAdapter)
		{
			if (offerRequestFailedEevent != null)
			{
				offerRequestFailedEevent();
			}
		}

		void OnOfferFinished(IRRMediation aAdapter)
		{
			if (offerRequestFinishedEevent != null)
			{
				offerRequestFinishedEevent();
			}
		}

		void OnInterstitialLoaded(IRRMediation aAdapter)
		{
			if (m_isFullScreenAwaited && fullscreenAdReadyEvent != null)
			{
				fullscreenAdReadyEvent();
			}
		}

		void OnInterstitialClosed(IRRMediation aAdapter)
		{
			if (fullscreenAdClosedEvent != null)
			{
				fullscreenAdClosedEvent();
			}
		}

		void OnRewardReceived(IRRMediation aAdapter, int aAmount)
		{
			Debug.Log("Reward of " + aAmount + " from " + aAdapter.Name());
			if (rewardReceivedEvent != null)
			{
				rewardReceivedEvent(aAmount);
			}
			else
			{
				m_pendingReward += aAmount;
				if (pendingRewardReceivedEvent != null)
				{
					pendingRewardReceivedEvent();
				}
			}
		}

		#endregion
	}
}
