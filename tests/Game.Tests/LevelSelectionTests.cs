using UnityEngine;
using Xunit;
using static TestRun;

public class LevelSelectionTests
{
	[Fact]
	public void EachModePassesThroughTheLockerRoomAndBackReturnsThere()
	{
		TestRun.Boot();
		Run("frames 60", "tap BTN_FREE_SKATE", "frames 30", "tap BTN_POPUP_OK");
		Assert.Equal(CONST.CHARA_MOD, Application.loadedLevelName);
		Assert.Equal(GameMode.FreeSkate, CONST.GAME_MODE);

		Run("tap BTN_CONTINUE", "frames 30");
		Assert.Equal(CONST.LEVEL_SELECTION, Application.loadedLevelName);
		Run("tap BTN_BACK", "frames 30");
		Assert.Equal(CONST.CHARA_MOD, Application.loadedLevelName);
		Run("tap BTN_BACK", "frames 30");
		Assert.Equal(CONST.MAIN_MENU, Application.loadedLevelName);

		Run("tap BTN_MULTIPLAYER", "frames 30");
		Assert.Equal(CONST.CHARA_MOD, Application.loadedLevelName);
		Run("tap BTN_CONTINUE", "frames 30");
		Assert.Equal(CONST.MULTI_PLAYER, Application.loadedLevelName);
	}

	[Fact]
	public void RefusesLockedTrackAndStartsUnlockedOne()
	{
		TestRun.Boot();
		string output = Run("frames 30", "tap BTN_CAREER", "frames 30", "tap BTN_POPUP_OK", "tap BTN_CONTINUE", "frames 30", "tap BTN_RIGHT_ARROW", "tap BTN_PLAY", "screen");

		// Army Base (second in unlock order) is locked on a new profile: the lock text, no load.
		Assert.Contains("TEXT_TRACK_NAME: Army Base", output);
		Assert.Contains("SMALL/INFO: " + PLAYER_CONST.GetTrackHowTo(eTrackType.army_base), output);
		Assert.Equal(CONST.LEVEL_SELECTION, Application.loadedLevelName);

		Run("tap BTN_POPUP_OK", "tap BTN_LEFT_ARROW", "tap BTN_PLAY", "frames 5");

		Assert.Equal(0, PlayerProfileManager.GetInstance().GetCurrentProfile().LevelIndex);
		Assert.Equal(eTrackType.ghost_town, CONST.LEVEL_TYPE);
		// Through the loader to the track's scene.
		Assert.Equal("ghosttown", Application.loadedLevelName);
	}
}
