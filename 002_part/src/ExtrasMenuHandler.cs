/*
 * Runs an extras screen with three tabs (partner logos, soundtrack logos and credits), all built
 * from named children of the loaded prefab. Start finds the child groups, fills the profile
 * labels, wires each button's callback by method name and registers controller-navigation links
 * between buttons, then shows the partners tab with a slide-in. Tab presses go through
 * SyncExtrasBTN, which keeps the three toggles exclusive, swaps the visible panel and records
 * currentState. Each logo stores a URL in m_selectedURL and opens a confirm popup whose callback,
 * OnOpenURL, opens that URL. Input and popup events are bound in OnEnableImpl and removed in
 * OnDisableImpl.
 */
using System;
using UnityEngine;

public class ExtrasMenuHandler : UIController
{
	/// <summary>
	/// Tab ids passed to SyncExtrasBTN and held in currentState.
	/// </summary>
	private enum ExtrasMenuState
	{
		PartnerSettings = 0,
		SoundTab = 1,
		CreditPage = 2,
		NotDefined = 3
	}

	/// <summary>
	/// Starts at the enum default 0, PartnerSettings. Start shows the partners panel directly
	/// rather than through SyncExtrasBTN, so this default is what keeps the two in step. A first
	/// press on the partners tab therefore counts as a repeat press, not a change.
	/// </summary>
	private ExtrasMenuHandler.ExtrasMenuState currentState;

	private bool isFirstViewing = true;

	private GameObject buttonsGO;

	private GameObject creditsGO;

	private GameObject soundGO;

	private GameObject partnerGO;

	private GameObject userProfileGO;

	private GameObject titleGO;

	private SpriteText titleText;

	private SpriteText expSubTextExt;

	private UIButton continueBTN;

	private UIStateToggleBtn soundBTN;

	private UIStateToggleBtn creditSettingsBTN;

	private UIStateToggleBtn partnersSettingsBTN;

	private UIButton buyPtsBTN;

	private GameObject creditLeftGO;

	private GameObject creditRightGO;

	/// <summary>
	/// Captured in ConfigCommon. The title position is in world space, while the partner position
	/// is local, because the slide-in tween moves the partner panel with "islocal" set.
	/// </summary>
	private Vector3 titleGOdefaultPos = default(Vector3);


	private Vector3 partnerGOdefaultPos = default(Vector3);

	/// <summary>
	/// Written by every logo handler just before its confirm popup opens, and read by OnOpenURL
	/// when that popup confirms. As a result, the URL opened is always the one from the most
	/// recently pressed logo.
	/// </summary>
	private string m_selectedURL = string.Empty;

	private float yOffSet = 20f;

	private float simulationTime = 0.35f;

	/// <summary>
	/// The tab game object last chosen through one of the three tab handlers; it is null until a
	/// tab is pressed. OnGamePadClose acts on a toggle only when that toggle is this tab.
	/// </summary>
	private GameObject m_selectedTab;

	/// <summary>
	/// The navigation entry saved when a popup opens, so that focus can go back to it when the
	/// popup closes.
	/// </summary>
	private UIButtonNavigation m_lastNav;

	public override void Awake()
	{
		// prefabName is assigned before base.Awake runs so the base call already sees it; Start
		// later relies on prefabGO being set.
		CONST.GAME_STATE = GameState.UI;
		prefabName = "EXTRAS_MENU_";
		base.Awake();
	}

	public override void Start()
	{
		base.Start();
		// These lookups must come before the Config calls, because ConfigCommon reads partnerGO,
		// ConfigUserInfo reads userProfileGO, and the others read buttonsGO, partnerGO and
		// soundGO.
		buttonsGO = Utils.FindChildByName(prefabGO, "BUTTONS");
		creditsGO = Utils.FindChildByName(prefabGO, "CREDITS");
		soundGO = Utils.FindChildByName(prefabGO, "SOUND");
		partnerGO = Utils.FindChildByName(prefabGO, "PARTNERS");
		userProfileGO = Utils.FindChildByName(prefabGO, "PROFILE_INFO");
		ConfigCommon();
		ConfigUserInfo();
		ConfigSharedBTN();
		ConfigPartnerSettings();
		ConfigSound();
		// The initial toggle states match the partners panel that ShowPartnerSettings shows two
		// lines below.
		creditSettingsBTN.SetToggleState("OFF");
		partnersSettingsBTN.SetToggleState("ON");
		soundBTN.SetToggleState("OFF");
		ExtrasSlideIn();
		ShowPartnerSettings();
		// Invoke calls FindNextNav by name after 0.3 s, and only when a controller is active;
		// touch-only play starts with no focused button.
		if (RRInput.AnyActiveController())
		{
			Invoke("FindNextNav", 0.3f);
		}
		// The banner is requested only when the mediation controller reports itself as
		// implemented; ConfigCommon makes the same check to hide the top blackout and the title.
		if(DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented())
			DorbeBex.DorbeBexs.GetInstance().MediationController.ShowBannerAd ();
		// Adds the pending-reward check to the inherited popup queue, and NextPopup starts working
		// through that queue.
		m_popupQueue.Enqueue(CheckPendingReward);
		NextPopup();
	}

	private void ConfigCommon()
	{
		titleGO = Utils.FindChildByName(prefabGO, "TITLE_TEXT");
		titleText = titleGO.GetComponent<SpriteText>();
		titleGOdefaultPos = titleGO.transform.position;
		partnerGOdefaultPos = partnerGO.transform.localPosition;
		// Applies only when ads are implemented and the inherited isTV flag is false.
		// DontRequireReceiver means no error is logged if the title has no Hide handler.
		if(DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented() 
			&& !isTV)
		{
			GameObject blackout = Utils.FindChildByName(prefabGO, "BLACK_TOP");
			blackout.SetActive(false);
			titleText.SendMessage("Hide", true, SendMessageOptions.DontRequireReceiver);
		}
	}

	private void ExtrasSlideIn()
	{
		// The panel starts at local y 20 and springs back to its stored y over simulationTime,
		// which is 0.35 s.
		partnerGO.transform.localPosition = new Vector3(partnerGO.transform.localPosition.x, yOffSet, partnerGO.transform.localPosition.z);
		iTween.MoveTo(partnerGO, iTween.Hash("y", partnerGOdefaultPos.y, "islocal", true, "time", simulationTime, "easeType", "spring"));
	}

	private void ConfigUserInfo()
	{
		SpriteText label = null;
		GameObject nameGO = null;
		GameObject ptsGO = null;
		PlayerProfile currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		nameGO = Utils.FindChildByName(userProfileGO, "NAME");
		ptsGO = Utils.FindChildByName(userProfileGO, "PTS");
		label = nameGO.GetComponent<SpriteText>();
		// Both labels fill a localized template. "N0" formats points with group separators and no
		// decimals, for example 12345 becomes "12,345" under an English culture.
		label.Text = string.Format(Language.Get("profile_name_text"), currentProfile.Name);
		label = ptsGO.GetComponent<SpriteText>();
		label.Text = string.Format(Language.Get("profile_exp_text"), currentProfile.ExpPoint.ToString("N0"));
		GameObject expGO = Utils.FindChildByName(userProfileGO, "EXP");
		expSubTextExt = expGO.GetComponent<SpriteText>();
		// This SendMessage uses the default options, so Unity logs an error if the EXP label has
		// no Hide receiver.
		expSubTextExt.SendMessage("Hide", true);
	}

	private void ConfigSharedBTN()
	{
		GameObject go = null;
		go = Utils.FindChildByName(buttonsGO, "BTN_BACK");
		continueBTN = go.GetComponent<UIButton>();
		continueBTN.scriptWithMethodToInvoke = this;
		continueBTN.methodToInvoke = "OnContinue";
		continueBTN.touchScaleFactor = new Vector3(2f, 2f, 1f);
		GameObject backNav = go;
		go = Utils.FindChildByName(buttonsGO, "CREDITS_BTN");
		creditSettingsBTN = go.GetComponent<UIStateToggleBtn>();
		creditSettingsBTN.scriptWithMethodToInvoke = this;
		creditSettingsBTN.methodToInvoke = "OnCreditOption";
		GameObject creditsNav = go;
		go = Utils.FindChildByName(buttonsGO, "SOUND_BTN");
		soundBTN = go.GetComponent<UIStateToggleBtn>();
		soundBTN.scriptWithMethodToInvoke = this;
		soundBTN.methodToInvoke = "OnSoundOption";
		GameObject soundNav = go;
		go = Utils.FindChildByName(buttonsGO, "PARTNERS_BTN");
		partnersSettingsBTN = go.GetComponent<UIStateToggleBtn>();
		partnersSettingsBTN.scriptWithMethodToInvoke = this;
		partnersSettingsBTN.methodToInvoke = "OnPartnerOption";
		GameObject partnersNav = go;
		go = Utils.FindChildByName(buttonsGO, "BTN_BUY_PTS");
		buyPtsBTN = go.GetComponent<UIButton>();
		buyPtsBTN.scriptWithMethodToInvoke = this;
		buyPtsBTN.methodToInvoke = "OnBuyPts";
		buyPtsBTN.touchScaleFactor = new Vector3(2f, 2f, 1f);
		GameObject buyPtsNav = go;
		// The logos are looked up here only as navigation targets. ConfigPartnerSettings and
		// ConfigSound, which Start calls after this method, wire those same objects as clickable
		// buttons.
		GameObject bearingsLogo = Utils.FindChildByName(partnerGO, "LOGO_BEARINGS");
		GameObject bonesLogo = Utils.FindChildByName(partnerGO, "LOGO_BONES");
		GameObject powellLogo = Utils.FindChildByName(partnerGO, "LOGO_POWELL");
		GameObject sinkLogo = Utils.FindChildByName(soundGO, "LOGO_SINK");
		GameObject outspokenLogo = Utils.FindChildByName(soundGO, "LOGO_OUTSPOKEN");
		GameObject moovalyaLogo = Utils.FindChildByName(soundGO, "LOGO_MOOVALYA");
		// Each call registers a button with four neighbour lists and the callback name that
		// OnItemSelect later sends. null means no neighbour in that direction. Some lists mix
		// logos from the partner and sound panels with a tab button, because only one panel is
		// active at a time.
		AddNavButton(backNav, null, new GameObject[1] { buyPtsNav }, new GameObject[3] { bearingsLogo, sinkLogo, creditsNav }, null, "OnContinue");
		AddNavButton(creditsNav, new GameObject[1] { soundNav }, null, null, new GameObject[2] { buyPtsNav, backNav }, "OnCreditOption");
		AddNavButton(soundNav, new GameObject[1] { partnersNav }, new GameObject[1] { creditsNav }, null, new GameObject[3] { moovalyaLogo, buyPtsNav, backNav }, "OnSoundOption");
		AddNavButton(partnersNav, null, new GameObject[1] { soundNav }, null, new GameObject[3] { powellLogo, buyPtsNav, backNav }, "OnPartnerOption");
		AddNavButton(buyPtsNav, new GameObject[1] { backNav }, null, new GameObject[3] { bonesLogo, outspokenLogo, creditsNav }, null, "OnBuyPts");
	}

	private void ConfigPartnerSettings()
	{
		UIButton button = null;
		GameObject go = null;
		go = Utils.FindChildByName(partnerGO, "LOGO_BEARINGS");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnBearings";
		GameObject bearingsLogo = go;
		go = Utils.FindChildByName(partnerGO, "LOGO_BONES");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnBones";
		GameObject bonesLogo = go;
		go = Utils.FindChildByName(partnerGO, "LOGO_CONCRETWAVE");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnConcretwave";
		GameObject concretwaveLogo = go;
		go = Utils.FindChildByName(partnerGO, "LOGO_GOLDEN");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnGolden";
		GameObject goldenLogo = go;
		go = Utils.FindChildByName(partnerGO, "LOGO_MINILOGO");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnMiniLogo";
		GameObject miniLogoLogo = go;
		go = Utils.FindChildByName(partnerGO, "LOGO_POWELL");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnPowell";
		GameObject powellLogo = go;
		go = Utils.FindChildByName(partnerGO, "LOGO_TORK");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnTork";
		GameObject torkLogo = go;
		GameObject partnersTab = Utils.FindChildByName(buttonsGO, "PARTNERS_BTN");
		GameObject backNav = Utils.FindChildByName(buttonsGO, "BTN_BACK");
		GameObject buyPtsNav = Utils.FindChildByName(buttonsGO, "BTN_BUY_PTS");
		// On either TV platform checked here, the logos keep their click callbacks but get no
		// navigation entries, so the controller graph for this panel is never built.
		if (RREtcetera.IsAmazonTV () || RREtcetera.IsGoogleTV())
			return;
		AddNavButton(bearingsLogo, null, new GameObject[1] { goldenLogo }, new GameObject[1] { miniLogoLogo }, new GameObject[1] { backNav }, "OnBearings");
		AddNavButton(miniLogoLogo, null, new GameObject[1] { torkLogo }, new GameObject[1] { concretwaveLogo }, new GameObject[1] { bearingsLogo }, "OnMiniLogo");
		AddNavButton(concretwaveLogo, null, new GameObject[1] { powellLogo }, new GameObject[1] { partnersTab }, new GameObject[1] { miniLogoLogo }, "OnConcretwave");
		AddNavButton(powellLogo, new GameObject[1] { concretwaveLogo }, null, new GameObject[1] { partnersTab }, new GameObject[1] { torkLogo }, "OnPowell");
		AddNavButton(torkLogo, new GameObject[1] { miniLogoLogo }, null, new GameObject[1] { powellLogo }, new GameObject[1] { bonesLogo }, "OnTork");
		AddNavButton(bonesLogo, new GameObject[1] { goldenLogo }, null, new GameObject[1] { torkLogo }, new GameObject[2] { buyPtsNav, backNav }, "OnBones");
		AddNavButton(goldenLogo, new GameObject[1] { bearingsLogo }, new GameObject[1] { bonesLogo }, new GameObject[1] { torkLogo }, new GameObject[2] { buyPtsNav, backNav }, "OnGolden");
	}

	private void ConfigSound()
	{
		UIButton button = null;
		GameObject go = null;
		go = Utils.FindChildByName(soundGO, "LOGO_BETA");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnBeta";
		GameObject betaLogo = go;
		go = Utils.FindChildByName(soundGO, "LOGO_FUSION");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnFusion";
		GameObject fusionLogo = go;
		go = Utils.FindChildByName(soundGO, "LOGO_HIT_PLAY");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnHitPlay";
		GameObject hitPlayLogo = go;
		go = Utils.FindChildByName(soundGO, "LOGO_MOOVALYA");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnMoovalya";
		GameObject moovalyaLogo = go;
		go = Utils.FindChildByName(soundGO, "LOGO_OUTSPOKEN");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnOutspoken";
		GameObject outspokenLogo = go;
		go = Utils.FindChildByName(soundGO, "LOGO_SINK");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnSink";
		GameObject sinkLogo = go;
		go = Utils.FindChildByName(soundGO, "LOGO_VOA");
		button = go.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OnVoa";
		GameObject voaLogo = go;
		GameObject soundTab = Utils.FindChildByName(buttonsGO, "SOUND_BTN");
		GameObject backNav = Utils.FindChildByName(buttonsGO, "BTN_BACK");
		GameObject buyPtsNav = Utils.FindChildByName(buttonsGO, "BTN_BUY_PTS");
		// As in ConfigPartnerSettings, the sound logos stay clickable on the two TV platforms
		// checked here but get no navigation links.
		if (RREtcetera.IsAmazonTV () || RREtcetera.IsGoogleTV()) {
			return;
		}
		AddNavButton(sinkLogo, null, new GameObject[1] { fusionLogo }, new GameObject[1] { voaLogo }, new GameObject[1] { backNav }, "OnSink");
		AddNavButton(voaLogo, null, new GameObject[1] { betaLogo }, new GameObject[1] { soundTab }, new GameObject[1] { sinkLogo }, "OnVoa");
		AddNavButton(betaLogo, new GameObject[1] { voaLogo }, new GameObject[1] { moovalyaLogo }, new GameObject[1] { soundTab }, new GameObject[1] { hitPlayLogo }, "OnBeta");
		AddNavButton(hitPlayLogo, new GameObject[1] { voaLogo }, new GameObject[1] { moovalyaLogo }, new GameObject[1] { betaLogo }, new GameObject[1] { fusionLogo }, "OnHitPlay");
		AddNavButton(fusionLogo, new GameObject[1] { sinkLogo }, new GameObject[1] { outspokenLogo }, new GameObject[1] { hitPlayLogo }, new GameObject[1] { backNav }, "OnFusion");
		AddNavButton(moovalyaLogo, new GameObject[1] { betaLogo }, null, new GameObject[1] { soundTab }, new GameObject[1] { outspokenLogo }, "OnMoovalya");
		AddNavButton(outspokenLogo, new GameObject[1] { fusionLogo }, null, new GameObject[1] { moovalyaLogo }, new GameObject[2] { buyPtsNav, backNav }, "OnOutspoken");
	}

	/// <summary>
	/// Points a toggle button's callback at a method of this handler, named by callBack.
	/// </summary>
	private void SetToggleAction(GameObject go, string callBack)
	{
		UIStateToggleBtn toggle = go.GetComponent<UIStateToggleBtn>();
		toggle.scriptWithMethodToInvoke = this;
		toggle.methodToInvoke = callBack;
	}

	/// <summary>
	/// Expects LEFT, RIGHT and TAB children under go. Both arrow buttons and the swipe detector on
	/// TAB call the same two methods: a next-swipe calls rightCallBack and a previous-swipe calls
	/// leftCallBack.
	/// </summary>
	private void SetArrowCallBack(GameObject go, string leftCallBack, string rightCallBack)
	{
		UIButton button = null;
		UIButtonGestureDetection gesture = null;
		GameObject leftGO = Utils.FindChildByName(go, "LEFT");
		GameObject rightGO = Utils.FindChildByName(go, "RIGHT");
		GameObject tabGO = Utils.FindChildByName(go, "TAB");
		button = leftGO.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = leftCallBack;
		button = rightGO.GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = rightCallBack;
		gesture = tabGO.GetComponent<UIButtonGestureDetection>();
		gesture.scriptTocall = this;
		gesture.nextSwipMethod = rightCallBack;
		gesture.prevSwipMethod = leftCallBack;
	}

	private void ShowiOSWebView(string url)
	{
	}

	/// <summary>
	/// Every logo handler follows the same pattern: a click sound, then overwrite m_selectedURL,
	/// then show a confirm popup that names OnOpenURL as its callback. Nothing opens until the
	/// popup confirms.
	/// </summary>
	private void OnBearings()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/partners_bb/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	private void OnBones()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/partners_bw/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	private void OnConcretwave()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/partners_cw/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	private void OnGolden()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/partners_gd/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	private void OnMiniLogo()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/partners_hp/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	private void OnPowell()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/partners_pp/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	private void OnTork()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/partners_tt/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	private void OnBeta()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/soundtrack_beta/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	private void OnFusion()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/soundtrack_mif/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	private void OnHitPlay()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/soundtrack_hp/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	private void OnMoovalya()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/soundtrack_moo/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	private void OnOutspoken()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/soundtrack_wo/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	private void OnSink()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/soundtrack_sa/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	private void OnVoa()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_selectedURL = "http://links.example/sp2/soundtrack_voa/";
		PopUpController.GetInstance().ShowSmallConfirmPopup(Language.Get("popup_open_url_text"), Language.Get("popup_confirm_title"), this, "OnOpenURL");
	}

	/// <summary>
	/// Called by name from the confirm popup; it hands the stored URL to Application.OpenURL.
	/// </summary>
	private void OnOpenURL()
	{
		Application.OpenURL(m_selectedURL);
	}

	/// <summary>
	/// Leaves the screen by loading the shop scene through the inherited loading coroutine.
	/// </summary>
	private void OnBuyPts()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		StartCoroutine(LoadLevelByName(CONST.SKATE_SHOP));
	}

	private void OnRollBackCencel()
	{
	}

	/// <summary>
	/// Public. Both the back-button callback and OnControllerBack reach it, so back on a
	/// controller, back on the device and the on-screen button all go to the main menu.
	/// </summary>
	public void OnContinue()
	{
		PlaySoundById(UISound.CONTINUE_SOUND);
		StartCoroutine(LoadLevelByName(CONST.MAIN_MENU));
	}

	/// <summary>
	/// The three tab handlers record which tab was chosen before syncing, so that OnGamePadClose
	/// can recognise it later.
	/// </summary>
	public void OnSoundOption()
	{
		m_selectedTab = soundBTN.gameObject;
		SyncExtrasBTN(ExtrasMenuHandler.ExtrasMenuState.SoundTab);
	}

	public void OnPartnerOption()
	{
		m_selectedTab = partnersSettingsBTN.gameObject;
		SyncExtrasBTN(ExtrasMenuHandler.ExtrasMenuState.PartnerSettings);
	}

	public void OnCreditOption()
	{
		m_selectedTab = creditSettingsBTN.gameObject;
		SyncExtrasBTN(ExtrasMenuHandler.ExtrasMenuState.CreditPage);
	}

	/// <summary>
	/// Turns the other two toggles OFF. If the state differs from currentState, it plays the change
	/// sound and swaps the panel; if the same tab is pressed again, it only calls ToggleState on
	/// that tab's button. For example, pressing sound while credits is shown turns off credits and
	/// partners and shows the sound panel, and pressing sound a second time leaves the panel as it
	/// is.
	/// </summary>
	private void SyncExtrasBTN(ExtrasMenuHandler.ExtrasMenuState state)
	{
		switch (state)
		{
		case ExtrasMenuHandler.ExtrasMenuState.SoundTab:
		{
			creditSettingsBTN.SetToggleState("OFF");
			partnersSettingsBTN.SetToggleState("OFF");
			if (currentState != state)
			{
				PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
				ShowGameExtras();
			}
			else
			{
				soundBTN.ToggleState();
			}
			break;
		}
		case ExtrasMenuHandler.ExtrasMenuState.PartnerSettings:
		{
			soundBTN.SetToggleState("OFF");
			creditSettingsBTN.SetToggleState("OFF");
			if (currentState != state)
			{
				PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
				ShowPartnerSettings();
			}
			else
			{
				partnersSettingsBTN.ToggleState();
			}
			break;
		}
		case ExtrasMenuHandler.ExtrasMenuState.CreditPage:
		{
			soundBTN.SetToggleState("OFF");
			partnersSettingsBTN.SetToggleState("OFF");
			if (currentState != state)
			{
				PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
				ShowCreditSettings();
			}
			else
			{
				creditSettingsBTN.ToggleState();
			}
			break;
		}
		default:
			break;
		}
		// Assigned after the switch because each case compares against the previous state.
		currentState = state;
	}

	/// <summary>
	/// Each of the three Show methods leaves exactly one panel active and sets the title to that
	/// panel's localized key.
	/// </summary>
	private void ShowGameExtras()
	{
		titleText.Text = Language.Get("soundtrack_main_gamemusic_title");
		creditsGO.SetActive(false);
		partnerGO.SetActive(false);
		soundGO.SetActive(true);
		isFirstViewing = false;
	}

	private void ShowPartnerSettings()
	{
		titleText.Text = Language.Get("game_options_partners_title");
		creditsGO.SetActive(false);
		partnerGO.SetActive(true);
		soundGO.SetActive(false);
	}

	private void ShowCreditSettings()
	{
		titleText.Text = Language.Get("game_options_credits_title");
		creditsGO.SetActive(true);
		partnerGO.SetActive(false);
		soundGO.SetActive(false);
	}

	/// <summary>
	/// Every binding here has a matching unbind in OnDisableImpl. Delegate.Remove can take a new
	/// delegate instance there because delegates to the same target and method compare equal.
	/// </summary>
	protected override void OnEnableImpl()
	{
		RRInput.Instance.BindNavigateEvent(OnChangeNavigation);
		RRInput.Instance.BindOkEvent(OnItemSelect);
		RRInput.Instance.BindUpdateEvent(OnXperiaUpdate);
		RRInput.Instance.BindCancelEvent(OnControllerBack);
		RRInput.Instance.BindDeviceBackEvent(OnControllerBack);
		PopUpController.onPopupOpen = (PopUpController.PopupEventHandler)Delegate.Combine(PopUpController.onPopupOpen, new PopUpController.PopupEventHandler(OnPopupOpen));
		PopUpController.onPopupDone = (PopUpController.PopupEventHandler)Delegate.Combine(PopUpController.onPopupDone, new PopUpController.PopupEventHandler(OnPopupDone));
	}

	protected override void OnDisableImpl()
	{
		RRInput.Instance.UnbindNavigateEvent(OnChangeNavigation);
		RRInput.Instance.UnbindOkEvent(OnItemSelect);
		RRInput.Instance.UnbindUpdateEvent(OnXperiaUpdate);
		RRInput.Instance.UnbindCancelEvent(OnControllerBack);
		RRInput.Instance.UnbindDeviceBackEvent(OnControllerBack);
		PopUpController.onPopupOpen = (PopUpController.PopupEventHandler)Delegate.Remove(PopUpController.onPopupOpen, new PopUpController.PopupEventHandler(OnPopupOpen));
		PopUpController.onPopupDone = (PopUpController.PopupEventHandler)Delegate.Remove(PopUpController.onPopupDone, new PopUpController.PopupEventHandler(OnPopupDone));
	}

	/// <summary>
	/// Ignores events whose isDirty flag is already set; otherwise it behaves like the back button.
	/// </summary>
	private void OnControllerBack(ref eInputEvent evt)
	{
		if (!evt.isDirty)
		{
			OnContinue();
		}
	}

	/// <summary>
	/// Remembers the focused entry and clears the selection while a popup is up.
	/// </summary>
	private void OnPopupOpen()
	{
		m_lastNav = currentNav;
		ItemDeselect();
	}

	/// <summary>
	/// Focus is restored only when a controller is active: to the saved button if there was one, or
	/// else to whatever FindNextNav picks.
	/// </summary>
	private void OnPopupDone()
	{
		if (RRInput.AnyActiveController())
		{
			if (m_lastNav != null)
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
	/// Returns early when the current entry can't be used. Non-toggle buttons get the base
	/// behaviour. A toggle gets it only when it is the selected tab, and that toggle is then forced
	/// ON after the base call; any other toggle does nothing here.
	/// </summary>
	protected override void OnGamePadClose()
	{
		if (!CanUseCaurrentNav)
		{
			return;
		}
		UIStateToggleBtn toggle = currentNav.owner.GetComponent<UIStateToggleBtn>();
		if (toggle == null)
		{
			base.OnGamePadClose();
		}
		else if ((bool)m_selectedTab && currentNav.owner == m_selectedTab)
		{
			base.OnGamePadClose();
			toggle.SetToggleState("ON");
		}
	}

	/// <summary>
	/// SendMessage calls the method named by the entry's callback on this game object, for example
	/// "OnContinue" for the back button, so callback strings must match method names on a component
	/// of this object.
	/// </summary>
	private void OnItemSelect(ref eInputEvent evt)
	{
		if (!evt.isDirty && CanUseCaurrentNav && CanBeActiveNav())
		{
			SendMessage(currentNav.CallBack);
		}
	}

	/// <summary>
	/// Moves focus to the neighbour in the given direction. It first resets the button being left
	/// according to its kind: a toggle, a slider knob or a plain button. It then highlights the
	/// button being entered.
	/// </summary>
	private void OnChangeNavigation(RRInput.eInputNavigation direction, ref eInputEvent evt)
	{
		if (CanUseCaurrentNav && CanBeActiveNav() && navButtonList.Count > 0)
		{
			UIButtonNavigation navigationObject = GetNavigationObject(currentNav.owner, direction);
			if (navigationObject != null)
			{
				UIStateToggleBtn prevToggle = currentNav.owner.GetComponent<UIStateToggleBtn>();
				UISlider prevSlider = currentNav.owner.GetComponent<UISlider>();
				if ((bool)prevToggle)
				{
					Debug.Log(currentNav.CallBack);
					// The ToLower call makes the "switchto" match case-insensitive; such a toggle
					// is turned OFF on leave unless its name equals the current language.
					if (currentNav.CallBack.ToLower().Contains("switchto") && prevToggle.name != Language.CurrentLanguage().ToString())
					{
						prevToggle.SetToggleState("OFF");
					}
				}
				else if ((bool)prevSlider)
				{
					// The slider's knob is expected as a child named after the slider plus " -
					// Knob".
					GameObject prevKnob = currentNav.owner.transform.Find(currentNav.owner.name + " - Knob").gameObject;
					prevKnob.GetComponent<UIScrollKnob>().SetControlState(UIButton.CONTROL_STATE.NORMAL);
				}
				else
				{
					SetUIControlState(currentNav.owner, false);
					// Moving from a plain button onto any tab lands on the tab for the panel now
					// shown. For example, moving from the back button toward the sound tab while
					// credits is shown focuses the credits tab.
					if (navigationObject.owner == partnersSettingsBTN.gameObject || navigationObject.owner == creditSettingsBTN.gameObject || navigationObject.owner == soundBTN.gameObject)
					{
						switch (currentState)
						{
						case ExtrasMenuState.CreditPage:
							navigationObject = GetNavigationObject(creditSettingsBTN.gameObject);
							break;
						case ExtrasMenuState.PartnerSettings:
							navigationObject = GetNavigationObject(partnersSettingsBTN.gameObject);
							break;
						case ExtrasMenuState.SoundTab:
							navigationObject = GetNavigationObject(soundBTN.gameObject);
							break;
						default:
							navigationObject = GetNavigationObject(partnersSettingsBTN.gameObject);
							break;
						}
					}
				}
				currentNav = navigationObject;
				UIStateToggleBtn nextToggle = currentNav.owner.GetComponent<UIStateToggleBtn>();
				UISlider nextSlider = currentNav.owner.GetComponent<UISlider>();
				if ((bool)nextToggle)
				{
					Debug.Log(currentNav.CallBack);
					// Toggles with a "switchto" callback are switched ON on entry, and a previous
					// toggle named after the current language is kept ON.
					if (currentNav.CallBack.ToLower().Contains("switchto"))
					{
						nextToggle.SetToggleState("ON");
						if (prevToggle != null && prevToggle.name == Language.CurrentLanguage().ToString())
						{
							prevToggle.SetToggleState("ON");
						}
					}
					else if ((bool)prevToggle)
					{
						// Moving from one toggle to a toggle without "switchto" selects it at
						// once, so stepping between tabs runs that tab's handler, for example
						// OnSoundOption, and swaps the panel.
						OnItemSelect(ref evt);
					}
				}
				else if ((bool)nextSlider)
				{
					GameObject nextKnob = currentNav.owner.transform.Find(currentNav.owner.name + " - Knob").gameObject;
					nextKnob.GetComponent<UIScrollKnob>().SetControlState(UIButton.CONTROL_STATE.OVER);
				}
				else
				{
					SetUIControlState(currentNav.owner, true);
				}
			}
			else
			{
				// With no neighbour in that direction, it only logs, and focus stays where it was.
				print("OnChangeNavigation -> " + direction.ToString() + " no Nav!" + currentNav.owner.name);
			}
		}
	}
}
