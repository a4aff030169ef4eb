using UnityEngine;
using Xunit;
using static TestRun;

/// <summary>
/// A skating session: the level loaded once the start has opened the main menu, the intro
/// skipped with a click. Casts hit nothing under the stand-in, so the
/// engine bails whenever it moves: the scoring tests switch the engine off and drive the score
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

	/// <summary>Frames until the engine restarts the skater after a bail (between two frames).</summary>
	private void UntilRestarted()
	{
		for (int i = 0; i < 120 && m_engine.MyStat != "idle"; i++)
			Run("frames 1");
		Assert.Equal("idle", m_engine.MyStat);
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
	public void TrickScoresItsPointsAndARepeatLosesAQuarter()
	{
		StartLevel();
		EngineOff(0f);

		// Standing still the speed factor is 0.7: a method air (75) gives 52.
		m_score.compute_base_score("trick1");
		Assert.Equal(52L, m_score.CurrentComboTotal);
		Assert.Equal(" " + Language.Get("tricks_method_air"), m_score.NewTrickText);
		Run("frames 1");
		Assert.Equal("00052", Text("UI_current"));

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
	public void BailDropsTheCombo()
	{
		StartLevel();
		// Just after a restart: the next frame the engine finds no ground and bails.
		UntilRestarted();
		m_score.compute_base_score("trick1");
		Assert.Equal(52L, m_score.CurrentComboTotal);

		Run("frames 1");
		Assert.Equal("bail", m_engine.MyStat);
		Assert.Equal(0L, m_score.CurrentComboTotal);
		Assert.Equal(1, SkatingScore.TRICK_BAILED);
		Assert.Equal(Language.Get("ingame_msg_PointsLost"), Utils.FindChildByName(SkatingGUIHandler.UI_ELEMENTS_GO, "LOST_MSG_TEXT").GetComponent<SpriteText>().Text);
		Run("frames 60");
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
		// Half a second in, play has begun while the skater is still in its first bail: the
		// engine keeps running under the menu (time stands still), and runs on after it.
		for (int i = 0; i < 30 && CONST.GAME_STATE != GameState.PLAYING; i++)
			Run("frames 1");
		Assert.Equal(GameState.PLAYING, CONST.GAME_STATE);
		Assert.Equal("bail", m_engine.MyStat);
		Run("tap UI_timer_hud");
		Assert.Equal(GameState.PAUSED, CONST.GAME_STATE);
		Assert.Equal(0f, Time.timeScale);
		Run("tap BTN_RESUME");
		Assert.False(m_engine.gPause);
		int gTime = m_engine.gTime;
		Run("frames 60");
		Assert.True(m_engine.gTime < gTime);

		// Just after a restart the skater stands: the pause menu pauses the engine as well.
		UntilRestarted();
		Run("tap UI_timer_hud");
		Assert.True(m_engine.gPause);
		Assert.True(Utils.FindChildByName(GameObject.Find("InGameOption"), "BTN_RESUME").activeInHierarchy);
		gTime = m_engine.gTime;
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
