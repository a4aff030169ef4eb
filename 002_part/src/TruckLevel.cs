using UnityEngine;

/// <summary>
/// Integer representation of the trucks quality setting. Coincidently this is also the string replacement index
///  into ASSET_PATHS.TRUCK.
/// </summary>
public enum TruckLevel
{
	LOWEST = 0,
	LOW,
	MEDIUM,
	HIGH,
	MAX,
	/// <summary>
	/// MAX_LEVEL is 5, the count of levels from LOWEST to MAX.
	/// </summary>
	MAX_LEVEL
}
