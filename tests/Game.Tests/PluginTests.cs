// The shop's rewarded video and offer wall through RRMediation and PluginController; in-process through the Player.
using System.IO;
using Player;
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
	public void AnOfferWallRequestWithNoOfferIsReportedAsFailed()
	{
		Boot();
		Runner.Run("tap BTN_SHOP", TextWriter.Null);
		Runner.Run("frames 60", TextWriter.Null);
		Runner.Run("tap BTN_FREE_EXP", TextWriter.Null);

		// The network answers the shop's offer wall request with no offer: the shop shows its failure popup.
		FyberPlugin.FyberCallback.AdNotAvailable(FyberPlugin.AdFormat.OFFER_WALL);

		Assert.Equal(PopupType.InfoPopUp, PopUpController.GetInstance().currentPopUp);
	}
}
