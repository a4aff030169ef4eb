/*
 * Runs the locker-room screen, where the player browses skaters, outfits, boards, trucks and
 * wheels, spends experience points to unlock them, and previews and then commits stat upgrades.
 * Start looks up the prefab's child objects, wires button callbacks and the controller navigation
 * graph, restores the saved state and selection from PlayerPrefsExt, and schedules the first panel
 * slide-in. Each tab change goes through SyncSlideOut, which tweens the current panels away, locks
 * input and schedules the matching SlideIn method by name; that method sets lockerState and calls
 * a Sync method to redraw the item, lock pad and common purchase panel. Stat upgrades build up in
 * upgradeAdon and the PLAYER_CONST pending totals until SaveUpgrade or CancelUpgrade runs. A trip
 * to the shop stores the current selection in PlayerPrefsExt and static fields so the next Start
 * can restore it.
 */
using UnityEngine;
using System;

/// <summary>
/// Relies on UIController for prefabName, prefabGO, the navigation helpers (AddNavButton, SetNavBy,
/// PushNavBy, PopNav, currentNav), the popup queue and LoadLevelByName. Many button and Invoke
/// callbacks below are bound by method-name strings, so renaming a method also means updating every
/// string that names it.
/// </summary>
public class CharacterRoomHandler : UIController {
    /// <summary>
    /// Nine slots, matching the modulo-9 cycling in NextCharacter and PrevCharacter.
    /// SyncWithCharacter picks the entry whose GameObject name equals
    /// PLAYER_CONST.GetPrefabName(characterIndex), and PreLoadAssets dereferences every entry, so
    /// each slot must be assigned in the scene.
    /// </summary>
    public GameObject[] characterModel = new GameObject[9];
    private LockerRoomState lockerState;

    private const float c_fullDefaultCharacterHolderScale = 1f;
    /// <summary>
    /// Used as the CameraToCameraTransform DefaultScale in lite builds that are neither TV nor
    /// reporting a TV banner layout; every other case uses 1.
    /// </summary>
    private const float c_liteDefaultCharacterHolderScale = .9f;
    /// <summary>
    /// Rectangle authored for a 960x640 reference screen. Start scales each field by the real
    /// screen size; on 1920x1280, for example, it becomes (140, 400, 1200, 720). A swipe counts
    /// only if the touch ends inside it.
    /// </summary>
    Rect swipeArea = new Rect(70, 200, 600, 360);
    /// <summary>
    /// Set when the user taps the watch-video option and cleared by HandleVideoAdReady, so an
    /// ad-ready event shows the video only after the user has asked for one.
    /// </summary>
    bool m_didPressVideoButton;

    /// <summary>
    /// Fixed character-holder positions for lite builds, chosen by iPad versus other UI type.
    /// fullHolderOffset is not authored: Start copies it from the holder's scene position.
    /// </summary>
    Vector3 liteHolderOffsetiPhone = new Vector3(-8.49f, -2.11f, 7.29f);
    Vector3 liteHolderOffsetiPad = new Vector3(-8.96f, -2.11f, 9.10f);
    Vector3 fullHolderOffset;

    /// <summary>
    /// Marks the game as being in UI state and sets prefabName before base.Awake runs, so the base
    /// class already has the prefix when it initializes.
    /// </summary>
    public override void Awake()
    {
        CONST.GAME_STATE = GameState.UI;
        prefabName = "CHAR_MOD_";
        base.Awake();
    }

    /// <summary>
    /// Returns the position the character holder should rest at. Lite builds that are not using a
    /// TV banner layout get the iPad or phone offset. Every other case gets the scene position
    /// captured in Start. INSTANCE_getBannerTypeForScene returns Tv only when isTV is set, so a
    /// lite TV build also falls through to fullHolderOffset.
    /// </summary>
    Vector3 GetCharacterHolderInitPosition()
    {
        if (CONST.APP_TYPE == AppType.lite && INSTANCE_getBannerTypeForScene() != RRMediation.eSceneAdSize.Tv)
        {
            if (CONST.GAME_UI == UIType.UIIpad || CONST.GAME_UI == UIType.UIIpadRetina)
            {
                return liteHolderOffsetiPad;
            }
            else return liteHolderOffsetiPhone;
        }

        return fullHolderOffset;
    }

    /// <summary>
    /// The order matters here. The holder position is read before it is moved. Child objects are
    /// found before the Config methods use them. SetDefaultPos runs after ConfigBoard,
    /// ConfigTrucks, ConfigWheels and ConfigCommon, because it reads the product lists and
    /// lockPadGO that those methods assign.
    /// </summary>
    public override void Start()
    {
        base.Start();
        m_characterHolder = GameObject.Find("CharacterHolder");
        // Captures the authored holder position before any lite offset is applied.
        // GetCharacterHolderInitPosition returns this value for full builds, and CharacterSlideIn
        // restores its x coordinate.
        fullHolderOffset = m_characterHolder.transform.position;
        if (CONST.APP_TYPE == AppType.lite)
        {
            m_characterHolder.transform.position = GetCharacterHolderInitPosition();
        }

        // Starts the pending stat add-ons at zero. OnUpgrade, CancelUpgrade and SaveUpgrade reset
        // them later, and AdjustPreview may refill them from the static snapshot taken before a
        // shop visit.
        upgradeAdon = new CharacterAddOn();
        upgradeAdon.spinAddOn = 0;
        upgradeAdon.speedAddOn = 0;
        upgradeAdon.ollieAddOn = 0;
        upgradeAdon.balanceAddOn = 0;


        currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();

        // Every panel, button group and background is found by child name under the instantiated
        // prefab. A renamed child in the prefab makes the matching lookup fail, and later uses of
        // that field will throw.
        profileGO = Utils.FindChildByName(prefabGO, "PROFILE_INFO");
        buttonsGO = Utils.FindChildByName(prefabGO, "BUTTONS");
        charUpgrade = Utils.FindChildByName(prefabGO, "CHAR_UPGRADE");
        charSelection = Utils.FindChildByName(prefabGO, "CHAR_SELECTION");
        upgradePanel = Utils.FindChildByName(prefabGO, "UPGRADE_PANEL");
        commonPanelGO = Utils.FindChildByName(prefabGO, "PANEL_COMMON");
        outfitGO = Utils.FindChildByName(prefabGO, "OUTFIT");
        boardGO = Utils.FindChildByName(prefabGO, "UPGRADE_BOARD");
        trucksGO = Utils.FindChildByName(prefabGO, "UPGRADE_TRUCKS");
        wheelsGO = Utils.FindChildByName(prefabGO, "UPGRADE_WHEELS");
        infoPanel = Utils.FindChildByName(prefabGO, "PANEL_INFO");
        characterBackgroundGO = Utils.FindChildByName(prefabGO, "BG_IMAGE_CHARACTER");
        skateBackgroundGO = Utils.FindChildByName(prefabGO, "BG_IMAGE_SKATE");

        // The tightness widgets and truck description list sit below the trucks root. ConfigTrucks
        // and ConfigButtons use these references for their own lookups.
        trucksProductGO = Utils.FindChildByName(trucksGO, "PRODUCT_LIST");
        trucksUICompoGO = Utils.FindChildByName(trucksGO, "UI_COMPO");
        trucksUITightnessGO = Utils.FindChildByName(trucksGO, "UI_TIGHTNESS");
        trucksDescGO = Utils.FindChildByName(trucksUICompoGO, "DESC_LIST");
        trucksTightNessGO = Utils.FindChildByName(trucksUITightnessGO, "TIGHTNESS_VALUE_TEXT");


        // The Config methods wire up the scene. ConfigButtons calls SyncStanceState, so
        // currentProfile must already be loaded at this point. ConfigCommon assigns lockPadGO and
        // titleText, which the slide-in methods and SetDefaultPos need later.
        ConfigProfile();
        ConfigCommon();
        ConfigCommonPanel();
        ConfigButtons();
        ConfigSelection();
        ConfigUpgrade();
        ConfigBARS();
        ConfigOutfit();

        //Board
        ConfigBoard();
        //Trucks
        ConfigTrucks();
        //Wheels
        ConfigWheels();

        // Deactivates all nine character models, so that SyncWithCharacter only has to activate
        // the one it selects.
        PreLoadAssets();

        // Records each panel's authored local position. Every slide-in tween moves its panel from
        // xOffSet back to these stored values.
        SetDefaultPos();

        // Rescales the swipe rectangle from the 960x640 reference to the current screen, so Update
        // can compare it directly against touch positions in pixels.
        swipeArea.x *= Screen.width / 960f;
        swipeArea.y *= Screen.height / 640f;
        swipeArea.width *= Screen.width / 960f;
        swipeArea.height *= Screen.height / 640f;

        // Input stays locked until the UnLockInput call that SyncSlideIn schedules after
        // simulationTime.
        LockInput();

        // Reads the state saved by OnBuyPoint or ForceBoardState, then immediately writes
        // PlayerSelection back. The stored state therefore applies to this one Start only, and a
        // later visit opens on character selection. lastState is static and still holds this value
        // when PlayerPrefsExt is next read.
        lastState = (LockerRoomState)PlayerPrefsExt.GetInt(LOCKER_ROOM_STATE, (int)LockerRoomState.PlayerSelection);
        PlayerPrefsExt.SetInt(LOCKER_ROOM_STATE, (int)LockerRoomState.PlayerSelection);
        // When the screen reopens on a character state, the skate background is made fully
        // transparent. Otherwise the holder is moved off-screen by characterXOffset, the stance
        // buttons are hidden and the upgrade panel is parked at xOffSet, ready for an item-tab
        // slide-in.
        if (lastState == LockerRoomState.OutfitSelection || lastState == LockerRoomState.PlayerSelection || lastState == LockerRoomState.PlayerUpgrade)
        {
            skateBackgroundGO.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }
        else
        {
            m_characterHolder.transform.position = new Vector3(-characterXOffset, m_characterHolder.transform.position.y, m_characterHolder.transform.position.z);
            goofyStanceBTN.gameObject.SetActive(false);
            regularStanceBTN.gameObject.SetActive(false);
            upgradePanel.transform.localPosition = new Vector3(xOffSet, upgradePanel.transform.localPosition.y, upgradePanel.transform.localPosition.z);
        }

        // Passing 0 schedules the slide-in methods through Invoke instead of calling them
        // directly. They therefore run after Start returns, by which time the lines below have set
        // characterIndex and the equipment indices they read. UnLockInput is still delayed by the
        // full simulationTime.
        SyncSlideIn(lastState, 0);

        // LOCKER_PREVIEW_CHAR holds -1 unless OnBuyPoint stored a character before the shop visit.
        // In that case the browsed character and the static board, truck and wheel indices are
        // restored, and both the key and the statics are cleared so the restore happens once.
        if (PlayerPrefsExt.GetInt(LOCKER_PREVIEW_CHAR, -1) != -1)
        {                        
            characterIndex = PlayerPrefsExt.GetInt(LOCKER_PREVIEW_CHAR, characterIndex);
            PlayerPrefsExt.SetInt(LOCKER_PREVIEW_CHAR, -1);

            boardIndex = lastBoardIndex;
            truckIndex = lastTruckIndex;
            wheelIndex = lastWheelIndex;

            lastBoardIndex = lastTruckIndex = lastWheelIndex = -1;
        }
        else
        {
            // No shop return is pending, so the selection comes from the profile's saved character
            // and equipment.
            characterIndex = currentProfile.CharacterProfileID;
            //Board
            boardIndex = currentProfile.BoardIndex;
            //Trucks
            truckIndex = currentProfile.TruckIndex;
            //Wheels
            wheelIndex = currentProfile.WheelIndex;
        }

        // On the first visit a tip popup is shown and marked as seen. When the tip was already
        // seen and a controller is active, focus is placed after 0.3 seconds, giving the scheduled
        // slide-ins a frame to activate their buttons first.
        if (!currentProfile.HasShowCharTips())
        {
            currentProfile.MarkCharTip();
            PopUpController.GetInstance().ShowLargeInfoPopup(Language.Get("popup_tips_charselect"),
                Language.Get(EN_LANG.TIPS_TITLE), this, null);
        }
        else if (RRInput.AnyActiveController())
        {
            Invoke("FindNextNav", 0.3f);
        }

        // Computes the lock flag for the character index only. The slide-in method that runs next
        // recomputes it for whichever item its state shows.
        isLocked = currentProfile.IsCharacterLocked(characterIndex);
        SyncToggleButtons();

        // When returning to the upgrade state, the character model and bars are loaded now,
        // because PlayerUpgradeSlideIn does not call SyncWithCharacter itself.
        if (lastState == LockerRoomState.PlayerUpgrade)
        {
            SyncWithCharacter();
        }

        // The queued checks run one at a time through NextPopup. Because the tip check above has
        // already marked the tip on a first visit, CheckCharacterTips will usually go straight on
        // to the next queued check.
        m_popupQueue.Enqueue(CheckCharacterTips);
        m_popupQueue.Enqueue(CheckPendingReward);
        NextPopup();

    }

    /// <summary>
    /// A queued popup step. When it shows the tip, it passes "NextPopup" as the popup callback so
    /// the queue continues after the user closes the tip. Otherwise it advances the queue
    /// immediately.
    /// </summary>
    private void CheckCharacterTips()
    {
        if (!currentProfile.HasShowCharTips())
        {
            currentProfile.MarkCharTip();
            PopUpController.GetInstance().ShowLargeInfoPopup(Language.Get("popup_tips_charselect"),
                Language.Get(EN_LANG.TIPS_TITLE), this, "NextPopup");
        }
        else NextPopup();
    }

    /// <summary>
    /// Runs when the popup queue is empty. With a controller active, it waits 0.3 seconds before
    /// choosing a focused button.
    /// </summary>
    protected override void OnQueueComplete()
    {
        if (RRInput.AnyActiveController())
        {
            Invoke("FindNextNav", 0.3f);
        }
    }

    /// <summary>
    /// Owned label, cost text and subtitle of the common purchase panel, which sits under every tab
    /// and is refreshed by UpdateCommonPanel and UpdateSubtitle.
    /// </summary>
    private GameObject m_ownedGO;
    SpriteText m_costText, m_subtitleText;
    void ConfigCommonPanel()
    {
        m_costText = Utils.FindChildByName(commonPanelGO, "COST_TEXT").GetComponent<SpriteText>();
        m_ownedGO = Utils.FindChildByName(commonPanelGO, "OWNED_TEXT");
        m_subtitleText = Utils.FindChildByName(commonPanelGO, "TITLE_TEXT").GetComponent<SpriteText>();
    }

    void UpdateSubtitle(string title)
    {
        m_subtitleText.Text = title;
    }

    /// <summary>
    /// Switches the common panel between purchase and continue modes. Character index 8, while
    /// locked in PlayerSelection, is a special case: it shows Continue with no cost, and OnContinue
    /// then explains how to unlock it. In every other case a locked item shows Purchase, which
    /// calls unlockMethodToInvoke by name. The cost uses "N0" grouping, so 12500 shows as "12,500"
    /// in English formatting. The owned label is set independently of the lock flag.
    /// </summary>
    void UpdateCommonPanel(bool isLocked, string unlockMethodToInvoke, int cost, bool isOwned)
    {
        if (isLocked && characterIndex == 0x8 && lockerState == LockerRoomState.PlayerSelection)
        {
            purchaseBTN.gameObject.SetActive(false);
            continueBTN.gameObject.SetActive(true);
            m_costText.gameObject.SetActive(false);
        }
        else
        {
            purchaseBTN.gameObject.SetActive(isLocked);
            // The purchase button is reused by every tab. Its callback is rewired on each call, so
            // the one button can trigger OnUnlockCharacter, OnOutFitUnlock or OnPurchase depending
            // on the caller.
            purchaseBTN.scriptWithMethodToInvoke = this;
            purchaseBTN.methodToInvoke = unlockMethodToInvoke;
            continueBTN.gameObject.SetActive(!isLocked);
            m_costText.gameObject.SetActive(isLocked);
            m_costText.Text = Language.Get("char_selection_cost_text") + " " + string.Format(Language.Get("char_selection_btn_cost_exp"), cost.ToString("N0"));
        }
        m_ownedGO.SetActive(isOwned);
    }

    GameObject playerOutFitRoot;
    void ConfigOutfit()
    {
        // Parent of the outfit preview objects. AdjustOutFit finds a child named by the 1-based
        // character number, then a grandchild with the outfit letter appended.
        playerOutFitRoot = Utils.FindChildByName(outfitGO, "PLAYER_OUTFIT_LIST");
    }

    /// <summary>
    /// Checks the balance before asking for confirmation. When points are sufficient, the yes
    /// button calls UnlockOutfit. When they are short, the popup offers the shop (OnBuyPoint) or
    /// the video reward (OnNoBuyPoint).
    /// </summary>
    void OnOutFitUnlock()
    {
        int cost = PLAYER_CONST.GetOutfitCost(currentCharType, characterOutFit);
        if (currentProfile.ExpPoint >= cost)
        {
            PlaySoundById(UISound.CLICK_SOUND);
            PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.ONPURCHASE_ITEM),
                Language.Get(EN_LANG.CONFIRM_TITLE), this, "UnlockOutfit", null, true, cost);
        }
        else
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.EMPTY_EXP), Language.Get("text_not_cash_title"), this, "OnBuyPoint", "OnNoBuyPoint", true, cost);
        }
    }

    /// <summary>
    /// Recomputes the cost from the current character type and outfit at confirmation time, unlocks
    /// the outfit and deducts the points. AdjustOutFit then re-reads the lock flag and saves the
    /// outfit as worn. The header refresh is delayed by 1.5 seconds, the same time ShowPTSDeduction
    /// keeps the "-N" text visible.
    /// </summary>
    void UnlockOutfit()
    {
        int cost = PLAYER_CONST.GetOutfitCost(currentCharType, characterOutFit);
        currentProfile.UnlockOutfit(characterIndex, characterOutFit);
        currentProfile.ExpPoint -= cost;
        AdjustOutFit();
        ShowPTSDeduction(cost);
        Invoke("ConfigProfile", 1.5f);
    }

    void PreLoadAssets()
    {
        foreach (GameObject go in characterModel)
        {
            go.SetActive(false);
        }
    }

    GameObject m_characterHolder;

    /// <summary>
    /// Rewrites the name and experience texts from the profile and hides the deduction subtext. It
    /// is called again after each purchase, so the header shows the real balance. During an upgrade
    /// session, PreviewTotalPTS overwrites it with the balance minus pending costs.
    /// </summary>
    void ConfigProfile()
    {
        GameObject go = null;
        SpriteText txt = null;

        go = Utils.FindChildByName(profileGO, "NAME");
        // SpriteText is used for every label. The localized format strings receive the raw values,
        // and experience uses "N0" thousands grouping.
        txt = go.GetComponent<SpriteText>();
        txt.Text = string.Format(Language.Get("profile_name_text"), currentProfile.Name);

        go = Utils.FindChildByName(profileGO, "PTS");
        expText = go.GetComponent<SpriteText>();
        expText.Text = string.Format(Language.Get("profile_exp_text"), currentProfile.ExpPoint.ToString("N0"));

        go = Utils.FindChildByName(profileGO, "EXP");
        expSubTextExt = go.GetComponent<SpriteText>();
        // The deduction subtext starts hidden. ShowPTSDeduction and SaveUpgrade reveal it briefly.
        expSubTextExt.SendMessage("Hide", true);
    }

    private SpriteText expSubTextExt, expText;
    /// <summary>
    /// Finds the lock pad and title. When a mediation banner is implemented and the device is not a
    /// TV, the top bar and title are hidden and the banner ad is shown in their place.
    /// </summary>
    void ConfigCommon()
    {
        lockPadGO = Utils.FindChildByName(prefabGO, "LOCK_PAD");
        titleText = Utils.FindChildByName(prefabGO, "TITLE_TEXT").GetComponent<SpriteText>();
        if (DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented() && !isTV)
        {
            GameObject TopGO = Utils.FindChildByName(prefabGO, "BLACK_TOP");
            TopGO.SetActive(false);
            titleText.SendMessage("Hide", true, SendMessageOptions.DontRequireReceiver);
            DorbeBex.DorbeBexs.GetInstance().MediationController.ShowBannerAd();
        }

    }

    /// <summary>
    /// Binds each button's click to a method name on this object, then builds the controller
    /// navigation graph. The callback string given to AddNavButton is what OnItemSelect later sends
    /// with SendMessage, so it must match the method the button calls on touch.
    /// </summary>
    void ConfigButtons()
    {
        GameObject go = null;
        UIButton btn = null;

        go = Utils.FindChildByName(buttonsGO, "BTN_BACK");
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnBack";
        // touchScaleFactor enlarges the touch area beyond the button's graphic. The arrows at
        // 2.5x2 are the widest.
        btn.touchScaleFactor = CONST.BACK_CONTINUE_BUTTON_SCALE;
        var back = go;

        go = Utils.FindChildByName(buttonsGO, "BTN_CONTINUE");
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnContinue";
        continueBTN = btn;
        btn.touchScaleFactor = CONST.BACK_CONTINUE_BUTTON_SCALE;
        var cont = go;

        go = Utils.FindChildByName(buttonsGO, "BTN_PURCHASE");
        purchaseBTN = go.GetComponent<UIButton>();
        purchaseBTN.touchScaleFactor = CONST.PURCHASE_BUTTON_SCALE;
        var purchase = go;

        go = Utils.FindChildByName(buttonsGO, "BOARDS_BTN");
        boardBTN = go.GetComponent<UIStateToggleBtn>();
        boardBTN.scriptWithMethodToInvoke = this;
        boardBTN.methodToInvoke = "OnBoard";
        var board1 = go;

        go = Utils.FindChildByName(buttonsGO, "TRUCKS_BTN");
        trucksBTN = go.GetComponent<UIStateToggleBtn>();
        trucksBTN.scriptWithMethodToInvoke = this;
        trucksBTN.methodToInvoke = "OnTrucks";
        var truck = go;

        go = Utils.FindChildByName(buttonsGO, "WHEELS_BTN");
        wheelsBTN = go.GetComponent<UIStateToggleBtn>();
        wheelsBTN.scriptWithMethodToInvoke = this;
        wheelsBTN.methodToInvoke = "OnWheels";
        var wheels = go;

        go = Utils.FindChildByName(buttonsGO, "CHARACTER_BTN");
        characterBTN = go.GetComponent<UIStateToggleBtn>();
        characterBTN.scriptWithMethodToInvoke = this;
        characterBTN.methodToInvoke = "OnCharacter";
        var character = go;

        go = Utils.FindChildByName(buttonsGO, "OUTFIT_BTN");
        outfitBTN = go.GetComponent<UIStateToggleBtn>();
        outfitBTN.scriptWithMethodToInvoke = this;
        outfitBTN.methodToInvoke = "OnOutfit";
        var outfit = go;

        go = Utils.FindChildByName(buttonsGO, "BTN_LEFT_ARROW");
        leftArrowBTN = go.GetComponent<UIButton>();
        leftArrowBTN.scriptWithMethodToInvoke = this;
        leftArrowBTN.methodToInvoke = "OnLeftArrow";
        leftArrowBTN.touchScaleFactor = new Vector3(2.5f, 2, 1);
        var left = go;

        go = Utils.FindChildByName(buttonsGO, "BTN_RIGHT_ARROW");
        rightArrowBTN = go.GetComponent<UIButton>();
        rightArrowBTN.scriptWithMethodToInvoke = this;
        rightArrowBTN.methodToInvoke = "OnRightArrow";
        rightArrowBTN.touchScaleFactor = new Vector3(2.5f, 2, 1);
        var right = go;

        // The free-experience button is wired up but starts inactive.
        freeExpBTN = go = Utils.FindChildByName(buttonsGO, "BTN_FREE_EXP");
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnMoreExp";
        go.SetActive(false);

        GameObject gb_rb = null;
        GameObject moreExp = null;
        go = Utils.FindChildByName(buttonsGO, "BTN_STANCE_GOOFY");
        goofyStanceBTN = go.GetComponent<UIButton>();
        goofyStanceBTN.scriptWithMethodToInvoke = this;
        goofyStanceBTN.methodToInvoke = "OnGoofyStance";
        var goofyStance = go;

        go = Utils.FindChildByName(buttonsGO, "BTN_STANCE_REGULAR");
        regularStanceBTN = go.GetComponent<UIButton>();
        regularStanceBTN.scriptWithMethodToInvoke = this;
        regularStanceBTN.methodToInvoke = "OnRegularStance";
        var regStance = go;

        go = Utils.FindChildByName(buttonsGO, "BTN_BUY_PTS");
        buyPtsBTN = go.GetComponent<UIButton>();
        buyPtsBTN.scriptWithMethodToInvoke = this;
        buyPtsBTN.methodToInvoke = "OnBuyPoint";
        buyPtsBTN.touchScaleFactor = new Vector3(2, 1.5f, 1);
        var ptsBtn = go;

        // Needs goofyStanceBTN and regularStanceBTN, assigned just above, and currentProfile,
        // loaded in Start, to decide which stance button is visible.
        SyncStanceState();

        // The upgrade-screen buttons and tightness buttons are looked up here only as GameObject
        // references for navigation. Their click callbacks are set in ConfigSelection,
        // ConfigUpgrade and ConfigTrucks.
        go = Utils.FindChildByName(charSelection, "BTN_UPGRADE");
        var upgrade = go;

        go = Utils.FindChildByName(charUpgrade, "BTN_BALANCE");
        var balUp = go;

        go = Utils.FindChildByName(charUpgrade, "BTN_OLLIE");
        var olieUp = go;

        go = Utils.FindChildByName(charUpgrade, "BTN_SPEED");
        var speedUp = go;

        go = Utils.FindChildByName(charUpgrade, "BTN_SPIN");
        var spinUp = go;

        go = Utils.FindChildByName(charUpgrade, "CONFIRM");
        var confirm = go;

        go = Utils.FindChildByName(charUpgrade, "BACK");
        var back2 = go;

        go = Utils.FindChildByName(trucksUITightnessGO, "BTN_MINUS");
        var minus = go;

        go = Utils.FindChildByName(trucksUITightnessGO, "BTN_PLUS");
        var plus = go;

        // Each call registers a button with four neighbour lists, the callback sent on OK, and the
        // highlight action. Links are mostly mirrored: confirm lists back2, and back2 lists
        // confirm, so stepping one way and back returns to the same button. A list can hold
        // several candidate neighbours for the same direction.
        AddNavButton(confirm, new GameObject[] { back2 },
            null,
            new GameObject[] { spinUp },
            null, "OnUpgradeConfirm", NavigationAction.HighLightItem);

        AddNavButton(back2, null,
            new GameObject[] { confirm },
            new GameObject[] { olieUp },
            null, "OnUpgradeBack", NavigationAction.HighLightItem);

        AddNavButton(spinUp, new GameObject[] { olieUp },
            null,
            new GameObject[] { balUp },
            new GameObject[] { confirm }, "OnSpinUpgrade", NavigationAction.HighLightItem);

        AddNavButton(olieUp, null,
            new GameObject[] { spinUp },
            new GameObject[] { speedUp },
            new GameObject[] { back2 }, "OnOllieUpgrade", NavigationAction.HighLightItem);

        AddNavButton(balUp, new GameObject[] { speedUp },
            null,
            null,
            new GameObject[] { spinUp }, "OnBalanceUpgrade", NavigationAction.HighLightItem);

        AddNavButton(speedUp, null,
            new GameObject[] { balUp },
            null,
            new GameObject[] { olieUp }, "OnSpeedUpgrade", NavigationAction.HighLightItem);

        // Continue and Purchase get the same neighbours, because UpdateCommonPanel shows only one
        // of them at a time. Navigation to either lands on whichever is visible.
        AddNavButton(cont, new GameObject[] { ptsBtn, back },
            null,
            new GameObject[] { upgrade, right },
            null, "OnContinue", NavigationAction.HighLightItem);

        AddNavButton(purchase, new GameObject[] { ptsBtn, back },
            null,
            new GameObject[] { upgrade, right },
            null, null, NavigationAction.HighLightItem);

        AddNavButton(ptsBtn, new GameObject[] { moreExp, back },
            new GameObject[] { cont, purchase },
            new GameObject[] { moreExp, gb_rb, upgrade, plus, right },
            null, "OnBuyPoint", NavigationAction.HighLightItem);

        AddNavButton(gb_rb, new GameObject[] { goofyStance, regStance, back },
            new GameObject[] { ptsBtn },
            new GameObject[] { right },
            new GameObject[] { ptsBtn }, "OnAmazonAC", NavigationAction.HighLightItem);

        AddNavButton(moreExp, new GameObject[] { goofyStance, regStance, back },
            new GameObject[] { ptsBtn },
            new GameObject[] { right },
            new GameObject[] { ptsBtn }, "OnMoreExp", NavigationAction.HighLightItem);

        AddNavButton(back, null,
            new GameObject[] { moreExp, ptsBtn, cont, purchase },
            new GameObject[] { goofyStance, regStance, minus, left },
            null, "OnBack", NavigationAction.HighLightItem);

        // The upgrade button and both arrows point down to all five tabs. OnChangeNavigation
        // intercepts Down from these buttons and jumps straight to the tab for the current state.
        AddNavButton(upgrade, new GameObject[] { right },
            null,
            new GameObject[] { character, outfit, board1, truck, wheels },
            new GameObject[] { cont, purchase }, "OnUpgrade", NavigationAction.HighLightItem);

        AddNavButton(left, null,
            new GameObject[] { right },
            new GameObject[] { character, outfit, board1, truck, wheels },
            new GameObject[] { goofyStance, regStance, minus, back }, "OnLeftArrow", NavigationAction.HighLightItem);

        AddNavButton(right, new GameObject[] { left },
            new GameObject[] { upgrade, back2 },
            new GameObject[] { character, outfit, board1, truck, wheels },
            new GameObject[] { moreExp, gb_rb, plus, ptsBtn, cont, purchase }, "OnRightArrow", NavigationAction.HighLightItem);

        AddNavButton(goofyStance, null,
            new GameObject[] { moreExp, gb_rb, right },
            new GameObject[] { left },
            new GameObject[] { back }, "OnGoofyStance", NavigationAction.HighLightItem);

        AddNavButton(regStance, null,
            new GameObject[] { moreExp, gb_rb, right },
            new GameObject[] { left },
            new GameObject[] { back }, "OnRegularStance", NavigationAction.HighLightItem);

        // The five tabs form a left-right chain: character, outfit, board, trucks, wheels.
        AddNavButton(character, new GameObject[] { left },
            new GameObject[] { outfit },
            null,
            new GameObject[] { right }, "OnCharacter", NavigationAction.HighLightItem);

        AddNavButton(outfit, new GameObject[] { character },
            new GameObject[] { board1 },
            null,
            new GameObject[] { right }, "OnOutfit", NavigationAction.HighLightItem);

        AddNavButton(board1, new GameObject[] { outfit },
            new GameObject[] { truck },
            null,
            new GameObject[] { right }, "OnBoard", NavigationAction.HighLightItem);

        AddNavButton(truck, new GameObject[] { board1 },
            new GameObject[] { wheels },
            null,
            new GameObject[] { right }, "OnTrucks", NavigationAction.HighLightItem);

        AddNavButton(wheels, new GameObject[] { truck },
            null,
            null, 
            new GameObject[] { right }, "OnWheels", NavigationAction.HighLightItem);

        // TIGHTNESS

        AddNavButton(minus, new GameObject[] { back },
            new GameObject[] { plus },
            new GameObject[] { left },
            new GameObject[] { back }, "OnPrevTightness", NavigationAction.HighLightItem);

        AddNavButton(plus, new GameObject[] { minus },
            new GameObject[] { ptsBtn },
            new GameObject[] { right },
            new GameObject[] { ptsBtn, cont }, "OnNextTightness", NavigationAction.HighLightItem);
    }

    void OnAmazonAC()
    {
    }

    void OnConfirmAssociates()
    {
    }

    /// <summary>
    /// Price of the board, truck or wheel currently shown. SyncBoard, SyncTruck and SyncWheel set
    /// it, and OnPurchase and OnPurchaseConfirm charge it.
    /// </summary>
    int m_itemPrice;
    /// <summary>
    /// Allows the purchase when the balance minus the price is at least zero, so an exact balance
    /// is enough. The confirm button calls OnPurchaseConfirm. A shortfall offers the shop or the
    /// video reward.
    /// </summary>
    void OnPurchase()
    {
        if (currentProfile.ExpPoint - m_itemPrice >= 0)
        {
            PlaySoundById(UISound.CLICK_SOUND);
            PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get("text_buy_item"), Language.Get("text_buy_item_title"), this, "OnPurchaseConfirm", null, true, m_itemPrice);
        }
        else
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.EMPTY_EXP), Language.Get("text_not_cash_title"), this, "OnBuyPoint", "OnNoBuyPoint", true, m_itemPrice);
        }
    }

    /// <summary>
    /// Deducts the price, refreshes the header, and unlocks the item for the current tab. Boards
    /// cast boardIndex straight to UnlockKey, while trucks and wheels add their index to the
    /// Trucks1 and Wheels1 keys. Any state other than board or trucks takes the wheel branch. The
    /// Sync call then re-reads the lock, which saves the item as equipped.
    /// </summary>
    void OnPurchaseConfirm()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        currentProfile.ExpPoint -= m_itemPrice;
        ConfigProfile();

        if (lockerState == LockerRoomState.BoardSelection)
        {
            currentProfile.UnlockBoard((UnlockKey)boardIndex);
            SyncBoard();
        }
        else if (lockerState == LockerRoomState.TrucksSelection)
        {
            currentProfile.UnlockTruck(UnlockKey.Trucks1 + truckIndex);
            SyncTruck();
        }
        else
        {
            currentProfile.UnlockWheel(UnlockKey.Wheels1 + wheelIndex);
            SyncWheel();
        }
    }

    /// <summary>
    /// Shows exactly one stance button: the regular button when the stance is Regular, the goofy
    /// button otherwise. The visible button's handler switches to the other stance.
    /// </summary>
    void SyncStanceState()
    {
        StanceType state = currentProfile.StanceState;
        if (state == StanceType.Regular)
        {
            goofyStanceBTN.gameObject.SetActive(false);
            regularStanceBTN.gameObject.SetActive(true);
        }
        else
        {
            goofyStanceBTN.gameObject.SetActive(true);
            regularStanceBTN.gameObject.SetActive(false);
        }
    }    

    /// <summary>
    /// When the profile has a congratulation to show, the congrats scene loads first, with
    /// NEXT_SCENE set to the main menu so the player continues there afterwards.
    /// </summary>
    void OnBack()
    {
        PlaySoundById(UISound.BACK_SOUND);

        if (currentProfile.CanShowCongrats())
        {
            CongratsHandler.NEXT_SCENE = CONST.MAIN_MENU;
            StartCoroutine(LoadLevelByName(CONST.CONGRATS));
        }
        else StartCoroutine(LoadLevelByName(CONST.MAIN_MENU));
    }

    /// <summary>
    /// Continue first passes CanChangeState, which blocks during an upgrade session. Locked
    /// character index 8 gets an info popup instead of leaving. Otherwise the next scene is
    /// multiplayer or level selection by game mode, with the congrats scene inserted first when the
    /// profile has one pending.
    /// </summary>
    void OnContinue()
    {
        if (CanChangeState())
        {
            PlaySoundById(UISound.CONTINUE_SOUND);

            if (characterIndex == 0x8 && isLocked)
            {
                PopUpController.GetInstance().ShowSmallInfoPopup(Language.Get("character_select_skater9_unlock"),
                               Language.Get(EN_LANG.LOCK_TEXT), this);
                return;
            }

            if (CONST.GAME_MODE == GameMode.MultiPlayer)
            {
                if (currentProfile.CanShowCongrats())
                {
                    CongratsHandler.NEXT_SCENE = CONST.MULTI_PLAYER;
                    StartCoroutine(LoadLevelByName(CONST.CONGRATS));
                }
                else StartCoroutine(LoadLevelByName(CONST.MULTI_PLAYER));
            }
            else
            {
                if (currentProfile.CanShowCongrats())
                {
                    CongratsHandler.NEXT_SCENE = CONST.LEVEL_SELECTION;
                    StartCoroutine(LoadLevelByName(CONST.CONGRATS));
                }
                else StartCoroutine(LoadLevelByName(CONST.LEVEL_SELECTION));
            }
        }
    }




    /// <summary>
    /// The character tab stays ON in both PlayerSelection and PlayerUpgrade, and each other tab
    /// maps to exactly one state. This reads lockerState, which changes only when a slide-in runs.
    /// </summary>
    void SyncToggleButtons()
    {
        characterBTN.SetToggleState(lockerState == LockerRoomState.PlayerSelection || lockerState == LockerRoomState.PlayerUpgrade ? "ON" : "OFF");
        outfitBTN.SetToggleState(lockerState == LockerRoomState.OutfitSelection ? "ON" : "OFF");
        wheelsBTN.SetToggleState(lockerState == LockerRoomState.WheelsSelection ? "ON" : "OFF");
        trucksBTN.SetToggleState(lockerState == LockerRoomState.TrucksSelection ? "ON" : "OFF");
        boardBTN.SetToggleState(lockerState == LockerRoomState.BoardSelection ? "ON" : "OFF");
    }

    /// <summary>
    /// Begins a transition. Nothing happens when the target is already the current state.
    /// lockerState is not changed here; the scheduled slide-in sets it, so SyncSlideIn below still
    /// sees the old state. Leaving the character states moves the holder off-screen and fades the
    /// skate background in, and entering them fades it out. Every transition except into
    /// PlayerUpgrade plays the change sound.
    /// </summary>
    void SyncSlideOut(LockerRoomState nextState)
    {
        if (nextState == lockerState)
        {
            return;
        }

        if (StateHasCharacterModel(lockerState) && !StateHasCharacterModel(nextState))
        {
            CharacterSlideOut();
            iTween.FadeTo(skateBackgroundGO, iTween.Hash("color", new Color(1, 1, 1, 1), "time", simulationTime, "easeType", "linear"));
            goofyStanceBTN.gameObject.SetActive(false);
            regularStanceBTN.gameObject.SetActive(false);
        }
        else if (StateHasCharacterModel(nextState) && !StateHasCharacterModel(lockerState))
        {
            iTween.FadeTo(skateBackgroundGO, iTween.Hash("color", new Color(0, 0, 0, 0), "time", simulationTime, "easeType", "linear"));
        }
        if (nextState != LockerRoomState.PlayerUpgrade)
            PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        switch (lockerState)
        {
            case LockerRoomState.BoardSelection:
                BoardSelectionSlideOut();
                break;
            case LockerRoomState.OutfitSelection:
                PlayerOutfitSlideOut();
                break;
            case LockerRoomState.PlayerSelection:
                PlayerSelectionSlideOut(nextState);
                break;
            case LockerRoomState.PlayerUpgrade:
                PlayerUpgradeSlideOut();
                break;
            case LockerRoomState.TrucksSelection:
                TruckSelectionSlideOut();
                break;
            case LockerRoomState.WheelsSelection:
                WheelSelectionSlideOut();
                break;
            default:
                Debug.LogError("Invalid state : " + lockerState);
                break;
        }

        // Locks input for the transition. SyncSlideIn schedules the unlock after simulationTime,
        // so taps during the tween are ignored.
        LockInput();
        CommonPanelSlideOut();

        SyncSlideIn(nextState);
    }

    /// <summary>
    /// Schedules the slide-in for nextState, the common panel, and, when coming from a state
    /// without the model, the character slide-in, all after simTime. The -1 default means
    /// simulationTime, and Start passes 0. A new state must be added here and in SyncSlideOut, or
    /// it only logs an error.
    /// </summary>
    void SyncSlideIn(LockerRoomState nextState, float simTime = -1)
    {
        if (simTime == -1)
            simTime = simulationTime;

        switch (nextState)
        {
            case LockerRoomState.BoardSelection:
                Invoke("BoardSelectionSlideIn", simTime);
                break;
            case LockerRoomState.OutfitSelection:
                Invoke("PlayerOutfitSlideIn", simTime);
                break;
            case LockerRoomState.PlayerSelection:
                Invoke("PlayerSelectionSlideIn", simTime);
                break;
            case LockerRoomState.PlayerUpgrade:
                Invoke("PlayerUpgradeSlideIn", simTime);
                break;
            case LockerRoomState.TrucksSelection:
                Invoke("TruckSelectionSlideIn", simTime);
                break;
            case LockerRoomState.WheelsSelection:
                Invoke("WheelSelectionSlideIn", simTime);
                break;
            default:
                Debug.LogError("Invalid state : " + nextState);
                break;
        }

        Invoke("CommonPanelSlideIn", simTime);
        if (StateHasCharacterModel(nextState) && !StateHasCharacterModel(lockerState))
        { Invoke("CharacterSlideIn", simTime); SyncStanceState(); }
        Invoke("UnLockInput", simulationTime);
    }



    /// <summary>
    /// Opening the upgrade screen clears the pending add-ons and the pending cost totals, so each
    /// upgrade session starts from zero. Unlike the tab handlers, it does not call CanChangeState.
    /// </summary>
    void OnUpgrade()
    {
        upgradeAdon.spinAddOn = 0;
        upgradeAdon.speedAddOn = 0;
        upgradeAdon.ollieAddOn = 0;
        upgradeAdon.balanceAddOn = 0;

        PLAYER_CONST.PENDING_SPIN_TOTAL = 0;
        PLAYER_CONST.PENDING_SPEED_TOTAL = 0;
        PLAYER_CONST.PENDING_OLLIE_TOTAL = 0;
        PLAYER_CONST.PENDING_BALANCE_TOTAL = 0;

        PlaySoundById(UISound.CLICK_SOUND);
        SyncSlideOut(LockerRoomState.PlayerUpgrade);
    }

    /// <summary>
    /// Remembers which tab was chosen last, so OnGamePadClose can leave that tab toggled ON.
    /// </summary>
    GameObject m_selectedTab;
    /// <summary>
    /// The transition runs only when CanChangeState allows it. SyncToggleButtons runs either way
    /// and reflects the unchanged lockerState, so the toggles show the old tab until the slide-in
    /// calls it again. The board, trucks and wheels handlers share one item-tip flag, so the tip
    /// appears once for the three tabs together.
    /// </summary>
    void OnBoard()
    {
        m_selectedTab = boardBTN.gameObject;
        if (CanChangeState())
        {
            SyncSlideOut(LockerRoomState.BoardSelection);
        }
        SyncToggleButtons();
        if (!currentProfile.HasShowItemTips())
        {
            currentProfile.MarkItemTip();
            PopUpController.GetInstance().ShowLargeInfoPopup(Language.Get("popup_tips_skateselect"),
                                 Language.Get(EN_LANG.TIPS_TITLE), this, null);
        }
    }

    void OnTrucks()
    {
        m_selectedTab = trucksBTN.gameObject;
        if (CanChangeState())
        {
            SyncSlideOut(LockerRoomState.TrucksSelection);
        }
        SyncToggleButtons();
        if (!currentProfile.HasShowItemTips())
        {
            currentProfile.MarkItemTip();
            PopUpController.GetInstance().ShowLargeInfoPopup(Language.Get("popup_tips_skateselect"),
                                 Language.Get(EN_LANG.TIPS_TITLE), this, null);
        }
    }

    void OnWheels()
    {
        m_selectedTab = wheelsBTN.gameObject;
        if (CanChangeState())
        {
            SyncSlideOut(LockerRoomState.WheelsSelection);

        }
        SyncToggleButtons();
        if (!currentProfile.HasShowItemTips())
        {
            currentProfile.MarkItemTip();
            PopUpController.GetInstance().ShowLargeInfoPopup(Language.Get("popup_tips_skateselect"),
                                 Language.Get(EN_LANG.TIPS_TITLE), this, null);
        }
    }


    void OnCharacter()
    {
        m_selectedTab = characterBTN.gameObject;
        if (CanChangeState())
        {
            SyncSlideOut(LockerRoomState.PlayerSelection);
        }
        SyncToggleButtons();
    }

    void OnOutfit()
    {
        m_selectedTab = outfitBTN.gameObject;
        if (CanChangeState())
        {
            SyncSlideOut(LockerRoomState.OutfitSelection);
        }
        SyncToggleButtons();
    }

    /// <summary>
    /// Steps the selection for the current tab. PlayerUpgrade matches no branch, so only the sound
    /// plays.
    /// </summary>
    void OnLeftArrow()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        if (lockerState == LockerRoomState.PlayerSelection)
        {
            PrevCharacter();
        }
        else if (lockerState == LockerRoomState.OutfitSelection)
        {
            PrevOutFit();
        }
        else if (lockerState == LockerRoomState.BoardSelection)
        {
            PrevBoard();
        }
        else if (lockerState == LockerRoomState.TrucksSelection)
        {
            PrevTruck();
        }
        else if (lockerState == LockerRoomState.WheelsSelection)
        {
            PrevWheel();
        }
    }

    void OnRightArrow()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        if (lockerState == LockerRoomState.PlayerSelection)
        {
            NextCharacter();
        }
        else if (lockerState == LockerRoomState.OutfitSelection)
        {
            NextOutFit();
        }
        else if (lockerState == LockerRoomState.BoardSelection)
        {
            NextBoard();
        }
        else if (lockerState == LockerRoomState.TrucksSelection)
        {
            NextTruck();
        }
        else if (lockerState == LockerRoomState.WheelsSelection)
        {
            NextWheel();
        }
    }

    /// <summary>
    /// Must run after every lookup in Start and the Config methods, because each line reads a
    /// transform found there.
    /// </summary>
    void SetDefaultPos()
    {
        charSelectionDefaultPos = charSelection.transform.localPosition;
        upgradePanelDefaultPos = upgradePanel.transform.localPosition;
        outfitGOdefaultPos = outfitGO.transform.localPosition;
        commonPanelGODefaultPos = commonPanelGO.transform.localPosition;
        charUpgradeDefaultPos = charUpgrade.transform.localPosition;
        wheelsProductGOdefaultPos = wheelsProductGO.transform.localPosition;
        wheelsUICompoGOdefaultPos = wheelsUICompoGO.transform.localPosition;
        trucksProductGOdefaultPos = trucksProductGO.transform.localPosition;
        trucksUICompoGOdefaultPos = trucksUICompoGO.transform.localPosition;
        trucksUITightnessGOdefaultPos = trucksUITightnessGO.transform.localPosition;
        boardProductGOdefaultPos = boardProductGO.transform.localPosition;
        boardUICompoGOdefaultPos = boardUICompoGO.transform.localPosition;
        lockPadGOdefaultPos = lockPadGO.transform.localPosition;
    }

    Vector3 wheelsUICompoGOdefaultPos = new Vector3();
    Vector3 trucksProductGOdefaultPos = new Vector3();
    Vector3 trucksUICompoGOdefaultPos = new Vector3();
    Vector3 trucksUITightnessGOdefaultPos = new Vector3();
    Vector3 boardProductGOdefaultPos = new Vector3();
    Vector3 boardUICompoGOdefaultPos = new Vector3();
    Vector3 wheelsProductGOdefaultPos = new Vector3();
    Vector3 charSelectionDefaultPos = new Vector3();
    Vector3 upgradePanelDefaultPos = new Vector3();
    Vector3 lockPadGOdefaultPos = new Vector3();
    Vector3 outfitGOdefaultPos = new Vector3();
    /// <summary>
    /// Only its x is read, by CommonPanelSlideIn.
    /// </summary>
    Vector2 commonPanelGODefaultPos = new Vector3();
    /// <summary>
    /// Vector3.zero marks that no touch is being tracked. Update stores the first touch position
    /// here and resets it when no finger is down.
    /// </summary>
    Vector3 m_touchStart = Vector3.zero;
    Vector3 charUpgradeDefaultPos = new Vector3();


    /// <summary>
    /// Detects horizontal swipes. The first frame of a touch records the start and returns. On the
    /// frame the touch ends, the horizontal distance is measured. The swipe is ignored when the
    /// touch ends outside swipeArea, moves 100 pixels or less, happens during an upgrade, or
    /// happens while a popup is open. For example, a start at x=300 and an end at x=450 gives +150,
    /// which sends OnLeftArrow to show the previous item. The debug local is constant false, so the
    /// mouse path does not run.
    /// </summary>
    public override void Update()
    {
        bool debug = false;
        if (Input.touchCount > 0 || (debug && (
            Input.GetMouseButton(0) || Input.GetMouseButtonUp(0))))
        {

            // Only the first touch is read. A multi-touch gesture is tracked by whichever finger
            // Unity reports at index 0.
            Touch touch = new Touch();
            if (!debug)
                touch = Input.touches[0];

            if (m_touchStart == Vector3.zero)
            {
                if (debug)
                    m_touchStart = Input.mousePosition;
                else
                    m_touchStart = touch.position;
                return;
            }

            if (touch.phase == TouchPhase.Ended || (debug && Input.GetMouseButtonUp(0)))
            {
                float diff = touch.position.x - m_touchStart.x;

                if (debug)
                    diff = Input.mousePosition.x - m_touchStart.x;

                // The end position must be inside the rescaled swipe area, and the movement must
                // be larger than 100 pixels in either direction.
                if (((debug) ? (!swipeArea.Contains(Input.mousePosition)) : !swipeArea.Contains(touch.position)) || Mathf.Abs(diff) <= 100)
                {
                    return;
                }

                if (lockerState == LockerRoomState.PlayerUpgrade)
                {
                    return;
                }

                if (!PopUpController.GetInstance().IsPopupActive())
                {
                    if (diff > 0)
                    {
                        // SendMessage invokes the private arrow handlers by name on this object,
                        // the same way a button press would.
                        SendMessage("OnLeftArrow");
                    }
                    else
                    {
                        SendMessage("OnRightArrow");
                    }
                }
            }
        }
        else
        {
            m_touchStart = Vector3.zero;
        }
    }

    /// <summary>
    /// The goofy button is visible while the stance is not Regular, and pressing it sets Regular.
    /// SyncStanceState then swaps which button is visible, and controller focus moves to the newly
    /// shown button so it does not stay on a hidden one.
    /// </summary>
    void OnGoofyStance()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        currentProfile.StanceState = StanceType.Regular;
        SyncStanceState();
        if (RRInput.AnyActiveController())
        {
            SetNavBy(regularStanceBTN.gameObject);
        }
    }

    void OnRegularStance()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        currentProfile.StanceState = StanceType.Goofy;
        SyncStanceState();
        if (RRInput.AnyActiveController())
        {
            SetNavBy(goofyStanceBTN.gameObject);
        }
    }

    /// <summary>
    /// The board product list and description list each contain children named "1" to the board
    /// count, and SyncBoard shows one of them by its 1-based index.
    /// </summary>
    void ConfigBoard()
    {
        boardProductGO = Utils.FindChildByName(boardGO, "PRODUCT_LIST");
        boardUICompoGO = Utils.FindChildByName(boardGO, "UI_COMPO");
        boardDescGO = Utils.FindChildByName(boardUICompoGO, "DESC_LIST");
    }

    /// <summary>
    /// Shows the unlock hint for the current board, indexed directly by boardIndex.
    /// </summary>
    void OnUnlockBoard()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        PopUpController.GetInstance().ShowLargeInfoPopup(Language.Get(EN_LANG.BOARD_HOWTO[boardIndex]), Language.Get(EN_LANG.TIPS_TITLE), this, null);
    }

    /// <summary>
    /// Both the minus and plus buttons and the tightness tab change the stored level. The tab calls
    /// OnNextTightness, so tapping it steps the level forward.
    /// </summary>
    void ConfigTrucks()
    {
        GameObject go = null;
        UIButton btn = null;

        go = Utils.FindChildByName(trucksUITightnessGO, "BTN_MINUS");
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnPrevTightness";
        btn.touchScaleFactor = new Vector3(2f, 6, 1);

        go = Utils.FindChildByName(trucksUITightnessGO, "BTN_PLUS");
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnNextTightness";
        btn.touchScaleFactor = new Vector3(2f, 2.5f, 1);

        go = Utils.FindChildByName(trucksUITightnessGO, "TIGHTNESS_TAB");
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnNextTightness";

        tightValue = trucksTightNessGO.GetComponent<SpriteText>();
    }

    void OnUnlockTrucks()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        PopUpController.GetInstance().ShowLargeInfoPopup(Language.Get(EN_LANG.TRUCK_HOWTO[truckIndex]), Language.Get(EN_LANG.TIPS_TITLE), this, null);
    }

    /// <summary>
    /// The stored level defaults to 2 and wraps across five levels. From level 0, (0 - 1 + 5) % 5
    /// gives 4.
    /// </summary>
    void OnPrevTightness()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        int level = PlayerPrefsExt.GetInt(CONST.KEY_TRUCKS_TYPE, 2);
        int numOfLevels = 5;
        level = (level - 1 + numOfLevels) % numOfLevels;
        SetTrucks((TruckLevel)level);
    }

    /// <summary>
    /// Steps forward with wraparound. From level 4, (4 + 1) % 5 gives 0.
    /// </summary>
    void OnNextTightness()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        int level = PlayerPrefsExt.GetInt(CONST.KEY_TRUCKS_TYPE, 2);
        int numOfLevels = 5;
        level = (level + 1) % numOfLevels;
        SetTrucks((TruckLevel)level);
    }

    /// <summary>
    /// Builds the label key from the enum member name in lower case, then saves the level. The enum
    /// names must match the localization keys.
    /// </summary>
    void SetTrucks(TruckLevel level)
    {
        tightValue.Text = Language.Get("customization_select_truck_" + level.ToString().ToLower());
        PlayerPrefsExt.SetInt(CONST.KEY_TRUCKS_TYPE, (int)level);
    }

    void ConfigWheels()
    {
        wheelsProductGO = Utils.FindChildByName(wheelsGO, "PRODUCT_LIST");
        wheelsUICompoGO = Utils.FindChildByName(wheelsGO, "UI_COMPO");
        wheelsDescGO = Utils.FindChildByName(wheelsUICompoGO, "DESC_LIST");
    }

    void OnUnlockWheels()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        PopUpController.GetInstance().ShowLargeInfoPopup(Language.Get(EN_LANG.WHEEL_HOWTO[wheelIndex]), Language.Get(EN_LANG.TIPS_TITLE), this, null);
    }

    /// <summary>
    /// The upgrade button is wired to OnUpgrade. Its UIButtonExtention lets PlayerSelectionSlideIn
    /// reset its look to normal.
    /// </summary>
    void ConfigSelection()
    {
        GameObject go = null;

        go = Utils.FindChildByName(charSelection, "BTN_UPGRADE");
        sUpgradeBTN = go.GetComponent<UIButton>();
        sUpgradeBTN.scriptWithMethodToInvoke = this;
        sUpgradeBTN.methodToInvoke = "OnUpgrade";
        sUpgradeBTNExt = go.GetComponent<UIButtonExtention>();

        go = Utils.FindChildByName(charSelection, "DESC_TEXT");
        sDescText = go.GetComponent<SpriteText>();
    }

    /// <summary>
    /// During an upgrade session it warns and returns false. Otherwise it returns true. When
    /// isLocked is set, which may refer to the character, outfit or item last synced, the character
    /// is first re-synced with isForceReset true, which updates the character and common panel but
    /// skips SyncPanelInfo.
    /// </summary>
    bool CanChangeState()
    {
        if (isLocked || isUpgrading)
        {
            if (isUpgrading)
            {
                PlaySoundById(UISound.LOCKED_SOUND);
                PopUpController.GetInstance().ShowSmallInfoPopup(Language.Get(EN_LANG.UPGRADING_INFO),
                               Language.Get(EN_LANG.WARNING_TEXT), this);
                return false;
            }
            SyncWithCharacter(true);
            return true;
        }

        return true;
    }

    /// <summary>
    /// Resolves the character type from the unlock order, then compares the balance against that
    /// type's cost. The yes button calls UnlockCharacter, and a shortfall offers the shop or the
    /// video reward.
    /// </summary>
    void OnUnlockCharacter()
    {
        currentCharType = PLAYER_CONST.GetCharUnlockOrder(characterIndex);
        int cost = PLAYER_CONST.GetCharacterCost(currentCharType);
        if (currentProfile.ExpPoint >= cost)
        {
            PlaySoundById(UISound.CLICK_SOUND);
            PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get("popup_purchase_skater"), Language.Get(EN_LANG.CONFIRM_TITLE), this, "UnlockCharacter", null, true, cost);
        }
        else
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.EMPTY_EXP), Language.Get("text_not_cash_title"), this, "OnBuyPoint", "OnNoBuyPoint", true, cost);
        }
    }

    /// <summary>
    /// Unlocks the browsed character, deducts its cost and makes it the saved character. The common
    /// panel is forced into owned mode, the upgrade button appears and the lock pad hides. When
    /// this unlock brings the total to seven, index 8 is unlocked as well and a congratulation
    /// popup is shown with 1 passed as its format argument.
    /// </summary>
    void UnlockCharacter()
    {
        int cost = PLAYER_CONST.GetCharacterCost(currentCharType);
        currentProfile.UnlockCharacter(characterIndex);
        currentProfile.ExpPoint -= cost;
        currentProfile.CharacterProfileID = characterIndex;
        isLocked = currentProfile.IsCharacterLocked(characterIndex);
        characterOutFit = currentProfile.GetOutFitByCharacter(characterIndex);

        UpdateCommonPanel(false, string.Empty, 0, false);

        sUpgradeBTN.gameObject.SetActive(true);
        lockPadGO.gameObject.SetActive(false);

        ShowPTSDeduction(cost);
        Invoke("ConfigProfile", 1.5f);

        if (currentProfile.TotalUnlockedCharacter() == 7)
        {
            currentProfile.UnlockCharacter(8);
            PopUpController.GetInstance().ShowLargeInfoPopup(string.Format(Language.Get("session_maverick_unlock_popup"), 1),
                Language.Get("congrats_title"), null, null);
        }
    }

    /// <summary>
    /// Each stat button stores its root GameObject, for graying and cost text, and its
    /// UIButtonExtention, for resetting the look. Each is wired to its own preview handler by name.
    /// </summary>
    void ConfigUpgrade()
    {
        GameObject go = null;
        UIButton btn = null;

        //Balance
        go = Utils.FindChildByName(charUpgrade, "BTN_BALANCE");
        m_balanceGO = go;

        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnBalanceUpgrade";
        btnBalance = go.GetComponent<UIButtonExtention>();

        //Ollie
        go = Utils.FindChildByName(charUpgrade, "BTN_OLLIE");
        m_olieGO = go;

        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnOllieUpgrade";
        btnOllie = go.GetComponent<UIButtonExtention>();

        //Speed
        go = Utils.FindChildByName(charUpgrade, "BTN_SPEED");
        m_speedGO = go;

        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnSpeedUpgrade";
        btnSpeed = go.GetComponent<UIButtonExtention>();

        //Spin
        go = Utils.FindChildByName(charUpgrade, "BTN_SPIN");
        m_spinGO = go;

        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnSpinUpgrade";
        btnSpin = go.GetComponent<UIButtonExtention>();

        //Confirm
        go = Utils.FindChildByName(charUpgrade, "CONFIRM");
        btnConfirm = go.GetComponent<UIButton>();
        btnConfirm.scriptWithMethodToInvoke = this;
        btnConfirm.methodToInvoke = "OnUpgradeConfirm";
        btnConfirmExt = go.GetComponent<UIButtonExtention>();

        //Back
        go = Utils.FindChildByName(charUpgrade, "BACK");
        btnBack = go.GetComponent<UIButton>();
        btnBack.scriptWithMethodToInvoke = this;
        btnBack.methodToInvoke = "OnUpgradeBack";
        btnBackExt = go.GetComponent<UIButtonExtention>();
    }

    /// <summary>
    /// Each stat button previews one step of 5, meaning 5 percent of that stat's maximum.
    /// GetCharacterBalanceAmount converts it to stat units and trims it to the headroom left.
    /// </summary>
    void OnBalanceUpgrade()
    {
        PreviewBalanceAddOn(5f);
    }

    void OnOllieUpgrade()
    {
        PreviewOllieAddOn(5f);
    }

    void OnSpeedUpgrade()
    {
        PreviewSpeedAddOn(5f);
    }

    void OnSpinUpgrade()
    {
        PreviewSpinAddOn(5f);
    }

    /// <summary>
    /// isUpgrading is cleared before the transition, so the back and change-state checks no longer
    /// treat the screen as upgrading. SaveUpgrade commits and charges the pending add-ons. PopNav
    /// restores the navigation context that PlayerUpgradeSlideIn pushed.
    /// </summary>
    void OnUpgradeConfirm()
    {
        isUpgrading = false;
        PlaySoundById(UISound.CLICK_SOUND);
        SaveUpgrade();
        SyncSlideOut(LockerRoomState.PlayerSelection);
        if (RRInput.AnyActiveController())
        {
            PopNav();
        }
    }

    /// <summary>
    /// Discards the pending add-ons and costs, then returns to character selection. With a
    /// controller, the highlighted upgrade button is deselected before the navigation context is
    /// popped.
    /// </summary>
    void OnUpgradeBack()
    {
        isUpgrading = false;
        PlaySoundById(UISound.CLICK_SOUND);
        CancelUpgrade();
        SyncSlideOut(LockerRoomState.PlayerSelection);
        if (RRInput.AnyActiveController())
        {
            ItemDeselect();
            PopNav();
        }
    }

    /// <summary>
    /// Each bar array holds, in order, the preview, full, empty and max segments found by
    /// ConfigBARS. UpdateBar uses indexes 0, 1 and 3.
    /// </summary>
    UIButton[] speedBar = new UIButton[4];

    UIButton[] balanceBar = new UIButton[4];

    UIButton[] ollieBar = new UIButton[4];

    UIButton[] spinBar = new UIButton[4];

    SpriteText balanceText, speedText, spinText, ollieText;

    GameObject m_balanceGO, m_speedGO, m_spinGO, m_olieGO;
    /// <summary>
    /// For each of the four stats, the bar segments and the percentage text are found under a child
    /// of upgradePanel named after the stat.
    /// </summary>
    void ConfigBARS()
    {
        GameObject go = null;
        GameObject prevGO = null;
        GameObject fullGO = null;
        GameObject emptyGO = null;
        GameObject textGO = null;
        GameObject maxGO = null;

        //Balance
        go = Utils.FindChildByName(upgradePanel, "BALANCE");
        prevGO = Utils.FindChildByName(go, "PREVIEW");
        fullGO = Utils.FindChildByName(go, "FULL");
        emptyGO = Utils.FindChildByName(go, "EMPTY");
        textGO = Utils.FindChildByName(go, "TEXT");
        maxGO = Utils.FindChildByName(go, "MAX");
        balanceBar[0] = prevGO.GetComponent<UIButton>();
        balanceBar[1] = fullGO.GetComponent<UIButton>();
        balanceBar[2] = emptyGO.GetComponent<UIButton>();
        balanceBar[3] = maxGO.GetComponent<UIButton>();
        balanceText = textGO.GetComponent<SpriteText>();

        //Speed
        go = Utils.FindChildByName(upgradePanel, "SPEED");
        prevGO = Utils.FindChildByName(go, "PREVIEW");
        fullGO = Utils.FindChildByName(go, "FULL");
        emptyGO = Utils.FindChildByName(go, "EMPTY");
        textGO = Utils.FindChildByName(go, "TEXT");
        maxGO = Utils.FindChildByName(go, "MAX");
        speedBar[0] = prevGO.GetComponent<UIButton>();
        speedBar[1] = fullGO.GetComponent<UIButton>();
        speedBar[2] = emptyGO.GetComponent<UIButton>();
        speedBar[3] = maxGO.GetComponent<UIButton>();
        speedText = textGO.GetComponent<SpriteText>();
        //Spin
        go = Utils.FindChildByName(upgradePanel, "SPIN");
        prevGO = Utils.FindChildByName(go, "PREVIEW");
        fullGO = Utils.FindChildByName(go, "FULL");
        emptyGO = Utils.FindChildByName(go, "EMPTY");
        textGO = Utils.FindChildByName(go, "TEXT");
        maxGO = Utils.FindChildByName(go, "MAX");
        spinBar[0] = prevGO.GetComponent<UIButton>();
        spinBar[1] = fullGO.GetComponent<UIButton>();
        spinBar[2] = emptyGO.GetComponent<UIButton>();
        spinBar[3] = maxGO.GetComponent<UIButton>();
        spinText = textGO.GetComponent<SpriteText>();

        //Ollie
        go = Utils.FindChildByName(upgradePanel, "OLLIE");
        prevGO = Utils.FindChildByName(go, "PREVIEW");
        fullGO = Utils.FindChildByName(go, "FULL");
        emptyGO = Utils.FindChildByName(go, "EMPTY");
        textGO = Utils.FindChildByName(go, "TEXT");
        maxGO = Utils.FindChildByName(go, "MAX");
        ollieBar[0] = prevGO.GetComponent<UIButton>();
        ollieBar[1] = fullGO.GetComponent<UIButton>();
        ollieBar[2] = emptyGO.GetComponent<UIButton>();
        ollieBar[3] = maxGO.GetComponent<UIButton>();
        ollieText = textGO.GetComponent<SpriteText>();
    }

    /// <summary>
    /// Draws one stat bar. TruncateRight receives each value divided by 100: with a maximum of 80,
    /// for example, the max segment is cut to 0.8. A positive add-on shows the preview segment up
    /// to current plus add-on. Otherwise the preview hides and the full segment shows the current
    /// value. The text is current divided by maximum, so it excludes the add-on: 45 of 90 shows
    /// "50%". At 100% the stat button turns gray. Every call also refreshes all four button costs.
    /// </summary>
    void UpdateBar(UIButton[] bars, SpriteText textRoot, float currentValue, float addOnValue, float maxValue, GameObject rootGo)
    {
        float percent = currentValue / maxValue;


        bars[3].TruncateRight(maxValue / 100.0f);
        if (addOnValue > 0)
        {
            bars[0].SendMessage("Hide", false);
            bars[0].TruncateRight((currentValue + addOnValue) / 100.0f);
        }
        else
        {
            bars[0].SendMessage("Hide", true);
            bars[1].TruncateRight((currentValue) / 100.0f);
        }

        int percentage = Mathf.Clamp(Mathf.RoundToInt(percent * 100), 0, 100);
        textRoot.Text = percentage.ToString() + "%";

        if (percentage == 100)
        {
            SetButtonGray(rootGo);
        }

        UpdateStatCost();
    }

    void SetButtonWhite(GameObject rootGo)
    {
        SetButtonColor(rootGo, Color.white);
    }

    void SetButtonGray(GameObject rootGo)
    {
        SetButtonColor(rootGo, Color.gray);
    }

    /// <summary>
    /// Tints the button, its NORMAL child and any TEXT labels. NORMAL is briefly activated so its
    /// text controller can be recolored, then returned to its previous active state.
    /// </summary>
    void SetButtonColor(GameObject rootGo, Color col)
    {
        UIButton btn = rootGo.GetComponent<UIButton>();
        btn.SetColor(col);

        GameObject go = rootGo.transform.Find("NORMAL").gameObject;
        bool activeStated = go.activeSelf;
        go.SetActive(true);
        go.GetComponent<RRTextController>().SetColor(col);
        go.SetActive(activeStated);

        GameObject textGO;
        Transform rrtrans = rootGo.transform.Find("TEXT");
        if (rrtrans != null)
        {
            textGO = rrtrans.gameObject;
            textGO.GetComponent<RRTextController>().SetColor(col);
        }

        rrtrans = go.transform.Find("TEXT");
        if (rrtrans != null)
        {
            textGO = rrtrans.gameObject;
            textGO.GetComponent<RRTextController>().SetColor(col);
        }
    }
    /// <summary>
    /// The outfit, selection and upgrade states show the 3D character. The board, truck and wheel
    /// tabs do not.
    /// </summary>
    bool StateHasCharacterModel(LockerRoomState state)
    {
        if (state == LockerRoomState.OutfitSelection
            || state == LockerRoomState.PlayerSelection
            || state == LockerRoomState.PlayerUpgrade)
        {
            return true;
        }
        else return false;
    }

    /// <summary>
    /// Moves the holder off-screen at once, with no tween, to local x equal to -characterXOffset.
    /// </summary>
    void CharacterSlideOut()
    {
        m_characterHolder.transform.localPosition = new Vector3(-characterXOffset, m_characterHolder.transform.localPosition.y, m_characterHolder.transform.localPosition.z);
    }

    /// <summary>
    /// Restores the holder's x to the rest position and re-applies the camera scale, since the
    /// holder may have been inactive or moved while hidden.
    /// </summary>
    void CharacterSlideIn()
    {
        m_characterHolder.transform.localPosition = new Vector3(GetCharacterHolderInitPosition().x, m_characterHolder.transform.localPosition.y, m_characterHolder.transform.localPosition.z);
        RefreshCameraToCameraTransformPosition();
    }

    /// <summary>
    /// Hides the other roots, drops the product list in from y = xOffSet with a spring ease, and
    /// slides the description panel in from x = xOffSet. lockerState is set before SyncBoard,
    /// because SyncPanelInfo picks its branch from it. characterIndex returns to the profile's
    /// saved character, so a locked character that was only being browsed is dropped.
    /// </summary>
    void BoardSelectionSlideIn()
    {
        SyncRootVisibility(LockerRoomState.BoardSelection);
        titleText.Text = Language.Get("customization_select_board");

        isLocked = currentProfile.IsBoardLocked(boardIndex);
        characterIndex = currentProfile.CharacterProfileID;

        boardProductGO.transform.localPosition = new Vector3(boardProductGO.transform.localPosition.x, xOffSet, boardProductGO.transform.localPosition.z);
        iTween.MoveTo(boardProductGO, iTween.Hash("y", boardProductGOdefaultPos.y, "islocal", true, "time", springSimulationTime, "easeType", "spring"));

        boardUICompoGO.transform.localPosition = new Vector3(xOffSet, boardUICompoGO.transform.localPosition.y, boardUICompoGO.transform.localPosition.z);
        iTween.MoveTo(boardUICompoGO, iTween.Hash("x", boardUICompoGOdefaultPos.x, "islocal", true, "time", simulationTime, "easeType", "linear"));

        lockerState = LockerRoomState.BoardSelection;

        SyncBoard();
        SyncToggleButtons();
    }

    /// <summary>
    /// Sends Hide to every receiver under each root, hiding all roots except the one for nextState.
    /// Roots with no receivers are allowed.
    /// </summary>
    void SyncRootVisibility(LockerRoomState nextState)
    {
        boardGO.BroadcastMessage("Hide", nextState != LockerRoomState.BoardSelection, SendMessageOptions.DontRequireReceiver);
        outfitGO.BroadcastMessage("Hide", nextState != LockerRoomState.OutfitSelection, SendMessageOptions.DontRequireReceiver);
        charSelection.BroadcastMessage("Hide", nextState != LockerRoomState.PlayerSelection, SendMessageOptions.DontRequireReceiver);
        charUpgrade.BroadcastMessage("Hide", nextState != LockerRoomState.PlayerUpgrade, SendMessageOptions.DontRequireReceiver);
        trucksGO.BroadcastMessage("Hide", nextState != LockerRoomState.TrucksSelection, SendMessageOptions.DontRequireReceiver);
        wheelsGO.BroadcastMessage("Hide", nextState != LockerRoomState.WheelsSelection, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Places the common panel at xOffSet and tweens it back to its stored x in simulationTime.
    /// </summary>
    void CommonPanelSlideIn()
    {
        commonPanelGO.transform.localPosition = new Vector3(xOffSet, commonPanelGO.transform.localPosition.y, commonPanelGO.transform.localPosition.z);
        iTween.MoveTo(commonPanelGO, iTween.Hash("x", commonPanelGODefaultPos.x, "islocal", true, "time", simulationTime, "easeType", "linear"));
    }

    void CommonPanelSlideOut()
    {
        iTween.MoveTo(commonPanelGO, iTween.Hash("x", xOffSet, "islocal", true, "time", simulationTime, "easeType", "linear"));
    }

    void BoardSelectionSlideOut()
    {
        iTween.MoveTo(boardProductGO, iTween.Hash("y", xOffSet, "islocal", true, "time", springSimulationTime, "easeType", "spring"));
        iTween.MoveTo(boardUICompoGO, iTween.Hash("x", xOffSet, "islocal", true, "time", simulationTime, "easeType", "linear"));
    }

    /// <summary>
    /// Same sequence as the board slide-in, for trucks. SyncTruck also refreshes the tightness
    /// label.
    /// </summary>
    void TruckSelectionSlideIn()
    {
        SyncRootVisibility(LockerRoomState.TrucksSelection);
        titleText.Text = Language.Get("customization_select_trucks");

        isLocked = currentProfile.IsTruckLocked(truckIndex);
        characterIndex = currentProfile.CharacterProfileID;

        trucksProductGO.transform.localPosition = new Vector3(trucksProductGO.transform.localPosition.x, xOffSet, trucksProductGO.transform.localPosition.z);
        iTween.MoveTo(trucksProductGO, iTween.Hash("y", trucksProductGOdefaultPos.y, "islocal", true, "time", springSimulationTime, "easeType", "spring"));

        trucksUICompoGO.transform.localPosition = new Vector3(xOffSet, trucksUICompoGO.transform.localPosition.y, trucksUICompoGO.transform.localPosition.z);
        iTween.MoveTo(trucksUICompoGO, iTween.Hash("x", trucksUICompoGOdefaultPos.x, "islocal", true, "time", simulationTime, "easeType", "linear"));

        lockerState = LockerRoomState.TrucksSelection;

        SyncTruck();
        SyncToggleButtons();
    }

    void TruckSelectionSlideOut()
    {
        iTween.MoveTo(trucksProductGO, iTween.Hash("y", xOffSet, "islocal", true, "time", springSimulationTime, "easeType", "spring"));
        iTween.MoveTo(trucksUICompoGO, iTween.Hash("x", xOffSet, "islocal", true, "time", simulationTime, "easeType", "linear"));
    }

    /// <summary>
    /// Same sequence as the board slide-in, for wheels.
    /// </summary>
    void WheelSelectionSlideIn()
    {
        SyncRootVisibility(LockerRoomState.WheelsSelection);
        titleText.Text = Language.Get("customization_select_wheel");

        isLocked = currentProfile.IsWheelLocked(wheelIndex);
        characterIndex = currentProfile.CharacterProfileID;

        wheelsProductGO.transform.localPosition = new Vector3(wheelsProductGO.transform.localPosition.x, xOffSet, wheelsProductGO.transform.localPosition.z);
        iTween.MoveTo(wheelsProductGO, iTween.Hash("y", wheelsProductGOdefaultPos.y, "islocal", true, "time", springSimulationTime, "easeType", "spring"));

        wheelsUICompoGO.transform.localPosition = new Vector3(xOffSet, wheelsUICompoGO.transform.localPosition.y, wheelsUICompoGO.transform.localPosition.z);
        iTween.MoveTo(wheelsUICompoGO, iTween.Hash("x", wheelsUICompoGOdefaultPos.x, "islocal", true, "time", simulationTime, "easeType", "linear"));

        lockerState = LockerRoomState.WheelsSelection;

        SyncWheel();
        SyncToggleButtons();
    }

    void WheelSelectionSlideOut()
    {
        iTween.MoveTo(wheelsProductGO, iTween.Hash("y", xOffSet, "islocal", true, "time", springSimulationTime, "easeType", "spring"));
        iTween.MoveTo(wheelsUICompoGO, iTween.Hash("x", xOffSet, "islocal", true, "time", simulationTime, "easeType", "linear"));
    }

    /// <summary>
    /// Re-applies the camera scale, shows the arrows, and slides the selection panel in.
    /// lockerState still holds the previous state at the check below: coming back from
    /// PlayerUpgrade, the upgrade panel already sits in place, because PlayerSelectionSlideOut left
    /// it there, so it is not slid in again.
    /// </summary>
    void PlayerSelectionSlideIn()
    {
        RefreshCameraToCameraTransformPosition();
        SyncRootVisibility(LockerRoomState.PlayerSelection);

        characterOutFit = currentProfile.GetOutFitByCharacter(characterIndex);
        isLocked = currentProfile.IsCharacterLocked(characterIndex);

        leftArrowBTN.SendMessage("Hide", false);
        rightArrowBTN.SendMessage("Hide", false);

        titleText.Text = Language.Get("char_selection_stake_title");


        charSelection.transform.localPosition = new Vector3(xOffSet, charSelection.transform.localPosition.y, charSelection.transform.localPosition.z);
        iTween.MoveTo(charSelection, iTween.Hash("x", charSelectionDefaultPos.x, "islocal", true, "time", simulationTime, "easeType", "linear"));

        if (lockerState != LockerRoomState.PlayerUpgrade)
        {
            upgradePanel.transform.localPosition = new Vector3(xOffSet, upgradePanel.transform.localPosition.y, upgradePanel.transform.localPosition.z);
            iTween.MoveTo(upgradePanel, iTween.Hash("x", upgradePanelDefaultPos.x, "islocal", true, "time", simulationTime, "easeType", "linear"));
        }

        sUpgradeBTN.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        sUpgradeBTNExt.SetNormal();

        // Clears isFirstViewing, so a later PlayerUpgradeSlideIn or PlayerOutfitSlideIn does not
        // restore the shop-trip snapshot.
        isFirstViewing = false;
        lockerState = LockerRoomState.PlayerSelection;
        SyncWithCharacter(false);
        SyncToggleButtons();
    }

    /// <summary>
    /// Acts only while the holder is active. The default scale is 1 for full builds, TV and a TV
    /// banner layout, and c_liteDefaultCharacterHolderScale otherwise. The prefab's local scale is
    /// then passed to the camera component as an OnUIResize message.
    /// </summary>
    void RefreshCameraToCameraTransformPosition()
    {
        bool debug = false;
        if (!debug && m_characterHolder.activeInHierarchy)
        {
            CameraToCameraTransform camCtrl = m_characterHolder.GetComponentInChildren<CameraToCameraTransform>();

            camCtrl.DefaultScale = CONST.APP_TYPE == AppType.full ? 1f : (isTV? 1f : INSTANCE_getBannerTypeForScene() == RRMediation.eSceneAdSize.Tv ? 1f : c_liteDefaultCharacterHolderScale);
            if (camCtrl != null)
            {
                camCtrl.SendMessage("OnUIResize", new object[] { prefabGO.transform.localScale });
            }
        }
    }

    public override void OnScreenResize()
    {
        base.OnScreenResize();

        RefreshCameraToCameraTransformPosition();
    }

    /// <summary>
    /// When moving into PlayerUpgrade, the stat panel stays on screen, because the upgrade screen
    /// reuses it.
    /// </summary>
    void PlayerSelectionSlideOut(LockerRoomState nextState)
    {
        iTween.MoveTo(charSelection, iTween.Hash("x", xOffSet, "islocal", true, "time", simulationTime, "easeType", "linear"));

        if (nextState != LockerRoomState.PlayerUpgrade)
        {
            iTween.MoveTo(upgradePanel, iTween.Hash("x", xOffSet, "islocal", true, "time", simulationTime, "easeType", "linear"));
        }
    }

    /// <summary>
    /// Starts an upgrade session. isUpgrading blocks tab changes, the arrows hide, and each stat
    /// button turns gray when already maximized or white otherwise. Navigation is pushed onto the
    /// confirm button and popped by OnUpgradeConfirm or OnUpgradeBack.
    /// </summary>
    void PlayerUpgradeSlideIn()
    {
        RefreshCameraToCameraTransformPosition();
        SyncRootVisibility(LockerRoomState.PlayerUpgrade);

        isUpgrading = true;

        leftArrowBTN.SendMessage("Hide", true);
        rightArrowBTN.SendMessage("Hide", true);

        buyPtsBTN.gameObject.SetActive(true);

        titleText.Text = Language.Get("char_selection_stake_updare_title");

        charUpgrade.transform.localPosition = new Vector3(xOffSet, charUpgrade.transform.localPosition.y, charUpgrade.transform.localPosition.z);
        iTween.MoveTo(charUpgrade, iTween.Hash("x", charUpgradeDefaultPos.x, "islocal", true, "time", simulationTime, "easeType", "linear"));

        //Speed
        if (currentProfile.IsCharacterSpeedMaximized(characterIndex))
        {
            SetButtonGray(m_speedGO);
        }
        else
        {
            SetButtonWhite(m_speedGO);
        }
        //Spin
        if (currentProfile.IsCharacterSpinMaximized(characterIndex))
        {
            SetButtonGray(m_spinGO);
        }
        else
        {
            SetButtonWhite(m_spinGO);
        }
        //Balance
        if (currentProfile.IsCharacterBalanceMaximized(characterIndex))
        {
            SetButtonGray(m_balanceGO);
        }
        else
        {
            SetButtonWhite(m_balanceGO);
        }
        //Olley
        if (currentProfile.IsCharacterOllieMaximized(characterIndex))
        {
            SetButtonGray(m_olieGO);
        }
        else
        {
            SetButtonWhite(m_olieGO);
        }

        btnConfirm.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        btnConfirmExt.SetNormal();

        btnBack.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        btnBackExt.SetNormal();

        btnSpeed.SetNormal();
        btnSpin.SetNormal();
        btnBalance.SetNormal();
        btnOllie.SetNormal();

        // Resets characterIndex to the saved character. An upgrade therefore applies to the
        // character stored in the profile, which SyncWithCharacter updates whenever an unlocked
        // character is shown.
        characterIndex = currentProfile.CharacterProfileID;

        UpdateSubtitle(PLAYER_CONST.GetCharacterTitle(currentCharType));

        lockerState = LockerRoomState.PlayerUpgrade;
        // isFirstViewing is still true only when Start opened the screen directly in this state.
        // AdjustPreview then restores the add-ons saved before the shop visit, and the stat panel
        // slides in, because no earlier transition placed it.
        if (isFirstViewing)
        {
            isFirstViewing = false;
            AdjustPreview();
            upgradePanel.transform.localPosition = new Vector3(xOffSet, upgradePanel.transform.localPosition.y, upgradePanel.transform.localPosition.z);
            iTween.MoveTo(upgradePanel, iTween.Hash("x", upgradePanelDefaultPos.x, "islocal", true, "time", simulationTime, "easeType", "linear"));
        }
        SyncToggleButtons();

        if (RRInput.AnyActiveController())
        {
            PushNavBy(btnConfirm.gameObject);
        }
    }

    void PlayerUpgradeSlideOut()
    {
        iTween.MoveTo(charUpgrade, iTween.Hash("x", xOffSet, "islocal", true, "time", simulationTime, "easeType", "linear"));
    }

    /// <summary>
    /// Shows the outfit panel for the saved character. LOCKER_PREVIEW_OUTFIT holds a browsed outfit
    /// from before a shop visit, and 0 means none, so a stored outfit 0 cannot be told apart from
    /// none and falls back to the worn outfit. The key is cleared after use.
    /// </summary>
    void PlayerOutfitSlideIn()
    {

        RefreshCameraToCameraTransformPosition();
        SyncRootVisibility(LockerRoomState.OutfitSelection);
        titleText.Text = Language.Get("char_selection_outfit_title");

        leftArrowBTN.SendMessage("Hide", false);
        rightArrowBTN.SendMessage("Hide", false);

        buyPtsBTN.gameObject.SetActive(true);
        characterIndex = currentProfile.CharacterProfileID;
        if (PlayerPrefsExt.GetInt(LOCKER_PREVIEW_OUTFIT, 0) != 0)
        {
            characterOutFit = PlayerPrefsExt.GetInt(LOCKER_PREVIEW_OUTFIT, 0);
            PlayerPrefsExt.SetInt(LOCKER_PREVIEW_OUTFIT, 0);
        }
        else
        {
            characterOutFit = currentProfile.GetOutFitByCharacter(characterIndex);
        }
        isLocked = currentProfile.IsOutfitLocked(characterIndex, characterOutFit);

        outfitGO.transform.localPosition = new Vector3(xOffSet, outfitGO.transform.localPosition.y, outfitGO.transform.localPosition.z);
        iTween.MoveTo(outfitGO, iTween.Hash("x", outfitGOdefaultPos.x, "islocal", true, "time", simulationTime, "easeType", "linear"));

        lockerState = LockerRoomState.OutfitSelection;
        // When the screen opens straight into outfits, the stat panel is parked off-screen instead
        // of being tweened in.
        if (isFirstViewing)
        {
            isFirstViewing = false;
            upgradePanel.transform.localPosition = new Vector3(xOffSet, upgradePanel.transform.localPosition.y, upgradePanel.transform.localPosition.z);
        }

        SyncWithCharacter();
        AdjustOutFit();
        SyncToggleButtons();
    }

    void PlayerOutfitSlideOut()
    {
        iTween.MoveTo(outfitGO, iTween.Hash("x", xOffSet, "islocal", true, "time", simulationTime, "easeType", "linear"));
    }

    void PrevBoard()
    {
        // Wraps backwards through the boards. The added total keeps the left operand non-negative,
        // so index 0 goes to TOTAL_BOARD - 1.
        boardIndex = (boardIndex - 1 + PLAYER_CONST.TOTAL_BOARD) % PLAYER_CONST.TOTAL_BOARD;
        SyncBoard();
    }

    void NextBoard()
    {
        boardIndex = (boardIndex + 1) % PLAYER_CONST.TOTAL_BOARD;
        SyncBoard();
    }

    void PrevTruck()
    {
        truckIndex = (truckIndex - 1 + PLAYER_CONST.TOTAL_TRUCK) % PLAYER_CONST.TOTAL_TRUCK;
        SyncTruck();
    }

    void NextTruck()
    {
        truckIndex = (truckIndex + 1) % PLAYER_CONST.TOTAL_TRUCK;
        SyncTruck();
    }

    void PrevWheel()
    {
        wheelIndex = (wheelIndex - 1 + PLAYER_CONST.TOTAL_WHEEL) % PLAYER_CONST.TOTAL_WHEEL;
        SyncWheel();
    }

    void NextWheel()
    {
        wheelIndex = (wheelIndex + 1) % PLAYER_CONST.TOTAL_WHEEL;
        SyncWheel();
    }

    /// <summary>
    /// Input lock and unlock go through the shared UIManager. UnLockInput is also scheduled by name
    /// from SyncSlideIn.
    /// </summary>
    void LockInput()
    {
        UIManager.instance.LockInput();
    }

    void UnLockInput()
    {
        UIManager.instance.UnlockInput(false);
    }

    GameObject characterGO;
    PlayerProfile currentProfile;
    /// <summary>
    /// -1 matches no real index, so the first SyncWithCharacter call always finds and activates a
    /// model.
    /// </summary>
    int m_prevCharacterIndex = -1;
    /// <summary>
    /// Refreshes everything tied to characterIndex. When the index changed, the old model is
    /// deactivated, the new one is found by prefab name and activated, and its animation restarts.
    /// The outfit textures, bars and pose are then applied. In PlayerSelection, an unlocked
    /// character is saved to the profile right away and the purchase panel is updated. With
    /// isForceReset, SyncPanelInfo is skipped.
    /// </summary>
    void SyncWithCharacter(bool isForceReset = false)
    {
        currentCharType = PLAYER_CONST.GetCharUnlockOrder(characterIndex);

        if (characterGO != null &&
            m_prevCharacterIndex != characterIndex)
        {
            characterGO.SetActive(false);
        }

        if (m_prevCharacterIndex != characterIndex)
        {
            Debug.Log(" PrevIndex: " + m_prevCharacterIndex + " CurrentIndex: " + characterIndex + " Type: " + currentCharType);
            foreach (GameObject go in characterModel)
            {
                if (go.name == PLAYER_CONST.GetPrefabName(characterIndex))
                {
                    characterGO = go;
                    break;
                }
            }

            Debug.Log("GO Name: " + characterGO.name);

            characterGO.SetActive(true);
            PlayCharacterAnimation();
        }

        sDescText.Text = PLAYER_CONST.GetCharacterBio(currentCharType);
        // Resets the idle cycle. The next scheduled PlayCharacterAnimation call then plays another
        // idle before a gesture.
        playingAnim = "ui-idle";
        idleAnimCount = 1;

        lockPadGO.gameObject.SetActive(isLocked);

        // ChangeOutFit must run before AdjustUpgradeBars and SyncPosition, because it reactivates
        // characterGO and reloads the equipment indices from the profile.
        ChangeOutFit();
        AdjustUpgradeBars();
        SyncPosition();

        m_prevCharacterIndex = characterIndex;
        if (lockerState == LockerRoomState.PlayerSelection)
        {
            if (!isLocked)
            {
                sUpgradeBTN.gameObject.SetActive(true);
                currentProfile.CharacterProfileID = characterIndex;
            }
            else
            {
                sUpgradeBTN.gameObject.SetActive(false);
            }

            //COMMON PANEL
            //Purchase panel update
            UpdateCommonPanel(isLocked, "OnUnlockCharacter", PLAYER_CONST.GetCharacterCost(currentCharType), false);
        }
        // Runs after ChangeOutFit, which set the outfit title, so the subtitle ends up showing the
        // character title.
        UpdateSubtitle(PLAYER_CONST.GetCharacterTitle(currentCharType));
        if (!isForceReset)
        {
            SyncPanelInfo();
        }
    }

    /// <summary>
    /// For the three item tabs, shows the lock pad and info panel when the item is locked, filled
    /// with that item's unlock hint. In lite builds, boards 5 to 12 and trucks or wheels 3 to 6 get
    /// a generic lite unlock text instead. Every other state hides the info panel.
    /// </summary>
    void SyncPanelInfo()
    {
        switch (lockerState)
        {
            case LockerRoomState.BoardSelection:
                lockPadGO.gameObject.SetActive(isLocked);
                infoPanel.SetActive(isLocked);
                if (isLocked)
                {
                    SpriteText text = infoPanel.transform.FindChild("INFO_TEXT").GetComponent<SpriteText>();
                    if (CONST.APP_TYPE == AppType.lite && boardIndex >= 5 && boardIndex <= 12)
                    {
                        text.Text = Language.Get("customization_select_board_lite_unlock");
                    }
                    else
                    {
                        text.Text = Language.Get(EN_LANG.BOARD_HOWTO[boardIndex]);
                    }
                }
                break;
            case LockerRoomState.TrucksSelection:
                lockPadGO.gameObject.SetActive(isLocked);
                infoPanel.SetActive(isLocked);
                if (isLocked)
                {
                    SpriteText text = infoPanel.transform.FindChild("INFO_TEXT").GetComponent<SpriteText>();
                    if (CONST.APP_TYPE == AppType.lite && truckIndex >= 3 && truckIndex <= 6)
                    {
                        text.Text = Language.Get("customization_select_truck_lite_unlock");
                    }
                    else
                    {
                        text.Text = Language.Get(EN_LANG.TRUCK_HOWTO[truckIndex]);
                    }
                }
                break;
            case LockerRoomState.WheelsSelection:
                lockPadGO.gameObject.SetActive(isLocked);
                infoPanel.SetActive(isLocked);
                if (isLocked)
                {
                    SpriteText text = infoPanel.transform.FindChild("INFO_TEXT").GetComponent<SpriteText>();

                    if (CONST.APP_TYPE == AppType.lite && wheelIndex >= 3 && wheelIndex <= 6)
                    {
                        text.Text = Language.Get("customization_select_wheel_lite_unlock");
                    }
                    else
                    {
                        text.Text = Language.Get(EN_LANG.WHEEL_HOWTO[wheelIndex]);
                    }
                }
                break;
            default:
                infoPanel.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// The character count is fixed at 9: index 8 goes to 0. Type, lock and worn outfit are
    /// refreshed before SyncWithCharacter uses them.
    /// </summary>
    void NextCharacter()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);

        characterIndex = (characterIndex + 1) % 9;
        currentCharType = PLAYER_CONST.GetCharUnlockOrder(characterIndex);
        isLocked = currentProfile.IsCharacterLocked(characterIndex);
        characterOutFit = currentProfile.GetOutFitByCharacter(characterIndex);
        SyncWithCharacter();
    }

    void PrevCharacter()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);

        // Wraps backwards through the nine characters. Index 0 goes to 8.
        characterIndex = (characterIndex - 1 + 9) % 9;
        currentCharType = PLAYER_CONST.GetCharUnlockOrder(characterIndex);
        isLocked = currentProfile.IsCharacterLocked(characterIndex);
        characterOutFit = currentProfile.GetOutFitByCharacter(characterIndex);
        SyncWithCharacter();
    }

    void NextOutFit()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);

        CharacterProfile charProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);
        // Wraps within the character's own outfit count: with MAX_OUTFIT 3, outfit 2 goes to 0.
        characterOutFit = (characterOutFit + 1) % charProfile.MAX_OUTFIT;
        AdjustOutFit();
    }

    void PrevOutFit()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);

        CharacterProfile charProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);
        characterOutFit = (characterOutFit - 1 + charProfile.MAX_OUTFIT) % charProfile.MAX_OUTFIT;
        AdjustOutFit();
    }

    /// <summary>
    /// Shows the preview for the current outfit. The name is the 1-based character number plus a
    /// letter from 'A': character index 2 with outfit 1 gives "3B", found under child "3". An
    /// unlocked outfit is saved as worn immediately, and ChangeOutFit then applies its textures and
    /// updates the panel.
    /// </summary>
    void AdjustOutFit()
    {
        isLocked = currentProfile.IsOutfitLocked(characterIndex, characterOutFit);
        char suffix = (char)(65 + characterOutFit);
        string outfitStr = (characterIndex + 1).ToString() + suffix.ToString();

        playerOutFitRoot.BroadcastMessage("Hide", true, SendMessageOptions.DontRequireReceiver);

        GameObject charRoot = Utils.FindChildByName(playerOutFitRoot, (characterIndex + 1).ToString());
        GameObject go = Utils.FindChildByName(charRoot, outfitStr);
        go.BroadcastMessage("Hide", false, SendMessageOptions.DontRequireReceiver);

        if (!isLocked)
        {
            currentProfile.SetOutFitByCharacter(characterIndex, characterOutFit);
        }

        lockPadGO.gameObject.SetActive(isLocked);
        ChangeOutFit();
    }

    int boardIndex, truckIndex, wheelIndex;
    /// <summary>
    /// Hides every board and description, then shows the children named boardIndex + 1. It
    /// refreshes the lock, price and info panel. Only an unlocked board is saved as equipped, so a
    /// locked one can be browsed without changing the saved board.
    /// </summary>
    void SyncBoard()
    {
        GameObject go = null;

        boardProductGO.BroadcastMessage("Hide", true, SendMessageOptions.DontRequireReceiver);
        boardDescGO.BroadcastMessage("Hide", true, SendMessageOptions.DontRequireReceiver);

        go = Utils.FindChildByName(boardProductGO, (boardIndex + 1).ToString());
        go.BroadcastMessage("Hide", false, SendMessageOptions.DontRequireReceiver);
        go = Utils.FindChildByName(boardDescGO, (boardIndex + 1).ToString());
        go.BroadcastMessage("Hide", false, SendMessageOptions.DontRequireReceiver);

        isLocked = currentProfile.IsBoardLocked(boardIndex);
        m_itemPrice = PLAYER_CONST.GetBoardPrice(boardIndex);

        SyncPanelInfo();

        if (!isLocked)
        {
            currentProfile.BoardIndex = boardIndex;
        }

        UpdateSubtitle(PLAYER_CONST.GetBoardTitle(boardIndex));
        UpdateCommonPanel(isLocked, "OnPurchase", m_itemPrice, !isLocked);
        boardChangeCount++;
    }

    /// <summary>
    /// Same sequence as SyncBoard, for trucks. It also re-applies the stored tightness level to the
    /// label.
    /// </summary>
    void SyncTruck()
    {
        GameObject go = null;

        trucksProductGO.BroadcastMessage("Hide", true, SendMessageOptions.DontRequireReceiver);
        trucksDescGO.BroadcastMessage("Hide", true, SendMessageOptions.DontRequireReceiver);

        go = Utils.FindChildByName(trucksProductGO, (truckIndex + 1).ToString());
        go.BroadcastMessage("Hide", false, SendMessageOptions.DontRequireReceiver);
        go = Utils.FindChildByName(trucksDescGO, (truckIndex + 1).ToString());
        go.BroadcastMessage("Hide", false, SendMessageOptions.DontRequireReceiver);

        isLocked = currentProfile.IsTruckLocked(truckIndex);
        SetTrucks((TruckLevel)PlayerPrefsExt.GetInt(CONST.KEY_TRUCKS_TYPE, 2));
        m_itemPrice = PLAYER_CONST.GetTruckPrice(truckIndex);

        SyncPanelInfo();

        if (!isLocked)
        {
            currentProfile.TruckIndex = truckIndex;
        }

        UpdateSubtitle(PLAYER_CONST.GetTruckTitle(truckIndex));
        UpdateCommonPanel(isLocked, "OnPurchase", m_itemPrice, !isLocked);
    }

    /// <summary>
    /// Same sequence as SyncBoard, for wheels.
    /// </summary>
    void SyncWheel()
    {
        GameObject go = null;

        wheelsProductGO.BroadcastMessage("Hide", true, SendMessageOptions.DontRequireReceiver);
        wheelsDescGO.BroadcastMessage("Hide", true, SendMessageOptions.DontRequireReceiver);

        go = Utils.FindChildByName(wheelsProductGO, (wheelIndex + 1).ToString());
        go.BroadcastMessage("Hide", false, SendMessageOptions.DontRequireReceiver);
        go = Utils.FindChildByName(wheelsDescGO, (wheelIndex + 1).ToString());
        go.BroadcastMessage("Hide", false, SendMessageOptions.DontRequireReceiver);

        isLocked = currentProfile.IsWheelLocked(wheelIndex);
        m_itemPrice = PLAYER_CONST.GetWheelPrice(wheelIndex);

        SyncPanelInfo();

        if (!isLocked)
        {
            currentProfile.WheelIndex = wheelIndex;
        }

        UpdateSubtitle(PLAYER_CONST.GetWheelTitle(wheelIndex));
        UpdateCommonPanel(isLocked, "OnPurchase", m_itemPrice, !isLocked);
    }

    private string playingAnim = "ui-idle";
    private int idleAnimCount = 1;

    /// <summary>
    /// Alternates between idle and gesture clips. Each call schedules the next one after the clip's
    /// length. Starting with count 1, the sequence is idle (count 2), gesture (count 0), idle
    /// (count 1), idle (count 2), gesture. Resetting playingAnim to idle at the end is what sends
    /// the next call back to the idle branch.
    /// </summary>
    void PlayCharacterAnimation()
    {
        if (playingAnim == "ui-idle" && idleAnimCount < 2)
        {
            playingAnim = "ui-idle";
            idleAnimCount++;
        }
        else
        {
            idleAnimCount = 0;
            playingAnim = "ui-gesture";
        }

        GameObject skaterGo = Utils.FindChildByName(characterGO, "SKATER_ROOT");
        skaterGo.GetComponent<Animation>()[playingAnim].wrapMode = WrapMode.Loop;
        skaterGo.GetComponent<Animation>()[playingAnim].speed = 1;
        skaterGo.GetComponent<Animation>()[playingAnim].layer = 1;
        skaterGo.GetComponent<Animation>().CrossFade(playingAnim);

        // Cancels any pending call first, so switching characters does not leave two animation
        // loops running.
        CancelInvoke("PlayCharacterAnimation");
        Invoke("PlayCharacterAnimation", skaterGo.GetComponent<Animation>()[playingAnim].length);
        playingAnim = "ui-idle";
    }


    /// <summary>
    /// Applies a hand-tuned local position and rotation for each of the nine characters. The
    /// position table depends on the layout: iPad UI, the other-UI type, or, for the remaining
    /// layouts, a screen width of exactly 1136 versus any other width. The rotation per character
    /// is the same in every table. An index outside 0 to 8 only logs an error.
    /// </summary>
    void SyncPosition()
    {
        if (CONST.GAME_UI == UIType.UIIpad || CONST.GAME_UI == UIType.UIIpadRetina)
        {
            if (characterIndex == 0)
            {
                characterGO.transform.localPosition = new Vector3(3.459846f, 1.784111f, 0.8317913f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 348.9448f, 0);
            }
            else if (characterIndex == 1)
            {
                characterGO.transform.localPosition = new Vector3(3.684121f, 1.654474f, 0.8574014f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 347.0572f, 0);

            }
            else if (characterIndex == 2)
            {
                characterGO.transform.localPosition = new Vector3(3.703603f, 2.029168f, 0.8385015f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 335.3208f, 0);

            }
            else if (characterIndex == 3)
            {
                characterGO.transform.localPosition = new Vector3(4.574199f, 1.854262f, 1.302044f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 310.6988f, 0);

            }
            else if (characterIndex == 4)
            {
                characterGO.transform.localPosition = new Vector3(3.940393f, 1.443693f, 1.520794f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 331.2261f, 0);

            }
            else if (characterIndex == 5)
            {
                characterGO.transform.localPosition = new Vector3(4.017616f, 1.899199f, 0.953756f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 322.3234f, 0);

            }
            else if (characterIndex == 6)
            {
                characterGO.transform.localPosition = new Vector3(4.321683f, 1.702085f, 1.533394f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 333.8001f, 0);

            }
            else if (characterIndex == 7)
            {
                characterGO.transform.localPosition = new Vector3(3.817277f, 2.022687f, 0.8590637f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 346.2961f, 0);

            }
            else if (characterIndex == 8)
            {
                characterGO.transform.localPosition = new Vector3(3.872598f, 1.535747f, 1.0934055f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 325.2004f, 0);

            }
            else
            {
                Debug.LogError("invalid character index" + characterIndex);
            }
        }
        else if (CONST.GAME_UI == UIType.UIOther)
        {
            if (characterIndex == 0)
            {
                characterGO.transform.localPosition = new Vector3(3.53535f, 2.113513f, -0.2366302f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 348.9448f, 0);
            }
            else if (characterIndex == 1)
            {
                characterGO.transform.localPosition = new Vector3(3.700464f, 1.915968f, 0.03052033f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 347.0572f, 0);

            }
            else if (characterIndex == 2)
            {
                characterGO.transform.localPosition = new Vector3(3.69317f, 2.242555f, -0.1679803f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 335.3208f, 0);

            }
            else if (characterIndex == 3)
            {
                characterGO.transform.localPosition = new Vector3(4.254323f, 2.14181f, 0.07023249f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 310.6988f, 0);

            }
            else if (characterIndex == 4)
            {
                characterGO.transform.localPosition = new Vector3(4.089796f, 1.873057f, 0.1990228f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 331.2261f, 0);

            }
            else if (characterIndex == 5)
            {
                characterGO.transform.localPosition = new Vector3(4.012621f, 2.319209f, -0.1510954f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 322.3234f, 0);

            }
            else if (characterIndex == 6)
            {
                characterGO.transform.localPosition = new Vector3(4.276568f, 1.937822f, 0.4509951f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 333.8001f, 0);

            }
            else if (characterIndex == 7)
            {
                characterGO.transform.localPosition = new Vector3(3.859358f, 2.363462f, -0.1987272f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 346.2961f, 0);

            }
            else if (characterIndex == 8)
            {
                characterGO.transform.localPosition = new Vector3(3.822448f, 1.734599f, 0.03001732f);
                characterGO.transform.localRotation = Quaternion.Euler(0, 325.2004f, 0);

            }
            else
            {
                Debug.LogError("invalid character index" + characterIndex);
            }
        }
        else
        {
            if (Screen.width == 1136)
            {
                if (characterIndex == 0)
                {
                    characterGO.transform.localPosition = new Vector3(4.453548f, 2.418021f, 0.06212013f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 348.9448f, 0);
                }
                else if (characterIndex == 1)
                {
                    characterGO.transform.localPosition = new Vector3(4.289878f, 2.218729f, 0.3420555f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 347.0572f, 0);

                }
                else if (characterIndex == 2)
                {
                    characterGO.transform.localPosition = new Vector3(4.191027f, 2.503751f, 0.2271977f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 335.3208f, 0);

                }
                else if (characterIndex == 3)
                {
                    characterGO.transform.localPosition = new Vector3(5.392645f, 2.504649f, 0.3032747f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 310.6988f, 0);

                }
                else if (characterIndex == 4)
                {
                    characterGO.transform.localPosition = new Vector3(4.599916f, 2.043608f, 0.7470978f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 331.2261f, 0);

                }
                else if (characterIndex == 5)
                {
                    characterGO.transform.localPosition = new Vector3(4.664085f, 2.526427f, 0.2608197f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 322.3234f, 0);

                }
                else if (characterIndex == 6)
                {
                    characterGO.transform.localPosition = new Vector3(4.949347f, 2.268888f, 0.8734035f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 333.8001f, 0);

                }
                else if (characterIndex == 7)
                {
                    characterGO.transform.localPosition = new Vector3(4.788709f, 2.647367f, 0.295018f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 346.2961f, 0);

                }
                else if (characterIndex == 8)
                {
                    characterGO.transform.localPosition = new Vector3(4.197594f, 1.925235f, 0.387221f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 325.2004f, 0);

                }
                else
                {
                    Debug.LogError("invalid character index" + characterIndex);
                }
            }
            else
            {
                if (characterIndex == 0)
                {
                    characterGO.transform.localPosition = new Vector3(2.809662f, 1.751407f, -0.0243711f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 348.9448f, 0);
                }
                else if (characterIndex == 1)
                {
                    characterGO.transform.localPosition = new Vector3(3.073747f, 1.654474f, 0.3725912f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 347.0572f, 0);

                }
                else if (characterIndex == 2)
                {
                    characterGO.transform.localPosition = new Vector3(3.099168f, 2.029168f, 0.07676284f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 335.3208f, 0);

                }
                else if (characterIndex == 3)
                {
                    characterGO.transform.localPosition = new Vector3(3.799146f, 1.947875f, -0.1499716f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 310.6988f, 0);

                }
                else if (characterIndex == 4)
                {
                    characterGO.transform.localPosition = new Vector3(3.410193f, 1.443693f, 0.3728555f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 331.2261f, 0);

                }
                else if (characterIndex == 5)
                {
                    characterGO.transform.localPosition = new Vector3(3.294164f, 1.899199f, 0.0001365998f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 322.3234f, 0);

                }
                else if (characterIndex == 6)
                {
                    characterGO.transform.localPosition = new Vector3(3.875205f, 1.702085f, 1.014642f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 333.8001f, 0);

                }
                else if (characterIndex == 7)
                {
                    characterGO.transform.localPosition = new Vector3(3.391968f, 2.022687f, 0.05063989f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 346.2961f, 0);

                }
                else if (characterIndex == 8)
                {
                    characterGO.transform.localPosition = new Vector3(3.263184f, 1.535747f, 0.04073022f);
                    characterGO.transform.localRotation = Quaternion.Euler(0, 325.2004f, 0);

                }
                else
                {
                    Debug.LogError("invalid character index" + characterIndex);
                }
            }
        }
    }

    /// <summary>
    /// Prepares the model's materials and applies the textures. Every renderer gets a shader looked
    /// up by name. Skater and shoe renderers share one copied material, so a single texture
    /// assignment covers all of them. The board, truck and wheel materials are picked out by
    /// material name. Texture paths combine a quality-tier folder with a 1-based file number:
    /// boardIndex 3, for example, loads ".../BOARD_4".
    /// </summary>
    void ChangeOutFit()
    {
        characterGO.SetActive(true);
        Material skaterMat = null;
        Material boardMat = null;
        Material trucksMat = null;
        Material wheelsMat = null;

        Renderer[] renderers = characterGO.GetComponentsInChildren<Renderer>();
        foreach (Renderer re in renderers)
        {
            re.material.shader = Shader.Find("Tellatix/RR_Basic");
            if (re.material.name.IndexOf("skater_mat") > -1 || re.material.name.IndexOf("shoe_mat") > -1 || re.material.name.IndexOf("shoes_mat") > -1)
            {
                if (skaterMat == null)
                {

                    skaterMat = new Material(re.material);
                    skaterMat.name = "shoeskater_mat";
                }
                re.material = skaterMat;
            }
            else if (re.material.name.IndexOf("board_mat") > -1)
            {
                boardMat = re.material;
            }
            else if (re.material.name.IndexOf("wheels_mat") > -1)
            {
                wheelsMat = re.material;
            }
            else if (re.material.name.IndexOf("trucks_mat") > -1)
            {
                trucksMat = re.material;
            }
        }

        CharacterProfile currCharProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);
        Debug.Log(currCharProfile.PREFAB_NAME);
        //Board
        boardIndex = currentProfile.BoardIndex;
        //Trucks
        truckIndex = currentProfile.TruckIndex;
        //Wheels
        wheelIndex = currentProfile.WheelIndex;

        // The outfit index selects from the character's OUT_FIT_TEXTURE list, so it must stay
        // below that list's length.
        string charactorOutFitBodyName = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(false).LockerCharacterBody + "/" + currCharProfile.OUT_FIT_TEXTURE[characterOutFit];
        string skateboardTextureName = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(false).LockerSkateboard + "/BOARD_" + (boardIndex + 1).ToString();
        string truckTextureName = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(false).LockerTrucksBoard + "/TRUCKS_" + (truckIndex + 1).ToString();
        string wheelsTextureName = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(false).LockerWheelsBoard + "/WHEELS_" + (wheelIndex + 1).ToString();

        Debug.Log(charactorOutFitBodyName);
        skaterMat.mainTexture = Utils.LoadTexture(charactorOutFitBodyName);
        boardMat.mainTexture = Utils.LoadTexture(skateboardTextureName);
        trucksMat.mainTexture = Utils.LoadTexture(truckTextureName);
        wheelsMat.mainTexture = Utils.LoadTexture(wheelsTextureName);

        // Ends by writing the outfit title and outfit cost into the common panel, with the
        // purchase button wired to OnOutFitUnlock.
        UpdateSubtitle(PLAYER_CONST.GetOutfitTitle(currentCharType, characterOutFit));
        UpdateCommonPanel(isLocked, "OnOutFitUnlock", PLAYER_CONST.GetOutfitCost(currentCharType, characterOutFit), !isLocked);
    }

    /// <summary>
    /// Shows the balance as it would be after all pending stat costs plus currentAmount. With 1000
    /// points, 300 pending and a new cost of 150, it shows 550. The Preview methods call this
    /// before adding the cost to the pending total, so the cost is counted once.
    /// </summary>
    void PreviewTotalPTS(int currentAmount)
    {
        int totalSpending = (PLAYER_CONST.PENDING_SPIN_TOTAL + PLAYER_CONST.PENDING_SPEED_TOTAL + PLAYER_CONST.PENDING_OLLIE_TOTAL + PLAYER_CONST.PENDING_BALANCE_TOTAL);
        int reducedPPT = currentProfile.ExpPoint - totalSpending - currentAmount;
        expText.Text = string.Format(Language.Get("profile_exp_text"), reducedPPT.ToString("N0"));
    }

    /// <summary>
    /// Allows a purchase when the balance minus all pending costs minus the new cost is zero or
    /// more.
    /// </summary>
    bool CanDoMorePurchase(int currentAmount)
    {
        int totalSpending = (PLAYER_CONST.PENDING_SPIN_TOTAL + PLAYER_CONST.PENDING_SPEED_TOTAL + PLAYER_CONST.PENDING_OLLIE_TOTAL + PLAYER_CONST.PENDING_BALANCE_TOTAL);
        int currentResidual = currentProfile.ExpPoint - totalSpending - currentAmount;

        if (currentResidual < 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Draws all four bars with no add-on. A stat's current value is its base MIN plus the
    /// profile's upgrades for that character.
    /// </summary>
    void AdjustUpgradeBars()
    {
        CharacterProfile charProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);
        UpdateBar(speedBar, speedText, charProfile.MIN_SPEED + currentProfile.GetSpeedByCharacter(characterIndex), 0, charProfile.MAX_SPEED, m_speedGO);
        UpdateBar(spinBar, spinText, charProfile.MIN_SPIN + currentProfile.GetSpinByCharacter(characterIndex), 0, charProfile.MAX_SPIN, m_spinGO);
        UpdateBar(ollieBar, ollieText, charProfile.MIN_OLLIE + currentProfile.GetOllieByCharacter(characterIndex), 0, charProfile.MAX_OLLIE, m_olieGO);
        UpdateBar(balanceBar, balanceText, charProfile.MIN_BALANCE + currentProfile.GetBalanceByCharacter(characterIndex), 0, charProfile.MAX_BALANCE, m_balanceGO);
        Debug.Log("Index: " + characterIndex + "Ch: Balance: " + charProfile.MIN_BALANCE + " Profile Balance: " + currentProfile.GetBalanceByCharacter(characterIndex));
    }

    /// <summary>
    /// Zeroes the preview keys and resets the stored state to PlayerSelection, so that
    /// AdjustPreview restores the snapshot once.
    /// </summary>
    void ResetPrevRecord()
    {

        PlayerPrefsExt.SetInt(LOCKER_PREVIEW_SPEED, 0);
        PlayerPrefsExt.SetInt(LOCKER_PREVIEW_OLLIE, 0);
        PlayerPrefsExt.SetInt(LOCKER_PREVIEW_BALANCE, 0);
        PlayerPrefsExt.SetInt(LOCKER_PREVIEW_SPIN, 0);

        PlayerPrefsExt.SetInt(LOCKER_ROOM_STATE, (int)LockerRoomState.PlayerSelection);
    }

    /// <summary>
    /// Off-screen offset in local units. It is used as x for sliding panels and as y for dropping
    /// the product lists.
    /// </summary>
    private float xOffSet = 20f;

    /// <summary>
    /// simulationTime is the duration of the linear slides and the delay before slide-ins and the
    /// input unlock. springSimulationTime is the duration of the spring drop of the product lists.
    /// </summary>
    private float simulationTime = 0.25f;

    private float springSimulationTime = 0.35f;

    /// <summary>
    /// Local x distance used to move the character holder off-screen.
    /// </summary>
    private float characterXOffset = 35f;

    /// <summary>
    /// Turns a percentage step into spin units, then trims it to the headroom left. With MAX 200,
    /// MIN 40, profile 100 and add-on 50, a 5% step is 10 units and the headroom is 10, giving 10.
    /// With add-on 55 the result is 5. At the maximum the result is 0.
    /// </summary>
    float GetCharacterSpinAmount(float amnt)
    {
        CharacterProfile charProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);
        amnt = amnt / 100.0f * charProfile.MAX_SPIN;
        return Mathf.Min(amnt, Mathf.Max(0.0f, charProfile.MAX_SPIN - (charProfile.MIN_SPIN + currentProfile.GetSpinByCharacter(characterIndex) + upgradeAdon.spinAddOn)));
    }

    /// <summary>
    /// Previews one spin step. The cost tier is the upgraded share of the MIN-to-MAX range after
    /// the step, rounded and clamped to 0 to 100. With MIN 40, MAX 200, profile 60 and a 10-unit
    /// step, it is 70/160 = 0.4375, which rounds to 44. A step of 0 grays the button. A shortfall
    /// offers points. Otherwise the step is logged, the cost is shown, and both the add-on and the
    /// pending total grow.
    /// </summary>
    public void PreviewSpinAddOn(float amnt)
    {
        CharacterProfile charProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);
        amnt = GetCharacterSpinAmount(amnt);
        // This value is replaced below before it is ever read.
        float currentSpin = charProfile.MIN_SPIN + currentProfile.GetSpinByCharacter(characterIndex) + upgradeAdon.spinAddOn + amnt;
        float percentage = (1.0f) * (currentProfile.GetSpinByCharacter(characterIndex) + upgradeAdon.spinAddOn + amnt) / (charProfile.MAX_SPIN - charProfile.MIN_SPIN);
        int cost = PLAYER_CONST.StatUpgradeCost((int)Mathf.Clamp(Mathf.Round(percentage * 100), 0, 100));

        if (amnt == 0)
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            SetButtonGray(m_spinGO);
        }
        else if (!CanDoMorePurchase(cost))
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.EMPTY_EXP),
               Language.Get("text_not_cash_title"), this,
               "OnBuyPoint", "OnNoBuyPoint", true, cost);
        }
        else
        {
            DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters("FavoriteCharacterUpgrade", new System.Collections.Generic.Dictionary<string, string> { { "CharacterUpgrade", "BuySpin" } });
            PlaySoundById(UISound.PURCHASE_CONFIRM);
            ShowPTSDeduction(cost);
            PreviewTotalPTS(cost);
            upgradeAdon.spinAddOn += amnt;
            PLAYER_CONST.PENDING_SPIN_TOTAL += cost;

            UpdateBar(spinBar, spinText, charProfile.MIN_SPIN + currentProfile.GetSpinByCharacter(characterIndex), upgradeAdon.spinAddOn, charProfile.MAX_SPIN, m_spinGO);
        }
        // Grays the button when current plus pending reaches the maximum exactly, which the
        // headroom trimming makes possible.
        currentSpin = charProfile.MIN_SPIN + currentProfile.GetSpinByCharacter(characterIndex) + upgradeAdon.spinAddOn;
        if (currentSpin == charProfile.MAX_SPIN)
        {
            SetButtonGray(m_spinGO);
        }
    }

    /// <summary>
    /// Same conversion and trimming as GetCharacterSpinAmount, using the speed limits and the speed
    /// add-on.
    /// </summary>
    float GetCharacterSpeedAmount(float amnt)
    {
        CharacterProfile charProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);
        amnt = amnt / 100.0f * charProfile.MAX_SPEED;
        return Mathf.Min(amnt, Mathf.Max(0.0f, charProfile.MAX_SPEED - (charProfile.MIN_SPEED + currentProfile.GetSpeedByCharacter(characterIndex) + upgradeAdon.speedAddOn)));
    }

    /// <summary>
    /// Same flow as PreviewSpinAddOn, for speed: trim the step, price it by tier, then gray the
    /// button, offer points, or add to the pending speed.
    /// </summary>
    public void PreviewSpeedAddOn(float amnt)
    {
        CharacterProfile charProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);
        amnt = GetCharacterSpeedAmount(amnt);
        float currentSpeed = charProfile.MIN_SPEED + currentProfile.GetSpeedByCharacter(characterIndex) + upgradeAdon.speedAddOn + amnt;
        float percentage = (1.0f) * (currentProfile.GetSpeedByCharacter(characterIndex) + upgradeAdon.speedAddOn + amnt) / (charProfile.MAX_SPEED - charProfile.MIN_SPEED);
        int cost = PLAYER_CONST.StatUpgradeCost((int)Mathf.Clamp(Mathf.Round(percentage * 100), 0, 100));

        if (amnt == 0)
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            SetButtonGray(m_speedGO);
        }
        else if (!CanDoMorePurchase(cost))
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.EMPTY_EXP),
               Language.Get("text_not_cash_title"), this,
              "OnBuyPoint", "OnNoBuyPoint", true, cost);
        }
        else
        {
            DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters("FavoriteCharacterUpgrade", new System.Collections.Generic.Dictionary<string, string> { { "CharacterUpgrade", "BuySpeed" } });
            PlaySoundById(UISound.PURCHASE_CONFIRM);
            ShowPTSDeduction(cost);
            PreviewTotalPTS(cost);
            upgradeAdon.speedAddOn += amnt;
            PLAYER_CONST.PENDING_SPEED_TOTAL += cost;
            UpdateBar(speedBar, speedText, charProfile.MIN_SPEED + currentProfile.GetSpeedByCharacter(characterIndex), upgradeAdon.speedAddOn, charProfile.MAX_SPEED, m_speedGO);
        }
        currentSpeed = charProfile.MIN_SPEED + currentProfile.GetSpeedByCharacter(characterIndex) + upgradeAdon.speedAddOn;
        if (currentSpeed == charProfile.MAX_SPEED)
        {
            SetButtonGray(m_speedGO);
        }
    }

    /// <summary>
    /// Same conversion and trimming as GetCharacterSpinAmount, for ollie.
    /// </summary>
    float GetCharacterOllieAmount(float amnt)
    {
        CharacterProfile charProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);
        amnt = amnt / 100.0f * charProfile.MAX_OLLIE;
        return Mathf.Min(amnt, Mathf.Max(0.0f, charProfile.MAX_OLLIE - (charProfile.MIN_OLLIE + currentProfile.GetOllieByCharacter(characterIndex) + upgradeAdon.ollieAddOn)));
    }

    /// <summary>
    /// Same flow as PreviewSpinAddOn, for ollie.
    /// </summary>
    public void PreviewOllieAddOn(float amnt)
    {
        CharacterProfile charProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);
        amnt = GetCharacterOllieAmount(amnt);
        float currentOllie = charProfile.MIN_OLLIE + currentProfile.GetOllieByCharacter(characterIndex) + upgradeAdon.ollieAddOn + amnt;
        float percentage = (1.0f) * (currentProfile.GetOllieByCharacter(characterIndex) + upgradeAdon.ollieAddOn + amnt) / (charProfile.MAX_OLLIE - charProfile.MIN_OLLIE);
        int cost = PLAYER_CONST.StatUpgradeCost((int)Mathf.Clamp(Mathf.Round(percentage * 100), 0, 100));

        if (amnt == 0)
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            SetButtonGray(m_olieGO);
        }
        else if (!CanDoMorePurchase(cost))
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.EMPTY_EXP),
               Language.Get("text_not_cash_title"), this,
               "OnBuyPoint", "OnNoBuyPoint", true, cost);
        }
        else
        {
            DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters("FavoriteCharacterUpgrade", new System.Collections.Generic.Dictionary<string, string> { { "CharacterUpgrade", "BuyOllie" } });
            PlaySoundById(UISound.PURCHASE_CONFIRM);
            ShowPTSDeduction(cost);
            PreviewTotalPTS(cost);
            upgradeAdon.ollieAddOn += amnt;
            PLAYER_CONST.PENDING_OLLIE_TOTAL += cost;

            UpdateBar(ollieBar, ollieText, charProfile.MIN_OLLIE + currentProfile.GetOllieByCharacter(characterIndex), upgradeAdon.ollieAddOn, charProfile.MAX_OLLIE, m_olieGO);
        }

        currentOllie = charProfile.MIN_OLLIE + currentProfile.GetOllieByCharacter(characterIndex) + upgradeAdon.ollieAddOn;
        if (currentOllie == charProfile.MAX_OLLIE)
        {
            SetButtonGray(m_olieGO);
        }
    }

    /// <summary>
    /// Same conversion and trimming as GetCharacterSpinAmount, for balance.
    /// </summary>
    float GetCharacterBalanceAmount(float amnt)
    {
        CharacterProfile charProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);
        amnt = amnt / 100.0f * charProfile.MAX_BALANCE;
        return Mathf.Min(amnt, Mathf.Max(0.0f, charProfile.MAX_BALANCE - (charProfile.MIN_BALANCE + currentProfile.GetBalanceByCharacter(characterIndex) + upgradeAdon.balanceAddOn)));
    }

    /// <summary>
    /// Same flow as PreviewSpinAddOn, for balance.
    /// </summary>
    public void PreviewBalanceAddOn(float amnt)
    {
        CharacterProfile charProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);
        amnt = GetCharacterBalanceAmount(amnt);
        float currentBalance = charProfile.MIN_BALANCE + currentProfile.GetBalanceByCharacter(characterIndex) + upgradeAdon.balanceAddOn + amnt;
        float percentage = (1.0f) * (currentProfile.GetBalanceByCharacter(characterIndex) + upgradeAdon.balanceAddOn + amnt) / (charProfile.MAX_BALANCE - charProfile.MIN_BALANCE);

        int cost = PLAYER_CONST.StatUpgradeCost((int)Mathf.Clamp(Mathf.Round(percentage * 100), 0, 100));

        if (amnt == 0)
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            SetButtonGray(m_balanceGO);
        }
        else if (!CanDoMorePurchase(cost))
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.EMPTY_EXP),
               Language.Get("text_not_cash_title"), this,
               "OnBuyPoint", "OnNoBuyPoint", true, cost);
        }
        else
        {
            DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters("FavoriteCharacterUpgrade", new System.Collections.Generic.Dictionary<string, string> { { "CharacterUpgrade", "BuyBalance" } });
            PlaySoundById(UISound.PURCHASE_CONFIRM);
            ShowPTSDeduction(cost);
            PreviewTotalPTS(cost);
            upgradeAdon.balanceAddOn += amnt;
            PLAYER_CONST.PENDING_BALANCE_TOTAL += cost;
            UpdateBar(balanceBar, balanceText, charProfile.MIN_BALANCE + currentProfile.GetBalanceByCharacter(characterIndex), upgradeAdon.balanceAddOn, charProfile.MAX_BALANCE, m_balanceGO);
        }

        currentBalance = charProfile.MIN_BALANCE + currentProfile.GetBalanceByCharacter(characterIndex) + upgradeAdon.balanceAddOn;
        if (currentBalance == charProfile.MAX_BALANCE)
        {
            SetButtonGray(m_balanceGO);
        }
    }

    /// <summary>
    /// Selection state shared by all tabs. characterIndex ranges over 0 to 8, and characterOutFit
    /// over 0 to that character's MAX_OUTFIT. isLocked is overwritten by whichever Sync or slide-in
    /// ran last, so its meaning follows the current tab.
    /// </summary>
    int characterOutFit;
    int characterIndex;
    bool isLocked;
    eCharType currentCharType;
    CharacterAddOn upgradeAdon;
    private UIButtonExtention btnSpeed, btnBalance, btnOllie, btnSpin;
    private UIButton btnBack;
    private UIButtonExtention btnBackExt;
    private UIButton btnConfirm;
    private UIButtonExtention btnConfirmExt;
    private GameObject profileGO;
    private GameObject buttonsGO;
    private GameObject charUpgrade;
    private GameObject charSelection;
    private GameObject upgradePanel;
    private GameObject commonPanelGO;
    private GameObject outfitGO;
    private GameObject boardGO;
    private GameObject trucksGO;
    private GameObject wheelsGO;
    private GameObject infoPanel;
    private GameObject characterBackgroundGO;
    private GameObject skateBackgroundGO;
    //Common Panel
    private GameObject lockPadGO;
    private SpriteText titleText;
    // Buttons
    UIStateToggleBtn characterBTN, outfitBTN, boardBTN, trucksBTN, wheelsBTN;
    UIButton goofyStanceBTN, regularStanceBTN,
    buyPtsBTN,
    leftArrowBTN, rightArrowBTN,
    purchaseBTN, continueBTN;

    GameObject freeExpBTN;

    // Upgrade
    bool isUpgrading;
    /// <summary>
    /// True until the first PlayerSelectionSlideIn, PlayerUpgradeSlideIn or PlayerOutfitSlideIn
    /// clears it. The upgrade and outfit slide-ins use it to detect a direct open after a shop
    /// visit.
    /// </summary>
    bool isFirstViewing = true;

    GameObject boardProductGO, boardUICompoGO, boardDescGO;
    SpriteText tightValue;
    GameObject trucksProductGO, trucksUICompoGO, trucksUITightnessGO, trucksDescGO, trucksTightNessGO;
    GameObject wheelsProductGO, wheelsUICompoGO, wheelsDescGO;
    SpriteText sDescText;
    UIButton sUpgradeBTN;
    UIButtonExtention sUpgradeBTNExt;

    // Upgrade
    int totalPTSDeducted;
    /// <summary>
    /// Set while a popup is open, so OnGamePadOpen skips the base handling. m_lastNav holds the
    /// focused button to restore afterwards.
    /// </summary>
    bool m_localPopupOpend = false;
    UIButtonNavigation m_lastNav;

    /// <summary>
    /// Incremented on each SyncBoard call.
    /// </summary>
    int boardChangeCount = 1;

    #region NAV_SCRIPT

    /// <summary>
    /// Requests an offer from the mediation controller when one exists, then shows a popup that
    /// calls OnWatchVideo or OnShowOfferWall.
    /// </summary>
    void OnMoreExp()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        CheckLocationPermission();

        if (RRMediation.RRMediationController.INSTANCE != null)
            RRMediation.RRMediationController.INSTANCE.RequestOffer();
        PopUpController.GetInstance().ShowRewardPopup(this, "OnWatchVideo", "OnShowOfferWall");
    }

    /// <summary>
    /// Locks input and shows an activity indicator while a video is fetched, with 10 passed as its
    /// timeout argument. ClearVideoInputLock runs after 5 seconds regardless. A loaded ad plays at
    /// once; otherwise one is requested, and the ready or failed event continues the flow.
    /// </summary>
    void OnWatchVideo()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        m_didPressVideoButton = true;
        if (RRMediation.RRMediationController.INSTANCE != null)
        {
            UIManager.instance.LockInput();
            DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(true, 10.0f);
            Invoke("ClearVideoInputLock", 5);

            if (RRMediation.RRMediationController.INSTANCE.IsVideoAdLoaded())
            {
                HandleVideoAdReady();
            }
            else
            {
                RRMediation.RRMediationController.INSTANCE.RequestRichMedia(true);
            }
        }
    }

    void OnShowOfferWall()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        UISoundController.GetInstance().StopUIMusic(false);
        if (RRMediation.RRMediationController.INSTANCE != null)
        {
            RRMediation.RRMediationController.INSTANCE.ShowOffer();
        }
    }

    /// <summary>
    /// Plays the video only when the user pressed the button. The flag is cleared first, so a later
    /// ready event does not replay it. UI music pauses while the ad runs.
    /// </summary>
    void HandleVideoAdReady()
    {
        if (m_didPressVideoButton && RRMediation.RRMediationController.INSTANCE != null)
        {
            m_didPressVideoButton = false;
            UIManager.instance.UnlockInput(false);
            UISoundController.GetInstance().PauseUIMusic(false);
            DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false, 0);
            RRMediation.RRMediationController.INSTANCE.ShowVideoAd();
        }
    }

    /// <summary>
    /// Undoes the video wait (input lock, music, indicator) and tells the user no video is
    /// available.
    /// </summary>
    void HandleVideoAdFailed()
    {
        UIManager.instance.UnlockInput(false);
        UISoundController.GetInstance().PlayUIMusic(false);
        DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false, 0);
        PopUpController.GetInstance().ShowInfoPopup(Language.Get("reward_video_player_novideo"), Language.Get(EN_LANG.FAILED_TEXT),
            null, null, false);
    }

    public void HandleOfferWallFailed()
    {
        PopUpController.GetInstance().ShowInfoPopup(Language.Get("popup_inapp_error_text"), Language.Get("popup_failed_title"),
            null, null, false);
    }

    /// <summary>
    /// Also clears the UIManager input lock, releasing whatever lock is still held when the video
    /// wait times out or is cancelled.
    /// </summary>
    void ClearVideoInputLock()
    {
        UIManager.instance.UnlockInput(false);
        UIManager.instance.ClearInputLock();
    }

    /// <summary>
    /// Credits the reward after the multiplier and refreshes the header. PreviewTotalPTS(0) then
    /// re-applies any pending upgrade costs to the displayed balance, since ConfigProfile wrote the
    /// raw total.
    /// </summary>
    protected void HandleUserReward(int reward)
    {
        Debug.Log("Received reward of " + PluginController.INSTANCE.EXPMultiplier(reward));
        currentProfile.ExpPoint += PluginController.INSTANCE.EXPMultiplier(reward);
        UISoundController.GetInstance().PlayUIMusic(false);
        ConfigProfile();
        PopUpController.GetInstance().ShowSmallInfoPopup(string.Format(Language.Get("popup_experience_points_text"), PluginController.INSTANCE.EXPMultiplier(reward).ToString("N0")),
            Language.Get("popup_sucessful_title"), this);
        PreviewTotalPTS(0);
    }

    // Purchase Sequence
    void OnBuyPoint()
    {
        // Before leaving for the shop, saves what Start restores afterwards: the pending add-ons
        // into statics when upgrading, the character, outfit and state into PlayerPrefsExt, and
        // the equipment indices into statics.
        PlaySoundById(UISound.CLICK_SOUND);
        if (lockerState == LockerRoomState.PlayerUpgrade)
        {
            lastSpeedAddOn = upgradeAdon.speedAddOn;
            lastOllieAddOn = upgradeAdon.ollieAddOn;
            lastBalanceAddon = upgradeAdon.balanceAddOn;
            lastSpinAddOn = upgradeAdon.spinAddOn;
        }
        PlayerPrefsExt.SetInt(LOCKER_PREVIEW_CHAR, characterIndex);
        PlayerPrefsExt.SetInt(LOCKER_PREVIEW_OUTFIT, characterOutFit);
        PlayerPrefsExt.SetInt(LOCKER_ROOM_STATE, (int)lockerState);
        lastBoardIndex = boardIndex;
        lastTruckIndex = truckIndex;
        lastWheelIndex = wheelIndex;
        StartCoroutine(LoadLevelByName(CONST.SKATE_SHOP));
    }

    /// <summary>
    /// Offers a rewarded video instead of the shop, but only with an internet connection, a
    /// mediation controller present and a non-TV device. Otherwise it does nothing.
    /// </summary>
    void OnNoBuyPoint()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        if (DorbeBex.RRApplication.internetReachability != NetworkReachability.NotReachable && RRMediation.RRMediationController.INSTANCE != null && !isTV)
        {
            PopUpController.GetInstance().ShowLargeYesNoPopup(string.Format(Language.Get("reward_popup_sessionresults_desc"), PluginController.INSTANCE.EXPMultiplier(RRMediation.RRMediationController.INSTANCE.RewardAmount)),
                                   Language.Get("reward_popup_sessionresults_title"), this, "OnWatchVideo", null, false, 0);
        }
    }

    /// <summary>
    /// Static fields outlive this component across scene loads, which is how the shop round trip
    /// carries selection and add-ons back to Start.
    /// </summary>
    static int lastBoardIndex = -1;
    static int lastTruckIndex = -1;
    static int lastWheelIndex = -1;
    static LockerRoomState lastState;
    /// <summary>
    /// Writes BoardSelection for the next Start to open with; it is reset after that one read.
    /// </summary>
    public static void ForceBoardState()
    {
        PlayerPrefsExt.SetInt(LOCKER_ROOM_STATE, (int)LockerRoomState.BoardSelection);
    }

    /// <summary>
    /// PlayerPrefsExt keys. The speed, ollie, balance and spin preview keys are only written, set
    /// to 0 by ResetPrevRecord.
    /// </summary>
    static string LOCKER_ROOM_STATE = "LOCKER_ROOM_STATE";
    static string LOCKER_PREVIEW_SPEED = "LOCKER_PREVIEW_SPEED";
    static string LOCKER_PREVIEW_OLLIE = "LOCKER_PREVIEW_OLLIE";
    static string LOCKER_PREVIEW_BALANCE = "LOCKER_PREVIEW_BALANCE";
    static string LOCKER_PREVIEW_SPIN = "LOCKER_PREVIEW_SPIN";
    static string LOCKER_PREVIEW_CHAR = "LOCKER_PREVIEW_CHAR";
    static string LOCKER_PREVIEW_OUTFIT = "LOCKER_PREVIEW_OUTFIT";

    static float lastSpeedAddOn; static float lastOllieAddOn; static float lastBalanceAddon; static float lastSpinAddOn;

    /// <summary>
    /// Restores the add-ons saved before a shop visit and redraws all four bars with them. The
    /// header shows the balance minus the PLAYER_CONST pending totals, which are static and so
    /// still hold the costs from before the visit. It then resets the stored preview records.
    /// </summary>
    void AdjustPreview()
    {
        CharacterProfile charProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);

        upgradeAdon.speedAddOn = lastSpeedAddOn;
        upgradeAdon.ollieAddOn = lastOllieAddOn;
        upgradeAdon.balanceAddOn = lastBalanceAddon;
        upgradeAdon.spinAddOn = lastSpinAddOn;

        UpdateBar(spinBar, spinText, charProfile.MIN_SPIN + currentProfile.GetSpinByCharacter(characterIndex), upgradeAdon.spinAddOn, charProfile.MAX_SPIN, m_spinGO);
        UpdateBar(speedBar, speedText, charProfile.MIN_SPEED + currentProfile.GetSpeedByCharacter(characterIndex), upgradeAdon.speedAddOn, charProfile.MAX_SPEED, m_speedGO);
        UpdateBar(ollieBar, ollieText, charProfile.MIN_OLLIE + currentProfile.GetOllieByCharacter(characterIndex), upgradeAdon.ollieAddOn, charProfile.MAX_OLLIE, m_olieGO);
        UpdateBar(balanceBar, balanceText, charProfile.MIN_BALANCE + currentProfile.GetBalanceByCharacter(characterIndex), upgradeAdon.balanceAddOn, charProfile.MAX_BALANCE, m_balanceGO);

        int totalSpending = (PLAYER_CONST.PENDING_SPIN_TOTAL + PLAYER_CONST.PENDING_SPEED_TOTAL + PLAYER_CONST.PENDING_OLLIE_TOTAL + PLAYER_CONST.PENDING_BALANCE_TOTAL);
        int reducedPPT = currentProfile.ExpPoint - totalSpending;
        expText.Text = string.Format(Language.Get("profile_exp_text"), reducedPPT.ToString("N0"));

        ResetPrevRecord();
    }
    /// <summary>
    /// Updates each stat button with the price of its next 5% step, using the same tier formula as
    /// the Preview methods. At a stat's maximum the step is 0, so the price shown is for the
    /// current tier.
    /// </summary>
    void UpdateStatCost()
    {
        //Speed
        CharacterProfile charProfile = PLAYER_CONST.GetCharacterProfile(characterIndex);
        float amnt = GetCharacterSpeedAmount(5f);
        float percentage = (1.0f) * (currentProfile.GetSpeedByCharacter(characterIndex) + upgradeAdon.speedAddOn + amnt) / (charProfile.MAX_SPEED - charProfile.MIN_SPEED);
        int pptspeed = PLAYER_CONST.StatUpgradeCost((int)Mathf.Clamp(Mathf.Round(percentage * 100), 0, 100));
        //Spin
        amnt = GetCharacterSpinAmount(5f);
        percentage = (1.0f) * (currentProfile.GetSpinByCharacter(characterIndex) + upgradeAdon.spinAddOn + amnt) / (charProfile.MAX_SPIN - charProfile.MIN_SPIN);
        int pptspin = PLAYER_CONST.StatUpgradeCost((int)Mathf.Clamp(Mathf.Round(percentage * 100), 0, 100));
        //Ollie
        amnt = GetCharacterOllieAmount(5f);
        percentage = (1.0f) * (currentProfile.GetOllieByCharacter(characterIndex) + upgradeAdon.ollieAddOn + amnt) / (charProfile.MAX_OLLIE - charProfile.MIN_OLLIE);
        int pptolley = PLAYER_CONST.StatUpgradeCost((int)Mathf.Clamp(Mathf.Round(percentage * 100), 0, 100));
        //Balance
        amnt = GetCharacterBalanceAmount(5f);
        percentage = (1.0f) * (currentProfile.GetBalanceByCharacter(characterIndex) + upgradeAdon.balanceAddOn + amnt) / (charProfile.MAX_BALANCE - charProfile.MIN_BALANCE);
        int pptbalnace = PLAYER_CONST.StatUpgradeCost((int)Mathf.Clamp(Mathf.Round(percentage * 100), 0, 100));
        //Speed
        UpdateStatButton(m_speedGO, pptspeed);
        //Spin
        UpdateStatButton(m_spinGO, pptspin);
        //Ollie
        UpdateStatButton(m_olieGO, pptolley);
        //Balance
        UpdateStatButton(m_balanceGO, pptbalnace);
    }

    /// <summary>
    /// Writes the cost into the button's label with the shared cost format, overriding its current
    /// text.
    /// </summary>
    void UpdateStatButton(GameObject rootGo, int cost)
    {
        UIButtonExtention btn = rootGo.GetComponent<UIButtonExtention>();
        btn.SetTextByForce(string.Format(Language.Get("char_selection_btn_cost_exp"), cost));
    }

    /// <summary>
    /// Discards pending add-ons and costs. Nothing was deducted during the preview, so
    /// ConfigProfile puts the real balance back in the header.
    /// </summary>
    public void CancelUpgrade()
    {
        upgradeAdon.speedAddOn = 0.0f;
        upgradeAdon.ollieAddOn = 0.0f;
        upgradeAdon.balanceAddOn = 0.0f;
        upgradeAdon.spinAddOn = 0.0f;

        PLAYER_CONST.PENDING_SPIN_TOTAL = 0;
        PLAYER_CONST.PENDING_SPEED_TOTAL = 0;
        PLAYER_CONST.PENDING_OLLIE_TOTAL = 0;
        PLAYER_CONST.PENDING_BALANCE_TOTAL = 0;
        ConfigProfile();
    }

    /// <summary>
    /// Shows "-N" under the balance for 1.5 seconds. Cancelling the pending hide first means quick
    /// repeated purchases keep the text visible from the latest one.
    /// </summary>
    void ShowPTSDeduction(int pts)
    {
        expSubTextExt.SendMessage("Hide", false);
        expSubTextExt.Text = string.Format(Language.Get("profile_exp_text"), ("-" + pts.ToString("N0")));
        CancelInvoke("HidePTSDeduction");
        Invoke("HidePTSDeduction", 1.5f);
    }

    void HidePTSDeduction()
    {
        expSubTextExt.SendMessage("Hide", true);
    }

    /// <summary>
    /// Called by name two seconds after SaveUpgrade, to hide the deduction and show the new
    /// balance.
    /// </summary>
    void UpdateProfileExp()
    {
        expSubTextExt.SendMessage("Hide", true);//Exp Subtext
        ConfigProfile();
    }

    /// <summary>
    /// Commits the add-ons to the profile, sums the pending costs, and clears both the add-ons and
    /// the totals. It shows the deduction when the sum is positive, then subtracts it from the
    /// balance.
    /// </summary>
    public void SaveUpgrade()
    {
        currentProfile.UpgradeCharacterSpeed(characterIndex, upgradeAdon.speedAddOn);
        currentProfile.UpgradeCharacterOllie(characterIndex, upgradeAdon.ollieAddOn);
        currentProfile.UpgradeCharacterBalance(characterIndex, upgradeAdon.balanceAddOn);
        currentProfile.UpgradeCharacterSpin(characterIndex, upgradeAdon.spinAddOn);

        totalPTSDeducted = PLAYER_CONST.PENDING_SPIN_TOTAL + PLAYER_CONST.PENDING_SPEED_TOTAL + PLAYER_CONST.PENDING_OLLIE_TOTAL + PLAYER_CONST.PENDING_BALANCE_TOTAL;
        upgradeAdon.speedAddOn = 0.0f;
        upgradeAdon.ollieAddOn = 0.0f;
        upgradeAdon.balanceAddOn = 0.0f;
        upgradeAdon.spinAddOn = 0.0f;

        PLAYER_CONST.PENDING_SPIN_TOTAL = 0;
        PLAYER_CONST.PENDING_SPEED_TOTAL = 0;
        PLAYER_CONST.PENDING_OLLIE_TOTAL = 0;
        PLAYER_CONST.PENDING_BALANCE_TOTAL = 0;

        if (totalPTSDeducted > 0)
        {
            expSubTextExt.SendMessage("Hide", false);//Exp Subtext
            expSubTextExt.Text = string.Format(Language.Get("profile_exp_text"), ("-" + totalPTSDeducted.ToString("N0")));
        }
        currentProfile.ExpPoint -= totalPTSDeducted;
        Invoke("UpdateProfileExp", 2.0f);
    }

    void OnGoToTutorial()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        CONST.ShowTutorial();
    }

    // Controller

    protected override void OnEnableImpl()
    {
        // Binds the controller, popup and mediation events. OnDisableImpl removes each one with
        // the same handler, so a disabled screen stops receiving them.
        RRInput.Instance.BindNavigateEvent(OnChangeNavigation);
        RRInput.Instance.BindOkEvent(OnItemSelect);
        RRInput.Instance.BindUpdateEvent(OnXperiaUpdate);
        RRInput.Instance.BindCancelEvent(OnControllerBack);
        RRInput.Instance.BindDeviceBackEvent(OnControllerBack);
        RRMediation.RRMediationController.INSTANCE.getBannerTypeForScene += INSTANCE_getBannerTypeForScene;
        PopUpController.onPopupOpen += OnPopupOpen;
        PopUpController.onPopupDone += OnPopupDone;
        RRMediation.RRMediationController.INSTANCE.rewardReceivedEvent                += HandleUserReward;
        RRMediation.RRMediationController.INSTANCE.videoAdReadyEevent                 += HandleVideoAdReady;
        RRMediation.RRMediationController.INSTANCE.videoAdRequestFailedEevent         += HandleVideoAdFailed;
        RRMediation.RRMediationController.INSTANCE.videoAdRequestCancelledEvent       += MediationController_videoAdRequestCancelledEvent;
        RRMediation.RRMediationController.INSTANCE.offerRequestFailedEevent           += HandleOfferWallFailed;
        RRMediation.RRMediationController.INSTANCE.offerRequestFinishedEevent         += HandleOfferWallFinished;
    }

    /// <summary>
    /// A cancelled video request restarts the music, releases the input lock set by OnWatchVideo,
    /// and re-shows the banner when mediation is implemented.
    /// </summary>
    void MediationController_videoAdRequestCancelledEvent()
    {
        UISoundController.GetInstance().PlayUIMusic(false);
        ClearVideoInputLock();
        if (DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented())
        {
            DorbeBex.DorbeBexs.GetInstance().MediationController.ShowBannerAd();
        }
    }

    protected override void OnDisableImpl()
    {

        RRInput.Instance.UnbindNavigateEvent(OnChangeNavigation);
        RRInput.Instance.UnbindOkEvent(OnItemSelect);
        RRInput.Instance.UnbindUpdateEvent(OnXperiaUpdate);
        RRInput.Instance.UnbindCancelEvent(OnControllerBack);
        RRInput.Instance.UnbindDeviceBackEvent(OnControllerBack);
        RRMediation.RRMediationController.INSTANCE.getBannerTypeForScene -= INSTANCE_getBannerTypeForScene;
        PopUpController.onPopupOpen -= OnPopupOpen;
        PopUpController.onPopupDone -= OnPopupDone;
        RRMediation.RRMediationController.INSTANCE.rewardReceivedEvent                -= HandleUserReward;
        RRMediation.RRMediationController.INSTANCE.videoAdReadyEevent                 -= HandleVideoAdReady;
        RRMediation.RRMediationController.INSTANCE.videoAdRequestFailedEevent         -= HandleVideoAdFailed;
        RRMediation.RRMediationController.INSTANCE.videoAdRequestCancelledEvent       -= MediationController_videoAdRequestCancelledEvent;
        RRMediation.RRMediationController.INSTANCE.offerRequestFailedEevent           -= HandleOfferWallFailed;
        RRMediation.RRMediationController.INSTANCE.offerRequestFinishedEevent         -= HandleOfferWallFinished;
    }

    /// <summary>
    /// After the offer wall closes, the music restarts and the banner is shown again when mediation
    /// is implemented.
    /// </summary>
    public void HandleOfferWallFinished()
    {
        UISoundController.GetInstance().PlayUIMusic(false);
        if (DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented())
        {
            DorbeBex.DorbeBexs.GetInstance().MediationController.ShowBannerAd();
        }
    }

    /// <summary>
    /// Also registered as the mediation controller's banner-type callback: Tv on TV devices,
    /// Rectangle everywhere else.
    /// </summary>
    RRMediation.eSceneAdSize INSTANCE_getBannerTypeForScene()
    {
        if (isTV)
        {
            return RRMediation.eSceneAdSize.Tv;
        }
        return RRMediation.eSceneAdSize.Rectangle;
    }

    /// <summary>
    /// Events already marked dirty are ignored. During an upgrade, back discards the pending
    /// upgrade. Otherwise it leaves the screen.
    /// </summary>
    void OnControllerBack(ref eInputEvent evt)
    {
        if (!evt.isDirty)
        {
            if (isUpgrading)
            {
                OnUpgradeBack();
            }
            else
            {
                OnBack();
            }
        }
    }

    /// <summary>
    /// Saves the focused button and clears the highlight while a popup has input.
    /// </summary>
    void OnPopupOpen()
    {
        m_localPopupOpend = true;
        m_lastNav = currentNav;
        ItemDeselect();
    }

    /// <summary>
    /// Restores focus to the saved button if it is still active in the hierarchy. Otherwise a new
    /// one is found.
    /// </summary>
    void OnPopupDone()
    {
        m_localPopupOpend = false;
        if (RRInput.AnyActiveController())
        {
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

    /// <summary>
    /// The base gamepad-open handling is skipped while a popup is open.
    /// </summary>
    protected override void OnGamePadOpen()
    {
        if (!m_localPopupOpend)
        {
            base.OnGamePadOpen();
        }
    }

    /// <summary>
    /// Non-tab buttons get the base close handling. For tab toggles, only the last chosen tab gets
    /// it and is forced back to ON. Other tabs are left unchanged.
    /// </summary>
    protected override void OnGamePadClose()
    {
        if (CanUseCaurrentNav)
        {
            UIStateToggleBtn btn = currentNav.owner.GetComponent<UIStateToggleBtn>();
            if (btn == null)
            {
                base.OnGamePadClose();
                return;
            }
            if (m_selectedTab != null)
                if (currentNav.owner == m_selectedTab)
                {
                    base.OnGamePadClose();
                    btn.SetToggleState("ON");
                }
        }
    }


    /// <summary>
    /// Sends the focused button's callback name with SendMessage, the same method a tap on that
    /// button calls.
    /// </summary>
    void OnItemSelect(ref eInputEvent evt)
    {

        if (!evt.isDirty)
        {
            if (CanUseCaurrentNav)
            {
                if (CanBeActiveNav())
                {
                    SendMessage(currentNav.CallBack);
                }
            }
        }
    }

    /// <summary>
    /// Ignored while UIManager blocks input. Down from the upgrade button or an arrow jumps to the
    /// current state's tab. Other moves go to the neighbour from the graph. Tab toggles are never
    /// highlighted, and moving from one tab to another sends OK at once, so stepping along the tabs
    /// switches panels. With no usable focus and no popup open, a new focus is found.
    /// </summary>
    void OnChangeNavigation(RRInput.eInputNavigation direction, ref eInputEvent evt)
    {
        if (UIManager.instance.blockInput)
        {
            return;
        }
        if (CanUseCaurrentNav && navButtonList.Count > 0 && CanBeActiveNav())
        {
            if (direction == RRInput.eInputNavigation.Down)
            {
                if (currentNav.CallBack == "OnUpgrade" || currentNav.CallBack == "OnRightArrow" || currentNav.CallBack == "OnLeftArrow")
                {
                    SetUIControlState(currentNav.owner, false);
                    if (lockerState == LockerRoomState.PlayerSelection)
                    {
                        SetNavBy(characterBTN.gameObject);
                    }
                    else if (lockerState == LockerRoomState.OutfitSelection)
                    {
                        SetNavBy(outfitBTN.gameObject);
                    }
                    else if (lockerState == LockerRoomState.BoardSelection)
                    {
                        SetNavBy(boardBTN.gameObject);
                    }
                    else if (lockerState == LockerRoomState.TrucksSelection)
                    {
                        SetNavBy(trucksBTN.gameObject);
                    }
                    else
                    {
                        SetNavBy(wheelsBTN.gameObject);
                    }
                    return;
                }
            }
            UIButtonNavigation item = GetNavigationObject(currentNav.owner, direction);
            if (item != null)
            {
                UIStateToggleBtn btn = currentNav.owner.GetComponent<UIStateToggleBtn>();
                if (!btn)
                {
                    SetUIControlState(currentNav.owner, false);
                }

                currentNav = item;
                UIStateToggleBtn btn2 = currentNav.owner.GetComponent<UIStateToggleBtn>();
                if (btn2)
                {
                    if (btn)
                    {
                        OnItemSelect(ref evt);
                    }
                }
                else
                {
                    SetUIControlState(currentNav.owner, true);
                }
            }
            else
            {
                print("OnChangeNavigation -> " + direction + " no Nav!");
            }
        }
        else if (!PopUpController.GetInstance().IsPopupActive())
        {
            FindNextNav();
        }
    }
    #endregion

}
