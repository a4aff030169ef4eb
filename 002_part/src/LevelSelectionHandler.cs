using UnityEngine;

/// <summary>
/// The level selection: the arrows step through the tracks in unlock order (in the lite app only
/// the lite tracks), showing each one's name and whether it is locked. Play on a locked track
/// offers its unlock for PLAYER_CONST.TRACK_UNLOCK_COST EXP, as the locker room sells an item;
/// otherwise it makes the track the profile's level and loads its scene through the loader.
/// Back goes to the locker room.
/// </summary>
public class LevelSelectionHandler : UIController
{
	#region Fields

	/// <summary>
	/// Unlock-order positions of the lite app's tracks, as the leaderboard's lite cycle has them.
	/// </summary>
	private static readonly int[] c_liteTracks = new int[] { 0, 1, 6, 7 };
	private static readonly int[] c_allTracks = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };

	private int[] m_tracks;
	private int m_position;
	private PlayerProfile m_profile;
	private SpriteText m_trackName;
	private SpriteText m_lockText;

	#endregion

	#region MonoBehaviour functions

	public override void Awake()
	{
		CONST.GAME_STATE = GameState.UI;
		prefabName = "LEVEL_SELECTION_";
		base.Awake();
	}

	public override void Start()
	{
		base.Start();

		m_profile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		m_tracks = CONST.APP_TYPE == AppType.lite ? c_liteTracks : c_allTracks;
		// Opens on the profile's level when it is one of the offered tracks.
		m_position = System.Array.IndexOf(m_tracks, m_profile.LevelIndex);
		if (m_position < 0)
		{
			m_position = 0;
		}

		GameObject trackGO = Utils.FindChildByName(prefabGO, "TRACK");
		m_trackName = Utils.FindChildByName(trackGO, "TEXT_TRACK_NAME").GetComponent<SpriteText>();
		m_lockText = Utils.FindChildByName(trackGO, "TEXT_LOCKED").GetComponent<SpriteText>();
		m_lockText.Text = Language.Get(EN_LANG.LOCK_TEXT);

		GameObject buttonsGO = Utils.FindChildByName(prefabGO, "BUTTONS");
		GameObject back = Utils.QuickButtonSetup(buttonsGO, "BTN_BACK", this, "OnBack").gameObject;
		GameObject left = Utils.QuickButtonSetup(buttonsGO, "BTN_LEFT_ARROW", this, "OnPrevTrack").gameObject;
		GameObject right = Utils.QuickButtonSetup(buttonsGO, "BTN_RIGHT_ARROW", this, "OnNextTrack").gameObject;
		GameObject play = Utils.QuickButtonSetup(buttonsGO, "BTN_PLAY", this, "OnPlay").gameObject;

		AddNavButton(back, null, new GameObject[] { play }, new GameObject[] { left }, null, "OnBack");
		AddNavButton(left, null, new GameObject[] { right }, null, new GameObject[] { back }, "OnPrevTrack");
		AddNavButton(right, new GameObject[] { left }, null, null, new GameObject[] { play }, "OnNextTrack");
		AddNavButton(play, new GameObject[] { back }, null, new GameObject[] { right }, null, "OnPlay");

		SyncTrack();

		if (RRInput.AnyActiveController())
		{
			Invoke("FindNextNav", 0.3f);
		}
	}

	#endregion

	private int LevelIndex
	{
		get { return m_tracks[m_position]; }
	}

	private void SyncTrack()
	{
		m_trackName.Text = PLAYER_CONST.GetTrackTitle(LevelIndex);
		m_lockText.Hide(!m_profile.IsLevelLocked(LevelIndex));
	}

	#region UI Button callbacks

	private void OnPrevTrack()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_position = (m_position - 1 + m_tracks.Length) % m_tracks.Length;
		SyncTrack();
	}

	private void OnNextTrack()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		m_position = (m_position + 1) % m_tracks.Length;
		SyncTrack();
	}

	private void OnPlay()
	{
		eTrackType track = PLAYER_CONST.GetTrackUnlockOrder(LevelIndex);
		if (m_profile.IsLevelLocked(LevelIndex))
		{
			int cost = PLAYER_CONST.TRACK_UNLOCK_COST[track];
			if (m_profile.ExpPoint >= cost)
			{
				PlaySoundById(UISound.CLICK_SOUND);
				PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get("popup_purchase_track"), Language.Get("track_select_btn_purchase"), this, "OnPurchaseConfirm", null, true, cost);
			}
			else
			{
				PlaySoundById(UISound.LOCKED_SOUND);
				PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.EMPTY_EXP), Language.Get("text_not_cash_title"), this, "OnBuyPoint", null, true, cost);
			}
			return;
		}

		PlaySoundById(UISound.CONTINUE_SOUND);
		m_profile.LevelIndex = LevelIndex;
		CONST.LEVEL_TYPE = track;
		// The screens after the session (Upgrade in the lite app) come back here.
		CONST.NEXT_LEVEL = CONST.LEVEL_SELECTION;
		StartCoroutine(LoadLevelByName(PLAYER_CONST.TRACK_SPEC[track].levelName));
	}

	/// <summary>
	/// Runs from the confirm popup: takes the track's cost, unlocks it as the profile's level and starts it.
	/// </summary>
	private void OnPurchaseConfirm()
	{
		m_profile.ExpPoint -= PLAYER_CONST.TRACK_UNLOCK_COST[PLAYER_CONST.GetTrackUnlockOrder(LevelIndex)];
		m_profile.UnlockLevel(LevelIndex, true);
		SyncTrack();
		OnPlay();
	}

	/// <summary>
	/// Runs from the not-enough-EXP popup: the shop, whose back returns here.
	/// </summary>
	private void OnBuyPoint()
	{
		PlaySoundById(UISound.CLICK_SOUND);
		StartCoroutine(LoadLevelByName(CONST.SKATE_SHOP));
	}

	private void OnBack()
	{
		PlaySoundById(UISound.BACK_SOUND);
		StartCoroutine(LoadLevelByName(CONST.CHARA_MOD));
	}

	#endregion

	#region Controller Navigation

	protected override void OnEnableImpl()
	{
		RRInput.Instance.BindNavigateEvent(OnNavMove);
		RRInput.Instance.BindOkEvent(OnNavSelect);
		RRInput.Instance.BindCancelEvent(OnControllerBack);
		RRInput.Instance.BindDeviceBackEvent(OnControllerBack);
	}

	protected override void OnDisableImpl()
	{
		RRInput.Instance.UnbindNavigateEvent(OnNavMove);
		RRInput.Instance.UnbindOkEvent(OnNavSelect);
		RRInput.Instance.UnbindCancelEvent(OnControllerBack);
		RRInput.Instance.UnbindDeviceBackEvent(OnControllerBack);
	}

	private void OnControllerBack(ref eInputEvent evt)
	{
		if (!evt.isDirty && CanBeActiveNav())
		{
			OnBack();
		}
	}

	#endregion
}
