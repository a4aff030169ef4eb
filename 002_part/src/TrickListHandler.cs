using UnityEngine;

/// <summary>
/// The move list over the current screen (layout TRICK_LIST_[res][lang]): for each trick button,
/// the trick it gives alone and with each direction, as SkatingEngine names them (group + "", U,
/// D, L, R). A pad shows its button beside each row. Close, or the pad's OK or back, closes it.
/// onTrickListOpen and onTrickListDone tell the screen beneath that it lost and got back its input.
/// </summary>
public class TrickListHandler : MonoBehaviour
{
	public delegate void TrickListEventHandler();
	public static TrickListEventHandler onTrickListOpen;
	public static TrickListEventHandler onTrickListDone;

	private const string PREFAB_NAME = "TRICK_LIST_";

	/// <summary>
	/// Row object, pad button (RRControllerAmazon: ollie 0, kick 1, grab 2, grind 3), then the trick
	/// texts alone, up, down, left, right (null: none).
	/// </summary>
	private static readonly string[][] ROWS = new string[][]
	{
		new string[] { "OLLIE", "A", "tricks_ollie", "tricks_ollie", "tricks_nollie", "tricks_shuvitingame", "tricks_shuvitingame" },
		new string[] { "KICK", "B", "tricks_kickflip", "tricks_nollie_kickflip", "tricks_impossible", "tricks_heelflip", "tricks_nollie_heelflip" },
		new string[] { "GRAB", "X", "tricks_method_air", "tricks_rocket_air", "tricks_japan_air", "tricks_judo_air", "tricks_stalefish" },
		new string[] { "GROUND_GRAB", "X", "tricks_boneless", "tricks_airwalk", "tricks_benihana", "tricks_no_comply", "tricks_hand_flip" },
		new string[] { "GRIND", "Y", "tricks_50_50_grind", "tricks_nose_grind", "tricks_50_0_grind", "tricks_nose_slide", "tricks_tail_slide" },
		new string[] { "MANUAL", null, null, "tricks_nose_manual", "tricks_manual", "tricks_egg_plant", "tricks_hand_plant" }
	};
	private static readonly string[] DIRECTIONS = { null, "u", "d", "l", "r" };

	private static TrickListHandler INSTANCE = null;

	private GameObject m_prefabGO;

	/// <summary>
	/// Opens the list for that controller's buttons; an open one is refilled.
	/// </summary>
	public static TrickListHandler Show(eControllerType controller)
	{
		if (INSTANCE == null)
		{
			INSTANCE = new GameObject("TrickList").AddComponent<TrickListHandler>();
		}
		INSTANCE.Fill(controller);
		return INSTANCE;
	}

	#region MonoBehaviour functions

	void Awake()
	{
		m_prefabGO = Utils.LoadUIPrefab(PREFAB_NAME, transform);
		Utils.FindChildByName(m_prefabGO, "TITLE").GetComponent<SpriteText>().Text = Language.Get("tricklist_title");
		Utils.QuickButtonSetup(m_prefabGO, "BTN_CLOSE", this, "OnClose");

		RRInput.Instance.BindOkEvent(OnControllerClose);
		RRInput.Instance.BindCancelEvent(OnControllerClose);
		RRInput.Instance.BindDeviceBackEvent(OnControllerClose);

		UISoundController.GetInstance().PlaySoundById(UISound.POPUP_APPEAR);
		if (onTrickListOpen != null)
		{
			onTrickListOpen();
		}
	}

	void OnDestroy()
	{
		RRInput.Instance.UnbindOkEvent(OnControllerClose);
		RRInput.Instance.UnbindCancelEvent(OnControllerClose);
		RRInput.Instance.UnbindDeviceBackEvent(OnControllerClose);
	}

	#endregion

	/// <summary>
	/// Each row reads "button: trick / Up trick / ..."; the keyboard and the touch screen name the
	/// on-screen buttons, a pad adds its own button.
	/// </summary>
	private void Fill(eControllerType controller)
	{
		bool isPad = controller != eControllerType.Keyboard && controller != eControllerType.Hardware;
		foreach (string[] row in ROWS)
		{
			string text = Language.Get("tricklist_" + row[0].ToLower());
			if (isPad && row[1] != null)
			{
				text += " (" + row[1] + ")";
			}
			text += ":";
			string separator = " ";
			for (int i = 0; i < DIRECTIONS.Length; i++)
			{
				string trick = row[2 + i];
				if (trick == null)
				{
					continue;
				}
				text += separator + (DIRECTIONS[i] == null ? "" : Language.Get("tricklist_dir_" + DIRECTIONS[i]) + " ") + Language.Get(trick);
				separator = " / ";
			}
			Utils.FindChildByName(m_prefabGO, row[0]).GetComponent<SpriteText>().Text = text;
		}
	}

	/// <summary>
	/// The screen beneath hears onTrickListDone once the list is gone.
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
		if (onTrickListDone != null)
		{
			onTrickListDone();
		}
	}

	private void OnControllerClose(ref eInputEvent evt)
	{
		if (!evt.isDirty)
		{
			evt.isDirty = true;
			OnClose();
		}
	}
}
