/// <summary>
/// Opacity steps from LOW to MAX; TOTAL_OPACITY equals 4, the number of steps.
/// </summary>
public enum OpacityLevel
{
	LOW,
	MED,
	HIGH,
	MAX,
	
	TOTAL_OPACITY
}
