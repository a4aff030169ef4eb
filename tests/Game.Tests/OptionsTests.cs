/*
 * Opens the options screen from a fresh run and checks each tab: stepping the music level with its
 * wrap-around, stored value and volume; renaming, which trims, collapses inner spaces, upper-cases
 * and refuses invalid or empty names; switching language, which reloads the screen in the _ASIA
 * layouts for JA; and resetting profile and settings. Each test ends by tapping BTN_BACK to leave
 * the options screen.
 */
using UnityEngine;
using Xunit;
using static TestRun;

public class OptionsTests
{
	/// <summary>
	/// A fresh run, from the main menu into the options screen.
	/// </summary>
	static void OpenOptions()
	{
		TestRun.Boot();
		Run("frames 30", "tap BTN_OPTIONS", "frames 30");
		// Fails at once if the options scene did not open, before any tab is tapped.
		Assert.NotNull(Object.FindObjectOfType<OptionMenuHandler>());
	}

	static PlayerProfile Profile
	{
		// Read on each use, so a test sees the current profile after rename or reset.
		get { return PlayerProfileManager.GetInstance().GetCurrentProfile(); }
	}

	[Fact]
	public void VolumeStepStoresTheLevelAndChangesTheMusicVolume()
	{
		OpenOptions();
		AudioSource music = UISoundController.GetInstance().UIMusic;
		// One right step from the starting level gives HIGH, whose volume is VOLUME_FACTOR[3].
		string screen = Run("tap SETTINGS_BTN", "tap MUSIC_FX/RIGHT", "screen");

		Assert.True(music.isPlaying);
		Assert.Equal((int)AudioLevel.HIGH, PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL, -1));
		Assert.Equal(CONST.VOLUME_FACTOR[3], music.volume);
		Assert.Contains("MUSIC_FX/TOGGLE_TEXT: High", screen);

		// Stepping left past OFF wraps round to MAX.
		Run("tap MUSIC_FX/LEFT", "tap MUSIC_FX/LEFT", "tap MUSIC_FX/LEFT");
		Assert.Equal(0f, music.volume);
		Run("tap MUSIC_FX/LEFT");
		Assert.Equal((int)AudioLevel.MAX, PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL, -1));
		Assert.Equal(1f, music.volume);
		Run("tap BTN_BACK", "frames 30");
	}

	[Fact]
	public void RenameValidatesAndStoresTheNameUpperCased()
	{
		OpenOptions();
		// "  kickflip   kid " is trimmed, its run of inner spaces becomes one and it is
		// upper-cased, both on the profile and under KEY_PLAYER_PROFILE plus the profile index.
		string screen = Run("tap PROFILES_BTN", "tap BTN_RENAME", "type   kickflip   kid ", "frames 1", "screen");
		Assert.Equal("KICKFLIP KID", Profile.Name);
		Assert.Equal("KICKFLIP KID", PlayerPrefsExt.GetString(CONST.KEY_PLAYER_PROFILE + Profile.ProfileIndex, ""));
		Assert.Contains("DETAILS/1_NAME: KICKFLIP KID", screen);

		// A name with characters a name may not hold: a warning, the name stays.
		screen = Run("tap BTN_RENAME", "type a<b>c", "frames 1", "screen");
		Assert.Contains("INFO: " + Language.Get("popup_not_valid_text"), screen);
		Assert.Equal("KICKFLIP KID", Profile.Name);
		Run("tap BTN_POPUP_OK");

		// An empty name is refused: the name prompt comes back and nothing is stored.
		Run("tap BTN_RENAME", "type", "frames 1");
		Assert.Equal(PopupType.InputPopup, PopUpController.GetInstance().currentPopUp);
		Assert.Equal("KICKFLIP KID", Profile.Name);
		Run("tap BTN_POPUP_CANCEL", "tap BTN_BACK", "frames 30");
	}

	[Fact]
	public void LanguageSwitchStoresItAndReloadsTheScreenInItsLayouts()
	{
		OpenOptions();
		// Choosing JA reloads OPTION_MENU, so the assertions read the new scene.
		Run("tap LANGUAGES_BTN", "tap JA", "frames 30");

		Assert.Equal(LanguageCode.JA, Language.CurrentLanguage());
		Assert.Equal(LanguageCode.JA, GAME_SETTINGS.Language);
		Assert.Equal(CONST.OPTION_MENU, Application.loadedLevelName);
		string screen = Run("screen");
		// Reopened on the language tab.
		Assert.Contains("OptionMenu/OPTION_MENU_1136_ASIA(Clone)/LANGUAGES/EN", screen);
		Assert.NotNull(GameObject.Find("PopUpController/POPUP_1136_ASIA(Clone)"));

		// And back: the shared layouts again.
		screen = Run("tap EN", "frames 30", "screen");
		Assert.Equal(LanguageCode.EN, GAME_SETTINGS.Language);
		Assert.Contains("OptionMenu/OPTION_MENU_1136(Clone)/LANGUAGES/EN", screen);
		Run("tap BTN_BACK", "frames 30");
	}

	[Fact]
	public void ResetClearsTheProfileThenAsksForAName()
	{
		OpenOptions();
		// Changed before the reset so that its effect can be seen.
		Profile.ExpPoint = 9000;
		Profile.CareerPTS = 1234;
		Profile.UnlockBoard(UnlockKey.Board2);
		// Two right steps from the starting level reach volume 1.
		Run("tap SETTINGS_BTN", "tap MUSIC_FX/RIGHT", "tap MUSIC_FX/RIGHT");
		Assert.Equal(1f, UISoundController.GetInstance().UIMusic.volume);

		Run("tap PROFILES_BTN", "tap BTN_RESET", "tap BTN_POPUP_YES");

		Assert.Equal(PLAYER_CONST.DEFAULT_EXP_PTS, Profile.ExpPoint);
		Assert.Equal(0L, Profile.CareerPTS);
		Assert.True(Profile.IsBoardLocked(1));
		// The settings are reset too, and the music follows at once.
		Assert.Equal(2, PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL, -1));
		Assert.Equal(CONST.VOLUME_FACTOR[2], UISoundController.GetInstance().UIMusic.volume);
		// After the reset the name prompt is open, so typing sets the new name.
		Assert.Equal(PopupType.InputPopup, PopUpController.GetInstance().currentPopUp);

		Run("type new rider", "frames 1");
		Assert.Equal("NEW RIDER", Profile.Name);
		Run("tap BTN_BACK", "frames 30");
	}
}
