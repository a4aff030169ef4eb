/*
 * Drives the options screen, a Unity UI controller with three tabbed panels: game settings,
 * profile details with social and account buttons, and language choice. Start looks up the
 * prefab's child objects, wires each button's callback by method name and registers controller
 * navigation neighbours. It then opens the tab kept in the static currentState, which keeps its
 * value across scene reloads. Settings are written straight to PlayerPrefsExt as the arrows are
 * pressed, and their labels are redrawn through the Get...Txt helpers. OnEnableImpl and
 * OnDisableImpl pair every event subscription. Controller input flows through OnChangeNavigation
 * and OnItemSelect, which calls the focused entry's callback name through SendMessage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds on UIController, which supplies prefabGO, AddNavButton, currentNav, the popup queue and
/// scene loading. The Config methods must run in Start's order, because later ones read fields that
/// earlier ones set.
/// </summary>
public class OptionMenuHandler : UIController
{
    /// <summary>
    /// Minimum gap, in unscaled seconds, between accepted presses of the game network button. If a
    /// press is accepted at 10.0, a press at 12.5 only plays the locked sound, and a press at 13.1
    /// goes through.
    /// </summary>
    const float m_clickLockTime = 3.0f;

    /// <summary>
    /// Names the panel on show. OnBack stores NotDefined so that the next Start falls into the
    /// default branch and opens game settings.
    /// </summary>
    private enum OptionMenuState { GameSettings = 0, ProfileSettings, LangPage, NotDefined };

    /// <summary>
    /// Containers found once in Start under prefabGO. The Show methods switch langGO, gameOptionsGO
    /// and profilesGO on and off so that one panel is active at a time.
    /// </summary>
    private GameObject buttonsGO;
    private GameObject langGO;
    private GameObject gameOptionsGO;
    private GameObject profilesGO; //Contain profile, def
    private GameObject userProfileGO;
    private UIButton buyPtsBTN;
    //** store cur profile
    private PlayerProfile currentProfile;               //**

    private GameObject titleGO;
    private SpriteText titleText;
    private SpriteText expSubTextExt;
    private UIButton continueBTN;
    private UIStateToggleBtn gameSettingsBTN;           //**
    private UIStateToggleBtn profileSettingsBTN;         //**
    private UIStateToggleBtn langSettingsBTN;            //** //**
    private GameObject m_gameNetworkConnect;
    private GameObject m_gameNetworkDisconnect;

	/// <summary>
	/// Unscaled time of the last accepted game network press. Because it starts at 0, the first
	/// press goes through once more than m_clickLockTime has passed since startup.
	/// </summary>
	private float m_lastClickTime = 0;

    /// <summary>
    /// Static, so it survives a reload of this scene. After a language switch reloads OPTION_MENU,
    /// it still holds LangPage and Start reopens the language tab.
    /// </summary>
    static OptionMenuState currentState = OptionMenuState.GameSettings;

    private string fbUserId = string.Empty;

    //** 5 slots for the profiles
    private UIStateToggleBtn[] slotList = new UIStateToggleBtn[5];

    /// <summary>
    /// Horizontal distance, in local units, that panels slide in from or out to. The left side uses
    /// -20 and the right side +20.
    /// </summary>
    private float xOffSet = 20.0f;                   //**
    /// <summary>
    /// Tween length in seconds. The slide-out methods also delay the next Show call by this amount,
    /// so the new panel appears when the slide ends.
    /// </summary>
    private float simulationTime = 0.35f;                 //**
    private SpriteText m_emailId;
	private UIButtonExtention m_facebookExt;
	private UIButtonExtention m_twitterExt;

    private string selectedProfileName = string.Empty;
    /// <summary>
    /// Link set by the last partner or terms button. OnOpenURL opens whatever this holds when the
    /// player confirms the popup.
    /// </summary>
    private string urlToOpen = string.Empty;

    /// <summary>
    /// Local positions captured by SetDefaultPos after the Config steps. The slide-in tweens use
    /// them as the targets that panels return to.
    /// </summary>
    private Vector3 continueBTNdefaultPos = new Vector3(0f,0f,0f);
    private Vector3 titleGOdefaultPos = new Vector3(0f,0f,0f);
    private Vector3 settingsRightGOdefaultPos = new Vector3(0f,0f,0f);
    private Vector3 settingsLeftGOdefaultPos = new Vector3(0f,0f,0f);

    private GameObject profileLeftGO;
    private GameObject profileRightGO;
	/// <summary>
	/// Stays true until the game settings panel has been shown once. The first showing applies the
	/// stored values and slides the panels in. Later showings re-sync from prefs with no animation.
	/// </summary>
	private bool isFirstViewing = true;		//**

    //** store setting values
    private AudioLevel oldMusicLevel;
    private AudioLevel oldSoundLevel;
    private ToggleValue oldAutoSubmit;
    private ToggleValue oldLBState;
    private SteeringSystem oldSteering;
    private TruckLevel oldTruckLevel;
    private ToggleValue oldVideo;
    private QLevel oldQuality;
    //**

	private UIStateToggleBtn stateBtn;
	private UIToggleExtension toggleBtn;
    private GameObject settingsLeftGO;
    private GameObject settingsRightGO;
    private GameObject m_selectedTab;			//** for keep track of currently active tab's LangSettingBTN

	/// <summary>
	/// Passed to the trick list by MoveList. It starts as Keyboard.
	/// </summary>
	private eControllerType activeController = eControllerType.Keyboard;

	/// <summary>
	/// Reused by rename and reset, so both redraw the same detail entry.
	/// </summary>
	private int selectedProfileIndex = 0;			//** for keep track of what profile is selected


    //** MONOBEHAVIOUR METHODS

    public override void Awake()
    {
        // Both assignments are made before base.Awake, so they are already in place while the base
        // class runs its Awake.
        CONST.GAME_STATE = GameState.UI;

        prefabName = "OPTION_MENU_";
        base.Awake();
    }

    public override void Start()
    {
        base.Start();
        //** store current profile
        currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();
        // The panel containers must be found first, because every Config method below searches
        // inside them.
        buttonsGO = Utils.FindChildByName(prefabGO, "BUTTONS", false);
        langGO = Utils.FindChildByName(prefabGO, "LANGUAGES", false);
        gameOptionsGO = Utils.FindChildByName(prefabGO, "SETTINGS", false);
        profilesGO = Utils.FindChildByName(prefabGO, "PROFILES", false);
        userProfileGO = Utils.FindChildByName(prefabGO, "PROFILE_INFO", false);
        profileLeftGO = Utils.FindChildByName(profilesGO, "LEFT_SIDE", false);
        profileRightGO = Utils.FindChildByName(profilesGO, "RIGHT_SIDE", false);
        // Order matters. ConfigSharedBTN uses profileLeftGO and langGO found above. ConfigProfile
        // reads profileSettingsBTN, which ConfigSharedBTN sets. SetDefaultPos reads settingsLeftGO
        // and settingsRightGO, which ConfigGameSettings finds.
        ConfigCommon();
        ConfigUserInfo();
        ConfigSharedBTN();
        ConfigProfile();
        ConfigGameSettings();
        // Positions must be captured before any Show call below, because ShowGameSettings tweens
        // the panels back to these values.
        SetDefaultPos();
        //** Language buttons
        ConfigLanguage();
        //**
        if (currentState == OptionMenuState.LangPage)
        {
            // Opening on the language tab clears isFirstViewing. A later switch to game settings
            // then re-syncs from prefs instead of running the slide-in.
            isFirstViewing = false;
            langSettingsBTN.SetToggleState("ON");
            profileSettingsBTN.SetToggleState("OFF");
            gameSettingsBTN.SetToggleState("OFF");
            ShowLangSettings();
        }
        else if (currentState == OptionMenuState.ProfileSettings)
        {
            // Each branch sets all three tab toggles, so only the restored tab shows ON.
            langSettingsBTN.SetToggleState("OFF");
            profileSettingsBTN.SetToggleState("ON");
            gameSettingsBTN.SetToggleState("OFF");
            ShowProfileSettings();
        }
        else
        {
            // Covers both GameSettings and NotDefined, so a fresh visit after OnBack opens on game
            // settings.
            langSettingsBTN.SetToggleState("OFF");
            profileSettingsBTN.SetToggleState("OFF");
            gameSettingsBTN.SetToggleState("ON");
            ShowGameSettings();
        }
        // With a controller active, FindNextNav runs 0.3 seconds later through Invoke to give the
        // screen its first focus.
        if( RRInput.AnyActiveController() )
		{
			Invoke( "FindNextNav", 0.3f );
		}
        // The banner is shown whenever the mediation controller reports it is implemented.
        // ConfigCommon hides the title and the top bar under the same check, except on TV.
        if (DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented())
        {
            DorbeBex.DorbeBexs.GetInstance().MediationController.ShowBannerAd();
        }
        // Puts the pending-reward check into the base class's popup queue, and NextPopup starts
        // working through that queue.
        m_popupQueue.Enqueue(CheckPendingReward);
        NextPopup();
    }

    //Start is not called when a gameobject and all attached scripts are set to inactive and then set to active again
    protected override void OnEnableImpl()
    {
        // Every subscription here has a matching removal in OnDisableImpl. Adding one without the
        // other would stack duplicate handlers each time the object is disabled and enabled again.
        DorbeBex.RRTwitter.OnLoginSucceededEvent += twitterLogin;
        DorbeBex.RRFacebook.OnFacebookLoginSuccessfulEvent += facebookLogin;
        DorbeBex.RRFacebook.OnFacebookRetrieveEmailSuccessfulEvent += facebookEmailRetrieved;

        // Binds controller navigation, OK, update, cancel and device back. Cancel and device back
        // share OnControllerBack.
        RRInput.Instance.BindNavigateEvent(OnChangeNavigation);
		RRInput.Instance.BindOkEvent( OnItemSelect );
		RRInput.Instance.BindUpdateEvent( OnXperiaUpdate );
		RRInput.Instance.BindCancelEvent( OnControllerBack );
		RRInput.Instance.BindDeviceBackEvent( OnControllerBack );

		// Popups, the trick list and the tutorial all report through OnPopupOpen and OnPopupDone,
		// which suspend and then restore controller focus.
		PopUpController.onPopupOpen	+= OnPopupOpen;
		PopUpController.onPopupDone	+= OnPopupDone;
		TrickListHandler.onTrickListOpen	+= OnPopupOpen;
		TrickListHandler.onTrickListDone	+= OnPopupDone;
		TutorialHandler.onTutorialDone	+= OnPopupDone;
		TutorialHandler.onTutorialOpen	+= OnPopupOpen;
        // Restore results clear the purchase overlay. Game network login results redraw the
        // connect and disconnect buttons.
        DorbeBex.RRIAP.OnProductRestoredEvent += onIAPRestored;
        DorbeBex.RRIAP.OnProductRestoreFailedEvent += onIAPRestoreFailed;
        DorbeBex.RRGameNetwork.OnLoggedInEvent += UpdateGameNetworkButton;
        DorbeBex.RRGameNetwork.OnLoginFailedEvent += UpdateGameNetworkButton;
    }

    protected override void OnDisableImpl()
    {
		// Mirrors OnEnableImpl group by group; each -= removes one handler added there.
		RRInput.Instance.UnbindNavigateEvent( OnChangeNavigation );
		RRInput.Instance.UnbindOkEvent( OnItemSelect );
		RRInput.Instance.UnbindUpdateEvent( OnXperiaUpdate );
		RRInput.Instance.UnbindCancelEvent( OnControllerBack );
		RRInput.Instance.UnbindDeviceBackEvent( OnControllerBack );

		PopUpController.onPopupOpen	-= OnPopupOpen;
		PopUpController.onPopupDone	-= OnPopupDone;
		TrickListHandler.onTrickListOpen	-= OnPopupOpen;
		TrickListHandler.onTrickListDone	-= OnPopupDone;
		TutorialHandler.onTutorialDone	-= OnPopupDone;
		TutorialHandler.onTutorialOpen	-= OnPopupOpen;
        DorbeBex.RRTwitter.OnLoginSucceededEvent -= twitterLogin;
        DorbeBex.RRFacebook.OnFacebookLoginSuccessfulEvent -= facebookLogin;
        DorbeBex.RRFacebook.OnFacebookRetrieveEmailSuccessfulEvent -= facebookEmailRetrieved;
        DorbeBex.RRIAP.OnProductRestoredEvent -= onIAPRestored;
        DorbeBex.RRIAP.OnProductRestoreFailedEvent -= onIAPRestoreFailed;
        DorbeBex.RRGameNetwork.OnLoggedInEvent -= UpdateGameNetworkButton;
        DorbeBex.RRGameNetwork.OnLoginFailedEvent -= UpdateGameNetworkButton;
    }

    private void onIAPRestored(bool aWereProductsRestored)
    {
        // Called after RestoreIAP. It first releases the overlay and the input lock, then redraws
        // the points header, which restored products may have changed.
        CleanUpShop();
        ConfigUserInfo();

        // The success popup appears only when something was restored, so a restore that returns
        // nothing shows no message.
        if (aWereProductsRestored)
        {
            PopUpController.GetInstance().ShowSmallInfoPopup(Language.Get(EN_LANG.IAP_RESTORED), Language.Get(EN_LANG.SUCCESSFUL_TEXT), null, null);
        }
    }

    private void onIAPRestoreFailed()
    {
        // Only releases the overlay and the input lock; no message is shown on failure.
        CleanUpShop();
    }

    //***************
    //**
    //PRIVATE METHODS
    //**
    //***************

    //****COMMON************
    private void ConfigCommon()
    {
        // The title label is kept in titleText so each Show method can retitle the screen for its
        // panel.
        titleGO = Utils.FindChildByName(prefabGO, "TITLE_TEXT", false);
        titleText = titleGO.GetComponent<SpriteText>();

        // When the mediation banner is in use and the device is not a TV, the black top bar is
        // disabled. The title is hidden through a Hide message that no component is required to
        // receive.
        if (DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented() &&!isTV)
        {
            GameObject blackTop = Utils.FindChildByName(prefabGO, "BLACK_TOP", false);
            blackTop.SetActive(false);

            titleText.SendMessage("Hide", true, SendMessageOptions.DontRequireReceiver);
        }
    }

    //TOP-LEFT
    private void ConfigUserInfo()
    {
        SpriteText label;
        GameObject textGO, ptsGO, expGO;
        // Reads the current profile on every call, so calling it again after a purchase, a restore
        // or a rename redraws the header.
        PlayerProfile pf = PlayerProfileManager.GetInstance().GetCurrentProfile();

        textGO = Utils.FindChildByName(userProfileGO, "NAME", false);
        ptsGO = Utils.FindChildByName(userProfileGO, "PTS", false);
        label = textGO.GetComponent<SpriteText>();
        label.Text = string.Format(Language.Get("profile_name_text"), pf.Name);
        label = ptsGO.GetComponent<SpriteText>();
        // N0 adds group separators and drops decimals; for example, 12345 shows as 12,345 in an
        // English culture.
        label.Text = string.Format(Language.Get("profile_exp_text"), pf.ExpPoint.ToString( "N0" ) );
        expGO = Utils.FindChildByName(userProfileGO, "EXP", false);
        expSubTextExt = expGO.GetComponent<SpriteText>();
        // The EXP label is found and kept in expSubTextExt, then hidden with a Hide message.
        expSubTextExt.SendMessage("Hide", true);
    }
    //BOTTOM-LEFT
    //SHARED
    private void ConfigSharedBTN()
    {
        GameObject goButton = null;
        // Buttons are wired by name: the UI library calls methodToInvoke on
        // scriptWithMethodToInvoke when the button is pressed. Renaming a callback method
        // therefore also means changing these strings.
        goButton = Utils.FindChildByName( buttonsGO, "BTN_BACK", false );
        continueBTN = goButton.GetComponent<UIButton>();
        continueBTN.scriptWithMethodToInvoke = this;
        continueBTN.methodToInvoke = "OnBack";
        continueBTN.touchScaleFactor = new Vector3(2f,2f,1f);

        // Kept before goButton is reused for the following lookups.
        GameObject backBTN = goButton;
        goButton = Utils.FindChildByName( buttonsGO, "LANGUAGES_BTN", false );
        langSettingsBTN = goButton.GetComponent<UIStateToggleBtn>();
        langSettingsBTN.scriptWithMethodToInvoke = this;
        langSettingsBTN.methodToInvoke = "OnLanguageSelection";

        goButton = Utils.FindChildByName( buttonsGO, "SETTINGS_BTN", false );
        gameSettingsBTN = goButton.GetComponent<UIStateToggleBtn>();
        gameSettingsBTN.scriptWithMethodToInvoke = this;
        gameSettingsBTN.methodToInvoke = "OnGameSettings";

        goButton = Utils.FindChildByName( buttonsGO, "PROFILES_BTN", false );
        profileSettingsBTN = goButton.GetComponent< UIStateToggleBtn >();
        profileSettingsBTN.scriptWithMethodToInvoke = this;
        profileSettingsBTN.methodToInvoke = "OnProfileSetting";

        goButton = Utils.FindChildByName( buttonsGO, "BTN_BUY_PTS", false );
        buyPtsBTN = goButton.GetComponent<UIButton>();
        buyPtsBTN.scriptWithMethodToInvoke = this;
        buyPtsBTN.methodToInvoke = "OnBuyPts";
        buyPtsBTN.touchScaleFactor = new Vector3(2f,2f,1f);

        //** Config Game settings
        goButton = Utils.FindChildByName( gameOptionsGO, "BTN_TERMS", false );
        // The objects looked up from here on are gathered only as navigation neighbours for the
        // back, buy and tab buttons. Their callbacks are wired in ConfigProfile,
        // ConfigGameSettings and ConfigLanguage.
        GameObject TermsGO = goButton;
        goButton = profileLeftGO.transform.FindChild("BTN_FB").gameObject;
        GameObject fbGO = goButton;
        goButton = langGO.transform.FindChild("ZH").gameObject;
        GameObject zhGO = goButton;
        goButton = langGO.transform.FindChild("FR").gameObject;
        GameObject frGO = goButton;
        goButton = langGO.transform.FindChild("JA").gameObject;
        GameObject jaGO = goButton;

        goButton = Utils.FindChildByName( gameOptionsGO, "MUSIC_FX", false );
        goButton = goButton.transform.Find("RIGHT").gameObject;
        GameObject musicFxRight =  goButton;

        goButton = Utils.FindChildByName( gameOptionsGO, "LB_AUTO_SUBMIT", false );
        goButton = goButton.transform.Find("RIGHT").gameObject;
        GameObject lbAutoSubRight =  goButton;

        goButton = Utils.FindChildByName( profilesGO, "BTN_RESTORE", false );
        GameObject restoreGO = goButton;
        goButton = Utils.FindChildByName( profilesGO, "BTN_RESET", false );
        GameObject resetGO = goButton;
        goButton = Utils.FindChildByName( profilesGO, "BTN_MAIL", false );
        GameObject emailGO = goButton;
        GameObject howToGO = Utils.FindChildByName( gameOptionsGO, "BTN_HOW_TO_PLAY", false );
        GameObject twitterGO = profileLeftGO.transform.FindChild("BTN_TWITTER").gameObject;
        GameObject renameGO = Utils.FindChildByName( profilesGO, "BTN_RENAME", false );
        GameObject soundFxGO = Utils.FindChildByName( gameOptionsGO, "SOUND_FX", false );
        GameObject soundFxLeftGO = soundFxGO.transform.Find("LEFT").gameObject;
        GameObject trucksFxLeftGO = null;

        // AddNavButton registers an object with four arrays of neighbour candidates, the callback
        // name that OnItemSelect sends while the object is focused, and two navigation actions.
        AddNavButton( backBTN, null, new GameObject[]{ buyPtsBTN.gameObject, resetGO }, new GameObject[]{ TermsGO, howToGO, fbGO, twitterGO, zhGO, emailGO, renameGO }, null, "OnBack", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( buyPtsBTN.gameObject, new GameObject[]{ backBTN }, null, new GameObject[]{ lbAutoSubRight, trucksFxLeftGO, soundFxLeftGO, restoreGO, resetGO, jaGO }, null, "OnBuyPts", NavigationAction.HighLightItem, NavigationAction.HighLightItem  );

        // The three tab buttons are linked to one another, and each also links into a control on
        // its own panel.
        AddNavButton( gameSettingsBTN.gameObject, null, new GameObject[]{ profileSettingsBTN.gameObject }, null, new GameObject[]{ musicFxRight }, "OnGameSettings", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( profileSettingsBTN.gameObject, new GameObject[]{ gameSettingsBTN.gameObject }, new GameObject[]{ langSettingsBTN.gameObject }, null, new GameObject[]{ restoreGO, resetGO }, "OnProfileSetting", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( langSettingsBTN.gameObject, new GameObject[]{ profileSettingsBTN.gameObject }, null, null, new GameObject[]{ frGO }, "OnLanguageSelection", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
    }
    private void UpdateGameNetworkButton()
    {
        // Activates exactly one of the two game network buttons, chosen by IsAuthenticated, and
        // wires whichever was found to OnGameNetwork. A field is null when TrySetChildActive
        // returns no object.
        m_gameNetworkConnect = DorbeBex.RRUtils.TrySetChildActive( profileLeftGO, "BTN_GAMENETWORK_CONNECT", !DorbeBex.DorbeBexs.GetInstance().GameNetwork.IsAuthenticated(), true );
        if ( m_gameNetworkConnect != null )
        {
            Utils.QuickButtonSetup( profileLeftGO, "BTN_GAMENETWORK_CONNECT", this, "OnGameNetwork", true );
        }
        
        m_gameNetworkDisconnect = DorbeBex.RRUtils.TrySetChildActive( profileLeftGO, "BTN_GAMENETWORK_DISCONNECT", DorbeBex.DorbeBexs.GetInstance().GameNetwork.IsAuthenticated(), true );
        if ( m_gameNetworkDisconnect != null )
        {
            Utils.QuickButtonSetup( profileLeftGO, "BTN_GAMENETWORK_DISCONNECT", this, "OnGameNetwork", true );
        }
    }
    private void OnGameNetwork()
    {
		// The debounce uses unscaled time, so it still counts while Time.timeScale is zero.
		if (Time.unscaledTime > (m_lastClickTime + m_clickLockTime))
		{
			m_lastClickTime = Time.unscaledTime;

            PlaySoundById(UISound.CLICK_SOUND);

			if ( DorbeBex.DorbeBexs.GetInstance().GameNetwork.IsAuthenticated() )
			{
                // Records whether the player asked to log out or in before the service call is
                // made.
                PluginController.GameNetworkLoginState = PluginController.eGameNetworkLoginState.userLogout;
				DorbeBex.DorbeBexs.GetInstance().GameNetwork.Logout();
			}
			else
			{
                PluginController.GameNetworkLoginState = PluginController.eGameNetworkLoginState.userLogin;
				DorbeBex.DorbeBexs.GetInstance().GameNetwork.Login();
			}
		}
		else
		{
			PlaySoundById(UISound.LOCKED_SOUND);
		}

        // Runs on every press, locked or not. Login results also arrive later through
        // OnLoggedInEvent and OnLoginFailedEvent, which call UpdateGameNetworkButton again.
        UpdateGameNetworkButton();
    }

    //***PROFILE************
    private void ConfigProfile()
    {
        UIButton hitButton = null;
        SpriteText label=null;
        GameObject goButton = null;
        //** FB
        goButton = profileLeftGO.transform.FindChild("BTN_FB").gameObject;
        hitButton = goButton.GetComponent<UIButton>();
        hitButton.scriptWithMethodToInvoke = this;
        hitButton.methodToInvoke = "OnFaceBook";

		m_facebookExt = goButton.GetComponent< UIButtonExtention >();
		GameObject btnFB = goButton;

        // Hidden when Facebook is disabled in the plugin database. Its callback and navigation
        // entry are still set up.
        if (!DorbeBex.PluginDatabase.Instance.FacebookEnabled)
        {
            btnFB.SetActive(false);
        }

        // With a valid session the button shows the disconnect text; otherwise it keeps the
        // prefab's text.
        if (DorbeBex.DorbeBexs.GetInstance().Facebook.IsSessionValid())
        {
            m_facebookExt.SetTextByForce(Language.Get("game_options_profile_disconnect"));
        }

        //** Email
    	m_emailId = profileLeftGO.transform.Find("PLAYER_EMAIL").GetComponent< SpriteText >();

        // With no stored email, the prompt text uses the newline wrap mode. A stored email is
        // shown upper-cased with cutend.
        if( string.IsNullOrEmpty(currentProfile.Email) )
		{
			m_emailId.GetComponent<RRTextController>().m_wrapMode = RRTextController.eWrapMode.newline;
			m_emailId.Text = Language.Get("profile_enter_email_text");
		}
		else
		{
			m_emailId.GetComponent<RRTextController>().m_wrapMode = RRTextController.eWrapMode.cutend;
			m_emailId.Text = currentProfile.Email.ToUpper();
		}

        goButton = profileLeftGO.transform.FindChild("BTN_MAIL").gameObject;
        hitButton = goButton.GetComponent<UIButton>();
        hitButton.scriptWithMethodToInvoke = this;
        hitButton.methodToInvoke = "OnEmail";

        GameObject emailGO = goButton;



        //** Twitter
        goButton = profileLeftGO.transform.FindChild("BTN_TWITTER").gameObject;        
		hitButton = goButton.GetComponent<UIButton>();
        hitButton.scriptWithMethodToInvoke = this;
        hitButton.methodToInvoke = "OnTwitter";

		m_twitterExt = goButton.GetComponent<UIButtonExtention>();
		GameObject twitterGO = goButton;

        // Hidden when CONST.IsTwitterEnabled is false.
        if( !CONST.IsTwitterEnabled )
        {
            twitterGO.SetActive( false );
        }

        // Twitter's login state is not queried at all when IsAmazonTV or IsGoogleTV is true.
        if ( !RREtcetera.IsAmazonTV () && !RREtcetera.IsGoogleTV() && DorbeBex.DorbeBexs.GetInstance().Twitter.IsLoggedIn())
        {
            m_twitterExt.SetTextByForce(Language.Get("game_options_profile_disconnect"));
        }

        //** Sub titles
        goButton = Utils.FindChildByName( profileLeftGO, "TEXT_PROFILE_TITLE", false );
        label = goButton.GetComponent<SpriteText>();
        label.Text = Language.Get(EN_LANG.PROFILE_TITLE_TEXT);

        goButton = Utils.FindChildByName( profileRightGO, "TEXT_DETAIL_TITLE", false );
        label = goButton.GetComponent<SpriteText>();
        label.Text = Language.Get(EN_LANG.PROFILE_DETAIL_TEXT);

        //** Rename
        goButton = Utils.FindChildByName( profilesGO, "BTN_RENAME", false );
        hitButton = goButton.GetComponent<UIButton>();
        hitButton.scriptWithMethodToInvoke = this;
        hitButton.methodToInvoke = "ProfileRename";

        GameObject renameGO = goButton;
        //** Reset
        goButton = Utils.FindChildByName( profilesGO, "BTN_RESET", false );
        hitButton = goButton.GetComponent<UIButton>();
        hitButton.scriptWithMethodToInvoke = this;
        hitButton.methodToInvoke = "ProfileResetData";

        GameObject resetGO = goButton;

        goButton = Utils.FindChildByName( profilesGO, "BTN_RESTORE", false );
        hitButton = goButton.GetComponent<UIButton>();
        hitButton.scriptWithMethodToInvoke = this;
        hitButton.methodToInvoke = "RestoreIAP";

        GameObject restoreGO = goButton;

        // Must run before the navigation entries below, because it fills m_gameNetworkConnect and
        // m_gameNetworkDisconnect, which those entries reference.
        UpdateGameNetworkButton();

		// Draws the name label and the details panel before the profile tab is first shown.
		AdjustProfile( profilesGO, 0 );
		DisplayProfileDetail( 0 );

		goButton = Utils.FindChildByName( buttonsGO, "BTN_BACK", false );
		GameObject backGO = goButton;
		goButton = Utils.FindChildByName( buttonsGO, "BTN_BUY_PTS", false );
		GameObject buyGO = goButton;

        //** Navigation
        AddNavButton( btnFB, null, new GameObject[]{ resetGO }, new GameObject[]{ twitterGO, emailGO }, new GameObject[]{ backGO }, "OnFaceBook", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( this.m_gameNetworkConnect, null, new GameObject[]{ resetGO }, new GameObject[]{ twitterGO, emailGO }, new GameObject[]{ backGO }, "OnGameNetwork", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( this.m_gameNetworkDisconnect, null, new GameObject[]{ resetGO }, new GameObject[]{ twitterGO, emailGO }, new GameObject[]{ backGO }, "OnGameNetwork", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( twitterGO, new GameObject[]{ backGO }, new GameObject[]{ resetGO }, new GameObject[]{ emailGO }, new GameObject[]{ btnFB, this.m_gameNetworkConnect, this.m_gameNetworkDisconnect, backGO }, "OnTwitter", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( renameGO, new GameObject[]{ backGO },  new GameObject[]{ resetGO }, new GameObject[]{ profileSettingsBTN.gameObject }, new GameObject[]{ emailGO, backGO }, "ProfileRename", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
        AddNavButton( emailGO, new GameObject[]{ backGO }, new GameObject[]{ resetGO }, new GameObject[]{ renameGO }, new GameObject[]{ twitterGO, backGO }, "OnEmail", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( resetGO, new GameObject[]{ btnFB, this.m_gameNetworkConnect, this.m_gameNetworkDisconnect, twitterGO, emailGO, renameGO }, new GameObject[]{ restoreGO, buyGO }, new GameObject[]{ profileSettingsBTN.gameObject }, new GameObject[]{ buyGO, backGO }, "ProfileResetData", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( restoreGO, new GameObject[]{ resetGO }, null, new GameObject[]{ profileSettingsBTN.gameObject }, new GameObject[]{ buyGO }, "RestoreIAP", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
    }

    //****GAME SETTINGS************
    private void SyncGameSettings()
    {
        // Reads each stored setting, using its default when the key is missing, into the old
        // fields. OnCancelGameSettings then re-applies them, which redraws the labels and writes
        // the same values back.
        oldMusicLevel =(AudioLevel)PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL, 2);
        oldSoundLevel = (AudioLevel)PlayerPrefsExt.GetInt(CONST.KEY_SOUND_LEVEL, 2);
        oldAutoSubmit = (ToggleValue)PlayerPrefsExt.GetInt(CONST.KEY_AUTO_SUBMIT, 0);
        oldLBState = (ToggleValue)PlayerPrefsExt.GetInt( CONST.KEY_LB_DEFAULT, (int) ToggleValue.ON);
        oldSteering = (SteeringSystem)PlayerPrefsExt.GetInt(CONST.KEY_STEERING_MODE , 0);
        oldTruckLevel = (TruckLevel)PlayerPrefsExt.GetInt(CONST.KEY_TRUCKS_TYPE, (int)TruckLevel.MEDIUM);
        oldVideo = (ToggleValue)PlayerPrefsExt.GetInt(CONST.KEY_VIDEO_RECORD, (int) CONST.GetDeviceQuality(false).HasDefaultKamcordOn );
        oldQuality = (QLevel)PlayerPrefsExt.GetInt(CONST.KEY_QUALITY_LEVEL, 2);

        OnCancelGameSettings();
    }

    private void OnCancelGameSettings()
    {
        // Re-applies the values captured in the old fields. Steering is skipped on TV, because
        // ConfigGameSettings forces it to STICK there.
        SetMusicFX( oldMusicLevel );
        SetSoundFX( oldSoundLevel );

        if(! RREtcetera.IsAmazonTV () && !RREtcetera.IsGoogleTV()){
            SetSteering( oldSteering );
        }
        SetTrucks( oldTruckLevel );
		SetVideo( oldVideo );
    }

    private void ConfigGameSettings()
    {
        UIButton hitButton = null;
        GameObject goButton = null;
        settingsLeftGO = Utils.FindChildByName(gameOptionsGO, "LEFT_SIDE", false );
        settingsRightGO = Utils.FindChildByName(gameOptionsGO, "RIGHT_SIDE", false);
        //****************
        //**LEFT SIDE

        //** Music
        goButton = Utils.FindChildByName(gameOptionsGO, "MUSIC_FX" , false );
        // Each arrow row has LEFT and RIGHT children and, optionally, TAB. Their objects are also
        // kept as nodes for the navigation grid below.
        SetArrowCallBack(goButton, "AudioLeft", "AudioRight");
        GameObject musicFxLeft = goButton.transform.Find("LEFT").gameObject;
        GameObject musicFxRight = goButton.transform.Find("RIGHT").gameObject;
        //** Sound fx
        goButton = Utils.FindChildByName(gameOptionsGO, "SOUND_FX", false );
        SetArrowCallBack(goButton, "SoundLeft", "SoundRight");
        GameObject soundFxLeft = goButton.transform.Find("LEFT").gameObject;
        GameObject soundFxRight = goButton.transform.Find("RIGHT").gameObject;
        //** Steering
        goButton = Utils.FindChildByName(gameOptionsGO, "STEERING", false );
        SetArrowCallBack(goButton, "SteeringLeft", "SteeringRight");
        GameObject steeringLeft = goButton.transform.Find("LEFT").gameObject;
        GameObject steeringRight = goButton.transform.Find("RIGHT").gameObject;

        // On TV, steering is saved as STICK, replacing any stored value, and the row is hidden.
        if (RREtcetera.IsAmazonTV() || RREtcetera.IsGoogleTV())
        {
            SetSteering(SteeringSystem.STICK);
            goButton.SetActive(false);
        }
        //** Trucks
        goButton = Utils.FindChildByName(gameOptionsGO, "TRUCKS_FX", false );
        SetArrowCallBack(goButton, "TrucksLeft", "TrucksRight");
        GameObject trucksFxLeft = goButton.transform.Find("LEFT").gameObject;
        GameObject trucksFxRight = goButton.transform.Find("RIGHT").gameObject;
		//** Video
		goButton = Utils.FindChildByName(gameOptionsGO, "VIDEO" , false );
		// The arrows are wired only when the device quality and the recorder both support
		// recording; otherwise the row is hidden. LEFT and RIGHT are still looked up either way,
		// for the navigation entries.
		if( CONST.GetDeviceQuality(false).HasKamcord && DorbeBex.DorbeBexs.GetInstance().Recorder.IsSupported() )
		{
			SetArrowCallBack(goButton, "VideoLeft", "VideoRight");
		}
		else
		{
			goButton.SetActive( false );
		}
		GameObject videoLeft = goButton.transform.Find("LEFT").gameObject;
		GameObject videoRight = goButton.transform.Find("RIGHT").gameObject;

        //**************
        //** RIGHT SIDE
        //**************
        goButton = Utils.FindChildByName(gameOptionsGO, "BTN_HOW_TO_PLAY", false );
        hitButton = goButton.GetComponent<UIButton>();
        hitButton.scriptWithMethodToInvoke = this;
        hitButton.methodToInvoke = "HowToPlay";
        GameObject howToGO = goButton;

        goButton = Utils.FindChildByName(gameOptionsGO, "BTN_TRICK_LIST", false );
        hitButton = goButton.GetComponent<UIButton>();
        hitButton.scriptWithMethodToInvoke = this;
        hitButton.methodToInvoke = "MoveList";
        GameObject moveListGO = goButton;

        goButton = Utils.FindChildByName(gameOptionsGO, "BTN_OWN_MUSIC", false );
        stateBtn = goButton.GetComponent<UIStateToggleBtn>();
        toggleBtn = goButton.GetComponent<UIToggleExtension>();
        stateBtn.scriptWithMethodToInvoke = this;
        stateBtn.methodToInvoke = "OwnMusic";
        // The own music toggle is wired but hidden, and so are the leaderboard rows and their
        // panel further down.
        goButton.SetActive( false );
        GameObject ownMusicGO = goButton;

        //Terms of Service
        goButton = Utils.FindChildByName(gameOptionsGO, "BTN_TERMS", false );
        hitButton = goButton.GetComponent<UIButton>();
		hitButton.scriptWithMethodToInvoke = this;
		hitButton.methodToInvoke = "OnTermsSite";
        // The terms link is hidden when IsAmazonFireTV or IsGoogleTV is true.
        if(RREtcetera.IsAmazonFireTV() || RREtcetera.IsGoogleTV()){
            goButton.SetActive(false);
        }
        GameObject TermsGO = goButton;

        goButton = Utils.FindChildByName(gameOptionsGO, "LB_AUTO_SUBMIT" , false );
        SetArrowCallBack(goButton, "AutoSubmitLeft", "AutoSubmitRight");
        goButton.SetActive( false );
        GameObject lbSubLeft = goButton.transform.Find("LEFT").gameObject;
        GameObject lbSubRight = goButton.transform.Find("RIGHT").gameObject;

        goButton = Utils.FindChildByName(gameOptionsGO, "LB_DEFAULT" , false );
        SetArrowCallBack(goButton, "LBDefaultLeft", "LBDefaultRight");
        goButton.SetActive( false );
        GameObject lbDefLeft = goButton.transform.Find("LEFT").gameObject;
        GameObject lbDefRight = goButton.transform.Find("RIGHT").gameObject;

        goButton = Utils.FindChildByName(gameOptionsGO, "TEXT_LB" , false );
        goButton.SetActive( false );
        goButton = Utils.FindChildByName(gameOptionsGO, "PANEL_LB" , false );
        goButton.SetActive( false );

        GameObject backGO = Utils.FindChildByName( buttonsGO, "BTN_BACK", false );
        GameObject settGO = Utils.FindChildByName( buttonsGO, "SETTINGS_BTN", false );
        GameObject buyGO = Utils.FindChildByName( buttonsGO, "BTN_BUY_PTS", false );

        //** Navigation
        AddNavButton( TermsGO, new GameObject[]{ backGO }, new GameObject[]{ lbSubLeft, ownMusicGO, soundFxLeft }, new GameObject[]{ howToGO }, new GameObject[]{ backGO }, "OnTermsSite", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( howToGO, new GameObject[]{ backGO }, new GameObject[]{ lbDefLeft, ownMusicGO, soundFxLeft }, new GameObject[]{ moveListGO }, new GameObject[]{ TermsGO, backGO}, "HowToPlay", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( moveListGO, new GameObject[]{ backGO }, new GameObject[]{ lbDefLeft, ownMusicGO, soundFxLeft }, new GameObject[]{ videoLeft, trucksFxLeft }, new GameObject[]{ howToGO }, "MoveList", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( videoLeft, new GameObject[]{ backGO }, new GameObject[]{ videoRight }, new GameObject[]{ trucksFxLeft }, new GameObject[]{ moveListGO }, "VideoLeft", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( videoRight, new GameObject[]{ videoLeft }, new GameObject[]{ ownMusicGO, soundFxLeft }, new GameObject[]{ trucksFxRight }, new GameObject[]{ moveListGO }, "VideoRight", NavigationAction.HighLightItem, NavigationAction.HighLightItem );

        AddNavButton( trucksFxLeft, new GameObject[]{ backGO }, new GameObject[]{ trucksFxRight  }, new GameObject[]{ steeringLeft, settGO }, new GameObject[]{ videoLeft, moveListGO }, "TrucksLeft", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( trucksFxRight, new GameObject[]{ trucksFxLeft }, new GameObject[]{ soundFxLeft }, new GameObject[]{ steeringRight, settGO }, new GameObject[]{ videoRight, moveListGO }, "TrucksRight", NavigationAction.HighLightItem, NavigationAction.HighLightItem );

        AddNavButton( steeringLeft, new GameObject[]{ backGO }, new GameObject[]{ steeringRight }, new GameObject[]{ settGO }, new GameObject[]{ trucksFxLeft }, "SteeringLeft", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( steeringRight, new GameObject[]{ steeringLeft }, new GameObject[]{ musicFxLeft  }, new GameObject[]{ settGO }, new GameObject[]{ trucksFxRight }, "SteeringRight", NavigationAction.HighLightItem, NavigationAction.HighLightItem );

        AddNavButton( musicFxLeft, new GameObject[]{ steeringRight, trucksFxRight }, new GameObject[]{  musicFxRight }, new GameObject[]{ settGO }, new GameObject[]{   soundFxLeft  }, "AudioLeft", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( musicFxRight, new GameObject[]{ musicFxLeft }, null, new GameObject[]{ settGO }, new GameObject[]{   soundFxRight  }, "AudioRight", NavigationAction.HighLightItem, NavigationAction.HighLightItem );

        AddNavButton( soundFxLeft, new GameObject[]{ trucksFxRight }, new GameObject[]{  soundFxRight }, new GameObject[]{ musicFxLeft }, new GameObject[]{ ownMusicGO, lbDefLeft, buyGO, backGO },    "SoundLeft", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( soundFxRight, new GameObject[]{ soundFxLeft }, null, new GameObject[]{ musicFxRight }, new GameObject[]{ ownMusicGO, lbDefRight, buyGO, backGO },    "SoundRight", NavigationAction.HighLightItem, NavigationAction.HighLightItem );

        AddNavButton( ownMusicGO, new GameObject[]{ videoRight, moveListGO }, null, new GameObject[]{ soundFxLeft }, new GameObject[]{ lbDefLeft, buyGO }, "OwnMusic", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( lbDefLeft, new GameObject[]{ howToGO }, new GameObject[]{ lbDefRight }, new GameObject[]{ ownMusicGO, soundFxLeft }, new GameObject[]{ lbSubLeft }, "LBDefaultLeft", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( lbDefRight, new GameObject[]{ lbDefLeft }, null, new GameObject[]{ ownMusicGO, soundFxRight }, new GameObject[]{ lbSubRight }, "LBDefaultRight", NavigationAction.HighLightItem, NavigationAction.HighLightItem );

        AddNavButton( lbSubLeft, new GameObject[]{ TermsGO, howToGO }, new GameObject[]{ lbSubRight }, new GameObject[]{ lbDefLeft }, new GameObject[]{ buyGO }, "AutoSubmitLeft", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( lbSubRight, new GameObject[]{ lbSubLeft }, null, new GameObject[]{ lbDefRight }, new GameObject[]{ buyGO }, "AutoSubmitRight", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
    }

	private void SetToggleAction( GameObject go, string callBack )
	{
		// Points the UIStateToggleBtn on go at callBack on this component.
		UIStateToggleBtn uiButton;
		uiButton = go.GetComponent< UIStateToggleBtn >();
		uiButton.scriptWithMethodToInvoke = this;
		uiButton.methodToInvoke = callBack;
	}

    private void SetArrowCallBack( GameObject go, string leftCallBack, string rightCallBack )
    {
        UIButton uiButton = null;
        UIButtonGestureDetection uiGestureButton = null;
        GameObject goLeftButton = Utils.FindChildByName( go, "LEFT", false );
        GameObject goRightButton = Utils.FindChildByName( go, "RIGHT", false );
        GameObject goTabButton = Utils.FindChildByName( go, "TAB", false );
        uiButton = goLeftButton.GetComponent< UIButton >();
        uiButton.scriptWithMethodToInvoke = this;
        uiButton.methodToInvoke = leftCallBack;
        uiButton = goRightButton.GetComponent< UIButton >();
        uiButton.scriptWithMethodToInvoke = this;
        uiButton.methodToInvoke = rightCallBack;

        // TAB is optional. When present it triggers the right-arrow callback, so tapping the row
        // steps the value forward just as the right arrow does.
        if (goTabButton != null)
        {
            uiButton = goTabButton.GetComponent<UIButton>();
            uiButton.scriptWithMethodToInvoke = this;
            uiButton.methodToInvoke = rightCallBack;
        }
    }

    //**************
    //**
    //CALLBACK METHODS
    //**
    //**************
    //****SHARED BUTTONS*************
    public void OnBack()
    {
        PlaySoundById(UISound.CONTINUE_SOUND);
        // NotDefined makes the next visit open on game settings rather than on this tab.
        currentState = OptionMenuState.NotDefined;
        StartCoroutine(LoadLevelByName(CONST.MAIN_MENU));
    }

    void OnRollBack()
    {
        // Puts back the values captured by the last SyncGameSettings before leaving for the main
        // menu.
        OnCancelGameSettings();

        StartCoroutine(LoadLevelByName(CONST.MAIN_MENU));

    }

    //callback of NO
    void OnRollBackCencel()
    {

    }

    //** Tab buttons
    public void OnGameSettings()
    {
		// Remembered so that OnGamePadClose can keep this tab's toggle ON.
		m_selectedTab = gameSettingsBTN.gameObject;
		SyncSettingsBTN( OptionMenuState.GameSettings );
    }

    //** Tab buttons
    public void OnProfileSetting()
    {
		m_selectedTab = profileSettingsBTN.gameObject;
		SyncSettingsBTN( OptionMenuState.ProfileSettings );
    }

    //** Tab buttons
    public void OnLanguageSelection()
    {
		m_selectedTab = langSettingsBTN.gameObject;
		SyncSettingsBTN( OptionMenuState.LangPage );
    }

    //****PROFILE************
    public void Slot1()
    {
        // ForceForProfile opens the name popup only when there is no current profile.
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        ForceForProfile(0);
    }

    private void OnBuyPts()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        // Leaves for the shop scene. currentState keeps its value, so coming back reopens the same
        // tab.
        StartCoroutine(LoadLevelByName(CONST.SKATE_SHOP));
    }

	public override bool DisplayProfileDetail(int index)
	{
		PlayerProfile pf = PlayerProfileManager.GetInstance().GetCurrentProfile();

		// Stored so that rename and reset can redraw the same entry.
		selectedProfileIndex = index;

		AdjustProfile( profilesGO, 0 );

		// Location totals: 7 in the full app and 3 in lite.
		int localChallengeCount = 7;
		if ( CONST.APP_TYPE == AppType.lite )
		{
			localChallengeCount = 3;
		}
		int charCount = PLAYER_CONST.TotalUnlockableCharacter;
		// (count + 1) * 5 gives 40 achievements in the full app and 20 in lite.
		int achCount = ( localChallengeCount + 1 ) * 5;
		int outCount = PLAYER_CONST.TotalUnlockableOutfit;
		int boardCount = PLAYER_CONST.TotalUnlockableBoard;
		int truckCount = PLAYER_CONST.TotalUnlockableTrucks;
		int wheelCount = PLAYER_CONST.TotalUnlockableWheel;

		//** form the data
		string name = "EMPTY";
		// Placeholders used when there is no profile; for example, location reads 0/3 in lite.
		string careerPts = "0";
		string expPts = "0";

		string achievement	= "0/" + achCount.ToString();
		string location		= "0/" + localChallengeCount.ToString();
		string outfit		= "0/" + ( charCount + outCount ).ToString();
		string inventory	= "0/" + ( boardCount + truckCount + wheelCount ).ToString();
		string progress		= "0%";

		// With a profile, each figure is shown as unlocked/total, and the header is redrawn
		// through ConfigUserInfo.
		if ( pf != null )
		{
			name = pf.Name;
			careerPts = pf.CareerPTS.ToString( "N0" );
			expPts = pf.ExpPoint.ToString( "N0" );

			achievement		= pf.GetTotalAchievement().ToString()	+ "/" + achCount.ToString();
			location		= pf.TotalUnlockedLevel().ToString()	+ "/" + localChallengeCount.ToString();
			outfit			= ( pf.TotalUnlockedCharacter() + pf.TotalUnlockedOutfit() ).ToString()	+ "/" + ( charCount + outCount ).ToString();
			inventory		= ( pf.TotalUnlockedBoard() + pf.TotalUnlockedTruck() + pf.TotalUnlockedWheel()).ToString()	+ "/" + ( boardCount + truckCount + wheelCount ).ToString();
			progress		= pf.Progress.ToString() +"%";
			ConfigUserInfo();
		}

		//** assign name to text details info
		GameObject goDetailText = Utils.FindChildByName( profilesGO, "DETAILS", false );
		SpriteText label = null;

		GameObject go = Utils.FindChildByName( goDetailText, "1_NAME", false );
		label = go.GetComponent< SpriteText >();
		label.Text = name;

		go = Utils.FindChildByName( goDetailText, "2_CAREER_TOTAL", false );
		label = go.GetComponent< SpriteText >();
		label.Text = careerPts;

		go = Utils.FindChildByName( goDetailText, "3_EXP_POINT", false );
		label = go.GetComponent< SpriteText >();
		label.Text = expPts;

		go = Utils.FindChildByName( goDetailText, "4_ACHIEVEMENT", false );
		label = go.GetComponent< SpriteText >();
		label.Text = achievement;

		go = Utils.FindChildByName( goDetailText, "5_LOCATION", false );
		label = go.GetComponent< SpriteText >();
		label.Text = location;

		go = Utils.FindChildByName( goDetailText, "6_OUTFIT", false );
		label = go.GetComponent< SpriteText >();
		label.Text = outfit;

		go = Utils.FindChildByName( goDetailText, "7_BOARD_TRUCK_WHEEL", false );
		label = go.GetComponent< SpriteText >();
		label.Text = inventory;

		go = Utils.FindChildByName( goDetailText, "8_PROGRESS", false );
		label = go.GetComponent< SpriteText >();
		label.Text = progress;

        UnityEngine.Debug.Log(index);
        selectedProfileName = name;

        // Returns true when the placeholder name was kept. That happens when there is no current
        // profile or when the profile is literally named EMPTY.
        return name == "EMPTY";
	}

    //** Rename popup
    private void OnConfirmSaveProfile(string textInput)
    {
        PlayerProfile selectedProfile;
        // The input is normalised by ValidateName and upper-cased before any check.
        textInput = Utils.ValidateName(textInput).ToUpper();
        // validate
        if (!Utils.IsValidPlayerName(textInput))
        {
			PopUpController.GetInstance().ShowLargeInfoPopup( Language.Get("popup_not_valid_text"), Language.Get( EN_LANG.WARNING_TEXT ),null, null );
        }
        else
        {
            selectedProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();
            // A name that passes validation but is empty reopens the name popup and returns, so
            // the ADDEBUG check below is skipped.
            if (textInput.Length == 0)
            {
				PopUpController.GetInstance().TakeUserName( string.Empty, this, "OnConfirmSaveProfile", null );
                return;
            }
			// Clears the popup flag so OnControllerBack works again without waiting for
			// OnPopupDone.
			m_localPopupOpend = false;

            selectedProfile.Name = textInput;
            DisplayProfileDetail(selectedProfileIndex);
        }

        // A name of ADDEBUG also turns on AdDebug. This runs even after an invalid name, because
        // the warning branch does not return.
        if( textInput.ToUpper() == "ADDEBUG" )
		{
			RRMediation.RRMediationController.AdDebug = true;
		}
    }

    //*
    private void ForceForProfile(int profileIndex)
    {
        PlayerProfile selectedProfile;
        // Acts only when there is no current profile; the popup then routes to
        // OnConfirmSaveProfile or OnRenameCancel.
        selectedProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();
        if (selectedProfile == null)
        {
			PopUpController.GetInstance().TakeUserName( string.Empty, this, "OnConfirmSaveProfile", "OnRenameCancel" );
        }

    }

    //** Rename popup
    public void OnRenameCancel()
    {
        PlaySoundById(UISound.CLICK_SOUND);
    }

    //***SETTINGS************
    //** Rename
    public void ProfileRename()
    {
        PlaySoundById(UISound.CLICK_SOUND);
		// Opens the name popup with an empty default. Confirmation goes to OnConfirmSaveProfile,
		// and no cancel callback is given.
		PopUpController.GetInstance().TakeUserName( string.Empty, this, "OnConfirmSaveProfile" );
    }


    //** Reset popup
    public void ProfileResetData()
    {
        PlaySoundById(UISound.CLICK_SOUND);
		// Nothing is reset here; the reset happens in OnRestYes once the player confirms.
		PopUpController.GetInstance().ShowLargeYesNoPopup( Language.Get( EN_LANG.ARE_YOU_SURE ), Language.Get( EN_LANG.RESET_TITLE ), this, "OnRestYes", null );
    }

    private void OnRestYes()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        PlayerProfile selectedProfile;
        selectedProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();
        if (selectedProfile != null)
        {
            // Clears the profile and the game network achievements together.
            selectedProfile.ResetProfile();
            DorbeBex.DorbeBexs.GetInstance().GameNetwork.ResetAchievements();
        }

        // Re-applies the music volume, redraws the details, then queues the CreateProfile popup
        // and starts the queue.
        AdjustMusicFX();
        DisplayProfileDetail(selectedProfileIndex);
		m_popupQueue.Enqueue( CreateProfile );
        NextPopup();
    }

    private void RestoreIAP()
    {
        PlaySoundById( UISound.CLICK_SOUND );
        // The overlay locks input until onIAPRestored, onIAPRestoreFailed or the timeout calls
        // CleanUpShop.
        ShowBuyOverLay();
        DorbeBex.DorbeBexs.GetInstance().IAP.RestoreIAP();
    }

    //*** OPTIONS*
    private void AdjustProfile(GameObject slotGo, int index)
    {
        GameObject go = null;    
        SpriteText label = null;
        // Writes the current profile's name into the TEXT_NAME child of slotGo.
        go = Utils.FindChildByName( slotGo, "TEXT_NAME", false );
        label = go.GetComponent< SpriteText >();
        label.Text = PlayerProfileManager.GetInstance().GetCurrentProfile().Name;
    }

    //** Language buttons
    private void ConfigLanguage()
    {
        // Each button is reset to normal and OFF first, so only the current language ends up
        // marked.
        GameObject deGO = SetupLanguageButton( "DE", "SwitchToDutch" );
        GameObject enGO = SetupLanguageButton( "EN", "SwitchToEnglish" );
        GameObject esGO = SetupLanguageButton( "ES", "SwitchToEspano" );
        GameObject frGO = SetupLanguageButton( "FR", "SwitchToFrench" );
        GameObject itGO = SetupLanguageButton( "IT", "SwitchToItalian" );
        GameObject zhGO = SetupLanguageButton( "ZH", "SwitchToChinese" );
        GameObject koGO = SetupLanguageButton( "KO", "SwitchToKorean" );
        GameObject ptGO = SetupLanguageButton( "PT", "SwitchToPortugues" );
        GameObject ruGO = SetupLanguageButton( "RU", "SwitchToRussian" );
        GameObject jaGO = SetupLanguageButton( "JA", "SwitchToJap" );

        //** mark the active language
        GameObject curLangGO = langGO.transform.FindChild( Language.CurrentLanguage().ToString() ).gameObject;
        // Child names must match the LanguageCode names, because the current language's button is
        // found by its ToString().
        UIStateToggleBtn curBTN = curLangGO.GetComponent<UIStateToggleBtn>();
        curLangGO.GetComponent<UIButtonExtention>().SetHover();
        curBTN.SetToggleState("ON");

        GameObject langBTNGO = Utils.FindChildByName( buttonsGO, "LANGUAGES_BTN", false );
        GameObject backGO = Utils.FindChildByName( buttonsGO, "BTN_BACK", false );
        GameObject buyGO = Utils.FindChildByName( buttonsGO, "BTN_BUY_PTS", false );

        //** Navigation
        AddNavButton( enGO, new GameObject[]{ backGO }, new GameObject[]{ frGO }, new GameObject[]{ langBTNGO }, new GameObject[]{ itGO }, "SwitchToEnglish", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( itGO, new GameObject[]{ backGO }, new GameObject[]{ esGO }, new GameObject[]{ enGO }, new GameObject[]{ deGO }, "SwitchToItalian", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( deGO, new GameObject[]{ backGO }, new GameObject[]{ ruGO }, new GameObject[]{ itGO }, new GameObject[]{ ptGO }, "SwitchToDutch", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( ptGO, new GameObject[]{ backGO }, new GameObject[]{ koGO }, new GameObject[]{ deGO }, new GameObject[]{ zhGO }, "SwitchToPortugues", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( zhGO, new GameObject[]{ backGO }, new GameObject[]{ jaGO }, new GameObject[]{ ptGO }, new GameObject[]{ backGO }, "SwitchToChinese", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( frGO, new GameObject[]{ enGO }, null, new GameObject[]{ langBTNGO }, new GameObject[]{ esGO }, "SwitchToFrench", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( esGO, new GameObject[]{ itGO }, null, new GameObject[]{ frGO }, new GameObject[]{ ruGO }, "SwitchToEspano", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( ruGO, new GameObject[]{ deGO }, null, new GameObject[]{ esGO }, new GameObject[]{ koGO }, "SwitchToRussian", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( koGO, new GameObject[]{ ptGO }, null, new GameObject[]{ ruGO }, new GameObject[]{ jaGO }, "SwitchToKorean", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
        AddNavButton( jaGO, new GameObject[]{ zhGO }, null, new GameObject[]{ koGO }, new GameObject[]{ buyGO, backGO }, "SwitchToJap", NavigationAction.HighLightItem, NavigationAction.HighLightItem );
    }

    private GameObject SetupLanguageButton( string childName, string callBack )
    {
        // Transform.FindChild returns null for a missing child, so reading .gameObject throws if
        // childName is not under langGO.
        GameObject goButton = langGO.transform.FindChild( childName ).gameObject;
        UIStateToggleBtn stBTN = goButton.GetComponent<UIStateToggleBtn>();
        goButton.GetComponent<UIButtonExtention>().SetNormal();
        stBTN.scriptWithMethodToInvoke = this;
        stBTN.methodToInvoke = callBack;
        stBTN.SetToggleState("OFF");
        return goButton;
    }

    //** Partner links
    private void OnAirwalk()
    {
        // Each partner button stores its link in urlToOpen and asks for confirmation. Only
        // OnOpenURL, the popup's yes callback, actually opens the link.
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://www.airwalk.com/";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void OnBones()
    {
        // Same confirm-then-open pattern as the other partner links.
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://boneswheels.com/";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void OnConcretwave()
    {
        // Same pattern again; the link stays in urlToOpen until another button overwrites it.
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://itunes.apple.com/us/album/rollin-with-tha-mutha/id321013193";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void OnGoodfight()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://www.goodfightmusic.com/";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void OnIronfist()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://www.ironfistclothing.com/";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void OnPow()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://powell-peralta.com/";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void OnRatbones()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://bonesbearings.com/";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void OnTellatix()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://www.studio.example";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void OnTork()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://www.torktrux.com/";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void OnOpenURL()
    {
        // Logs the link under the OpeningURL event, then hands it to Application.OpenURL.
        Dictionary < string, string > dictionary = new Dictionary<string, string>();
        dictionary.Add("url", urlToOpen);
        DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters( "OpeningURL", dictionary );
        Application.OpenURL(urlToOpen);
    }

    private void ShowPartnerSettings()
    {
        // Retitles the screen and hides all three panels.
        titleText.Text = Language.Get("game_options_partners_title");
        langGO.SetActive(false);
        profilesGO.SetActive(false);
        gameOptionsGO.SetActive(false);
    }

    private void OnConditionLogo()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        // Same confirm-then-open pattern as the partner links above.
        urlToOpen = "http://www.facebook.com/conditionsband";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void OnConditionAlbum()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://itunes.apple.com/us/album/fluorescent-youth/id390994514?uo=4";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void OnRevolutionLogo()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://www.facebook.com/revolutionmother";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void OnRevolutionAlbum()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://itunes.apple.com/us/album/rollin-with-tha-mutha/id321013193";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void OnTellatixLogo()
    {
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://www.studio.example";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    private void ShowCreditSettings()
    {
        // Same as ShowPartnerSettings, with the credits title.
        titleText.Text = Language.Get("game_options_credits_title");
        langGO.SetActive(false);
        profilesGO.SetActive(false);
        gameOptionsGO.SetActive(false);
    }

    private void SyncSettingsBTN( OptionMenuState state )
    {
        // Each branch switches the other two tabs OFF. When the tab changes, it plays a sound and
        // shows the new panel. When the active tab is pressed again, its toggle is forced back ON,
        // so a tab is never left unselected.
        if (state == OptionMenuState.GameSettings)
        {
            langSettingsBTN.SetToggleState("OFF");
            profileSettingsBTN.SetToggleState("OFF");
            if (currentState != state)
            {
                PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
                ShowGameSettings();
            }
            else
            {
                gameSettingsBTN.SetToggleState("ON");
            }
        }
        else if (state == OptionMenuState.ProfileSettings)
        {
            gameSettingsBTN.SetToggleState("OFF");
            langSettingsBTN.SetToggleState("OFF");
            if (currentState != state)
            {
                PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
                ShowProfileSettings();
            }
            else
            {
                profileSettingsBTN.SetToggleState("ON");
            }
        }
        else
        {
            gameSettingsBTN.SetToggleState("OFF");
            profileSettingsBTN.SetToggleState("OFF");
            if (currentState != state)
            {
                PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
                ShowLangSettings();
            }
            else
            {
                langSettingsBTN.SetToggleState("ON");
            }
        }
        // Updated last, because each branch compares against the previous state.
        currentState = state;
    }

    private void ShowGameSettings()
    {
        titleText.Text = Language.Get("game_options_title");
        langGO.SetActive(false);
        profilesGO.SetActive(false);
        gameOptionsGO.SetActive(true);
		// First showing: apply the stored values, then slide both halves in from 20 units out to
		// their saved positions over 0.35 seconds.
		if(isFirstViewing){//**
            //** use saved value first
			SetMusicFX((AudioLevel)PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL, 2));
			SetSoundFX((AudioLevel)PlayerPrefsExt.GetInt(CONST.KEY_SOUND_LEVEL , 2));
            if(! RREtcetera.IsAmazonTV () && !RREtcetera.IsGoogleTV()){
                SetSteering((SteeringSystem)PlayerPrefsExt.GetInt(CONST.KEY_STEERING_MODE , 0));
            }
            SetTrucks((TruckLevel)PlayerPrefsExt.GetInt(CONST.KEY_TRUCKS_TYPE , 2));
			SetVideo((ToggleValue)PlayerPrefsExt.GetInt(CONST.KEY_VIDEO_RECORD , (int) CONST.GetDeviceQuality( false ).HasDefaultKamcordOn ));

            // The left half starts at x = -20 and the right half at +20. iTween then moves each to
            // the x captured by SetDefaultPos, leaving y and z as they are.
            settingsLeftGO.transform.localPosition = new Vector3( -xOffSet,
                                                    settingsLeftGO.transform.localPosition.y,
                                                    settingsLeftGO.transform.localPosition.z);
            iTween.MoveTo( settingsLeftGO,
                            iTween.Hash( "x", settingsLeftGOdefaultPos.x ,
                            "islocal", true,
                            "time", simulationTime,
                            "easeType", "linear" ) );

            settingsRightGO.transform.localPosition = new Vector3( xOffSet,
                                                    settingsRightGO.transform.localPosition.y,
                                                    settingsRightGO.transform.localPosition.z);
            iTween.MoveTo( settingsRightGO,
                            iTween.Hash( "x", settingsRightGOdefaultPos.x ,
                            "islocal", true,
                            "time", simulationTime,
                            "easeType", "linear" ) );
        }else{
            //** refresh saved value
            SyncGameSettings();
        }
        // Cleared here, so every later showing takes the SyncGameSettings branch.
        isFirstViewing = false;
    }


    private void GameSettingSlideOut(OptionMenuState toState)
    {
        // Only a move to the profile tab schedules the next panel. It is delayed by the slide
        // time, so it appears when the slide ends.
        if (toState == OptionMenuState.ProfileSettings)
        {
            Invoke("ShowProfileSettings", simulationTime);
        }
        iTween.MoveTo( settingsLeftGO,
                        iTween.Hash( "x", -xOffSet, 
                        "islocal", true,
                        "time", simulationTime,
                        "easeType", "linear" ) );
        iTween.MoveTo( settingsRightGO,
                        iTween.Hash( "x", xOffSet,
                        "islocal", true,
                        "time", simulationTime, "easeType", "linear" ) );
    }

    private void SetMusicFX(AudioLevel level)
    {
        GameObject go = Utils.FindChildByName(gameOptionsGO, "MUSIC_FX" , false );
        GameObject goText = Utils.FindChildByName(go, "TOGGLE_TEXT", false );
        SpriteText label = null;
        label = goText.GetComponent<SpriteText>();
        // The label comes from the enum name, which GetAudioLevelTxt maps to a localized string.
        label.Text = GetAudioLevelTxt( level.ToString());

		PlayerPrefsExt.SetInt(CONST.KEY_MUSIC_LEVEL, ( int )level);
        // The music volume is re-applied at once; SetSoundFX has no matching call.
        UISoundController.GetInstance().AdjustUIMusicVolume(false);
    }



    private void AdjustMusicFX()
    {
        // Used after a profile reset to re-apply the music volume without touching the label.
        UISoundController.GetInstance().AdjustUIMusicVolume(false);
    }

    private void SetSoundFX(AudioLevel level)
    {
        GameObject go = Utils.FindChildByName(gameOptionsGO, "SOUND_FX", false );
        GameObject goText = Utils.FindChildByName(go, "TOGGLE_TEXT", false );
        SpriteText label = null;
        label = goText.GetComponent<SpriteText>();
        label.Text = GetAudioLevelTxt( level.ToString());
        PlayerPrefsExt.SetInt(CONST.KEY_SOUND_LEVEL, (int) level );
    }

    private void SetSteering(SteeringSystem value)
    {
        GameObject go = Utils.FindChildByName(gameOptionsGO, "STEERING", false );
        GameObject goText = Utils.FindChildByName(go, "TOGGLE_TEXT", false );
        SpriteText label = null;
        label = goText.GetComponent<SpriteText>();;
        label.Text = GetSteeringSystemTxt( value.ToString());
        PlayerPrefsExt.SetInt(CONST.KEY_STEERING_MODE, (int) value );
    }

    private void SetTrucks(TruckLevel level)
    {
        GameObject go = Utils.FindChildByName(gameOptionsGO, "TRUCKS_FX", false );
        GameObject goText = Utils.FindChildByName(go, "TOGGLE_TEXT", false );
        SpriteText label = null;
        label = goText.GetComponent<SpriteText>();;
        label.Text = GetTruckLevelTxt( level.ToString());
        PlayerPrefsExt.SetInt(CONST.KEY_TRUCKS_TYPE, (int) level );
    }

    private void SetLBSubmitMode(ToggleValue value)
    {
        // Same label-then-pref pattern as SetMusicFX, for the auto-submit row.
        GameObject go = Utils.FindChildByName(gameOptionsGO, "LB_AUTO_SUBMIT" , false );
        GameObject goText = Utils.FindChildByName(go, "TOGGLE_TEXT", false );
        SpriteText label = null;
        label = goText.GetComponent<SpriteText>();;
        label.Text = GetToggleValueTxt( value.ToString());//**
        PlayerPrefsExt.SetInt(CONST.KEY_AUTO_SUBMIT, (int) value );
    }

    private void SetLBMode(ToggleValue value)
    {
        GameObject go = Utils.FindChildByName(gameOptionsGO, "LB_DEFAULT" , false );
        GameObject goText = Utils.FindChildByName(go, "TOGGLE_TEXT", false );
        SpriteText label = null;
        label = goText.GetComponent<SpriteText>();;
        // GetLBOnlineTxt shows OFF as local and every other value as online.
        label.Text = GetLBOnlineTxt( value.ToString());//**
        PlayerPrefsExt.SetInt(CONST.KEY_LB_DEFAULT, (int) value );
    }


    private void ShowProfileSettings()
    {
        titleText.Text = Language.Get("game_options_profiles_title");
        langGO.SetActive(false);
        profilesGO.SetActive(true);
        gameOptionsGO.SetActive(false);

        // Redraws the name label each time the tab is shown, so it picks up renames and resets.
        AdjustProfile( profilesGO , 0);
    }

    private void ProfileSlideOut( OptionMenuState toState )
    {
        // Only a move to game settings schedules the next panel. The title moves to 20 units left
        // of its saved x, while the panels and the back button move to fixed x values of -20 or
        // +20.
        if (toState == OptionMenuState.GameSettings)
        {
            Invoke("ShowGameSettings", simulationTime);
        }
        iTween.MoveTo( profileLeftGO,
                        iTween.Hash( "x", -xOffSet,
                        "islocal", true,
                        "time", simulationTime, "easeType", "linear" ) );
        iTween.MoveTo( titleGO.gameObject,
                        iTween.Hash( "x", titleGOdefaultPos.x - xOffSet,
                        "islocal", true,
                        "time", simulationTime, "easeType", "linear" ) );
        iTween.MoveTo( profileRightGO,
                        iTween.Hash( "x", xOffSet,
                        "islocal", true,
                        "time", simulationTime, "easeType", "linear" ) );
        iTween.MoveTo( continueBTN.gameObject,
                        iTween.Hash( "x", -xOffSet,
                        "islocal", true,
                        "time", simulationTime, "easeType", "linear" ) );
    }

    private void ShowLangSettings()
    {
        // Nothing is refreshed here. The toggle states come from ConfigLanguage and
        // SwitchLanguage.
        titleText.Text = Language.Get("language_languages");
        langGO.SetActive(true);
        profilesGO.SetActive(false);
        gameOptionsGO.SetActive(false);
    }


    //** GameOption methods
    public void AudioLeft()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        int musicLevel = PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL , 2);
        // The count of 5 must match the AudioLevel values that GetAudioLevelTxt maps.
        int levelCount = 5;//**countOf Enum
        // Adding levelCount keeps the value non-negative before the modulo. Level 0 steps to (0 -
        // 1 + 5) % 5 = 4, wrapping to the last level.
        musicLevel = (musicLevel -1 + levelCount) % levelCount; //** in case negative
        SetMusicFX( (AudioLevel)musicLevel );
    }

    public void AudioRight()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        int musicLevel = PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL , 2);
        int levelCount = 5; //**countOf Enum
        // Level 4 steps to (4 + 1) % 5 = 0, wrapping to the first level.
        musicLevel = (musicLevel + 1) % levelCount;
        
        SetMusicFX((AudioLevel)musicLevel);
    }

    public void SoundLeft()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        int soundLevel = PlayerPrefsExt.GetInt(CONST.KEY_SOUND_LEVEL , 2);
        int levelCount = 5;//**countOf Enum
        // Same wrap as AudioLeft, but for the sound effects level.
        soundLevel = (soundLevel - 1 + levelCount) % levelCount; //** in case negative
        SetSoundFX((AudioLevel)soundLevel);
    }

    public void SoundRight()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        int soundLevel = PlayerPrefsExt.GetInt(CONST.KEY_SOUND_LEVEL , 2);
        int levelCount = 5;//**countOf Enum
        soundLevel = (soundLevel + 1) % levelCount;
        SetSoundFX((AudioLevel)soundLevel);
    }

    public void LBDefaultLeft()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        int lbDefault = PlayerPrefsExt.GetInt( CONST.KEY_LB_DEFAULT, (int) ToggleValue.ON);
        // Left and right both flip the value. Any stored value other than ON becomes ON.
        lbDefault = (lbDefault == (int)ToggleValue.ON) ? (int)ToggleValue.OFF : (int)ToggleValue.ON;
        SetLBMode( (ToggleValue) lbDefault );
    }

    public void LBDefaultRight()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        int lbDefault = PlayerPrefsExt.GetInt( CONST.KEY_LB_DEFAULT, (int) ToggleValue.ON);
        lbDefault = (lbDefault == (int)ToggleValue.ON) ? (int)ToggleValue.OFF : (int)ToggleValue.ON;
        SetLBMode( (ToggleValue) lbDefault );
    }

    public void AutoSubmitLeft()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        int autoSubmit = PlayerPrefsExt.GetInt( CONST.KEY_AUTO_SUBMIT, (int) ToggleValue.OFF);
        // Same flip as LBDefaultLeft, except that a missing key defaults to OFF, so the first
        // press turns auto-submit ON.
        autoSubmit = (autoSubmit == (int)ToggleValue.ON) ? (int)ToggleValue.OFF : (int)ToggleValue.ON;
        SetLBSubmitMode( (ToggleValue) autoSubmit );
    }

    public void AutoSubmitRight()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        int autoSubmit = PlayerPrefsExt.GetInt( CONST.KEY_AUTO_SUBMIT, (int) ToggleValue.OFF);
        autoSubmit = (autoSubmit == (int)ToggleValue.ON) ? (int)ToggleValue.OFF : (int)ToggleValue.ON;
        SetLBSubmitMode( (ToggleValue) autoSubmit );
    }

    public void SteeringLeft()
    {
        // The arrows are locked when IsAmazonFireTV or IsGoogleTV is true, since steering is fixed
        // to STICK there.
        if (RREtcetera.IsAmazonFireTV() || RREtcetera.IsGoogleTV()) {
            PlaySoundById(UISound.LOCKED_SOUND);
        } else {
            PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
            int steering = PlayerPrefsExt.GetInt(CONST.KEY_STEERING_MODE , 0);
            // A two-way flip: TILT becomes STICK, and any other stored value becomes TILT.
            steering = ( steering == (int)SteeringSystem.TILT ) ? (int)SteeringSystem.STICK : (int)SteeringSystem.TILT;
            SetSteering( (SteeringSystem)steering );
        }
    }

    public void SteeringRight()
    {
        if (RREtcetera.IsAmazonFireTV() || RREtcetera.IsGoogleTV()) {
            PlaySoundById(UISound.LOCKED_SOUND);
        } else {
            PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
            int steering = PlayerPrefsExt.GetInt(CONST.KEY_STEERING_MODE , 0);
            steering = ( steering == (int)SteeringSystem.TILT ) ? (int)SteeringSystem.STICK : (int)SteeringSystem.TILT;
            SetSteering( (SteeringSystem)steering );
            Debug.Log(steering);
        }
    }

    public void TrucksLeft()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        // Counts TruckLevel values as MAX + 1, which assumes they run from 0 up to MAX. If MAX
        // were 4, level 0 would step left to 4.
        int levelCount = (int)TruckLevel.MAX + 1;
        int level = PlayerPrefsExt.GetInt(CONST.KEY_TRUCKS_TYPE , (int)TruckLevel.MEDIUM);
        level = (level -1 + levelCount) % levelCount; //** incase negitive
        SetTrucks( (TruckLevel)level );
    }

    public void TrucksRight()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        int levelCount = (int)TruckLevel.MAX + 1;
        int level = PlayerPrefsExt.GetInt(CONST.KEY_TRUCKS_TYPE , (int)TruckLevel.MEDIUM);
		level = (level +1) % levelCount;
        SetTrucks( (TruckLevel)level );
    }

	public void VideoLeft()
	{
		PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
		// A missing key defaults to 1 here, and any value other than 1 flips to 1.
		int video = PlayerPrefsExt.GetInt(CONST.KEY_VIDEO_RECORD , 1);
		video = video == 1 ? 0 : 1;
		SetVideo( (ToggleValue) video );
	}

	public void VideoRight()
	{
		PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
		int video = PlayerPrefsExt.GetInt( CONST.KEY_VIDEO_RECORD , 1 );
		video = video == 1 ? 0 : 1;
		SetVideo( (ToggleValue) video );
	}

	private void SetVideo( ToggleValue value )
	{
		// Does nothing, not even store the value, unless recording is available. When it is, the
		// recorder is enabled only when the value is ON.
		if( CONST.GetDeviceQuality( false ).HasKamcord && DorbeBex.DorbeBexs.GetInstance().Recorder.IsSupported() )
		{
			GameObject go = Utils.FindChildByName(gameOptionsGO, "VIDEO" , false );
			GameObject goText = Utils.FindChildByName(go, "TOGGLE_TEXT", false );
			SpriteText label = goText.GetComponent<SpriteText>();
			label.Text = GetToggleValueTxt( value.ToString() );
			PlayerPrefsExt.SetInt(CONST.KEY_VIDEO_RECORD, ( int )value );
			DorbeBex.DorbeBexs.GetInstance().Recorder.Enabled = ( value == ToggleValue.ON );
		}
	}	

    public void HowToPlay()
    {
        // Logs the feature use to analytics before showing the tutorial. TutorialHandler's open
        // and done events then drive OnPopupOpen and OnPopupDone.
        Dictionary < string, string > dictionary = new Dictionary<string, string>();
        dictionary.Add("Misc_Features_Used", "Tutorial_Showing");
        DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters( "MiscFeaturesUsed",dictionary );
        PlaySoundById(UISound.CLICK_SOUND);
        CONST.ShowTutorial();
    }

    public void MoveList()
    {
        Dictionary < string, string > dictionary = new Dictionary<string, string>();
        dictionary.Add("Misc_Features_Used", "Tricklist_Showing");
        DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters( "MiscFeaturesUsed",dictionary );
        PlaySoundById(UISound.CLICK_SOUND);
        // Logs the feature use and opens the trick list for activeController. The trick list's
        // events drive the popup handlers.
        CONST.ShowTrickList(activeController);
    }

    public void OwnMusic()
    {
        Dictionary < string, string > dictionary = new Dictionary<string, string>();
        dictionary.Add("Misc_Features_Used", "OwnMusic_Use");
        DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters( "MiscFeaturesUsed",dictionary );
        PlaySoundById(UISound.CLICK_SOUND);
        // Stops the menu music. During navigation, the toggle is switched OFF when
        // GAME_SETTINGS.IsOwnMusicPlaying is 0.
        UISoundController.GetInstance().StopUIMusic(false);
    }

    void mediaPlayerFinished(int count)
    {
        Debug.Log("chose " + count + " songs");
        int audioLevel = PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL , 2);
    }

    void mediaPlayerCancelled()
    {
        Debug.Log("mediaPlayerCancelled");
    }

    private void SetDefaultPos()
    {
        // Captures the prefab's layout so tweens can return panels to it. The back button and
        // title positions are captured here too.
        continueBTNdefaultPos = continueBTN.transform.localPosition;
        titleGOdefaultPos = titleGO.transform.localPosition;
        settingsRightGOdefaultPos = settingsRightGO.transform.localPosition;
        settingsLeftGOdefaultPos = settingsLeftGO.transform.localPosition;        
    }

    private void OnPurchaseDone( string id )
    {
        CleanUpShop();
        ConfigUserInfo();
        // The details are redrawn only while the profile tab is showing, and always for index 0.
        if ( currentState == OptionMenuState.ProfileSettings )
        {
            DisplayProfileDetail(0);
        }
    }

    private void OnPurchaseCancel()
    {
        CleanUpShop();       
    }

    private void OnPurchaseFailed()
    {
        CleanUpShop();
    }

    private void ShowBuyOverLay()
    {
        // Shows the activity view with a 10-second argument and locks UI input. CleanUpShop is
        // scheduled after CONST.IAP_TIME_OUT, so the lock is released even if no result callback
        // arrives.
        DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled( true, 10.0f );
        UIManager.instance.LockInput();
        Invoke( "CleanUpShop", CONST.IAP_TIME_OUT );
    }

    private void CleanUpShop()
    {
        // Cancels the pending timeout, so it does not run cleanup a second time after a result
        // callback has already done it.
        CancelInvoke( "CleanUpShop" );
        UIManager.instance.ClearInputLock();
        DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false, 0f);
    }

    private string GetAudioLevelTxt(string alText)
    {
             // Compares enum names as strings. A name that matches none of the first four falls
             // through to the max text.
             if (alText == AudioLevel.OFF.ToString())        return Language.Get("game_options_sound_fx_level_off");
        else if (alText == AudioLevel.LOW.ToString())        return Language.Get("game_options_sound_fx_level_low");
        else if (alText == AudioLevel.MEDIUM.ToString())     return Language.Get("game_options_sound_fx_level_medium");
        else if (alText == AudioLevel.HIGH.ToString())       return Language.Get("game_options_sound_fx_level_high");
        else                                                 return Language.Get("game_options_sound_fx_level_max");
    }

    private string GetToggleValueTxt(string tvText)
    {
        // Shared by the auto-submit and video rows; anything other than OFF shows the enabled
        // text.
        if (tvText == ToggleValue.OFF.ToString())       return Language.Get("game_options_lb_autosubmit_disabled");
        else                                            return Language.Get("game_options_lb_autosubmit_enabled");
    }

    private string GetLBOnlineTxt(string valueText)
    {
        if (valueText == ToggleValue.OFF.ToString())        return Language.Get("game_options_lb_default_local");
        else                                                return Language.Get("game_options_lb_default_online");
    }
    private string GetQLevelTxt(string qlText)
    {
        // Any name other than the four tested here gets the highest-quality text.
        if (qlText == QLevel.LOW.ToString())         return Language.Get("game_options_quality_low");
        else if (qlText == QLevel.LOWEST.ToString())    return Language.Get("game_options_quality_lowest");
        else if (qlText == QLevel.MEDIUM.ToString())    return Language.Get("game_options_quality_medium");
        else if (qlText == QLevel.HIGH.ToString())      return Language.Get("game_options_quality_high");
        else                                            return Language.Get("game_options_quality_highest");
    }

    private string GetTruckLevelTxt(string tlText)
    {
             // Any name other than the four tested here gets the max text.
             if (tlText == TruckLevel.LOWEST.ToString())        return Language.Get("game_options_trucks_lowest");
        else if (tlText == TruckLevel.LOW.ToString())           return Language.Get("game_options_trucks_low");
        else if (tlText == TruckLevel.MEDIUM.ToString())        return Language.Get("game_options_trucks_medium");
        else if (tlText == TruckLevel.HIGH.ToString())          return Language.Get("game_options_trucks_high");
        else                                                    return Language.Get("game_options_trucks_max");
    }

    private string GetSteeringSystemTxt(string ssText)
    {
             // Only STICK is tested, so every other value reads as tilt.
             if (ssText == SteeringSystem.STICK.ToString())    return Language.Get("game_options_steering_stick");
        else                                                   return Language.Get("game_options_steering_tilt");
    }

    private void SwitchToRussian()
    {
        // Each SwitchTo method only passes its code to SwitchLanguage. These method names must
        // match the strings given to SetupLanguageButton and AddNavButton, and OnChangeNavigation
        // recognises them by the switchto prefix.
        SwitchLanguage(LanguageCode.RU);
    }

    private void SwitchToChinese()
    {
        SwitchLanguage(LanguageCode.ZH);
    }

    private void SwitchToDutch()
    {
        SwitchLanguage(LanguageCode.DE);
    }

    private void SwitchToEnglish()
    {
        SwitchLanguage(LanguageCode.EN);
    }

    private void SwitchToEspano()
    {
        SwitchLanguage(LanguageCode.ES);
    }

    private void SwitchToFrench()
    {
        SwitchLanguage(LanguageCode.FR);
    }

    private void SwitchToItalian()
    {
        SwitchLanguage(LanguageCode.IT);
    }

    private void SwitchToJap()
    {
        SwitchLanguage(LanguageCode.JA);
    }

    private void SwitchToKorean()
    {
        SwitchLanguage(LanguageCode.KO);
    }

    private void SwitchToPortugues()
    {
        SwitchLanguage(LanguageCode.PT);
    }

    private void SwitchLanguage(LanguageCode code)
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);

        // The button of the language active before the switch is looked up first.
        GameObject go = langGO.transform.FindChild(Language.CurrentLanguage().ToString()).gameObject;
        UIStateToggleBtn stBTN = go.GetComponent<UIStateToggleBtn>();

        // For a new language, the old button is turned off, the language is switched and saved to
        // GAME_SETTINGS, and the scene reloads. Pressing the current language again just turns its
        // toggle back ON.
        if (Language.CurrentLanguage() != code)
        {
            stBTN.SetToggleState("OFF");
            Language.SwitchLanguage( code );
            GAME_SETTINGS.Language = code;
            ReloadLanguagePrefabs();
        }
        else
        {
            stBTN.SetToggleState("ON");
        }
    }

    private void ReloadLanguagePrefabs()
    {
        // A profile name that fails validation is replaced with the default name in the new
        // language before reloading.
        if (!Utils.IsValidPlayerName(currentProfile.Name))
        {
            currentProfile.Name = Language.Get("default_player_name");
        }

        PopUpController.GetInstance().RemakePrefab();
        // Reloads this scene. currentState still holds LangPage, so Start reopens the language
        // tab.
        StartCoroutine(LoadLevelByName(CONST.OPTION_MENU));
    }

    private void OnFaceBook()
    {
        PlaySoundById(UISound.CLICK_SOUND);

        // When offline, shows a warning and stops, leaving the login state as it is.
        if ( Application.internetReachability == NetworkReachability.NotReachable )
        {
            PopUpController.GetInstance().ShowSmallInfoPopup(Language.Get("popup_inapp_error_text"), Language.Get("popup_warning_title"));
            return;
        }

		if ( DorbeBex.DorbeBexs.GetInstance().Facebook.IsSessionValid() )
		{
            // Logging out updates the label at once. Logging in only sends the request; the label
            // changes in facebookLogin when the success event arrives.
            DorbeBex.DorbeBexs.GetInstance().Facebook.Logout();
            m_facebookExt.SetTextByForce(Language.Get("game_options_profile_connected_fb"));
		}
		else
		{
            // Only the email read permission is requested; facebookLogin then uses it to fetch the
            // address.
            string[] aPerms = new string[] { "email" };
            DorbeBex.DorbeBexs.GetInstance().Facebook.LoginWithReadPermissions( aPerms );
		}
    }

    private void OnTwitter()
    {
        PlaySoundById(UISound.CLICK_SOUND);

        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            PopUpController.GetInstance().ShowSmallInfoPopup(Language.Get("popup_inapp_error_text"), Language.Get("popup_warning_title"));
            return;
        }

		// The login result arrives through twitterLogin, which sets the disconnect label.
		if ( DorbeBex.DorbeBexs.GetInstance().Twitter.IsLoggedIn() )
		{
			DorbeBex.DorbeBexs.GetInstance().Twitter.Logout();
			m_twitterExt.SetTextByForce(Language.Get("game_options_profile_connected_tw"));
		}
		else
		{
			DorbeBex.DorbeBexs.GetInstance().Twitter.Login();
		}
    }

    private void OnEmail()
    {
        PlaySoundById(UISound.CLICK_SOUND);

        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            PopUpController.GetInstance().ShowSmallInfoPopup(Language.Get("popup_inapp_error_text"), Language.Get("popup_warning_title"));
            return;
        }
        
        // Reuses the name popup for email entry. Confirm goes to OnEmailEditConfirm and cancel
        // goes to OnEmailEditCancel.
        PopUpController.GetInstance().TakeUserName(string.Empty, this, "OnEmailEditConfirm", "OnEmailEditCancel", false, true, false);

    }

    private void OnEmailEditCancel()
    {

    }

    private void OnEmailEditConfirm(string email)
    {

        // Drops a single trailing '|' from the popup's text, so "name@host|" becomes "name@host".
        if (email.EndsWith("|"))
        {
            email = email.Substring(0, email.Length - 1);
        }

        print("Email: " + email);
        if (GameUtil.IsValidEmail(email))
        {
            // The server record gets the lower-cased address. The label shows it upper-cased, and
            // the profile keeps it as typed.
            string emailinfo = FormatEmailData(email.ToLower(), string.Empty);

            ServerManager.INSTANCE.UpdateEmail(emailinfo, new ServerCallback(Callback), KEYS.EMAIL_URL_LIVE , "<EMAIL_SERVICE_KEY>" , "<EMAIL_SERVICE_PASSWORD>");
			m_emailId.GetComponent<RRTextController>().m_wrapMode = RRTextController.eWrapMode.cutend;
            m_emailId.Text = email.ToUpper();
            currentProfile.Email = email;
        }
        else
        {
            // An invalid address opens a yes/no popup whose yes callback reopens OnEmail.
            PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get("text_invalid_email"), Language.Get("text_invalid"), this, "OnEmail", null);
        }
    }

    void twitterLogin(string username)
    {
        m_twitterExt.SetTextByForce(Language.Get("game_options_profile_disconnect"));
    }

    void facebookLogin()
    {
        m_facebookExt.SetTextByForce(Language.Get("game_options_profile_disconnect"));
        // Requests the email address right after login; facebookEmailRetrieved sends it on when it
        // is not empty.
        DorbeBex.DorbeBexs.GetInstance().Facebook.RetrieveFacebookEmail();
    }

    private void facebookEmailRetrieved( string aEmail )
    {
        if (!string.IsNullOrEmpty(aEmail))
        {
            // The typed-email field is left empty, and the Facebook address goes in the second
            // field.
            string emailinfo = FormatEmailData(string.Empty, aEmail);
            ServerManager.INSTANCE.UpdateEmail(emailinfo, new ServerCallback(UpdateFBCallback), KEYS.EMAIL_URL_LIVE , "<EMAIL_SERVICE_KEY>" , "<EMAIL_SERVICE_PASSWORD>");
        }
    }

    private void UpdateFBCallback(sServerResponse serverResp)
    {
        Debug.Log(serverResp.m_responseTime);
        WWW response = serverResp.m_requestedWWW;
        // A null or empty error string counts as success.
        if (response.error == null || response.error == string.Empty)
        {
            currentProfile.FBemail = fbUserId;
        }
        else
        {
            print("ERROR:\n-------------------------\n" + response.error);
        }
    }

    private static string FormatEmailData(string email, string fbemail)
    {
		string uuid = GameUtil.GetUUID();
        // '#' is removed from both addresses because it separates the fields, so the record always
        // has five fields. They are the UUID, the typed email, the Facebook email, the MD5 of the
        // UUID joined with KEYS.SERVER_HASH_KEY, and the date.
        string eml = email.Replace("#", string.Empty);
        string fbeml = fbemail.Replace("#", string.Empty);
        string key = Encription.Md5Sum(uuid + KEYS.SERVER_HASH_KEY);
        DateTime currentDate = DateTime.Now;
        // The date uses the current culture's short date format. A UUID U with only a typed email
        // gives U#name@host##hash#date.
        string emailstr = uuid + "#" + eml + "#" + fbeml + "#" + key + "#" + currentDate.ToShortDateString();

        return emailstr;
    }

    private void Callback(sServerResponse serverResp)
    {
        // Only logs the server reply or its error; no state changes.
        Debug.Log(serverResp.m_responseTime);
        WWW response = serverResp.m_requestedWWW;
        if (response.error == null || response.error == string.Empty)
        {
            Debug.Log(response.text);
        }
        else
        {
            Debug.Log("ERROR:\n---------------\n" + response.error);
        }
    }

    private void OnTermsSite()
    {
        // Same confirm-then-open flow as the partner links.
        PlaySoundById(UISound.CLICK_SOUND);
        urlToOpen = "http://www.publisher.example/privacy/";
        PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.OPEN_URL), Language.Get(EN_LANG.WARNING_TEXT), this, "OnOpenURL", null);
    }

    // Input Controller

	private void OnControllerBack( ref eInputEvent evt )
	{
		// Ignored when the event is already marked dirty, while a popup opened by this menu is up,
		// or when navigation may not be active.
		if( evt.isDirty == false && m_localPopupOpend == false && CanBeActiveNav() )
		{
			OnBack();
		}
	}

	/// <summary>
	/// Set by OnPopupOpen and cleared by OnPopupDone or by a successful rename. While true, it
	/// blocks the back action and the gamepad open.
	/// </summary>
	private bool m_localPopupOpend = false;

	/// <summary>
	/// Focus saved when a popup opens and restored when it closes.
	/// </summary>
	private UIButtonNavigation m_lastNav;

	private void OnPopupOpen()
	{
		m_localPopupOpend = true;

		// Saves the focus and deselects it for as long as the popup is up.
		m_lastNav = currentNav;

		ItemDeselect();
	}

	private void OnPopupDone()
	{
		m_localPopupOpend = false;

		// With a controller active, focus returns to the saved owner or, if none was saved, to the
		// next available item.
		if( RRInput.AnyActiveController() )
		{
			if( m_lastNav != null )
			{
				SetNavBy( m_lastNav.owner );
			}
			else
			{
				FindNextNav();
			}		
		}
	}

	protected override void OnGamePadOpen()
	{
		// Skips the base behaviour while a local popup is open.
		if( m_localPopupOpend == false )
		{
			base.OnGamePadOpen();
		}
	}

	protected override void OnGamePadClose()
	{
		// Items that are not toggles get the base behaviour. A toggle gets it only when it is the
		// selected tab, which is then forced back ON; other toggles are left untouched.
		if ( CanUseCaurrentNav )
		{
			UIStateToggleBtn toggle = currentNav.owner.GetComponent<UIStateToggleBtn>();

			if( toggle == null )
			{
				base.OnGamePadClose();
				return;
			}

			if( m_selectedTab != null && currentNav.owner == m_selectedTab )
			{
				base.OnGamePadClose();
				toggle.SetToggleState("ON");
			}
		}
	}

	private void OnItemSelect( ref eInputEvent evt )
	{
		// SendMessage calls the focused entry's callback name on this GameObject's components, so
		// the name must match a method here. Input blocked by UIManager also stops it.
		if ( evt.isDirty == false && CanUseCaurrentNav && CanBeActiveNav() && !UIManager.instance.blockInput )
		{
			SendMessage( currentNav.CallBack );
		}
	}

    private void OnChangeNavigation(RRInput.eInputNavigation direction, ref eInputEvent evt)
    {
        // Needs usable focus, active navigation and at least one registered entry.
        if (CanUseCaurrentNav && CanBeActiveNav() && navButtonList.Count > 0)
        {

            UIButtonNavigation bn = GetNavigationObject(currentNav.owner, direction);

            if (bn != null)
            {
                // Un-highlights the item being left. A language toggle goes OFF unless it is the
                // current language, and the own music toggle goes OFF when own music is not
                // playing. A slider's knob returns to NORMAL, and anything else is cleared through
                // SetUIControlState.
                UIStateToggleBtn toggleBtn = currentNav.owner.GetComponent<UIStateToggleBtn>();
                UISlider uiSlider = currentNav.owner.GetComponent<UISlider>();

                if ( toggleBtn )
                {
                    Debug.Log( currentNav.CallBack );

                    if ( currentNav.CallBack.ToLower().Contains("switchto") && toggleBtn.name != Language.CurrentLanguage().ToString() )
                    {
                        toggleBtn.SetToggleState( "OFF" );
                    }
                    else if ( currentNav.CallBack.ToLower().Contains("ownmusic") && GAME_SETTINGS.IsOwnMusicPlaying == 0 )
                    {
                        toggleBtn.SetToggleState( "OFF" );
                    }
                }
                else if ( uiSlider )
                {
                    // The knob must be a child named after the slider plus " - Knob"; otherwise
                    // reading .gameObject throws.
                    GameObject uiSliderKnob = currentNav.owner.transform.Find(currentNav.owner.name + " - Knob").gameObject;
                    uiSliderKnob.GetComponent<UIScrollKnob>().SetControlState( UIButton.CONTROL_STATE.NORMAL );
                }
                else
                {
                    SetUIControlState(currentNav.owner, false);
                }

                // Focus moves before the new item is highlighted.
                currentNav = bn;

                UIStateToggleBtn curToggle = currentNav.owner.GetComponent<UIStateToggleBtn>();
                UISlider curSlider = currentNav.owner.GetComponent<UISlider>();

                if ( curToggle )
                {
                    Debug.Log( currentNav.CallBack );
                    
                    // Landing on a language toggle lights it ON as a preview. If the item just
                    // left was the current language's button, that button is kept ON too.
                    if ( currentNav.CallBack.ToLower().Contains("switchto") )
                    {
                        curToggle.SetToggleState( "ON" );

                        if ( toggleBtn != null && toggleBtn.name == Language.CurrentLanguage().ToString() )
                        {
                            toggleBtn.SetToggleState( "ON" );
                        }
                    }
                    else if ( toggleBtn )
                    {
                        // Moving from one toggle to another that is not a language button selects
                        // the new one at once. Going from the game settings tab to the profile
                        // tab, for example, runs OnProfileSetting through OnItemSelect.
                        OnItemSelect(ref evt);
                    }
                }
                else if ( curSlider )
                {
                    GameObject uiSliderKnob = currentNav.owner.transform.Find(currentNav.owner.name + " - Knob").gameObject;
                    uiSliderKnob.GetComponent<UIScrollKnob>().SetControlState( UIButton.CONTROL_STATE.OVER );
                }
                else
                {
                    SetUIControlState(currentNav.owner, true);
                }
            }
            else
            {
                // No neighbour lies in that direction, so focus stays where it is and the event is
                // only printed.
                print("OnChangeNavigation -> " + direction.ToString() + " no Nav!" + currentNav.owner.name);
            }



        }
	}
}
