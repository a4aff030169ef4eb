/*
 * Passes Unity's unique device identifier through one static read-only property.
 */
using UnityEngine;

public static class RRSystemInfo
{
	public static string deviceUniqueIdentifier
	{
		get { return SystemInfo.deviceUniqueIdentifier; }
	}
}
