using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Device and input helpers for the web-service requests.
/// </summary>
public class GameUtil
{
	/// <summary>
	/// The device's unique id, which the e-mail registration is keyed by.
	/// </summary>
	public static string GetUUID()
	{
		return SystemInfo.deviceUniqueIdentifier;
	}

	/// <summary>
	/// One '@' with a name before it and a dotted domain after it, no spaces.
	/// </summary>
	public static bool IsValidEmail(string email)
	{
		return !string.IsNullOrEmpty(email) && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s.]+$");
	}
}
