// The locker room (CharacterRoomHandler), in-process through the Player.
using System;
using Player;
using UnityEngine;
using Xunit;
using static TestRun;

public class LockerRoomTests
{
	/// <summary>A fresh run, the main menu's career to the locker room, its tip closed; prepare runs on the profile first.</summary>
	static PlayerProfile Enter(Action<PlayerProfile> prepare = null)
	{
		TestRun.Boot();
		Run("frames 60");
		PlayerProfile profile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		if (prepare != null) prepare(profile);
		Run("tap BTN_CAREER", "frames 30", "tap BTN_POPUP_OK");
		Assert.Equal(CONST.CHARA_MOD, Application.loadedLevelName);
		return profile;
	}

	static void OpenTab(string tab)
	{
		Run("tap " + tab, "frames 20");
		// A tab may or may not raise a popup; it is closed only when active, so OpenTab works
		// either way.
		if (PopUpController.GetInstance().IsPopupActive()) Run("tap BTN_POPUP_OK");
	}

	[Fact]
	public void BrowsingSavesAnUnlockedItemAndShowsItsModel()
	{
		// Character 1 and Board2 are unlocked here so the arrows can choose them.
		PlayerProfile profile = Enter(p => { p.UnlockCharacter(1); p.UnlockBoard(UnlockKey.Board2); });

		// Choosing an unlocked character stores its ID at once, and only that character's prefab
		// stays under CharacterHolder.
		Run("tap BTN_RIGHT_ARROW");
		Assert.Equal(1, profile.CharacterProfileID);
		Assert.True(GameObject.Find("CharacterHolder/" + PLAYER_CONST.GetPrefabName(1)) != null);
		Assert.True(GameObject.Find("CharacterHolder/" + PLAYER_CONST.GetPrefabName(0)) == null);
		// Another step leaves the stored ID at 1.
		Run("tap BTN_RIGHT_ARROW");
		Assert.Equal(1, profile.CharacterProfileID);

		OpenTab("BOARDS_BTN");
		Run("tap BTN_RIGHT_ARROW");
		// Board2 is board index 1, unlocked by the prepare step.
		Assert.Equal(1, profile.BoardIndex);
		// Board 3 is locked: shown with its price, not chosen.
		Run("tap BTN_RIGHT_ARROW");
		Assert.Equal(1, profile.BoardIndex);
		Assert.True(Runner.FindActive("BTN_PURCHASE") != null);
	}

	[Fact]
	public void PurchaseTakesExpAndUnlocksByKey()
	{
		PlayerProfile profile = Enter(p => p.ExpPoint = 5000);

		OpenTab("BOARDS_BTN");
		Run("tap BTN_RIGHT_ARROW", "tap BTN_PURCHASE", "tap BTN_POPUP_YES");
		// The expected EXP comes from GetBoardPrice(1), so the test follows the price table.
		Assert.Equal(5000 - PLAYER_CONST.GetBoardPrice(1), profile.ExpPoint);
		Assert.False(profile.IsBoardLocked(1));
		Assert.Equal(1, profile.BoardIndex);
	}

	[Fact]
	public void UpgradeConfirmChargesAndAppliesWhileBackDiscards()
	{
		PlayerProfile profile = Enter();
		int exp = profile.ExpPoint;

		// BACK discards the pending upgrade: speed stays 0 and no EXP is taken.
		Run("tap BTN_UPGRADE", "frames 20", "tap BTN_SPEED", "tap BACK", "frames 20");
		Assert.Equal(0f, profile.GetSpeedByCharacter(0));
		Assert.Equal(exp, profile.ExpPoint);

		// One step is 5% of the stat's maximum, priced by the level it reaches.
		Run("tap BTN_UPGRADE", "frames 20", "tap BTN_SPEED", "tap CONFIRM", "frames 20");
		CharacterProfile skater = PLAYER_CONST.GetCharacterProfile(0);
		float step = 0.05f * skater.MAX_SPEED;
		// Compared to three decimal places because the step is a float product.
		Assert.Equal(step, profile.GetSpeedByCharacter(0), 3);
		Assert.Equal(exp - PLAYER_CONST.StatUpgradeCost(step, skater.MAX_SPEED - skater.MIN_SPEED), profile.ExpPoint);
	}

	[Fact]
	public void TooLittleExpRefusesAndTheShopReturnsToTheSameItem()
	{
		// 100 EXP is set so the purchase is refused.
		PlayerProfile profile = Enter(p => p.ExpPoint = 100);

		OpenTab("BOARDS_BTN");
		Run("tap BTN_RIGHT_ARROW", "tap BTN_PURCHASE");
		PopUpController popup = PopUpController.GetInstance();
		Assert.Equal(PopupType.QueryPopUp, popup.currentPopUp);
		Assert.Equal(Language.Get(EN_LANG.EMPTY_EXP), Runner.FindActive("LARGE/INFO").GetComponent<SpriteText>().Text);
		Assert.Equal(100, profile.ExpPoint);
		Assert.True(profile.IsBoardLocked(1));

		// Yes goes to the shop; coming back opens the boards on the same board.
		Run("tap BTN_POPUP_YES", "frames 30");
		Assert.Equal(CONST.SKATE_SHOP, Application.loadedLevelName);
		Run("tap BTN_BACK", "frames 60");
		Assert.Equal(PLAYER_CONST.GetBoardTitle(1), Runner.FindActive("PANEL_COMMON/TITLE_TEXT").GetComponent<SpriteText>().Text);
		// The profile is fetched again after the shop round trip; board 1 stays locked.
		Assert.True(PlayerProfileManager.GetInstance().GetCurrentProfile().IsBoardLocked(1));
	}
}
