/*
 * Contract that each ad network adapter fulfils: setup through Initialize with a name and a data
 * table, calls for each ad format, and the support checks the controller uses to pick the first
 * adapter for a format. Every event passes the adapter itself, so one shared handler knows its
 * source; rewardReceivedEvent also passes the amount.
 */
using System;
using System.Collections;

namespace RRMediation
{
	/// <summary>
	/// An ad network adapter as RRMediationController drives it.
	/// </summary>
	public interface IRRMediation
	{
		event Action<IRRMediation> interstitialAdLoadedEvent;
		event Action<IRRMediation> interstitialAdClosedEvent;
		event Action<IRRMediation> videoLoadedEvent;
		event Action<IRRMediation> videoFailedEvent;
		event Action<IRRMediation> videoCancelledEvent;
		event Action<IRRMediation> offerRequestAdFailedEvent;
		event Action<IRRMediation> offerRequestFinishedEvent;
		event Action<IRRMediation, int> rewardReceivedEvent;

		string Name();
		void Initialize(string aName, Hashtable aData);

		void ShowBannerAd(bool aSkipLBBanner = false);
		void ShowMediumAd();
		void CloseBannerAd();
		void CloseMediumAd();
		bool HasBannerAdSupport();

		void RequestFullScreenAd();
		/// <summary>
		/// The Display and Present calls answer whether the ad showed; on false the controller
		/// raises its failed event.
		/// </summary>
		bool DisplayFullScreenAd();
		void CloseFullScreenAd();
		bool HasInterstitialLoaded();
		bool HasInterstitialSupport();
		bool IsShowingInterstitialOrVideo();

		void RequestVideoAd();
		bool DisplayVideoAd();
		bool HasVideoAdLoaded();
		bool HasVideoAdSupport();

		void RequestOffer();
		bool PresentOffer();
		bool HasOfferSupport();
	}
}
