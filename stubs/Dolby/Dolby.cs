// Stand-in for the Dolby Audio plug-in for Android (DolbyBinding, DolbyManager): the processing is
// switched on by initialize and kept as a flag; no sound is processed.
using UnityEngine;

public static class DolbyBinding
{
	private static bool s_isInitialized = false;

	public static bool isAvailable()
	{
		return true;
	}

	public static void initialize()
	{
		s_isInitialized = true;
		Debug.Log("[Dolby] audio processing on");
	}
}

/// <summary>
/// Receives the plug-in's native messages; the stand-in sends none.
/// </summary>
public class DolbyManager : MonoBehaviour
{
}
