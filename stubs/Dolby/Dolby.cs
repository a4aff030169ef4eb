// Stand-in for the Dolby Audio plug-in for Android (DolbyBinding, DolbyManager): initialize switches
// the processing on (logged); no sound is processed.
using UnityEngine;

public static class DolbyBinding
{
	public static bool isAvailable()
	{
		return true;
	}

	public static void initialize()
	{
		Debug.Log("[Dolby] audio processing on");
	}
}

/// <summary>
/// Receives the plug-in's native messages; the stand-in sends none.
/// </summary>
public class DolbyManager : MonoBehaviour
{
}
