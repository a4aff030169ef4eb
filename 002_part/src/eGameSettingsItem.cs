/// <summary>
/// Game setting slots numbered from 0; qty equals 3.
/// </summary>
public enum eGameSettingsItem
{
	language = 0,
	share_post_reward,
	own_music_is_playing,
	qty
}
