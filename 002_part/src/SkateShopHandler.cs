/*
 * Runs a skate shop screen with two tabs: EXP bundles (eight buttons) and item unlocks (six
 * buttons). Start finds the prefab's sections, binds every button to a handler by method name,
 * builds the controller navigation grid and applies the starting tab. Each buy handler checks
 * purchase flags in PlayerPrefsExt, stores its product in lastSelectedBundel and either asks for
 * confirmation or buys at once. PurchaseItem then locks input behind an activity overlay until a
 * purchase event or a timeout runs CleanUpShop. A free-EXP path asks the mediation controller for
 * a rewarded video or an offer wall, and the reward is added straight to the current profile.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkateShopHandler : UIController {

	/// <summary>
	/// Selects which grid is visible: EXP shows expGO and ITEMS shows itemGO, and SyncShopState
	/// switches between them.
	/// </summary>
	public enum eShopState
	{
		ITEMS,
		EXP
	}
	
	/// <summary>
	/// Start applies this value through SyncShopState, so the screen opens on the EXP tab unless
	/// the field is set to another value before Start runs.
	/// </summary>
	public SkateShopHandler.eShopState currentShopState = SkateShopHandler.eShopState.EXP;
	private int MAX_PACK_ITEM = 2;

	/// <summary>
	/// Section roots found under prefabGO in Start. The later child lookups in ConfigProfile,
	/// ConfigButtons and ConfigBuyExp search under these, so Start must assign them first.
	/// </summary>
	private GameObject profileGO;
	private GameObject buttonsGO;
	private GameObject panelBuyExpGO;
	private GameObject itemGO;
	private GameObject expGO;
	/// <summary>
	/// Set only when the user taps the video option. HandleVideoAdReady shows an ad only while it
	/// is true and clears it, so a video-ready event that the user did not ask for shows nothing.
	/// </summary>
	private bool m_didPressVideoButton;
	/// <summary>
	/// Free-EXP button. ConfigButtons hides it when the mediation controller is missing or has no
	/// reward support, and ConfigBuyExp reads its active state to choose which info text to show.
	/// </summary>
	private GameObject offerBtn;
	
	/// <summary>
	/// Fetched once in Start. ConfigProfile reads Name and ExpPoint from it, and HandleUserReward
	/// adds EXP to it directly.
	/// </summary>
	private PlayerProfile currentProfile;
	private SpriteText expSubTextExt;
	private SpriteText expText;
	/// <summary>
	/// Tab toggles. SyncStateTabs, SetUIControlState and OnChangeNavigation compare against these
	/// objects, so ConfigButtons must assign them before any of those run.
	/// </summary>
	private UIStateToggleBtn expTabBtn;
	private UIStateToggleBtn itemTabBtn;
	
	/// <summary>
	/// Roots of the eight EXP bundle buttons. SyncShopButtons tints them all gray once the
	/// unlimited-EXP flag is set.
	/// </summary>
	private GameObject exp1;
	private GameObject exp2;
	private GameObject exp3;
	private GameObject exp4;
	private GameObject exp5;
	private GameObject exp6;
	private GameObject exp7;
	private GameObject exp8;
	/// <summary>
	/// Roots of the six item buttons, grayed one by one by SyncShopButtons according to the
	/// purchase flags.
	/// </summary>
	private GameObject item1;
	private GameObject item2;
	private GameObject item3;
	private GameObject item4;
	private GameObject item5;
	private GameObject item6;
	
	/// <summary>
	/// Assigned in ConfigBuyExp. SyncShopState writes to all three, so ConfigBuyExp has to run
	/// before it.
	/// </summary>
	private SpriteText titleText;
	private SpriteText infoText;
	private SpriteText infoTextSmall;


	string[] bundleNames = new string[]
	{
		"Poseur EXP Bundle",
		"Amateur EXP Bundle",
		"Novice EXP Bundle",
		"Semi-Pro EXP Bundle",
		"Pro EXP Bundle",
		"Master EXP Bundle",
		"Legend EXP Bundle",
		"Hall of Fame EXP Bundle"
	};
	
	// for now, store only 1 bundle selected for purchase :: too risky to have 2 or more bundles be selected for purchase
	private IAPKeys.ProductKeys lastSelectedBundel;
	
	bool isConsumable = true;

	/// <summary>
	/// Maps a product key to the Language key of its display name for the confirm popup. Every key
	/// a buy handler selects must be present here, or the dictionary indexer throws
	/// KeyNotFoundException before the popup opens.
	/// </summary>
	Dictionary<IAPKeys.ProductKeys, string> m_IAPPopupIDs = new Dictionary<IAPKeys.ProductKeys, string>();

	/// <summary>
	/// Navigation entry that was highlighted when a popup opened, restored by OnPopupDone.
	/// </summary>
	private UIButtonNavigation m_lastNav;
	
	/// <summary>
	/// Fills the popup-name table before any button can be pressed. It also sets the UI game state
	/// and the prefab name, and only then calls base.Awake.
	/// </summary>
	public override void Awake()
	{
		m_IAPPopupIDs[IAPKeys.ProductKeys.POSEUR_BUNDLE] = "in_app_popop_poseur_bundle";
		m_IAPPopupIDs[IAPKeys.ProductKeys.AMATEUR_BUNDLE] = "in_app_popop_amateur_bundle";
		m_IAPPopupIDs[IAPKeys.ProductKeys.NOVICE_BUNDLE] = "in_app_popop_novice_bundle";
		m_IAPPopupIDs[IAPKeys.ProductKeys.SEMI_PRO_BUNDLE] = "in_app_popop_semipro_bundle";
		m_IAPPopupIDs[IAPKeys.ProductKeys.PRO_BUNDLE] = "in_app_popop_pro_bundle";
		m_IAPPopupIDs[IAPKeys.ProductKeys.MASTER_BUNDLE] = "in_app_popop_master_bundle";
		m_IAPPopupIDs[IAPKeys.ProductKeys.LEGEND_BUNDLE] = "in_app_popop_legend_bundle";
		m_IAPPopupIDs[IAPKeys.ProductKeys.HALL_OF_FAME_BUNDLE] = "in_app_popop_halloffame_bundle";
		m_IAPPopupIDs[IAPKeys.ProductKeys.UNIT_UPGRADE_BUNDLE] = "in_app_popop_upgrade_items_7";
		m_IAPPopupIDs[IAPKeys.ProductKeys.DOUBLE_EXP_UNLOCK] = "in_app_popop_doubleexp_items_1";
		m_IAPPopupIDs[IAPKeys.ProductKeys.QUAD_EXP_UNLOCK] = "in_app_popop_quadexp_items_2";
		m_IAPPopupIDs[IAPKeys.ProductKeys.UNLIMITED_EXP_UNLOCK] = "in_app_popop_unlimitedexp_items_3";
		m_IAPPopupIDs[IAPKeys.ProductKeys.UNLOCK_SKATERS] = "in_app_popop_unlockriders_items_6";
		m_IAPPopupIDs[IAPKeys.ProductKeys.UNLOCK_LOCATIONS] = "in_app_popop_unlocklocation_items_4";
		m_IAPPopupIDs[IAPKeys.ProductKeys.UNLOCK_BOARDS] = "in_app_popop_unlockboards_items_5";
		CONST.GAME_STATE = GameState.UI;
		prefabName = "SKATE_SHOP_";
		base.Awake();
	}

	// Use this for initialization
	public override void Start () {
		base.Start();
		currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile(); 
		
		profileGO = Utils.FindChildByName(prefabGO, "PROFILE_INFO");
		buttonsGO = Utils.FindChildByName(prefabGO, "BUTTONS");
		panelBuyExpGO = Utils.FindChildByName(prefabGO, "PANEL_BUY_EXP");
		itemGO = Utils.FindChildByName(prefabGO, "ITEMS");
		expGO = Utils.FindChildByName(prefabGO, "EXP");

		// Find the sections first and only then configure them, since every Config method searches
		// under these roots.
		ConfigProfile();
		ConfigButtons(); 
		ConfigBuyExp();
		
		// SyncShopState already ends with SyncStateTabs, so the SyncStateTabs call two lines below
		// applies the same tab states a second time.
		SyncShopState(currentShopState);
		SyncShopButtons();
		SyncStateTabs(currentShopState);
		// With a controller connected, a first navigation target is picked 0.3 seconds later
		// through Invoke, which looks the method up by name.
		if(RRInput.AnyActiveController())
		{
			Invoke("FindNextNav",0.3f);
		}

		if(DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented())
		{
			DorbeBex.DorbeBexs.GetInstance().MediationController.ShowBannerAd();
		}

		// Where the mediation banner is used and the device is not a TV, the black top bar and
		// title text are hidden.
		if(DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented() && !isTV)
		{
			var topGO = Utils.FindChildByName(prefabGO,"BLACK_TOP");
			topGO.SetActive(false);
			topGO = Utils.FindChildByName(prefabGO,"TITLE_TEXT");
			topGO.SetActive(false);

		}
	}
	
	#region Event Handlers
	// This event is fired when this view finishes executing the Start() method
	protected override void OnEnableImpl()
	{
		RRInput.Instance.BindNavigateEvent(OnChangeNavigation);
		RRInput.Instance.BindOkEvent(OnItemSelect);
		RRInput.Instance.BindCancelEvent(OnControllerBack);
		RRInput.Instance.BindDeviceBackEvent (OnControllerBack);

		PopUpController.onPopupOpen += OnPopupOpen;
		PopUpController.onPopupDone += OnPopupDone;
		
		PluginController.purchaseItemDoneEvent += OnPurchaseDone; 
		PluginController.purchaseItemCancelEvent += OnPurchaseCancel;
		PluginController.purchaseItemFailedEvent += OnPurchaseFailed;
		
        if(RRMediation.RRMediationController.INSTANCE != null)
		{
			RRMediation.RRMediationController.INSTANCE.rewardReceivedEvent += HandleUserReward;
			RRMediation.RRMediationController.INSTANCE.pendingRewardReceivedEvent += CheckPendingReward;
			RRMediation.RRMediationController.INSTANCE.videoAdReadyEevent += HandleVideoAdReady;
			RRMediation.RRMediationController.INSTANCE.videoAdRequestFailedEevent += HandleVideoAdFailed;
			RRMediation.RRMediationController.INSTANCE.offerRequestFailedEevent += HandleOfferWallFailed;
			RRMediation.RRMediationController.INSTANCE.offerRequestFinishedEevent += HandleOfferWallFinished;
			RRMediation.RRMediationController.INSTANCE.videoAdRequestCancelledEvent += MediationController_videoAdRequestCancelledEvent;
			RRMediation.RRMediationController.INSTANCE.getBannerTypeForScene += INSTANCE_getBannerTypeForScene;
		}
	}
	
	// This event is fired when this being hide behind other screen in the stack
	protected override void OnDisableImpl()
	{
		RRInput.Instance.UnbindNavigateEvent(OnChangeNavigation);
		RRInput.Instance.UnbindOkEvent(OnItemSelect);
		RRInput.Instance.UnbindCancelEvent(OnControllerBack);
		RRInput.Instance.UnbindDeviceBackEvent (OnControllerBack);
		PluginController.purchaseItemDoneEvent -= OnPurchaseDone; 
		PluginController.purchaseItemCancelEvent -= OnPurchaseCancel;
		PluginController.purchaseItemFailedEvent -= OnPurchaseFailed;
		PopUpController.onPopupOpen -= OnPopupOpen;
		PopUpController.onPopupDone -= OnPopupDone; 
		DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false, 0.0f);

		if(RRMediation.RRMediationController.INSTANCE != null)
		{
			RRMediation.RRMediationController.INSTANCE.rewardReceivedEvent -= HandleUserReward;
			RRMediation.RRMediationController.INSTANCE.pendingRewardReceivedEvent -= CheckPendingReward;
			RRMediation.RRMediationController.INSTANCE.videoAdReadyEevent -= HandleVideoAdReady;
			RRMediation.RRMediationController.INSTANCE.videoAdRequestFailedEevent -= HandleVideoAdFailed;
			RRMediation.RRMediationController.INSTANCE.offerRequestFailedEevent -= HandleOfferWallFailed;
			RRMediation.RRMediationController.INSTANCE.offerRequestFinishedEevent -= HandleOfferWallFinished;
			RRMediation.RRMediationController.INSTANCE.videoAdRequestCancelledEvent -= MediationController_videoAdRequestCancelledEvent;
			RRMediation.RRMediationController.INSTANCE.getBannerTypeForScene -= INSTANCE_getBannerTypeForScene;
		}
	}
	#endregion
	
	/// <summary>
	/// Shows one grid and hides the other, then loads the title and info texts for that tab. Both
	/// info fields get the same string because ConfigBuyExp keeps only one of them visible. The
	/// state is stored before the tab toggles are synced, which read it.
	/// </summary>
	public void SyncShopState(SkateShopHandler.eShopState aShopState)
	{
		if(aShopState == SkateShopHandler.eShopState.EXP)
		{
			expGO.SetActive(true);
			itemGO.SetActive(false);
			titleText.Text = Language.Get("skate_shop_title_buy_exp_sub");
			infoText.Text = Language.Get("skate_shop_purchase_exp_point");
			infoTextSmall.Text = Language.Get("skate_shop_purchase_exp_point");
		}
		else
		{
			expGO.SetActive(false);
			itemGO.SetActive(true);
			titleText.Text = Language.Get("skate_shop_title_buy_items_sub");
			infoText.Text = Language.Get("skate_shop_purchase_items");
			infoTextSmall.Text = Language.Get("skate_shop_purchase_items");
		}
		currentShopState = aShopState;
		SyncStateTabs(currentShopState);
	}

	/// <summary>
	/// Banner size callback for the mediation controller. The exact resolution strings are checked
	/// first, then TV, then large devices, and anything else gets BannerShort. For example, "1136"
	/// returns LatgeBanner even on a TV, while a TV with any other resolution returns BannerShort.
	/// </summary>
	private RRMediation.eSceneAdSize INSTANCE_getBannerTypeForScene()
	{
		if(CONST.GetResolutionText() == "960")
		{
			return RRMediation.eSceneAdSize.BannerShort;
		}
		else if(CONST.GetResolutionText() == "1024")
		{
			return RRMediation.eSceneAdSize.Banner;
		}
		else if(CONST.GetResolutionText() == "1136")
		{
			return RRMediation.eSceneAdSize.LatgeBanner;
		}
		else if(isTV)
		{
			return RRMediation.eSceneAdSize.BannerShort;
		}
		else if (RREtcetera.isLargeDevice())
		{
			return RRMediation.eSceneAdSize.LatgeBanner;
		}
		return RRMediation.eSceneAdSize.BannerShort;
	}
	
	/// <summary>
	/// Fills the name and EXP labels from currentProfile. The "N0" format adds group separators and
	/// drops decimals, so 12345 shows as "12,345" in an English culture. It is called again after a
	/// purchase or reward so the EXP label picks up the new ExpPoint.
	/// </summary>
	private void ConfigProfile()
	{
		GameObject aObj = null;
		SpriteText st = null;
		
		aObj = Utils.FindChildByName(profileGO, "NAME");
		st = aObj.GetComponent<SpriteText>();
		st.Text = string.Format(Language.Get("profile_name_text"), currentProfile.Name);
		
		aObj = Utils.FindChildByName(profileGO, "PTS");
		expText = aObj.GetComponent<SpriteText>();
		expText.Text = string.Format(Language.Get("profile_exp_text"), currentProfile.ExpPoint.ToString("N0"));
		
		aObj = Utils.FindChildByName(profileGO, "EXP");
		expSubTextExt = aObj.GetComponent<SpriteText>();
		// SendMessage calls any method named Hide on that object's components, with true as its
		// argument, to keep the EXP sub-label hidden.
		expSubTextExt.SendMessage("Hide", true);
	}
	
	// This button config for pack of exp and pack of items
	private void ConfigButtons()
	{
		GameObject go = null;
		UIButton btn = null;
		UIStateToggleBtn toggleBtn = null;
		
		go = Utils.FindChildByName(buttonsGO, "BTN_BACK");
		btn = go.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBack";
		// Enlarges the Back button's touch response by a factor of 2 on x and y.
		btn.touchScaleFactor = new Vector3(2f, 2f, 1f);

		var backGO = go;
//		EXP ID
		exp1 = Utils.FindChildByName(buttonsGO, "BTN_PACK_EXP_1");
		btn = exp1.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuy1";
		var packExp1 = exp1;
		
		exp2 = Utils.FindChildByName(buttonsGO, "BTN_PACK_EXP_2");
		btn = exp2.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuy2";
		var packExp2 = exp2;
		
		exp3 = Utils.FindChildByName(buttonsGO, "BTN_PACK_EXP_3");
		btn = exp3.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuy3";
		var packExp3 = exp3;
		exp4 = Utils.FindChildByName(buttonsGO, "BTN_PACK_EXP_4");
		btn = exp4.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuy4";
		var packExp4 = exp4;
		exp5 = Utils.FindChildByName(buttonsGO, "BTN_PACK_EXP_5");
		btn = exp5.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuy5";
		var packExp5 = exp5;
		exp6 = Utils.FindChildByName(buttonsGO, "BTN_PACK_EXP_6");
		btn = exp6.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuy6";
		var packExp6 = exp6;
		exp7 = Utils.FindChildByName(buttonsGO, "BTN_PACK_EXP_7");
		btn = exp7.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuy7";
		var packExp7 = exp7;
		exp8 = Utils.FindChildByName(buttonsGO, "BTN_PACK_EXP_8");
		btn = exp8.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuy8";
		var packExp8 = exp8;
//		EXP ID
//		ITEM ID
		item1 = Utils.FindChildByName(buttonsGO, "BTN_PACK_ITEM_1");
		btn = item1.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuyItem1";
		var packItem1 = item1;
		item2 = Utils.FindChildByName(buttonsGO, "BTN_PACK_ITEM_2");
		btn = item2.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuyItem2";
		var packItem2 = item2;
		item3 = Utils.FindChildByName(buttonsGO, "BTN_PACK_ITEM_3");
		btn = item3.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuyItem3";
		var packItem3 = item3;
		item4 = Utils.FindChildByName(buttonsGO, "BTN_PACK_ITEM_4");
		btn = item4.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuyItem4";
		var packItem4 = item4;
		item5 = Utils.FindChildByName(buttonsGO, "BTN_PACK_ITEM_5");
		btn = item5.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuyItem5";
		var packItem5 = item5;
		item6 = Utils.FindChildByName(buttonsGO, "BTN_PACK_ITEM_6");
		btn = item6.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnBuyItem6";
		var packItem6 = item6;
//		ITEM ID

		offerBtn = buttonsGO.transform.FindChild ("BTN_FREE_EXP").gameObject;
		btn = offerBtn.GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "OnMoreExp";
		var freeExpGO = offerBtn.gameObject;

		go = buttonsGO.transform.FindChild("BTN_EXP_TAB").gameObject;
		expTabBtn = go.GetComponent<UIStateToggleBtn>();
		expTabBtn.scriptWithMethodToInvoke = this;
		expTabBtn.methodToInvoke = "OnEXPTab";
		var expTabGO = go.gameObject;
		
		go = buttonsGO.transform.FindChild("BTN_ITEM_TAB").gameObject;
		itemTabBtn = go.GetComponent<UIStateToggleBtn>();
		itemTabBtn.scriptWithMethodToInvoke = this;
		itemTabBtn.methodToInvoke = "OnItemTab";
		var itemTabGO = go.gameObject;
		

		// Without a mediation controller, or when it has no reward support, the free-EXP button is
		// hidden. This decides which info text ConfigBuyExp keeps.
		if (RRMediation.RRMediationController.INSTANCE != null) {
			if(!RRMediation.RRMediationController.INSTANCE.HasRewardSupport()) {
				offerBtn.SetActive(false);
			}
		}else {
			offerBtn.SetActive(false);
		}
		
		// The arguments after the owner read as left, right, up, down, then the callback name that
		// OnItemSelect sends when the entry is selected. That name must match a method on this
		// class. Back leads up into the bottom row of either grid.
		AddNavButton(backGO, null, null, new GameObject[] {packExp5 , packItem4}, null,
		             "OnBack", 
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		// The EXP bundles form two rows of four, packExp1 to packExp4 and packExp5 to packExp8.
		// Going up from the top row reaches the free-points button or the EXP tab, and going down
		// from the bottom row reaches Back.
		AddNavButton(packExp1, null, new GameObject[] { packExp2 }, new GameObject[] { freeExpGO, expTabGO }, new GameObject[] { packExp5 },
		             "OnBuy1",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		// Some up lists name both the free-EXP button and a tab, because the free button may be
		// hidden. GetNavigationObject decides which of the candidates is taken.
		AddNavButton(packExp2, new GameObject[] { packExp1 }, new GameObject[] { packExp3 }, new GameObject[] { freeExpGO, expTabGO }, new GameObject[] { packExp6 },
		             "OnBuy2",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(packExp3, new GameObject[] { packExp2 }, new GameObject[] { packExp4 }, new GameObject[] { freeExpGO, expTabGO }, new GameObject[] { packExp7 },
		             "OnBuy3",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(packExp4, new GameObject[] { packExp3 }, null, new GameObject[] { freeExpGO, expTabGO }, new GameObject[] { packExp8 },
		             "OnBuy4",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		
		AddNavButton(packExp5, null, new GameObject[] { packExp6 }, new GameObject[] { packExp1 }, new GameObject[] { backGO },
		             "OnBuy5",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(packExp6, new GameObject[] { packExp5 }, new GameObject[] { packExp7 }, new GameObject[] { packExp2 }, new GameObject[] { backGO },
		             "OnBuy6",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(packExp7, new GameObject[] { packExp6 }, new GameObject[] { packExp8 }, new GameObject[] { packExp3 }, new GameObject[] { backGO },
		             "OnBuy7",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(packExp8, new GameObject[] { packExp7 }, null, new GameObject[] { packExp4 }, new GameObject[] { backGO },
		             "OnBuy8",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		
		// The items form two rows of three, packItem1 to packItem3 and packItem4 to packItem6. Their
		// up links point to the ITEMS tab instead of the EXP tab.
		AddNavButton(packItem1, null, new GameObject[] { packItem2 }, new GameObject[] { freeExpGO, itemTabGO }, new GameObject[] { packItem4 },
		             "OnBuyItem1",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(packItem2, new GameObject[] { packItem1 }, new GameObject[] { packItem3 }, new GameObject[] { freeExpGO, itemTabGO }, new GameObject[] { packItem5 },
		             "OnBuyItem2",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(packItem3, new GameObject[] { packItem2 }, null, new GameObject[] { freeExpGO, itemTabGO }, new GameObject[] { packItem6 },
		             "OnBuyItem3",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		// Left from the first item of the lower row goes to Back, which the lower EXP row does not
		// do.
		AddNavButton(packItem4, new GameObject[] { backGO }, new GameObject[] {packItem5} , new GameObject[] { packItem1 }, new GameObject[] { backGO },
		             "OnBuyItem4",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(packItem5, new GameObject[] { packItem4 }, new GameObject[] {packItem6} , new GameObject[] {packItem2}, new GameObject[] { backGO },
		             "OnBuyItem5",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		AddNavButton(packItem6, new GameObject[] { packItem5 }, null , new GameObject[] {packItem3} , new GameObject[] { backGO },
		             "OnBuyItem6",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		
		// Down lists from the tabs and the free button name the top-right entry of both grids,
		// since only one grid is active at a time.
		AddNavButton(itemTabGO, new GameObject[]{expTabGO}, null , null, new GameObject[]{freeExpGO,packItem3,packExp4},
		             "OnItemTab",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		
		AddNavButton(expTabGO, null , new GameObject[]{itemTabGO}, null, new GameObject[]{freeExpGO,packExp4,packItem3},
		             "OnEXPTab",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		
		AddNavButton(freeExpGO, null , null, new GameObject[]{itemTabGO,expTabGO}, new GameObject[]{packExp4,packItem3},
		             "OnMoreExp",
		             NavigationAction.HighLightItem, NavigationAction.HighLightItem);
		// From l to r, top to bottom assignment
	}
	
	/// <summary>
	/// Tab callbacks. They are also reached when controller navigation highlights a tab, because
	/// SetUIControlState selects a tab as soon as it is highlighted.
	/// </summary>
	void OnItemTab()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		
		SyncShopState(eShopState.ITEMS);
	}
	
	void OnEXPTab()
	{		
		PlaySoundById(UISound.CLICK_SOUND);
		
		SyncShopState(eShopState.EXP);
	}
	
	/// <summary>
	/// Sets the panel title and keeps one of the two info labels. When the free-EXP button is
	/// visible, the free-EXP variant is shown and the small one is hidden; otherwise the reverse.
	/// It depends on ConfigButtons having already set offerBtn.
	/// </summary>
	private void ConfigBuyExp()
	{
		GameObject aObj = null;
		SpriteText st = null;
		
		aObj = Utils.FindChildByName(panelBuyExpGO, "TEXT_TITLE");
		st = aObj.GetComponent<SpriteText>();
		titleText = st;
		st.Text = Language.Get(EN_LANG.BUY_EXP_TITLE);
		
		infoTextSmall = Utils.FindChildByName(panelBuyExpGO,"PANEL_BUY_TEXT").GetComponent<SpriteText>();
		infoText = Utils.FindChildByName(panelBuyExpGO, "PANEL_BUY_TEXT_FREE_EXP").GetComponent<SpriteText>();

		if (offerBtn.activeSelf == true) {
			infoTextSmall.transform.gameObject.SetActive(false);
		}else {
			infoText.transform.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// The selected tab is shown with the "OFF" toggle state and the other tab with "ON". In EXP
	/// state, for example, the item tab is ON and the EXP tab OFF. SetUIControlState keeps the same
	/// convention.
	/// </summary>
	private void SyncStateTabs(SkateShopHandler.eShopState aState)
	{ 
		switch(aState)
		{
		case eShopState.EXP:
			itemTabBtn.SetToggleState("ON");
			if(expTabBtn.StateName != "OFF")
				expTabBtn.SetToggleState("OFF");
			
			break;
			
		case eShopState.ITEMS :
			expTabBtn.SetToggleState("ON");
			if(itemTabBtn.StateName != "OFF")
				itemTabBtn.SetToggleState("OFF");
			break;
		}
	}
	
	/// <summary>
	/// Returns to the scene saved under KEY_PREV_SCENE, or to the main menu if no scene is stored.
	/// When that scene is the congrats screen, it goes to the scene stored in
	/// CongratsHandler.PREV_SCENE instead.
	/// </summary>
	public void OnBack()
	{
		PlaySoundById(UISound.BACK_SOUND);
		
		UISoundController.GetInstance().PlayUIMusic(false);
		
		// de-ugly hack, but at this point we need specific state
		// LEVEL_COMPLETE IS PREVsTATE
		// CONGRATS          IS CURRENT
		// BACK TO LC FROM SHOP
		string targetScene = PlayerPrefsExt.GetString(CONST.KEY_PREV_SCENE,CONST.MAIN_MENU);
		if(targetScene == CONST.CONGRATS)
			targetScene = CongratsHandler.PREV_SCENE;
		// DONE
		
		// unity always has issues when moving from a loaded scene to go back to one, itll take a while to fully cleanup
		// since a cross fade happens on the scene.
		StartCoroutine(LoadLevelByName(targetScene));
	}

	/// <summary>
	/// Grays buttons according to the purchase flags; it never restores color. For example, the
	/// quad flag alone grays items 1 and 2, and the unlimited flag grays all fourteen buttons. The
	/// graying is visual only: each buy handler checks the same flags again and plays the locked
	/// sound.
	/// </summary>
	void SyncShopButtons()
	{


		if (PlayerPrefsExt.GetInt(CONST.KEY_IAP_DOUBLE_EXP, 0) == 1) {
			SetButtonGray (item1);
		}
		if (PlayerPrefsExt.GetInt(CONST.KEY_IAP_QUAD_EXP, 0) == 1) {
			SetButtonGray (item1);
			SetButtonGray (item2);
		}
		if (PlayerPrefsExt.GetInt(CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			SetButtonGray (item1);
			SetButtonGray (item2);
			SetButtonGray (item3);
			SetButtonGray (item4);
			SetButtonGray (item5);
			SetButtonGray (item6);
			SetButtonGray (exp1);
			SetButtonGray (exp2);
			SetButtonGray (exp3);
			SetButtonGray (exp4);
			SetButtonGray (exp5);
			SetButtonGray (exp6);
			SetButtonGray (exp7);
			SetButtonGray (exp8);
		}
		if (PlayerPrefsExt.GetInt(CONST.KEY_IAP_UNLOCK_LOCATIONS, 0) == 1) {
			SetButtonGray (item4);
		}
		if (PlayerPrefsExt.GetInt(CONST.KEY_IAP_UNLOCK_BOARDS, 0) == 1) {
			SetButtonGray (item5);
		}
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLOCK_SKATERS, 0) == 1) {
			SetButtonGray (item6);
		}
	}
	
	void SetButtonGray(GameObject rootGo)
	{
		SetButtonColor(rootGo, Color.gray);
	}
	
	/// <summary>
	/// Tints the button's own renderer and the text of its NORMAL, HOVER and TITLE children. All
	/// three children must exist, because Transform.Find returns null and the .gameObject access
	/// would throw. Reading Renderer.material makes a per-renderer material copy in Unity.
	/// </summary>
	void SetButtonColor(GameObject rootGo, Color col) {
		
		UIButton uiBtn = rootGo.GetComponent<UIButton>();
		uiBtn.GetComponent<Renderer>().material.color = col;

		GameObject NormalGo = rootGo.transform.Find ("NORMAL").gameObject;
		GameObject HoverGo = rootGo.transform.Find ("HOVER").gameObject;
		GameObject TitleGo = rootGo.transform.Find ("TITLE").gameObject;

		// The child is switched on so SetColor runs on an active object, and then its previous
		// state is put back. The saved value is activeSelf, so a child hidden only by an inactive
		// parent keeps its own active state.
		bool normalActive = NormalGo.activeSelf;
		// The child is switched on so SetColor runs on an active object, and then its previous
		// state is put back. The saved value is activeSelf, so a child hidden only by an
		// inactive parent keeps its own active state.
		NormalGo.SetActive (true);
		NormalGo.GetComponent<RRTextController> ().SetColor (col);
		NormalGo.SetActive (normalActive);

		bool hoverActive = HoverGo.activeSelf;
		HoverGo.SetActive (true);
		HoverGo.GetComponent<RRTextController> ().SetColor (col);
		HoverGo.SetActive (hoverActive);

		TitleGo.GetComponent<RRTextController>().SetColor(col);
	}
	
	#region Button Handlers
	
	// mainly used as event handler
	void OnPurchaseConfirm()
	{
		PurchaseItem(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
	}
	
	/// <summary>
	/// Shared buy pattern. The unlimited-EXP flag blocks the purchase with the locked sound.
	/// Otherwise the product is remembered and its formatted price fetched. An empty price string
	/// skips the popup and buys at once. A non-empty one fills the confirm template with the
	/// product's display name and that price.
	/// </summary>
	private void OnBuy1()
	{
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = true;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.POSEUR_BUNDLE;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm();
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                               Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                               text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	
	/// <summary>
	/// Same flow as OnBuy1 for the Amateur bundle.
	/// </summary>
	private void OnBuy2()
	{
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = true;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.AMATEUR_BUNDLE;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm();
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                               Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                               text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	
	/// <summary>
	/// Same flow as OnBuy1 for the Novice bundle.
	/// </summary>
	private void OnBuy3()
	{
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = true;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.NOVICE_BUNDLE;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm();
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                               Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                               text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	
	/// <summary>
	/// Same flow as OnBuy1 for the Semi-Pro bundle.
	/// </summary>
	private void OnBuy4()
	{
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = true;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.SEMI_PRO_BUNDLE;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm();
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                               Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                               text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	
	/// <summary>
	/// Same flow as OnBuy1 for the Pro bundle.
	/// </summary>
	private void OnBuy5()
	{
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = true;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.PRO_BUNDLE;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm(); 
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                               Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                               text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	
	/// <summary>
	/// Same flow as OnBuy1 for the Master bundle.
	/// </summary>
	private void OnBuy6()
	{
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = true;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.MASTER_BUNDLE;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm(); 
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                               Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                               text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	
	/// <summary>
	/// Same flow as OnBuy1 for the Legend bundle.
	/// </summary>
	private void OnBuy7()
	{ 
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = true;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.LEGEND_BUNDLE;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm();
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                               Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                               text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	
	/// <summary>
	/// Same flow as OnBuy1 for the Hall of Fame bundle.
	/// </summary>
	private void OnBuy8()
	{
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = false;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.HALL_OF_FAME_BUNDLE;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm();
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                                Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                                text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	
	/// <summary>
	/// Double EXP is blocked once double, quad or unlimited EXP is owned, matching the item1
	/// graying in SyncShopButtons.
	/// </summary>
	private void OnBuyItem1()
	{
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}

		else if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_DOUBLE_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}

		else if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_QUAD_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = false;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.DOUBLE_EXP_UNLOCK;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm();
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                               Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                               text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	
	/// <summary>
	/// Quad EXP is blocked by the unlimited or quad flag, but not by the double flag, so it can
	/// still be bought after double EXP.
	/// </summary>
	private void OnBuyItem2()
	{
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}

		else if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_QUAD_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = false;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.QUAD_EXP_UNLOCK;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm();
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                               Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                               text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	
	/// <summary>
	/// Unlimited EXP is blocked only by its own flag.
	/// </summary>
	private void OnBuyItem3()
	{
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = false;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.UNLIMITED_EXP_UNLOCK;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm(); 
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                               Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                               text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	
	/// <summary>
	/// The locations unlock is blocked by the unlimited flag or its own flag. Item unlocks 4 to 6
	/// follow the same two-check pattern.
	/// </summary>
	private void OnBuyItem4()
	{
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}

		else if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLOCK_LOCATIONS, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = false;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.UNLOCK_LOCATIONS;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm();
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                               Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                               text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	 
	private void OnBuyItem5()
	{
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLOCK_BOARDS, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = false;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.UNLOCK_BOARDS;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm();
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                               Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                               text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	
	private void OnBuyItem6()
	{
		if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLIMITED_EXP, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}

		else if (PlayerPrefsExt.GetInt (CONST.KEY_IAP_UNLOCK_SKATERS, 0) == 1) {
			PlaySoundById (UISound.LOCKED_SOUND);
			return;
		}
		
		isConsumable = false;
		
		PlaySoundById(UISound.CLICK_SOUND);
		lastSelectedBundel = IAPKeys.ProductKeys.UNLOCK_SKATERS;
		string text = DorbeBex.DorbeBexs.GetInstance().IAP.GetFormattedPrice(DorbeBex.PluginDatabase.Instance.GetProductDefinition(lastSelectedBundel).ProductKey);
		if(text == string.Empty)
		{
			OnPurchaseConfirm();
		}
		else
		{
			string message = string.Format(Language.Get("in_app_popup_desc_purchase_confirm"),
			                               Language.Get(m_IAPPopupIDs[lastSelectedBundel]),
			                               text);
			PopUpController.GetInstance().ShowSmallConfirmPopup(message, Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm");
		}
	}
	
	#endregion
	
	/// <summary>
	/// Shows the overlay first, so input is locked and the timeout is scheduled before the store
	/// call. It then logs the clicked product id and requests a quantity of 1.
	/// </summary>
	private void PurchaseItem(string productId)
	{
		ShowBuyOverLay();

		Dictionary<string, string> param = new Dictionary<string, string>();
		param.Add("In-App_Clicked", productId);
		DorbeBex.DorbeBexs.GetInstance().Analytics.LogEventWithParameters("SkateshopIn-AppClicked", param);

		DorbeBex.DorbeBexs.GetInstance().IAP.PurchaseProduct(productId, 1);

	}
	
	/// <summary>
	/// Locks input behind the activity view and schedules CleanUpShop after CONST.IAP_TIME_OUT.
	/// That way the screen unlocks even if no purchase done, cancel or failed event ever arrives.
	/// </summary>
	private void ShowBuyOverLay()
	{
		DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(true, 10.0f);
		UIManager.instance.LockInput();
		
		Invoke("CleanUpShop", CONST.IAP_TIME_OUT);
	}
	
	/// <summary>
	/// Undoes ShowBuyOverLay: it re-grays buttons from the possibly updated flags, hides the
	/// overlay, cancels a pending timeout and clears the input lock. Cancelling the invoke keeps
	/// the timer from running it a second time after an event has already done so.
	/// </summary>
	private void CleanUpShop()
	{
		SyncShopButtons();
		
		DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false, 0.0f);
		CancelInvoke("CleanUpShop");
		
		UIManager.instance.ClearInputLock();
	}

	/// <summary>
	/// Also rebuilds the profile labels so the EXP text shows the profile's current ExpPoint. The
	/// product id is not used.
	/// </summary>
	private void OnPurchaseDone(string productId)
	{
		CleanUpShop();
		ConfigProfile();
	}
	
	private void OnPurchaseCancel()
	{
		CleanUpShop();
	}
	
	private void OnPurchaseFailed()
	{
		CleanUpShop();
	}
	
	private void productListRequestFailed(string error)
	{	
		Debug.Log("productListRequestFailed: " + error);
		CleanUpShop();
		PopUpController.GetInstance().ShowSmallInfoPopup(
			Language.Get("popup_inapp_error_text"),
			Language.Get("popup_warning_title"));
	}

	private void alertButtonClicked(string text)
	{ 
	}

	#region Controller Input
	
	/// <summary>
	/// A back event is ignored when evt.isDirty is set. Otherwise it leaves the shop the same way
	/// the Back button does.
	/// </summary>
	private void OnControllerBack(ref eInputEvent evt)
	{
		if(!evt.isDirty)
		{
			OnBack();
		}
	}
	
	/// <summary>
	/// Sends the highlighted entry's callback name to this GameObject, so the name given to
	/// AddNavButton must match a method here. Nothing fires while the UIManager blocks input.
	/// </summary>
	private void OnItemSelect(ref eInputEvent evt)
	{  
		if(!evt.isDirty &&
		   CanUseCaurrentNav &&
		   CanBeActiveNav() &&
		   !UIManager.instance.blockInput)
		{
			// Extension: In case we need to change this back to SendMessageUpwards
			SendMessage(currentNav.CallBack);
		}
	}
	
	/// <summary>
	/// Moves the highlight in the pressed direction. In ITEMS state, a move onto a tab from
	/// anywhere other than the other tab is redirected to the opposite tab. In EXP state no
	/// redirect happens. currentNav is assigned before the new target is activated because
	/// activating a tab sends currentNav's callback.
	/// </summary>
	private void OnChangeNavigation (RRInput.eInputNavigation direction, ref eInputEvent evt)
	{
		if(CanUseCaurrentNav &&
		   CanBeActiveNav())
		{
			UIButtonNavigation nav = GetNavigationObject(currentNav.owner, direction);
			if(nav != null)
			{
				bool wasInItems = false;
				if(nav.owner == itemTabBtn.gameObject &&
				   currentNav.owner != expTabBtn.gameObject)
				{
					if(currentShopState != eShopState.EXP)
					{
						wasInItems = true;
						nav = GetNavigationObject(expTabBtn.gameObject);
					}
				}
				else if(nav.owner == expTabBtn.gameObject &&
				        currentNav.owner != itemTabBtn.gameObject &&
				        currentShopState != eShopState.EXP)
				{
					wasInItems = true;
					nav = GetNavigationObject(itemTabBtn.gameObject);
				}
				
				SetUIControlState(currentNav.owner, false);
				currentNav = nav;
				
				SetUIControlState(currentNav.owner, true);
			}
			else
			{
				Debug.Log("OnChangeNavigation -> " + direction.ToString() + " no Nav!");
			}
		}
	}
	/// <summary>
	/// True when tabGO is the tab of the current shop state; any other state gives false.
	/// </summary>
	bool IsCurrentShopStateTab(GameObject tabGO)
	{
		switch(currentShopState)
		{
			case eShopState.EXP:
				return tabGO == expTabBtn.gameObject;
			case eShopState.ITEMS:
			return tabGO == itemTabBtn.gameObject;
			default:
			return false;
		}
	}
	
	/// <summary>
	/// Tab buttons are handled here and all other targets by the base class. A highlighted tab, or
	/// the current state's tab, gets "OFF" and the other tab gets "ON". Highlighting a tab also
	/// selects it at once, firing OnEXPTab or OnItemTab.
	/// </summary>
	protected override void SetUIControlState(GameObject target, bool active)
	{
		UIStateToggleBtn tabBtn = target.GetComponent<UIStateToggleBtn>();
		
		if(tabBtn)
		{
			string state = active ? "OFF" : (IsCurrentShopStateTab(target) ? "OFF" : "ON");
			tabBtn.SetToggleState(state);
			if(active)
			{
				eInputEvent evt = new eInputEvent();
				OnItemSelect(ref evt);
			}
		}
		else
		{
			base.SetUIControlState(target, active);
		}
	}
	
	#endregion
		
	/// <summary>
	/// Remembers the highlighted entry and clears the highlight while a popup takes input.
	/// </summary>
	private void OnPopupOpen()
	{
		m_lastNav = currentNav;
		ItemDeselect();
	}
	
	/// <summary>
	/// Restores the remembered highlight only when a controller is active, and falls back to
	/// FindNextNav when nothing was highlighted before.
	/// </summary>
	private void OnPopupDone()
	{
		if(RRInput.AnyActiveController())
		{
			if(m_lastNav != null)
			{
				SetNavBy(m_lastNav.owner);
			}
			else
			{
				FindNextNav();
			}
		}
	}
	
	#region Mediation event Handlers
	
	/// <summary>
	/// Asks for location permission and pre-requests an offer, then opens the reward popup. Its two
	/// choices call OnWatchVideo and OnShowOfferWall by name.
	/// </summary>
	void OnMoreExp()
	{
		
		PlaySoundById(UISound.CLICK_SOUND);

		//Ask for permission from the user for location
		CheckLocationPermission ();

		if(RRMediation.RRMediationController.INSTANCE != null)
		{
			RRMediation.RRMediationController.INSTANCE.RequestOffer();
		}
		
		PopUpController.GetInstance().ShowRewardPopup(this, "OnWatchVideo", "OnShowOfferWall");

	} 
	
	/// <summary>
	/// Locks input behind the overlay and schedules ClearVideoInputLock after 5 seconds as a
	/// fallback. A loaded ad is shown through HandleVideoAdReady at once; otherwise a request is
	/// made and the videoAdReady event finishes the job. Without a mediation controller only the
	/// flag is set.
	/// </summary>
	void OnWatchVideo()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_didPressVideoButton = true;
		if (RRMediation.RRMediationController.INSTANCE != null)
		{
			UIManager.instance.LockInput();
			DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(true, 10f);
			Invoke("ClearVideoInputLock", 5.0f);
			
			if (RRMediation.RRMediationController.INSTANCE.IsVideoAdLoaded()) {
				HandleVideoAdReady();
			}else { 
				RRMediation.RRMediationController.INSTANCE.RequestRichMedia(true);
			}
		}
	}
	
	/// <summary>
	/// Stops the UI music before opening the offer wall; HandleOfferWallFinished starts it again.
	/// </summary>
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
	/// Acts only after the user has chosen the video, clearing the flag so the ad is shown once. It
	/// unlocks input and pauses the music before showing the ad.
	/// </summary>
	void HandleVideoAdReady() {
		if (m_didPressVideoButton && RRMediation.RRMediationController.INSTANCE != null){
			m_didPressVideoButton = false;
			UIManager.instance.UnlockInput(false);
			DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false, 0f);
			UISoundController.GetInstance().PauseUIMusic(false);
			RRMediation.RRMediationController.INSTANCE.ShowVideoAd();
		}
	}
	
	/// <summary>
	/// Releases the lock and overlay from OnWatchVideo, restarts the music and tells the user that
	/// no video is available.
	/// </summary>
	void HandleVideoAdFailed() {

		UIManager.instance.UnlockInput(false);
		UISoundController.GetInstance().PlayUIMusic(false);
		DorbeBex.DorbeBexs.GetInstance().ActivityView.SetActivityViewEnabled(false, 0f);
		PopUpController.GetInstance().ShowInfoPopup(Language.Get("reward_video_player_novideo"), Language.Get(EN_LANG.FAILED_TEXT), null, null);
	}
	
	/// <summary>
	/// Restarts the music, releases input and shows the banner again after a cancelled video
	/// request.
	/// </summary>
	void MediationController_videoAdRequestCancelledEvent ()
	{ 
		UISoundController.GetInstance().PlayUIMusic(false);
		ClearVideoInputLock();
		if(DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented())
		{
			DorbeBex.DorbeBexs.GetInstance().MediationController.ShowBannerAd();
		}
	}
	
	public void HandleOfferWallFailed () {
		PopUpController.GetInstance().ShowInfoPopup(Language.Get("popup_inapp_error_text"), Language.Get("popup_failed_title"), null, null);
	}
	
	/// <summary>
	/// After the offer wall closes, music and banner come back, and CheckPendingReward is called.
	/// That is the same handler bound to pendingRewardReceivedEvent.
	/// </summary>
	public void HandleOfferWallFinished () {
		UISoundController.GetInstance().PlayUIMusic(false);
		if(DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented())
		{
			DorbeBex.DorbeBexs.GetInstance().MediationController.ShowBannerAd();
		}
		CheckPendingReward();
	}

	/// <summary>
	/// Calls both unlock methods on the UIManager; this method is also what the 5-second timer from
	/// OnWatchVideo invokes.
	/// </summary>
	private void ClearVideoInputLock()
	{
		UIManager.instance.UnlockInput(false);
		UIManager.instance.ClearInputLock();
	}

	/// <summary>
	/// Adds EXPMultiplier(reward) to the profile's ExpPoint and refreshes the label. For example,
	/// if the multiplier returns 500, ExpPoint rises by 500 and the popup shows "500". The
	/// multiplier is evaluated separately for the log, the addition and the popup.
	/// </summary>
	protected void HandleUserReward (int reward) { 
		Debug.Log("Received reward of " + PluginController.INSTANCE.EXPMultiplier (reward));
		currentProfile.ExpPoint += PluginController.INSTANCE.EXPMultiplier (reward);
		
		UISoundController.GetInstance().PlayUIMusic(false);
		ConfigProfile();
		
		PopUpController.GetInstance().ShowSmallInfoPopup(string.Format(Language.Get("popup_experience_points_text"), PluginController.INSTANCE.EXPMultiplier(reward).ToString("N0")),
		                                                 Language.Get("popup_sucessful_title"),this);
	}
	
	#endregion
}
