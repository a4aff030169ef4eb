// The skate shop and the lite Upgrade screen, in-process through the Player (main menu -> shop, a session end -> Upgrade).
using Player;
using UnityEngine;
using Xunit;
using static TestRun;

/// <summary>
/// Each test boots a fresh Player and drives it only by command lines (taps and frame runs), then
/// checks scene names, the profile, PlayerPrefs and button colours.
/// </summary>
public class ShopTests
{
	// Main menu -> shop, through the player's taps.
	static PlayerProfile OpenShop()
	{
		// Boot starts from a new PlayerPrefs folder, so experience points and unlocks begin from a
		// new run's values in every test.
		TestRun.Boot();
		Run("frames 60", "tap BTN_SHOP", "frames 30");
		Assert.Equal(CONST.SKATE_SHOP, Application.loadedLevelName);
		return PlayerProfileManager.GetInstance().GetCurrentProfile();
	}

	// Back: the scene stored as CONST.KEY_PREV_SCENE opens again.
	static void Back(string scene)
	{
		Run("tap BTN_BACK", "frames 30");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	static string PopupText()
	{
		// The price question and the purchase result both appear as the text of the active INFO
		// object.
		return Runner.FindActive("INFO").GetComponent<SpriteText>().Text;
	}

	// Taps the button, then confirms the price popup it opens.
	static void Buy(string button)
	{
		Run("tap " + button, "frames 1");
		// A "$" shows that the price popup opened, not a result message.
		Assert.Contains("$", PopupText());
		Run("tap BTN_POPUP_YES", "frames 2");
	}

	static Color ButtonColor(string name)
	{
		return Runner.FindActive(name).GetComponent<Renderer>().material.color;
	}

	[Fact]
	public void UnpaidStore_RefusesPackAndUnlock_ExpAndUnlocksUnchanged()
	{
		PlayerProfile profile = OpenShop();
		int exp = profile.ExpPoint;

		Buy("BTN_PACK_EXP_1");
		Assert.Equal(Language.Get(EN_LANG.IN_APP_ERROR), PopupText());
		Assert.Equal(exp, profile.ExpPoint);
		// A refused purchase must leave input unblocked, or the OK tap that follows would do
		// nothing.
		Assert.False(UIManager.instance.blockInput);

		// OK closes the error popup before the item tab is opened.
		Run("tap BTN_POPUP_OK", "tap BTN_ITEM_TAB");
		Buy("BTN_PACK_ITEM_4");
		Assert.Equal(Language.Get(EN_LANG.IN_APP_ERROR), PopupText());
		Assert.True(UnlockController.GetInstance().IsLocked(profile.ProfileIndex, UnlockKey.Level_Index2));
		Assert.Equal(0, PlayerPrefsExt.GetInt(CONST.KEY_IAP_UNLOCK_LOCATIONS, 0));
		Assert.NotEqual(Color.gray, ButtonColor("BTN_PACK_ITEM_4"));
		Run("tap BTN_POPUP_OK");
		Back(CONST.MAIN_MENU);
	}

	[Fact]
	public void PaidStore_CreditsPackExp_GreysBoughtUnlock()
	{
		PlayerProfile profile = OpenShop();
		int exp = profile.ExpPoint;
		// Pack size comes from the bundle table; for example, 1000 points raise exp by 1000 and
		// appear as "1,000" through the N0 format in an English culture.
		int pack = CONST.GetBundelRespectPoint("amateur_bundle");
		// The paid flag is static, so the finally block resets it for later tests, which expect
		// refusals.
		Prime31.GoogleIAB.setPaid(true);
		try
		{
			Buy("BTN_PACK_EXP_2");
			Assert.Equal(exp + pack, profile.ExpPoint);
			Assert.Equal(string.Format(Language.Get("popup_experience_points_text"), pack.ToString("N0")), PopupText());

			Run("tap BTN_POPUP_OK", "tap BTN_ITEM_TAB");
			Buy("BTN_PACK_ITEM_5");
			Assert.Equal(1, PlayerPrefsExt.GetInt(CONST.KEY_IAP_UNLOCK_BOARDS, 0));
			Assert.False(UnlockController.GetInstance().IsLocked(profile.ProfileIndex, UnlockKey.Board30));
			Assert.Equal(Color.gray, ButtonColor("BTN_PACK_ITEM_5"));
			// Only the bought pack turns grey; the other unlock button keeps its colour.
			Assert.NotEqual(Color.gray, ButtonColor("BTN_PACK_ITEM_4"));
			Run("tap BTN_POPUP_OK");
			Back(CONST.MAIN_MENU);
		}
		finally
		{
			Prime31.GoogleIAB.setPaid(false);
		}
	}

	[Fact]
	public void UpgradeAfterSession_PurchaseRefused_BuyPointsOpensShop()
	{
		TestRun.Boot();
		// As a lite session's end leaves it (SkatingEngine).
		CONST.NEXT_LEVEL = CONST.SESSION_RESULT;
		try
		{
			Run("frames 30");
			Application.LoadLevel(CONST.UPGRADE_LITE);
			Run("frames 30");
			Assert.Equal(CONST.UPGRADE_LITE, Application.loadedLevelName);
			Assert.NotNull(Runner.FindActive("BTN_CONTINUE"));
			// After a session, Upgrade offers Continue and no Back.
			Assert.Null(Runner.FindActive("BTN_BACK"));
			int exp = PlayerProfileManager.GetInstance().GetCurrentProfile().ExpPoint;

			Buy("BTN_PURCHASE");
			Assert.Equal(Language.Get(EN_LANG.IN_APP_ERROR), PopupText());
			Assert.Equal(exp, PlayerProfileManager.GetInstance().GetCurrentProfile().ExpPoint);

			Run("tap BTN_POPUP_OK", "tap BTN_BUY_PTS", "frames 30");
			Assert.Equal(CONST.SKATE_SHOP, Application.loadedLevelName);
			// The shop's Back returns to UPGRADE_LITE, the scene it was opened from.
			Back(CONST.UPGRADE_LITE);
		}
		finally
		{
			CONST.NEXT_LEVEL = CONST.MAIN_MENU;
		}
	}
}
