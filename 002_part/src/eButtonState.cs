/// <summary>
/// Button visual states: Normal is 0, Hover is 1 and None is 2.
/// </summary>
public enum eButtonState
{
	Normal = 0,
	Hover,
	None
}
