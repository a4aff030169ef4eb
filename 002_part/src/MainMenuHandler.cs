using UnityEngine;

/// <summary>
/// The main menu: one button for each place the game has. Career and free skate set the game
/// mode and open the level selection, multiplayer opens its setup; the others open their screen.
/// The buttons stand in two columns: career, multiplayer, shop, extras on the left; free skate,
/// locker room, options, leaderboards on the right.
/// </summary>
public class MainMenuHandler : UIController
{
    #region MonoBehaviour functions

    public override void Awake()
    {
        CONST.GAME_STATE = GameState.UI;
        prefabName = "MAIN_MENU_";
        base.Awake();
    }

    public override void Start()
    {
        base.Start();

        GameObject buttonsGO = Utils.FindChildByName(prefabGO, "BUTTONS");
        GameObject career = SetupButton(buttonsGO, "BTN_CAREER", "OnCareer");
        GameObject freeSkate = SetupButton(buttonsGO, "BTN_FREE_SKATE", "OnFreeSkate");
        GameObject multiPlayer = SetupButton(buttonsGO, "BTN_MULTIPLAYER", "OnMultiPlayer");
        GameObject lockerRoom = SetupButton(buttonsGO, "BTN_LOCKER_ROOM", "OnLockerRoom");
        GameObject shop = SetupButton(buttonsGO, "BTN_SHOP", "OnShop");
        GameObject options = SetupButton(buttonsGO, "BTN_OPTIONS", "OnOptions");
        GameObject extras = SetupButton(buttonsGO, "BTN_EXTRAS", "OnExtras");
        GameObject leaderBoards = SetupButton(buttonsGO, "BTN_LEADERBOARDS", "OnLeaderBoards");

        AddNavButton(career, null, new GameObject[] { freeSkate }, null, new GameObject[] { multiPlayer }, "OnCareer");
        AddNavButton(freeSkate, new GameObject[] { career }, null, null, new GameObject[] { lockerRoom }, "OnFreeSkate");
        AddNavButton(multiPlayer, null, new GameObject[] { lockerRoom }, new GameObject[] { career }, new GameObject[] { shop }, "OnMultiPlayer");
        AddNavButton(lockerRoom, new GameObject[] { multiPlayer }, null, new GameObject[] { freeSkate }, new GameObject[] { options }, "OnLockerRoom");
        AddNavButton(shop, null, new GameObject[] { options }, new GameObject[] { multiPlayer }, new GameObject[] { extras }, "OnShop");
        AddNavButton(options, new GameObject[] { shop }, null, new GameObject[] { lockerRoom }, new GameObject[] { leaderBoards }, "OnOptions");
        AddNavButton(extras, null, new GameObject[] { leaderBoards }, new GameObject[] { shop }, null, "OnExtras");
        AddNavButton(leaderBoards, new GameObject[] { extras }, null, new GameObject[] { options }, null, "OnLeaderBoards");

        UISoundController.GetInstance().PlayUIMusic(false);
        // The first call starts the daily-reward clock; later it tells when a reward waits for the next session.
        SkateboardDailyReward.TryShowDailyRewardPopup(this, null);

        if (RRInput.AnyActiveController())
        {
            Invoke("FindNextNav", 0.3f);
        }
    }

    #endregion

    private GameObject SetupButton(GameObject root, string name, string callBack)
    {
        GameObject go = Utils.FindChildByName(root, name);
        UIButton button = go.GetComponent<UIButton>();
        button.scriptWithMethodToInvoke = this;
        button.methodToInvoke = callBack;
        return go;
    }

    #region UI Button callbacks

    private void OnCareer()
    {
        StartMode(GameMode.Career, CONST.LEVEL_SELECTION);
    }

    private void OnFreeSkate()
    {
        StartMode(GameMode.FreeSkate, CONST.LEVEL_SELECTION);
    }

    private void OnMultiPlayer()
    {
        StartMode(GameMode.MultiPlayer, CONST.MULTI_PLAYER);
    }

    private void StartMode(GameMode mode, string scene)
    {
        PlaySoundById(UISound.CONTINUE_SOUND);
        CONST.GAME_MODE = mode;
        StartCoroutine(LoadLevelByName(scene));
    }

    private void OnLockerRoom()
    {
        Open(CONST.CHARA_MOD);
    }

    private void OnShop()
    {
        Open(CONST.SKATE_SHOP);
    }

    private void OnOptions()
    {
        Open(CONST.OPTION_MENU);
    }

    private void OnExtras()
    {
        Open(CONST.EXTRAS_MENU);
    }

    private void OnLeaderBoards()
    {
        Open(CONST.LEADERBOARD);
    }

    private void Open(string scene)
    {
        PlaySoundById(UISound.CLICK_SOUND);
        StartCoroutine(LoadLevelByName(scene));
    }

    #endregion

    #region Controller Navigation

    protected override void OnEnableImpl()
    {
        RRInput.Instance.BindNavigateEvent(OnChangeNavigation);
        RRInput.Instance.BindOkEvent(OnItemSelect);
    }

    protected override void OnDisableImpl()
    {
        RRInput.Instance.UnbindNavigateEvent(OnChangeNavigation);
        RRInput.Instance.UnbindOkEvent(OnItemSelect);
    }

    private void OnItemSelect(ref eInputEvent evt)
    {
        if (!evt.isDirty && CanUseCaurrentNav && CanBeActiveNav())
        {
            SendMessage(currentNav.CallBack);
        }
    }

    /// <summary>
    /// Without a focused button the first move only gives focus.
    /// </summary>
    private void OnChangeNavigation(RRInput.eInputNavigation direction, ref eInputEvent evt)
    {
        if (!CanBeActiveNav())
        {
            return;
        }
        if (!CanUseCaurrentNav)
        {
            FindNextNav();
            return;
        }
        UIButtonNavigation next = GetNavigationObject(currentNav.owner, direction);
        if (next != null)
        {
            SetNavBy(next.owner);
        }
    }

    #endregion
}
