/*
 * Runs the results screen shown after a skating session. Start finds the child groups of the
 * loaded prefab and fills the profile, record, stat and multiplayer panels from the static
 * SkatingScore and MultiplayerController values. It then wires the buttons and the gamepad
 * navigation and starts a popup chain: pending reward, daily reward, session info, high score,
 * achievements, track unlock and item unlock, ending in InitSimulation. InitSimulation either
 * shows final numbers at once or starts a rolling career total that Update advances each frame.
 * FinishCalcualtion writes the session score and experience into the profile and then calls
 * ShowAd. Sharing, login and ad callbacks arrive through events bound in OnEnableImpl and unbound
 * in OnDisableImpl.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.MiniJSON;
using System;

public class SessionResultHandler:UIController {

    /// <summary>
    /// Profile fetched once in Start; every config, commit and reward step below reads or writes
    /// this object.
    /// </summary>
    private PlayerProfile currentProfile;

    /// <summary>
    /// Root groups found by name under prefabGO in Start; each Config method searches beneath one
    /// of them, so they must be set before those calls run.
    /// </summary>
    private GameObject profileGO;
    private GameObject buttonsGO;
    private GameObject mmResultGO;
    private GameObject recordGO;
    private GameObject statGO;

    /// <summary>
    /// Kept as fields because Update moves the character, board and exit buttons and hides the
    /// leaderboard button in non-career modes.
    /// </summary>
    private UIButton boardBtn;
    private UIButton charBtn;
    private UIButton exitBtn;
    private UIButton lbBtn;

    private bool m_userSharedFacebook = false;
    /// <summary>
    /// Set on the first rewarded Twitter post so that this screen instance grants the share bonus
    /// at most once.
    /// </summary>
    private bool m_userSharedTwitter = false;

    private bool m_adForceClose = false;
    private bool m_adSkipLB = false;

    /// <summary>
    /// Daily bonus experience, set by CheckDailyReward only when the consumed reward is positive;
    /// FinishCalcualtion adds it to ExpPoint, and zero means no bonus.
    /// </summary>
    protected int bonusDailyRewardEXP = 0;

    /// <summary>
    /// The EXP child text under the profile group: ConfigProfile blanks and hides it, and
    /// UpdateCashGain uses it to flash a gain for three seconds.
    /// </summary>
    SpriteText expTextExt;
    /// <summary>
    /// Added to the EXP object only while null, because ConfigProfile runs again after every name
    /// change, commit and reward.
    /// </summary>
    FontBumpEffect fbe;

    private UIButton buyPtsBTN;

    /**
	 * Entire social media portion
	 */ 

    UIButton m_fbButton;
    UIButton m_twButton;
    UIButton m_emailButton;

    /// <summary>
    /// Set by OnLB when the player is not authenticated; playerAuthenticated consumes it so the
    /// leaderboard opens once after a later login.
    /// </summary>
    bool showNativeDialogAfterLogin = false;


    /**
	 * Achievements
	 */ 

    // Stats
    private SpriteText bestComboText;
    private SpriteText longGrabText;
    private SpriteText longGrindText;
    private SpriteText longManualText;

    private SpriteText longGrabTextExt;
    private SpriteText longGrindTextExt;
    private SpriteText longManualTextExt;

    private SpriteText numSlideText;
    private SpriteText numSlideTextExt;
    private SpriteText numTrickText;
    private SpriteText trickBailedText;
    private SpriteText trickLandedText;

    // Records
    private SpriteText careerText;
    /// <summary>
    /// careerText is rewritten every frame while the total rolls; gainText is revealed by
    /// InitSimulation or FinishCalcualtion once the numbers are final.
    /// </summary>
    private SpriteText gainText;
    private SpriteText totalText;

    /**
	 * Roll counter
	 */ 
    private float m_increment;
    /// <summary>
    /// Roll counter state: m_increment is the per-frame step, m_elapsedTime counts seconds since
    /// RollCareerTotal, and m_currentValue is the number shown in careerText.
    /// </summary>
    private float m_elapsedTime;
    private float m_currentValue;

    /// <summary>
    /// Gate for Update's counting branch; RollCareerTotal sets it, and it is cleared when the roll
    /// ends or FinishCalcualtion runs.
    /// </summary>
    private bool m_isCalculating;

    /**
	 * Opponent name
	 */ 

    private string opponentName = string.Empty;

    /**
	 * INT
	 */ 
    int rollingSpeed = 10000;

    /**
	 * Flags
	 */
    bool isSimulating = true;
    /// <summary>
    /// Makes the non-career button shift in Update happen exactly once.
    /// </summary>
    private bool m_didOffset=false;

    /// <summary>
    /// Navigation focus saved when a popup opens so OnPopupDone can put the highlight back on the
    /// same button.
    /// </summary>
    private UIButtonNavigation m_lastNav;

    public SessionResultHandler(){}

	/// <summary>
	/// Holds the amount last passed to UpdateCashGain, which formats its text from this value.
	/// </summary>
	private SecuredInt m_cashGainAmount = default(SecuredInt);

    #region Required function

    /// <summary>
    /// Static, so its value outlives this screen; once set, later result screens skip the full
    /// per-track achievement report in CheckAchievement.
    /// </summary>
    private static bool didAchievementCheck = false;
    /// <summary>
    /// Sets the global state to UI and the prefab name prefix before base.Awake runs, so both
    /// values are already in place during the base class's Awake.
    /// </summary>
    public override void Awake()
	{
		CONST.GAME_STATE = GameState.UI;
		prefabName = "SESSION_RESULT_";
		base.Awake();
	}

	// Use this for initialization
	public override void Start () {
		// base.Start runs first because everything below searches this.prefabGO.
		base.Start();


        currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();

        // The opponent name is copied only for non-local multiplayer; otherwise it stays empty and
        // ConfigStat falls back to a generic opponent label.
        if(CONST.GAME_MODE==GameMode.MultiPlayer){

            if(CONST.MM_MODE!=eMMType.Local){
                opponentName = OnlineConnectionManager.omOpponentName;
            }
        }

        profileGO = Utils.FindChildByName(this.prefabGO,"PROFILE_INFO");
        buttonsGO = Utils.FindChildByName(this.prefabGO,"BUTTONS");
        mmResultGO = Utils.FindChildByName(this.prefabGO,"MM_RESULT");
        recordGO = Utils.FindChildByName(this.prefabGO,"RECORD");
        statGO = Utils.FindChildByName(this.prefabGO,"STAT");

        // ConfigRecord assigns careerText and gainText, which InitSimulation and FinishCalcualtion
        // write later, so these setup calls must finish before the popup chain can reach them.
        ConfigProfile();
        ConfigButtons();
        ConfigMMResult();
        ConfigRecord();
        ConfigStat();
        UISoundController.GetInstance().PlayUIMusic(false);
	
        // CheckPendingReward runs first and CheckDailyReward second; CheckDailyReward opens the
        // chain of result popups that ends in InitSimulation.
        m_popupQueue.Enqueue(CheckPendingReward);
        m_popupQueue.Enqueue(CheckDailyReward);//for Bonus rewards
        NextPopup();

        /**
         * In case users try to cheat....,dun want to have any cheat codes on the production build
         */ 
        if(CHEATS.INSTANCE!=null){
            CHEATS.INSTANCE.FORCE_WIN = false;
            CHEATS.INSTANCE.FORCE_FINISH = false;
        }

        // Called only after opponentName was copied from OnlineConnectionManager earlier in this
        // method.
        if(CONST.GAME_MODE == GameMode.MultiPlayer){
            OnlineConnectionManager.Cleanup();
        }

		// With mediation present, non-TV layouts hide the black top border and title; the banner
		// itself is requested whenever mediation is present, TV or not.
		if (DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented() && !isTV) {
			GameObject blackBorder = Utils.FindChildByName (prefabGO, "BLACK_TOP", false);
			blackBorder.SetActive (false);

			GameObject titleName = Utils.FindChildByName (prefabGO, "TITLE_TEXT", false);
			titleName.SetActive (false);
		}
        if(DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented())
        {
        DorbeBex.DorbeBexs.GetInstance().MediationController.ShowBannerAd();
        }
	}

	/// <summary>
	/// Every subscription made here has a matching removal in OnDisableImpl; a handler added here
	/// without one would stay attached after this screen is disabled.
	/// </summary>
	protected override void OnEnableImpl () {

        // Bind Controller input

        RRInput.Instance.BindNavigateEvent(OnChangeNavigation);
		RRInput.Instance.BindOkEvent(OnItemSelect);
		RRInput.Instance.BindCancelEvent(OnControllerBack);
		RRInput.Instance.BindDeviceBackEvent(OnControllerBack);

        PopUpController.onPopupOpen += OnPopupOpen;//disable navigation when popup opens
        PopUpController.onPopupDone += OnPopupDone;//re-active navigation when popup closes

        DorbeBex.RRTwitter.OnLoginSucceededEvent += twitterLogin;
        DorbeBex.RRTwitter.OnLoginFailedEvent += twitterLoginFailed;

        DorbeBex.RRTwitter.OnRequestDidFinishEvent += twitterPost;
        DorbeBex.RRTwitter.OnRequestDidFailEvent += twitterPostFailed;

        DorbeBex.RRMail.OnEmailSharedSucceededEvent += mailComposerFinished;
        DorbeBex.RRMail.OnEmailSharedFailedEvent += mailComposerFailed;

        DorbeBex.RRRecorder.OnRecorderHideEvent += OnRecorderViewClosed;

        DorbeBex.RRGameNetwork.OnLoggedInEvent += playerAuthenticated;

		// Mediation events are attached only when mediation is implemented, and OnDisableImpl
		// detaches them under the same check.
		if (DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented())
		{
			RRMediation.RRMediationController.INSTANCE.rewardReceivedEvent += 
				HandleUserReward;
            RRMediation.RRMediationController.INSTANCE.fullscreenAdReadyEvent +=
                HandleFullScreenAdReady;
            RRMediation.RRMediationController.INSTANCE.videoAdRequestCancelledEvent +=
                MediationController_videoAdRequestCancelledEvent;
            RRMediation.RRMediationController.INSTANCE.videoAdRequestFailedEevent +=
                MediationController_videoAdRequestFailedEevent;
			RRMediation.RRMediationController.INSTANCE.fullscreenAdClosedEvent += INSTANCE_fullscreenAdClosedEvent;
			RRMediation.RRMediationController.INSTANCE.getBannerTypeForScene += INSTANCE_getBannerTypeForScene;
		}
	}

	/// <summary>
	/// After a full-screen ad closes, the input lock is released and the banner and UI music are
	/// restored.
	/// </summary>
	void INSTANCE_fullscreenAdClosedEvent ()
	{
		ClearVideoInputLock ();
        if(DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented())
        {
        DorbeBex.DorbeBexs.GetInstance().MediationController.ShowBannerAd();
        }
		UISoundController.GetInstance().PlayUIMusic(false);
	}

    /// <summary>
    /// A failed video request releases input and resumes music but does not request the banner
    /// again, unlike the cancel handler.
    /// </summary>
    void MediationController_videoAdRequestFailedEevent ()
    {
        ClearVideoInputLock();
        UISoundController.GetInstance().PlayUIMusic(false);
    }

    /// <summary>
    /// Back and device-back behave like the Exit button, so a first press during the roll finishes
    /// the count and a second press leaves the screen.
    /// </summary>
    void OnControllerBack(ref eInputEvent evt)
	{
		if(!evt.isDirty && CanBeActiveNav() && !UIManager.instance.blockInput )
		{
			this.OnExit();
		}
	}

	/// <summary>
	/// Also closes any open full-screen ad when mediation is implemented, before detaching the
	/// mediation events.
	/// </summary>
	protected override void OnDisableImpl () {

        RRInput.Instance.UnbindNavigateEvent(OnChangeNavigation);
		RRInput.Instance.UnbindOkEvent(OnItemSelect);
		RRInput.Instance.UnbindCancelEvent(OnControllerBack);
		RRInput.Instance.UnbindDeviceBackEvent(OnControllerBack);

        PopUpController.onPopupOpen -= OnPopupOpen;//disable navigation when popup opens
        PopUpController.onPopupDone -= OnPopupDone;//re-active navigation when popup closes

        DorbeBex.RRTwitter.OnLoginSucceededEvent -= twitterLogin;
        DorbeBex.RRTwitter.OnLoginFailedEvent -= twitterLoginFailed;

        DorbeBex.RRTwitter.OnRequestDidFinishEvent -= twitterPost;
        DorbeBex.RRTwitter.OnRequestDidFailEvent -= twitterPostFailed;

        DorbeBex.RRMail.OnEmailSharedSucceededEvent -= mailComposerFinished;
        DorbeBex.RRMail.OnEmailSharedFailedEvent -= mailComposerFailed;

        DorbeBex.RRRecorder.OnRecorderHideEvent -= OnRecorderViewClosed;

        DorbeBex.RRGameNetwork.OnLoggedInEvent -= playerAuthenticated;

		if (DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented())
		{
			DorbeBex.DorbeBexs.GetInstance().MediationController.CloseFullScreenAd();
			RRMediation.RRMediationController.INSTANCE.rewardReceivedEvent -= 
				HandleUserReward;
			RRMediation.RRMediationController.INSTANCE.fullscreenAdReadyEvent -=
				HandleFullScreenAdReady;
          RRMediation.RRMediationController.INSTANCE.videoAdRequestCancelledEvent -=
                MediationController_videoAdRequestCancelledEvent;
            RRMediation.RRMediationController.INSTANCE.videoAdRequestFailedEevent -=
                MediationController_videoAdRequestFailedEevent;
            RRMediation.RRMediationController.INSTANCE.fullscreenAdClosedEvent -= INSTANCE_fullscreenAdClosedEvent;
            RRMediation.RRMediationController.INSTANCE.getBannerTypeForScene -= INSTANCE_getBannerTypeForScene;
        }
    }

    /// <summary>
    /// Acts only for a login that OnLB started; the flag is cleared before the leaderboard opens so
    /// a repeated login event does not open it again.
    /// </summary>
    void playerAuthenticated ()
    {
        if(DorbeBex.DorbeBexs.GetInstance().GameNetwork.IsAuthenticated()&&showNativeDialogAfterLogin){
           showNativeDialogAfterLogin = false;
           DorbeBex.DorbeBexs.GetInstance().GameNetwork.ShowLeaderboard(PluginController.INSTANCE.GetGCID(currentProfile.LevelIndex));
        }
    }

	/// <summary>
	/// Banner size: TV devices use the TV size, as does career mode when the resolution text is
	/// "960"; all other cases use the regular size.
	/// </summary>
	RRMediation.eSceneAdSize INSTANCE_getBannerTypeForScene ()
	{
		if (isTV)
		{
			return RRMediation.eSceneAdSize.RR_6_SIZE_TV;
		}
		else if (CONST.GetResolutionText () == "960" && CONST.GAME_MODE == GameMode.Career)
		{
			return RRMediation.eSceneAdSize.RR_6_SIZE_TV;
		}

		return RRMediation.eSceneAdSize.RR_6_SIZE_REGULAR;
	}


    /// <summary>
    /// A cancelled video request restores input and music and shows the banner again.
    /// </summary>
    void MediationController_videoAdRequestCancelledEvent ()
    {

        ClearVideoInputLock();
        UISoundController.GetInstance().PlayUIMusic(false);
        if(DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented())
        {
            DorbeBex.DorbeBexs.GetInstance().MediationController.ShowBannerAd();
        }

    }

    /// <summary>
    /// TryConsumeReward receives this object and the name of ContinueAfterDailyReward. With a
    /// positive reward the value is stored and the chain is not continued from here; with zero or
    /// less it continues at once.
    /// </summary>
    protected void CheckDailyReward(){
        int reward = (int)SkateboardDailyReward.TryConsumeReward(this,"ContinueAfterDailyReward");
        if(reward > 0){
            bonusDailyRewardEXP = reward;
        }else{
            ContinueAfterDailyReward();
        }
    }

    /// <summary>
    /// Shows the session info popup the first time for a profile; after that, a valid career
    /// session goes through the high score and unlock popups, and any other session goes straight
    /// to InitSimulation.
    /// </summary>
    private void ContinueAfterDailyReward(){
        if (!currentProfile.HasShownSessionInfo())
        {
            // Marked before the popup is shown, so even if the popup is dismissed abnormally the
            // tip appears only once per profile.
            currentProfile.MarkSessionInfo();

            // These TV devices skip the popup and continue the chain directly.
            if (RREtcetera.IsGoogleTV() || RREtcetera.IsAmazonTV())
            {
                OnSessionInfoDone();
            }
            else
            {
                PopUpController.GetInstance().ShowLargeInfoPopup(Language.Get(EN_LANG.SESSION_INFO_TWITTER),
                                                                    Language.Get(EN_LANG.TIPS_TITLE),
                                                                    this, "OnSessionInfoDone");
            }


        }
        else if (SkatingScore.VALID_SESSION && CONST.GAME_MODE == GameMode.Career)
        {
            CheckNewHighScore();
        }
        else
        {
            InitSimulation();
        }
    }

    /// <summary>
    /// Restores UI music after the recorder view is hidden.
    /// </summary>
    void OnRecorderViewClosed ()
    {
        Debug.Log("OnRecorderViewClosed");
        UISoundController.GetInstance().PlayUIMusic(false);
    }

	#endregion


	/// <summary>
	/// Rebuilds the name and experience texts from the profile each time it runs and hides the EXP
	/// gain text again, so callers that flash a gain must do so after calling this.
	/// </summary>
	private void ConfigProfile() {

        GameObject currentGO = null;
	    SpriteText currentText = null;

	    currentGO = Utils.FindChildByName(profileGO,"NAME");
		currentText = currentGO.GetComponent<SpriteText>();
        currentText.Text = string.Format(Language.Get("profile_name_text"),currentProfile.Name);

		currentGO = Utils.FindChildByName(profileGO,"PTS");
		currentText = currentGO.GetComponent<SpriteText>();
        // "N0" formats with group separators and no decimals, so 12345 becomes "12,345" in a
        // culture that uses commas.
        currentText.Text = string.Format(Language.Get("profile_exp_text"),currentProfile.ExpPoint.ToString("N0"));

        currentGO = Utils.FindChildByName(profileGO,"EXP");
        expTextExt = currentGO.GetComponent<SpriteText>();
        expTextExt.Text = string.Empty;
        expTextExt.SendMessage("Hide",true);

        if(fbe==null)
        {
            fbe = currentGO.AddComponent<FontBumpEffect>();
            fbe.m_looping = true;
            fbe.m_direction = FontBumpEffect.eBumpDirection.ALL;
            fbe.m_bumpScale = 0.3F;
            fbe.m_totalBumpTime = 0.5F;
        }
	}
	/// <summary>
	/// Each button names its handler as a string in methodToInvoke and in the AddNavButton
	/// callback, so renaming a handler method breaks the button without a compile error. Each array
	/// given to AddNavButton lists that button's neighbours in one direction.
	/// </summary>
	private void ConfigButtons() {

		GameObject currentGO = null;
		UIButton currentButton = null;

		// Continue Button
		currentGO = Utils.FindChildByName(this.buttonsGO,"BTN_CONTINUE");
		currentButton = currentGO.GetComponent<UIButton>();
		currentButton.scriptWithMethodToInvoke = this;
		currentButton.methodToInvoke = "OnContinue";
        currentButton.touchScaleFactor = CONST.BACK_CONTINUE_BUTTON_SCALE;

		GameObject btnContinue = currentGO;

        currentGO = Utils.FindChildByName(this.recordGO,"BTN_FB");
		currentButton = currentGO.GetComponent<UIButton>();
		currentButton.scriptWithMethodToInvoke = this;
		currentButton.methodToInvoke = "OnFB";

        m_fbButton = currentButton;

        GameObject btnFB = currentGO;

        // Whatever FacebookEnabled says, the Facebook button ends inactive and btnFB is null, so
        // every navigation array below receives null in its place.
        if (!DorbeBex.PluginDatabase.Instance.FacebookEnabled)
            {
            btnFB.SetActive (false);
            }

		btnFB = null;
        currentGO.SetActive(false);

		currentGO = Utils.FindChildByName(this.recordGO,"BTN_MAIL");
		currentButton = currentGO.GetComponent<UIButton>();
		currentButton.scriptWithMethodToInvoke = this;
		currentButton.methodToInvoke = "OnMail";

        m_emailButton = currentButton;

		GameObject btnEmail = currentGO;
		// With mail disabled the button is only deactivated and btnEmail keeps its object; on
		// these TV devices the variable is also nulled, so the navigation entries get null.
		if (!DorbeBex.PluginDatabase.Instance.MailEnabled) {
			btnEmail.SetActive (false);
		}
		if (RREtcetera.IsAmazonFireTV () || RREtcetera.IsGoogleTV ()) {

			btnEmail = null;
            currentGO.SetActive(false);
		}

		// Twitter Button
		currentGO = Utils.FindChildByName(this.recordGO,"BTN_TWITTER");
		currentButton = currentGO.GetComponent<UIButton>();
		currentButton.scriptWithMethodToInvoke = this;
		currentButton.methodToInvoke = "OnTwitter";


        m_twButton = currentButton;

		GameObject btnTwitter = currentGO;
		if (!CONST.IsTwitterEnabled) {
			btnTwitter.SetActive (false);
		}

        // Kamcord Button
        currentGO = Utils.FindChildByName(this.statGO, "BTN_SHARE_VIDEO");
        currentButton = currentGO.GetComponent<UIButton>();
        currentButton.scriptWithMethodToInvoke = this;
        currentButton.methodToInvoke = "OnKamcord";

        GameObject btnKamcord = currentGO;
        // The video share button stays visible only when the recorder is enabled, the device
        // quality allows it and the recorder reports support; btnKamcord is passed to navigation
        // either way.
        if ((!DorbeBex.DorbeBexs.GetInstance().Recorder.Enabled) ||
            (!CONST.GetDeviceQuality().HasKamcord) ||
            (!DorbeBex.DorbeBexs.GetInstance().Recorder.IsSupported()))
        {
            currentButton.gameObject.SetActive(false);
        }


		currentGO = Utils.FindChildByName(this.buttonsGO,"BTN_BUY_PTS");
		buyPtsBTN  = currentGO.GetComponent<UIButton>();
		buyPtsBTN.scriptWithMethodToInvoke = this;
		buyPtsBTN.methodToInvoke = "OnBuyPts";

		GameObject btnBuyPts = currentGO;

        currentGO = Utils.FindChildByName(this.buttonsGO,"BTN_CHAR");
        charBtn = currentGO.GetComponent<UIButton>();
        charBtn.scriptWithMethodToInvoke = this;
        charBtn.methodToInvoke = "OnCharacter";

        GameObject btnCharacter = currentGO;

        currentGO = Utils.FindChildByName(this.buttonsGO,"BTN_BOARD");
        boardBtn = currentGO.GetComponent<UIButton>();
        boardBtn.scriptWithMethodToInvoke = this;
        boardBtn.methodToInvoke = "OnBoard";

        GameObject btnBoard = currentGO;

        currentGO = Utils.FindChildByName(this.buttonsGO,"BTN_EXIT");
        exitBtn = currentGO.GetComponent<UIButton>();
        exitBtn.scriptWithMethodToInvoke = this;
        exitBtn.methodToInvoke = "OnExit";

        GameObject btnExit = currentGO;

        currentGO = Utils.FindChildByName(this.buttonsGO,"BTN_LB");
        lbBtn = currentGO.GetComponent<UIButton>();
        lbBtn.scriptWithMethodToInvoke = this;
        lbBtn.methodToInvoke = "OnLB";

        GameObject btnLB = currentGO;

        // Nav of BTN_CONTINUE
        AddNavButton( btnContinue,
                      new GameObject[1]{btnBuyPts},//top
                      null,//down
                      new GameObject[3]{btnEmail, btnFB, btnExit}, //left
                      null,
                      "OnContinue",
                      NavigationAction.HighLightItem,
                      NavigationAction.HighLightItem );

        // Nav of BTN_BUY_PTS
        AddNavButton( btnBuyPts,
                      null,//top
                      new GameObject[1]{btnContinue},//down
                      new GameObject[3]{btnEmail, btnFB, btnExit}, //left
                      null,
                      "OnBuyPts",
                      NavigationAction.HighLightItem,
                      NavigationAction.HighLightItem );

        // Nav of BTN_MAIL
        AddNavButton( btnEmail,
                      new GameObject[1]{btnKamcord},//top
                      null,//down
                      new GameObject[3]{btnFB, btnTwitter, btnExit}, //left
                      new GameObject[2]{btnBuyPts, btnContinue}, //right
                      "OnMail",
                      NavigationAction.HighLightItem,
                      NavigationAction.HighLightItem);


        // Nav of BTN_FB
        AddNavButton( btnFB,
                      null,//top
                      null,//down
                      new GameObject[2]{btnTwitter, btnExit}, //left
                            new GameObject[3]{btnEmail, btnBuyPts, btnContinue},
                      "OnFB",
                      NavigationAction.HighLightItem,
                      NavigationAction.HighLightItem );

        // Nav of BTN_TWITTER
        AddNavButton( btnTwitter,
                      null,//top
                      null,//down
                      new GameObject[1]{btnExit}, //left
            new GameObject[4]{btnFB, btnEmail, btnBuyPts, btnContinue},
                      "OnTwitter",
                      NavigationAction.HighLightItem,
                      NavigationAction.HighLightItem);
        
        // Nav of BTN_EXIT
        AddNavButton( btnExit,
                      null,//top
                      new GameObject[1]{btnCharacter},//down
                      null, //left
                      new GameObject[3]{btnTwitter, btnBuyPts, btnContinue}, //right
                      "OnExit",
                      NavigationAction.HighLightItem,
                      NavigationAction.HighLightItem );

        // Nav of BTN_CHAR
        AddNavButton( btnCharacter,
                      new GameObject[1]{btnExit},//top
                      new GameObject[1]{btnBoard},//down
                      null, //left
                      new GameObject[3]{btnTwitter, btnBuyPts, btnContinue}, //right
                      "OnCharacter",
                      NavigationAction.HighLightItem,
                      NavigationAction.HighLightItem );

        // Nav of BTN_BOARD
        AddNavButton( btnBoard,
                      new GameObject[1]{btnCharacter},//top
                      new GameObject[1]{btnLB},//down
                      null, //left
                      new GameObject[3]{btnTwitter, btnBuyPts, btnContinue}, //right
                      "OnBoard",
                      NavigationAction.HighLightItem,
        NavigationAction.HighLightItem );

        // Nav of BTN_LB
        AddNavButton( btnLB,
                    new GameObject[1]{btnBoard},//top
                    null,//down
                    null, //left
                    new GameObject[2]{btnTwitter, btnContinue}, //right
                    "OnLB",
                    NavigationAction.HighLightItem,
                    NavigationAction.HighLightItem);

        // Nav of BTN_KAMCORD
        AddNavButton(btnKamcord,
                      null,//top
                      new GameObject[1]{btnEmail},//down
                      null, //left
                      null,//right
                       "OnKamcord",
                      NavigationAction.HighLightItem,
                      NavigationAction.HighLightItem);

	}


    private void OnKamcord()
    {

    }

	/// <summary>
	/// Clears VALID_SESSION before leaving. In career mode with congratulations pending, the
	/// congrats scene is loaded instead and the shop is stored in CongratsHandler.NEXT_SCENE.
	/// </summary>
	private void OnBuyPts() {
        SkatingScore.VALID_SESSION = false;
        this.PlaySoundById(UISound.CLICK_SOUND);
        if (CONST.GAME_MODE == GameMode.Career && currentProfile.CanShowCongrats())
        {
            CongratsHandler.NEXT_SCENE = CONST.SKATE_SHOP;
            StartCoroutine(LoadLevelByName(CONST.CONGRATS));
        }
        else
        {
            StartCoroutine(LoadLevelByName(CONST.SKATE_SHOP));
        }

	}

    /// <summary>
    /// Does nothing outside the lite app type. There, a loaded rewarded video is offered in a
    /// yes/no popup whose text shows the multiplied reward; otherwise the non-video ad path runs at
    /// once.
    /// </summary>
    private void ShowAd() {
        
		if (CONST.APP_TYPE == AppType.lite) {
			if (DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented () && DorbeBex.DorbeBexs.GetInstance().MediationController.IsVideoAdLoaded ()) {
		
				PopUpController.GetInstance ().ShowLargeYesNoPopup (string.Format (Language.Get ("reward_popup_sessionresults_desc"), 
                    PluginController.INSTANCE.EXPMultiplier(RRMediation.RRMediationController.INSTANCE.RewardAmount)),
				                                                    Language.Get ("reward_popup_sessionresults_title"), this, "OnShowVideoAd", "OnDontShowVideoAd");
			} else {
				OnDontShowVideoAd ();
			}
		}

	}

	/// <summary>
	/// Music and banner are stopped before the video; the close, cancel, fail and reward handlers
	/// later restore the music.
	/// </summary>
	private void OnShowVideoAd()
	{

        if (RRMediation.RRMediationController.IsVaild())
		{
			UISoundController.GetInstance().StopUIMusic (false);
			DorbeBex.DorbeBexs.GetInstance().MediationController.CloseBannerAd();
			RRMediation.RRMediationController.INSTANCE.ShowVideoAd();
        }
	}

	/// <summary>
	/// Tries the full-screen ad first and falls back to the medium one when it reports not playing;
	/// music is stopped only when the first ad plays.
	/// </summary>
	private void OnDontShowVideoAd()
	{
        if (RRMediation.RRMediationController.IsVaild())
		{
            DorbeBex.DorbeBexs.GetInstance().MediationController.CloseBannerAd();
			bool isAdPlaying = 
				RRMediation.RRMediationController.INSTANCE.ShowFullScreenAd();
			if (!isAdPlaying)
			{
				RRMediation.RRMediationController.INSTANCE.ShowFullScreenMediumAd();
			}
            else
            {
                UISoundController.GetInstance().StopUIMusic(false);
            }
		}
	}

	/// <summary>
	/// Two-press behaviour: while the roll is pending or running, the first press plays the locked
	/// sound and commits the results through FinishCalcualtion; the next press clears VALID_SESSION
	/// and goes to the main menu, or to congrats with the main menu stored as the next scene.
	/// </summary>
	private void OnExit()
	{
        if(isSimulating)
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            this.FinishCalcualtion();
            isSimulating = false;
        }
        else
        {
            SkatingScore.VALID_SESSION = false;
            this.PlaySoundById(UISound.CONTINUE_SOUND);
            if (CONST.GAME_MODE == GameMode.Career && currentProfile.CanShowCongrats())
            {
                CongratsHandler.NEXT_SCENE = CONST.MAIN_MENU;
                StartCoroutine(LoadLevelByName(CONST.CONGRATS));
            }
            else
            {
                StartCoroutine(LoadLevelByName(CONST.MAIN_MENU));
            }
        }
	}
    /// <summary>
    /// Same two-press pattern as OnExit, with the character scene as the target.
    /// </summary>
    private void OnCharacter()
    {
        if (isSimulating)
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            this.FinishCalcualtion();
            isSimulating = false;
        }
        else
        {
            SkatingScore.VALID_SESSION = false;
            this.PlaySoundById(UISound.CONTINUE_SOUND);
            if (CONST.GAME_MODE == GameMode.Career && currentProfile.CanShowCongrats())
            {
                CongratsHandler.NEXT_SCENE = CONST.CHARA_MOD;
                StartCoroutine(LoadLevelByName(CONST.CONGRATS));
            }
            else
            {
                StartCoroutine(LoadLevelByName(CONST.CHARA_MOD));
            }
        }
    }
    /// <summary>
    /// Same two-press pattern, with the character scene as the target; ForceBoardState is called
    /// before leaving, and no continue sound plays.
    /// </summary>
    private void OnBoard()
    {
        if (isSimulating)
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            this.FinishCalcualtion();
            isSimulating = false;
        }
        else
        {
            SkatingScore.VALID_SESSION = false;
            CharacterRoomHandler.ForceBoardState();
            if (CONST.GAME_MODE == GameMode.Career && currentProfile.CanShowCongrats())
            {
                CongratsHandler.NEXT_SCENE = CONST.CHARA_MOD;
                StartCoroutine(LoadLevelByName(CONST.CONGRATS));
            }
            else
            {
                StartCoroutine(LoadLevelByName(CONST.CHARA_MOD));
            }
        }
    }

    /// <summary>
    /// If the player is authenticated, the leaderboard for the current level opens. Otherwise the
    /// flag is set and a login is requested: iPhone gets an alert asking the player to enable the
    /// service, other platforms call Login, and playerAuthenticated opens the board when the login
    /// event arrives.
    /// </summary>
    private void OnLB()
    {
        if(DorbeBex.DorbeBexs.GetInstance().GameNetwork.IsAuthenticated()){
            DorbeBex.DorbeBexs.GetInstance().GameNetwork.ShowLeaderboard(PluginController.INSTANCE.GetGCID(currentProfile.LevelIndex));
        }else{
            //call native message
            showNativeDialogAfterLogin = true;
            if(Application.platform == RuntimePlatform.IPhonePlayer){
                DorbeBex.DorbeBexs.GetInstance().Alert.showAlertWithTitleMessageAndButton(Language.Get("text_enable_gc"),Language.Get("text_enable_gc_body"),Language.Get("popup_btn_ok"));
            }else{
                DorbeBex.DorbeBexs.GetInstance().GameNetwork.Login();
            }

            
        }

    }

	/// <summary>
	/// After the first press commits the results, career goes to level selection (through congrats
	/// when pending), multiplayer returns to the multiplayer scene, and any other mode resets
	/// TOTAL_SCORE to 0 before going to level selection.
	/// </summary>
	private void OnContinue()
	{
        if(isSimulating)
        {
            PlaySoundById(UISound.LOCKED_SOUND);
            this.FinishCalcualtion();
            isSimulating = false;
        }
        else
        {
            PlaySoundById(UISound.CONTINUE_SOUND);
            if (CONST.GAME_MODE == GameMode.Career)
            {
                if (currentProfile.CanShowCongrats())// show congrats after earning cash 
                {
                    CongratsHandler.NEXT_SCENE = CONST.LEVEL_SELECTION;
                    StartCoroutine(LoadLevelByName(CONST.CONGRATS));
                }
                else
                {
                    StartCoroutine(LoadLevelByName(CONST.LEVEL_SELECTION));
                }
            }
            else if (CONST.GAME_MODE == GameMode.MultiPlayer)
            {
                StartCoroutine(LoadLevelByName(CONST.MULTI_PLAYER));
            }
            else
            {
                SkatingScore.TOTAL_SCORE.Data = 0;
                StartCoroutine(LoadLevelByName(CONST.LEVEL_SELECTION));
		    }
        }
	}
    #region Social Media
	/// <summary>
	/// When there is no network, a warning popup is shown and the method returns before any
	/// analytics event is logged.
	/// </summary>
	private void OnMail() {
        this.PlaySoundById(UISound.CLICK_SOUND);
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            PopUpController.GetInstance().ShowSmallInfoPopup(Language.Get("popup_inapp_error_text"),Language.Get("popup_warning_title"), null, null);
            return;
        }
		Dictionary<string,string> eventParameters = new Dictionary<string,string>();
		eventParameters.Add ("Share_Clicked", "Share_Email_Clicked");
		DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters ("SocialMediaClicked", eventParameters);

        SendEmail();
	}

    /// <summary>
    /// Multiplayer sessions share the win/loss message; all other modes share the score-and-track
    /// message.
    /// </summary>
    private void SendEmail()
    {
        if (CONST.GAME_MODE == GameMode.MultiPlayer)
            {
            DorbeBex.DorbeBexs.GetInstance().Mail.SharePost(CONST.APP_NAME,GetSocialMMMSG());
            }
        else
            {
            DorbeBex.DorbeBexs.GetInstance().Mail.SharePost(CONST.APP_NAME,GetSocialRegularMSG());
            }
    }

	/// <summary>
	/// If already logged in, the post goes out immediately; otherwise Login is called and the post
	/// is sent from twitterLogin when the success event arrives.
	/// </summary>
	private void OnTwitter() {
        this.PlaySoundById(UISound.CLICK_SOUND);
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            PopUpController.GetInstance().ShowSmallInfoPopup(Language.Get("popup_inapp_error_text"),Language.Get("popup_warning_title"), null, null);
            return;
        }
		Dictionary<string,string> eventParameters = new Dictionary<string,string>();
		eventParameters.Add ("Share_Clicked", "Share_Twitter_Clicked");
		DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters ("SocialMediaClicked", eventParameters);

        if(DorbeBex.DorbeBexs.GetInstance().Twitter.IsLoggedIn())
            {
                PostTWMessage();
            }
        else
            {
              DorbeBex.DorbeBexs.GetInstance().Twitter.Login();
            }

	}

    /// <summary>
    /// Logs the share-click analytics event and plays the click sound.
    /// </summary>
    private void OnShareReplay() {
        Dictionary<string,string> eventParameters = new Dictionary<string,string>();
        eventParameters.Add ("Share_Clicked", "Share_Kamcord_Clicked");
        DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters ("SocialMediaClicked", eventParameters);
        PlaySoundById(UISound.CLICK_SOUND);
    }
    void PostTWMessage ()
    {
		DorbeBex.DorbeBexs.GetInstance().Twitter.PostStatusUpdate(GetSocialTwitterMSG());
		
    }

    #endregion

    #region Mult player result

    /// <summary>
    /// The win/loss result is computed in every mode and stored in the static MM_GAME_RESULT, which
    /// GetSocialMMMSG reads later; the result text is only unhidden in multiplayer.
    /// </summary>
    private void ConfigMMResult() {

		GameObject currentGO = null;
		SpriteText spText = null;

        //Hide by default
        mmResultGO.BroadcastMessage("Hide",true,SendMessageOptions.DontRequireReceiver);

		currentGO = Utils.FindChildByName(mmResultGO,"RESULT_TEXT");
		spText = currentGO.GetComponent<SpriteText>();

        //Determine the result no matter what kind of MM mode
		if(SkatingScore.TOTAL_SCORE.Data > MultiplayerController.opponentScore){

			MultiplayerController.MM_GAME_RESULT = MMResult.WON;
		}else if(SkatingScore.TOTAL_SCORE.Data < MultiplayerController.opponentScore){

			MultiplayerController.MM_GAME_RESULT = MMResult.LOST;
		}else{

            //total score is tie
			if(SkatingScore.TRICK_LANDED >= MultiplayerController.opponentLandedTricks){
				MultiplayerController.MM_GAME_RESULT = MMResult.WON;
			}else{
                MultiplayerController.MM_GAME_RESULT = MMResult.LOST;
			}
		}

        if(CONST.GAME_MODE == GameMode.MultiPlayer){

            if(MultiplayerController.MM_GAME_RESULT == MMResult.WON){
                spText.Text = Language.Get("result_you_win_text");
            }else{
                spText.Text = Language.Get("result_you_lost_text");
            }
            spText.SendMessage("Hide",false);
        }
	}

	/// <summary>
	/// Lengths are world values scaled by WORLD_TO_SCORE_SCALE and rounded to whole units. The
	/// suffix is chosen from the same rounded value, so a scaled 0.6 shows as "1" with the singular
	/// unit.
	/// </summary>
	private void ConfigStat() {

		GameObject currentGO = null;

		currentGO = Utils.FindChildByName(statGO,"TEXT_BEST_COMBO");
		bestComboText = currentGO.GetComponent<SpriteText>();
		bestComboText.Text = SkatingScore.BEST_COMBO.Data.ToString("N0");


		currentGO = Utils.FindChildByName(statGO,"TEXT_LONG_GRAB");
		longGrabText = currentGO.GetComponent<SpriteText>();
        longGrabText.Text = SkatingScore.LONGEST_GRAB.ToString();

		currentGO = Utils.FindChildByName(statGO,"TEXT_LONG_GRAB_EXT");
		longGrabTextExt = currentGO.GetComponent<SpriteText>();
        longGrabTextExt.Text = this.TimeSuffix(SkatingScore.LONGEST_GRAB);

		currentGO = Utils.FindChildByName(statGO,"TEXT_LONG_GRIND");
		longGrindText = currentGO.GetComponent<SpriteText>();
        longGrindText.Text = Mathf.RoundToInt(SkatingScore.LONGEST_GRIND*CONST.WORLD_TO_SCORE_SCALE).ToString();

		currentGO = Utils.FindChildByName(statGO,"TEXT_LONG_GRIND_EXT");
		longGrindTextExt = currentGO.GetComponent<SpriteText>();
        longGrindTextExt.Text = this.LengthSuffix(Mathf.RoundToInt(SkatingScore.LONGEST_GRIND*CONST.WORLD_TO_SCORE_SCALE));

		currentGO = Utils.FindChildByName(statGO,"TEXT_LONG_MANUAL");
		longManualText = currentGO.GetComponent<SpriteText>();
        longManualText.Text = Mathf.RoundToInt(SkatingScore.LONGEST_MANU*CONST.WORLD_TO_SCORE_SCALE).ToString();

		currentGO = Utils.FindChildByName(statGO,"TEXT_LONG_MANUAL_EXT");
		longManualTextExt = currentGO.GetComponent<SpriteText>();
        longManualTextExt.Text = this.LengthSuffix(Mathf.RoundToInt(SkatingScore.LONGEST_MANU*CONST.WORLD_TO_SCORE_SCALE));

		currentGO = Utils.FindChildByName(statGO,"TEXT_LONG_SLIDE");
		numSlideText = currentGO.GetComponent<SpriteText>();
        numSlideText.Text = Mathf.RoundToInt(SkatingScore.LONGEST_SLIDE*CONST.WORLD_TO_SCORE_SCALE).ToString();

		currentGO = Utils.FindChildByName(statGO,"TEXT_LONG_SLIDE_EXT");
		numSlideTextExt = currentGO.GetComponent<SpriteText>();
        numSlideTextExt.Text = this.LengthSuffix(Mathf.RoundToInt(SkatingScore.LONGEST_SLIDE*CONST.WORLD_TO_SCORE_SCALE));

		currentGO = Utils.FindChildByName(statGO,"TEXT_NUM_TRICKS");
		numTrickText = currentGO.GetComponent<SpriteText>();
		// Total attempts is bailed plus landed; for example, 3 bailed and 9 landed shows 12.
		numTrickText.Text = (SkatingScore.TRICK_BAILED + SkatingScore.TRICK_LANDED).ToString();

		currentGO = Utils.FindChildByName(statGO,"TEXT_TRICKS_BAILED");
		trickBailedText = currentGO.GetComponent<SpriteText>();
		trickBailedText.Text = SkatingScore.TRICK_BAILED.ToString();

		currentGO = Utils.FindChildByName(statGO,"TEXT_TRICKS_LANDED");
		trickLandedText = currentGO.GetComponent<SpriteText>();
		trickLandedText.Text = SkatingScore.TRICK_LANDED.ToString();

        //Adjust for MM mode
        GameObject statTextGroupGO = statGO.transform.Find("STAT_TEXT_GROUP").gameObject;
        GameObject MMTextGroupGO = statGO.transform.Find("MM_TEXT_GROUP").gameObject;
        SpriteText spText;

        // Multiplayer moves the stat group down to make room and fills the opponent name and
        // score; every other mode hides the multiplayer group.
        if (CONST.GAME_MODE == GameMode.MultiPlayer)
        {
            statTextGroupGO.transform.localPosition = new Vector3(0f,-0.7f,0f);

            spText= statGO.transform.Find("MM_TEXT_GROUP/TEXT_OPPONENT_NAME_LABEL").GetComponent<SpriteText>();
            spText.Text = opponentName;

            if (string.IsNullOrEmpty(opponentName))
            {
                spText.Text = Language.Get("ingame_opponent");
            }
            Debug.Log("opponentName: "+ this.opponentName +" spText.Text: "+ spText.Text);
            spText= statGO.transform.Find("MM_TEXT_GROUP/TEXT_OPPONENT_NAME").GetComponent<SpriteText>();
            spText.Text = string.Format(Language.Get("pts_text_generic"),MultiplayerController.opponentScore.ToString("N0"));
        }else{
            MMTextGroupGO.SetActive(false);
        }
	}


	/// <summary>
	/// Singular only for exactly 1, so 0 and 2 both use the plural.
	/// </summary>
	string LengthSuffix(int length){

		if(length == 1){
			return Language.Get("result_foot_text");
		}else{
			return Language.Get("result_feet_text");
		}
	}

	/// <summary>
	/// Unlike LengthSuffix, any value up to 1, including 0, uses the singular.
	/// </summary>
	string TimeSuffix(int timeLength){

		if(timeLength <= 1){
			return Language.Get("result_second_text");
		}else{
			return Language.Get("result_seconds_text");
		}
	}

	
	/// <summary>
	/// careerText shows CareerPTS before this session's points are added; gainText always gets a
	/// "+" here, and InitSimulation and FinishCalcualtion later rewrite it with a sign that depends
	/// on the gain.
	/// </summary>
	private void ConfigRecord() {

		GameObject currentGO = null;

		currentGO = Utils.FindChildByName(recordGO,"TEXT_CAREER_TOTAL");
		careerText = currentGO.GetComponent<SpriteText>();
        careerText.Text = currentProfile.CareerPTS.ToString();

		currentGO = Utils.FindChildByName(recordGO,"TEXT_GAIN");
		gainText = currentGO.GetComponent<SpriteText>();
        gainText.Text = "+" +PluginController.INSTANCE.EXPMultiplier(SkatingScore.EXP_GAIN.Data).ToString("N0");

		currentGO = Utils.FindChildByName(recordGO,"TEXT_TOTAL_SCORE");
		totalText = currentGO.GetComponent<SpriteText>();
        totalText.Text = SkatingScore.TOTAL_SCORE.Data.ToString("N0");
	}

    #endregion

    #region Ladder Unlock Popups

	/// <summary>
	/// PopUpController calls the method named "CheckAchievement" when the popup closes, so the
	/// chain continues by name; the total score is passed along with the popup.
	/// </summary>
	private void CheckNewHighScore() {
        if (SkatingScore.SESSION_HAS_NEW_SCORE)
        {
            PopUpController.GetInstance().ShowLargeInfoPopup(
                Language.Get("session_high_score_popup"), 
                Language.Get("congrats_title"), 
                this, "CheckAchievement", SkatingScore.TOTAL_SCORE.Data);
        }
		else {
            this.CheckAchievement();
		}
	}

	/// <summary>
	/// Shows a singular or counted popup that continues to CheckTrackUnlock, then reports pending
	/// achievements when authenticated. The pending list is cleared whether or not anything was
	/// reported.
	/// </summary>
	private void CheckAchievement() {
        if (SkatingScore.SESSION_ACHIE_COUNT > 0)
        {
            if (SkatingScore.SESSION_ACHIE_COUNT == 1)
            {
                PopUpController.GetInstance().ShowLargeInfoPopup(
                    Language.Get("session_achievement_popup"), 
                    Language.Get("congrats_title"), 
                    this, "CheckTrackUnlock");
            }
            else
            {
                PopUpController.GetInstance().ShowLargeInfoPopup(
                    string.Format(Language.Get("session_achievements_popup"), SkatingScore.SESSION_ACHIE_COUNT), 
                    Language.Get("congrats_title"), 
                    this, "CheckTrackUnlock");
            }



            foreach (string achievement in PLAYER_CONST.PENDING_ACHI_LIST)
            {
                if(DorbeBex.DorbeBexs.GetInstance().GameNetwork.IsAuthenticated()){
                    DorbeBex.DorbeBexs.GetInstance().GameNetwork.ReportAchievements(achievement);
                }
	        }
	        	        
	        PLAYER_CONST.PENDING_ACHI_LIST.Clear();
             
            if (!didAchievementCheck)
            {
                // Visits indices 0 through 7 through the track unlock order and reports each
                // unlocked key by its column in GC_ACHIEVEMENTS: All_Item to 3, MinCombo to 4,
                // MinScore to 0, Secret_Area to 1, Sp_Trick to 2.
                for (int i = 0; i < 8; i++)
                {


                    eTrackType tt = PLAYER_CONST.GetTrackUnlockOrder(i);


                    if (currentProfile.IsAchievementUnlocked(UnlockKey.Achievement_All_Item, i))
                    {
                        int achi = 3;
                        DorbeBex.DorbeBexs.GetInstance().GameNetwork.ReportAchievements(CONST.GC_ACHIEVEMENTS[tt][achi]);

                    }

                    if (currentProfile.IsAchievementUnlocked(UnlockKey.Achievement_MinCombo, i))
                    {
                        int achi = 4;
                        DorbeBex.DorbeBexs.GetInstance().GameNetwork.ReportAchievements(CONST.GC_ACHIEVEMENTS[tt][achi]);

                    }

                    if (currentProfile.IsAchievementUnlocked(UnlockKey.Achievement_MinScore, i))
                    {
                        int achi = 0;
                        DorbeBex.DorbeBexs.GetInstance().GameNetwork.ReportAchievements(CONST.GC_ACHIEVEMENTS[tt][achi]);

                    }

                    if (currentProfile.IsAchievementUnlocked(UnlockKey.Achievement_Secret_Area, i))
                    {
                        int achi = 1;
                        DorbeBex.DorbeBexs.GetInstance().GameNetwork.ReportAchievements(CONST.GC_ACHIEVEMENTS[tt][achi]);

                    }

                    if (currentProfile.IsAchievementUnlocked(UnlockKey.Achievement_Sp_Trick, i))
                    {
                        int achi = 2;
                        DorbeBex.DorbeBexs.GetInstance().GameNetwork.ReportAchievements(CONST.GC_ACHIEVEMENTS[tt][achi]);

                    }

                }
                didAchievementCheck = true;
            }
        }
        else
        {
			this.CheckTrackUnlock();
		}
	}

	/// <summary>
	/// The new-track popup is always formatted with a count of 1 and continues to
	/// CheckNewItemUnlock.
	/// </summary>
	private void CheckTrackUnlock() {
        if (SkatingScore.SESSION_HAS_NEW_TRACK)
        {
            PopUpController.GetInstance().ShowLargeInfoPopup(
                string.Format(Language.Get("session_new_track_popup"), 1), 
                Language.Get("congrats_title"), 
                this, "CheckNewItemUnlock");
        }
		else {
            this.CheckNewItemUnlock();
		}
	}

	/// <summary>
	/// Last popup of the chain; every branch reaches InitSimulation, either from the popup callback
	/// or directly.
	/// </summary>
	private void CheckNewItemUnlock() {
        if (SkatingScore.SESSION_ITEM_COUNT > 0)
        {
            if (SkatingScore.SESSION_ITEM_COUNT == 1)
            {
                PopUpController.GetInstance().ShowLargeInfoPopup(
                    Language.Get("session_new_item_popup"), 
                    Language.Get("congrats_title"), 
                    this, "InitSimulation");
            }
            else
            {
                PopUpController.GetInstance().ShowLargeInfoPopup(
                    string.Format(Language.Get("session_new_items_popup"), SkatingScore.SESSION_ITEM_COUNT), 
                    Language.Get("congrats_title"), 
                    this, "InitSimulation");
            }
        }
		else {
			this.InitSimulation();
		}
	}

	#endregion

	#region Simulation

	/// <summary>
	/// An invalid session skips the roll: the gain and the unchanged CareerPTS are shown at once.
	/// FinishCalcualtion is not called here, so nothing is added to the profile and ShowAd is not
	/// reached from this branch.
	/// </summary>
	private void InitSimulation () 
    {
        if (!SkatingScore.VALID_SESSION)
        {
            isSimulating = false;
            gainText.SendMessage("Hide", false);

            if (SkatingScore.EXP_GAIN.Data > 0)
            {
                gainText.Text = "+" + PluginController.INSTANCE.EXPMultiplier(SkatingScore.EXP_GAIN.Data).ToString("N0");
            }
            else
            {
                gainText.Text = PluginController.INSTANCE.EXPMultiplier(SkatingScore.EXP_GAIN.Data).ToString("N0");
            }
            careerText.Text = currentProfile.CareerPTS.ToString("N0");

            if (RRInput.AnyActiveController())
            {
                this.FindNextNav();
            }
        }
        else
        {
            this.StartSimulation();
        }
	}


	/// <summary>
	/// Reopens name entry with the profile's current name after the invalid-name warning closes.
	/// </summary>
	private void OnInvalidNameClose() {
		PopUpController.GetInstance ().TakeUserName (currentProfile.Name, this, "OnKeyboardDone", "OnKeyboardCancel");
	}

    /// <summary>
    /// Stores 1 under the auto-submit key before asking for a name.
    /// </summary>
    private void OnAutoSubmitYes()
    {
        PlayerPrefsExt.SetInt(CONST.KEY_AUTO_SUBMIT, 1);
        this.TakeInput(currentProfile.Name);
    }
	
	private void OnSessionInfoDone() {
		this.CheckNewHighScore();
	}
	
	private void TakeInput(string nameStr) {
		PopUpController.GetInstance ().TakeUserName (nameStr,this, "OnKeyboardDone", "OnKeyboardCancel");
	}
	
	/// <summary>
	/// The name is validated and upper-cased. A valid name is saved and the roll starts; an invalid
	/// one shows a warning whose close reopens input, so the loop repeats until a valid name or a
	/// cancel.
	/// </summary>
	private void OnKeyboardDone(string str) {

		PlayerProfile currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		str = Utils.ValidateName(str).ToUpper();
		
		// Toast checking for valid name
		if ( Utils.IsValidPlayerName(str) ) {
			currentProfile.Name = str;
			this.ConfigProfile();
			this.StartSimulation();
		}
		else {
			PopUpController.GetInstance().ShowLargeInfoPopup(
				Language.Get("popup_not_valid_text"), 
				Language.Get(EN_LANG.WARNING_TEXT),
				this, "OnInvalidNameClose");
		}
	}
	
	/// <summary>
	/// Marks the score as submitted and starts the roll with the existing name.
	/// </summary>
	private void OnKeyboardCancel() {
        SkatingScore.HAS_SUBMITTED = true;
		this.StartSimulation();
	}

	/// <summary>
	/// Focuses navigation for controller users, starts the roll and saves local scores. In career
	/// mode with an authenticated player, it also reports the track score, best combo and career
	/// total to the game network.
	/// </summary>
	private void StartSimulation() {

    if(RRInput.AnyActiveController()){
		FindNextNav();
    }
    
   this.RollCareerTotal();
   this.SubmitLocalScore();

   if(CONST.GAME_MODE==GameMode.Career){
        string NormalLeaderboard_BestCareerCombo = "YOUR_BEST_COMBO_LEADERBOARD_ID";
        string NormalLeaderboard_BestCareerScore = "YOUR_BEST_CAREER_SCORE_LEADERBOARD_ID";
		if(DorbeBex.DorbeBexs.GetInstance().GameNetwork.IsAuthenticated()){
			// The track leaderboard id is found by mapping the profile's level index through the
			// track unlock order.
			eTrackType level = PLAYER_CONST.GetTrackUnlockOrder(currentProfile.LevelIndex);
            DorbeBex.DorbeBexs.GetInstance().GameNetwork.ReportLeaderboardScore(SkatingScore.TOTAL_SCORE.Data,CONST.GC_IDs[level]);
            DorbeBex.DorbeBexs.GetInstance().GameNetwork.ReportLeaderboardScore(SkatingScore.BEST_COMBO.Data,NormalLeaderboard_BestCareerCombo);
            DorbeBex.DorbeBexs.GetInstance().GameNetwork.ReportLeaderboardScore(SkatingScore.CAREER_TOTAL.Data,NormalLeaderboard_BestCareerScore);
		}
	  }
	}
	
	/// <summary>
	/// Spreads the roll over SESSION_TIME_ROLLING_TIME seconds at 60 steps per second. With
	/// CareerPTS 1000, score 500 and a time of 2, the step is 1500 / 120 = 12.5, and the display
	/// starts at 1000.
	/// </summary>
	private void RollCareerTotal() {
        m_elapsedTime = 0;
        m_isCalculating = true;
        m_currentValue = currentProfile.CareerPTS;

        m_increment = (currentProfile.CareerPTS + SkatingScore.TOTAL_SCORE.Data) / (CONST.SESSION_TIME_ROLLING_TIME*60F);
	}
	
	private void SubmitLocalScore() {
        if (CONST.GAME_MODE == GameMode.Career)
		{
            SkatingScore.SaveLocalScore(currentProfile.Name, currentProfile.LevelIndex, SkatingScore.TOTAL_SCORE.Data);
            SkatingScore.SaveLocalCombo(currentProfile.Name, SkatingScore.BEST_COMBO.Data);
            SkatingScore.SaveLocalCareerScore(currentProfile.Name, SkatingScore.CAREER_TOTAL.Data);
		}
	}



    #endregion

    #region Update methods

	/// <summary>
	/// In non-career modes, once the board button has a non-zero centre, the leaderboard button is
	/// hidden and the character, board and exit buttons move right by the board-to-character
	/// distance times the prefab's x scale. A distance of 1.5 at scale 2 moves each button by 3.
	/// </summary>
	public override void Update () 
    {	
        if(CONST.GAME_MODE != GameMode.Career && !this.m_didOffset && this.boardBtn!=null && this.boardBtn.GetCenterPoint()!=Vector3.zero){
            m_didOffset = true;
            this.lbBtn.gameObject.SetActive(false);
            float dist = Mathf.Abs(this.boardBtn.GetCenterPoint().x - this.charBtn.GetCenterPoint().x);
            this.charBtn.transform.position += new Vector3(dist * this.prefabGO.transform.localScale.x,0f,0f);
            this.boardBtn.transform.position += new Vector3(dist * this.prefabGO.transform.localScale.x,0f,0f);
            this.exitBtn.transform.position += new Vector3(dist * this.prefabGO.transform.localScale.x,0f,0f);
        
        }

        //Check if we need to increment
        if (!this.m_isCalculating)
            return;

        // Stops at whichever comes first, the time limit or the target of CareerPTS plus score;
        // with the 12.5 step from 1000, the target 1500 is reached after 40 steps.
        // FinishCalcualtion then writes the exact final value.
        if (this.m_elapsedTime >= CONST.SESSION_TIME_ROLLING_TIME || this.m_currentValue >= currentProfile.CareerPTS + SkatingScore.TOTAL_SCORE.Data)
		{
            this.m_isCalculating = false;
			FinishCalcualtion();
		} 
		else 
		{
			m_currentValue += m_increment;
			careerText.Text = ((int) m_currentValue).ToString("N0");
		}

        // Only RollCareerTotal resets m_elapsedTime. Once m_isCalculating is false, the early
        // return above stops it from changing.
        this.m_elapsedTime += Time.deltaTime;

	}

    /// <summary>
    /// Each call adds TOTAL_SCORE to CareerPTS and the multiplied experience plus the daily bonus
    /// to ExpPoint, then clears both roll flags and calls ShowAd.
    /// </summary>
    private void FinishCalcualtion()
    {
        gainText.SendMessage("Hide", false);
        if (SkatingScore.EXP_GAIN.Data > 0)
        {
            gainText.Text = "+" + PluginController.INSTANCE.EXPMultiplier(SkatingScore.EXP_GAIN.Data).ToString("N0");
        }
        else
        {
            gainText.Text = PluginController.INSTANCE.EXPMultiplier(SkatingScore.EXP_GAIN.Data).ToString("N0");
        }


        currentProfile.CareerPTS += SkatingScore.TOTAL_SCORE.Data;
        // If EXPMultiplier returns 400 and the daily bonus is 50, ExpPoint grows by 450.
        currentProfile.ExpPoint += PluginController.INSTANCE.EXPMultiplier(SkatingScore.EXP_GAIN.Data)+bonusDailyRewardEXP;
        // ConfigProfile refreshes the experience text and hides the gain text, so UpdateCashGain
        // must run after it to stay visible.
        this.ConfigProfile();
        if (SkatingScore.EXP_GAIN.Data > 0)
        {
            // The daily bonus is only displayed when the session itself earned experience. It is
            // added to ExpPoint above in either case.
            this.UpdateCashGain(PluginController.INSTANCE.EXPMultiplier(SkatingScore.EXP_GAIN.Data) + bonusDailyRewardEXP);
        }
        careerText.Text = currentProfile.CareerPTS.ToString("N0");


        CancelInvoke("RollCareerTotal");
        m_isCalculating = false;
        isSimulating = false;
        this.ShowAd();

    }

	#endregion

    #region Utility calls

    /// <summary>
    /// Shows the gain text for three seconds; cancelling any pending hide first means a later call
    /// restarts the full three seconds.
    /// </summary>
    private void UpdateCashGain(int amount)
    {
        m_cashGainAmount.Data = amount;

        expTextExt.Hide(false);

        expTextExt.Text = "+"+string.Format(Language.Get("profile_exp_text"),m_cashGainAmount.Data.ToString("N0"));

        
        CancelInvoke("HideCashGain");
        this.Invoke("HideCashGain", 3F);
    }

    /// <summary>
    /// Hides the gain text and refreshes the profile texts to their current values.
    /// </summary>
    private void HideCashGain()
    {
        expTextExt.SendMessage("Hide", true);

        
        this.ConfigProfile();
    }

    #endregion

    #region social Message

    /// <summary>
    /// Arguments are the profile name, the grouped total score and the current track title, in that
    /// order.
    /// </summary>
    private string GetSocialRegularMSG()
    {
        return string.Format(Language.Get("result_regular_message_share"), currentProfile.Name, SkatingScore.TOTAL_SCORE.Data.ToString("N0"), 
                             PLAYER_CONST.GetTrackTitle(CONST.LEVEL_TYPE));
    }

    private string GetSocialTwitterMSG()
    {
        return string.Format(Language.Get("result_tw_message_share"), currentProfile.Name, SkatingScore.TOTAL_SCORE.Data.ToString("N0"), 
                             PLAYER_CONST.GetTrackTitle(CONST.LEVEL_TYPE));
    }

	/// <summary>
	/// Arguments are the player name, the won or lost text, the opponent name and the track title;
	/// the result comes from the MM_GAME_RESULT set in ConfigMMResult.
	/// </summary>
	private string GetSocialMMMSG()
    {
		string playerName = currentProfile.Name;
		string text;

		if(MultiplayerController.MM_GAME_RESULT == MMResult.WON){
            text = Language.Get("mm_text_won");
        }else{
            text = Language.Get("mm_text_lost");
        }
		string levelName = PLAYER_CONST.GetTrackTitle(CONST.LEVEL_TYPE);

		return string.Format(Language.Get("result_mm_message_share"), new object[]{playerName,text,opponentName,levelName});
    }
    
#endregion

    #region Twitter Callbacks
    /// <summary>
    /// Any login success while this screen is enabled posts the result message.
    /// </summary>
    private void twitterLogin (string username)
    {
        Debug.Log("Successfully logged in to Twitter");
        PostTWMessage();
    }

    private void twitterLoginFailed (string error)
    {
        Debug.Log ("Twitter login failed: "+ error);
    }
    /// <summary>
    /// The bonus is granted only on the first post from this screen, while VALID_SESSION still
    /// holds and if the profile has not had it yet; MarkTwitterBonus makes it once per profile.
    /// Leaving through a navigation button clears VALID_SESSION. Otherwise a plain success popup is
    /// shown.
    /// </summary>
    private void twitterPost(object result)
    {
        Dictionary<string,string> eventParameters = new Dictionary<string,string>();
        eventParameters.Add ("Share_Submitted", "Share_Twitter_Sent");
        DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters ("SocialMediaSubmitted", eventParameters);
        Debug.Log("Successfully posted to Twitter");
        
        int reward = PluginController.INSTANCE.EXPMultiplier(GAME_SETTINGS.TW_REWARD_AMOUNT);
		Debug.Log ("GAME_SETTINGS.SharePostReward --> " + GAME_SETTINGS.SharePostReward + " reward: " + reward);
		
		if (!m_userSharedTwitter && SkatingScore.VALID_SESSION && !currentProfile.HasGivenTwitterBonus())
        {
            m_userSharedTwitter = true;
			// Adds the multiplied reward to the running SharePostReward total as well as to
			// ExpPoint below.
			GAME_SETTINGS.SharePostReward += reward;
			Debug.Log ("reward: " + reward);
			
			UpdateCashGain (reward);
			currentProfile.ExpPoint += reward;
			currentProfile.MarkTwitterBonus();
			PopUpController.GetInstance().ShowLargeInfoPopup(string.Format (Language.Get ("record_share_reward_earn"), reward), Language.Get ("text_reward"));
        }
        else
        {
            PopUpController.GetInstance().ShowSmallInfoPopup(Language.Get(EN_LANG.TW_POST_DONE), Language.Get(EN_LANG.SUCCESSFUL_TEXT), 
                                                             this, null);
        }

    }

    /// <summary>
    /// Shows a failure popup and logs an error analytics event.
    /// </summary>
    private void twitterPostFailed (string error)
    {
        Debug.Log ("Twitter post failed: "+ error);
		
        PopUpController.GetInstance().ShowSmallInfoPopup(Language.Get(EN_LANG.TW_POST_FAILED), Language.Get(EN_LANG.FAILED_TEXT), this, null);
        
        Dictionary<string,string> eventParameters = new Dictionary<string,string>();
        eventParameters.Add ("Share_Errors", "Share_Twitter_Errors");
        DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters ("SocialMediaError", eventParameters);
    }
	#endregion

    #region Mail callbacks

        /// <summary>
        /// Logs the email send event and shows a success popup.
        /// </summary>
        void mailComposerFinished()
        {
        Dictionary<string,string> eventParameters = new Dictionary<string,string>();
        eventParameters.Add ("Share_Submitted", "Share_Email_Sent");
        DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters ("SocialMediaSubmitted", eventParameters);
        PopUpController.GetInstance().ShowSmallInfoPopup(Language.Get(EN_LANG.EMAIL_SENT), Language.Get(EN_LANG.SUCCESSFUL_TEXT), this, null);
        }

    /// <summary>
    /// Email failure only logs analytics; no popup is shown.
    /// </summary>
    void mailComposerFailed (string aError)
        {
        Dictionary<string,string> eventParameters = new Dictionary<string,string>();
        eventParameters.Add ("Share_Errors", "Share_Email_Errors");
        DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters ("SocialMediaError", eventParameters);
        }

        
    #endregion

    #region Acitve/Inactive social media buttons

	/// <summary>
	/// Disables all three share buttons together; ActiveSocialBtns below turns them back on.
	/// </summary>
	void InActiveSocialBtns ()
	{
		m_fbButton.controlIsEnabled = false;
		m_twButton.controlIsEnabled = false;
		m_emailButton.controlIsEnabled = false;
	}
	
	void ActiveSocialBtns ()
	{
        m_fbButton.controlIsEnabled = true;
        m_twButton.controlIsEnabled = true;
        m_emailButton.controlIsEnabled = true;
	}
	#endregion

    #region GamePad Geters

    /// <summary>
    /// Remembers the focused button and removes the highlight so navigation stays idle while the
    /// popup is open.
    /// </summary>
    void OnPopupOpen ()
    {
        this.m_lastNav = this.currentNav;
        ItemDeselect();
    }
    
    /// <summary>
    /// Restores focus only when a controller is active and a button was saved when the popup
    /// opened.
    /// </summary>
    void OnPopupDone ()
    {
        if(RRInput.AnyActiveController() && this.m_lastNav!=null){
            SetNavBy(m_lastNav.owner);
        }
    }
    
    /// <summary>
    /// Without a toggle on the focused button, this falls back to the base close. With a toggle,
    /// the base close runs only for a language-switch toggle that is not the current language;
    /// otherwise nothing happens.
    /// </summary>
    protected override void OnGamePadClose ()
    {
        if(CanUseCaurrentNav)
		{
            UIStateToggleBtn toggle = currentNav.owner.GetComponent<UIStateToggleBtn>();
            if (toggle == null)
            {
                base.OnGamePadClose ();
                return;
            }
            
			if(currentNav.CallBack.ToLower().Contains("switchto") && toggle.name != Language.CurrentLanguage().ToString())
			{
				//Exit the panel without doing anything
				base.OnGamePadClose ();
			}
		}
    }

	/// <summary>
	/// Invokes the callback name stored for the focused button, for example "OnContinue", through
	/// SendMessage on this GameObject.
	/// </summary>
	void OnItemSelect (ref eInputEvent evt)
	{
		if(!evt.isDirty && CanUseCaurrentNav && CanBeActiveNav() && !UIManager.instance.blockInput)
		{
            SendMessage(currentNav.CallBack);
		}
    }
    
	/// <summary>
	/// Un-highlights the old button according to its kind: a language toggle for a language other
	/// than the current one is turned off, a slider's knob returns to normal, and anything else is
	/// deselected. It then moves focus and highlights the new button the same way.
	/// </summary>
	void OnChangeNavigation ( RRInput.eInputNavigation direction, ref eInputEvent evt ) {
		if(CanUseCaurrentNav && CanBeActiveNav() && navButtonList.Count>0 && !UIManager.instance.blockInput)
		{
			UIButtonNavigation nav = GetNavigationObject(currentNav.owner, direction);

			if(nav != null)
            {

				UIStateToggleBtn toggle = currentNav.owner.GetComponent<UIStateToggleBtn>();
				UISlider slider = currentNav.owner.GetComponent<UISlider>();

                if(toggle)
                {
					Debug.Log(currentNav.CallBack);
					if(currentNav.CallBack.ToLower().Contains("switchto") && toggle.name != Language.CurrentLanguage().ToString())
					{
						toggle.SetToggleState("OFF");
					}
				}
				else if(slider)
				{
					GameObject knob = currentNav.owner.transform.Find(currentNav.owner.name + " - Knob").gameObject;
					knob.GetComponent<UIScrollKnob>().SetControlState(UIButton.CONTROL_STATE.NORMAL);
                }
                else
                {
					//Deselected
					SetUIControlState(currentNav.owner, false);
				}

				currentNav = nav;
				
				UIStateToggleBtn toggle2 = currentNav.owner.GetComponent<UIStateToggleBtn>();
				slider = currentNav.owner.GetComponent<UISlider>();
				
				if(toggle2)
                {
					Debug.Log(currentNav.CallBack);
					// Moving onto a language toggle turns it on, and also keeps the previous
					// toggle on if it holds the current language.
					if(currentNav.CallBack.ToLower().Contains("switchto"))
					{
						toggle2.SetToggleState("ON");
						if(toggle!=null && toggle.name == Language.CurrentLanguage().ToString())
						{
							toggle.SetToggleState("ON");
						}
					}
					else if(toggle)
					{
						OnItemSelect(ref evt);
					}
				}
				else if (slider)
				{
					GameObject knob = currentNav.owner.transform.Find(currentNav.owner.name + " - Knob").gameObject;				
					knob.GetComponent<UIScrollKnob>().SetControlState(UIButton.CONTROL_STATE.OVER);
                }
                else
                {
					SetUIControlState(currentNav.owner, true);
				}
  
			}
			else
			{
				print("OnChangeNavigation -> " + direction.ToString() + " no Nav!" + currentNav.owner.name);
			}
		}
	}
    

    #endregion
    #region Clear input lock from the video ads

    /// <summary>
    /// When the app resumes, the UI input lock is cleared.
    /// </summary>
    void OnApplicationPause (bool pause)
    {
        if (!pause)
        {
            UIManager.instance.ClearInputLock ();
        }
    }

    /// <summary>
    /// Guarded against a missing UIManager; it unlocks input and clears the lock.
    /// </summary>
    void ClearVideoInputLock ()
    {
        if (UIManager.instance != null)
        {
            UIManager.instance.UnlockInput (false);
            UIManager.instance.ClearInputLock ();
        }
    }

    #endregion
    /// <summary>
    /// Shows the interstitial as soon as the mediation controller reports it ready, provided the
    /// controller instance still exists.
    /// </summary>
    protected void HandleFullScreenAdReady()
    {
        UnityEngine.Debug.Log("IronSource interstitial placement");
        if (RRMediation.RRMediationController.INSTANCE != null)
        {
            RRMediation.RRMediationController.INSTANCE.ShowIronSourceInterstitial();
        }
    }

    #region User reward lisenter
    /// <summary>
    /// The reward passes through EXPMultiplier before being added to ExpPoint; the profile texts
    /// are refreshed, music is resumed and a popup shows the multiplied amount.
    /// </summary>
    protected void HandleUserReward(int reward)
    {
        Debug.Log("Received reward of " + PluginController.INSTANCE.EXPMultiplier(reward));
        currentProfile.ExpPoint += PluginController.INSTANCE.EXPMultiplier(reward);
        UISoundController.GetInstance().PlayUIMusic(false);
        this.ConfigProfile();
        PopUpController.GetInstance().ShowSmallInfoPopup(string.Format(Language.Get("popup_experience_points_text"),
                                                                       PluginController.INSTANCE.EXPMultiplier(reward).ToString("N0")),
            Language.Get("popup_sucessful_title"), this, null);

    }
    #endregion
}
