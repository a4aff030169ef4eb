/*
 * Implements IRRMediation on the Prime31 AdMob Android plugin, taking banner and interstitial unit
 * ids from a single five-entry list. Start hooks the plugin's static callbacks, and ShowBannerAd
 * issues one banner request at a time, guarded by m_isRequestPending and a 30 second watcher.
 * Failed banners step down to a smaller size before a failed event is raised. m_isActive holds
 * whether a banner is still wanted, and PendingRequestComplete tears the banner down when a
 * request ends after that interest is gone. Video and offers report no support, and no showing
 * state is kept.
 */
namespace RRMediation
{
    using UnityEngine;
    using System.Collections;
    using System.Collections.Generic;
    using Prime31;

    public class RRAndroidTestModule : MonoBehaviour, IRRMediation
    {
        /// <summary>
        /// Device size flags from Initialize; they choose the first size, the id entry and the
        /// fallback chain.
        /// </summary>
        bool m_isLarge = false;
        bool m_isXLarge = false;
        /// <summary>
        /// Whether a banner is still wanted; a request ending while this is false destroys its
        /// banner.
        /// </summary>
        bool m_isActive = false;
        bool m_isInterstitialActive = false;
        bool m_skipLBBanner = false;
        /// <summary>
        /// True from ShowBannerAd until a callback or the 30 second watcher ends the request.
        /// </summary>
        bool m_isRequestPending = false;
        bool m_hasInitialized = false;

        string m_name = string.Empty;
        /// <summary>
        /// Ad unit ids: entries 1 to 3 are banner ids for phone, large and extra-large sizes, and
        /// entry 4 is the interstitial id.
        /// </summary>
        ArrayList m_ids;

        /// <summary>
        /// smartBanner means no size is in flight; any other value is the size last requested.
        /// </summary>
        AdMobAndroidAd m_currentAd = AdMobAndroidAd.smartBanner;
        /// <summary>
        /// The size to retry with after a failure, or smartBanner when none is left.
        /// </summary>
        AdMobAndroidAd m_fallBackAd = AdMobAndroidAd.smartBanner;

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
            // Keeps this object and its plugin subscriptions alive across scene loads.
            DontDestroyOnLoad(this.gameObject);

            AdMobAndroidManager.failedToReceiveAdEvent += HandlefailedToReceiveAdEvent;
            AdMobAndroidManager.receivedAdEvent += HandlereceivedAdEvent;
            AdMobAndroidManager.interstitialDismissingScreenEvent += HandleinterstitialDismissingScreenEvent;
            AdMobAndroidManager.interstitialFailedToReceiveAdEvent += HandleinterstitialFailedToReceiveAdEvent;
            AdMobAndroidManager.interstitialReceivedAdEvent += HandleinterstitialReceivedAdEvent;
        }

        void HandleinterstitialReceivedAdEvent()
        {
            // Callbacks are ignored unless RequestFullScreenAd armed this flag.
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

                // A failure disarms the flag, so later interstitial callbacks are ignored until
                // the next request.
                m_isInterstitialActive = false;
            }
        }

        void HandleinterstitialDismissingScreenEvent()
        {
            // Dismissal always raises the closed event, whatever the flag was.
            m_isInterstitialActive = false;

            Debug.Log("HandleinterstitialDismissingScreenEvent");

            if (interstitialAdClosedEvent != null)
            {
                interstitialAdClosedEvent(this);
            }
        }

        void HandlereceivedAdEvent()
        {
            // Ends the pending state before the active check, so a banner closed mid-request is
            // destroyed here instead of reported as loaded.
            PendingRequestComplete();

            if (IsActive(m_requestedType))
            {
                Debug.Log("HandlereceivedAdEvent");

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

                // Back to no size in flight, so the next request starts from the largest size.
                m_currentAd = AdMobAndroidAd.smartBanner;
            }
        }

        void HandlefailedToReceiveAdEvent(string error)
        {
            // Clearing the pending flag first lets the retry below get past ShowBannerAd's block.
            PendingRequestComplete();

            if (IsActive(m_requestedType))
            {
                Debug.Log("HandlefailedToReceiveAdEvent: " + error);

                // Example on a large device: 468x60 with entry 2 fails, so the retry asks for
                // 320x50 and clears the fallback. A second failure finds no fallback and raises
                // bannerAdFailedEvent.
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
            m_ids = data["ids"] as ArrayList;

            // A missing or wrongly sized list leaves m_hasInitialized false, so both support
            // queries report false; later indexing relies on five entries.
            if (m_ids != null && m_ids.Count == 5)
            {
                m_isLarge = RRAdNetworkMediation.isLargeDevice();
                m_isXLarge = RRAdNetworkMediation.isXLargeDevice();
                m_hasInitialized = true;
            }
        }

        public bool IsActive(AdType type)
        {
            return m_isActive;
        }

        public void ShowBannerAd(bool skipLBBanner=false)
        {
            // A request already pending blocks this one and raises adSystemBlockedEvent.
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

            // Each request gets its own timeout watcher.
            StartCoroutine(PendingRequestTracker());

            if (m_currentAd == AdMobAndroidAd.smartBanner)
            {
                if (m_isXLarge)
                {
                    m_currentAd = AdMobAndroidAd.tablet728x90;
                    m_fallBackAd = AdMobAndroidAd.tablet468x60;
                    AdMobAndroid.createBanner(m_ids[3] as string, m_currentAd, AdMobAdPlacement.TopLeft);
                }
                else if (m_isLarge)
                {
                    m_currentAd = AdMobAndroidAd.tablet468x60;
                    m_fallBackAd = AdMobAndroidAd.phone320x50;
                    AdMobAndroid.createBanner(m_ids[2] as string, m_currentAd, AdMobAdPlacement.TopLeft);
                }
                else
                {
                    m_currentAd = AdMobAndroidAd.phone320x50;
                    m_fallBackAd = AdMobAndroidAd.smartBanner;
                    AdMobAndroid.createBanner(m_ids[1] as string, m_currentAd, AdMobAdPlacement.TopLeft);
                }
            }
            else if (m_fallBackAd != AdMobAndroidAd.smartBanner)
            {
                // The fallback request takes its id from entry 1, whatever size is asked for.
                m_currentAd = m_fallBackAd;
                m_fallBackAd = AdMobAndroidAd.smartBanner;
                AdMobAndroid.createBanner(m_ids[1] as string, m_currentAd, AdMobAdPlacement.TopLeft);
            }
            else
            {
                // Reached when a size is still set with no fallback, as after a timeout; the same
                // size is asked for again.
                AdMobAndroid.createBanner(m_ids[1] as string, m_currentAd, AdMobAdPlacement.TopLeft);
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

            // A pending request keeps the banner; PendingRequestComplete destroys it once the
            // request ends.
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
            m_isInterstitialActive = true;
            // Arms the interstitial handlers, then requests with the id at entry 4.
            AdMobAndroid.requestInterstital(m_ids[4] as string);
        }

        public bool DisplayFullScreenAd()
        {
            // Returns false without side effects when no interstitial is loaded.
            if (AdMobAndroid.isInterstitalReady())
            {
                AdMobAndroid.displayInterstital();
                return true;
            }

            return false;
        }

        public void CloseFullScreenAd()
        {
            m_isInterstitialActive = false;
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
            return false;
        }

        public void RequestVideoAd()
        {
            m_isActive = false;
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
        /// Clears the pending flag, and destroys the banner first if it is no longer wanted.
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

            // Resetting the size means the next request starts over from the largest size.
            m_currentAd = AdMobAndroidAd.smartBanner;
            AdMobAndroid.destroyBanner();

            if (bannerAdClosed != null)
            {
                bannerAdClosed(this);
            }
        }

        IEnumerator PendingRequestTracker()
        {
            // Checks once a second, so it exits up to a second after the flag clears. After 30
            // seconds still pending, it ends the request itself.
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
            return (m_isLarge || m_isXLarge);
        }
    }
}
