/*
 * Each test boots the game, drives it with Runner's text commands ("frames N", "tap NAME", "quit")
 * and then checks the scene objects, stored prefs and loaded level; the second test reuses the
 * data folder returned by TestRun.Boot to start a second run on the same stored state.
 */
using System.IO;
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void FirstRun_LoadingScreenShowsTipThenLoaderOpensMainMenu()
	{
		TestRun.Boot();
		Runner.Run("frames 1", TextWriter.Null);

		// A stored index of 0 (first run) shows the second layout and stores 1.
		GameObject tips = GameObject.Find("TIPS");
		Assert.NotNull(tips);
		Assert.StartsWith("LOADING_02_" + CONST.GetResolutionText(), tips.transform.parent.name);
		Assert.Equal(1, PlayerPrefs.GetInt(CONST.KEY_LOADING_INDEX, 0));
		string tip = tips.GetComponent<SpriteText>().Text;
		// The tip has to match one of the localized tip strings, upper-cased, and must itself
		// already be all capitals.
		Assert.Contains(tip, EN_LANG.TIPS_STRING.Select(key => Language.Get(key).ToUpper()));
		Assert.Equal(tip.ToUpper(), tip);

		// Thirty frames is one second of game time at the Time stub's 1/30 s per frame, which is
		// enough for the loader to switch levels.
		Runner.Run("frames 30", TextWriter.Null);
		Assert.Equal(CONST.MAIN_MENU, Application.loadedLevelName);
	}

	[Fact]
	public void NextRunOpensMainMenuWhereverTheLastRunQuit()
	{
		string dir = TestRun.Boot();
		Runner.Run("frames 60", TextWriter.Null);
		Runner.Run("tap BTN_SHOP", TextWriter.Null);
		Runner.Run("frames 30", TextWriter.Null);
		Assert.Equal(CONST.SKATE_SHOP, Application.loadedLevelName);
		Runner.Run("quit", TextWriter.Null);

		// Passing the first run's folder back in keeps its stored data, so the only difference
		// from a fresh run is what the last run left behind.
		TestRun.Boot(dir);
		Runner.Run("frames 30", TextWriter.Null);
		Assert.Equal(CONST.MAIN_MENU, Application.loadedLevelName);
	}
}
