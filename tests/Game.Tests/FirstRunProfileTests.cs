/*
 * Boots the game in an empty GUID-named temp folder and checks that the first run creates the
 * default profile and settings. It then changes the points, unlocks and music level, quits, and
 * boots again on the same folder. The second boot must reload those changes and count a second run
 * rather than seeding everything again.
 */
using System.IO;
using Player;
using Xunit;

public class FirstRunProfileTests
{
	[Fact]
	public void FirstRunMakesTheDefaultProfileAndSettingsAndASecondRunFindsThem()
	{
		// The GUID makes the folder new and empty, so Boot sees no stored profile and takes the
		// first-run path.
		string dir = Path.Combine(Path.GetTempPath(), "firstrun-" + System.Guid.NewGuid().ToString("N"));
		Runner.Boot(dir);
		Runner.Run("frames 5", TextWriter.Null);

		PlayerProfile p = PlayerProfileManager.GetInstance().GetCurrentProfile();
		Assert.Equal(Language.Get("default_player_name").ToUpper(), p.Name);
		Assert.Equal(1500, p.ExpPoint);
		Assert.Equal(0L, p.CareerPTS);
		// UnlockController.InitialSettings: first board, trucks, wheels, level and skater, every A outfit.
		Assert.False(p.IsBoardLocked(0) || p.IsTruckLocked(0) || p.IsWheelLocked(0) || p.IsLevelLocked(0) || p.IsCharacterLocked(0));
		Assert.True(p.IsBoardLocked(1) && p.IsTruckLocked(1) && p.IsWheelLocked(1) && p.IsLevelLocked(1) && p.IsCharacterLocked(1));
		// Characters 0 to 8 are each checked: outfit 0 starts unlocked and outfit 1 starts locked.
		for (int c = 0; c < 9; c++)
		{
			Assert.False(p.IsOutfitLocked(c, 0));
			Assert.True(p.IsOutfitLocked(c, 1));
		}
		// UnlockController.MasterReset / SyncForFreshSettings.
		Assert.Equal(1, PlayerPrefsExt.GetInt(CONST.KEY_APP_RUN_COUNT, -1));
		Assert.Equal(2, PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL, -1));
		Assert.Equal(2, PlayerPrefsExt.GetInt(CONST.KEY_SOUND_LEVEL, -1));
		Assert.Equal(1, PlayerPrefsExt.GetInt(CONST.KEY_UI_OPACITY, -1));
		Assert.Equal(1, PlayerPrefsExt.GetInt(CONST.KEY_STICK_LOCK, -1));
		Assert.Equal(1, PlayerPrefsExt.GetInt(CONST.KEY_LB_DEFAULT, -1));
		Assert.Equal(2, PlayerPrefsExt.GetInt(CONST.KEY_TRUCKS_TYPE, -1));

		// Spend points, buy a board, turn the music up, then quit.
		p.ExpPoint -= 1500 - 1200;
		p.UnlockBoard(UnlockKey.Board2);
		PlayerPrefsExt.SetInt(CONST.KEY_MUSIC_LEVEL, 4);
		// The run is ended before the second Boot so that the next run starts from what this run
		// left in the folder.
		Runner.Run("quit", TextWriter.Null);

		// A second run on the same folder finds all of it: nothing is seeded or reset again.
		Runner.Boot(dir);
		Runner.Run("frames 5", TextWriter.Null);
		PlayerProfile again = PlayerProfileManager.GetInstance().GetCurrentProfile();
		// The profile must be a new object, so the equal values below come from stored data and
		// not from the old instance.
		Assert.NotSame(p, again);
		Assert.Equal(p.Name, again.Name);
		// 1500 - (1500 - 1200) = 1200, the value set before quitting.
		Assert.Equal(1200, again.ExpPoint);
		Assert.False(again.IsBoardLocked(1));
		Assert.Equal(4, PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL, -1));
		// The run count goes from 1 to 2, which shows the stored count was increased and not reset
		// to the first-run value.
		Assert.Equal(2, PlayerPrefsExt.GetInt(CONST.KEY_APP_RUN_COUNT, -1));
		Runner.Run("quit", TextWriter.Null);
		// The temp folder is deleted only after the final quit, once the second run has ended.
		Directory.Delete(dir, true);
	}
}
