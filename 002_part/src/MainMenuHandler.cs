using UnityEngine;

/// <summary>
/// The main menu: one button for each place the game has. Career, free skate and multiplayer set
/// the game mode and open the locker room, whose continue leads on by the mode; the others open
/// their screen. The buttons stand in two columns: career, multiplayer, shop, extras on the left;
/// free skate, options, leaderboards on the right, beside career, shop and extras.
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
        GameObject shop = Utils.QuickButtonSetup(buttonsGO, "BTN_SHOP", this, "OnShop").gameObject;
        GameObject options = Utils.QuickButtonSetup(buttonsGO, "BTN_OPTIONS", this, "OnOptions").gameObject;
        GameObject extras = Utils.QuickButtonSetup(buttonsGO, "BTN_EXTRAS", this, "OnExtras").gameObject;
        GameObject leaderBoards = Utils.QuickButtonSetup(buttonsGO, "BTN_LEADERBOARDS", this, "OnLeaderBoards").gameObject;

        AddNavButton(career, null, new GameObject[] { freeSkate }, null, new GameObject[] { multiPlayer }, "OnCareer");
        AddNavButton(freeSkate, new GameObject[] { career }, null, null, new GameObject[] { options }, "OnFreeSkate");
        AddNavButton(multiPlayer, null, null, new GameObject[] { career }, new GameObject[] { shop }, "OnMultiPlayer");
        AddNavButton(shop, null, new GameObject[] { options }, new GameObject[] { multiPlayer }, new GameObject[] { extras }, "OnShop");
        AddNavButton(options, new GameObject[] { shop }, null, new GameObject[] { freeSkate }, new GameObject[] { leaderBoards }, "OnOptions");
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
        StartMode(GameMode.Career);
    }

    private void OnFreeSkate()
    {
        StartMode(GameMode.FreeSkate);
    }

    private void OnMultiPlayer()
    {
        StartMode(GameMode.MultiPlayer);
    }

    private void StartMode(GameMode mode)
    {
        PlaySoundById(UISound.CONTINUE_SOUND);
        CONST.GAME_MODE = mode;
        StartCoroutine(LoadLevelByName(CONST.CHARA_MOD));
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
