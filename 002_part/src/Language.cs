using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Localized strings. Tables are TextAssets at Resources/Languages/&lt;code&gt; holding "key=text"
/// lines ("#" starts a comment, "\n" in a text is a line break). A key missing from the current
/// language falls back to English; a key missing from English too is logged and returned as is.
/// </summary>
public class Language
{
	public const string TABLE_PATH = "Languages/";

	private static bool m_isInitialized = false;
	private static LanguageCode m_current = LanguageCode.EN;
	private static Dictionary<string, string> m_english = null;
	private static Dictionary<string, string> m_table = null;

	public static string Get(string key)
	{
		Init();
		string text;
		if (m_table != null && m_table.TryGetValue(key, out text))
			return text;
		if (m_english.TryGetValue(key, out text))
			return text;
		Debug.LogWarning("Language: no text for key '" + key + "'");
		return key;
	}

	public static LanguageCode CurrentLanguage()
	{
		Init();
		return m_current;
	}

	/// <summary>
	/// Takes effect at once for later Get calls and raises RRCore's language change. Storing the
	/// choice is the caller's part (GAME_SETTINGS.Language).
	/// </summary>
	public static void SwitchLanguage(LanguageCode code)
	{
		Init();
		SetLanguage(code);
		RRCore.Instance.OnLanguageChange();
	}

	private static void Init()
	{
		if (m_isInitialized)
			return;
		m_isInitialized = true;
		m_english = LoadTable(LanguageCode.EN) ?? new Dictionary<string, string>();
		SetLanguage(GAME_SETTINGS.Language);
	}

	private static void SetLanguage(LanguageCode code)
	{
		m_current = code;
		m_table = (code == LanguageCode.EN) ? m_english : LoadTable(code);
	}

	/// <summary>
	/// Null when the language has no table of its own.
	/// </summary>
	private static Dictionary<string, string> LoadTable(LanguageCode code)
	{
		TextAsset asset = Resources.Load(TABLE_PATH + code.ToString(), typeof(TextAsset)) as TextAsset;
		if (asset == null)
			return null;

		Dictionary<string, string> table = new Dictionary<string, string>();
		foreach (string raw in asset.text.Split('\n'))
		{
			string line = raw.TrimEnd('\r');
			int split = line.IndexOf('=');
			if (line.StartsWith("#") || split <= 0)
				continue;
			table[line.Substring(0, split).Trim()] = line.Substring(split + 1).Replace("\\n", "\n");
		}
		return table;
	}
}
