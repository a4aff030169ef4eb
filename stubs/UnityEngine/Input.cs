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
		static HashSet<KeyCode> s_nextDown = new HashSet<KeyCode>(), s_nextUp = new HashSet<KeyCode>(), s_tapped = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> s_axes = new Dictionary<string, float>();
		static Touch[] s_touches = new Touch[0];
		static readonly List<Touch> s_nextTouches = new List<Touch>();
		internal static Vector3 s_acceleration = new Vector3(0f, 0f, -1f);
		internal static Vector3 s_mousePosition;
		internal static string[] s_joysticks = new string[0];
		static Dictionary<string, KeyCode> s_names;

		public static bool GetKey(KeyCode key) { return s_held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return s_up.Contains(key); }
		/// <summary>By Unity's key names ("a", "space", "escape", "joystick button 7", ...).</summary>
		public static bool GetKey(string name) { return GetKey(KeyFromName(name)); }
		public static bool GetKeyDown(string name) { return GetKeyDown(KeyFromName(name)); }
		public static bool GetKeyUp(string name) { return GetKeyUp(KeyFromName(name)); }
		/// <summary>A host-set axis, else Unity's default "Horizontal" (left/right, a/d) and "Vertical" (down/up, s/w) keys, unsmoothed.</summary>
		public static float GetAxis(string name)
		{
			float v;
			if (s_axes.TryGetValue(name, out v)) return v;
			if (name == "Horizontal") return KeyAxis(KeyCode.LeftArrow, KeyCode.A, KeyCode.RightArrow, KeyCode.D);
			if (name == "Vertical") return KeyAxis(KeyCode.DownArrow, KeyCode.S, KeyCode.UpArrow, KeyCode.W);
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
		public static Vector3 mousePosition { get { return s_mousePosition; } }
		public static Vector3 acceleration { get { return s_acceleration; } }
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
		/// <summary>Unity's name of a key: KeyCode.A is "a", Alpha1 "1", LeftShift "left shift", JoystickButton7 "joystick button 7".</summary>
		internal static string KeyName(KeyCode k)
		{
			string s = k.ToString();
			if (k >= KeyCode.A && k <= KeyCode.Z) return s.ToLowerInvariant();
			if (k >= KeyCode.Alpha0 && k <= KeyCode.Alpha9) return s.Substring(5);
			if (k >= KeyCode.Keypad0 && k <= KeyCode.Keypad9) return "[" + s.Substring(6) + "]";
			if (k >= KeyCode.Mouse0 && k <= KeyCode.Mouse6) return "mouse " + s.Substring(5);
			if (k >= KeyCode.JoystickButton0 && k <= KeyCode.JoystickButton19) return "joystick button " + s.Substring(14);
			if (k >= KeyCode.Joystick1Button0) return "joystick " + s.Substring(8, 1) + " button " + s.Substring(15);
			if (s.EndsWith("Arrow")) return s.Substring(0, s.Length - 5).ToLowerInvariant();
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			foreach (char c in s) { if (char.IsUpper(c) && b.Length > 0) b.Append(' '); b.Append(char.ToLowerInvariant(c)); }
			return b.ToString();
		}
		/// <summary>A joystick button pressed while no joystick is connected connects one, as a pad does when used.</summary>
		internal static void Press(KeyCode k, bool oneFrame)
		{
			s_nextDown.Add(k); if (oneFrame) s_tapped.Add(k);
			if (k >= KeyCode.JoystickButton0 && s_joysticks.Length == 0) s_joysticks = new[] { "Joystick" };
		}
		internal static void BeginFrame()
		{
			s_down = s_nextDown; s_up = s_nextUp;
			s_nextDown = new HashSet<KeyCode>(); s_nextUp = new HashSet<KeyCode>();
			s_held.UnionWith(s_down);
			s_held.ExceptWith(s_up);
			s_touches = s_nextTouches.ToArray();
			s_nextTouches.Clear();
		}
		internal static void EndFrame()
		{
			foreach (KeyCode k in s_down) if (s_tapped.Remove(k)) s_nextUp.Add(k);
		}
		internal static void Reset()
		{
			s_held.Clear(); s_down.Clear(); s_up.Clear(); s_nextDown.Clear(); s_nextUp.Clear(); s_tapped.Clear();
			s_axes.Clear(); s_touches = new Touch[0]; s_nextTouches.Clear();
			s_acceleration = new Vector3(0f, 0f, -1f); s_mousePosition = Vector3.zero; s_joysticks = new string[0];
		}
		#endregion
	}

	public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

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
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41,
		Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
		LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127,
		Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
		KeypadPeriod = 266, KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15,
		Numlock = 300, CapsLock, ScrollLock, RightShift, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
		RightCommand = 309, RightApple = 309, LeftCommand = 310, LeftApple = 310, LeftWindows = 311, RightWindows = 312,
		AltGr = 313, Help = 315, Print = 316, SysReq = 317, Break = 318, Menu = 319,
		Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
		JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5, JoystickButton6,
		JoystickButton7, JoystickButton8, JoystickButton9, JoystickButton10, JoystickButton11, JoystickButton12, JoystickButton13,
		JoystickButton14, JoystickButton15, JoystickButton16, JoystickButton17, JoystickButton18, JoystickButton19,
		Joystick1Button0 = 350, Joystick1Button1, Joystick1Button2, Joystick1Button3, Joystick1Button4, Joystick1Button5,
		Joystick1Button6, Joystick1Button7, Joystick1Button8, Joystick1Button9, Joystick1Button10, Joystick1Button11,
		Joystick1Button12, Joystick1Button13, Joystick1Button14, Joystick1Button15, Joystick1Button16, Joystick1Button17,
		Joystick1Button18, Joystick1Button19
	}
}
