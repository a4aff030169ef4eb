using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class Utils
{
	/// <summary>
	/// Longest player or host name, in characters.
	/// </summary>
	public const int MAX_NAME_LENGTH = 12;
	/// <summary>
	/// Marks an empty profile slot (PlayerProfileManager), so no player may take it.
	/// </summary>
	private const string RESERVED_NAME = "EMPTY";
	private const string NAME_PUNCTUATION = " -_.!?'&";

	#region Scene tree

	/// <summary>
	/// Finds a descendant of parent by name, level by level, so a child near the top wins over a
	/// deeper one of the same name. With includeInactive false, inactive objects and everything
	/// under them are skipped. Null when absent.
	/// </summary>
	public static GameObject FindChildByName(GameObject parent, string name, bool includeInactive = true)
	{
		if (parent == null)
			return null;

		Queue<Transform> queue = new Queue<Transform>();
		queue.Enqueue(parent.transform);
		while (queue.Count > 0)
		{
			Transform current = queue.Dequeue();
			for (int i = 0; i < current.childCount; i++)
			{
				Transform child = current.GetChild(i);
				if (!includeInactive && !child.gameObject.activeSelf)
					continue;
				if (child.name == name)
					return child.gameObject;
				queue.Enqueue(child);
			}
		}
		return null;
	}

	/// <summary>
	/// Points the UIButton on the named descendant at script's method. Null when absent.
	/// </summary>
	public static UIButton QuickButtonSetup(GameObject parent, string name, MonoBehaviour script, string method, bool includeInactive = true)
	{
		GameObject go = FindChildByName(parent, name, includeInactive);
		UIButton button = (go != null) ? go.GetComponent<UIButton>() : null;
		if (button != null)
		{
			button.scriptWithMethodToInvoke = script;
			button.methodToInvoke = method;
		}
		return button;
	}

	#endregion

	#region Resources

	/// <summary>
	/// Instantiates the UI layout UI_PREFAB_BASE_PATH + prefix + resolution + language suffix under
	/// parent. Null, logged, when there is none.
	/// </summary>
	public static GameObject LoadUIPrefab(string prefix, Transform parent)
	{
		string path = CONST.UI_PREFAB_BASE_PATH + prefix + CONST.GetResolutionText() + CONST.PrefabLanguageSuffix;
		Object prefab = Resources.Load(path);
		if (prefab == null)
		{
			Debug.LogError("No UI layout at " + path);
			return null;
		}
		GameObject go = Object.Instantiate(prefab) as GameObject;
		go.transform.parent = parent;
		return go;
	}

	public static Texture2D LoadTexture(string path)
	{
		return Resources.Load(path, typeof(Texture2D)) as Texture2D;
	}

	#endregion

	#region Text

	/// <summary>
	/// Whole seconds as "mm:ss"; negative times read as 0.
	/// </summary>
	public static string getFormattedTime(float seconds)
	{
		int total = Mathf.Max(0, Mathf.FloorToInt(seconds));
		return string.Format("{0:00}:{1:00}", total / 60, total % 60);
	}

	/// <summary>
	/// Cleans typed input: control characters dropped, blanks trimmed and runs of them made one
	/// space, cut to MAX_NAME_LENGTH. Null gives an empty string.
	/// </summary>
	public static string ValidateName(string name)
	{
		if (name == null)
			return string.Empty;

		StringBuilder sb = new StringBuilder();
		bool lastWasSpace = true;
		foreach (char c in name)
		{
			if (char.IsWhiteSpace(c))
			{
				if (!lastWasSpace)
					sb.Append(' ');
				lastWasSpace = true;
			}
			else if (!char.IsControl(c))
			{
				sb.Append(c);
				lastWasSpace = false;
			}
		}
		string result = sb.ToString().TrimEnd();
		return result.Length > MAX_NAME_LENGTH ? result.Substring(0, MAX_NAME_LENGTH).TrimEnd() : result;
	}

	/// <summary>
	/// Letters, digits and a little punctuation, at most MAX_NAME_LENGTH long, and not the empty
	/// slot marker. An empty name passes: callers decide what an empty name means.
	/// </summary>
	public static bool IsValidPlayerName(string name)
	{
		if (name == null || name.Length > MAX_NAME_LENGTH || name == RESERVED_NAME)
			return false;

		foreach (char c in name)
		{
			if (!char.IsLetterOrDigit(c) && NAME_PUNCTUATION.IndexOf(c) < 0)
				return false;
		}
		return true;
	}

	public static bool ContainsOnlyASCIICharacter(string text)
	{
		foreach (char c in text)
		{
			if (c > 127)
				return false;
		}
		return true;
	}

	#endregion

	#region Debug

	/// <summary>
	/// Logs a value; dictionaries and lists (such as a plug-in's parsed result) as JSON.
	/// </summary>
	public static void logObject(object obj)
	{
		Debug.Log((obj is IDictionary || obj is IList) ? Facebook.MiniJSON.Json.Serialize(obj) : "" + obj);
	}

	#endregion
}
