/*
 * Runs the multiplayer lobby screen, where the player picks online or local play, hosting or
 * joining, and, when hosting, a track, a time limit and public or private availability before a
 * connection starts. Awake resets the shared static connection settings, and Start finds child
 * objects in the prefab, wires button callbacks and controller navigation, restores the last track
 * index and connection type, and slides the panels in. Each choice is written straight into CONST
 * globals (MM_MODE, SESSION_MODE, LEVEL_TYPE, MM_GAME_TIME) and into public statics. OnContinue
 * saves the choices back into the static "last" fields and asks OnlineConnectionManager to
 * connect. Setup order matters: the Config methods fill the fields that SetConnectionType,
 * SyncSessionType, SyncTrack and SyncTime then use.
 */
using GameCenter;
using System;
using UnityEngine;

public class MultiPlayerUIHandler : UIController
{
    /// <summary>
    /// Tracks whether the host or the join panel is showing; it stays none until SyncSessionType
    /// first runs from Start.
    /// </summary>
    enum eMMState
    {
        host,
        join,
        none
    }

    //consts
    static int LAST_TRACK_INDEX = 0;
    /// <summary>
    /// These static fields outlive the screen instance: OnContinue writes them, and Start reads the
    /// track index and connection type back, so a return to this scene restores those choices.
    /// </summary>
    static eMMType LAST_CONNECTION_TYPE = eMMType.Online;
    static eMMState LAST_SESSION_TYPE = eMMState.join;

    /// <summary>
    /// Reset to empty in Awake and set only by OnConfirmSaveProfile, and only after the name passes
    /// IsValidName, so it is either empty or an upper-case valid name.
    /// </summary>
    public static string HOST_NAME = string.Empty;

    /// <summary>
    /// Written by SyncSessionType and read by UpdatePlayerInfo to decide whether the online player
    /// count is shown.
    /// </summary>
    eMMState m_currentState = eMMState.none;

    /// <summary>
    /// Panel and widget references are filled in Start and ConfigMisc by child lookups; if a named
    /// child is missing, reading .gameObject on the null result throws, so renamed prefab children
    /// break setup.
    /// </summary>
    GameObject m_lockIcon;
    GameObject m_connectGO;
    GameObject m_buttonsGO;
    GameObject m_settingsPanelGO;
    GameObject m_hostGO;
    GameObject m_joinGO;
    GameObject m_joinPrvate;
    GameObject m_profileGO;
    GameObject m_listGO;
    GameObject m_onlineJoin;
    GameObject m_availGO;

    PlayerProfile currentProfile;

    /// <summary>
    /// 0 means online and 1 means local, as handled by SetConnectionType; OnContinue checks for 0
    /// before it asks a private-mode guest for a host name.
    /// </summary>
    int m_connectionType;
    /// <summary>
    /// Set to 8 in Start; it is the modulus for track cycling, so m_trackIndex stays in 0..7.
    /// </summary>
    int m_totalTrack;
    int m_trackIndex;
    /// <summary>
    /// Index into the five time-limit options (0..4); the default 1 maps to 180 seconds in
    /// SyncTime.
    /// </summary>
    int m_timeIndex = 1;

    /// <summary>
    /// Derived from an index through PLAYER_CONST.GetTrackUnlockOrder; copied to CONST.LEVEL_TYPE
    /// on Continue.
    /// </summary>
    eTrackType m_currentTrack;

    SpriteText m_typeText;
    SpriteText m_coureName;
    SpriteText m_playerCountInfo;
    SpriteText m_availType;
    SpriteText m_timeText;
    SpriteText m_minText;
    SpriteText m_nameText;
    SpriteText m_availText;

    //consts
    public static eConnectionMode HOST_CONNECTION_MODE = eConnectionMode.Public;
    /// <summary>
    /// Both modes are public statics reset to Public in Awake and flipped by the arrow buttons; a
    /// Private guest mode makes OnContinue require a host name.
    /// </summary>
    public static eConnectionMode GUEST_CONNECTION_MODE = eConnectionMode.Public;

    //vars
    Vector3 m_connectGOdefaultPos = Vector3.zero;
    /// <summary>
    /// Captured in Start from the prefab layout and used as the tween targets in
    /// MultiplayerSlideIn.
    /// </summary>
    Vector3 m_settingsPanelGOdefaultPos = Vector3.zero;
    /// <summary>
    /// Set by SyncTrack from the profile; it blocks Continue only while the session mode is Server.
    /// </summary>
    bool m_isLocked = false;

    //slide-in animation
    float xOffSet = 20.0f;
	/// <summary>
	/// The panels start xOffSet local units off their rest positions and tween back over
	/// simulationTime seconds.
	/// </summary>
	float simulationTime = 0.35f;

    //experience
    SpriteText expSubTextExt;
    /// <summary>
    /// Experience labels from the profile panel; ConfigProfile fills expText and hides
    /// expSubTextExt.
    /// </summary>
    SpriteText expText;

    //consts
    int MAX_TIME_COUNT = 5;

    /// <summary>
    /// Re-evaluated on each read through the RREtcetera check; when true, the screen skips its
    /// OnlineConnectionManager calls, and Continue runs the countdown popup instead of connecting.
    /// </summary>
    private bool HasMultiplayerCrash
    {
        get
        {
            return RREtcetera.IsAmazonCrapyOS();
        }
    }

    /// <summary>
    /// Sets the game state, prefab name and loading delay before base.Awake runs, then resets both
    /// connection modes and the host name so each visit starts public with no name.
    /// </summary>
    public override void Awake()
    {
        CONST.GAME_STATE = GameState.UI;

        this.prefabName = "MM_";
        this.loadingDelay = 0.3f;
        base.Awake();
        HOST_CONNECTION_MODE = eConnectionMode.Public;
        GUEST_CONNECTION_MODE = eConnectionMode.Public;
        HOST_NAME = string.Empty;

        // Clears any earlier online connection state before Start connects again, unless the
        // RREtcetera check is true.
        if (!HasMultiplayerCrash)
            OnlineConnectionManager.Cleanup();

        Debug.Log("HasMultiplayerCrash:" + HasMultiplayerCrash);

    }



    /// <summary>
    /// Runs after Awake, once prefabGO exists; it locates panels, configures the widgets, restores
    /// the static selections, starts the connection and the player-count loop, and plays the
    /// slide-in.
    /// </summary>
    public override void Start()
    {
        base.Start();

        // The profile is needed by ConfigProfile for name and experience, and by SyncTrack for
        // lock state.
        currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();
        m_connectGO = prefabGO.transform.FindChild("UIConnectionPanel").gameObject;
        m_buttonsGO = prefabGO.transform.FindChild("BUTTONS").gameObject;
        m_profileGO = prefabGO.transform.FindChild("PROFILE_INFO").gameObject;
        m_settingsPanelGO = prefabGO.transform.FindChild("UIGameSettingsPanel").gameObject;
        m_hostGO = m_settingsPanelGO.transform.FindChild("HOSTMODE").gameObject;
        m_joinGO = m_settingsPanelGO.transform.FindChild("JOINMODE").gameObject;
        // The availability row lives inside the host panel; SyncSessionType shows it only for
        // online hosting.
        m_availGO = m_hostGO.transform.Find("AVAILABILITY").gameObject;

        //config
        ConfigProfile();
        // ConfigButtons and ConfigMisc must run before SetConnectionType and SyncTime below,
        // because those use the toggle buttons and text fields that these two methods assign.
        ConfigButtons();
        ConfigMisc();

        UISoundController.GetInstance().PlayUIMusic(false);

        // Eight tracks, which matches Random.Range(0, 8) in OnContinue and the LEVEL_LIST children
        // named "1" to "8" used by SyncTrack.
        m_totalTrack = 8;
        m_trackIndex = LAST_TRACK_INDEX;
        // For online play the join path never calls SyncTrack, so m_currentTrack keeps this
        // profile-based value until Host is chosen; local play switches to host and overwrites it
        // straight away.
        m_currentTrack = PLAYER_CONST.GetTrackUnlockOrder(currentProfile.LevelIndex);
        // Online (0) ends in the join panel and local (1) in the host panel; see
        // SetConnectionType.
        SetConnectionType((int)LAST_CONNECTION_TYPE);

        // Applies the default time index 1, so CONST.MM_GAME_TIME starts at 180 and the label
        // reads "3" plus the plural suffix.
        SyncTime();

        // A background connect with no activity indicator, and the first call of UpdatePlayerInfo,
        // which then re-schedules itself every 2 seconds.
        if (!HasMultiplayerCrash)
        {
            OnlineConnectionManager.SHOW_ACTIVITY = false;
            OnlineConnectionManager.INSTANCE.Connect();
            UpdatePlayerInfo();
        }

        // Rest positions are read here, before either slide-in path runs, so the tweens return the
        // panels to their layout positions.
        m_connectGOdefaultPos = m_connectGO.transform.localPosition;
        m_settingsPanelGOdefaultPos = m_settingsPanelGO.transform.localPosition;

        // Arriving from the character or session-result scenes delays the slide by loadingDelay
        // (0.3 s); any other previous scene slides in at once.
        string previousScene = PlayerPrefsExt.GetString(CONST.KEY_PREV_SCENE, CONST.MAIN_MENU);

        if (previousScene == CONST.CHARA_MOD || previousScene == CONST.SESSION_RESULT)
        {
            this.Invoke("MultiplayerSlideIn", this.loadingDelay);
        }
        else
        {
            this.MultiplayerSlideIn();
        }


       // Starts a version check with the platform, the version type and the version URL key.
       DorbeBex.DorbeBexs.GetInstance().VersionCheck.CheckVersion(CONST.APP_PLATFORM, CONST.APP_VERSION_TYPE.ToString(), KEYS.VERSION_URL);

       // Sets the availability label for the current host mode; nothing else writes it until the
       // player toggles the mode.
       SyncHostMode();

       // With a controller active, FindNextNav is scheduled after 0.3 s.
       if (RRInput.AnyActiveController())
       {
           this.Invoke("FindNextNav", 0.3f);
       }
        
    }

    /// <summary>
    /// The connection panel starts at x = -xOffSet and the settings panel at +xOffSet, and each
    /// tweens linearly in local space back to its stored x; y and z stay unchanged.
    /// </summary>
    void MultiplayerSlideIn()
    {
        m_connectGO.transform.localPosition = new Vector3(-this.xOffSet, m_connectGO.transform.localPosition.y, m_connectGO.transform.localPosition.z);
        iTween.MoveTo(m_connectGO, iTween.Hash("x", m_connectGOdefaultPos.x, "islocal", true, "time", simulationTime, "easeType", "linear"));

        m_settingsPanelGO.transform.localPosition = new Vector3(this.xOffSet, m_settingsPanelGO.transform.localPosition.y, m_settingsPanelGO.transform.localPosition.z);
        iTween.MoveTo(m_settingsPanelGO, iTween.Hash("x", m_settingsPanelGOdefaultPos.x, "islocal", true, "time", simulationTime, "easeType", "linear"));
    }

    /// <summary>
    /// Fills the profile name and experience labels; experience uses the "N0" format, which adds
    /// group separators and no decimals, e.g. 12345 becomes "12,345" in an English culture.
    /// </summary>
    void ConfigProfile()
    {
        GameObject go = null;
        SpriteText sptxt = null;
        go = Utils.FindChildByName(m_profileGO, "NAME", false);
        sptxt = go.GetComponent<SpriteText>();
        sptxt.Text = string.Format(Language.Get("profile_name_text"), currentProfile.Name);

        go = Utils.FindChildByName(m_profileGO, "PTS", false);
        this.expText = go.GetComponent<SpriteText>();
        this.expText.Text = string.Format(Language.Get("profile_exp_text"), currentProfile.ExpPoint.ToString("N0"));


        go = Utils.FindChildByName(m_profileGO, "EXP", false);
        this.expSubTextExt = go.GetComponent<SpriteText>();
        this.expSubTextExt.SendMessage("Hide", true);
    }

    #region CONFIG

    /// <summary>
    /// Each button stores its handler as a method-name string, so renaming a handler here needs the
    /// string updated too. The AddNavButton calls at the end build the controller navigation graph;
    /// several neighbour arrays list more than one target because the host and join panels are
    /// never both active.
    /// </summary>
    void ConfigButtons()
    {
        GameObject go = null;
        UIButton btn = null;
        go = Utils.FindChildByName(m_buttonsGO, "BTN_BACK", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnBack";
        btn.touchScaleFactor = CONST.BACK_CONTINUE_BUTTON_SCALE;
        GameObject backGO = go;

        go = Utils.FindChildByName(m_buttonsGO, "BTN_CONTINUE", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnContinue";
        btn.touchScaleFactor = CONST.BACK_CONTINUE_BUTTON_SCALE;
        GameObject continueGO = go;

        go = Utils.FindChildByName(m_buttonsGO, "BTN_BUY_PTS", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnBuyPts";
        GameObject buyGO = go;

        go = Utils.FindChildByName(m_hostGO, "BTN_LEFT_ARROW", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnCourseLeft";
        btn.touchScaleFactor = new Vector3(2f, 2f, 1f);
        GameObject courseLeftGO = go;

        go = Utils.FindChildByName(m_hostGO, "BTN_RIGHT_ARROW", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnCourseRight";
        btn.touchScaleFactor = new Vector3(2f, 2f, 1f);
        GameObject courseRightGO = go;

        go = Utils.FindChildByName(m_hostGO, "BTN_TIME_ARROW_LEFT", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnPrevTime";
        GameObject timeLeftGO = go;

        go = Utils.FindChildByName(m_hostGO, "BTN_TIME_ARROW_RIGHT", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnNextTime";
        GameObject timeRightGO = go;

        go = Utils.FindChildByName(m_hostGO, "BTN_TIME_ARROW_TAB", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        // The time tab only steps forward and has no navigation entry.
        btn.methodToInvoke = "OnNextTime";


        go = Utils.FindChildByName(m_hostGO, "BTN_AVAIL_LEFT", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnPrevHostConnectMode";
        GameObject availLeftGO = go;

        go = Utils.FindChildByName(m_hostGO, "BTN_AVAIL_RIGHT", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnNextHostConnectMode";
        GameObject availRightGO = go;

        go = Utils.FindChildByName(m_hostGO, "BTN_AVAIL_TAB", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnNextHostConnectMode";

        // Toggle references are kept in fields so SyncSessionType can switch their ON/OFF states.
        go = Utils.FindChildByName(m_connectGO, "TOGGLE_HOST", false);
        m_hostBtn = go.GetComponent<UIStateToggleBtn>();
        m_hostBtn.scriptWithMethodToInvoke = this;
        m_hostBtn.methodToInvoke = "OnHost";
        GameObject hostGO = go;

        go = Utils.FindChildByName(m_connectGO, "TOGGLE_JOIN", false);
        m_joinBtn = go.GetComponent<UIStateToggleBtn>();
        m_joinBtn.scriptWithMethodToInvoke = this;
        m_joinBtn.methodToInvoke = "OnJoin";
        // m_joinBtnTemp is the reference SyncSessionType uses; SetConnectionType sets it to
        // m_joinBtn again in both cases.
        m_joinBtnTemp = m_joinBtn;
        GameObject joinGO = go;


        go = Utils.FindChildByName(m_connectGO, "BTN_CONNECT_TAB_L", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnToggleConnectPrev";
        // The three connection-type tab buttons are wired but deactivated here.
        go.SetActive(false);

        go = Utils.FindChildByName(m_connectGO, "BTN_CONNECT_TAB_R", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnToggleConnectNext";
        go.SetActive(false);

        go = Utils.FindChildByName(m_connectGO, "BTN_CONNECT_TAB", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnToggleConnectNext";
        go.SetActive(false);

        go = Utils.FindChildByName(this.prefabGO, "UIConnectTypeTitle", false);

        go = Utils.FindChildByName(m_joinGO, "BTN_MODE_LEFT", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnPrevConnectMode";
        GameObject availJoinLeftGO = go;

        go = Utils.FindChildByName(m_joinGO, "BTN_MODE_RIGHT", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnNextConnectMode";
        GameObject availJoinRightGO = go;

        go = Utils.FindChildByName(m_joinGO, "BTN_MODE_TAB", false);
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnNextConnectMode";

        // The host-name button sits under the join panel's PRIVATE_MODE child, which SyncJoinMode
        // shows only in private guest mode.
        go = m_joinGO.transform.FindChild("PRIVATE_MODE/BTN_NAME").gameObject;
        btn = go.GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "OnHostName";
        GameObject privateNameGO = go;

        // Continue, Back and Buy list the host time arrow and the join widgets upward together, so
        // one entry exists whichever panel is showing.
        AddNavButton(continueGO, new GameObject[] { buyGO, backGO }, null, new GameObject[] { privateNameGO, availJoinLeftGO, availJoinRightGO, timeRightGO, joinGO }, null, "OnContinue", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
        AddNavButton(backGO, null, new GameObject[] { buyGO, continueGO }, new GameObject[] { joinGO }, null, "OnBack", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
        AddNavButton(buyGO, new GameObject[] { backGO }, new GameObject[] { continueGO }, new GameObject[] { privateNameGO, availJoinLeftGO, availJoinRightGO, timeRightGO, joinGO }, null, "OnBuyPts", NavigationAction.HighLightItem, NavigationAction.HighLightItem);

        AddNavButton(hostGO, new GameObject[] { backGO }, new GameObject[] { courseLeftGO }, null, new GameObject[] { joinGO }, "OnHost", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
        // Join's neighbours include both join-panel arrows and the bottom buttons, so navigation
        // works whether or not the online join row is visible.
        AddNavButton(joinGO, new GameObject[] { backGO }, new GameObject[] { availJoinLeftGO, buyGO, continueGO }, new GameObject[] { hostGO }, new GameObject[] { backGO }, "OnJoin", NavigationAction.HighLightItem, NavigationAction.HighLightItem);

        AddNavButton(courseLeftGO, new GameObject[] { hostGO }, new GameObject[] { courseRightGO }, null, new GameObject[] { timeLeftGO }, "OnCourseLeft", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
        AddNavButton(courseRightGO, new GameObject[] { courseLeftGO }, null, null, new GameObject[] { timeRightGO }, "OnCourseRight", NavigationAction.HighLightItem, NavigationAction.HighLightItem);

        AddNavButton(timeLeftGO, new GameObject[] { hostGO }, new GameObject[] { timeRightGO }, new GameObject[] { courseLeftGO }, new GameObject[] { availLeftGO, buyGO, continueGO }, "OnPrevTime", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
        AddNavButton(timeRightGO, new GameObject[] { timeLeftGO }, null, new GameObject[] { courseRightGO }, new GameObject[] { availRightGO, buyGO, continueGO }, "OnNextTime", NavigationAction.HighLightItem, NavigationAction.HighLightItem);

        AddNavButton(availLeftGO, new GameObject[] { hostGO }, new GameObject[] { availRightGO }, new GameObject[] { timeLeftGO }, new GameObject[] { buyGO, continueGO }, "OnPrevHostConnectMode", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
        AddNavButton(availRightGO, new GameObject[] { availLeftGO }, null, new GameObject[] { timeRightGO }, new GameObject[] { buyGO, continueGO }, "OnNextHostConnectMode", NavigationAction.HighLightItem, NavigationAction.HighLightItem);

        AddNavButton(availJoinLeftGO, new GameObject[] { joinGO }, new GameObject[] { availJoinRightGO }, null, new GameObject[] { privateNameGO, buyGO, continueGO }, "OnPrevConnectMode", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
        AddNavButton(availJoinRightGO, new GameObject[] { availJoinLeftGO }, null, null, new GameObject[] { privateNameGO, buyGO, continueGO }, "OnNextConnectMode", NavigationAction.HighLightItem, NavigationAction.HighLightItem);

        AddNavButton(privateNameGO, new GameObject[] { joinGO }, null, new GameObject[] { availJoinLeftGO }, new GameObject[] { buyGO, continueGO }, "OnHostName", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
    }


    /// <summary>
    /// Host and join toggles used by SyncSessionType and assigned in ConfigButtons.
    /// </summary>
    UIStateToggleBtn m_hostBtn;
    UIStateToggleBtn m_joinBtn;
    UIStateToggleBtn m_joinBtnTemp;

    /// <summary>
    /// Caches the text fields and sub-panels for the Sync methods; the player count starts empty
    /// until UpdatePlayerInfo fills it.
    /// </summary>
    void ConfigMisc()
    {
        m_typeText = m_connectGO.transform.FindChild("UIConnectType").GetComponent<SpriteText>();
        m_coureName = m_hostGO.transform.Find("LOCATION_NAME_TEXT").GetComponent<SpriteText>();
        m_playerCountInfo = m_joinGO.transform.FindChild("UIUserCount").GetComponent<SpriteText>();
        m_lockIcon = m_hostGO.transform.FindChild("LOCKPAD").gameObject;
        m_timeText = m_hostGO.transform.Find("TIME_LIMIT_TEXT").GetComponent<SpriteText>();
        m_availText = m_hostGO.transform.Find("AVAILABILITY/AVAIL_TEXT").GetComponent<SpriteText>();

        m_nameText = m_joinGO.transform.Find("PRIVATE_MODE/UINameText").GetComponent<SpriteText>();
        m_joinPrvate = m_joinGO.transform.FindChild("PRIVATE_MODE").gameObject;
        m_listGO = m_hostGO.transform.Find("LEVEL_LIST").gameObject;
        m_onlineJoin = m_joinGO.transform.FindChild("ONLINE_JOIN").gameObject;
        m_availType = m_onlineJoin.transform.Find("UIModeType").GetComponent<SpriteText>();
        m_playerCountInfo.Text = string.Empty;
    }

    #endregion


    #region BUTTONS
    /// <summary>
    /// Opens the skate shop scene through the base class's level loader.
    /// </summary>
    void OnBuyPts()
    {
        this.PlaySoundById(UISound.CLICK_SOUND);
        StartCoroutine(LoadLevelByName(CONST.SKATE_SHOP));
    }
    /// <summary>
    /// Tears down the online connection (unless the RREtcetera check is true) before returning to
    /// the character scene.
    /// </summary>
    void OnBack()
    {
        this.PlaySoundById(UISound.BACK_SOUND);

        if (!HasMultiplayerCrash)
            OnlineConnectionManager.Cleanup();

        StartCoroutine(LoadLevelByName(CONST.CHARA_MOD));
    }

    /// <summary>
    /// Seconds left in the waiting popup; MultiplayerCrashWorkAround sets it to 20 and
    /// OnPopupTextUpdate counts it down.
    /// </summary>
    int m_countDown;
    /// <summary>
    /// Opens a waiting popup showing "20" and starts the per-second tick at once; it is also the
    /// Yes callback of the popup that follows, so each Yes restarts the 20-second wait.
    /// </summary>
    void MultiplayerCrashWorkAround()
    {
        m_countDown = 20;

        string msg = Language.Get("text_mm_waiting") + "\n\n" + m_countDown.ToString("00");

        PopUpController.GetInstance().ShowInfoPopup(msg, Language.Get("text_please_wait"), null, null, true);

        this.Invoke("OnPopupTextUpdate", 0);
    }

    /// <summary>
    /// Trace: each call shows the current count zero-padded ("05"), schedules the next call and
    /// decrements. When the call that shows "00" drops the count to -1, the second block runs in
    /// the same call, cancels that pending tick, clears the input lock and swaps in the
    /// unable-to-connect Yes/No popup, so "00" is replaced at once.
    /// </summary>
    void OnPopupTextUpdate()
    {
        if (m_countDown >= 0)
        {
            string msg = Language.Get("text_mm_waiting") + "\n\n" + m_countDown.ToString("00");
            PopUpController.GetInstance().UpdateInfoText(msg);
            this.Invoke("OnPopupTextUpdate", 1 * Time.timeScale);
            m_countDown--;
        }

        if (m_countDown < 0)
        {
            this.CancelInvoke("OnPopupTextUpdate");
            UIManager.instance.ClearInputLock();
            PopUpController.GetInstance().HidePopup();
            PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.UNABLE_TO_CONNECT), Language.Get(EN_LANG.WARNING_TEXT), this, "MultiplayerCrashWorkAround", null, false);
        }
    }

    /// <summary>
    /// Checks run in order: a locked track blocks only a host, then a missing network, then the
    /// RREtcetera check, then the private-guest name check; only when all pass are the choices
    /// saved and, for online, a connection started.
    /// </summary>
    void OnContinue()
    {
        if (m_isLocked && CONST.SESSION_MODE == GameKitSessionMode.Server)
        {
            this.PlaySoundById(UISound.LOCKED_SOUND);
            PopUpController.GetInstance().ShowLargeInfoPopup(Language.Get(EN_LANG.LOCKED_INFO), Language.Get(EN_LANG.LOCK_TEXT), this);
        }
        else if (DorbeBex.RRApplication.internetReachability == NetworkReachability.NotReachable )
        {
            PopUpController.GetInstance().ShowInfoPopup(Language.Get("popup_connection_error_text"), Language.Get("mm_connection"));
        }
        else if (HasMultiplayerCrash)
        {
            MultiplayerCrashWorkAround();
        }
        else
        {
            // A valid host name is required only for connection type 0 (online) as a client in private
            // mode. Without one, the name prompt opens and nothing connects until Continue is
            // pressed again.
            if (m_connectionType == 0 && CONST.SESSION_MODE == GameKitSessionMode.Client && GUEST_CONNECTION_MODE == eConnectionMode.Private)
            {
                if (!IsValidName(HOST_NAME))
                {
                    PopUpController.GetInstance().TakeUserName(HOST_NAME, this, "OnConfirmSaveProfile", null, false, false, true, true);
                    return;
                }
            }

            Debug.Log(" CONST.SESSION_MODE: " + CONST.SESSION_MODE);

            this.PlaySoundById(UISound.CONTINUE_SOUND);
            // The selections are copied to globals and statics before the mode branch, so local
            // and online alike remember track and session.
            CONST.LEVEL_TYPE = m_currentTrack;
            LAST_SESSION_TYPE = m_currentState;
            LAST_TRACK_INDEX = m_trackIndex;

            // In local mode nothing connects here; only the connection type is recorded.
            if (CONST.MM_MODE == eMMType.Local)
            {
                LAST_CONNECTION_TYPE = eMMType.Local;
            }
            else
            {
                if (CONST.SESSION_MODE == GameKitSessionMode.Client)
                {
                    // Online guests do not choose a track, so one is drawn from 0..7; the integer
                    // Random.Range excludes 8, matching the eight tracks.
                    CONST.LEVEL_TYPE = (eTrackType)UnityEngine.Random.Range(0, 8);
                    Debug.Log("Random Picked: " + CONST.LEVEL_TYPE);
                }
                // Unlike the silent connect in Start, this connect shows activity and uses the
                // chosen session mode as the base mode.
                OnlineConnectionManager.BASE_MODE = CONST.SESSION_MODE;
                LAST_CONNECTION_TYPE = eMMType.Online;

                OnlineConnectionManager.SHOW_ACTIVITY = true;
                OnlineConnectionManager.INSTANCE.Connect();
            }
        }

    }

    /// <summary>
    /// With only two connection types, the previous and next handlers both flip between 0 and 1.
    /// </summary>
    void OnToggleConnectPrev()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        m_connectionType = (m_connectionType == 0) ? 1 : 0;
        SetConnectionType(m_connectionType);
    }
    void OnToggleConnectNext()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        m_connectionType = (m_connectionType == 0) ? 1 : 0;
        SetConnectionType(m_connectionType);
    }

    /// <summary>
    /// Guest mode has two values, so both arrows flip between Public and Private and then refresh
    /// the join panel.
    /// </summary>
    void OnPrevConnectMode()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        GUEST_CONNECTION_MODE = (GUEST_CONNECTION_MODE == eConnectionMode.Private) ? eConnectionMode.Public : eConnectionMode.Private;
        SyncJoinMode();
    }

    void OnNextConnectMode()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        GUEST_CONNECTION_MODE = (GUEST_CONNECTION_MODE == eConnectionMode.Private) ? eConnectionMode.Public : eConnectionMode.Private;
        SyncJoinMode();
    }

    /// <summary>
    /// Same two-state flip for the host availability, followed by a label refresh.
    /// </summary>
    void OnPrevHostConnectMode()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        HOST_CONNECTION_MODE = (HOST_CONNECTION_MODE == eConnectionMode.Private) ? eConnectionMode.Public : eConnectionMode.Private;
        SyncHostMode();
    }

    void OnNextHostConnectMode()
    {
        PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        HOST_CONNECTION_MODE = (HOST_CONNECTION_MODE == eConnectionMode.Private) ? eConnectionMode.Public : eConnectionMode.Private;
        SyncHostMode();
    }

    /// <summary>
    /// Session changes go through SyncSessionType, which also updates CONST.SESSION_MODE and the
    /// panels.
    /// </summary>
    void OnHost()
    {
        this.PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        SyncSessionType(eMMState.host);
    }
    void OnJoin()
    {
        this.PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        SyncSessionType(eMMState.join);
    }

    /// <summary>
    /// Wraps left: from index 0, (0 - 1 + 8) % 8 = 7; adding m_totalTrack keeps the C# remainder
    /// from going negative.
    /// </summary>
    void OnCourseLeft()
    {
        this.PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        m_trackIndex = (m_trackIndex - 1 + m_totalTrack) % m_totalTrack;
        SyncTrack();
    }
    /// <summary>
    /// Wraps right: from index 7, (7 + 1) % 8 = 0.
    /// </summary>
    void OnCourseRight()
    {
        this.PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        m_trackIndex = (m_trackIndex + 1) % m_totalTrack;
        SyncTrack();
    }

    /// <summary>
    /// Steps through the five time options with wrap-around; from 4 it returns to 0 (1 minute).
    /// </summary>
    void OnNextTime()
    {
        this.PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        m_timeIndex = (m_timeIndex + 1) % MAX_TIME_COUNT;
        SyncTime();
    }
    /// <summary>
    /// Steps back with wrap-around: from 0, (0 - 1 + 5) % 5 = 4 (10 minutes).
    /// </summary>
    void OnPrevTime()
    {
        this.PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
        m_timeIndex = (m_timeIndex - 1 + MAX_TIME_COUNT) % MAX_TIME_COUNT;
        SyncTime();
    }

    /// <summary>
    /// Opens the name prompt, prefilled with the current host name, with OnConfirmSaveProfile as
    /// the callback.
    /// </summary>
    void OnHostName()
    {
        this.PlaySoundById(UISound.CLICK_SOUND);
        PopUpController.GetInstance().TakeUserName(HOST_NAME, this, "OnConfirmSaveProfile", null, false, false, true, true);
    }

    /// <summary>
    /// Passes the input through Utils.ValidateName and upper-cases it before checking; if it fails,
    /// the prompt reopens with the old name, so the loop repeats until a valid name is entered or
    /// the prompt is left.
    /// </summary>
    void OnConfirmSaveProfile(string name)
    {
        name = Utils.ValidateName(name).ToUpper();

        if (IsValidName(name))
        {
            m_nameText.Text = name.ToUpper();
            HOST_NAME = name.ToUpper();
        }
        else
        {
            PopUpController.GetInstance().TakeUserName(HOST_NAME, this, "OnConfirmSaveProfile", null, false, false, true, true);
        }
    }

    /// <summary>
    /// A name passes only if it is ASCII, not one of the reserved strings, not empty, and passes
    /// Utils.IsValidPlayerName once trimmed and upper-cased.
    /// </summary>
    bool IsValidName(string name)
    {
        if (!IsValidHostName(name))
            return false;
        
        if (name.Equals(string.Empty))
            return false;

        if (!Utils.IsValidPlayerName(name.Trim().ToUpper()))
            return false;

        return true;
    }

    /// <summary>
    /// Rejects non-ASCII input and exactly the four listed strings; string.Equals is ordinal and
    /// case-sensitive, so lower-case input passes here unless the caller upper-cases first, as
    /// OnConfirmSaveProfile does.
    /// </summary>
    bool IsValidHostName(string name)
    {
        if (!Utils.ContainsOnlyASCIICharacter(name))
            return false;

        string[] reservedName =
		{
			"HOST NAME",
			"NOM HEBERGEUR",
			"HOST-NAME",
			"NOME OSPITE"
		};

        foreach (string reserved in reservedName)
        {
            if (name.Equals(reserved))
            {
                return false;
            }
        }

        return true;
    }

    #endregion



    /// <summary>
    /// Maps the index to seconds: 0 → 60, 1 → 180, 2 → 300, 3 → 420, anything else → 600;
    /// GetTimeLimitTxt must list the same minutes or the label and the game time disagree.
    /// </summary>
    void SyncTime()
    {
        if (m_timeIndex == 0)
            CONST.MM_GAME_TIME = 60;
        else if (m_timeIndex == 1)
            CONST.MM_GAME_TIME = 3 * 60;
        else if (m_timeIndex == 2)
            CONST.MM_GAME_TIME = 5 * 60;
        else if (m_timeIndex == 3)
            CONST.MM_GAME_TIME = 7 * 60;
        else
            CONST.MM_GAME_TIME = 10 * 60;

        m_timeText.Text = GetTimeLimitTxt(m_timeIndex) + " " + TimeLimitSuffix(m_timeIndex);
    }


    /// <summary>
    /// Minute labels that mirror SyncTime's seconds divided by 60.
    /// </summary>
    string GetTimeLimitTxt(int timeIndex)
    {
        if (timeIndex == 0)
            return "1";
        else if (timeIndex == 1)
            return "3";
        else if (timeIndex == 2)
            return "5";
        else if (timeIndex == 3)
            return "7";
        else
            return "10";
    }

    /// <summary>
    /// Only index 0 (one minute) takes the singular suffix.
    /// </summary>
    string TimeLimitSuffix(int timeIndex)
    {
        if (timeIndex == 0)
            return Language.Get("mm_min_text");
        else
            return Language.Get("mm_mins_text");
    }


    /// <summary>
    /// Online (0) sets CONST.MM_MODE to Online and switches to join; local (1) sets Local and
    /// switches to host. Any other index only stores the value and changes nothing else.
    /// </summary>
    void SetConnectionType(int index)
    {
        m_connectionType = index;

        switch (index)
        {
            case 0:
                m_typeText.Text = Language.Get("mm_online_text_label");
                m_joinBtnTemp = m_joinBtn;
                m_joinBtn.gameObject.SetActive(true);
                CONST.MM_MODE = eMMType.Online;

                SyncSessionType(eMMState.join);
                break;

            case 1:
                m_typeText.Text = Language.Get("mm_local_text_label");
                m_joinBtnTemp = m_joinBtn;
                m_joinBtn.gameObject.SetActive(true);
                CONST.MM_MODE = eMMType.Local;

                SyncSessionType(eMMState.host);
                break;
        }
    }

    /// <summary>
    /// Updates both toggles, CONST.SESSION_MODE (Server for host, Client for join) and which panel
    /// is active. Host refreshes the track and shows availability only online; join refreshes the
    /// private row first and then hides the online row and private row for local play, so the order
    /// of those steps matters.
    /// </summary>
    void SyncSessionType(eMMState type)
    {
        //RESET THE TOGGLE STATE
        switch (type)
        {
            case eMMState.host:
                m_hostBtn.SetToggleState("ON");
                m_joinBtnTemp.SetToggleState("OFF");

                m_hostBtn.gameObject.SendMessage("SetHover", SendMessageOptions.DontRequireReceiver);
                m_joinBtnTemp.gameObject.SendMessage("SetNormal", SendMessageOptions.DontRequireReceiver);

                CONST.SESSION_MODE = GameKitSessionMode.Server;
                m_joinGO.SetActive(false);
                m_hostGO.SetActive(true);

                m_currentState = eMMState.host;

                SyncTrack();

                if (CONST.MM_MODE == eMMType.Online)
                {
                    m_availGO.SetActive(true);
                }
                else
                {
                    m_availGO.SetActive(false);
                }

                break;

            case eMMState.join:
                m_hostBtn.SetToggleState("OFF");
                m_joinBtnTemp.SetToggleState("ON");

                m_joinBtnTemp.gameObject.SendMessage("SetHover", SendMessageOptions.DontRequireReceiver);
                m_hostBtn.gameObject.SendMessage("SetNormal", SendMessageOptions.DontRequireReceiver);

                CONST.SESSION_MODE = GameKitSessionMode.Client;
                m_currentState = eMMState.join;
                m_joinGO.SetActive(true);
                m_hostGO.SetActive(false);

                SyncJoinMode();

                Debug.Log(CONST.MM_MODE);
                if (CONST.MM_MODE == eMMType.Online)
                {
                    m_onlineJoin.SetActive(true);
                }
                else
                {
                    m_onlineJoin.SetActive(false);
                    m_joinPrvate.SetActive(false);
                }


                // The && short-circuit means Connection is read only for online play with the
                // RREtcetera check false; an already connected session is not reconnected.
                if (!HasMultiplayerCrash && CONST.MM_MODE == eMMType.Online && !OnlineConnectionManager.INSTANCE.Connection.IsConnected)
                {
                    OnlineConnectionManager.SHOW_ACTIVITY = false;
                    OnlineConnectionManager.INSTANCE.Connect();
                }

                break;
        }
    }

    /// <summary>
    /// Looks up the track in unlock order, shows its title and the padlock when the profile has it
    /// locked, and shows only the LEVEL_LIST child named index + 1, e.g. index 2 shows child "3".
    /// </summary>
    void SyncTrack()
    {
        m_currentTrack = PLAYER_CONST.GetTrackUnlockOrder(m_trackIndex);
        sTrackSpecs specs = PLAYER_CONST.TRACK_SPEC[m_currentTrack];
        m_coureName.Text = PLAYER_CONST.GetTrackTitle(m_currentTrack);

        // Lock state is read by m_trackIndex, not by the mapped track, so the profile's lock list
        // follows unlock order.
        m_isLocked = currentProfile.IsLevelLocked(m_trackIndex);

        if (m_isLocked)
            m_lockIcon.SendMessage("Hide", false, SendMessageOptions.DontRequireReceiver);
        else
            m_lockIcon.SendMessage("Hide", true, SendMessageOptions.DontRequireReceiver);

        m_listGO.BroadcastMessage("Hide", true, SendMessageOptions.DontRequireReceiver);
        GameObject go = m_listGO.transform.FindChild((m_trackIndex + 1).ToString()).gameObject;
        go.SendMessage("Hide", false, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Private mode hides the player count and shows the host-name row; public mode hides that row,
    /// and UpdatePlayerInfo brings the count back on its next tick.
    /// </summary>
    private void SyncJoinMode()
    {
        if (GUEST_CONNECTION_MODE == eConnectionMode.Private)
        {
            m_playerCountInfo.Hide(true);
            m_joinPrvate.SetActive(true);
            m_availType.Text = Language.Get("mm_private");
            m_joinPrvate.BroadcastMessage("SetNormal", SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            m_availType.Text = Language.Get("mm_public"); ;
            m_joinPrvate.SetActive(false);
        }
    }

    /// <summary>
    /// Only changes the availability label; HOST_CONNECTION_MODE itself is read elsewhere.
    /// </summary>
    private void SyncHostMode()
    {
        if (HOST_CONNECTION_MODE == eConnectionMode.Private)
        {
            m_availText.Text = Language.Get("mm_host_private");
        }
        else
        {
            m_availText.Text = Language.Get("mm_host_public");
        }
    }


    /// <summary>
    /// Shows the online user count only for an online, public, connected guest; in every other case
    /// the label is hidden. The count is clamped to 0..1000 and uses the singular text when it is
    /// exactly 1. The method re-schedules itself every 2 seconds whatever the outcome.
    /// </summary>
    void UpdatePlayerInfo()
    {
        if (CONST.MM_MODE == eMMType.Online && m_currentState == eMMState.join && GUEST_CONNECTION_MODE == eConnectionMode.Public)
        {

            if (OnlineConnectionManager.INSTANCE.Connection != null && OnlineConnectionManager.INSTANCE.Connection.IsConnected)
            {
                if (OnlineConnectionManager.INSTANCE.Connection != null)
                {
                    int count = OnlineConnectionManager.INSTANCE.UserCount();
                    m_playerCountInfo.Hide(false);
                    count = Mathf.Clamp(count, 0, 1000);

                    if (count == 1)
                        m_playerCountInfo.Text = string.Format(Language.Get("mm_player_online_single"), count);
                    else
                        m_playerCountInfo.Text = string.Format(Language.Get("mm_player_online"), count);

                }
            }
            else
            {
                m_playerCountInfo.Hide(true);
            }

        }
        else
        {
            m_playerCountInfo.Hide(true);
        }

        this.Invoke("UpdatePlayerInfo", 2);
    }

    #region INPUTS
    /// <summary>
    /// Binds controller navigation, confirm, update and back events; OnDisableImpl must unbind the
    /// same handlers so a disabled screen receives no input.
    /// </summary>
    protected override void OnEnableImpl()
    {
        RRInput.Instance.BindNavigateEvent(OnChangeNavigation);
        RRInput.Instance.BindOkEvent(OnItemSelect);
        RRInput.Instance.BindUpdateEvent(OnXperiaUpdate);
        RRInput.Instance.BindCancelEvent(OnControllerBack);
        RRInput.Instance.BindDeviceBackEvent(OnControllerBack);

    }

    protected override void OnDisableImpl()
    {
        RRInput.Instance.UnbindNavigateEvent(OnChangeNavigation);
        RRInput.Instance.UnbindOkEvent(OnItemSelect);
        RRInput.Instance.UnbindUpdateEvent(OnXperiaUpdate);
        RRInput.Instance.UnbindCancelEvent(OnControllerBack);
        RRInput.Instance.UnbindDeviceBackEvent(OnControllerBack);
    }

    /// <summary>
    /// Back from a controller or device acts only if no other handler has marked the event dirty
    /// and this screen's navigation is active.
    /// </summary>
    private void OnControllerBack(ref eInputEvent evt)
    {
        if (!evt.isDirty && CanBeActiveNav())
        {
            this.OnBack();
        }
    }

    /// <summary>
    /// Runs the handler name stored on the focused navigation entry, e.g. "OnContinue", through
    /// SendMessage.
    /// </summary>
    private void OnItemSelect(ref eInputEvent evt)
    {
        if (evt.isDirty || CanUseCaurrentNav == false || CanBeActiveNav() == false)
            return;

        this.SendMessage(currentNav.CallBack);
    }

    /// <summary>
    /// Clears the highlight on the entry being left unless it is a toggle, moves focus, and
    /// highlights the new entry; landing on the host or join toggle selects it at once, so
    /// navigating onto it switches the session type. With no neighbour in that direction, focus
    /// stays and a message is logged.
    /// </summary>
    private void OnChangeNavigation(RRInput.eInputNavigation direction, ref eInputEvent evt)
    {

        if (!CanUseCaurrentNav || !CanBeActiveNav() || navButtonList.Count <= 0)
            return;

        UIButtonNavigation toButton = this.GetNavigationObject(this.currentNav.owner, direction);

        if (toButton != null)
        {
            UIStateToggleBtn toggle = currentNav.owner.GetComponent<UIStateToggleBtn>();
            if (toggle)
            {
            }
            else
            {
                this.SetUIControlState(currentNav.owner, false);
            }

            currentNav = toButton;

            UIStateToggleBtn toggle2 = currentNav.owner.GetComponent<UIStateToggleBtn>();
            if (toggle2)
            {
                if (toggle2)
                    OnItemSelect(ref evt);
            }
            else
            {
                SetUIControlState(currentNav.owner, true);
            }
        }
        else
        {
            print("OnChangeNavigation -> " + direction.ToString() + " no Nav!");
        }
    }


    #endregion
}
