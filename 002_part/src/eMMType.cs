/// <summary>
/// Matchmaking type: Online, Local or NotDefine; qty equals 3.
/// </summary>
public enum eMMType
{
	Online,
	Local,
	NotDefine,
	qty
}
