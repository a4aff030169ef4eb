/// <summary>
/// Match outcomes numbered from WON at 0, with NoResult for no outcome.
/// </summary>
public enum MMResult
{
	WON = 0,
	LOST,
	DRAW,
	NoResult
}
