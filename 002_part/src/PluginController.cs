using System.Collections;
using System.Collections.Generic;
using UnityEngine;


#if UNITY_ANDROID
using Prime31;
#endif
using System;
using DorbeBex;
using RR_BuildInfo;
using RRMediation;
using RR_Definition;

public class PluginController : MonoBehaviour
{
    public enum eGameNetworkLoginState
    {
        none = 0,
        userLogin = 1,
        userLogout = 2,
    }

    public static PluginController INSTANCE = null;

    public static event Action                  restorationDoneEvent;
    public static event Action                  restorationFaildEvent;
    public static event Action<string>          purchaseItemDoneEvent;
    public static event Action                  purchaseItemFailedEvent;
    public static event Action                  purchaseItemCancelEvent;

    public static eGameNetworkLoginState GameNetworkLoginState
    {
        get { return (eGameNetworkLoginState)PlayerPrefs.GetInt("GameNetworkLoginState", (int)eGameNetworkLoginState.none); }
        set { PlayerPrefs.SetInt("GameNetworkLoginState", (int)value); }
    }

    bool hasInitialized = false;

    const float PRODUCT_LIST_REQUEST_DELTA = 5f;
    const int PRODUCT_LIST_REQUEST_MAX_COUNT = 10;
    float m_lastProductListRequestTime = 0;
    int m_productListRequestCount = 0;

    #region BASE

    private void Awake()
    {
        INSTANCE = this;
    }
    private void Start()
    {
        //Iap stuff
        RRIAP.OnProductPurchasedEvent += purchaseSuccessful;
        RRIAP.OnProductPurchasedFailEvent += purchaseFailedEvent;
        RRIAP.OnProductPurchasedCancelEvent += purchaseCancelledCallBack;

        //Player Auth & Score Report
        RRGameNetwork.OnLoggedInEvent += playerAuthenticated;
        RRGameNetwork.OnReportScoreSuccessful += reportScoreFinished;

        //Version check
        RRVersionCheck.ShowPopup += OnShowVersionCheckPopup;

        // Focus events
        RRInput.Instance.BindFocusEvent(OnFocusChange);

        //director's cut
        RRAdNetworkMediationManager.houseAdIAPSuccess += HandleHouseAdIAPSuccess;
    }
    void Update()
    {
        if (m_productListRequestCount < PRODUCT_LIST_REQUEST_MAX_COUNT && DorbeBexs.GetInstance().IAP.HasInitialized() && !DorbeBexs.GetInstance().IAP.HasProductList && Time.unscaledTime > m_lastProductListRequestTime + PRODUCT_LIST_REQUEST_DELTA)
        {
            Debug.LogWarning("Still no product list available! SendProductListRequest");
            m_productListRequestCount++;
            m_lastProductListRequestTime = Time.unscaledTime;
            DorbeBexs.GetInstance().IAP.SendProductListRequest();
        }
    }
    #endregion

    //Version Check
    public bool showVersionPopup;
    void OnShowVersionCheckPopup()
    {
        showVersionPopup = true;
    }

    #region FIRE UP
    public IEnumerator Initialize()
    {
        yield return 0;
        if (!hasInitialized)
        {
            Debug.Log("Initializing Plugins!");
            if (!RREtcetera.IsGoogleTV() && !RREtcetera.IsAmazonTV())
            {
                RRMediation.RRMediationController mediationController = DorbeBexs.GetInstance().MediationController;
                //MoPub
                mediationController.AddMediator(eMediator.MOPUB, PluginDatabase.Instance.MoPubDataHashtable);
                //Iron
                mediationController.AddMediator(eMediator.IRON_SOURCE, PluginDatabase.Instance.IronSourceDataHashtable);
                //Start
                mediationController.StartMediation(PluginDatabase.Instance.MediationURL);
            }

            if (CONST.APP_TYPE == AppType.full)
            {
                RRMediationController.IsFullVersion = true;
            }

            //Iap stuff
            m_lastProductListRequestTime = Time.unscaledTime;
            DorbeBexs.GetInstance().IAP.Initialize();

            //Recorder
            DorbeBexs.GetInstance().Recorder.SetLowQualityDevice(true);

            //Crash reporting
            if (!string.IsNullOrEmpty(PluginDatabase.Instance.UnityCrashPUID))
            {
                DorbeBexs.GetInstance().EnableUnityCrashReporting(PluginDatabase.Instance.UnityCrashPUID, RRBuildInfo.GetInfo().GameVersion, RRSystemInfo.deviceUniqueIdentifier);
            }

            //Twitter
            DorbeBexs.GetInstance().Twitter.Init(PluginDatabase.Instance.Twitter.ConsumerKey, PluginDatabase.Instance.Twitter.ConsumerSecret);

            //LeaderBoard Ids
            CONST.GC_IDs = new Dictionary<eTrackType, string>();
            CONST.GC_IDs.Add(eTrackType.army_base, "LEADERBOARD_ID_ARMY_BASE");
            CONST.GC_IDs.Add(eTrackType.campus, "LEADERBOARD_ID_CAMPUS");
            CONST.GC_IDs.Add(eTrackType.fun_fair_beach, "LEADERBOARD_ID_FUN_FAIR_BEACH");
            CONST.GC_IDs.Add(eTrackType.ghost_town, "LEADERBOARD_ID_GHOST_TOWN");
            CONST.GC_IDs.Add(eTrackType.log_ressort, "LEADERBOARD_ID_LOG_RESSORT");
            CONST.GC_IDs.Add(eTrackType.mall, "LEADERBOARD_ID_MALL");
            CONST.GC_IDs.Add(eTrackType.new_york, "LEADERBOARD_ID_NEW_YORK");
            CONST.GC_IDs.Add(eTrackType.train_station, "LEADERBOARD_ID_TRAIN_STATION");
            //Challenge
            CONST.GC_ACHIEVEMENTS.Add(eTrackType.army_base, new string[]
            {
                "ACHIEVEMENT_ID_ARMY_BASE_1","ACHIEVEMENT_ID_ARMY_BASE_2","ACHIEVEMENT_ID_ARMY_BASE_3","ACHIEVEMENT_ID_ARMY_BASE_4","ACHIEVEMENT_ID_ARMY_BASE_5"
            });
            CONST.GC_ACHIEVEMENTS.Add(eTrackType.campus, new string[]
            {
                "ACHIEVEMENT_ID_CAMPUS_1","ACHIEVEMENT_ID_CAMPUS_2","ACHIEVEMENT_ID_CAMPUS_3","ACHIEVEMENT_ID_CAMPUS_4","ACHIEVEMENT_ID_CAMPUS_5"
            });
            CONST.GC_ACHIEVEMENTS.Add(eTrackType.fun_fair_beach, new string[]
            {
                "ACHIEVEMENT_ID_FUN_FAIR_BEACH_1","ACHIEVEMENT_ID_FUN_FAIR_BEACH_2","ACHIEVEMENT_ID_FUN_FAIR_BEACH_3","ACHIEVEMENT_ID_FUN_FAIR_BEACH_4","ACHIEVEMENT_ID_FUN_FAIR_BEACH_5"
            });
            CONST.GC_ACHIEVEMENTS.Add(eTrackType.ghost_town, new string[]
            {
                "ACHIEVEMENT_ID_GHOST_TOWN_1","ACHIEVEMENT_ID_GHOST_TOWN_2","ACHIEVEMENT_ID_GHOST_TOWN_3","ACHIEVEMENT_ID_GHOST_TOWN_4","ACHIEVEMENT_ID_GHOST_TOWN_5"
            });
            CONST.GC_ACHIEVEMENTS.Add(eTrackType.log_ressort, new string[]
            {
                "ACHIEVEMENT_ID_LOG_RESSORT_1","ACHIEVEMENT_ID_LOG_RESSORT_2","ACHIEVEMENT_ID_LOG_RESSORT_3","ACHIEVEMENT_ID_LOG_RESSORT_4","ACHIEVEMENT_ID_LOG_RESSORT_5"
            });
            CONST.GC_ACHIEVEMENTS.Add(eTrackType.mall, new string[]
            {
                "ACHIEVEMENT_ID_MALL_1","ACHIEVEMENT_ID_MALL_2","ACHIEVEMENT_ID_MALL_3","ACHIEVEMENT_ID_MALL_4","ACHIEVEMENT_ID_MALL_5"
            });
            CONST.GC_ACHIEVEMENTS.Add(eTrackType.new_york, new string[]
            {
                "ACHIEVEMENT_ID_NEW_YORK_1","ACHIEVEMENT_ID_NEW_YORK_2","ACHIEVEMENT_ID_NEW_YORK_3","ACHIEVEMENT_ID_NEW_YORK_4","ACHIEVEMENT_ID_NEW_YORK_5"
            });
            CONST.GC_ACHIEVEMENTS.Add(eTrackType.train_station, new string[]
            {
                "ACHIEVEMENT_ID_TRAIN_STATION_1","ACHIEVEMENT_ID_TRAIN_STATION_2","ACHIEVEMENT_ID_TRAIN_STATION_3","ACHIEVEMENT_ID_TRAIN_STATION_4","ACHIEVEMENT_ID_TRAIN_STATION_5"
            });


            //PopUp Rate app
            if (CONST.APP_RUN_COUNT == CONST.SHOW_POP_UP_AFTER && !RREtcetera.IsAmazonTV() && !RREtcetera.IsGoogleTV())
            {
#if UNITY_ANDROID
                EtceteraAndroid.askForReviewNow(CONST.REVIEW_TITLE, CONST.REVIEW_MSG, false);
#endif
            }
            hasInitialized = true;

            //notification
            ScheduleLocalNotification();
        }
    }
    public string GetGCID(int currentIndex)
    {

        //0-7  single player leaderboard
        //8    career leaderboard
        //9    longest combo leaderboard
        string _gcID = string.Empty;
        if (currentIndex < 8)
        {
            eTrackType aType = PLAYER_CONST.GetTrackUnlockOrder(currentIndex);
            _gcID = CONST.GC_IDs[aType];
        }
        else if (currentIndex == 8)
        {
            _gcID = "LEADERBOARD_ID_CAREER";
        }
        else
        {
            _gcID = "LEADERBOARD_ID_LONGEST_COMBO";
        }
        return _gcID;
    }
    #endregion

    #region GOOGLE
    void playerAuthenticated()
    {
    }
    void reportScoreFinished()
    {
    }
    #endregion

    #region INAPP
    void purchaseCancelledCallBack()
    {
        if (purchaseItemCancelEvent != null)
        {
            purchaseItemCancelEvent();
        }
        UIManager.instance.ClearInputLock();
        DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false);
    }

    void HandleHouseAdIAPSuccess(string obj)
    {
        purchaseSuccessful(obj, 1, ePurchaseSuccessReason.NORMAL_PURCHASE);
    }

    public void purchaseSuccessful(string productId, int qty, ePurchaseSuccessReason aPurchaseSuccessReason)
    {
        PlayerProfile currPlayer = PlayerProfileManager.GetInstance().GetCurrentProfile ();
        int addExp = CONST.GetBundelRespectPoint(productId);
        bool showPopUp = (aPurchaseSuccessReason == ePurchaseSuccessReason.NORMAL_PURCHASE) ? true : false;

        //02/23/2017 iap buff exp
        if (productId.ToLower() == PluginDatabase.Instance.GetProductDefinition(IAPKeys.ProductKeys.exp_boost_x2).ProductKey)
        {
            PlayerPrefsExt.SetInt(CONST.KEY_IAP_DOUBLE_EXP, 1);
        }
        if (productId.ToLower() == PluginDatabase.Instance.GetProductDefinition(IAPKeys.ProductKeys.exp_boost_x4).ProductKey)
        {
            PlayerPrefsExt.SetInt(CONST.KEY_IAP_QUAD_EXP, 1);
        }

        //02/24/2017 iap Unlimited Exp
        if (productId.ToLower() == PluginDatabase.Instance.GetProductDefinition(IAPKeys.ProductKeys.exp_unlimited).ProductKey)
        {
            PlayerPrefsExt.SetInt(CONST.KEY_IAP_UNLIMITED_EXP, 1);
        }

        //02/27/2017 iap Unlock Locations(stages)
        if (productId.ToLower() == PluginDatabase.Instance.GetProductDefinition(IAPKeys.ProductKeys.unlock_locations).ProductKey)
        {
            PlayerPrefsExt.SetInt(CONST.KEY_IAP_UNLOCK_LOCATIONS, 1);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Level_Index1);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Level_Index2);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Level_Index3);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Level_Index4);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Level_Index5);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Level_Index6);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Level_Index7);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Level_Index8);
        }

        //02/27/2017 iap Unlock Boards
        if (productId.ToLower() == PluginDatabase.Instance.GetProductDefinition(IAPKeys.ProductKeys.unlock_boards).ProductKey)
        {
            PlayerPrefsExt.SetInt(CONST.KEY_IAP_UNLOCK_BOARDS, 1);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board1);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board2);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board3);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board4);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board5);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board6);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board7);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board8);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board9);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board10);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board11);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board12);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board13);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board14);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board15);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board16);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board17);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board18);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board19);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board20);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board21);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board22);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board23);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board24);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board25);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board26);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board27);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board28);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board29);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Board30);
        }

        //02/27/2017 iap Unlock Skaters
        if (productId.ToLower() == PluginDatabase.Instance.GetProductDefinition(IAPKeys.ProductKeys.unlock_skaters).ProductKey)
        {
            PlayerPrefsExt.SetInt(CONST.KEY_IAP_UNLOCK_SKATERS, 1);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Player_Index1);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Player_Index2);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Player_Index3);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Player_Index4);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Player_Index5);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Player_Index6);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Player_Index7);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Player_Index8);
            UnlockController.GetInstance().UnlockItem(currPlayer.ProfileIndex, UnlockKey.Player_Index9);
        }

        currPlayer.ExpPoint += addExp;

        if (purchaseItemDoneEvent != null)
        {
            purchaseItemDoneEvent(productId);
        }

        if (showPopUp)
        {
            PopUpController.GetInstance().ShowSmallInfoPopup(CONST.GetBundelPopUpText(productId), Language.Get(EN_LANG.PURCHASE_TITLE));
        }
        PlayerPrefsExt.Save();
        Debug.Log("At profile: " + currPlayer.Name + " purchased product: " + productId + " adding " + CONST.GetBundelRespectPoint(productId));
    }

    /// <summary>
    /// Computes the amount of exp received based on the combination of boost exp effects
    /// </summary>
    /// <returns>Amount of EXP to be received.</returns>
    /// <param name="aEXPAmount">Amount of EXP that would be obtained without the boost.</param>
    public int EXPMultiplier(int aEXPAmount)
    {
        bool isDoubleEXP = (PlayerPrefsExt.GetInt(CONST.KEY_IAP_DOUBLE_EXP, 0) == 1) ? true : false;
        bool isQuadEXP = (PlayerPrefsExt.GetInt(CONST.KEY_IAP_QUAD_EXP, 0) == 1) ? true : false;
        if (isQuadEXP)
        {
            return aEXPAmount * 4;
        }
        else if (isDoubleEXP)
        {
            return aEXPAmount * 2;
        }
        return aEXPAmount;
    }
    void purchaseFailedEvent()
    {
        PopUpController.GetInstance().ShowLargeInfoPopup(Language.Get(EN_LANG.IN_APP_ERROR), Language.Get(EN_LANG.WARNING_TEXT), this);
        if (purchaseItemFailedEvent != null)
        {
            purchaseItemFailedEvent();
        }
    }
    #endregion

    #region RR_PLUGIN

    #region INIT EVENTS
    void OnFocusChange(bool focus)
    {
        Debug.Log("OnFocusChange");
        if (focus) { AdjustTimeScale(1); }
        else { AdjustTimeScale(0); }
    }
    #endregion

    void AdjustTimeScale(float timeScale)
    {
        Time.timeScale = timeScale;
    }

    #endregion

    #region PAUSE - RESUME
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus) { ScheduleLocalNotification(); }
    }
    #endregion

    #region NOTIFICATION
    private void ScheduleLocalNotification()
    {

    }
    #endregion

}
