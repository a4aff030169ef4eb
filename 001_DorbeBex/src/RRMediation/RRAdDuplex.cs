/*
 * Adapts the AdDuplex bridge to IRRMediation. Only banner and medium ads do real work; the
 * interstitial, video, offer and full-screen members are stubs returning fixed values. Initialize
 * must run before any Show call, because ad sizes are read from adDefinitions. currentID holds the
 * placement being shown, and fallbackID, when not None, overrides the default size, so a failed
 * medium ad steps down 300x250, 250x250, 160x600 before the failure is reported.
 * HideCloseXAML(true) reaches OnCloseAdNatively, which removes the native ads and resets both ids.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

namespace RRMediation
{
	public class RRAdDuplex : MonoBehaviour, IRRMediation
	{
		private bool m_isInterstitialLoaded;
		/// <summary>
		/// Width and height per placement, supplied by Initialize; every placement a Show method
		/// can pick needs an entry, or the indexer throws KeyNotFoundException.
		/// </summary>
		private Dictionary<ePlacementId, AdDuplexDefinition> adDefinitions;
		private ePlacementId currentID;
		/// <summary>
		/// Placement to try next after a medium-ad failure; None means use the default size.
		/// </summary>
		private ePlacementId fallbackID;

		#region IRRMediation implementation
		public event Action<IRRMediation> bannerAdLoadedEvent;
		public event Action<IRRMediation> mediumAdLoadedEvent;
		public event Action<IRRMediation> interstitialAdLoadedEvent;
		public event Action<IRRMediation> videoLoadedEvent;
		public event Action<IRRMediation> offerRequestAdLoadedEvent;
		public event Action<IRRMediation> offerRequestFinishedEvent;
		public event Action<IRRMediation> bannerAdFailedEvent;
		public event Action<IRRMediation> mediumAdFailedEvent;
		public event Action<IRRMediation> interstitialAdFailedEvent;
		public event Action<IRRMediation> interstitialAdClosedEvent;
		public event Action<IRRMediation> videoFailedEvent;
		public event Action<IRRMediation> videoCancelledEvent;
		public event Action<IRRMediation> offerRequestAdFailedEvent;
		public event Action<IRRMediation> adSystemBlockedEvent;
		public event Action<IRRMediation> bannerAdClosed;
		public event Action<IRRMediation, int> rewardReceivedEvent;


		void Start()
		{
			// Every AdDuplex bridge callback for the three ad kinds is routed to a handler below.
			global::RRAdDuplex.AdDuplexBridge.bannerAdClicked += AdDuplexBridge_bannerAdClicked;
			global::RRAdDuplex.AdDuplexBridge.bannerAdClosedEvent += AdDuplexBridge_bannerAdClosedEvent;
			global::RRAdDuplex.AdDuplexBridge.bannerAdFailedEvent += AdDuplexBridge_bannerAdFailedEvent;
			global::RRAdDuplex.AdDuplexBridge.bannerAdLoadedEvent += AdDuplexBridge_bannerAdLoadedEvent;
			global::RRAdDuplex.AdDuplexBridge.mediumAdClicked += AdDuplexBridge_mediumAdClicked;
			global::RRAdDuplex.AdDuplexBridge.mediumAdClosedEvent += AdDuplexBridge_mediumAdClosedEvent;
			global::RRAdDuplex.AdDuplexBridge.mediumAdFailedEvent += AdDuplexBridge_mediumAdFailedEvent;
			global::RRAdDuplex.AdDuplexBridge.mediumAdLoadedEvent += AdDuplexBridge_mediumAdLoadedEvent;
			global::RRAdDuplex.AdDuplexBridge.interstitialAdClicked += AdDuplexBridge_interstitialAdClicked;
			global::RRAdDuplex.AdDuplexBridge.interstitialAdClosedEvent += AdDuplexBridge_interstitialAdClosedEvent;
			global::RRAdDuplex.AdDuplexBridge.interstitialAdFailedEvent += AdDuplexBridge_interstitialAdFailedEvent;
			global::RRAdDuplex.AdDuplexBridge.interstitialAdLoadedEvent += AdDuplexBridge_interstitialAdLoadedEvent;

			// Both controller signals route here, so hiding either close control also tears down
			// the medium and interstitial ads.
			RRMediationController.HideCloseXAML += OnCloseAdNatively;
			RRMediationController.HideCloseXAMLInterstitial += OnCloseAdNatively;
		}

		private void OnCloseAdNatively(bool aHide)
		{
			if (aHide)
			{
				global::RRAdDuplex.AdDuplexBridge.RemoveMediumAd();
				global::RRAdDuplex.AdDuplexBridge.RemoveInterstitialAd();

				// Resetting both ids ends any fallback chain and makes IsActive report false for
				// every type.
				currentID = ePlacementId.None;
				fallbackID = ePlacementId.None;
			}
		}

		private string m_name = string.Empty;
		private string m_appKey = string.Empty;
		private string m_appID = string.Empty;
		private string m_appIDInterstitial = string.Empty;
		
		public string Name()
		{
			return m_name;
		}

		public void Initialize(string aName, Hashtable aData)
		{
			m_name = aName;
			// Entries are read with as, so a missing or wrongly typed key leaves the field null
			// rather than throwing.
			m_appKey = aData["appKey"] as string;
			m_appID = aData["appID"] as string;
			m_appIDInterstitial = aData["appIDInterstitial"] as string;
			adDefinitions = aData["adDefinitions"] as Dictionary<ePlacementId, AdDuplexDefinition>;
		}
		
		public bool IsActive(AdType aType)
		{
			// Answers from currentID alone, so at most one ad type is active at a time; for
			// example, currentID 250x250 makes MediumBanner true and Banner false.
			switch (aType)
			{
			case AdType.Banner: 
				if (currentID == ePlacementId.AdSize_Tablet_728x90 
					|| currentID == ePlacementId.AdSize_500x130 
					|| currentID == ePlacementId.AdSize_292x60 
					|| currentID == ePlacementId.AdSize_WP)
				{ 
					return true;
				} 
				break;
			case AdType.Interstitial: 
				if (currentID == ePlacementId.AdSize_AdDuplexInterstitial)
				{ 
					return true;
				} 
				break;
			case AdType.MediumBanner: 
				if (currentID == ePlacementId.AdSize_300x250
					|| currentID == ePlacementId.AdSize_250x250
					|| currentID == ePlacementId.AdSize_160x600)
				{ 
					return true;
				} 
				break;
			case AdType.Video: 
				return false;
			default: 
				return false;
			}
			return false;
		}

		public bool Enabled
		{get;set;}
		
		public void ShowBannerAd(bool aSkipLBBanner = false)
		{
			// With no fallback pending, aSkipLBBanner picks 500x130 instead of the 728x90
			// leaderboard, and a pending fallbackID wins over both. The ad is created with m_appID
			// and the placement's size, then shown.
			if (fallbackID == ePlacementId.None) 
			{
				if (aSkipLBBanner){
					currentID = ePlacementId.AdSize_500x130;
				}
				else
				{
					currentID = ePlacementId.AdSize_Tablet_728x90;
				}
			} 
			else
			{
				currentID = fallbackID;
			}
			
			global::RRAdDuplex.AdDuplexBridge.CreateBannerAd(m_appID, adDefinitions[currentID].Width, adDefinitions[currentID].Height, false);	
			global::RRAdDuplex.AdDuplexBridge.ShowBannerAd();			
		}
		
		public void ShowMediumAd()
		{
			// Defaults to 300x250; during a failure chain fallbackID supplies the smaller size.
			if (fallbackID == ePlacementId.None)
			{				
				currentID = ePlacementId.AdSize_300x250;
			} 
			else
			{
				currentID = fallbackID;
			}
			
			global::RRAdDuplex.AdDuplexBridge.CreateMediumAd(m_appID, adDefinitions[currentID].Width, adDefinitions[currentID].Height, false);	
			global::RRAdDuplex.AdDuplexBridge.ShowMediumAd();			
		}
		
		public void CloseBannerAd()
		{
			global::RRAdDuplex.AdDuplexBridge.RemoveBannerAd();
			
			if (bannerAdClosed != null)
			{
				bannerAdClosed(this);
			}
		}
		
		public void CloseMediumAd()
		{
			// Raising HideCloseXAML(true) runs OnCloseAdNatively when this object has subscribed,
			// which also clears currentID and fallbackID.
			if (RRMediationController.HideCloseXAML != null)
			{
				RRMediationController.HideCloseXAML(true);
			}

			global::RRAdDuplex.AdDuplexBridge.RemoveMediumAd();
		}
		
		public bool HasBannerAdSupport()
		{
			return true;
		}
		
		/// <summary>
		/// The full-screen, video and offer members below do nothing or return fixed values, and
		/// their support checks report false.
		/// </summary>
		public void RequestFullScreenAd()
		{}
		
		public bool DisplayFullScreenAd()
		{
			return false;
		}
		
		public void CloseFullScreenAd()
		{}
		
		public bool HasInterstitialLoaded()
		{
			return true;
		}
		
		public bool HasInterstitialSupport()
		{
			return false;
		}

		public bool IsShowingInterstitialOrVideo()
		{
			return false;
		}
		
		public void RequestVideoAd()
		{}
		
		public bool DisplayVideoAd()
		{
			return false;
		}
		
		public bool HasVideoAdLoaded()
		{
			return false;
		}
		
		public bool HasVideoAdSupport()
		{
			return false;
		}
		
		public void RequestOffer()
		{}
		
		public bool PresentOffer()
		{
			return false;
		}
		
		public bool HasOfferLoaded()
		{
			return false;
		}
		
		public bool HasOfferSupport()
		{
			return false;
		}

		
		private void AdDuplexBridge_interstitialAdLoadedEvent(string aID)
		{
			Debug.Log("AdDuplex interstital ad " + aID + " loaded.");
			if (interstitialAdLoadedEvent != null)
			{
				interstitialAdLoadedEvent(this);
			}
		}
		

		private void AdDuplexBridge_interstitialAdFailedEvent(string aID, string aError)
		{
			Debug.Log("AdDuplex interstital ad " + aID + " failed with message: " + aError);
			// Interstitial failure only logs, clears the loaded flag and raises the failed event;
			// no retry is made.
			m_isInterstitialLoaded = false;
			
			CloseFullScreenAd();
			
			if (interstitialAdFailedEvent != null)
			{
				interstitialAdFailedEvent(this);
			}
		}
		
		private void AdDuplexBridge_interstitialAdClosedEvent(string aID)
		{
			Debug.Log("AdDuplex interstital ad " + aID + " closed.");
			
			// Listeners hear about the close before local state is cleared.
			if (interstitialAdClosedEvent != null)
			{
				interstitialAdClosedEvent(this);
			}
			
			CloseFullScreenAd();
			
			// Destroy current
			m_isInterstitialLoaded = false;
		}
		
		private void AdDuplexBridge_interstitialAdClicked(string aID)
		{
			Debug.Log("AdDuplex interstital ad " + aID + " clicked.");
		}
		

		private void AdDuplexBridge_mediumAdLoadedEvent(string aID)
		{
			// HideCloseXAML(false) is raised on load, the opposite value to the close path;
			// OnCloseAdNatively ignores false.
			if (RRMediationController.HideCloseXAML != null)
			{
				RRMediationController.HideCloseXAML(false);
			}

			Debug.Log("AdDuplex medium ad " + aID + " loaded.");
			if (mediumAdLoadedEvent != null)
			{
				mediumAdLoadedEvent(this);
			}
		}
		
		private void AdDuplexBridge_mediumAdFailedEvent(string aID, string aError)
		{
			Debug.Log("AdDuplex medium ad " + aID + " failed with message: " + aError);
			
			// The id is saved first because CloseMediumAd can reset currentID to None through
			// OnCloseAdNatively, which would lose the size that failed.
			ePlacementId failedID = currentID;

			// Destroy banner
			CloseMediumAd();

			// Example: if 300x250 fails, 250x250 is shown; if that fails, 160x600 is shown; if
			// that fails too, the chain ends below. Any other failed id, such as None, does
			// nothing further.
			if (failedID == ePlacementId.AdSize_300x250)
			{
				// Show next smaller medium ad as fallback
				fallbackID = ePlacementId.AdSize_250x250;
				ShowMediumAd();
			}
			else if (failedID == ePlacementId.AdSize_250x250)
			{
				// Show next smaller medium ad as fallback
				fallbackID = ePlacementId.AdSize_160x600;
				ShowMediumAd();
			}
			else if (failedID == ePlacementId.AdSize_160x600)
			{
				// No more fallback ad unit left, close and inform
				currentID = ePlacementId.None;
				// With both ids cleared, the next ShowMediumAd starts again at 300x250.
				fallbackID = ePlacementId.None;
				
				if (mediumAdFailedEvent != null)
				{
					mediumAdFailedEvent(this);
				}
			}
		}
		
		private void AdDuplexBridge_mediumAdClosedEvent(string aID)
		{
			Debug.Log("AdDuplex medium ad " + aID + " closed.");
		}
		
		private void AdDuplexBridge_mediumAdClicked(string aID)
		{
			Debug.Log("AdDuplex medium ad " + aID + " clicked.");
		}


		private void AdDuplexBridge_bannerAdLoadedEvent(string aID)
		{
			Debug.Log("AdDuplex banner ad " + aID + " loaded.");
			if (bannerAdLoadedEvent != null)
			{
				bannerAdLoadedEvent(this);
			}
		}
		
		private void AdDuplexBridge_bannerAdFailedEvent(string aID, string aError)
		{
			Debug.Log("AdDuplex banner ad " + aID + " failed with message: " + aError);
			
			// Destroy banner
			CloseBannerAd();
			
			// CloseBannerAd above has already raised bannerAdClosed, so listeners see the close
			// before the failure; banners get no size fallback.
			if (bannerAdFailedEvent != null)
			{
				bannerAdFailedEvent(this);
			}
		}
		
		private void AdDuplexBridge_bannerAdClosedEvent(string aID)
		{
			Debug.Log("AdDuplex banner ad " + aID + " closed.");
		}
		
		private void AdDuplexBridge_bannerAdClicked(string aID)
		{
			Debug.Log("AdDuplex banner ad " + aID + " clicked.");
		}
		#endregion
	}
}
