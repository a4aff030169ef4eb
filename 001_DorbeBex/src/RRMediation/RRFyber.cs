using System;
using UnityEngine;
using FyberPlugin;


// << Download the plugin - https://www.fyber.com/publisher/unity-sdk/ << Don't forget to import Fyber package to project >>

namespace RRMediation
{
/// <summary>
/// Adapts the Fyber SDK to IRRMediation. It supports only rewarded video and the offer wall, so
/// banner, medium and interstitial calls do nothing or return false.
/// </summary>
public class RRFyber : MonoBehaviour, IRRMediation
{

	///////////////////////////////////////////FIELDS///////////////////////////////////////////	
	string m_name = string.Empty;
	string m_appId = string.Empty;
	string m_securityToken = string.Empty;
	string m_credentialsToken = string.Empty;

	bool m_isActive = false;
	bool m_hasAnyNativeError = false;
	bool m_isVideoAdAavailable = false;
	bool m_isInterstitialAvaliable = false;

	Ad ofwAd = null;
	Ad rewardedVideoAd = null;
	///////////////////////////////////////////FIELDS///////////////////////////////////////////
	void Awake()
	{
	}

	void Start()
	{
		// Keeps this object, and the static FyberCallback handlers subscribed below, alive across
		// scene loads. Without it a scene change would destroy the object while the handlers stay
		// subscribed.
		DontDestroyOnLoad(this.gameObject);

		// This reads m_appId and m_securityToken, so Initialize must run before Unity calls Start.
		// Otherwise the SDK starts with empty credentials.
		Settings settings = Fyber.With(m_appId)
			.WithSecurityToken(m_securityToken)
				.Start();

		//Callbacks are events raised from lower plugin, so that we can handle them here
		FyberCallback.NativeError 					+= OnNativeExceptionReceivedFromSDK;
		FyberCallback.AdAvailable 					+= OnAdAvailable;
		FyberCallback.AdNotAvailable 				+= OnAdNotAvailable;
		FyberCallback.RequestFail					+= OnRequestFail;
		FyberCallback.AdStarted						+= OnAdStarted;
		FyberCallback.AdFinished					+= OnAdFinished;
		FyberCallback.VirtualCurrencySuccess 		+= OnCurrencyResponse;
		FyberCallback.VirtualCurrencyError 			+= OnCurrencyErrorResponse;
	}

	public void OnNativeExceptionReceivedFromSDK(string message)
    {
        m_hasAnyNativeError = true;
        Debug.Log("Something went wrong at native side : " + message);
    }

	/**
	 * If an ad is available, it will be saved and can be started by the user.
	 * The AdFormat that is available is sent and should be read.
	 **/
	void OnAdAvailable(Ad ad)
	{
		Debug.Log("OnAdAvailable format: " + ad.AdFormat);
		switch (ad.AdFormat)
		{
          // The stored Ad is what PresentOffer or DisplayVideoAd later starts. Each load event
          // fires only after the reference is stored, so listeners that check HasOfferLoaded or
          // HasVideoAdLoaded see true.
          case AdFormat.OFFER_WALL:
            ofwAd = ad;
            if (offerRequestAdLoadedEvent != null) offerRequestAdLoadedEvent(this);
            break;

          case AdFormat.VIDEO:
            rewardedVideoAd = ad;
            if (videoLoadedEvent != null) videoLoadedEvent(this);
            break;
		}
	}
	
	/**
	 * If an ad is not available, this method will be called.
	 * The AdFormat that is not available is sent and should be read.
	 **/
	void OnAdNotAvailable(AdFormat adFormat)
	{
		Debug.Log("OnAdNotAvailable format: " + adFormat);
		switch (adFormat)
		{

          // A missing offer wall clears the stored ad and is reported, like a missing video.
          case AdFormat.OFFER_WALL:
            ofwAd = null;
            if (offerRequestAdFailedEvent != null) offerRequestAdFailedEvent(this);
            break;

          case AdFormat.VIDEO:
            rewardedVideoAd = null;
            if (videoFailedEvent != null) videoFailedEvent(this);
			break;

		}
	}

	/**
	 * When an ad is started, this method will be called.
	 **/
	void OnAdStarted(Ad ad)
	{
		Debug.Log("OnAdStarted format: " + ad.AdFormat);

		switch (ad.AdFormat)
		{

            // Clearing the reference once playback starts makes HasVideoAdLoaded return false
            // while the video runs. A new RequestVideoAd is then needed before the next display.
            case AdFormat.VIDEO:
              rewardedVideoAd = null;
              break;

		}
	}

	/**
	 * This function is called when the ad is closed.
	 * Returns the result of the given ad, it can either be ERROR, FINISHED or ABORTED.
	 **/
	void OnAdFinished(AdResult result)
	{
		Debug.Log("Format : " + result.AdFormat + " result: " + result.Status + " and message: " + result.Message);

		switch (result.AdFormat)
		{

            case AdFormat.VIDEO:
            break;

          case AdFormat.OFFER_WALL:
            if (offerRequestFinishedEvent != null) offerRequestFinishedEvent(this);
            break;      

		}

		//Request the delta() of coins from the API
		VirtualCurrencyRequester.Create().Request();
	}

	public void OnCurrencyResponse(VirtualCurrencyResponse response)
	{
		Debug.Log("Delta of coins: " + response.DeltaOfCoins.ToString() +
		                ". Transaction ID: " + response.LatestTransactionId +
		                ".\nCurreny ID: " + response.CurrencyId +
		                ". Currency Name: " + response.CurrencyName);

		// Only a positive delta reaches the game, so zero or negative deltas are logged and
		// dropped. The cast to int truncates any fraction, e.g. 2.7 coins becomes 2.
		if (response.DeltaOfCoins > 0 && rewardReceivedEvent != null)
		{
			rewardReceivedEvent(this, (int)response.DeltaOfCoins);
		}
	}
	
	public void OnCurrencyErrorResponse(VirtualCurrencyErrorResponse vcsError)
	{
		Debug.Log(string.Format("Delta of coins request failed.\nError Type: {0}\nError Code: {1}\nError Message: {2}", vcsError.Type, vcsError.Code, vcsError.Message));
	}

	void OnRequestFail(RequestError error)
	{
		Debug.Log("OnRequestError: " + error.Description);

		// Every request failure is reported as a video failure, whatever format was requested,
		// because the error carries no format.
		if (videoFailedEvent != null) videoFailedEvent(this);
	}

	//////////////////////////////////////////INTERFACE METHODS/////////////////////////////////////////////
    #region IRRMEDIATION

    public event Action<IRRMediation> bannerAdLoadedEvent;
    public event Action<IRRMediation> mediumAdLoadedEvent;
    public event Action<IRRMediation> interstitialAdLoadedEvent;
    public event Action<IRRMediation> interstitialAdClosedEvent;
    public event Action<IRRMediation> videoLoadedEvent;
    public event Action<IRRMediation> offerRequestAdLoadedEvent;
    public event Action<IRRMediation> offerRequestFinishedEvent;


    public event Action<IRRMediation> bannerAdFailedEvent;
    public event Action<IRRMediation> mediumAdFailedEvent;
    public event Action<IRRMediation> interstitialAdFailedEvent;
    public event Action<IRRMediation> videoFailedEvent;
    public event Action<IRRMediation> videoCancelledEvent;
    public event Action<IRRMediation> offerRequestAdFailedEvent;
    public event Action<IRRMediation> adSystemBlockedEvent;
    public event Action<IRRMediation> bannerAdClosed;

    public event Action<IRRMediation, int> rewardReceivedEvent;

    public string Name()
	{
		return m_name;
	}

	public void Initialize(string name, System.Collections.Hashtable data)
	{
		m_name = name;
		// The "as" casts yield null when a key is missing or holds a non-string value. Nothing is
		// checked here, so an absent or wrong-typed "app_id" only surfaces when Start hands it to
		// the SDK.
		m_appId = data["app_id"] as string;
		m_securityToken = data["token"] as string;

		Debug.Log("<color=green>Fyber Module Initialized!</color>");
	}

	/// <summary>
	/// The ad type is ignored. The flag is only ever set to false in this class, by the banner and
	/// medium calls.
	/// </summary>
	public bool IsActive(AdType type)
	{
		return m_isActive;
	}

	/******************************************************* BANNER *******************************************************/
	
	public void ShowBannerAd(bool skipLBBanner = false)
	{
		// Fyber doesn't support banner ads	
		m_isActive = false;
	}

    public void ShowMediumAd()
    {
        // Fyber doesn't support medium ads
        m_isActive = false;
    }

    public void CloseMediumAd()
    {
        // Fyber doesn't support medium ads
    }

    public void CloseBannerAd()
	{
		m_isActive = false;
	}

	public bool HasBannerAdSupport()
	{
		return false;  // Fyber SDK doesn't support banner ads
	}

    /******************************************************* INTERSTITIAL *******************************************************/

	public void RequestFullScreenAd()
	{
		Debug.Log("Interstitial not Implemented! "  + GetType().Name);
	}

    public bool DisplayFullScreenAd()
    {
        Debug.Log("Interstitial not Implemented! " + GetType().Name);

        return false;
	}

	public void CloseFullScreenAd()
	{
		m_isInterstitialAvaliable = false;
	}

	public bool	HasInterstitialLoaded()
	{
		return false;
	}

	public bool	HasInterstitialSupport()
	{
		return false;
	}

    public bool IsShowingInterstitialOrVideo()
    {
        return false;
    }

    /******************************************************* VIDEOS *******************************************************/

    public void RequestVideoAd()
    {
        // The SDK's own completion notice is switched off. The reward reaches the game only
        // through the currency query in OnAdFinished.
        RewardedVideoRequester.Create().NotifyUserOnCompletion(false).Request();
    }

    public bool DisplayVideoAd()
	{
		bool isStarted = rewardedVideoAd != null;
		if (rewardedVideoAd != null)
			rewardedVideoAd.Start();		

		// NOTE: Fyber uses reference to current video. Should be set to null after started.
		rewardedVideoAd = null;

		return isStarted;
	}

	public bool HasVideoAdLoaded()
	{
		return rewardedVideoAd != null;
	}

	public bool HasVideoAdSupport()
	{
		return true;  // Fyber support video ads
	}

	/******************************************************* OFFER WALL *******************************************************/

	public void RequestOffer()
	{
		// Each request replaces the offer wall ad that OnAdAvailable stores. An ad already held is
		// not reused.
		OfferWallRequester.Create()
			.CloseOnRedirect(true)
			.Request();
	}

	public bool	PresentOffer()
	{
		bool isStarted = ofwAd != null;
		if (ofwAd != null)
			ofwAd.Start();

		// NOTE: Fyber uses reference to current ad. Should be set to null after started.
		ofwAd = null;

        return isStarted;
	}

	public bool	HasOfferLoaded()
	{
		return ofwAd != null;
	}

	public bool	HasOfferSupport()
	{
		return true;
	}

    #endregion
}
}
