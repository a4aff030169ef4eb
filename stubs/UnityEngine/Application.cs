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
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5,
		WindowsEditor = 7, IPhonePlayer = 8, XBOX360 = 10, PS3 = 9, Android = 11, LinuxPlayer = 13, WebGLPlayer = 17,
		MetroPlayerX86 = 18, WSAPlayerX86 = 18, MetroPlayerX64 = 19, WSAPlayerX64 = 19, MetroPlayerARM = 20, WSAPlayerARM = 20,
		WP8Player = 21, BlackBerryPlayer = 22, TizenPlayer = 23, PSP2 = 24, PS4 = 25, XboxOne = 27, tvOS = 31
	}
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Icelandic = 19, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18 }
	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Application
	{
		internal static string s_loadedLevelName = "";
		internal static int s_loadedLevel = -1;
		internal static string s_persistentDataPath = "PlayerData";
		internal static readonly List<string> s_openedURLs = new List<string>();
		internal static bool s_quitRequested;
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		internal static void RaiseLog(string msg, string stack, LogType type) { LogCallback cb = logMessageReceived; if (cb != null) cb(msg, stack, type); }

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static bool isMobilePlatform { get { return true; } }
		public static bool isWebPlayer { get { return false; } }
		public static bool isLoadingLevel { get { return false; } }
		public static NetworkReachability internetReachability { get; set; }
		public static int targetFrameRate { get; set; }
		public static bool runInBackground { get; set; }
		public static string version { get { return "1.0"; } }
		public static string unityVersion { get { return "5.0.0f4"; } }
		public static string bundleIdentifier { get { return "com.game.player"; } }
		public static SystemLanguage systemLanguage { get { return s_language; } set { s_language = value; } }
		internal static SystemLanguage s_language = SystemLanguage.English;
		public static string persistentDataPath { get { return s_persistentDataPath; } }
		public static string temporaryCachePath { get { return Path.Combine(s_persistentDataPath, "cache"); } }
		public static string dataPath { get { return Resources.Root ?? Directory.GetCurrentDirectory(); } }
		public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }

		public static string loadedLevelName { get { return s_loadedLevelName; } }
		public static int loadedLevel { get { return s_loadedLevel; } }
		public static int levelCount { get { return Engine.s_builders.Count; } }
		/// <summary>Takes effect at the start of the next frame; an unknown level logs an error, as Unity does.</summary>
		public static void LoadLevel(string name) { Engine.RequestLevel(name, false); }
		public static void LoadLevel(int index) { if (index >= 0 && index < Engine.s_builders.Count) LoadLevel(Engine.s_builders[index].Key); else Debug.LogError("Level " + index + " couldn't be loaded"); }
		public static AsyncOperation LoadLevelAsync(string name) { return Engine.RequestLevel(name, false); }
		public static void LoadLevelAdditive(string name) { Engine.RequestLevel(name, true); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Engine.RequestLevel(name, true); }

		/// <summary>Records the URL (see Host.OpenedURLs) and prints it.</summary>
		public static void OpenURL(string url) { s_openedURLs.Add(url); Console.Out.WriteLine("OpenURL: " + url); }
		/// <summary>Asks the host to quit after this frame (see Host.QuitRequested).</summary>
		public static void Quit() { s_quitRequested = true; }
		public static void CaptureScreenshot(string filename) { }
		public static void ExternalCall(string functionName, params object[] args) { }
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return true; } }
		public static void Log(object message) { Write(LogType.Log, message); }
		public static void Log(object message, Object context) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogError(object message, Object context) { Write(LogType.Error, message); }
		public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
		public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
		public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
		public static void LogException(Exception e) { Write(LogType.Exception, e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }
		public static void LogException(Exception e, Object context) { LogException(e); }
		public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed"); }
		public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
		public static void Break() { }

		static void Write(LogType type, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			string prefix = type == LogType.Log ? "" : type == LogType.Warning ? "Warning: " : type == LogType.Exception ? "Exception: " : "Error: ";
			Console.Out.WriteLine(prefix + text);
			if (type == LogType.Error || type == LogType.Exception || type == LogType.Assert) Host.s_errors.Add(text);
			Application.RaiseLog(text, "", type);
		}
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
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void DeleteAll() { Values.Clear(); }
		internal static void Reset() { s_values = null; }
	}

	public sealed class PlayerPrefsException : Exception { public PlayerPrefsException(string error) : base(error) { } }

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }
	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
	public struct Resolution { public int width, height, refreshRate; }
	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	/// <summary>The display: 1136x640 unless the host sets another size (Host.SetScreen).</summary>
	public static class Screen
	{
		internal static int s_width = 1136, s_height = 640;
		public static int width { get { return s_width; } }
		public static int height { get { return s_height; } }
		public static float dpi { get { return 326f; } }
		public static ScreenOrientation orientation { get; set; }
		public static bool autorotateToPortrait { get; set; }
		public static bool autorotateToPortraitUpsideDown { get; set; }
		public static bool autorotateToLandscapeLeft { get; set; }
		public static bool autorotateToLandscapeRight { get; set; }
		public static int sleepTimeout { get; set; }
		public static bool fullScreen { get; set; }
		public static bool showCursor { get; set; }
		public static Resolution currentResolution { get { return new Resolution { width = s_width, height = s_height, refreshRate = 60 }; } }
		public static Resolution[] resolutions { get { return new[] { currentResolution }; } }
		public static void SetResolution(int w, int h, bool full) { s_width = w; s_height = h; fullScreen = full; }
		public static void SetResolution(int w, int h, bool full, int preferredRefreshRate) { SetResolution(w, h, full); }
	}
}
