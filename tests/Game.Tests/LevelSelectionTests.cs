/*
 * Checks scene navigation through the locker room (CHARA_MOD) for each mode, and the locked-track
 * flow on level selection, by tapping buttons and reading Application.loadedLevelName and the
 * profile's EXP and lock state.
 */
using UnityEngine;
using Xunit;
using static TestRun;

public class LevelSelectionTests
{
	[Fact]
	public void EachModePassesThroughTheLockerRoomAndBackReturnsThere()
	{
		TestRun.Boot();
		// BTN_POPUP_OK closes the popup shown on entering the locker room.
		Run("frames 60", "tap BTN_FREE_SKATE", "frames 30", "tap BTN_POPUP_OK");
		Assert.Equal(CONST.CHARA_MOD, Application.loadedLevelName);
		Assert.Equal(GameMode.FreeSkate, CONST.GAME_MODE);

		Run("tap BTN_CONTINUE", "frames 30");
		Assert.Equal(CONST.LEVEL_SELECTION, Application.loadedLevelName);
		// Back retraces the path: level selection, then locker room, then main menu.
		Run("tap BTN_BACK", "frames 30");
		Assert.Equal(CONST.CHARA_MOD, Application.loadedLevelName);
		Run("tap BTN_BACK", "frames 30");
		Assert.Equal(CONST.MAIN_MENU, Application.loadedLevelName);

		Run("tap BTN_MULTIPLAYER", "frames 30");
		Assert.Equal(CONST.CHARA_MOD, Application.loadedLevelName);
		Run("tap BTN_CONTINUE", "frames 30");
		// In multiplayer, continue leads to the multiplayer screen instead of level selection.
		Assert.Equal(CONST.MULTI_PLAYER, Application.loadedLevelName);
	}

	[Fact]
	public void LockedTrackSellsForItsExpOrOffersTheShop()
	{
		TestRun.Boot();
		Run("frames 60");
		PlayerProfile profile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		string output = Run("tap BTN_CAREER", "frames 30", "tap BTN_POPUP_OK", "tap BTN_CONTINUE", "frames 30",
			"tap BTN_RIGHT_ARROW", "tap BTN_PLAY", "screen");

		// Army Base (second in unlock order) costs 4,000 EXP; a new profile has 1,500: the shop is offered, and its back returns.
		Assert.Contains("TEXT_TRACK_NAME: Army Base", output);
		Assert.Contains("LARGE/INFO: " + Language.Get(EN_LANG.EMPTY_EXP), output);
		Run("tap BTN_POPUP_YES", "frames 30");
		Assert.Equal(CONST.SKATE_SHOP, Application.loadedLevelName);
		Run("tap BTN_BACK", "frames 30");
		Assert.Equal(CONST.LEVEL_SELECTION, Application.loadedLevelName);
		// The shop round trip took no EXP and left track 1 locked.
		Assert.Equal(1500, profile.ExpPoint);
		Assert.True(profile.IsLevelLocked(1));

		// With enough EXP: no changes nothing; yes takes the cost, unlocks the track and starts it.
		profile.ExpPoint = 5000;
		Run("tap BTN_RIGHT_ARROW", "tap BTN_PLAY", "tap BTN_POPUP_NO");
		Assert.Equal(5000, profile.ExpPoint);
		Assert.True(profile.IsLevelLocked(1));
		Run("tap BTN_PLAY", "tap BTN_POPUP_YES", "frames 5");
		// 5,000 less the 4,000 cost leaves 1,000.
		Assert.Equal(1000, profile.ExpPoint);
		Assert.False(profile.IsLevelLocked(1));
		// "frames 5" gives the track's scene time to load.
		Assert.Equal("armybase", Application.loadedLevelName);
	}
}
