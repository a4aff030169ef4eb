/*
 * Drives the daily EXP reward flow: one entry point decides whether to show a reward-available
 * popup, and the other consumes the reward and shows how much EXP was granted. Both read the
 * shared DailyReward object from DorbeBexs.GetInstance() and the current PlayerProfile's
 * HasShownRewardAvailablePopup flag. Showing the available popup sets that flag, and a successful
 * consume clears it, so the prompt appears once for each reward.
 */
using DorbeBex;
using UnityEngine;

public static class SkateboardDailyReward
{
	/// <summary>
	/// EXP for each day index. An index past the end reuses the last value, so day 0 gives 500 and
	/// day 5 gives 1000.
	/// </summary>
	private static int[] rewardValues = new int[]
	{
		500,
		750,
		1000
	};

	public static bool TryShowDailyRewardPopup(MonoBehaviour targetMono, string targetDone)
	{
		// With no initial date recorded, a consume call is made first. Its result and day index
		// are not used here.
		if (!DorbeBexs.GetInstance().DailyReward.HasInitialDate())
		{
			int dayIndex;
			RRDailyReward.eConsumeResult eConsumeResult = DorbeBexs.GetInstance().DailyReward.ConsumeReward(out dayIndex);
		}
		// True only when a reward is available, the current profile has not yet shown the prompt,
		// and no other popup is active.
		if (SkateboardDailyReward.CanShowRewardAvailablePopup())
		{
			SkateboardDailyReward.ShowDailyRewardAvailablePopup(targetMono, targetDone);
			return true;
		}
		return false;
	}

	public static long TryConsumeReward(MonoBehaviour targetMono, string targetDone)
	{
		long rewardExp = 0L;
		int dayIndex = 0;
		RRDailyReward.eConsumeResult eConsumeResult = RRDailyReward.eConsumeResult.eFailed;
		// Without an available reward, the result stays eFailed and nothing below runs.
		if (DorbeBexs.GetInstance().DailyReward.IsRewardAvailable())
		{
			eConsumeResult = DorbeBexs.GetInstance().DailyReward.ConsumeReward(out dayIndex);
		}
		if (eConsumeResult == RRDailyReward.eConsumeResult.eConsumed)
		{
			PlayerProfile currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();
			// Cleared so the available popup can appear again for the next reward.
			currentProfile.HasShownRewardAvailablePopup = false;
			int valueCount = SkateboardDailyReward.rewardValues.Length;
			// Clamps the index to the table. For example, dayIndex 1 gives 750, and dayIndex 4
			// gives Min(4, 2) = 2, which gives 1000, before the multiplier is applied.
			rewardExp = (long)SkateboardDailyReward.rewardValues[Mathf.Min(dayIndex, valueCount - 1)];
			rewardExp = (long)PluginController.INSTANCE.EXPMultiplier((int)rewardExp);
			SkateboardDailyReward.ShowRewardConsumedPopup(rewardExp, targetMono, targetDone);
			Debug.Log(string.Concat(new object[]
			{
				"Consuming reward [",
				rewardExp,
				"]EXP"
			}));
		}
		// Stays 0 unless the consume returned eConsumed, so callers can use 0 to mean nothing was
		// granted.
		return rewardExp;
	}

	private static void ShowDailyRewardAvailablePopup(MonoBehaviour targetMono, string targetDone)
	{
		PopUpController.GetInstance().ShowSmallInfoPopup(Language.Get("daily_reward_available_body"), Language.Get("daily_reward_available_title"), targetMono, targetDone, false);
		PlayerProfile currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		// Set after the popup call, so CanShowRewardAvailablePopup refuses a second prompt for the
		// same reward.
		currentProfile.HasShownRewardAvailablePopup = true;
	}

	private static void ShowRewardConsumedPopup(long consumedEXP, MonoBehaviour targetMono, string targetDone)
	{
		// The localized body is a format string, and the EXP amount fills its first placeholder.
		string info = string.Format(Language.Get("daily_reward_consume_body"), consumedEXP.ToString());
		PopUpController.GetInstance().ShowSmallInfoPopup(info, Language.Get("daily_reward_consume_title"), targetMono, targetDone, false);
	}

	private static bool CanShowRewardAvailablePopup()
	{
		PlayerProfile currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		return DorbeBexs.GetInstance().DailyReward.IsRewardAvailable() && !currentProfile.HasShownRewardAvailablePopup && !PopUpController.GetInstance().IsPopupActive();
	}

	public static void test1()
	{
		SkateboardDailyReward.ShowDailyRewardAvailablePopup(null, string.Empty);
	}

	public static void test2()
	{
		SkateboardDailyReward.ShowRewardConsumedPopup(10L, null, string.Empty);
	}
}
