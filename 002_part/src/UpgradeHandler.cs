/*
 * Drives an upgrade screen that offers a one-time product purchase, a link to a points shop and a
 * way out. Start wires the screen's buttons to handler methods by name and shows or hides them
 * depending on whether CONST.NEXT_LEVEL is the main menu. It also fills the profile labels, builds
 * a controller navigation graph over the four buttons and requests ads. A purchase goes through a
 * confirm popup, then locks input behind an activity view until a store callback or a timeout
 * calls CleanUpShop. OnEnableImpl and OnDisableImpl subscribe and unsubscribe the same eleven
 * input, popup, purchase and ad handlers in matching pairs.
 */
using UnityEngine;
using System.Collections.Generic;

using RRMediation;
using DorbeBex;

public class UpgradeHandler : UIController
{
    private GameObject profileGO;
    private PlayerProfile currentProfile;
    private SpriteText expSubTextExt, expText;

    /// <summary>
    /// Starts true and is cleared in Start when the next level is the main menu; it then decides
    /// whether an interstitial is requested.
    /// </summary>
    private bool fromSessionEnd = true;
    /// <summary>
    /// Holds the focused navigation entry while a popup is open, so OnPopupDone can give focus back
    /// to the same button.
    /// </summary>
    private UIButtonNavigation m_lastNav;

    public UpgradeHandler()
    {

    }

    public override void Awake()
    {

        // Assigned before base.Awake runs, so the value is already in place for the base class's
        // own Awake.
        prefabName = "UPGRADE_";
        base.Awake();
    }

    public override void Start()
    {
        base.Start();

        GameObject childGO = null;
        UIButton uiButton = null;

        currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();

        profileGO = Utils.FindChildByName(prefabGO, "PROFILE_INFO");
        childGO = prefabGO.transform.Find("UPGRADE_INFO/LINES/3_LINE1").gameObject;
        // On TV the first line of the upgrade info is hidden.
        if (isTV)
        {
            childGO.SetActive(false);
        }

        //LEFT
        childGO = prefabGO.transform.Find("BUTTONS/BTN_BACK").gameObject;
        uiButton = childGO.GetComponent<UIButton>();
        uiButton.scriptWithMethodToInvoke = this;
        uiButton.methodToInvoke = "OnBack";
        // The back button stays visible only when the next level is the main menu, and the
        // continue button below is hidden in exactly that case. Both call OnBack, so exactly one
        // of the two leads out of the screen.
        if (CONST.NEXT_LEVEL != CONST.MAIN_MENU)
        {
            childGO.SetActive(false);
        }
        GameObject leftTopGO = childGO;
        //RIGHT
        childGO = prefabGO.transform.Find("BUTTONS/BTN_PURCHASE").gameObject;
        uiButton = childGO.GetComponent<UIButton>();
        uiButton.scriptWithMethodToInvoke = this;
        uiButton.methodToInvoke = "OnPurchase";
        GameObject rightGo = childGO;
        //IF FROM SESSION END
        childGO = prefabGO.transform.Find("BUTTONS/BTN_CONTINUE").gameObject;
        uiButton = childGO.GetComponent<UIButton>();
        uiButton.scriptWithMethodToInvoke = this;
        uiButton.methodToInvoke = "OnBack";
        uiButton.touchScaleFactor = CONST.BACK_CONTINUE_BUTTON_SCALE;
        if (CONST.NEXT_LEVEL == CONST.MAIN_MENU)
        {
            childGO.SetActive(false);
            fromSessionEnd = false;
        }
        GameObject leftGo = childGO;

        childGO = prefabGO.transform.Find("BUTTONS/BTN_BUY_PTS").gameObject;
        uiButton = childGO.GetComponent<UIButton>();
        uiButton.scriptWithMethodToInvoke = this;
        uiButton.methodToInvoke = "OnBuyPts";
        // The buy-points button gets a fixed doubled touch scale instead of the shared
        // back/continue constant.
        uiButton.touchScaleFactor = new Vector3(2f, 2f, 1f);
        GameObject rightTopGO = childGO;

        UISoundController.GetInstance().PlayUIMusic(false);

        //PROFILE CONFIG
        ConfigProfile();

        // The four arrays list each button's navigation neighbours, and the last argument is the
        // method name that OnItemSelect sends when OK is pressed. The continue and back buttons
        // both map to OnBack, matching their touch callbacks.
        AddNavButton(leftGo, new GameObject[] { rightTopGO }, null, new GameObject[] { rightGo }, null, "OnBack");
        AddNavButton(leftTopGO, null, new GameObject[] { rightTopGO }, new GameObject[] { rightGo }, null, "OnBack");
        AddNavButton(rightTopGO, new GameObject[] { leftTopGO }, new GameObject[] { leftGo }, new GameObject[] { rightGo }, null, "OnBuyPts");
        AddNavButton(rightGo, new GameObject[] { leftTopGO }, new GameObject[] { rightTopGO }, null, new GameObject[] { leftTopGO }, "OnPurchase");

        // Focus is placed on a starting button only when a controller is active; otherwise no
        // button is focused here.
        if (RRInput.AnyActiveController())
        {
            FindNextNav();
        }


        ShowAd();

        //Hide title
        if (DorbeBexs.GetInstance().MediationController.IsImplemented() && !isTV)
        {
            GameObject go = Utils.FindChildByName(prefabGO, "BLACK_TOP");
            go.SetActive(false);
            go = Utils.FindChildByName(prefabGO, "TITLE_TEXT");
            go.SetActive(false);
        }

        if (DorbeBexs.GetInstance().MediationController.IsImplemented() && fromSessionEnd)
        {
            // The interstitial is only requested here; it is shown later, when the ad-ready event
            // reaches HandleFullScreenAdReady.
            DorbeBexs.GetInstance().MediationController.RequestIronSourceInterstitial();
        }
		Debug.Log("fromSessionEnd: " + fromSessionEnd);
    }

    private void ShowAd()
    {
        if (DorbeBexs.GetInstance().MediationController.IsImplemented())
        {
            DorbeBexs.GetInstance().MediationController.ShowBannerAd();

            // When returning to level selection, the banner is still shown but the rich media
            // request is skipped.
            if (CONST.NEXT_LEVEL == CONST.LEVEL_SELECTION) return;

            DorbeBex.DorbeBexs.GetInstance().MediationController.RequestRichMedia(false);
        }
    }

    private void ConfigProfile()
    {
        GameObject go = null;
        SpriteText st = null;

        go = Utils.FindChildByName(profileGO, "NAME");
        st = go.GetComponent<SpriteText>();
        st.Text = string.Format(Language.Get("profile_name_text"), currentProfile.Name);

        go = Utils.FindChildByName(profileGO, "PTS");
        expText = go.GetComponent<SpriteText>();
        // "N0" formats with group separators and no decimals. For example, 12345 becomes "12,345"
        // under an English culture.
        expText.Text = string.Format(Language.Get("profile_exp_text"), currentProfile.ExpPoint.ToString("N0"));

        go = Utils.FindChildByName(profileGO, "EXP");
        expSubTextExt = go.GetComponent<SpriteText>();
        // The EXP label is hidden through SendMessage. ConfigProfile runs again after a reward, so
        // this label is hidden on each refresh.
        expSubTextExt.SendMessage("Hide", true);
    }

    private void OnBack()
    {
        PlaySoundById(UISound.BACK_SOUND);
        StartCoroutine(LoadLevelByName(CONST.NEXT_LEVEL));
    }

    private void OnPurchase()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        string purchasePrice = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(CONST.GetLiteToPaidId);
        // An empty formatted price skips the confirmation and buys at once. Otherwise the popup
        // shows the product name and price and calls OnPurchaseConfirm by name when accepted.
        if (purchasePrice == string.Empty)
        {
            OnPurchaseConfirm();
        }
        else
        {
            string purchaseText = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"), Language.Get("in_app_popop_upgrade_items_7"), purchasePrice);
            
            PopUpController.GetInstance().ShowSmallConfirmPopup(purchaseText, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");            
        }
    }

    private void OnPurchaseConfirm()
    {
        // The overlay is raised before the purchase request, so input is already locked while the
        // store flow runs.
        ShowBuyOverLay();
        DorbeBex.DorbeBexs.GetInstance().IAP.PurchaseProduct(CONST.GetLiteToPaidId, 1);
        
	}

    private void OnBuyPts()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        StartCoroutine(LoadLevelByName(CONST.SKATE_SHOP));
    }

    private void ShowBuyOverLay()
    {
        DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(true, 10.0f);
        UIManager.instance.LockInput();
        // This timed CleanUpShop is a fallback that unlocks input if no purchase callback arrives
        // within CONST.IAP_TIME_OUT.
        Invoke("CleanUpShop", CONST.IAP_TIME_OUT);
    }

    private void CleanUpShop()
    {
        // Cancelling the pending invoke means a callback that arrives first also removes the
        // timeout, so the timeout does not fire again later.
        CancelInvoke("CleanUpShop");
        UIManager.instance.UnlockInput();
        DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false, 0.0f);
    }

    void alertButtonClicked	(string text)
    {
    }

    /// <summary>
    /// Reacts only to the lite-to-paid product id; other ids are ignored. The info popup calls
    /// OnBack on dismissal, leaving the screen after a successful purchase.
    /// </summary>
    void purchaseSuccessful(string productIdentifier, string receipt, int quantity)
	{
		if(productIdentifier == CONST.GetLiteToPaidId)
		{
            CleanUpShop();
            PopUpController.GetInstance().ShowSmallInfoPopup(CONST.GetBundelPopUpText(productIdentifier), Language.Get(EN_LANG.PURCHASE_TITLE), this, "OnBack", false);
		}
	}

    void purchaseFailed(string error)
    {
        Debug.Log("purchase failed with error: " + error);
    }

    /// <summary>
    /// A cancellation unlocks input and removes the overlay straight away instead of waiting for
    /// the timeout.
    /// </summary>
    void purchaseCancelled(string error)
    {
        CleanUpShop();
        Debug.Log("purchase cancelled with error: " + error);
    }

    void productListReceived(List<StoreKitProduct> productList)
    {
    }


    protected override void OnEnableImpl()
    {
        RRInput.Instance.BindNavigateEvent(OnChangeNavigation);
        RRInput.Instance.BindOkEvent(OnItemSelect);
        RRInput.Instance.BindCancelEvent(OnControllerBack);
        RRInput.Instance.BindDeviceBackEvent(OnControllerBack);

        PopUpController.onPopupOpen += OnPopupOpen;
        PopUpController.onPopupDone += OnPopupDone;

        PluginController.purchaseItemDoneEvent += OnPurchaseDone;
        PluginController.purchaseItemCancelEvent += OnPurchaseCancel;
        PluginController.purchaseItemFailedEvent += OnPurchaseFailed;

        RRMediationController.INSTANCE.rewardReceivedEvent += HandleUserReward;
        RRMediationController.INSTANCE.fullscreenAdReadyEvent += HandleFullScreenAdReady;
    }
    protected override void OnDisableImpl()
    {
        PopUpController.onPopupOpen -= OnPopupOpen;
        PopUpController.onPopupDone -= OnPopupDone;

        RRInput.Instance.UnbindNavigateEvent(OnChangeNavigation);
        RRInput.Instance.UnbindOkEvent(OnItemSelect);
        RRInput.Instance.UnbindCancelEvent(OnControllerBack);
        RRInput.Instance.UnbindDeviceBackEvent(OnControllerBack);

        PluginController.purchaseItemDoneEvent -= OnPurchaseDone;
        PluginController.purchaseItemCancelEvent -= OnPurchaseCancel;
        PluginController.purchaseItemFailedEvent -= OnPurchaseFailed;

        RRMediationController.INSTANCE.rewardReceivedEvent -= HandleUserReward;
        RRMediationController.INSTANCE.fullscreenAdReadyEvent -= HandleFullScreenAdReady;
    }


    #region AMAZON
    /// <summary>
    /// Forwards to purchaseSuccessful with an empty receipt and a quantity of 1, so this event
    /// shares the same product check and success popup.
    /// </summary>
    private void OnPurchaseDone(string productId)
    {
        CleanUpShop();
        purchaseSuccessful(productId, string.Empty, 1);
    }

    private void OnPurchaseCancel()
    {
        CleanUpShop();
	}

    private void OnPurchaseFailed()
    {
        CleanUpShop();
	}
	#endregion

    private void OnPopupOpen()
    {
        // Focus is saved and then cleared, so controller highlights do not stay on the screen
        // behind the popup.
        m_lastNav = currentNav;
        ItemDeselect();
    }

    private void OnPopupDone()
    {
        if (RRInput.AnyActiveController())
        {
            //set last nav
            if (m_lastNav != null && m_lastNav.owner != null && m_lastNav.owner.activeInHierarchy)
            {
                SetNavBy(m_lastNav.owner);
            }
            else
            {
                FindNextNav();
            }
        }
    }

    private void OnControllerBack(ref eInputEvent evt)
    {
        // Acts only on an event that is not yet marked dirty, then marks it. A cancel and a
        // device-back on the same event therefore cannot trigger OnBack twice.
        if (!evt.isDirty)
        {
            evt.isDirty = true;
            OnBack();
        }
    }
    private void OnItemSelect(ref eInputEvent evt)
    {
        if (!evt.isDirty && CanUseCaurrentNav && CanBeActiveNav())
        {
            // Sends the callback name registered through AddNavButton to this object, so OK runs
            // the same method as tapping the focused button.
            SendMessage(currentNav.CallBack);
        }
    }

    private void OnChangeNavigation(RRInput.eInputNavigation direction, ref eInputEvent evt)
    {
        if (CanUseCaurrentNav && CanBeActiveNav())
        {
            // With no neighbour in that direction, focus and highlight stay unchanged. Otherwise
            // the highlight moves from the old button to the new one.
            UIButtonNavigation buttonNav = GetNavigationObject(currentNav.owner, direction);
            if (buttonNav != null)
            {
                SetUIControlState(currentNav.owner, false);
                currentNav = buttonNav;
                SetUIControlState(currentNav.owner, true);
            }
            else
            {
                Debug.Log("OnChangeNavigation -> " + direction.ToString() + " no Nav!");
            }
        }
    }

    protected void HandleFullScreenAdReady()
    {
        Debug.Log("IronSource interstitial placement");
        if (RRMediationController.INSTANCE != null)
        {
            RRMediationController.INSTANCE.ShowIronSourceInterstitial();
        }
    }

    protected void HandleUserReward(int reward)
    {
        Debug.Log("Received reward of " + PluginController.INSTANCE.EXPMultiplier(reward));
        // The raw reward passes through EXPMultiplier before it is added, and the same multiplied
        // amount is logged and shown in the popup. ConfigProfile then rewrites the points label
        // with the new total.
        currentProfile.ExpPoint += PluginController.INSTANCE.EXPMultiplier(reward);
        UISoundController.GetInstance().PlayUIMusic(false);

        ConfigProfile();

        PopUpController.GetInstance().ShowSmallInfoPopup(string.Format(Language.Get("popup_experience_points_text"), PluginController.INSTANCE.EXPMultiplier(reward).ToString("N0")), Language.Get("popup_sucessful_title"), this, null, false);
    }
    
}
