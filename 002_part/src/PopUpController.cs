using UnityEngine;

/// <summary>
/// The popup layer over every screen (one persistent object). A popup shows a text and buttons;
/// a button closes it and then sends its callback name to the target (SendMessage, so private
/// callbacks are reached; a null target or callback only closes). The name popup passes the typed
/// text to its OK callback. The pad's OK presses the first button, Back the other.
/// </summary>
public class PopUpController : MonoBehaviour
{
    public delegate void PopupEventHandler();
    public static PopupEventHandler onPopupOpen;
    public static PopupEventHandler onPopupDone;

    private static PopUpController INSTANCE = null;

    public PopupType currentPopUp = PopupType.NoPopUp;

    private GameObject m_prefabGO;
    private GameObject m_panelGO;
    private eActiveButton m_buttons = eActiveButton.None;
    private MonoBehaviour m_target;
    private string m_okCallBack;
    private string m_cancelCallBack;
    private string m_otherCallBack;
    private TouchScreenKeyboard m_keyboard;

    public static PopUpController GetInstance()
    {
        if (INSTANCE == null)
        {
            INSTANCE = new GameObject("PopUpController").AddComponent<PopUpController>();
        }
        return INSTANCE;
    }

    #region MonoBehaviour functions

    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
        RemakePrefab();
        RRInput.Instance.BindOkEvent(OnControllerOk);
        RRInput.Instance.BindCancelEvent(OnControllerBack);
        RRInput.Instance.BindDeviceBackEvent(OnControllerBack);
    }

    void OnDestroy()
    {
        RRInput.Instance.UnbindOkEvent(OnControllerOk);
        RRInput.Instance.UnbindCancelEvent(OnControllerBack);
        RRInput.Instance.UnbindDeviceBackEvent(OnControllerBack);
    }

    /// <summary>
    /// The on-screen keyboard of the name popup: its text is shown as typed, Done is OK.
    /// </summary>
    void Update()
    {
        if (m_keyboard == null)
        {
            return;
        }
        SetText("NAME", m_keyboard.text);
        if (m_keyboard.wasCanceled)
        {
            OnPopupCancel();
        }
        else if (m_keyboard.done)
        {
            OnPopupOk();
        }
    }

    #endregion

    #region Popups

    /// <summary>
    /// Rebuilds the popup layout, for the language suffix now in force.
    /// </summary>
    public void RemakePrefab()
    {
        HidePopup();
        if (m_prefabGO != null)
        {
            Destroy(m_prefabGO);
        }
        m_prefabGO = Utils.LoadUIPrefab("POPUP_", this.transform);
        if (m_prefabGO == null)
        {
            return;
        }
        // OFFER is the reward popup's second choice; NO, CANCEL and CLOSE dismiss; the rest
        // (OK, YES, the name popup's DONE, the reward popup's VIDEO) confirm.
        foreach (UIButton button in m_prefabGO.GetComponentsInChildren<UIButton>(true))
        {
            button.scriptWithMethodToInvoke = this;
            if (button.name == "BTN_POPUP_OFFER") button.methodToInvoke = "OnPopupOther";
            else if (button.name == "BTN_POPUP_NO" || button.name == "BTN_POPUP_CANCEL" || button.name == "BTN_POPUP_CLOSE") button.methodToInvoke = "OnPopupCancel";
            else button.methodToInvoke = "OnPopupOk";
        }
    }

    /// <summary>
    /// value, when not negative, is shown under the text (a score).
    /// </summary>
    public void ShowLargeInfoPopup(string info, string title, MonoBehaviour target = null, string callBack = null, long value = -1)
    {
        Open("LARGE", PopupType.InfoPopUp, eActiveButton.NormalConfirm, title, info, target, callBack, callBack, null);
        ShowChild("VALUE", value >= 0);
        SetText("VALUE", value.ToString("N0"));
    }

    /// <summary>
    /// waitOnly shows no button: the popup stays until HidePopup (a wait with a countdown).
    /// </summary>
    public void ShowSmallInfoPopup(string info, string title, MonoBehaviour target = null, string callBack = null, bool waitOnly = false)
    {
        Open("SMALL", PopupType.InfoPopUp, waitOnly ? eActiveButton.None : eActiveButton.NormalConfirm, title, info, target, callBack, callBack, null);
    }

    public void ShowInfoPopup(string info, string title, MonoBehaviour target = null, string callBack = null, bool waitOnly = false)
    {
        Open("LARGE", PopupType.InfoPopUp, waitOnly ? eActiveButton.None : eActiveButton.NormalConfirm, title, info, target, callBack, callBack, null);
        ShowChild("VALUE", false);
    }

    /// <summary>
    /// Confirm calls callBack; cancel only closes.
    /// </summary>
    public void ShowSmallConfirmPopup(string info, string title, MonoBehaviour target, string callBack)
    {
        Open("SMALL", PopupType.QueryPopUp, eActiveButton.SmallConfirm, title, info, target, callBack, null, null);
    }

    /// <summary>
    /// showCost shows cost (EXP) beside the question.
    /// </summary>
    public void ShowLargeYesNoPopup(string info, string title, MonoBehaviour target, string yesCallBack, string noCallBack, bool showCost = false, int cost = 0)
    {
        Open("LARGE", PopupType.QueryPopUp, eActiveButton.YesNo, title, info, target, yesCallBack, noCallBack, null);
        ShowChild("VALUE", false);
        ShowChild("COST", showCost);
        SetText("COST", cost.ToString("N0"));
    }

    /// <summary>
    /// Ways to earn EXP: a rewarded video or the offer wall; close only closes.
    /// </summary>
    public void ShowRewardPopup(MonoBehaviour target, string videoCallBack, string offerCallBack)
    {
        Open("REWARD", PopupType.QueryPopUp, eActiveButton.None, null, null, target, videoCallBack, null, offerCallBack);
    }

    /// <summary>
    /// Name entry through the on-screen keyboard, starting from text; OK sends the typed text to
    /// okCallBack. The flags are the keyboard's options.
    /// </summary>
    public void TakeUserName(string text, MonoBehaviour target, string okCallBack, string cancelCallBack = null,
        bool autoCorrect = false, bool emailKeyboard = false, bool secure = false, bool alert = false)
    {
        Open("NAME", PopupType.InputPopup, eActiveButton.None, null, null, target, okCallBack, cancelCallBack, null);
        SetText("NAME", text);
        m_keyboard = TouchScreenKeyboard.Open(text, emailKeyboard ? TouchScreenKeyboardType.EmailAddress : TouchScreenKeyboardType.Default,
            autoCorrect, false, secure, alert);
    }

    public bool IsPopupActive()
    {
        return currentPopUp != PopupType.NoPopUp;
    }

    public void UpdateInfoText(string info)
    {
        SetText("INFO", info);
    }

    /// <summary>
    /// Closes the popup without any callback.
    /// </summary>
    public void HidePopup()
    {
        ClosePanel();
        bool wasOpen = IsPopupActive();
        currentPopUp = PopupType.NoPopUp;
        m_buttons = eActiveButton.None;
        m_target = null;
        m_okCallBack = m_cancelCallBack = m_otherCallBack = null;
        if (wasOpen)
        {
            UISoundController.GetInstance().PlaySoundById(UISound.POPUP_CLOSE);
            if (onPopupDone != null) onPopupDone();
        }
    }

    private void Open(string panel, PopupType type, eActiveButton buttons, string title, string info, MonoBehaviour target,
        string okCallBack, string cancelCallBack, string otherCallBack)
    {
        bool wasOpen = IsPopupActive();
        ClosePanel();
        m_panelGO = m_prefabGO.transform.Find(panel).gameObject;
        m_panelGO.SetActive(true);
        SetText("TITLE", title);
        SetText("INFO", info);
        // Info popups have one OK; confirm and yes/no popups have YES and NO.
        ShowChild("BTN_POPUP_OK", buttons == eActiveButton.NormalConfirm);
        ShowChild("BTN_POPUP_YES", buttons == eActiveButton.SmallConfirm || buttons == eActiveButton.YesNo);
        ShowChild("BTN_POPUP_NO", buttons == eActiveButton.SmallConfirm || buttons == eActiveButton.YesNo);
        ShowChild("COST", false);

        currentPopUp = type;
        m_buttons = buttons;
        m_target = target;
        m_okCallBack = okCallBack;
        m_cancelCallBack = cancelCallBack;
        m_otherCallBack = otherCallBack;
        UISoundController.GetInstance().PlaySoundById(UISound.POPUP_APPEAR);
        if (!wasOpen && onPopupOpen != null)
        {
            onPopupOpen();
        }
    }

    /// <summary>
    /// Hides the shown panel and its keyboard.
    /// </summary>
    private void ClosePanel()
    {
        if (m_keyboard != null)
        {
            m_keyboard.active = false;
            m_keyboard = null;
        }
        if (m_panelGO != null)
        {
            m_panelGO.SetActive(false);
            m_panelGO = null;
        }
    }

    private void SetText(string childName, string text)
    {
        Transform child = m_panelGO != null ? m_panelGO.transform.Find(childName) : null;
        if (child != null && text != null)
        {
            child.GetComponent<SpriteText>().Text = text;
        }
    }

    private void ShowChild(string childName, bool show)
    {
        Transform child = m_panelGO != null ? m_panelGO.transform.Find(childName) : null;
        if (child != null)
        {
            child.gameObject.SetActive(show);
        }
    }

    #endregion

    #region Buttons

    private void OnPopupOk()
    {
        Close(m_okCallBack, true);
    }

    private void OnPopupCancel()
    {
        Close(m_cancelCallBack, false);
    }

    private void OnPopupOther()
    {
        Close(m_otherCallBack, false);
    }

    /// <summary>
    /// Closes first, so the callback may open the next popup.
    /// </summary>
    private void Close(string callBack, bool isOk)
    {
        MonoBehaviour target = m_target;
        bool isInput = currentPopUp == PopupType.InputPopup;
        string text = m_keyboard != null ? m_keyboard.text : string.Empty;
        HidePopup();
        if (target == null || string.IsNullOrEmpty(callBack))
        {
            return;
        }
        if (isInput && isOk)
        {
            target.SendMessage(callBack, text);
        }
        else
        {
            target.SendMessage(callBack);
        }
    }

    private void OnControllerOk(ref eInputEvent evt)
    {
        if (TakeControllerEvent(ref evt))
        {
            OnPopupOk();
        }
    }

    private void OnControllerBack(ref eInputEvent evt)
    {
        if (TakeControllerEvent(ref evt))
        {
            OnPopupCancel();
        }
    }

    /// <summary>
    /// An open popup marks the pad's event used; a wait popup (no button) then ignores it.
    /// </summary>
    private bool TakeControllerEvent(ref eInputEvent evt)
    {
        if (evt.isDirty || !IsPopupActive())
        {
            return false;
        }
        evt.isDirty = true;
        return m_buttons != eActiveButton.None || currentPopUp != PopupType.InfoPopUp;
    }

    #endregion
}
