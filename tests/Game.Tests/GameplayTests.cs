using UnityEngine;
using Xunit;
using static TestRun;

/// <summary>
/// A skating session: the level loaded once the start has opened the main menu, the intro
/// skipped with a click; the skater lands on the level's floor. Tricks
/// come from the HUD's buttons; the score rules' tests switch the engine off and drive the score
/// handler as the engine does.
/// </summary>
public class GameplayTests
{
	private SkatingScoreHandler m_score;
	private SkatingEngine m_engine;

	private void StartLevel()
	{
		TestRun.Boot();
		// What the main menu's career button and the level selection set.
		CONST.GAME_MODE = GameMode.Career;
		Run("frames 30");
		Application.LoadLevel("ghosttown");
		for (int i = 0; i < 300 && (GameController.INSTANCE == null || GameController.INSTANCE.engine == null); i++)
			Run("frames 1");
		Assert.Equal("ghosttown", Application.loadedLevelName);
		m_score = SkatingScoreHandler.INSTANCE;
		m_engine = GameController.INSTANCE.engine;
		Assert.True(m_engine.gPause);
		Run("key Mouse0");
		Run("frames 1");
		Assert.False(m_engine.gPause);
	}

	/// <summary>The engine stops moving; the score handler still runs (it runs while the game is not paused).</summary>
	private void EngineOff(float speed)
	{
		m_engine.enabled = false;
		m_engine.restart();
		m_engine.MySpeed = speed;
	}

	/// <summary>Frames until the condition holds (at most four seconds).</summary>
	private static void Until(System.Func<bool> done)
	{
		for (int i = 0; i < 120 && !done(); i++)
			Run("frames 1");
		Assert.True(done());
	}

	/// <summary>Frames until the skater has landed from the start's drop and stands, ready for a trick.</summary>
	private void UntilStanding()
	{
		Until(() => m_engine.MyStat == "land");
		Until(() => m_engine.MyStat == "idle");
	}

	private static string Text(string name)
	{
		return Utils.FindChildByName(SkatingGUIHandler.UI_TEXT_GO, name).GetComponent<SpriteText>().Text;
	}

	private static string Message()
	{
		return Utils.FindChildByName(SkatingGUIHandler.UI_ELEMENTS_GO, "GAIN_MSG_TEXT").GetComponent<SpriteText>().Text;
	}

	[Fact]
	public void TrickFromTheHudLandsWithItsPointsThenIsBanked()
	{
		StartLevel();
		UntilStanding();

		// The kick button crouches; its release a quarter second later pops a kickflip.
		Run("tap UI_hud_kick");
		Until(() => m_engine.inAir);
		Until(() => m_score.CurrentComboTotal > 0);
		long points = m_score.CurrentComboTotal;
		Run("frames 1");
		Assert.Equal(" " + Language.Get("tricks_kickflip"), Text("UI_trickname_new"));
		Assert.Equal(points.ToString("00000"), Text("UI_current"));

		Until(() => !m_engine.inAir);
		Assert.Equal("land", m_engine.MyStat);
		Assert.Equal(1, SkatingScore.TRICK_LANDED);
		Run("frames 60");
		Assert.Equal(points, m_score.TotalScore);
		Assert.Equal(points.ToString("000000"), Text("UI_score"));
	}

	[Fact]
	public void RidingThroughAPickupCountsIt()
	{
		StartLevel();
		UntilStanding();

		// A boneless from a stand rolls the skater forward, through the first pickup's trigger box.
		Run("tap UI_hud_grab");
		Until(() => PlayerProfileManager.GetInstance().GetCurrentProfile().TotalPickedItem() == 1);
		Assert.Equal("ON", Utils.FindChildByName(SkatingGUIHandler.UI_ELEMENTS_GO, "UI_pickup_item01").GetComponent<UIStateToggleBtn>().StateName);
		Run("frames 1");
		Assert.False(GameObject.Find("achievements/pickup_0001"));
	}

	[Fact]
	public void TrickScoresItsPointsAndARepeatLosesAQuarter()
	{
		StartLevel();
		EngineOff(0f);

		// Standing still the speed factor is 0.7: a method air (75) gives 52.
		m_score.compute_base_score("trick1");
		Assert.Equal(52L, m_score.CurrentComboTotal);
		Assert.Equal(" " + Language.Get("tricks_method_air"), m_score.NewTrickText);

		// The same trick again: 75 x 0.75 x 0.7 = 39, added to the 52 already in the combo.
		m_score.compute_base_score("trick1");
		Assert.Equal(52L + 39L, m_score.CurrentComboTotal);
	}

	[Fact]
	public void LandedComboIsBankedASecondLaterWithItsMultiplierAndPraise()
	{
		StartLevel();
		PlayerProfile profile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		profile.UnlockAchievement(UnlockKey.Achievement_MinCombo);
		profile.UnlockAchievement(UnlockKey.Achievement_MinScore);
		EngineOff(1f);

		// At full speed points count 1.5 times; each new trick of the combo raises the multiplier.
		m_score.compute_base_score("trick1");		// method air 112
		Run("frames 4");
		m_score.compute_base_score("trick1U");		// rocket air 112, x2
		Run("frames 4");
		m_score.compute_base_score("trick4R");		// shove-it 150, x3
		Run("frames 1");
		Assert.Equal((112L + 112L + 150L) * 3, m_score.CurrentComboTotal);
		Assert.Equal("x3", Text("UI_score_combo_multiplier"));

		m_score.DoTricklistPerfect();
		Run("frames 20");
		Assert.Equal(0L, m_score.TotalScore);
		Run("frames 15");
		Assert.Equal(1122L, m_score.TotalScore);
		Assert.Equal(1122L, SkatingScore.TOTAL_SCORE.Data);
		Assert.Equal(1122L, SkatingScore.BEST_COMBO.Data);
		Assert.Equal(Language.Get("ingame_msg_Awesome"), Message());
		Run("frames 20");
		Assert.Equal("001122", Text("UI_score"));
		Assert.Equal("00000", Text("UI_current"));
	}

	[Fact]
	public void TrickInProgressAtLandingBailsAndDropsTheCombo()
	{
		StartLevel();
		UntilStanding();
		// A boneless (the grab button on the ground); once its clip ends, still in the air, a
		// kickflip that is still turning when the board meets the floor.
		Run("tap UI_hud_grab");
		Until(() => m_engine.inAir);
		Until(() => m_engine.MyStat == "idle");
		Assert.True(m_engine.inAir);
		Assert.True(m_score.CurrentComboTotal > 0);
		Run("tap UI_hud_kick");
		Assert.Equal("trick3", m_engine.MyStat);

		Until(() => !m_engine.inAir);
		Assert.Equal("bail", m_engine.MyStat);
		Assert.Equal(0L, m_score.CurrentComboTotal);
		Assert.Equal(1, SkatingScore.TRICK_BAILED);
		// Shown once the boneless's unlock message (a new board) has had its time.
		Until(() => Utils.FindChildByName(SkatingGUIHandler.UI_ELEMENTS_GO, "LOST_MSG_TEXT").GetComponent<SpriteText>().Text == Language.Get("ingame_msg_PointsLost"));
		Assert.Equal(0L, m_score.TotalScore);
	}

	[Fact]
	public void RoundEndComputesExpAndBestScoreThenLeaves()
	{
		int gameTime = CONST.GAME_TIME;
		CONST.GAME_TIME = 2;
		try
		{
			StartLevel();
			PlayerProfile profile = PlayerProfileManager.GetInstance().GetCurrentProfile();
			long career = profile.CareerPTS;
			EngineOff(1f);
			m_score.compute_base_score("trick4R");		// 150
			m_score.DoTricklistPerfect();
			Run("frames 40");
			Assert.Equal(150L, SkatingScore.TOTAL_SCORE.Data);

			// Two seconds of time, then the round ends at the latest 10 s later.
			Run("frames 300");
			Assert.Equal(GameState.ENDING, CONST.GAME_STATE);
			Run("frames 100");
			Assert.Equal(CONST.UPGRADE_LITE, Application.loadedLevelName);
			Assert.Equal(CONST.SESSION_RESULT, CONST.NEXT_LEVEL);
			// 0.5% of the score, rounded, plus the career minimum.
			Assert.Equal(1 + CONST.MIN_EXP_GAIN, SkatingScore.EXP_GAIN.Data);
			Assert.Equal(career + 150L, SkatingScore.CAREER_TOTAL.Data);
			Assert.Equal(150L, SkatingScore.BestScore);
			Assert.True(SkatingScore.SESSION_HAS_NEW_SCORE);
			Assert.Equal("ended", PlayerPrefsExt.GetString(CONST.KEY_GAME_STATE, ""));
		}
		finally
		{
			CONST.GAME_TIME = gameTime;
		}
	}

	[Fact]
	public void PauseThenResumeLeavesTheEngineRunning()
	{
		StartLevel();
		// The skater stands once play has begun: the pause menu pauses the engine, and time stands still.
		UntilStanding();
		Run("tap UI_timer_hud");
		Assert.Equal(GameState.PAUSED, CONST.GAME_STATE);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(m_engine.gPause);
		Assert.True(Utils.FindChildByName(GameObject.Find("InGameOption"), "BTN_RESUME").activeInHierarchy);
		int gTime = m_engine.gTime;
		Run("frames 60");
		Assert.Equal(gTime, m_engine.gTime);

		Run("tap BTN_RESUME");
		Assert.False(m_engine.gPause);
		Assert.NotEqual(GameState.PAUSED, CONST.GAME_STATE);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(GameObject.Find("InGameOption/INGAME_OPTION_" + CONST.GetResolutionText() + "(Clone)"));
		Run("frames 60");
		Assert.True(m_engine.gTime < gTime);
	}
}
