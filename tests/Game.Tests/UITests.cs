// Moving between screens, a popup calling back its target, gamepad navigation; in-process through the Player.
using System.IO;
using Player;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test starts from a fresh run, drives the Player with command lines whose printed output is
/// discarded, and then checks the loaded scene, the stored scene keys or static state.
/// </summary>
public class UITests
{
	/// <summary>A fresh run up to its first screen, the main menu; then firstScene, when given, loaded.</summary>
	static void Boot(string firstScene = null, bool withPad = false)
	{
		TestRun.Boot();
		// The pad is registered before any frame runs, so the main menu already sees it on its
		// first frames; the gamepad test expects Career to be focused from the start.
		if (withPad) Host.SetJoystickNames("Amazon Fire Game Controller");
		Runner.Run("frames 60", TextWriter.Null);
		if (firstScene == null) return;
		// The first screen is loaded directly over the main menu instead of being reached through
		// its buttons.
		Application.LoadLevel(firstScene);
		Runner.Run("frames 30", TextWriter.Null);
	}

	[Fact]
	public void CongratsContinuesToMainMenuWhichRecordsTheScenesAndSetsTheMode()
	{
		Boot(CONST.CONGRATS);
		Assert.Equal(CONST.CONGRATS, Application.loadedLevelName);

		Runner.Run("tap BTN_CONTINUE", TextWriter.Null);
		Runner.Run("frames 30", TextWriter.Null);
		Assert.Equal(CONST.MAIN_MENU, Application.loadedLevelName);
		// Leaving a screen stores it as the previous scene and its destination as the current one.
		Assert.Equal(CONST.CONGRATS, PlayerPrefsExt.GetString(CONST.KEY_PREV_SCENE, ""));
		Assert.Equal(CONST.MAIN_MENU, PlayerPrefsExt.GetString(CONST.KEY_CURRENT_SCENE, ""));

		Runner.Run("tap BTN_FREE_SKATE", TextWriter.Null);
		// Only the stored scene keys are checked after these five frames, not the loaded level.
		Runner.Run("frames 5", TextWriter.Null);
		Assert.Equal(GameMode.FreeSkate, CONST.GAME_MODE);
		Assert.Equal(CONST.MAIN_MENU, PlayerPrefsExt.GetString(CONST.KEY_PREV_SCENE, ""));
		Assert.Equal(CONST.CHARA_MOD, PlayerPrefsExt.GetString(CONST.KEY_CURRENT_SCENE, ""));
	}

	[Fact]
	public void PopupCallsBackItsTarget()
	{
		Boot();
		MainMenuHandler menu = UnityEngine.Object.FindObjectOfType<MainMenuHandler>();
		PopUpController popup = PopUpController.GetInstance();

		// The name popup hands the typed text to its OK callback; an invalid name warns, and closing the warning asks again.
		popup.TakeUserName("", menu, "OnCreateProfileName");
		// A name of only '#' characters is rejected, so one frame later the warning popup is
		// showing instead of the callback running.
		Runner.Run("type ###", TextWriter.Null);
		Runner.Run("frames 1", TextWriter.Null);
		Assert.Equal(PopupType.InfoPopUp, popup.currentPopUp);
		Runner.Run("tap BTN_POPUP_OK", TextWriter.Null);
		Assert.Equal(PopupType.InputPopup, popup.currentPopUp);
		Runner.Run("type skater", TextWriter.Null);
		Runner.Run("frames 1", TextWriter.Null);
		Assert.False(popup.IsPopupActive());
		// The accepted name is stored upper-cased, so "skater" becomes "SKATER".
		Assert.Equal("SKATER", PlayerProfileManager.GetInstance().GetCurrentProfile().Name);

		// A confirm popup reaches a private callback of its target; cancelling calls nothing.
		popup.ShowSmallConfirmPopup("?", "", menu, "OnExtras");
		Runner.Run("tap BTN_POPUP_NO", TextWriter.Null);
		Runner.Run("frames 5", TextWriter.Null);
		Assert.False(popup.IsPopupActive());
		Assert.Equal(CONST.MAIN_MENU, Application.loadedLevelName);
		popup.ShowSmallConfirmPopup("?", "", menu, "OnExtras");
		Runner.Run("tap BTN_POPUP_YES", TextWriter.Null);
		// This is checked with no frames run after the tap, so the callback records the new scene
		// within the tap itself.
		Assert.Equal(CONST.EXTRAS_MENU, PlayerPrefsExt.GetString(CONST.KEY_CURRENT_SCENE, ""));
	}

	[Fact]
	public void GamepadMovesFocusAndPressesTheFocusedButton()
	{
		Boot(null, true);
		UIButton career = Runner.FindActive("BTN_CAREER").GetComponent<UIButton>();
		UIButton multiPlayer = Runner.FindActive("BTN_MULTIPLAYER").GetComponent<UIButton>();
		Assert.Equal(UIButton.CONTROL_STATE.OVER, career.controlState);

		// Down moves focus from Career to MultiPlayer, so Career returns to NORMAL while
		// MultiPlayer becomes OVER.
		Runner.Run("key down", TextWriter.Null);
		Runner.Run("frames 1", TextWriter.Null);
		Assert.Equal(UIButton.CONTROL_STATE.NORMAL, career.controlState);
		Assert.Equal(UIButton.CONTROL_STATE.OVER, multiPlayer.controlState);

		// Button 0 presses whichever button has focus, which is MultiPlayer here.
		Runner.Run("key joystick button 0", TextWriter.Null);
		Runner.Run("frames 2", TextWriter.Null);
		Assert.Equal(GameMode.MultiPlayer, CONST.GAME_MODE);
		Assert.Equal(CONST.CHARA_MOD, PlayerPrefsExt.GetString(CONST.KEY_CURRENT_SCENE, ""));
	}
}
