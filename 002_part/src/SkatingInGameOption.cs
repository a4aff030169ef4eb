/*
 * Pauses the game and mutes the skater sounds as soon as the component wakes. From then on its
 * four sections (navigation, controls, HUD position, trick list) are switched on and off under one
 * root. The control settings live in PlayerPrefsExt, and each toggle handler writes or forwards
 * its change and then redraws the control page from the stored values. Leaving the level, by
 * restart or by quit, goes through LeaveLevel, which ends the game and loads the loader scene with
 * the next scene's name stored under KEY_CURRENT_SCENE.
 */
using UnityEngine;

/// <summary>
/// The pause menu of a session. Opening it pauses the game (GameController.PauseGame) and mutes
/// the skater; from it the player resumes, restarts the level, quits to the main menu, sets the
/// controls (steering, trucks, stick lock, HUD opacity) and moves the HUD (playing hand, stick
/// position). Its layout is INGAME_OPTION_[res][lang].
/// </summary>
public class SkatingInGameOption : MonoBehaviour
{
	private const string PREFAB_NAME = "INGAME_OPTION_";

	private GameObject m_menuGO;
	private GameObject m_navigationGO;
	private GameObject m_controlGO;
	private GameObject m_positionGO;
	private GameObject m_trickListGO;

	private SpriteText m_steeringText;
	private SpriteText m_trucksText;
	private SpriteText m_stickLockText;
	private SpriteText m_opacityText;

	#region Monobehaviours
	void Awake()
	{
		m_menuGO = Utils.LoadUIPrefab(PREFAB_NAME, transform);
		// Only x is scaled, by CONST.DELTA_RATIO; y and z stay 1.
		m_menuGO.transform.localScale = new Vector3(CONST.DELTA_RATIO, 1, 1);

		m_navigationGO = Utils.FindChildByName(m_menuGO, "NAVIGATION");
		m_controlGO = Utils.FindChildByName(m_menuGO, "ADJUST_CONTROL");
		m_positionGO = Utils.FindChildByName(m_menuGO, "ADJUST_POSITION");
		m_trickListGO = Utils.FindChildByName(m_menuGO, "TRICK_LIST");

		// Handlers are named by string, so renaming an On* method needs the matching string
		// changed here. BTN_DONE reuses OnBack, and BTN_CLOSE calls the public HideTrickList.
		SetupButton(m_navigationGO, "BTN_RESUME", "OnResume");
		SetupButton(m_navigationGO, "BTN_RESTART", "OnRestart");
		SetupButton(m_navigationGO, "BTN_QUIT", "OnQuit");
		SetupButton(m_navigationGO, "BTN_CONTROLS", "OnControls");
		SetupButton(m_navigationGO, "BTN_POSITION", "OnPosition");
		SetupButton(m_navigationGO, "BTN_TRICKS", "OnTricks");
		SetupButton(m_controlGO, "BTN_STEERING", "OnSteering");
		SetupButton(m_controlGO, "BTN_TRUCKS", "OnTrucks");
		SetupButton(m_controlGO, "BTN_STICK_LOCK", "OnStickLock");
		SetupButton(m_controlGO, "BTN_OPACITY", "OnOpacity");
		SetupButton(m_controlGO, "BTN_BACK", "OnBack");
		SetupButton(m_positionGO, "BTN_HAND", "OnHand");
		SetupButton(m_positionGO, "BTN_DONE", "OnBack");
		SetupButton(m_trickListGO, "BTN_CLOSE", "HideTrickList");

		m_steeringText = Utils.FindChildByName(m_controlGO, "STEERING_TEXT").GetComponent<SpriteText>();
		m_trucksText = Utils.FindChildByName(m_controlGO, "TRUCKS_TEXT").GetComponent<SpriteText>();
		m_stickLockText = Utils.FindChildByName(m_controlGO, "STICK_LOCK_TEXT").GetComponent<SpriteText>();
		m_opacityText = Utils.FindChildByName(m_controlGO, "OPACITY_TEXT").GetComponent<SpriteText>();

		// Creating this component opens the menu and pauses the game at once.
		ActivateOption();
	}
	#endregion

	#region Public Method
	public bool IsActive()
	{
		// Open means the root prefab object is itself active, whatever its sections show.
		return m_menuGO.activeSelf;
	}

	/// <summary>
	/// Opens the menu on its first page and pauses the game: music, engine and skater sounds.
	/// </summary>
	public void ActivateOption()
	{
		m_menuGO.SetActive(true);
		ShowState(eIngameOptionState.Navigation);
		// Reopening always starts on navigation with the trick list closed, even if the menu was
		// left on another page.
		m_trickListGO.SetActive(false);
		GameController.INSTANCE.PauseGame();
		SkatingSoundHandler.INSTANCE.mute_sktingFX(true);
	}

	public void DeActivateOption()
	{
		// Only hides the menu; nothing here unpauses or unmutes, since OnResume hands resuming to
		// SkatingGUIHandler.resume_game.
		HideTrickList();
		m_menuGO.SetActive(false);
	}

	public void HideTrickList()
	{
		m_trickListGO.SetActive(false);
	}
	#endregion

	private void SetupButton(GameObject parent, string name, string method)
	{
		Utils.QuickButtonSetup(parent, name, this, method);
	}

	private void ShowState(eIngameOptionState state)
	{
		m_navigationGO.SetActive(state == eIngameOptionState.Navigation);
		m_controlGO.SetActive(state == eIngameOptionState.AdjustControl);
		m_positionGO.SetActive(state == eIngameOptionState.AdjustPosition);
		// The HUD is in edit mode only while the position page shows, so OnBack or BTN_DONE
		// returns it to normal mode.
		SkatingGUIHandler.INSTANCE.ChangeUIMode(state == eIngameOptionState.AdjustPosition ? eUIMode.edit : eUIMode.normal);
		if (state == eIngameOptionState.AdjustControl)
		{
			ShowControlSettings();
		}
	}

	private void ShowControlSettings()
	{
		// Steering is read from CONST.STERRING_TYPE, not from PlayerPrefsExt like the other three
		// settings.
		m_steeringText.Text = Language.Get(CONST.STERRING_TYPE == SteeringSystem.TILT ? "game_options_steering_tilt" : "game_options_steering_stick");
		TruckLevel trucks = (TruckLevel)PlayerPrefsExt.GetInt(CONST.KEY_TRUCKS_TYPE, (int)TruckLevel.MEDIUM);
		// The text key comes from the enum name in lower case, e.g. TruckLevel.MEDIUM gives
		// "game_options_trucks_medium", so renaming a member needs a matching text.
		m_trucksText.Text = Language.Get("game_options_trucks_" + trucks.ToString().ToLower());
		ToggleValue stickLock = (ToggleValue)PlayerPrefsExt.GetInt(CONST.KEY_STICK_LOCK, (int)ToggleValue.ON);
		m_stickLockText.Text = stickLock.ToString();
		int opacity = PlayerPrefsExt.GetInt(CONST.KEY_UI_OPACITY, (int)OpacityLevel.MAX);
		// Stored levels run from 0, but the display counts from 1, so the default MAX reads as
		// (MAX+1)/(MAX+1).
		m_opacityText.Text = (opacity + 1) + "/" + ((int)OpacityLevel.MAX + 1);
	}

	#region Buttons
	private void OnResume()
	{
		UISoundController.GetInstance().PlaySoundById(UISound.CLICK_SOUND);
		SkatingGUIHandler.INSTANCE.resume_game();
	}

	/// <summary>
	/// Runs the level again from the loader, which reloads the current scene.
	/// </summary>
	private void OnRestart()
	{
		UISoundController.GetInstance().PlaySoundById(UISound.CLICK_SOUND);
		SkatingGUIHandler.INSTANCE.restart_game();
		// Restarts the scene stored as current, or the loaded level if none is stored.
		LeaveLevel(PlayerPrefsExt.GetString(CONST.KEY_CURRENT_SCENE, Application.loadedLevelName));
	}

	private void OnQuit()
	{
		UISoundController.GetInstance().PlaySoundById(UISound.CLICK_SOUND);
		SkatingGUIHandler.INSTANCE.exit_game();
		LeaveLevel(CONST.MAIN_MENU);
	}

	private void LeaveLevel(string sceneName)
	{
		GameController.INSTANCE.end_game();
		// The time scale is reset to 1 so the loader and the next scene do not keep whatever speed
		// the pause left.
		GameController.INSTANCE.AdjustTimeScale(1f);
		CONST.GAME_STATE = GameState.UI;
		UIManager.isMultitouchEnabled = false;
		// The loaded level is recorded as previous before the target is stored as current.
		PlayerPrefsExt.SetString(CONST.KEY_PREV_SCENE, Application.loadedLevelName);
		PlayerPrefsExt.SetString(CONST.KEY_CURRENT_SCENE, sceneName);
		Application.LoadLevel(CONST.LOADER);
	}

	private void OnControls()
	{
		UISoundController.GetInstance().PlaySoundById(UISound.CLICK_SOUND);
		ShowState(eIngameOptionState.AdjustControl);
	}

	private void OnPosition()
	{
		UISoundController.GetInstance().PlaySoundById(UISound.CLICK_SOUND);
		ShowState(eIngameOptionState.AdjustPosition);
	}

	private void OnBack()
	{
		UISoundController.GetInstance().PlaySoundById(UISound.CLICK_SOUND);
		ShowState(eIngameOptionState.Navigation);
	}

	private void OnTricks()
	{
		UISoundController.GetInstance().PlaySoundById(UISound.CLICK_SOUND);
		m_trickListGO.SetActive(true);
	}

	private void OnSteering()
	{
		// The new type is set through SkatingGUIHandler; the redraw then reads it back from
		// CONST.STERRING_TYPE.
		SkatingGUIHandler.INSTANCE.change_steer(CONST.STERRING_TYPE == SteeringSystem.STICK ? SteeringSystem.TILT : SteeringSystem.STICK);
		ShowControlSettings();
	}

	/// <summary>
	/// Steps the trucks from loosest to tightest and round again; the steering takes it at once.
	/// </summary>
	private void OnTrucks()
	{
		// Cycles with wrap-around: a stored value of MAX becomes 0, and when nothing is stored the
		// default MEDIUM moves to the next level.
		int trucks = (PlayerPrefsExt.GetInt(CONST.KEY_TRUCKS_TYPE, (int)TruckLevel.MEDIUM) + 1) % ((int)TruckLevel.MAX + 1);
		PlayerPrefsExt.SetInt(CONST.KEY_TRUCKS_TYPE, trucks);
		// The level indexes CONST.TIGHTNESS_FACTOR, so that table needs MAX+1 entries.
		CONST.STEERING_VALUE = CONST.TIGHTNESS_FACTOR[trucks];
		ShowControlSettings();
	}

	private void OnStickLock()
	{
		ToggleValue stickLock = (ToggleValue)PlayerPrefsExt.GetInt(CONST.KEY_STICK_LOCK, (int)ToggleValue.ON);
		// The flipped value is saved first, so sync_stick_lock and the redraw both see the new
		// state.
		PlayerPrefsExt.SetInt(CONST.KEY_STICK_LOCK, (int)(stickLock == ToggleValue.ON ? ToggleValue.OFF : ToggleValue.ON));
		SkatingGUIHandler.INSTANCE.sync_stick_lock();
		ShowControlSettings();
	}

	private void OnOpacity()
	{
		// Wraps like the trucks, but the new level is not saved here; the redraw shows whatever
		// set_opacity leaves under KEY_UI_OPACITY.
		int opacity = (PlayerPrefsExt.GetInt(CONST.KEY_UI_OPACITY, (int)OpacityLevel.MAX) + 1) % ((int)OpacityLevel.MAX + 1);
		SkatingGUIHandler.INSTANCE.set_opacity((OpacityLevel)opacity);
		ShowControlSettings();
	}

	private void OnHand()
	{
		// The new hand is the opposite of the one SkatingEditModeHandler reports. It is saved,
		// copied into CONST.PLAYING_HAND, and applied to the HUD.
		PlayingHand hand = SkatingEditModeHandler.GetHandSettings() == PlayingHand.RightHanded ? PlayingHand.LeftHanded : PlayingHand.RightHanded;
		PlayerPrefsExt.SetInt(CONST.KEY_UI_PLAYING_HAND, (int)hand);
		CONST.PLAYING_HAND = hand;
		SkatingGUIHandler.INSTANCE.editModeHandler.setHandPosition(hand);
	}
	#endregion
}
