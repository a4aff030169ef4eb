/// <summary>
/// Menu navigation actions with explicit values; qty equals 3, their count.
/// </summary>
public enum NavigationAction
{
	HighLightItem = 0,
	SelectItem = 1,
	DoNathing = 2,
	qty = 3
}
