using UnityEngine;

/// <summary>
/// How to play: pages of instructions over the current screen (layout TUTORIAL_[res][lang]), one
/// at a time. Next on the last page, close, or the pad's back closes it. onTutorialOpen and
/// onTutorialDone tell the screen beneath that it lost and got back its input.
/// </summary>
public class TutorialHandler : MonoBehaviour
{
	public delegate void TutorialEventHandler();
	public static TutorialEventHandler onTutorialOpen;
	public static TutorialEventHandler onTutorialDone;

	private const string PREFAB_NAME = "TUTORIAL_";
	/// <summary>
	/// Pages are the texts tutorial_page_1 .. tutorial_page_PAGE_COUNT.
	/// </summary>
	public const int PAGE_COUNT = 5;

	private static TutorialHandler INSTANCE = null;

	private GameObject m_prefabGO;
	private SpriteText m_pageText;
	private SpriteText m_pageNumber;
	private int m_page;

	/// <summary>
	/// Opens the tutorial on its first page; an open one stays as it is.
	/// </summary>
	public static TutorialHandler Show()
	{
		if (INSTANCE == null)
		{
			INSTANCE = new GameObject("Tutorial").AddComponent<TutorialHandler>();
		}
		return INSTANCE;
	}

	#region MonoBehaviour functions

	void Awake()
	{
		m_prefabGO = Utils.LoadUIPrefab(PREFAB_NAME, transform);
		Utils.FindChildByName(m_prefabGO, "TITLE").GetComponent<SpriteText>().Text = Language.Get("tutorial_title");
		m_pageText = Utils.FindChildByName(m_prefabGO, "PAGE").GetComponent<SpriteText>();
		m_pageNumber = Utils.FindChildByName(m_prefabGO, "PAGE_NUMBER").GetComponent<SpriteText>();
		Utils.QuickButtonSetup(m_prefabGO, "BTN_NEXT", this, "OnNext");
		Utils.QuickButtonSetup(m_prefabGO, "BTN_PREV", this, "OnPrev");
		Utils.QuickButtonSetup(m_prefabGO, "BTN_CLOSE", this, "OnClose");

		RRInput.Instance.BindOkEvent(OnControllerOk);
		RRInput.Instance.BindCancelEvent(OnControllerBack);
		RRInput.Instance.BindDeviceBackEvent(OnControllerBack);
		RRInput.Instance.BindNavigateEvent(OnNavigate);

		ShowPage(0);
		UISoundController.GetInstance().PlaySoundById(UISound.POPUP_APPEAR);
		if (onTutorialOpen != null)
		{
			onTutorialOpen();
		}
	}

	void OnDestroy()
	{
		RRInput.Instance.UnbindOkEvent(OnControllerOk);
		RRInput.Instance.UnbindCancelEvent(OnControllerBack);
		RRInput.Instance.UnbindDeviceBackEvent(OnControllerBack);
		RRInput.Instance.UnbindNavigateEvent(OnNavigate);
	}

	#endregion

	private void ShowPage(int page)
	{
		m_page = Mathf.Clamp(page, 0, PAGE_COUNT - 1);
		m_pageText.Text = Language.Get("tutorial_page_" + (m_page + 1));
		m_pageNumber.Text = (m_page + 1) + "/" + PAGE_COUNT;
		// No previous page on the first one.
		Utils.FindChildByName(m_prefabGO, "BTN_PREV").SetActive(m_page > 0);
	}

	#region Buttons

	public void OnNext()
	{
		if (m_page + 1 >= PAGE_COUNT)
		{
			OnClose();
			return;
		}
		UISoundController.GetInstance().PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
		ShowPage(m_page + 1);
	}

	public void OnPrev()
	{
		UISoundController.GetInstance().PlaySoundById(UISound.CHANGE_SELECTION_SOUND);
		ShowPage(m_page - 1);
	}

	/// <summary>
	/// The screen beneath hears onTutorialDone once the tutorial is gone.
	/// </summary>
	public void OnClose()
	{
		if (INSTANCE != this)
		{
			return;
		}
		INSTANCE = null;
		UISoundController.GetInstance().PlaySoundById(UISound.POPUP_CLOSE);
		Destroy(gameObject);
		if (onTutorialDone != null)
		{
			onTutorialDone();
		}
	}

	#endregion

	#region Controller

	private void OnControllerOk(ref eInputEvent evt)
	{
		if (!evt.isDirty)
		{
			evt.isDirty = true;
			OnNext();
		}
	}

	private void OnControllerBack(ref eInputEvent evt)
	{
		if (!evt.isDirty)
		{
			evt.isDirty = true;
			OnClose();
		}
	}

	private void OnNavigate(RRInput.eInputNavigation direction, ref eInputEvent evt)
	{
		if (evt.isDirty)
		{
			return;
		}
		if (direction == RRInput.eInputNavigation.Right)
		{
			evt.isDirty = true;
			OnNext();
		}
		else if (direction == RRInput.eInputNavigation.Left)
		{
			evt.isDirty = true;
			OnPrev();
		}
	}

	#endregion
}
