/*
 * Keeps per-index unlock flags and achievement points in PlayerPrefsExt under keys made of the
 * index, an underscore and an enum name, and writes default player settings. A stored 1 means
 * unlocked and any nonzero achievement value means earned, so keys never written read as locked or
 * not earned. InitialSettings seeds the starter items for an index, UnlockAll and the two Remove
 * methods sweep a whole index, and point values and texts come from fixed lookups. The first Awake
 * sets the static instance that GetInstance returns.
 */
using UnityEngine;
using System;

public class UnlockController : MonoBehaviour
{
	static UnlockController instance = null;
	
	static public UnlockController GetInstance()
	{
		// Returns null until some UnlockController has run Awake.
		return instance;
	}
	
	public void Awake()
	{
		// Later copies do not replace the instance and are not destroyed, yet each still runs the
		// reset check below.
		if (instance == null)
		{
			instance = this;
		}

		// With this flag set, every Awake wipes the run count and settings back to defaults.
		if (CHEATS.FRESH_INSTALL) {
			MasterReset ();
		}
	}
	
	public void MasterReset()
	{
		PlayerPrefsExt.SetInt(CONST.KEY_APP_RUN_COUNT, 0);
		SyncForFreshSettings ();
	}
	
	/// <summary>
	/// Static so settings can be reset without an instance; it overwrites every listed key whatever
	/// was stored before.
	/// </summary>
	public static void SyncForFreshSettings() {
		PlayerPrefsExt.SetInt (CONST.KEY_UI_LAYOUT, 0); // Right handed, default value
		PlayerPrefsExt.SetInt (CONST.KEY_UI_OPACITY, 1); // Default value is 1
		PlayerPrefsExt.SetInt (CONST.KEY_UI_PLAYING_HAND, 0); // Default value is RIGHT
		PlayerPrefsExt.SetInt (CONST.KEY_STICK_LOCK, 1); // Default value is on
		PlayerPrefsExt.SetInt (CONST.KEY_MUSIC_LEVEL, 2); // Default music volume is 2
		PlayerPrefsExt.SetInt (CONST.KEY_SOUND_LEVEL, 2); // Default sound volume is 2
		PlayerPrefsExt.SetInt (CONST.KEY_AUTO_SUBMIT, 0); // Default auto submit off
		PlayerPrefsExt.SetInt (CONST.KEY_LB_DEFAULT, 1); // Default global leaderboard
		PlayerPrefsExt.SetInt (CONST.KEY_STEERING_MODE, 0); // Default drag steering
		PlayerPrefsExt.SetInt (CONST.KEY_TRUCKS_TYPE, 2); // Default hi accuracy trucks
		// Video recording defaults to on (1) only when the device quality profile has its default
		// toggle ON, otherwise 0.
		PlayerPrefsExt.SetInt(CONST.KEY_VIDEO_RECORD, (CONST.GetDeviceQuality(false).HasDefaultKamcordOn == ToggleValue.ON) ? 1 : 0);
	}
	
	public void LockItem(int index, UnlockKey key)
	{
		// Key example: index 3 with UnlockKey.Board1 gives "3_Board1"; UnlockItem and IsLocked
		// build the same string, so all three agree on one entry.
		PlayerPrefsExt.SetInt (index.ToString()+"_"+key.ToString(), 0);
	}
	
	public void UnlockItem(int index, UnlockKey key)
	{
		PlayerPrefsExt.SetInt (index.ToString()+"_"+key.ToString(), 1);
	}
	
	public bool IsLocked(int index, UnlockKey key)
	{
		return PlayerPrefsExt.GetInt (index.ToString()+"_"+key.ToString(), 0) == 0;
	}
	
	public void RemoveUnlockInfo(int index)
	{
		// Walks the integers from Board1's value to 89, offset by Board1, and deletes each
		// matching entry; an integer with no named enum member becomes its digits in the key text.
		for(int i = (int) UnlockKey.Board1; i <= 89; i++) {
			UnlockKey key = (UnlockKey) ((int) UnlockKey.Board1 + i);
			PlayerPrefsExt.DeleteKey (index.ToString ()+"_"+key.ToString ());
		}
	}
	
	public void InitialSettings(int index)
	{
		// Starter items for a new index: one board, trucks, wheels, level and player, followed by
		// one outfit for each of nine players.
		UnlockItem(index, UnlockKey.Board1); // Default board
		UnlockItem(index, UnlockKey.Trucks1); // Default Trucks
		UnlockItem(index, UnlockKey.Wheels1); // Default Wheels
		UnlockItem(index, UnlockKey.Level_Index1); // Default Level
		UnlockItem(index, UnlockKey.Player_Index1); // Default Player
		// One default Outfit per player
		UnlockItem(index, UnlockKey.Outfit1A);
		UnlockItem(index, UnlockKey.Outfit2A);
		UnlockItem(index, UnlockKey.Outfit3A);
		UnlockItem(index, UnlockKey.Outfit4A);
		UnlockItem(index, UnlockKey.Outfit5A);
		UnlockItem(index, UnlockKey.Outfit6A);
		UnlockItem(index, UnlockKey.Outfit7A);
		UnlockItem(index, UnlockKey.Outfit8A);
		UnlockItem(index, UnlockKey.Outfit9A);
	}
	
	public void UnlockAll(int index)
	{
		// Setting all to unlocked
		for(int i = (int) UnlockKey.Board1; i <= 89; i++) {
			UnlockKey key = (UnlockKey) ((int) UnlockKey.Board1 + i);
			UnlockItem(index, key);
		}
	}
	
	/**
	* Mark Achievement
	* this method will mark achievment and returns the point is awarded
	**/
	public int MarkAchievement (int index, Achievements achv)
	{
		// The stored value is the point award itself, so the first call for Execute4HitCombo
		// stores 20 and returns 20, and any later call returns 0. An achievement worth 0 points
		// stores 0 and so still reads as not earned.
		if(!HasAchievementUnclocked(index, achv)) {
			PlayerPrefsExt.SetInt (index.ToString()+"_"+achv.ToString(), GetPtsForAchievement(achv));
			return GetPtsForAchievement(achv);
		}
		return 0;
	}
	
	public bool HasAchievementUnclocked (int index, Achievements achv)
	{
		return PlayerPrefsExt.GetInt (index.ToString()+"_"+achv.ToString(), 0) != 0;
	}
	
	public void RemoveAchievementInfo(int index)
	{
		// Deletes exactly the fourteen achievements that GetPtsForAchievement and
		// GetTextForAchievement list.
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.CompleteTutorial.ToString());
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.ThrowOneSpecialPunch.ToString());
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.OneComboBreak.ToString());
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.Execute3HitCombo.ToString());
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.Execute4HitCombo.ToString());
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.Execute5HitCombo.ToString());
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.Execute6HitCombo.ToString());
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.UpgradePlayer.ToString());
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.Throw35Punches.ToString());
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.FinishWith100Health.ToString());
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.CompleteTournament.ToString());
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.ShareOnTwitter.ToString());
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.ShareOnFacebook.ToString());
		PlayerPrefsExt.DeleteKey (index.ToString()+"_"+Achievements.ShareYoueFriend.ToString());
	}
	
	public int GetPtsForAchievement (Achievements achv)
	{
		if (achv == Achievements.CompleteTutorial) {
			return 10;
		} else if (achv == Achievements.ThrowOneSpecialPunch) {
			return 10;
		} else if (achv == Achievements.OneComboBreak) {
			return 10;
		} else if (achv == Achievements.Execute3HitCombo) {
			return 15;
		} else if (achv == Achievements.Execute4HitCombo) {
			return 20;
		} else if (achv == Achievements.Execute5HitCombo) {
			return 25;
		} else if (achv == Achievements.Execute6HitCombo) {
			return 30;
		} else if (achv == Achievements.UpgradePlayer) {
			return 10;
		} else if (achv == Achievements.Throw35Punches) {
			return 15;
		} else if (achv == Achievements.FinishWith100Health) {
			return 20;
		} else if (achv == Achievements.CompleteTournament) {
			return 30;
		} else if (achv == Achievements.ShareOnTwitter) {
			return 35;
		} else if (achv == Achievements.ShareOnFacebook) {
			return 35;
		} else if (achv == Achievements.ShareYoueFriend) {
			return 40;
		}
		// Any achievement not listed above is worth 0 points.
		return 0;
	}
	
	public string GetTextForAchievement(Achievements achv)
	{
		if (achv == Achievements.CompleteTutorial) {
			return "Complete the tutorial";
		} else if (achv == Achievements.ThrowOneSpecialPunch) {
			return "Throw 1 special punch";
		} else if (achv == Achievements.OneComboBreak) {
			return "Break an opponent combo";
		} else if (achv == Achievements.Execute3HitCombo) {
			return "Execute a 3 hit combo";
		} else if (achv == Achievements.Execute4HitCombo) {
			return "Execute a 4 hit combo";
		} else if (achv == Achievements.Execute5HitCombo) {
			return "Execute a 5 hit combo";
		} else if (achv == Achievements.Execute6HitCombo) {
			return "Execute a 6 hit combo";
		} else if (achv == Achievements.UpgradePlayer) {
			return "Upgrade your player";
		} else if (achv == Achievements.Throw35Punches) {
			return "Throw over 65 punches";
		} else if (achv == Achievements.FinishWith100Health) {
			return "Finish with 90% Health";
		} else if (achv == Achievements.CompleteTournament) {
			return "Complete a tournament";
		} else if (achv == Achievements.ShareOnTwitter) {
			return "Share on twitter";
		} else if (achv == Achievements.ShareOnFacebook) {
			return "Share on Facebook";
		} else if (achv == Achievements.ShareYoueFriend) {
			return "Share by email";
		}
		// Any achievement not listed above has no text, so callers get null.
		return null;
	}
}

/// <summary>
/// Plain record of a name, a long score and a date kept as a string; the Serializable attribute
/// lets Unity's serialization include it.
/// </summary>
[Serializable]
public class RecordTemplate
{
	public string name;
	public long score;
	public string date;
}
