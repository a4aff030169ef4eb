/// <summary>
/// Matchmaking role: host, join or none; qty equals 3.
/// </summary>
public enum eMMState
{
	host,
	join,
	none,
	qty
}
