/*
 * Runs the congratulations screen. Awake marks the game as in UI state and names the screen's
 * prefab before the base class runs its own Awake. Start then wires the continue button so that a
 * touch and a controller confirm both reach OnContinue, stops the UI music, records on the current
 * profile that the screen was shown, and closes any banner ad. OnContinue loads NEXT_SCENE, or the
 * main menu when that is empty. Controller navigation and confirm events are bound while the
 * screen is enabled and unbound when it is disabled.
 */
using UnityEngine;
using PROTOCOL;
using RRInput_UI;
using DorbeBex;


public class CongratsHandler : UIController
{
    public static string PREV_SCENE = string.Empty;
    public static string NEXT_SCENE = string.Empty;

    #region MonoBehaviour functions

    public override void Awake()
    {
        CONST.GAME_STATE = GameState.UI;
        prefabName = "CONGRATS_";
        
        base.Awake();
    }

    public override void Start()
    {
        base.Start();

        UIButton button = null;
        GameObject item;

        item = Utils.FindChildByName(prefabGO, "BTN_CONTINUE", false);

        button = item.GetComponent<UIButton>();
        button.scriptWithMethodToInvoke = this;
        button.methodToInvoke = "OnContinue";
        button.touchScaleFactor = CONST.BACK_CONTINUE_BUTTON_SCALE;
        // The "OnContinue" name given here is what OnItemSelect later passes to SendMessage when a
        // controller confirms this button.
        AddNavButton(item, null, null, null, null, "OnContinue", NavigationAction.HighLightItem, NavigationAction.HighLightItem);

        UISoundController.GetInstance().PlayUIMusic(false);

        PlayerProfile profile = PlayerProfileManager.GetInstance().GetCurrentProfile();
        profile.MarkCongrats();

        // The first highlight is only looked for when a controller is active, and 0.3 seconds
        // later.
        if (RRInput.AnyActiveController()) {
            Invoke("FindNextNav", 0.3f);
        }

		if (DorbeBexs.GetInstance().MediationController.IsImplemented()) {
			DorbeBexs.GetInstance().MediationController.CloseBannerAd();
		}
    }

    #endregion

    #region UI Button callbacks

    private void OnContinue()
    {
        PlaySoundById(UISound.BACK_SOUND);
        // PREV_SCENE falls back to the main menu when no earlier scene was saved.
        PREV_SCENE = PlayerPrefsExt.GetString(CONST.KEY_PREV_SCENE, CONST.MAIN_MENU);
        if (string.IsNullOrEmpty(NEXT_SCENE)) NEXT_SCENE = CONST.MAIN_MENU;

        StartCoroutine(LoadLevelByName(NEXT_SCENE));
    }

	protected override void OnEnableImpl() {
		RRInput.Instance.BindNavigateEvent(OnChangeNavigation);
		RRInput.Instance.BindOkEvent(OnItemSelect);	
	}
	
	protected override void OnDisableImpl() {
		RRInput.Instance.UnbindNavigateEvent(OnChangeNavigation);
		RRInput.Instance.UnbindOkEvent(OnItemSelect);
	}

    #endregion

    #region Controller Navigation

    private void OnItemSelect(ref eInputEvent evt) 
    {
        // Events already flagged as dirty do nothing here.
        if (!evt.isDirty) {
            if (CanUseCaurrentNav && CanBeActiveNav()) {
                SendMessage(currentNav.CallBack);
            }
        }
    }

    private void OnChangeNavigation(RRInput.eInputNavigation direction, ref eInputEvent evt) 
    {
        if (CanUseCaurrentNav && CanBeActiveNav()) {
            // The highlight moves only when a neighbour exists in that direction. The old control
            // is switched off before the new one is switched on.
            UIButtonNavigation nextNav = GetNavigationObject(currentNav.owner, direction);
            if (nextNav != null) {
                SetUIControlState(currentNav.owner, false);
                currentNav = nextNav;
                SetUIControlState(currentNav.owner, true);
            } else {
                Debug.Log("OnChangeNavigation -> " + direction + " no Nav!");
            }
        }
    }

    #endregion
}
