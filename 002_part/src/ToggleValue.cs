/// <summary>
/// Binary setting value: OFF is 0 and ON is 1.
/// </summary>
public enum ToggleValue
{
	OFF,
	ON
}
