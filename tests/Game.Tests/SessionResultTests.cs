// The session result screen (crediting, local records, daily reward, Twitter bonus, the video offer), in-process through the Player.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;
using Xunit;
using static TestRun;

public class SessionResultTests
{
	static PlayerProfile Boot()
	{
		TestRun.Boot();
		Run("frames 30");
		return PlayerProfileManager.GetInstance().GetCurrentProfile();
	}

	/// <summary>
	/// A career session ends as SkatingEngine sets it (start: ResetRecord; exit_game: career total,
	/// best score, EXP gain), then the result scene opens (UpgradeLite passes on to it in lite).
	/// </summary>
	static void EndSession(long score)
	{
		PlayerProfile profile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		CONST.GAME_MODE = GameMode.Career;
		SkatingScore.ResetRecord();
		SkatingScore.LEVEL_INDEX = profile.LevelIndex;
		SkatingScore.TOTAL_SCORE.Data = score;
		SkatingScore.BEST_COMBO.Data = score / 4;
		SkatingScore.CAREER_TOTAL.Data = profile.CareerPTS + score;
		SkatingScore.BestScore = score;
		SkatingScore.EXP_GAIN.Data = Mathf.RoundToInt(score * PLAYER_CONST.EXP_GAIN_PER / 100f) + CONST.MIN_EXP_GAIN;
		Application.LoadLevel(CONST.SESSION_RESULT);
		Run("frames 3");
	}

	/// <summary>Presses OK on each popup of the entry chain; returns their texts.</summary>
	static string DismissPopups()
	{
		string shown = string.Empty;
		for (int i = 0; i < 10 && PopUpController.GetInstance().IsPopupActive(); i++)
		{
			shown += Run("screen");
			Run("tap BTN_POPUP_OK", "frames 2");
		}
		return shown;
	}

	/// <summary>Leaves for the main menu, so no result screen outlives the test.</summary>
	static void Leave()
	{
		Assert.Contains("scene: MainMenu", Run("tap BTN_EXIT", "frames 10", "screen"));
	}

	static void SetDailyRewardClockBack(int days)
	{
		PlayerPrefs.SetString("RRDailyReward_LastDate", DateTime.Now.AddDays(-days).ToString("o", CultureInfo.InvariantCulture));
	}

	[Fact]
	public void CreditingAddsScoreAndMultipliedExpAndFirstPressOnlyFinishesTheRoll()
	{
		PlayerProfile profile = Boot();
		PlayerPrefsExt.SetInt(CONST.KEY_IAP_DOUBLE_EXP, 1);
		int exp = profile.ExpPoint;

		EndSession(20000);
		string popups = DismissPopups();
		Assert.Contains("INFO: New high score!", popups);
		Assert.Contains("VALUE: 20,000", popups);

		// Rolling: the first press only finishes the roll and credits the session once.
		string screen = Run("frames 10", "tap BTN_CONTINUE", "frames 2", "screen");
		Assert.Contains("scene: SessionResult", screen);
		Assert.Contains("TEXT_CAREER_TOTAL: 20,000", screen);
		// EXP gain 20000 x 0.5% + 25 = 125, doubled.
		Assert.Contains("TEXT_GAIN: +250", screen);
		// The earned EXP shows beside the profile's, after ConfigProfile refreshed it.
		Assert.Contains("EXP: +250 EXP", screen);
		Assert.Equal(20000L, profile.CareerPTS);
		Assert.Equal(exp + 250, profile.ExpPoint);

		screen = Run("tap BTN_CONTINUE", "frames 10", "screen");
		Assert.Contains("scene: LevelSelection", screen);
		Assert.Equal(20000L, profile.CareerPTS);
		Assert.Equal(exp + 250, profile.ExpPoint);
	}

	[Fact]
	public void VideoOfferAfterTheRollCreditsNothingOnNoAndTheMultipliedRewardOnYes()
	{
		PlayerProfile profile = Boot();
		PlayerPrefsExt.SetInt(CONST.KEY_IAP_DOUBLE_EXP, 1);

		EndSession(1000);
		DismissPopups();
		Assert.DoesNotContain("BTN_POPUP_NO", Run("screen"));
		Assert.Contains("BTN_POPUP_NO", Run("frames 90", "screen"));
		int exp = profile.ExpPoint;
		Assert.DoesNotContain("BTN_POPUP", Run("tap BTN_POPUP_NO", "frames 2", "screen"));
		Assert.Equal(exp, profile.ExpPoint);
		// The interstitial is asked for.
		Assert.True(Prime31.AdMobAndroid.isInterstitalReady());

		EndSession(1000);
		DismissPopups();
		Assert.Contains("INFO: Watch a video to earn 200 bonus EXP?", Run("frames 90", "screen"));
		exp = profile.ExpPoint;
		Assert.Contains("INFO: You received 200 EXP!", Run("tap BTN_POPUP_YES", "frames 2", "screen"));
		Assert.Equal(exp + 200, profile.ExpPoint);
		Run("tap BTN_POPUP_OK", "frames 2");
		Leave();
	}

	[Fact]
	public void LocalTablesKeepEverySessionBestFirst()
	{
		PlayerProfile profile = Boot();
		foreach (long score in new long[] { 3000, 9000, 5000 })
		{
			EndSession(score);
			DismissPopups();
			Run("frames 90");
		}

		ArrayList track = SkatingScore.GetLocalScore(profile.LevelIndex);
		Assert.Equal(new long[] { 9000, 5000, 3000 }, Scores(track));
		Assert.Equal(profile.Name, ((RecordTemplate)track[0]).name);
		Assert.Equal(new long[] { 17000, 12000, 3000 }, Scores(SkatingScore.GetLocalCareer()));
		Assert.Equal(new long[] { 2250, 1250, 750 }, Scores(SkatingScore.GetLocalCombo()));
		Assert.Equal(17000L, profile.CareerPTS);
		Leave();
	}

	static long[] Scores(ArrayList records)
	{
		long[] scores = new long[records.Count];
		for (int i = 0; i < scores.Length; i++)
			scores[i] = ((RecordTemplate)records[i]).score;
		return scores;
	}

	[Fact]
	public void DailyRewardIsGivenOnceADayWithTheStreakAmount()
	{
		PlayerProfile profile = Boot();
		// The main menu started the clock: nothing on its first day.
		EndSession(1000);
		Assert.DoesNotContain("daily reward", DismissPopups());
		Run("frames 90");

		// A day passes.
		SetDailyRewardClockBack(1);
		int exp = profile.ExpPoint;

		EndSession(1000);
		Assert.Contains("INFO: You earned 500 EXP from your daily reward!", DismissPopups());
		Run("frames 90");
		// Session gain 1000 x 0.5% + 25 = 30, plus the reward.
		Assert.Equal(exp + 30 + 500, profile.ExpPoint);

		EndSession(1000);
		Assert.DoesNotContain("daily reward", DismissPopups());
		Run("frames 90");
		Assert.Equal(exp + 30 + 500 + 30, profile.ExpPoint);

		// The next day keeps the streak.
		SetDailyRewardClockBack(1);
		EndSession(1000);
		Assert.Contains("INFO: You earned 750 EXP from your daily reward!", DismissPopups());
		Run("frames 90");
		Assert.Equal(exp + 30 + 500 + 30 + 30 + 750, profile.ExpPoint);

		// It stops at the table's end; a missed day starts it again.
		foreach (int[] day in new[] { new[] { 1, 1000 }, new[] { 1, 1000 }, new[] { 2, 500 } })
		{
			SetDailyRewardClockBack(day[0]);
			EndSession(1000);
			Assert.Contains("INFO: You earned " + day[1] + " EXP from your daily reward!", DismissPopups());
			Run("frames 90");
		}
		Leave();
	}

	[Fact]
	public void TwitterShareLogsInPostsAndGivesItsBonusOnce()
	{
		PlayerProfile profile = Boot();
		EndSession(2000);
		DismissPopups();
		Run("frames 90");
		int exp = profile.ExpPoint;

		Assert.Contains("INFO: Thanks for sharing! You earned 100 EXP.", Run("tap BTN_TWITTER", "frames 2", "screen"));
		Assert.True(DorbeBex.DorbeBexs.GetInstance().Twitter.IsLoggedIn());
		Assert.True(profile.HasGivenTwitterBonus());
		Assert.Equal(exp + 100, profile.ExpPoint);

		// Again on this screen, and on a later session's screen: posted, no bonus.
		Run("tap BTN_POPUP_OK", "frames 2", "tap BTN_TWITTER", "frames 2", "tap BTN_POPUP_OK", "frames 2");
		EndSession(2000);
		DismissPopups();
		Run("frames 90");
		exp = profile.ExpPoint;
		Assert.Contains("INFO: Your result was posted to Twitter.", Run("tap BTN_TWITTER", "frames 2", "screen"));
		Assert.Equal(exp, profile.ExpPoint);
		Run("tap BTN_POPUP_OK", "frames 2");
		Leave();
	}
}
