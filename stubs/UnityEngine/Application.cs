// Stand-in for UnityEngine.Application, Debug, PlayerPrefs, Screen and related enums.
// Debug.Log* print to standard output; PlayerPrefs live in a file under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		IPhonePlayer = 8, Android = 11
	}
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		internal static string s_loadedLevelName = "";
		internal static string s_persistentDataPath = "PlayerData";

		/// <summary>
		/// Always Android here, whatever machine runs the code; Unity reports the platform the
		/// player is actually running on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isWebPlayer { get { return false; } }
		/// <summary>
		/// Settable here, whereas Unity's property is read-only and reports the device's network
		/// state.
		/// </summary>
		public static NetworkReachability internetReachability { get; set; }
		/// <summary>
		/// A fixed string here; Unity returns the version set in the player settings.
		/// </summary>
		public static string version { get { return "1.0"; } }
		public static string persistentDataPath { get { return s_persistentDataPath; } }

		public static string loadedLevelName { get { return s_loadedLevelName; } }
		/// <summary>Takes effect at the start of the next frame; an unknown level logs an error, as Unity does.</summary>
		public static void LoadLevel(string name) { Engine.RequestLevel(name); }

		/// <summary>Prints the URL (no browser here).</summary>
		public static void OpenURL(string url) { Console.Out.WriteLine("OpenURL: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Write("", message); }
		public static void Log(object message, Object context) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogException(Exception e) { Write("Exception: ", e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }

		static void Write(string prefix, object message) { Console.Out.WriteLine(prefix + (message == null ? "Null" : message.ToString())); }
	}

	/// <summary>Key/value store kept in memory and written to persistentDataPath/PlayerPrefs.txt on Save() and on quit.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> s_values;
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> Values
		{
			get
			{
				if (s_values == null) { s_values = new Dictionary<string, object>(); Load(); }
				return s_values;
			}
		}
		static void Load()
		{
			string path = Path.Combine(Application.persistentDataPath, FileName);
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string key = Unescape(p[1]), v = Unescape(p[2]);
				if (p[0] == "i") s_values[key] = int.Parse(v, CultureInfo.InvariantCulture);
				else if (p[0] == "f") s_values[key] = float.Parse(v, CultureInfo.InvariantCulture);
				else s_values[key] = v;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return b.ToString();
		}
		public static void Save()
		{
			Dictionary<string, object> values = Values;
			Directory.CreateDirectory(Application.persistentDataPath);
			StringBuilder b = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in values)
			{
				string t = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string v = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				b.Append(t).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
			}
			File.WriteAllText(Path.Combine(Application.persistentDataPath, FileName), b.ToString());
		}
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }
		public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }
		internal static void Reset() { s_values = null; }
	}

	/// <summary>The display: 1136x640.</summary>
	public static class Screen
	{
		public static int width { get { return 1136; } }
		public static int height { get { return 640; } }
		public static float dpi { get { return 326f; } }
	}
}
