using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Server addresses, web-service URLs and keys: an environment variable of the same name, else the
/// ServerSettings text asset (one NAME=value a line). Fields are writable so a test can point them
/// elsewhere.
/// </summary>
public static class KEYS
{
	public const string SETTINGS_ASSET = "ServerSettings";

	private static Dictionary<string, string> m_settings;

	/// <summary>Game server (multiplayer) host and port.</summary>
	public static string GAME_SERVER_HOST	= Get("GAME_SERVER_HOST");
	public static int GAME_SERVER_PORT		= int.Parse(Get("GAME_SERVER_PORT"));
	public static string SCORE_URL_LIVE		= Get("SCORE_URL_LIVE");
	public static string EMAIL_URL_LIVE		= Get("EMAIL_URL_LIVE");
	public static string VERSION_URL		= Get("VERSION_URL");
	public static string SERVER_HASH_KEY	= Get("SERVER_HASH_KEY");

	private static string Get(string name)
	{
		string env = System.Environment.GetEnvironmentVariable(name);
		if (!string.IsNullOrEmpty(env))
		{
			return env;
		}
		if (m_settings == null)
		{
			m_settings = new Dictionary<string, string>();
			TextAsset asset = Resources.Load(SETTINGS_ASSET, typeof(TextAsset)) as TextAsset;
			foreach (string raw in asset.text.Split('\n'))
			{
				string line = raw.Trim();
				int eq = line.IndexOf('=');
				if (line.StartsWith("#") || eq <= 0)
				{
					continue;
				}
				m_settings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
		}
		string value;
		if (!m_settings.TryGetValue(name, out value))
		{
			Debug.LogError("KEYS: " + name + " missing from " + SETTINGS_ASSET);
			return "";
		}
		return value;
	}
}
