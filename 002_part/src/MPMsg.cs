/// <summary>
/// Type of a player update sent to the opponent: the number before the '|' of the message.
/// </summary>
public enum MPMsg
{
	MODE_UPDATE = 0,
	MODE_UPDATE_SWITCH_STANCE = 1,
	PLAY_SOUND = 2,
	PLAY_GRIND_SOUND = 3,
	TOGGLE_SHADOW = 4,
	PLAYER_UPDATE = 5
}
