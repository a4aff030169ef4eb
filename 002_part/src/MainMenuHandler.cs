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
        GameObject career = Utils.QuickButtonSetup(buttonsGO, "BTN_CAREER", this, "OnCareer").gameObject;
        GameObject freeSkate = Utils.QuickButtonSetup(buttonsGO, "BTN_FREE_SKATE", this, "OnFreeSkate").gameObject;
        GameObject multiPlayer = Utils.QuickButtonSetup(buttonsGO, "BTN_MULTIPLAYER", this, "OnMultiPlayer").gameObject;
        GameObject lockerRoom = Utils.QuickButtonSetup(buttonsGO, "BTN_LOCKER_ROOM", this, "OnLockerRoom").gameObject;
        GameObject shop = Utils.QuickButtonSetup(buttonsGO, "BTN_SHOP", this, "OnShop").gameObject;
        GameObject options = Utils.QuickButtonSetup(buttonsGO, "BTN_OPTIONS", this, "OnOptions").gameObject;
        GameObject extras = Utils.QuickButtonSetup(buttonsGO, "BTN_EXTRAS", this, "OnExtras").gameObject;
        GameObject leaderBoards = Utils.QuickButtonSetup(buttonsGO, "BTN_LEADERBOARDS", this, "OnLeaderBoards").gameObject;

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
        RRInput.Instance.BindNavigateEvent(OnNavMove);
        RRInput.Instance.BindOkEvent(OnNavSelect);
    }

    protected override void OnDisableImpl()
    {
        RRInput.Instance.UnbindNavigateEvent(OnNavMove);
        RRInput.Instance.UnbindOkEvent(OnNavSelect);
    }

    #endregion
}
