using UnityEngine;

/// <summary>
/// Quality levels with LOW at 0 and LOWEST at 1; MAX_LEVEL equals 5.
/// </summary>
public enum QLevel
{
	LOW = 0,
	LOWEST,
	MEDIUM,
	HIGH,
	HIGHEST,
	MAX_LEVEL
}
