/*
 * Network message tags run from sending_token at 0 to quit_game at 13, so qty equals 14.
 */
using UnityEngine;

public enum eMessageTag
{
	sending_token = 0,
	player_config,
	level_info,
	start_intro,
	skip_intro,
	count_down,
	resume_game,
	pause_game,
	end_game,
	transform_update,
	timer_update,
	replay_done,
	game_data,
	quit_game,
	qty
}
