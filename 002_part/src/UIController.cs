using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Base of the menu screens. Awake instantiates the screen's layout
/// (UI_PREFAB_BASE_PATH + prefabName + resolution + language suffix) under this object; the end of
/// Start, and every later enable, calls OnEnableImpl, and every disable after Start calls
/// OnDisableImpl. AddNavButton builds the graph that gamepad focus (currentNav) moves along.
/// </summary>
public abstract class UIController : MonoBehaviour
{
    #region Fields

    protected string prefabName = string.Empty;
    protected GameObject prefabGO;
    protected bool isTV;
    /// <summary>
    /// Delay a screen may wait before its slide-in; set by the screens that use it.
    /// </summary>
    protected float loadingDelay = 0f;

    /// <summary>
    /// The focused entry, null when nothing has gamepad focus.
    /// </summary>
    public UIButtonNavigation currentNav;
    protected List<UIButtonNavigation> navButtonList = new List<UIButtonNavigation>();
    /// <summary>
    /// Popup steps run one at a time: each step ends by calling NextPopup.
    /// </summary>
    protected Queue<Action> m_popupQueue = new Queue<Action>();

    private Stack<UIButtonNavigation> m_navStack = new Stack<UIButtonNavigation>();
    private bool m_isStarted = false;
    private bool m_isGamePadOpen = false;
    private int m_screenWidth;
    private int m_screenHeight;
    private const float c_minWidthRatio = 0.01f;
    private const float c_focusDelay = 0.3f;

    #endregion

    #region MonoBehaviour functions

    public virtual void Awake()
    {
        CONST.InitGlobal();
        // The popup layer binds its pad input before the screen does, so it sees OK and Back first.
        PopUpController.GetInstance();
        isTV = RREtcetera.IsAmazonTV() || RREtcetera.IsGoogleTV();

        // A screen without a prefab name (OnlineConnectionManager) has no layout.
        if (!string.IsNullOrEmpty(prefabName))
        {
            prefabGO = Utils.LoadUIPrefab(prefabName, this.transform);
        }
    }

    public virtual void Start()
    {
        // The loading screen lives on through the load it covers; the screen it led to removes it.
        foreach (LoadingScreenHandler loading in FindObjectsOfType<LoadingScreenHandler>())
        {
            Destroy(loading.gameObject);
        }
        m_screenWidth = Screen.width;
        m_screenHeight = Screen.height;
        m_isGamePadOpen = RRInput.Instance.CurrentInputMode == RRInput.InputMode.Controller;
        m_isStarted = true;
        OnEnableImpl();
    }

    /// <summary>
    /// Calls OnScreenResize when the screen size changes.
    /// </summary>
    public virtual void Update()
    {
        if (Screen.width != m_screenWidth || Screen.height != m_screenHeight)
        {
            m_screenWidth = Screen.width;
            m_screenHeight = Screen.height;
            OnScreenResize();
        }
    }

    // Before Start the screen is not set up yet: Start itself makes the first OnEnableImpl call.
    protected void OnEnable()
    {
        if (m_isStarted)
        {
            OnEnableImpl();
        }
    }

    protected void OnDisable()
    {
        if (m_isStarted)
        {
            OnDisableImpl();
        }
    }

    protected abstract void OnEnableImpl();
    protected abstract void OnDisableImpl();

    #endregion

    #region Screen

    public virtual void OnScreenResize()
    {
        CONST.RefreshScreenRatio();
        if (prefabGO != null)
        {
            prefabGO.transform.localScale = new Vector3(Mathf.Max(c_minWidthRatio, CONST.DELTA_RATIO), 1, 1);
        }
    }

    /// <summary>
    /// Writes the current profile's name and EXP into the layout's PROFILE_INFO panel (NAME, PTS).
    /// Returns false when the layout has no such panel.
    /// </summary>
    public virtual bool DisplayProfileDetail(int index)
    {
        GameObject info = prefabGO != null ? Utils.FindChildByName(prefabGO, "PROFILE_INFO") : null;
        if (info == null)
        {
            return false;
        }
        PlayerProfile profile = PlayerProfileManager.GetInstance().GetCurrentProfile();
        SetLabel(info, "NAME", string.Format(Language.Get("profile_name_text"), profile.Name));
        SetLabel(info, "PTS", string.Format(Language.Get("profile_exp_text"), profile.ExpPoint.ToString("N0")));
        return true;
    }

    private void SetLabel(GameObject root, string childName, string text)
    {
        GameObject go = Utils.FindChildByName(root, childName);
        if (go != null && go.GetComponent<SpriteText>() != null)
        {
            go.GetComponent<SpriteText>().Text = text;
        }
    }

    protected void PlaySoundById(UISound id)
    {
        UISoundController.GetInstance().PlaySoundById(id);
    }

    /// <summary>
    /// Leaves for levelName through the loader scene: the scene left and the one asked for are
    /// stored under KEY_PREV_SCENE and KEY_CURRENT_SCENE, which the loader then loads.
    /// </summary>
    public IEnumerator LoadLevelByName(string levelName)
    {
        PlayerPrefsExt.SetString(CONST.KEY_PREV_SCENE, Application.loadedLevelName);
        PlayerPrefsExt.SetString(CONST.KEY_CURRENT_SCENE, levelName);

        // The load waits until memory is freed.
        GC.Collect();
        AsyncOperation async = Resources.UnloadUnusedAssets();
        yield return async;

        Application.LoadLevel(CONST.LOADER);
    }

    #endregion

    #region Popup queue

    /// <summary>
    /// Runs the next queued popup step, or OnQueueComplete once the queue is empty. Also given to
    /// popups as their close callback by name.
    /// </summary>
    public void NextPopup()
    {
        if (m_popupQueue.Count > 0)
        {
            m_popupQueue.Dequeue()();
        }
        else
        {
            OnQueueComplete();
        }
    }

    /// <summary>
    /// With a pad in use, the first item gets focus once the popups are done.
    /// </summary>
    protected virtual void OnQueueComplete()
    {
        if (RRInput.AnyActiveController())
        {
            Invoke("FindNextNav", c_focusDelay);
        }
    }

    /// <summary>
    /// Queue step: credits an ad reward that arrived while no screen took it, then continues.
    /// </summary>
    protected void CheckPendingReward()
    {
        int reward = RRMediation.RRMediationController.INSTANCE != null ? RRMediation.RRMediationController.INSTANCE.ConsumePendingReward() : 0;
        if (reward <= 0)
        {
            NextPopup();
            return;
        }
        int exp = PluginController.INSTANCE.EXPMultiplier(reward);
        PlayerProfileManager.GetInstance().GetCurrentProfile().ExpPoint += exp;
        DisplayProfileDetail(0);
        PopUpController.GetInstance().ShowSmallInfoPopup(string.Format(Language.Get("popup_experience_points_text"), exp.ToString("N0")),
            Language.Get("popup_sucessful_title"), this, "NextPopup");
    }

    /// <summary>
    /// Queue step: asks a name for the (fresh) profile; cancelling keeps the current name.
    /// </summary>
    protected void CreateProfile()
    {
        PlayerProfile profile = PlayerProfileManager.GetInstance().GetCurrentProfile();
        PopUpController.GetInstance().TakeUserName(profile.Name, this, "OnCreateProfileName", "NextPopup");
    }

    protected void OnCreateProfileName(string name)
    {
        name = Utils.ValidateName(name).ToUpper();
        if (name.Length == 0 || !Utils.IsValidPlayerName(name))
        {
            // Closing the warning asks again.
            PopUpController.GetInstance().ShowLargeInfoPopup(Language.Get("popup_not_valid_text"), Language.Get(EN_LANG.WARNING_TEXT), this, "CreateProfile");
            return;
        }
        PlayerProfileManager.GetInstance().GetCurrentProfile().Name = name;
        DisplayProfileDetail(0);
        NextPopup();
    }

    /// <summary>
    /// Offer walls use the location: the permission is asked for when not yet given.
    /// </summary>
    protected void CheckLocationPermission()
    {
        DorbeBex.RRAppPermission permission = DorbeBex.DorbeBexs.GetInstance().AppPermission;
        if (!permission.IsPermitted(DorbeBex.RRAppPermissionType.LOCATION))
        {
            permission.AskPermission(DorbeBex.RRAppPermissionType.LOCATION);
        }
    }

    #endregion

    #region Controller navigation

    /// <summary>
    /// Adds the focus entry of owner (replacing an earlier one). A null owner (a button this layout
    /// lacks) adds nothing; null direction lists lead nowhere.
    /// </summary>
    protected void AddNavButton(GameObject owner, GameObject[] left, GameObject[] right, GameObject[] up, GameObject[] down, string func,
        NavigationAction selectAction = NavigationAction.HighLightItem, NavigationAction deselectAction = NavigationAction.HighLightItem)
    {
        if (owner == null)
        {
            return;
        }
        UIButtonNavigation old = GetNavigationObject(owner);
        if (old != null)
        {
            navButtonList.Remove(old);
        }
        navButtonList.Add(new UIButtonNavigation(owner, left, right, up, down, func, selectAction, deselectAction));
    }

    protected UIButtonNavigation GetNavigationObject(GameObject owner)
    {
        if (owner == null)
        {
            return null;
        }
        foreach (UIButtonNavigation nav in navButtonList)
        {
            if (nav.owner == owner)
            {
                return nav;
            }
        }
        return null;
    }

    /// <summary>
    /// The entry that direction leads to from owner: the first listed neighbour that is active and
    /// has an entry, or null.
    /// </summary>
    protected UIButtonNavigation GetNavigationObject(GameObject owner, RRInput.eInputNavigation direction)
    {
        UIButtonNavigation from = GetNavigationObject(owner);
        if (from == null)
        {
            return null;
        }
        GameObject[] targets;
        switch (direction)
        {
            case RRInput.eInputNavigation.Left: targets = from.leftNav; break;
            case RRInput.eInputNavigation.Right: targets = from.rigthNav; break;
            case RRInput.eInputNavigation.Up: targets = from.upNav; break;
            default: targets = from.downNav; break;
        }
        if (targets == null)
        {
            return null;
        }
        foreach (GameObject go in targets)
        {
            if (go != null && go.activeInHierarchy)
            {
                UIButtonNavigation nav = GetNavigationObject(go);
                if (nav != null)
                {
                    return nav;
                }
            }
        }
        return null;
    }

    protected bool CanUseCaurrentNav
    {
        get { return currentNav != null && currentNav.owner != null; }
    }

    /// <summary>
    /// The screen takes pad input only while it is active and no popup is open.
    /// </summary>
    protected bool CanBeActiveNav()
    {
        return enabled && gameObject.activeInHierarchy && !PopUpController.GetInstance().IsPopupActive();
    }

    /// <summary>
    /// Pad OK, for screens that bind it: runs the focused entry's callback.
    /// </summary>
    protected void OnNavSelect(ref eInputEvent evt)
    {
        if (!evt.isDirty && CanUseCaurrentNav && CanBeActiveNav())
        {
            SendMessage(currentNav.CallBack);
        }
    }

    /// <summary>
    /// Pad move, for screens that bind it: focus goes to the entry in that direction. Without a
    /// focused entry the first move only gives focus.
    /// </summary>
    protected void OnNavMove(RRInput.eInputNavigation direction, ref eInputEvent evt)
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

    /// <summary>
    /// Keeps focus on the current entry when it is still shown, else gives it to the first shown
    /// entry. Also invoked by name.
    /// </summary>
    public void FindNextNav()
    {
        if (CanUseCaurrentNav && currentNav.owner.activeInHierarchy)
        {
            Focus(currentNav);
            return;
        }
        foreach (UIButtonNavigation nav in navButtonList)
        {
            if (nav.owner != null && nav.owner.activeInHierarchy)
            {
                Focus(nav);
                return;
            }
        }
    }

    protected void SetNavBy(GameObject owner)
    {
        UIButtonNavigation nav = GetNavigationObject(owner);
        if (nav != null)
        {
            Focus(nav);
        }
    }

    /// <summary>
    /// Moves focus to owner, remembering the current entry for PopNav.
    /// </summary>
    protected void PushNavBy(GameObject owner)
    {
        if (currentNav != null)
        {
            m_navStack.Push(currentNav);
        }
        SetNavBy(owner);
    }

    protected void PopNav()
    {
        UIButtonNavigation nav = m_navStack.Count > 0 ? m_navStack.Pop() : null;
        if (nav != null && nav.owner != null && nav.owner.activeInHierarchy)
        {
            Focus(nav);
        }
        else
        {
            ItemDeselect();
            FindNextNav();
        }
    }

    /// <summary>
    /// Drops focus. A toggle keeps its ON/OFF look, which shows the page it stands for.
    /// </summary>
    protected void ItemDeselect()
    {
        if (CanUseCaurrentNav && currentNav.owner.GetComponent<UIStateToggleBtn>() == null && currentNav.deSelectionAction != NavigationAction.DoNathing)
        {
            SetUIControlState(currentNav.owner, false);
        }
        currentNav = null;
    }

    private void Focus(UIButtonNavigation nav)
    {
        if (currentNav != nav)
        {
            ItemDeselect();
        }
        currentNav = nav;
        if (nav.selectionAction == NavigationAction.HighLightItem)
        {
            SetUIControlState(nav.owner, true);
        }
        else if (nav.selectionAction == NavigationAction.SelectItem)
        {
            SendMessage(nav.CallBack);
        }
    }

    /// <summary>
    /// Shows go as focused or not: a UIButtonExtention swaps its HOVER and NORMAL children, a toggle
    /// turns ON or OFF, a button goes to its OVER or NORMAL state.
    /// </summary>
    protected virtual void SetUIControlState(GameObject go, bool isActive)
    {
        if (go == null)
        {
            return;
        }
        UIButtonExtention ext = go.GetComponent<UIButtonExtention>();
        if (ext != null)
        {
            if (isActive) ext.SetHover();
            else ext.SetNormal();
        }
        UIStateToggleBtn toggle = go.GetComponent<UIStateToggleBtn>();
        UIButton button = go.GetComponent<UIButton>();
        if (toggle != null)
        {
            toggle.SetToggleState(isActive ? "ON" : "OFF");
        }
        else if (button != null)
        {
            button.SetControlState(isActive ? UIButton.CONTROL_STATE.OVER : UIButton.CONTROL_STATE.NORMAL);
        }
    }

    /// <summary>
    /// The pad took over from touch: focus shows again.
    /// </summary>
    protected virtual void OnGamePadOpen()
    {
        if (CanBeActiveNav())
        {
            FindNextNav();
        }
    }

    /// <summary>
    /// Touch took over from the pad: the focused item is shown plain (focus itself is kept).
    /// </summary>
    protected virtual void OnGamePadClose()
    {
        if (CanUseCaurrentNav)
        {
            SetUIControlState(currentNav.owner, false);
        }
    }

    /// <summary>
    /// Bound by the screens to RRInput's update: input passing to the pad opens the gamepad focus,
    /// passing to touch closes it.
    /// </summary>
    protected void OnXperiaUpdate()
    {
        bool padInUse = RRInput.Instance.CurrentInputMode == RRInput.InputMode.Controller;
        if (padInUse != m_isGamePadOpen)
        {
            m_isGamePadOpen = padInUse;
            if (padInUse) OnGamePadOpen();
            else OnGamePadClose();
        }
    }

    #endregion
}
