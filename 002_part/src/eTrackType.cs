/// <summary>
/// Skate track levels numbered from army_base at 0; qty equals 8.
/// </summary>
public enum eTrackType
{
	army_base = 0,
	ghost_town,
	new_york,
	train_station,
	campus,
	log_ressort,
	mall,
	fun_fair_beach,
	qty
}
