/// <summary>
/// Debug views; none is -1 and handling is 0, so qty equals 10 views.
/// </summary>
public enum eDebugState
{
	none = -1,
	handling,
	character_stats,
	grinds,
	stats,
	edit_ui,
	mogaios,
	debug_grinds,
	restart_points,
	score_system,
    touchscreen,
	qty
}
