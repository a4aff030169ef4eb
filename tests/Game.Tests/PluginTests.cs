// Issue 5: purchases through RRIAP and PluginController, the daily reward streak; in-process through the Player.
using System;
using System.Globalization;
using System.IO;
using DorbeBex;
using Player;
using Prime31;
using UnityEngine;
using Xunit;

public class PluginTests
{
	/// <summary>A fresh run with the plug-ins started (PluginController.Initialize has run).</summary>
	static void Boot()
	{
		TestRun.Boot();
		Runner.Run("frames 60", TextWriter.Null);
	}

	[Fact]
	public void PurchaseIsRefusedUnpaidAndCreditedWhenPaid()
	{
		Boot();
		PlayerProfile profile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		long exp = profile.ExpPoint;
		RRIAP iap = DorbeBexs.GetInstance().IAP;
		string bundle = PluginDatabase.Instance.GetProductDefinition(IAPKeys.ProductKeys.POSEUR_BUNDLE).ProductKey;
		string boost = PluginDatabase.Instance.GetProductDefinition(IAPKeys.ProductKeys.DOUBLE_EXP_UNLOCK).ProductKey;
		Assert.Equal("$0.99", iap.GetFormattedPrice(bundle));

		// Unpaid: the failure popup, nothing credited; a restore finds nothing.
		bool? restored = null;
		RRIAP.OnProductRestoredEvent = found => restored = found;
		iap.PurchaseProduct(bundle, 1);
		Assert.True(PopUpController.GetInstance().IsPopupActive());
		Assert.Equal(exp, profile.ExpPoint);
		iap.RestoreIAP();
		Assert.False(restored);
		PopUpController.GetInstance().HidePopup();

		GoogleIAB.setPaid(true);
		try
		{
			iap.PurchaseProduct(bundle, 1);
			iap.PurchaseProduct(boost, 1);
		}
		finally
		{
			GoogleIAB.setPaid(false);
			RRIAP.OnProductRestoredEvent = null;
		}
		Assert.Equal(exp + 5000, profile.ExpPoint);
		Assert.Equal(1, PlayerPrefsExt.GetInt(CONST.KEY_IAP_DOUBLE_EXP, 0));
		Assert.Equal(200, PluginController.INSTANCE.EXPMultiplier(100));
	}

	[Fact]
	public void RewardedVideoAddsTheMultipliedExp()
	{
		Boot();
		PlayerProfile profile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		int exp = profile.ExpPoint;
		PlayerPrefsExt.SetInt(CONST.KEY_IAP_DOUBLE_EXP, 1);
		Runner.Run("tap BTN_SHOP", TextWriter.Null);
		Runner.Run("frames 60", TextWriter.Null);
		Runner.Run("tap BTN_FREE_EXP", TextWriter.Null);
		Runner.Run("tap BTN_POPUP_VIDEO", TextWriter.Null);

		// The network's reward (100) reaches the shop through rewardReceivedEvent, doubled by the boost.
		Assert.Equal(exp + 200, profile.ExpPoint);
		Assert.True(PopUpController.GetInstance().IsPopupActive());
	}

	[Fact]
	public void DailyRewardStartsTheClockThenGrowsWithTheStreak()
	{
		Boot();
		MonoBehaviour target = PluginController.INSTANCE;
		Assert.False(SkateboardDailyReward.TryShowDailyRewardPopup(target, null));
		Assert.Equal(0, SkateboardDailyReward.TryConsumeReward(target, null));

		long[] rewards = new long[4];
		for (int day = 0; day < rewards.Length; day++)
		{
			LastRewardDaysAgo(1);
			rewards[day] = SkateboardDailyReward.TryConsumeReward(target, null);
		}
		Assert.Equal(new long[] { 500, 750, 1000, 1000 }, rewards);
		Assert.Equal(0, SkateboardDailyReward.TryConsumeReward(target, null));

		// A missed day starts the streak again.
		LastRewardDaysAgo(2);
		Assert.Equal(500, SkateboardDailyReward.TryConsumeReward(target, null));
	}

	static void LastRewardDaysAgo(int days)
	{
		PlayerPrefs.SetString("RRDailyReward_LastDate", DateTime.Now.AddDays(-days).ToString("o", CultureInfo.InvariantCulture));
	}
}
