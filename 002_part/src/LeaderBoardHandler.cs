/*
 * Shows a leaderboard screen with the top scores for one stage at a time, taken either from local
 * records or from a server request. The player pages through stages with the arrow buttons, a
 * swipe or a game controller. Start finds the prefab sections, wires the buttons and the
 * navigation links, and picks the starting stage from the previous scene. It then calls SyncLB
 * with the stored online or local default. Each stage change goes through ShowOnlineLB or
 * ShowLocalLB, which reset the title and hide every row before PopulateLB fills them. Server
 * replies reach Callback, which keeps them only if their job id matches the last request sent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LeaderBoardHandler : UIController {
	private GameObject profileGO;
	private GameObject buttonsGO;
	private GameObject lbinfoGO;
	private GameObject scoresGO;

	private Vector3 lbinfoGOdefaultPos;
	private Vector3 scoresGOdefaultPos;

	private int currentIndex;
	private PlayerProfile currentProfile;

	private UIButton buyPtsBTN;

	/// <summary>
	/// Position inside m_liteProgress, used only in lite builds; there currentIndex is always read
	/// from m_liteProgress at this position.
	/// </summary>
	private int progressIndex;

	/// <summary>
	/// Full builds wrap currentIndex within 0..9 using this count.
	/// </summary>
	private int MAX_STAGE = 10;

	private SpriteText expSubTextExt;
	private SpriteText expText;

	private UIStateToggleBtn localBTN;
	private UIStateToggleBtn onlineBTN;

	private SpriteText lbTypeText;
	private SpriteText worldRankText;

	private SpriteText lbTitleText;
	private SpriteText rankText;

	private GameObject listGO;
	/// <summary>
	/// Given in base layout units; Start scales it once by the screen ratios, and Update compares
	/// it against raw touch positions.
	/// </summary>
	private Rect swipeArea = new Rect(32f, 44f, 413f, 233f);
	private Vector2 touchEndPoint;

	private bool m_didOffset;

    /// <summary>
    /// Id of the most recent server request; Callback drops any reply with a different id, so a
    /// slow reply for an earlier stage cannot overwrite the stage now shown.
    /// </summary>
    private int m_lastJobId;

    private ServerJob m_lastJob;

	private static bool hadError = false;

	/// <summary>
	/// Stage order for lite builds, as currentIndex values (0..7 tracks, 8 best combo, 9 career,
	/// following GetTitle); entry 0 is 9, which matches Start's main-menu default of currentIndex 9
	/// with progressIndex 0.
	/// </summary>
	private int[] m_liteProgress = new int[6] { 9, 0, 1, 6, 7, 8 };

	private enum LBState {
		Online = 0,
		Local,
		NotDefine,
	}

	/// <summary>
	/// Starting as NotDefine makes the first SyncLB call always count as a state change, so it
	/// loads data instead of only flipping a toggle.
	/// </summary>
	private LBState currentState = LBState.NotDefine;

	private float simulationTime = 0.35f;

	/// <summary>
	/// World position of the stage title, captured in ConfigLBInfo; SyncLB restores it in online
	/// mode or shifts it 0.38 to the left in local mode.
	/// </summary>
	private Vector3 titlePos = Vector3.zero;

	/// <summary>
	/// Rank string from the server's "rank" field; PopulateLB writes it to rankText.
	/// </summary>
	private string userRank = "0";

	private string viewScoreURL ="http://leaderboards.example/leaderboards/lb_skateparty_live/viewscore.php";

	public static bool LeaderboardHasContinueBtn = false;
    
	public override void Awake() {
		CONST.GAME_STATE = GameState.UI;
		prefabName = "LEADER_BOARD_";
		base.Awake();
	}
	public override void Start() {
		base.Start();
		
		currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		profileGO = Utils.FindChildByName(prefabGO,"PROFILE_INFO");
		buttonsGO = Utils.FindChildByName(prefabGO,"BUTTONS");
		lbinfoGO = Utils.FindChildByName(prefabGO, "LB_INFO");
		scoresGO = Utils.FindChildByName(prefabGO, "SCORES");

		// Coming from the main menu, the screen opens on career (index 9, lite position 0).
		// Otherwise it opens on the profile's level. In lite builds the list is searched for that
		// level, for example level 6 gives progressIndex 3; if the level is not in the list,
		// progressIndex keeps its previous value.
		string prevScene = PlayerPrefsExt.GetString(CONST.KEY_PREV_SCENE,CONST.MAIN_MENU);

		if (prevScene == CONST.MAIN_MENU) {
			currentIndex = 9;
			progressIndex = 0;
		} else {
			currentIndex = currentProfile.LevelIndex;
			for (int i = 0; i < m_liteProgress.Length; i ++) {
				if (m_liteProgress[i] == currentIndex) {
					progressIndex = i;
					break;
				}
			}
		}

		// These must run before SyncLB, which uses the text and toggle references they fill, and
		// before LeaderboardSlideIn, which tweens back to the default positions they record.
		ConfigProfile();
		ConfigButtons();
		ConfigLBInfo();
		ConfigScores();

		// For example, a width ratio of 2 turns x 32 and width 413 into 64 and 826.
		swipeArea.x *= CONST.WIDTH_RATIO;
		swipeArea.y *= CONST.HEIGHT_RATIO;
		swipeArea.width *= CONST.WIDTH_RATIO;
		swipeArea.height *= CONST.HEIGHT_RATIO;


		// With no stored preference the screen opens in online mode.
		ToggleValue enableOnline = (ToggleValue) PlayerPrefsExt.GetInt(CONST.KEY_LB_DEFAULT,(int) ToggleValue.ON);

		if (enableOnline == ToggleValue.ON) {
			SyncLB(LBState.Online);
		} else {
			SyncLB(LBState.Local);
		}
		
		LeaderboardSlideIn();
		
		if(RRInput.AnyActiveController()) {
			Invoke("FindNextNav", 0.3f);
		}
	}



	/// <summary>
	/// Snaps both panels to local y 20 and springs them back to the y positions recorded in
	/// ConfigLBInfo and ConfigScores over simulationTime seconds.
	/// </summary>
	private void LeaderboardSlideIn(){
		lbinfoGO.transform.localPosition = new Vector3(lbinfoGO.transform.localPosition.x, 20, lbinfoGO.transform.localPosition.z);
		iTween.MoveTo (lbinfoGO, iTween.Hash ("y", lbinfoGOdefaultPos.y, "islocal", true, "time", simulationTime, "easeType", "spring"));
		scoresGO.transform.localPosition = new Vector3(scoresGO.transform.localPosition.x, 20, scoresGO.transform.localPosition.z);
		iTween.MoveTo (scoresGO, iTween.Hash ("y", scoresGOdefaultPos.y, "islocal", true, "time", simulationTime, "easeType", "spring"));


	}

	/// <summary>
	/// Fills the player name and EXP lines from the current profile; when mediation is implemented
	/// and the device is not a TV, it also hides the top bar and the title.
	/// </summary>
	private void ConfigProfile() {
		GameObject childGO = null;
		SpriteText childText = null;
		childGO = Utils.FindChildByName(profileGO,"NAME");
		childText = childGO.GetComponent<SpriteText>();
		childText.Text = string.Format(Language.Get("profile_name_text"),currentProfile.Name);
		
		childGO = Utils.FindChildByName(profileGO,"PTS");
		expText = childGO.GetComponent<SpriteText>();
		expText.Text = string.Format(Language.Get("profile_exp_text"),currentProfile.ExpPoint.ToString("N0"));

		childGO = Utils.FindChildByName(profileGO,"EXP");
		expSubTextExt = childGO.GetComponent<SpriteText>();
		expSubTextExt.SendMessage("Hide",true);

		if(DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented() && !isTV){
			childGO = Utils.FindChildByName(prefabGO,"BLACK_TOP");
			childGO.SetActive(false);
			
			childGO = Utils.FindChildByName(prefabGO,"TITLE_TEXT");
			childGO.SetActive(false);
		}
	}

	/// <summary>
	/// Wires each button by method name, so the names here must match private methods of this
	/// class. It also keeps each button's GameObject to build the controller navigation graph at
	/// the end.
	/// </summary>
	private void ConfigButtons() {
		string prevScene = PlayerPrefsExt.GetString(CONST.KEY_PREV_SCENE,CONST.MAIN_MENU);

		GameObject childGO = null;
		UIButton childBTN = null;
		
		childGO = Utils.FindChildByName(buttonsGO,"BTN_BACK");
		childBTN = childGO.GetComponent<UIButton>();
		childBTN.scriptWithMethodToInvoke = this;
		childBTN.methodToInvoke =  "OnBack";
		childBTN.touchScaleFactor = CONST.BACK_CONTINUE_BUTTON_SCALE;
		var backGO 				  = childGO;
		
		childGO = Utils.FindChildByName(buttonsGO,"BTN_CONTINUE");
		childBTN = childGO.GetComponent<UIButton>();
		childBTN.scriptWithMethodToInvoke = this;
		childBTN.methodToInvoke = "OnContinue";
		if(!LeaderboardHasContinueBtn){
			childBTN.SendMessage("Hide",true);
		}
		childBTN.touchScaleFactor = CONST.BACK_CONTINUE_BUTTON_SCALE;
		var continueGO 					= childGO;
		
		childGO = Utils.FindChildByName(buttonsGO,"BTN_LEFT_ARROW");
		childBTN = childGO.GetComponent<UIButton>();
		childBTN.scriptWithMethodToInvoke = this;
		childBTN.methodToInvoke = "OnPrevStage";
		childBTN.touchScaleFactor = new Vector3(2.5f,2f,1f);
		var leftArrowGO 					 = childGO;
		
		childGO = Utils.FindChildByName(buttonsGO,"BTN_RIGHT_ARROW");
		childBTN = childGO.GetComponent<UIButton>();
		childBTN.scriptWithMethodToInvoke = this;
		childBTN.methodToInvoke = "OnNextStage";
		childBTN.touchScaleFactor = new Vector3(2.5f,2f,1f);
		var rightArrowGO 				   = childGO;

		GameObject gameCenterGO = null;
		// The alternate game network button is always switched off.
		childGO = Utils.FindChildByName(buttonsGO, "BTN_GAME_CENTER_AMAZON");
		childGO.SetActive(false);

		childGO = Utils.FindChildByName(buttonsGO,"BTN_GAME_CENTER");
		childBTN = childGO.GetComponent<UIButton>();
		childBTN.scriptWithMethodToInvoke = this;
		childBTN.methodToInvoke = "OnGameCenter";
		gameCenterGO 			= childGO;
		// When the game network is disabled the button is deactivated, but it is still linked into
		// the navigation graph below.
		if(!DorbeBex.PluginDatabase.Instance.GameNetworkEnabled)
		{
			gameCenterGO.SetActive(false);
		}
		
		childGO = Utils.FindChildByName(buttonsGO,"TOGGLE_ONLINE");
		onlineBTN = childGO.GetComponent<UIStateToggleBtn>();

		onlineBTN.scriptWithMethodToInvoke = this;
		onlineBTN.methodToInvoke = "OnOnline";
		GameObject onlinbtGO 		= childGO;
		
		childGO = Utils.FindChildByName(buttonsGO,"TOGGLE_LOCAL");
		localBTN = childGO.GetComponent<UIStateToggleBtn>();
		localBTN.scriptWithMethodToInvoke = this;
		localBTN.methodToInvoke = "OnLocal";
		GameObject localbtGO            = childGO;
		
		childGO = Utils.FindChildByName(buttonsGO,"BTN_BUY_PTS");
		buyPtsBTN = childGO.GetComponent<UIButton>();
		buyPtsBTN.scriptWithMethodToInvoke = this;
		buyPtsBTN.methodToInvoke = "OnBuyPts";
		buyPtsBTN.touchScaleFactor = new Vector3(2f,2f,1f);
		var buyPtsGO                    = childGO;
		
		
		
		
		// Each call links a control to its neighbours in four direction slots, where null means no
		// neighbour that way, and names the method OnItemSelect sends when the control is chosen.
		AddNavButton(backGO, null, new GameObject[] {buyPtsGO}, new GameObject[] {leftArrowGO}, null, "OnBack", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(continueGO, new GameObject[] {buyPtsGO}, null, new GameObject[] {rightArrowGO}, null, "OnContinue", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(leftArrowGO, null, new GameObject[] {rightArrowGO}, null, new GameObject[] {backGO}, "OnPrevStage", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(rightArrowGO, new GameObject[] {leftArrowGO}, null, new GameObject[] {onlinbtGO}, new GameObject[] {buyPtsGO}, "OnNextStage", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(gameCenterGO, new GameObject[] {onlinbtGO, localbtGO}, null, null, new GameObject[] {rightArrowGO}, "OnGameCenter", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(onlinbtGO, new GameObject[] {localbtGO}, new GameObject[] {gameCenterGO}, null, new GameObject[] {rightArrowGO}, "OnOnline", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(localbtGO, null, new GameObject[] {onlinbtGO, gameCenterGO}, null, new GameObject[] {rightArrowGO}, "OnLocal", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(buyPtsGO, new GameObject[] {backGO}, new GameObject[] {continueGO}, new GameObject[] {rightArrowGO}, null, "OnBuyPts", NavigationAction.HighLightItem, NavigationAction.HighLightItem);
	}

	private void ConfigLBInfo() {
		
		GameObject childGO = null;
		
		childGO = Utils.FindChildByName(lbinfoGO, "TEXT_LEVEL_TITLE");
		lbTitleText = childGO.GetComponent<SpriteText>();
		lbTitleText.Text = string.Empty;
		// Stored as a world position, because SyncLB moves the title through transform.position.
		titlePos = childGO.transform.position;

		childGO = Utils.FindChildByName(lbinfoGO, "TEXT_RANK");
		rankText = childGO.GetComponent<SpriteText>();
		rankText.Text = "0";
		
		childGO = Utils.FindChildByName(lbinfoGO, "TYPE_TITLE_TEXT");
		lbTypeText = childGO.GetComponent<SpriteText>();

		childGO = Utils.FindChildByName(lbinfoGO, "RANK_TITLE_TEXT");
		worldRankText = childGO.GetComponent<SpriteText>();
		// Stays hidden until SyncLB switches to online mode.
		worldRankText.Hide(true);



		lbinfoGOdefaultPos = lbinfoGO.transform.localPosition;

	}

	private void ConfigScores() {
		listGO = Utils.FindChildByName(scoresGO, "TOP_LIST");
		// Every score row starts hidden; rows appear only when PopulateLB fills them.
		listGO.BroadcastMessage("Hide", true, SendMessageOptions.DontRequireReceiver);

		scoresGOdefaultPos = scoresGO.transform.localPosition;
	}

	/// <summary>
	/// Fills at most 15 rows, found under TOP_LIST by the names "1" to "15". Rows past the list
	/// length stay hidden, so the caller must hide all rows first, as SyncWithIndex does. For
	/// example, 4 records show rows 1 to 4 and leave 5 to 15 hidden. The place column is the
	/// record's position in the list, not a value read from the record.
	/// </summary>
	private void PopulateLB(ArrayList list) {
		GameObject rowGO = null;
		GameObject placeGO = null;
		GameObject nameGO = null;
		GameObject scoreGO = null;
		GameObject dateGO = null;
		
		
		int length = list.Count;
		length = length > 15 ? 15 : length;
		print ("Length 0-> "+length);
		
		for (int i = 0; i < length; i++) {
			RecordTemplate template = (RecordTemplate)list[i];
			
			rowGO = Utils.FindChildByName(listGO, (i+1).ToString());
			rowGO.BroadcastMessage("Hide", false, SendMessageOptions.DontRequireReceiver);
			
			placeGO = Utils.FindChildByName(rowGO, "1_PLACE");
			nameGO = Utils.FindChildByName(rowGO, "2_NAME");
			scoreGO = Utils.FindChildByName(rowGO, "3_HIGH_SCORE");
			dateGO = Utils.FindChildByName(rowGO, "4_DATE");
			
			SpriteText cellText = null;	//text in prefab
			
			cellText = (SpriteText)placeGO.GetComponent("SpriteText");
			cellText.Text = (i+1).ToString();
			
			cellText = (SpriteText)nameGO.GetComponent("SpriteText");
			cellText.Text = template.name.ToString();
			
			cellText = (SpriteText)scoreGO.GetComponent("SpriteText");
			cellText.Text = template.score.ToString("N0");
			
			cellText = (SpriteText)dateGO.GetComponent("SpriteText");
			cellText.Text = template.date;
		}

		// This also runs in local mode, where SyncLB keeps rankText hidden.
		rankText.Text = userRank.ToString();
	}

	/// <summary>
	/// Returns to the scene that opened the leaderboard (main menu by default); if that was the
	/// congratulations scene, it goes to the scene before it instead.
	/// </summary>
	private void OnBack() {
		DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false,0f);
		PlaySoundById(UISound.BACK_SOUND);
		string sceneName = PlayerPrefsExt.GetString(CONST.KEY_LEADERBOARD_LOADER,CONST.MAIN_MENU);
		if(sceneName == CONST.CONGRATS){
			sceneName = CongratsHandler.PREV_SCENE;
		}
		
		StartCoroutine (LoadLevelByName (sceneName));
	}
	
	/// <summary>
	/// Clears the current score record, then goes to the scene before the congratulations screen if
	/// the leaderboard came from it, and to level selection in every other case.
	/// </summary>
	private void OnContinue() {
        SkatingScore.ResetRecord();
		DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false,0f);
		PlaySoundById(UISound.CONTINUE_SOUND);
		string sceneName = PlayerPrefsExt.GetString(CONST.KEY_PREV_SCENE,CONST.MAIN_MENU);
		if(sceneName == CONST.CONGRATS){
			sceneName = CongratsHandler.PREV_SCENE;
			StartCoroutine(LoadLevelByName(sceneName));
		} else {
			StartCoroutine(LoadLevelByName(CONST.LEVEL_SELECTION));
		}
	}
	
	private void OnPrevStage() {
		PlaySoundById(UISound.CLICK_SOUND);

		if (CONST.APP_TYPE == AppType.lite) {
			// Adding the length before taking the modulo keeps the result non-negative, because C#
			// % keeps the sign of the left operand. For example, position 0 becomes 5, which is
			// stage 8; in full builds stage 0 becomes 9.
			progressIndex = (progressIndex - 1 + m_liteProgress.Length) % m_liteProgress.Length;
			currentIndex = m_liteProgress[progressIndex];
		} else {
			currentIndex = (currentIndex - 1 + MAX_STAGE) % MAX_STAGE;
		}


		if (currentState == LBState.Online) {
			ShowOnlineLB();

		} else {
			ShowLocalLB();
		}
	}
	
	private void OnNextStage() {
		PlaySoundById(UISound.CLICK_SOUND);

		if (CONST.APP_TYPE == AppType.lite) {
			// Wraps forward: lite position 5 becomes 0, which is career (9); in full builds stage
			// 9 becomes 0.
			progressIndex = (progressIndex + 1) % m_liteProgress.Length;
			currentIndex = m_liteProgress[progressIndex];
		} else {
			currentIndex = (currentIndex + 1) % MAX_STAGE;

		}
		
		
		if (currentState == LBState.Online) {
			ShowOnlineLB();

		} else {
			ShowLocalLB();
		}
	}
	
	private void OnBuyPts() {
		PlaySoundById(UISound.CLICK_SOUND);
		StartCoroutine (LoadLevelByName (CONST.SKATE_SHOP));
	}
	
	/// <summary>
	/// Reads only the first touch and acts when it ends inside the swipe area with no popup open.
	/// deltaPosition is the movement since the previous frame, so the horizontal move on the last
	/// frame must exceed LONG_SWIPE_DX. A rightward move shows the previous stage and a leftward
	/// move shows the next.
	/// </summary>
	public override void Update()
	{
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];

			if (touch.phase == TouchPhase.Ended) {
				if (swipeArea.Contains(touch.position)) {
					if (Mathf.Abs(touch.deltaPosition.x) > CONST.LONG_SWIPE_DX && !PopUpController.GetInstance().IsPopupActive()) {
						if (touch.deltaPosition.x > 0) {
							SendMessage("OnPrevStage");
						} else {
							SendMessage("OnNextStage");
						}
					}
				}
			}

		}
	}

	/// <summary>
	/// Indexes 0..7 map through the track unlock order to a track title, 8 is best combo, and every
	/// higher index is career.
	/// </summary>
	private string GetTitle() {
		if (currentIndex < 8) {
			eTrackType t = PLAYER_CONST.GetTrackUnlockOrder(currentIndex);
			return PLAYER_CONST.GetTrackTitle(t);
		} else if (currentIndex == 8) {
			return Language.Get(EN_LANG.BEST_COMBO_TEXT);
		} else {
			return  Language.Get(EN_LANG.TOTAL_CAREER_TEXT);
		}
	}
	
	private void OnOnline() {
		PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
		if (currentState != LBState.Online) {
			SyncLB(LBState.Online);
		} else {
			// Tapping the toggle that is already active forces it back to ON instead of reloading.
			onlineBTN.SetToggleState("ON");
		}
		
	}
	
	private void OnLocal() {
		PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
		if (currentState != LBState.Local) {
			SyncLB(LBState.Local);
		} else {
			localBTN.SetToggleState("ON");
		}
	}
	
	/// <summary>
	/// Online mode shows the rank labels and restores the title position; local mode hides them and
	/// shifts the title left. Data is reloaded only when the mode actually changes; otherwise the
	/// toggle is flipped. currentState is assigned last, so the comparisons inside still see the
	/// old mode.
	/// </summary>
	private void SyncLB(LBState state) {
		if (state == LBState.Online) {
			rankText.Hide(false);
			worldRankText.Hide(false);
			lbTypeText.Text = Language.Get("leaderboards_type_online");
			localBTN.SetToggleState("OFF");

			lbTitleText.transform.position = titlePos;

			if (currentState != state) {
				ShowOnlineLB();
			} else {
				onlineBTN.ToggleState();
			}

		} else {
			rankText.Hide(true);
			worldRankText.Hide(true);
			lbTypeText.Text = Language.Get("leaderboards_type_local");
			onlineBTN.SetToggleState("OFF");

			lbTitleText.transform.position = new Vector3(titlePos.x - 0.38f, titlePos.y, titlePos.z);
			if (currentState != state) {
				ShowLocalLB();
			} else {
				localBTN.ToggleState();
			}
		}
		
		currentState = state;
	}
	
	private void ShowOnlineLB() {
		SyncWithIndex();
		PullServerData();
	}
	
	private void ShowLocalLB() {
		SyncWithIndex();

		// The source is chosen by the same index ranges as GetTitle.
		ArrayList list = new ArrayList();
		if (currentIndex < 8) {
			list = SkatingScore.GetLocalScore(currentIndex);
		} else if (currentIndex == 8) {
			list = SkatingScore.GetLocalCombo();
		} else {
			list = SkatingScore.GetLocalCareer();
		}
		
		PopulateLB(list);
	}
	
	/// <summary>
	/// Hiding every row here keeps rows from the previous stage from staying visible when the new
	/// list is shorter or does not arrive.
	/// </summary>
	private void SyncWithIndex() {
		lbTitleText.Text = GetTitle();
		listGO.BroadcastMessage("Hide", true, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Resets the rank to "0" and builds the request for the current stage. Track requests use a
	/// 1-based track number, so index 0 is sent as 1. Without network reachability it shows a
	/// warning popup and returns before sending, which leaves the rows hidden.
	/// </summary>
	private void PullServerData(){	
		rankText.Text = "0";
		string formattedData = string.Empty;
		if (currentIndex < 8) {
			formattedData = SCORE.FormattedGetDataForTrack(currentProfile.Name, currentIndex+1);
		} else if (currentIndex == 8) {

			formattedData = SCORE.FormattedGetDataForCombo(currentProfile.Name);
		} else {	
			formattedData = SCORE.FormattedGetDataForCareer(currentProfile.Name);
		}
		
		if(Application.internetReachability == NetworkReachability.NotReachable){
			PopUpController.GetInstance().ShowSmallInfoPopup(Language.Get("popup_inapp_error_text"), Language.Get("popup_warning_title"));
			return;
		}

        m_lastJob = ServerManager.INSTANCE.UpdateLeaderBoard(formattedData,
                                                                new ServerCallback(this.Callback),
                                                                KEYS.SCORE_URL_LIVE,
                                                                "YOUR_PUBLIC_KEY",
                                                                "YOUR_PRIVATE_KEY");
		
        // The stored id is what Callback compares against to ignore replies to earlier requests.
        m_lastJobId = m_lastJob.JobId;
		
	}

	private void UnlockUI() {
		UIManager.instance.UnlockInput(false);
		DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false,0f);
	}
	
	/// <summary>
	/// Unlocks input before anything else, whatever the outcome. Empty or missing text sets
	/// hadError. A reply to an older job is logged and ignored. Otherwise the JSON "rank" string
	/// and each "payload" entry's name, score (parsed as long) and date become records. Any
	/// exception, such as a missing key or a non-numeric score, is only logged; userRank may
	/// already have changed by then, and the rows stay hidden.
	/// </summary>
	private void Callback(sServerResponse serverResp) {
		UnlockUI();
		Debug.Log(serverResp.m_responseTime);
		
		WWW wwwData = serverResp.m_requestedWWW;
		if (wwwData != null && !string.IsNullOrEmpty(wwwData.text)) {
				
				hadError = false;
				
				string jsonString = wwwData.text;
                if (m_lastJobId == serverResp.m_jobId)
                {
					Hashtable	hash		= MiniJsonExtensions.hashtableFromJson(jsonString);

                    try
                    {
						if(hash != null)
                        {
							userRank = (string)hash["rank"];
							IList payloadList = (IList)hash["payload"];
						
							RecordTemplate recordTemplate;
							ArrayList arrayList = new ArrayList();
							foreach(IDictionary payload in payloadList){
								recordTemplate = new RecordTemplate();

								//name
								recordTemplate.name = payload["name"] as string;

								//score
								recordTemplate.score = long.Parse(payload["score"] as string);
								
								//date
								recordTemplate.date = payload["date"].ToString();

								arrayList.Add(recordTemplate);
							}

                            PopulateLB(arrayList);
							Debug.Log("userRank->" + userRank);
                        }
                        else
                        {
                            Debug.Log("Bad data and Hashtable is null!");
                        }
                    }
                    catch (System.Exception e)
                    {
                        Debug.Log(e.Message);
                    }

                }
                else
                {
                    Debug.LogWarning("Job id is different! ignoring the response. LastJod Id: " + m_lastJobId + " Repsonsed Job Id: " + serverResp.m_jobId);
                }
		}
		else {
			hadError = true;
			Debug.Log("ERROR:\n------------------\n"+(wwwData != null ? wwwData.error : "no response"));
		}
	}

	/// <summary>
	/// Unlocks input, hides the activity view and cancels the request through NetController.
	/// </summary>
	private void CancelRequest(){
		UIManager.instance.UnlockInput(false);
		DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false,0f);
		NetController.GetInstance().CancelRequest();
		
	}

	/// <summary>
	/// Set when the game network button is pressed before login; playerAuthenticated then opens the
	/// leaderboard once and clears it.
	/// </summary>
	private bool showNativeDialogAfterLogin = false;
	private bool wasBtnCliecked = false;

	/// <summary>
	/// Opens the native leaderboard for the current stage's id when signed in. Otherwise iPhone
	/// builds only show an alert, while other platforms start a login that playerAuthenticated
	/// completes.
	/// </summary>
	private void OnGameCenter(){
		if(DorbeBex.DorbeBexs.GetInstance().GameNetwork.IsAuthenticated()){
			DorbeBex.DorbeBexs.GetInstance().GameNetwork.ShowLeaderboard(PluginController.INSTANCE.GetGCID(currentIndex));
		} else {
			showNativeDialogAfterLogin = true;
			if(Application.platform == RuntimePlatform.IPhonePlayer){
				DorbeBex.DorbeBexs.GetInstance().Alert.showAlertWithTitleMessageAndButton(Language.Get("text_enable_gc"), Language.Get("text_enable_gc_body"), Language.Get("popup_btn_ok"));
				return;
			} 

			DorbeBex.DorbeBexs.GetInstance().GameNetwork.Login();
		}
	}
		
	protected override void OnEnableImpl() {
		RRInput.Instance.BindNavigateEvent(new RRControllerBase.RRControllerNavEvent(OnChangeNavigation));
		RRInput.Instance.BindOkEvent(new RRControllerBase.RRControllerEvent(OnItemSelect));
		RRInput.Instance.BindUpdateEvent(new RRControllerBase.RRControllerBaiscEvent(OnXperiaUpdate));
		RRInput.Instance.BindCancelEvent(new RRControllerBase.RRControllerEvent(OnControllerBack));
		RRInput.Instance.BindDeviceBackEvent(new RRControllerBase.RRControllerEvent(OnControllerBack));

		DorbeBex.RRGameNetwork.OnLoggedInEvent += playerAuthenticated;
	}
	/// <summary>
	/// Unbinding with freshly created delegates works because delegate equality compares the target
	/// and the method.
	/// </summary>
	protected override void OnDisableImpl() {
		RRInput.Instance.UnbindNavigateEvent(new RRControllerBase.RRControllerNavEvent(OnChangeNavigation));
		RRInput.Instance.UnbindOkEvent(new RRControllerBase.RRControllerEvent(OnItemSelect));
		RRInput.Instance.UnbindUpdateEvent(new RRControllerBase.RRControllerBaiscEvent(OnXperiaUpdate));
		RRInput.Instance.UnbindCancelEvent(new RRControllerBase.RRControllerEvent(OnControllerBack));
		RRInput.Instance.UnbindDeviceBackEvent(new RRControllerBase.RRControllerEvent(OnControllerBack));
		DorbeBex.RRGameNetwork.OnLoggedInEvent -= playerAuthenticated;
		
		DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false,0f);



        // Detaches this handler from the pending job and forgets it, since Callback would
        // otherwise still be attached to that job after the screen is disabled.
        if (m_lastJob != null)
        {
            m_lastJob.RemoveCallBack();
            m_lastJob = null;
        }

	}

	private void playerAuthenticated(){
		if(DorbeBex.DorbeBexs.GetInstance().GameNetwork.IsAuthenticated() && showNativeDialogAfterLogin){
			showNativeDialogAfterLogin = false;
			DorbeBex.DorbeBexs.GetInstance().GameNetwork.ShowLeaderboard(PluginController.INSTANCE.GetGCID(currentIndex));
		}
	}

	private void ResetNativepopup(){
	}

	/// <summary>
	/// Acts only if wasBtnCliecked is set: it clears the flag and cancels any pending
	/// ResetNativepopup invoke.
	/// </summary>
	private void playerFailedToAuthenticate(string error){
		if(wasBtnCliecked){
			wasBtnCliecked = false;
			CancelInvoke("ResetNativepopup");
		}
	}

	/// <summary>
	/// Ignores events already marked dirty, so a back press handled elsewhere does not also leave
	/// this screen.
	/// </summary>
	private void OnControllerBack(ref eInputEvent evt) {
		if(!evt.isDirty) {
			OnBack();
		}
	}

	/// <summary>
	/// The base close runs only when the focused control is not a toggle button.
	/// </summary>
	protected override void OnGamePadClose() {
		if(CanUseCaurrentNav) {
			UIStateToggleBtn toggleBtn = currentNav.owner.GetComponent<UIStateToggleBtn>();
			
			if (toggleBtn == null) {
				base.OnGamePadClose();
			}
		}
	}

	/// <summary>
	/// Invokes the method name registered through AddNavButton for the focused control.
	/// </summary>
	private void OnItemSelect(ref eInputEvent evt) {
		if(CanUseCaurrentNav && CanBeActiveNav()) {
			SendMessage(currentNav.CallBack);
		}
	}

	/// <summary>
	/// Pressing Down on a stage arrow jumps to the toggle of the current mode. Other moves follow
	/// the navigation graph. Toggles are never highlighted through SetUIControlState, and moving
	/// from one toggle onto another selects it, so moving between online and local switches the
	/// mode at once.
	/// </summary>
	private void OnChangeNavigation(RRInput.eInputNavigation direction, ref eInputEvent evt) {
		if(CanUseCaurrentNav && CanBeActiveNav() && navButtonList.Count > 0) {

			if ((currentNav.CallBack == "OnPrevStage" || currentNav.CallBack == "OnNextStage") && direction == RRInput.eInputNavigation.Down) {
				SetUIControlState(currentNav.owner,false);
				if (currentState == LBState.Local) {
					SetNavBy(localBTN.gameObject);
				} else {
					SetNavBy(onlineBTN.gameObject);
				}
				return;
			}

			UIButtonNavigation nav = GetNavigationObject(currentNav.owner, direction);

			if(nav != null) {
				UIStateToggleBtn current = currentNav.owner.GetComponent<UIStateToggleBtn>();
				
				if (!current) {
					SetUIControlState(currentNav.owner,false);
				}

				currentNav = nav;
				
				UIStateToggleBtn next = currentNav.owner.GetComponent<UIStateToggleBtn>();
				
				if (next) {
					if (current) {
						OnItemSelect(ref evt);
					}
				} else {
					SetUIControlState(currentNav.owner,true);
				}
			} else {
				print("OnChangeNavigation -> " + direction + " no Nav!");
			}
		}
	}

}
