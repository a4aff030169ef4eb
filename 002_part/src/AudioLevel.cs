/// <summary>
/// Audio volume steps from OFF to MAX; MAX_LEVEL equals 5, the number of steps.
/// </summary>
public enum AudioLevel
{
	OFF,
	LOW,
	MEDIUM,
	HIGH,
	MAX,
	MAX_LEVEL
};
