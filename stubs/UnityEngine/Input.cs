// Stand-in for UnityEngine.Input, Touch, KeyCode and TouchScreenKeyboard: the state is what the host feeds (see Host).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		static HashSet<KeyCode> s_held = new HashSet<KeyCode>(), s_down = new HashSet<KeyCode>(), s_up = new HashSet<KeyCode>();
		static HashSet<KeyCode> s_nextDown = new HashSet<KeyCode>(), s_nextUp = new HashSet<KeyCode>();
		static readonly Touch[] s_touches = new Touch[0];
		internal static string[] s_joysticks = new string[0];
		static Dictionary<string, KeyCode> s_names;

		public static bool GetKey(KeyCode key) { return s_held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return s_up.Contains(key); }
		/// <summary>By Unity's key names ("a", "space", "escape", "joystick button 7", ...).</summary>
		public static bool GetKey(string name) { return GetKey(KeyFromName(name)); }
		/// <summary>
		/// An unknown key name here becomes KeyCode.None and gives false, for GetKey by name too,
		/// unlike Unity, which throws an ArgumentException.
		/// </summary>
		public static bool GetKeyDown(string name) { return GetKeyDown(KeyFromName(name)); }
		public static bool GetKeyUp(string name) { return GetKeyUp(KeyFromName(name)); }
		/// <summary>Unity's default "Horizontal" (left/right, a/d) and "Vertical" (down/up, s/w) keys, unsmoothed.</summary>
		public static float GetAxis(string name)
		{
			if (name == "Horizontal") return KeyAxis(KeyCode.LeftArrow, KeyCode.A, KeyCode.RightArrow, KeyCode.D);
			if (name == "Vertical") return KeyAxis(KeyCode.DownArrow, KeyCode.S, KeyCode.UpArrow, KeyCode.W);
			// Any other axis name reads 0 here, unlike Unity, which throws for an axis that is not
			// set up in the Input Manager.
			return 0f;
		}
		static float KeyAxis(KeyCode neg, KeyCode altNeg, KeyCode pos, KeyCode altPos)
		{
			return (GetKey(pos) || GetKey(altPos) ? 1f : 0f) - (GetKey(neg) || GetKey(altNeg) ? 1f : 0f);
		}
		public static bool anyKey { get { return s_held.Count > 0; } }
		public static bool GetMouseButton(int b) { return GetKey(KeyCode.Mouse0 + b); }
		public static bool GetMouseButtonDown(int b) { return GetKeyDown(KeyCode.Mouse0 + b); }
		public static bool GetMouseButtonUp(int b) { return GetKeyUp(KeyCode.Mouse0 + b); }
		/// <summary>
		/// Always the origin here, unlike Unity, which reports the pointer position.
		/// </summary>
		public static Vector3 mousePosition { get { return Vector3.zero; } }
		/// <summary>
		/// A fixed reading of (0, 0, -1) here, unlike Unity, which reports the device's
		/// accelerometer.
		/// </summary>
		public static Vector3 acceleration { get { return new Vector3(0f, 0f, -1f); } }
		/// <summary>
		/// No touch ever arrives in this stub, so touches is empty and touchCount is 0, unlike
		/// Unity, which reports the fingers on the screen.
		/// </summary>
		public static Touch[] touches { get { return (Touch[])s_touches.Clone(); } }
		public static int touchCount { get { return s_touches.Length; } }
		public static Touch GetTouch(int index) { return s_touches[index]; }
		public static string[] GetJoystickNames() { return (string[])s_joysticks.Clone(); }

		#region Host side
		internal static KeyCode KeyFromName(string name)
		{
			if (s_names == null)
			{
				s_names = new Dictionary<string, KeyCode>(StringComparer.OrdinalIgnoreCase);
				foreach (KeyCode k in Enum.GetValues(typeof(KeyCode))) s_names[KeyName(k)] = k;
			}
			KeyCode r;
			if (name != null && s_names.TryGetValue(name.Trim(), out r)) return r;
			if (name != null && Enum.TryParse(name.Trim(), true, out r)) return r;
			return KeyCode.None;
		}
		/// <summary>Unity's name of a key: KeyCode.A is "a", UpArrow "up", Mouse0 "mouse 0", JoystickButton7 "joystick button 7".</summary>
		internal static string KeyName(KeyCode k)
		{
			string s = k.ToString();
			if (k == KeyCode.Mouse0) return "mouse 0";
			if (k >= KeyCode.JoystickButton0) return "joystick button " + s.Substring(14);
			if (s.EndsWith("Arrow")) return s.Substring(0, s.Length - 5).ToLowerInvariant();
			return s.ToLowerInvariant();
		}
		/// <summary>A joystick button pressed while no joystick is connected connects one, as a pad does when used.</summary>
		internal static void Press(KeyCode k)
		{
			s_nextDown.Add(k);
			if (k >= KeyCode.JoystickButton0 && s_joysticks.Length == 0) s_joysticks = new[] { "Joystick" };
		}
		internal static void BeginFrame()
		{
			s_down = s_nextDown; s_up = s_nextUp;
			s_nextDown = new HashSet<KeyCode>(); s_nextUp = new HashSet<KeyCode>();
			s_held.UnionWith(s_down);
			s_held.ExceptWith(s_up);
		}
		internal static void EndFrame() { s_nextUp.UnionWith(s_down); }
		internal static void Reset()
		{
			s_held.Clear(); s_down.Clear(); s_up.Clear(); s_nextDown.Clear(); s_nextUp.Clear();
			s_joysticks = new string[0];
		}
		#endregion
	}

	public enum TouchScreenKeyboardType { Default = 0, EmailAddress = 7 }

	/// <summary>The on-screen keyboard: the host answers it (Host.Type), which sets text and done.</summary>
	public class TouchScreenKeyboard
	{
		internal static TouchScreenKeyboard s_open;
		public string text { get; set; }
		public bool active { get; set; }
		public bool done { get; internal set; }
		public bool wasCanceled { get; internal set; }
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert)
		{
			s_open = new TouchScreenKeyboard { text = text ?? "", active = true };
			return s_open;
		}
	}

	public enum KeyCode
	{
		None = 0, Escape = 27, Space = 32, A = 97, D = 100, E = 101, Q = 113, S = 115, W = 119,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Mouse0 = 323,
		JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5, JoystickButton6,
		JoystickButton7, JoystickButton8, JoystickButton9, JoystickButton10, JoystickButton11, JoystickButton12, JoystickButton13,
		JoystickButton14, JoystickButton15, JoystickButton16
	}
}
