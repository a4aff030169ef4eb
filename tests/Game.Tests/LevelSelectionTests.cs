using System.IO;
using Player;
using UnityEngine;
using Xunit;

public class LevelSelectionTests
{
	[Fact]
	public void RefusesLockedTrackAndStartsUnlockedOne()
	{
		Runner.Boot(Directory.CreateTempSubdirectory().FullName);
		StringWriter output = new StringWriter();
		foreach (string command in new[] { "frames 30", "tap BTN_CAREER", "frames 30", "tap BTN_RIGHT_ARROW", "tap BTN_PLAY", "screen" })
			Runner.Run(command, output);

		// Army Base (second in unlock order) is locked on a new profile: the lock text, no load.
		Assert.Contains("TEXT_TRACK_NAME: Army Base", output.ToString());
		Assert.Contains("SMALL/INFO: " + PLAYER_CONST.GetTrackHowTo(eTrackType.army_base), output.ToString());
		Assert.Equal(CONST.LEVEL_SELECTION, Application.loadedLevelName);

		foreach (string command in new[] { "tap BTN_POPUP_OK", "tap BTN_LEFT_ARROW", "tap BTN_PLAY", "frames 5" })
			Runner.Run(command, output);

		Assert.Equal(0, PlayerProfileManager.GetInstance().GetCurrentProfile().LevelIndex);
		Assert.Equal(eTrackType.ghost_town, CONST.LEVEL_TYPE);
		// Through the loader to the track's scene.
		Assert.Equal("ghosttown", Application.loadedLevelName);
	}
}
