/// <summary>
/// Multiplayer room visibility, Public or Private; qty equals 2.
/// </summary>
public enum eConnectionMode
{
	Public = 0,
	Private,
	qty
}
