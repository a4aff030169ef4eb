/*
 * Keeps one player's profile as fields mirrored into PlayerPrefsExt: each property setter writes
 * its value straight through under its key, and reads come from the fields, which
 * LoadProfileDataProperty fills from the stored keys. Per-character outfits and stat upgrades, and
 * per-level achievements and pickups, have no field and are read from the prefs on every call.
 * Locks, unlock counts and progress turn indices into UnlockKey values by adding an offset to a
 * first key, so they depend on those enum members standing in consecutive order. Nothing here
 * writes to disk; that waits for PlayerPrefsExt.Save.
 */
using UnityEngine;
using System.Collections;
using System.Globalization;

/// <summary>
/// A player's profile. Every value is kept in PlayerPrefsExt under a CONST key followed by the
/// profile index (and "_character" or "_level" where the value is per character or per level);
/// locks go through UnlockController. LoadProfileDataProperty re-reads the stored values.
/// Character indices are unlock-order positions, as PLAYER_CONST.GetCharacterProfile takes them.
/// </summary>
public class PlayerProfile
{
    private const int LEVEL_COUNT = 8;          // PLAYER_CONST.a_TrackOrder
    private const int CHARACTER_COUNT = 9;      // PLAYER_CONST.a_CharOrder
    private const int PICKUP_COUNT = 4;         // sTrackSpecs.key_items per track
    private const int ACHIEVEMENT_COUNT = 5;    // UnlockKey.Achievement_MinScore .. Achievement_MinCombo

    /// <summary>
    /// Suffix of every stored key of this profile; it is set once in the constructor and never
    /// changes.
    /// </summary>
    private int m_index;
    private string m_name;
    private int m_expPoint;
    private long m_careerPts;
    private int m_levelIndex;
    private int m_characterId;
    private int m_boardIndex;
    private int m_truckIndex;
    private int m_wheelIndex;
    private StanceType m_stance;
    private string m_email;
    private string m_fbEmail;
    private bool m_rewardPopupShown;

    #region Create and load

    public PlayerProfile(int index, string name)
    {
        m_index = index;
        // Going through the setter stores the name under its key before the load, so the read of
        // that key in LoadProfileDataProperty returns this same name.
        Name = name;
        LoadProfileDataProperty();
    }

    /// <summary>
    /// Missing keys give the defaults: zero for numbers and indices, Regular stance, empty emails
    /// and no reward popup shown.
    /// </summary>
    public void LoadProfileDataProperty()
    {
        string i = m_index.ToString();
        // The current field is the default, so a profile whose name key is missing keeps the name
        // it already holds.
        m_name = PlayerPrefsExt.GetString(CONST.KEY_PLAYER_PROFILE + i, m_name);
        m_expPoint = PlayerPrefsExt.GetInt(CONST.KEY_PLAYER_EXP_POINT + i, 0);
        m_careerPts = PlayerPrefsExt.GetLong(CONST.KEY_PLAYER_CAREER_PTS + i, 0L);
        m_levelIndex = PlayerPrefsExt.GetInt(CONST.KEY_PLAYER_LEVEL_INDEX + i, 0);
        m_characterId = PlayerPrefsExt.GetInt(CONST.KEY_PLAYER_CHARACTER + i, 0);
        m_boardIndex = PlayerPrefsExt.GetInt(CONST.KEY_PLAYER_BOARD + i, 0);
        m_truckIndex = PlayerPrefsExt.GetInt(CONST.KEY_PLAYER_TRUCK + i, 0);
        m_wheelIndex = PlayerPrefsExt.GetInt(CONST.KEY_PLAYER_WHEEL + i, 0);
        // Stance is stored as its int value, so the StanceType members must keep their numbers.
        m_stance = (StanceType)PlayerPrefsExt.GetInt(CONST.KEY_PLAYER_STANCE + i, (int)StanceType.Regular);
        m_email = PlayerPrefsExt.GetString(CONST.KEY_PLAYER_EMAIL + i, string.Empty);
        m_fbEmail = PlayerPrefsExt.GetString(CONST.KEY_PLAYER_FB_EMAIL + i, string.Empty);
        m_rewardPopupShown = PlayerPrefsExt.GetInt(CONST.KEY_PLAYER_REWARD_POPUP + i, 0) == 1;
    }

    /// <summary>
    /// Removes everything the profile stored except its name, which PlayerProfileManager removes.
    /// </summary>
    public static void DeleteProfile(int index)
    {
        string i = index.ToString();
        // KEY_PLAYER_PROFILE is left out of this list, so the profile's name survives the
        // deletion.
        string[] keys = new string[]
        {
            CONST.KEY_PLAYER_EXP_POINT, CONST.KEY_PLAYER_CAREER_PTS, CONST.KEY_PLAYER_LEVEL_INDEX,
            CONST.KEY_PLAYER_CHARACTER, CONST.KEY_PLAYER_BOARD, CONST.KEY_PLAYER_TRUCK, CONST.KEY_PLAYER_WHEEL,
            CONST.KEY_PLAYER_STANCE, CONST.KEY_PLAYER_EMAIL, CONST.KEY_PLAYER_FB_EMAIL, CONST.KEY_PLAYER_CONGRATS,
            CONST.KEY_PLAYER_CHAR_TIP, CONST.KEY_PLAYER_ITEM_TIP, CONST.KEY_PLAYER_SESSION_INFO,
            CONST.KEY_PLAYER_TWITTER_BONUS, CONST.KEY_PLAYER_REWARD_POPUP
        };
        foreach (string key in keys)
        {
            PlayerPrefsExt.DeleteKey(key + i);
        }

        // The suffix is index, underscore, character, the same shape CharacterKey builds, so these
        // deletions hit the keys that the outfit and stat methods write.
        for (int c = 0; c < CHARACTER_COUNT; c++)
        {
            string suffix = i + "_" + c;
            PlayerPrefsExt.DeleteKey(CONST.KEY_PLAYER_OUTFIT + suffix);
            PlayerPrefsExt.DeleteKey(CONST.KEY_PLAYER_SPEED + suffix);
            PlayerPrefsExt.DeleteKey(CONST.KEY_PLAYER_OLLIE + suffix);
            PlayerPrefsExt.DeleteKey(CONST.KEY_PLAYER_BALANCE + suffix);
            PlayerPrefsExt.DeleteKey(CONST.KEY_PLAYER_SPIN + suffix);
        }

        // Covers every level, achievement and pickup slot, so DeleteKey also runs on keys that
        // were never written.
        for (int l = 0; l < LEVEL_COUNT; l++)
        {
            for (int a = 0; a < ACHIEVEMENT_COUNT; a++)
            {
                // Adding a to Achievement_MinScore walks the five consecutive achievement keys,
                // the same ones CountAchievements reads.
                PlayerPrefsExt.DeleteKey(AchievementKey(index, UnlockKey.Achievement_MinScore + a, l));
            }
            for (int p = 0; p < PICKUP_COUNT; p++)
            {
                PlayerPrefsExt.DeleteKey(PickupKey(index, l, p));
            }
        }

        // Lock and achievement records held by UnlockController are dropped here as well, not only
        // the prefs keys.
        UnlockController.GetInstance().RemoveUnlockInfo(index);
        UnlockController.GetInstance().RemoveAchievementInfo(index);
    }

    /// <summary>
    /// Starts the profile over under the same name: starting points and unlocks, default settings.
    /// </summary>
    public void ResetProfile()
    {
        // The stored values go first; the setters below then write fresh starting points under the
        // now empty keys.
        DeleteProfile(m_index);
        ExpPoint = PLAYER_CONST.DEFAULT_EXP_PTS;
        CareerPTS = 0;
        UnlockController.GetInstance().InitialSettings(m_index);
        UnlockController.GetInstance().MasterReset();
        // Fields such as character, board and stance still hold the old values at this point;
        // reloading reads the defaults from the deleted keys, while the name comes back unchanged.
        LoadProfileDataProperty();
    }

    #endregion

    #region Stored values

    public int ProfileIndex
    {
        get { return m_index; }
    }

    public string Name
    {
        get { return m_name; }
        // Every setter updates the field and then the prefs key, so the two stay equal as long as
        // nothing else writes the key.
        set { m_name = value; PlayerPrefsExt.SetString(CONST.KEY_PLAYER_PROFILE + m_index, value); }
    }

    public int ExpPoint
    {
        get { return m_expPoint; }
        set { m_expPoint = value; PlayerPrefsExt.SetInt(CONST.KEY_PLAYER_EXP_POINT + m_index, value); }
    }

    public long CareerPTS
    {
        get { return m_careerPts; }
        set { m_careerPts = value; PlayerPrefsExt.SetLong(CONST.KEY_PLAYER_CAREER_PTS + m_index, value); }
    }

    /// <summary>
    /// The selected level, as a position in PLAYER_CONST.a_TrackOrder.
    /// </summary>
    public int LevelIndex
    {
        get { return m_levelIndex; }
        set { m_levelIndex = value; PlayerPrefsExt.SetInt(CONST.KEY_PLAYER_LEVEL_INDEX + m_index, value); }
    }

    public int CharacterProfileID
    {
        get { return m_characterId; }
        set { m_characterId = value; PlayerPrefsExt.SetInt(CONST.KEY_PLAYER_CHARACTER + m_index, value); }
    }

    public int BoardIndex
    {
        get { return m_boardIndex; }
        set { m_boardIndex = value; PlayerPrefsExt.SetInt(CONST.KEY_PLAYER_BOARD + m_index, value); }
    }

    public int TruckIndex
    {
        get { return m_truckIndex; }
        set { m_truckIndex = value; PlayerPrefsExt.SetInt(CONST.KEY_PLAYER_TRUCK + m_index, value); }
    }

    public int WheelIndex
    {
        get { return m_wheelIndex; }
        set { m_wheelIndex = value; PlayerPrefsExt.SetInt(CONST.KEY_PLAYER_WHEEL + m_index, value); }
    }

    public StanceType StanceState
    {
        get { return m_stance; }
        set { m_stance = value; PlayerPrefsExt.SetInt(CONST.KEY_PLAYER_STANCE + m_index, (int)value); }
    }

    public string Email
    {
        get { return m_email; }
        set { m_email = value; PlayerPrefsExt.SetString(CONST.KEY_PLAYER_EMAIL + m_index, value); }
    }

    public string FBemail
    {
        get { return m_fbEmail; }
        set { m_fbEmail = value; PlayerPrefsExt.SetString(CONST.KEY_PLAYER_FB_EMAIL + m_index, value); }
    }

    public bool HasShownRewardAvailablePopup
    {
        get { return m_rewardPopupShown; }
        set { m_rewardPopupShown = value; PlayerPrefsExt.SetInt(CONST.KEY_PLAYER_REWARD_POPUP + m_index, value ? 1 : 0); }
    }

    #endregion

    #region Character

    /// <summary>
    /// The selected character's fixed stats.
    /// </summary>
    public CharacterProfile RefProfile
    {
        // Looked up on each access, so it always follows the current CharacterProfileID.
        get { return PLAYER_CONST.GetCharacterProfile(m_characterId); }
    }

    /// <summary>
    /// Builds the selected character with its outfit, gear and stance, lit by the level's map.
    /// </summary>
    public GameObject GetProfileCharacter(bool diffFast)
    {
        // The outfit is read from the prefs for the selected character, and the lightmap path
        // comes from the current level index.
        return RefProfile.CreateCharacterModel(GetOutFitByCharacter(m_characterId), m_boardIndex, m_truckIndex, m_wheelIndex,
            m_stance, CONST.GetCharLMPath(m_levelIndex), diffFast);
    }

    /// <summary>
    /// A character with no stored outfit gets outfit 0.
    /// </summary>
    public int GetOutFitByCharacter(int character)
    {
        return PlayerPrefsExt.GetInt(CharacterKey(CONST.KEY_PLAYER_OUTFIT, character), 0);
    }

    public void SetOutFitByCharacter(int character, int outfit)
    {
        PlayerPrefsExt.SetInt(CharacterKey(CONST.KEY_PLAYER_OUTFIT, character), outfit);
    }

    // A character's stat is its CharacterProfile MIN_ plus the upgrades bought, on a 0 to 100
    // scale; the Get..ByCharacter methods return the upgrades.
    public float GetSpeedByCharacter(int character) { return GetStat(CONST.KEY_PLAYER_SPEED, character); }
    public float GetOllieByCharacter(int character) { return GetStat(CONST.KEY_PLAYER_OLLIE, character); }
    public float GetBalanceByCharacter(int character) { return GetStat(CONST.KEY_PLAYER_BALANCE, character); }
    public float GetSpinByCharacter(int character) { return GetStat(CONST.KEY_PLAYER_SPIN, character); }

    public void UpgradeCharacterSpeed(int character, float amount)
    {
        CharacterProfile c = PLAYER_CONST.GetCharacterProfile(character);
        // The upgrade is capped at the room between the character's MIN_ and MAX_; with MIN_SPEED
        // 40 and MAX_SPEED 70 the room is 30, so a stored 25 plus 10 is saved as 30.
        AddStat(CONST.KEY_PLAYER_SPEED, character, amount, c.MAX_SPEED - c.MIN_SPEED);
    }

    public void UpgradeCharacterOllie(int character, float amount)
    {
        CharacterProfile c = PLAYER_CONST.GetCharacterProfile(character);
        AddStat(CONST.KEY_PLAYER_OLLIE, character, amount, c.MAX_OLLIE - c.MIN_OLLIE);
    }

    public void UpgradeCharacterBalance(int character, float amount)
    {
        CharacterProfile c = PLAYER_CONST.GetCharacterProfile(character);
        AddStat(CONST.KEY_PLAYER_BALANCE, character, amount, c.MAX_BALANCE - c.MIN_BALANCE);
    }

    public void UpgradeCharacterSpin(int character, float amount)
    {
        CharacterProfile c = PLAYER_CONST.GetCharacterProfile(character);
        AddStat(CONST.KEY_PLAYER_SPIN, character, amount, c.MAX_SPIN - c.MIN_SPIN);
    }

    public bool IsCharacterSpeedMaximized(int character)
    {
        CharacterProfile c = PLAYER_CONST.GetCharacterProfile(character);
        // With the numbers above, 40 plus the capped 30 reaches 70, so the stat reads as maximized
        // once AddStat has hit its cap.
        return c.MIN_SPEED + GetSpeedByCharacter(character) >= c.MAX_SPEED;
    }

    public bool IsCharacterOllieMaximized(int character)
    {
        CharacterProfile c = PLAYER_CONST.GetCharacterProfile(character);
        return c.MIN_OLLIE + GetOllieByCharacter(character) >= c.MAX_OLLIE;
    }

    public bool IsCharacterBalanceMaximized(int character)
    {
        CharacterProfile c = PLAYER_CONST.GetCharacterProfile(character);
        return c.MIN_BALANCE + GetBalanceByCharacter(character) >= c.MAX_BALANCE;
    }

    public bool IsCharacterSpinMaximized(int character)
    {
        CharacterProfile c = PLAYER_CONST.GetCharacterProfile(character);
        return c.MIN_SPIN + GetSpinByCharacter(character) >= c.MAX_SPIN;
    }

    // The selected character's stats in the engine's units: the 0 to 100 stat placed between
    // PLAYER_CONST's MIN_ and MAX_ (100 reaches MAX_).
    public float Speed
    {
        // Mathf.Lerp clamps its fraction to 0..1; if PLAYER_CONST.MIN_SPEED were 2 and MAX_SPEED
        // 10, a stat of 40 plus 30 gives 0.7 and a speed of 2 + 8 × 0.7 = 7.6.
        get { return Mathf.Lerp(PLAYER_CONST.MIN_SPEED, PLAYER_CONST.MAX_SPEED, (RefProfile.MIN_SPEED + GetSpeedByCharacter(m_characterId)) / 100f); }
    }

    public float Ollie
    {
        get { return Mathf.Lerp(PLAYER_CONST.MIN_OLLIE, PLAYER_CONST.MAX_OLLIE, (RefProfile.MIN_OLLIE + GetOllieByCharacter(m_characterId)) / 100f); }
    }

    public float Balance
    {
        get { return Mathf.Lerp(PLAYER_CONST.MIN_BALANCE, PLAYER_CONST.MAX_BALANCE, (RefProfile.MIN_BALANCE + GetBalanceByCharacter(m_characterId)) / 100f); }
    }

    public float Spin
    {
        get { return Mathf.Lerp(PLAYER_CONST.MIN_SPIN, PLAYER_CONST.MAX_SPIN, (RefProfile.MIN_SPIN + GetSpinByCharacter(m_characterId)) / 100f); }
    }

    /// <summary>
    /// What the opponent needs to build this player's skater; every value is a string.
    /// </summary>
    public Hashtable GetMMSerializedData()
    {
        // The keys and string values form the data sent to the opponent, so the opponent's side
        // must read these same names.
        Hashtable data = new Hashtable();
        data.Add("name", m_name);
        data.Add("char_profile_index", m_characterId.ToString());
        // Only the selected character's outfit is sent.
        data.Add("char_outfit", GetOutFitByCharacter(m_characterId).ToString());
        data.Add("char_board", m_boardIndex.ToString());
        data.Add("char_truck", m_truckIndex.ToString());
        data.Add("char_wheel", m_wheelIndex.ToString());
        data.Add("level_index", m_levelIndex.ToString());
        return data;
    }

    #endregion

    #region Locks

    /// <summary>
    /// Index 0 maps to Level_Index1, and the other lock checks shift from their first key the same
    /// way.
    /// </summary>
    public bool IsLevelLocked(int levelIndex) { return IsLocked(UnlockKey.Level_Index1 + levelIndex); }
    public bool IsCharacterLocked(int character) { return IsLocked(UnlockKey.Player_Index1 + character); }
    public bool IsOutfitLocked(int character, int outfit) { return IsLocked(OutfitKey(character, outfit)); }
    public bool IsBoardLocked(int board) { return IsLocked(UnlockKey.Board1 + board); }
    public bool IsTruckLocked(int truck) { return IsLocked(UnlockKey.Trucks1 + truck); }
    public bool IsWheelLocked(int wheel) { return IsLocked(UnlockKey.Wheels1 + wheel); }

    public void UnlockCharacter(int character) { Unlock(UnlockKey.Player_Index1 + character); }
    public void UnlockOutfit(int character, int outfit) { Unlock(OutfitKey(character, outfit)); }
    public void UnlockBoard(UnlockKey key) { Unlock(key); }
    public void UnlockTruck(UnlockKey key) { Unlock(key); }
    public void UnlockWheel(UnlockKey key) { Unlock(key); }

    /// <summary>
    /// A level can still be opened by play when it exists and is locked.
    /// </summary>
    public bool IsUnlockable(int levelIndex)
    {
        // The range check runs first, so an index outside the eight levels never reaches
        // UnlockController.
        return levelIndex >= 0 && levelIndex < LEVEL_COUNT && IsLevelLocked(levelIndex);
    }

    /// <summary>
    /// Opens a level and tells the session result about it; select also makes it the current level.
    /// </summary>
    public void UnlockLevel(int levelIndex, bool select)
    {
        // There is no range check here, and the session flags below are set whether or not the
        // level was locked before.
        Unlock(UnlockKey.Level_Index1 + levelIndex);
        SkatingScore.SESSION_HAS_NEW_TRACK = true;
        SkatingScore.NEW_UNLOCKED_TRACK_INDEX = levelIndex;
        if (select)
        {
            LevelIndex = levelIndex;
        }
    }

    // Counts leave out what a new profile starts with, as PLAYER_CONST's TotalUnlockable counts do.
    public int TotalUnlockedLevel() { return CountUnlocked(UnlockKey.Level_Index2, LEVEL_COUNT - 1); }
    public int TotalUnlockedCharacter() { return CountUnlocked(UnlockKey.Player_Index2, PLAYER_CONST.TotalUnlockableCharacter); }
    public int TotalUnlockedOutfit() { return CountUnlocked(UnlockKey.Outfit1B, PLAYER_CONST.TotalUnlockableOutfit); }
    public int TotalUnlockedBoard() { return CountUnlocked(UnlockKey.Board2, PLAYER_CONST.TotalUnlockableBoard); }
    public int TotalUnlockedTruck() { return CountUnlocked(UnlockKey.Trucks2, PLAYER_CONST.TotalUnlockableTrucks); }
    public int TotalUnlockedWheel() { return CountUnlocked(UnlockKey.Wheels2, PLAYER_CONST.TotalUnlockableWheel); }

    #endregion

    #region Achievements and pickups

    public bool HasAchievedByLevel(UnlockKey key, int levelIndex)
    {
        return PlayerPrefsExt.GetInt(AchievementKey(m_index, key, levelIndex), 0) == 1;
    }

    public bool IsAchievementUnlocked(UnlockKey key, int levelIndex)
    {
        return HasAchievedByLevel(key, levelIndex);
    }

    /// <summary>
    /// Earns an achievement on the current level, once; a new one counts for the session and is
    /// queued for the game network. Returns how many of the level's achievements are earned.
    /// </summary>
    public int UnlockAchievement(UnlockKey key)
    {
        if (!HasAchievedByLevel(key, m_levelIndex))
        {
            PlayerPrefsExt.SetInt(AchievementKey(m_index, key, m_levelIndex), 1);
            SkatingScore.SESSION_ACHIE_COUNT++;

            // Achievements are stored by level position, while the game network list is looked up
            // by the track at that position.
            eTrackType track = PLAYER_CONST.GetTrackUnlockOrder(m_levelIndex);
            if (CONST.GC_ACHIEVEMENTS.ContainsKey(track))
            {
                // Subtracting Achievement_MinScore turns the key into 0..4, the position of this
                // achievement in the track's list; tracks missing from GC_ACHIEVEMENTS queue
                // nothing.
                PLAYER_CONST.PENDING_ACHI_LIST.Add(CONST.GC_ACHIEVEMENTS[track][key - UnlockKey.Achievement_MinScore]);
            }
        }
        // The count is returned even when the achievement was already earned, so a repeated call
        // still reports the level's total.
        return CountAchievements(m_levelIndex);
    }

    public int GetTotalAchievement()
    {
        int total = 0;
        // Eight levels of five achievements each, so the total runs from 0 to 40.
        for (int l = 0; l < LEVEL_COUNT; l++)
        {
            total += CountAchievements(l);
        }
        return total;
    }

    /// <summary>
    /// Picks up one of the current level's four items, once: it unlocks the gear the track spec
    /// names for it, which counts as a new item of the session.
    /// </summary>
    public void PickupItem(int item)
    {
        // The pickup flag is kept per profile, level and item slot, so the same slot on another
        // level is a separate pickup.
        string key = PickupKey(m_index, m_levelIndex, item);
        if (PlayerPrefsExt.GetInt(key, 0) == 1)
        {
            return;
        }
        // The flag is set before the gear check, so a later call returns early even when the gear
        // was already unlocked another way.
        PlayerPrefsExt.SetInt(key, 1);

        // The current level position is turned into its track, whose spec lists one gear key for
        // each of the four item slots.
        UnlockKey gear = PLAYER_CONST.TRACK_SPEC[PLAYER_CONST.GetTrackUnlockOrder(m_levelIndex)].key_items[item];
        // Gear that was already open counts no new item for the session.
        if (IsLocked(gear))
        {
            Unlock(gear);
            SkatingScore.SESSION_ITEM_COUNT++;
        }
    }

    /// <summary>
    /// Items picked up so far on the current level.
    /// </summary>
    public int TotalPickedItem()
    {
        int count = 0;
        for (int p = 0; p < PICKUP_COUNT; p++)
        {
            if (PlayerPrefsExt.GetInt(PickupKey(m_index, m_levelIndex, p), 0) == 1)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Percent of everything earnable: achievements, levels, characters, outfits and gear.
    /// </summary>
    public int Progress
    {
        get
        {
            // Each part counts only what a new profile has to earn, matching the terms of the
            // total below part for part.
            int done = GetTotalAchievement() + TotalUnlockedLevel() + TotalUnlockedCharacter() + TotalUnlockedOutfit()
                + TotalUnlockedBoard() + TotalUnlockedTruck() + TotalUnlockedWheel();
            int total = LEVEL_COUNT * ACHIEVEMENT_COUNT + (LEVEL_COUNT - 1) + PLAYER_CONST.TotalUnlockableCharacter
                + PLAYER_CONST.TotalUnlockableOutfit + PLAYER_CONST.TotalUnlockableBoard
                + PLAYER_CONST.TotalUnlockableTrucks + PLAYER_CONST.TotalUnlockableWheel;
            // Integer division rounds down: 89 done of 90 gives 98, so 100 is reached only when
            // done equals total; the total is at least 47 from the level terms alone.
            return done * 100 / total;
        }
    }

    #endregion

    #region One-time flags

    /// <summary>
    /// The congrats screen is due once everything is earned, until it has been shown.
    /// </summary>
    public bool CanShowCongrats() { return !GetFlag(CONST.KEY_PLAYER_CONGRATS) && Progress >= 100; }
    public void MarkCongrats() { SetFlag(CONST.KEY_PLAYER_CONGRATS); }

    public bool HasShowCharTips() { return GetFlag(CONST.KEY_PLAYER_CHAR_TIP); }
    public void MarkCharTip() { SetFlag(CONST.KEY_PLAYER_CHAR_TIP); }

    public bool HasShowItemTips() { return GetFlag(CONST.KEY_PLAYER_ITEM_TIP); }
    public void MarkItemTip() { SetFlag(CONST.KEY_PLAYER_ITEM_TIP); }

    public bool HasShownSessionInfo() { return GetFlag(CONST.KEY_PLAYER_SESSION_INFO); }
    public void MarkSessionInfo() { SetFlag(CONST.KEY_PLAYER_SESSION_INFO); }

    public bool HasGivenTwitterBonus() { return GetFlag(CONST.KEY_PLAYER_TWITTER_BONUS); }
    public void MarkTwitterBonus() { SetFlag(CONST.KEY_PLAYER_TWITTER_BONUS); }

    #endregion

    #region Helpers

    /// <summary>
    /// A flag counts as set only when its stored value is exactly 1.
    /// </summary>
    private bool GetFlag(string key) { return PlayerPrefsExt.GetInt(key + m_index, 0) == 1; }
    private void SetFlag(string key) { PlayerPrefsExt.SetInt(key + m_index, 1); }

    /// <summary>
    /// Builds key, profile index, underscore, character; profile 2 and character 5 give the key
    /// followed by "2_5".
    /// </summary>
    private string CharacterKey(string key, int character) { return key + m_index + "_" + character; }

    private float GetStat(string key, int character)
    {
        // Stats are stored as strings in the invariant culture, and a missing key reads as 0.
        return float.Parse(PlayerPrefsExt.GetString(CharacterKey(key, character), "0"), CultureInfo.InvariantCulture);
    }

    private void AddStat(string key, int character, float amount, float room)
    {
        float value = Mathf.Min(GetStat(key, character) + amount, room);
        // The "R" round-trip format lets the float be read back to the same value it was stored
        // with.
        PlayerPrefsExt.SetString(CharacterKey(key, character), value.ToString("R", CultureInfo.InvariantCulture));
    }

    private static string AchievementKey(int index, UnlockKey key, int levelIndex)
    {
        // The enum key is appended by its member name, so renaming an achievement member leaves
        // earlier stored achievements under the old name.
        return CONST.KEY_PLAYER_ACHIEVEMENT + index + "_" + levelIndex + "_" + key;
    }

    private static string PickupKey(int index, int levelIndex, int item)
    {
        // Level and item are plain numbers here, for example profile 1, level 3, item 2 give the
        // key followed by "1_3_2".
        return CONST.KEY_PLAYER_PICKUP + index + "_" + levelIndex + "_" + item;
    }

    // Outfit1A..Outfit9A are followed by Outfit1B..Outfit9B.
    private UnlockKey OutfitKey(int character, int outfit) { return UnlockKey.Outfit1A + outfit * CHARACTER_COUNT + character; }

    /// <summary>
    /// Every lock query and unlock passes this profile's index, so profiles keep separate lock
    /// states in UnlockController.
    /// </summary>
    private bool IsLocked(UnlockKey key) { return UnlockController.GetInstance().IsLocked(m_index, key); }
    private void Unlock(UnlockKey key) { UnlockController.GetInstance().UnlockItem(m_index, key); }

    private int CountAchievements(int levelIndex)
    {
        int count = 0;
        for (int a = 0; a < ACHIEVEMENT_COUNT; a++)
        {
            if (HasAchievedByLevel(UnlockKey.Achievement_MinScore + a, levelIndex))
            {
                count++;
            }
        }
        return count;
    }

    private int CountUnlocked(UnlockKey first, int count)
    {
        int unlocked = 0;
        // Checks count consecutive keys from first; TotalUnlockedBoard with Board2 checks Board2
        // onward, leaving out the starting board.
        for (int k = 0; k < count; k++)
        {
            if (!IsLocked(first + k))
            {
                unlocked++;
            }
        }
        return unlocked;
    }

    #endregion
}
