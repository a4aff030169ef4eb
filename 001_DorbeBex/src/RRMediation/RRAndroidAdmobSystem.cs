/*
 * Connects the Prime31 AdMob Android plugin to the IRRMediation interface, serving top-left
 * banners and interstitials while reporting video and offers as unsupported. Initialize stores the
 * ad unit ids and device size, and Start hooks the plugin's static callbacks, which are the only
 * way request results come back. A banner request sets m_isRequestPending and starts
 * PendingRequestTracker. The load or failure callback, or a 30 second timeout, clears that flag
 * through PendingRequestComplete. Failures step down to smaller sizes before a failed event is
 * raised. m_isActive records whether the caller still wants a banner, so a close made mid-request
 * takes effect when the request ends.
 */
namespace RRMediation
{
    using UnityEngine;
    using System.Collections;
    using System.Collections.Generic;
    using Prime31;

    public class RRAndroidAdmobSystem : MonoBehaviour, IRRMediation
    {
        /// <summary>
        /// Device size flags set by Initialize; they pick the first banner size and the fallback
        /// chain in ShowBannerAd.
        /// </summary>
        bool m_isLarge = false;
        bool m_isXLarge = false;
        /// <summary>
        /// True while a banner is wanted; IsActive reports it, and a request that ends with it
        /// false has its banner destroyed.
        /// </summary>
        bool m_isActive = false;
        bool m_isInterstitialActive = false;
        bool m_skipLBBanner = false;
        /// <summary>
        /// Set while a banner request awaits its callback; it blocks new banner requests and defers
        /// CloseBannerAd's destroy.
        /// </summary>
        bool m_isRequestPending = false;
        bool m_hasInitialized = false;
        bool m_isShowingInterstitial = false;
        bool m_isShowingVideo = false;

        string m_name = string.Empty;
        string m_bannerAdUnit = string.Empty;
        string m_interstitialAdUnit = string.Empty;

        /// <summary>
        /// Size of the banner in flight; smartBanner here means no size is chosen, so ShowBannerAd
        /// starts again from the largest size for the device.
        /// </summary>
        AdMobAndroidAd m_currentAd = AdMobAndroidAd.smartBanner;
        /// <summary>
        /// Next smaller size to try after a failure; smartBanner means no fallback remains.
        /// </summary>
        AdMobAndroidAd m_fallBackAd = AdMobAndroidAd.smartBanner;

        /// <summary>
        /// Passed to IsActive, which ignores its argument.
        /// </summary>
        protected AdType m_requestedType = AdType.None;

        public event System.Action<IRRMediation> bannerAdLoadedEvent;
		public event System.Action<IRRMediation> mediumAdLoadedEvent;
		public event System.Action<IRRMediation> interstitialAdLoadedEvent;
		public event System.Action<IRRMediation> interstitialAdClosedEvent;
        public event System.Action<IRRMediation> videoLoadedEvent;
        public event System.Action<IRRMediation> offerRequestAdLoadedEvent;
        public event System.Action<IRRMediation> offerRequestFinishedEvent;

        public event System.Action<IRRMediation> bannerAdFailedEvent;
        public event System.Action<IRRMediation> mediumAdFailedEvent;
		public event System.Action<IRRMediation> interstitialAdFailedEvent;
        public event System.Action<IRRMediation> videoFailedEvent;
        public event System.Action<IRRMediation> videoCancelledEvent;
        public event System.Action<IRRMediation> offerRequestAdFailedEvent;
        public event System.Action<IRRMediation> adSystemBlockedEvent;

        public event System.Action<IRRMediation> bannerAdClosed;
        public event System.Action<IRRMediation, int> rewardReceivedEvent;

        void Start()
        {
            // Keeps this object, and the plugin subscriptions below, alive across scene loads.
            DontDestroyOnLoad(this.gameObject);

            AdMobAndroidManager.failedToReceiveAdEvent += HandlefailedToReceiveAdEvent;
            AdMobAndroidManager.receivedAdEvent += HandlereceivedAdEvent;
            AdMobAndroidManager.interstitialDismissingScreenEvent += HandleinterstitialDismissingScreenEvent;
            AdMobAndroidManager.interstitialFailedToReceiveAdEvent += HandleinterstitialFailedToReceiveAdEvent;
            AdMobAndroidManager.interstitialReceivedAdEvent += HandleinterstitialReceivedAdEvent;
        }

        void HandleinterstitialReceivedAdEvent()
        {
            // Only reported while a request made by RequestFullScreenAd is outstanding.
            if (m_isInterstitialActive)
            {
                Debug.Log("HandleinterstitialReceivedAdEvent");

                if (interstitialAdLoadedEvent != null)
                {
                    interstitialAdLoadedEvent(this);
                }
            }
        }

        void HandleinterstitialFailedToReceiveAdEvent(string error)
        {
            if (m_isInterstitialActive)
            {
                Debug.Log("HandleinterstitialReceivedAdEvent: " + error);

                if (interstitialAdFailedEvent != null)
                {
                    interstitialAdFailedEvent(this);
                }

                // Clearing the interstitial flag makes later interstitial callbacks be ignored
                // until a new request sets it again.
                m_isInterstitialActive = false;
                m_isShowingInterstitial = false;
            }
        }

        void HandleinterstitialDismissingScreenEvent()
        {
            // Runs whether or not a request is tracked, so every dismissal raises the closed
            // event.
            m_isInterstitialActive = false;
            m_isShowingInterstitial = false;

            if (interstitialAdClosedEvent != null)
            {
                interstitialAdClosedEvent(this);
            }

            Debug.Log("HandleinterstitialDismissingScreenEvent");
        }

        void HandlereceivedAdEvent()
        {
            // Ends the pending state first. If CloseBannerAd ran while the request was in flight,
            // m_isActive is false, so this destroys the banner that just arrived and no loaded
            // event follows.
            PendingRequestComplete();

            if (IsActive(m_requestedType))
            {
                Debug.Log("HandlereceivedAdEvent");

                // The size that was requested decides which loaded event is raised.
                if (m_currentAd == AdMobAndroidAd.tablet300x250)
                {
                    if (mediumAdLoadedEvent != null)
                    {
                        mediumAdLoadedEvent(this);
                    }
                }
                else if (bannerAdLoadedEvent != null)
                {
                    bannerAdLoadedEvent(this);
                }

                // Resets to the "no request" state, so the next ShowBannerAd starts again from the
                // largest size instead of asking for this size again.
                m_currentAd = AdMobAndroidAd.smartBanner;
            }
        }

        void HandlefailedToReceiveAdEvent(string error)
        {
            // Clearing the pending flag first lets the retry below pass ShowBannerAd's pending
            // check instead of raising adSystemBlockedEvent.
            PendingRequestComplete();

            if (IsActive(m_requestedType))
            {
                Debug.Log("HandlefailedToReceiveAdEvent: " + error);

                // Example on an extra-large device: 728x90 fails with 468x60 as fallback, so
                // ShowBannerAd retries at 468x60 and clears the fallback. If that also fails, the
                // else branch raises bannerAdFailedEvent. A large device steps from 468x60 to
                // 320x50, and a phone has no fallback and fails at once.
                if (m_fallBackAd != AdMobAndroidAd.smartBanner)
                {
                    ShowBannerAd(m_skipLBBanner);
                }
                else
                {
                    if (m_currentAd == AdMobAndroidAd.tablet300x250)
                    {
                        if (mediumAdFailedEvent != null)
                        {
                            mediumAdFailedEvent(this);
                        }
                    }
                    else if (bannerAdFailedEvent != null)
                    {
                        bannerAdFailedEvent(this);
                    }

                    m_currentAd = AdMobAndroidAd.smartBanner;
                }
            }
        }

        public string Name()
        {
            return m_name;
        }

        public void Initialize(string name, Hashtable data)
        {
            m_name = name;
            // A missing key or a non-string value gives null, which leaves the module
            // uninitialized.
            m_bannerAdUnit = data["banner_id"] as string;
            m_interstitialAdUnit = data["interstitial_id"] as string;

            // Both ids are required; m_hasInitialized is what HasBannerAdSupport and
            // HasInterstitialSupport report.
            if (!string.IsNullOrEmpty(m_bannerAdUnit) && !string.IsNullOrEmpty(m_interstitialAdUnit))
            {
                m_isLarge = RRAmazonAd.isLargeDevice();
                m_isXLarge = RRAmazonAd.isXLargeDevice();
                m_hasInitialized = true;
            }
        }

        public bool IsActive(AdType type)
        {
            // This flag tracks banner requests only; interstitials use their own flag.
            return m_isActive;
        }

        public void ShowBannerAd(bool skipLBBanner=false)
        {
            // Only one banner request at a time: a call during a pending request raises
            // adSystemBlockedEvent and changes nothing else.
            if (m_isRequestPending)
            {
                if (adSystemBlockedEvent != null)
                {
                    adSystemBlockedEvent(this);
                }
                
                return;
            }

            m_isActive = true;
            m_isRequestPending = true;
            m_skipLBBanner = skipLBBanner;

            // Each request starts its own timeout watcher.
            StartCoroutine(PendingRequestTracker());

            // No size is in flight, so start from the largest size for the device and record the
            // next smaller one.
            if (m_currentAd == AdMobAndroidAd.smartBanner)
            {
                if (m_isXLarge)
                {
                    m_currentAd = AdMobAndroidAd.tablet728x90;
                    m_fallBackAd = AdMobAndroidAd.tablet468x60;
                    AdMobAndroid.createBanner(m_bannerAdUnit, m_currentAd, AdMobAdPlacement.TopLeft);
                }
                else if (m_isLarge)
                {
                    m_currentAd = AdMobAndroidAd.tablet468x60;
                    m_fallBackAd = AdMobAndroidAd.phone320x50;
                    AdMobAndroid.createBanner(m_bannerAdUnit, m_currentAd, AdMobAdPlacement.TopLeft);
                }
                else
                {
                    m_currentAd = AdMobAndroidAd.phone320x50;
                    m_fallBackAd = AdMobAndroidAd.smartBanner;
                    AdMobAndroid.createBanner(m_bannerAdUnit, m_currentAd, AdMobAdPlacement.TopLeft);
                }
            }
            else if (m_fallBackAd != AdMobAndroidAd.smartBanner)
            {
                m_currentAd = m_fallBackAd;
                m_fallBackAd = AdMobAndroidAd.smartBanner;
                AdMobAndroid.createBanner(m_bannerAdUnit, m_currentAd, AdMobAdPlacement.TopLeft);
            }
            else
            {
                AdMobAndroid.createBanner(m_bannerAdUnit, m_currentAd, AdMobAdPlacement.TopLeft);
            }
        }

        public void ShowMediumAd()
        {
            m_isActive = false;
        }

        public void CloseMediumAd()
        {
        }

        public void CloseBannerAd()
        {
            m_isActive = false;

            // While a request is pending the banner is kept; PendingRequestComplete destroys it
            // when the callback or the timeout ends the request.
            if (!m_isRequestPending)
            {
                DestroyAd();
            }
        }

        public bool HasBannerAdSupport()
        {
            return m_hasInitialized;
        }

        public void RequestFullScreenAd()
        {
            // Arms the interstitial loaded and failed handlers for this request.
            m_isInterstitialActive = true;
            AdMobAndroid.requestInterstital(m_interstitialAdUnit);
        }

        public bool DisplayFullScreenAd()
        {
            // When nothing is loaded it returns false and leaves the state unchanged.
            if (AdMobAndroid.isInterstitalReady())
            {
                m_isShowingInterstitial = true;
                AdMobAndroid.displayInterstital();
                return true;
            }

            return false;
        }

        public void CloseFullScreenAd()
        {
            m_isInterstitialActive = false;
            m_isShowingInterstitial = false;
        }

        public bool HasInterstitialLoaded()
        {
            return AdMobAndroid.isInterstitalReady();
        }

        public bool HasInterstitialSupport()
        {
            return m_hasInitialized;
        }

        public bool IsShowingInterstitialOrVideo()
        {
            return (m_isShowingVideo || m_isShowingInterstitial);
        }

        public void RequestVideoAd()
        {
            m_isActive = false;
            m_isShowingInterstitial = false;
        }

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
        {
        }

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

        /// <summary>
        /// Ends the pending banner request. If the banner is no longer wanted, it is torn down,
        /// which also raises bannerAdClosed.
        /// </summary>
        public void PendingRequestComplete()
        {
            if (!IsActive(m_requestedType))
            {
                DestroyAd();
            }

            m_isRequestPending = false;
        }

        void DestroyAd()
        {
            m_isActive = false;
            m_isRequestPending = false;

            // Resetting the size makes the next ShowBannerAd start over from the largest size.
            m_currentAd = AdMobAndroidAd.smartBanner;
            AdMobAndroid.destroyBanner();

            if (bannerAdClosed != null)
            {
                bannerAdClosed(this);
            }
        }

        IEnumerator PendingRequestTracker()
        {
            // Polls once per second, so it ends up to a second after the flag clears. If the
            // request is still pending after 30 seconds, it ends the request itself, which lifts
            // ShowBannerAd's block.
            float startTime = Time.time;

            //call PendingRequestComplete if 30 seconds has passed and m_isRequestPending has not been reset yet
            while (Time.time - startTime < 30 && m_isRequestPending)
            {
                yield return new WaitForSeconds(1.0f);
            }

            if (m_isRequestPending)
            {
                PendingRequestComplete();
            }
        }

        protected bool IsTablet()
        {
            if (m_isLarge || m_isXLarge)
            {
                return true;
            }

            return false;
        }
    }
}
