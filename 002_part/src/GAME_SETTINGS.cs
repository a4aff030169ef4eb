/// <summary>
/// Game-wide settings (not per profile), each stored through PlayerPrefsExt under its
/// eGameSettingsItem name.
/// </summary>
public class GAME_SETTINGS
{
	/// <summary>
	/// EXP given once per profile for a Twitter share of a session result.
	/// </summary>
	public const int TW_REWARD_AMOUNT = 100;

	private const string KEY_PREFIX = "GAME_SETTINGS_";

	public static LanguageCode Language
	{
		get { return (LanguageCode)GetItem(eGameSettingsItem.language, (int)LanguageCode.EN); }
		set { SetItem(eGameSettingsItem.language, (int)value); }
	}

	/// <summary>
	/// Total EXP earned from share posts.
	/// </summary>
	public static int SharePostReward
	{
		get { return GetItem(eGameSettingsItem.share_post_reward, 0); }
		set { SetItem(eGameSettingsItem.share_post_reward, value); }
	}

	/// <summary>
	/// 1 while the player's own music plays instead of the game's, else 0.
	/// </summary>
	public static int IsOwnMusicPlaying
	{
		get { return GetItem(eGameSettingsItem.own_music_is_playing, 0); }
		set { SetItem(eGameSettingsItem.own_music_is_playing, value); }
	}

	private static int GetItem(eGameSettingsItem item, int defaultValue)
	{
		return PlayerPrefsExt.GetInt(KEY_PREFIX + item.ToString(), defaultValue);
	}

	private static void SetItem(eGameSettingsItem item, int value)
	{
		PlayerPrefsExt.SetInt(KEY_PREFIX + item.ToString(), value);
	}
}
