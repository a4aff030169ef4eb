using UnityEngine;
using Xunit;
using static TestRun;

public class LevelSelectionTests
{
	[Fact]
	public void RefusesLockedTrackAndStartsUnlockedOne()
	{
		TestRun.Boot();
		string output = Run("frames 30", "tap BTN_CAREER", "frames 30", "tap BTN_RIGHT_ARROW", "tap BTN_PLAY", "screen");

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
