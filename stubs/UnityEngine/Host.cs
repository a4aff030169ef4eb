// The host API: what the Unity player does around the scripts, for the Player (Player/) and the tests.
//
//   Host.Reset(dataDir)                 destroy every object (DontDestroyOnLoad ones too), clear the scene registry,
//                                       pending loads, coroutines, invokes, Time, Input, PlayerPrefs (reloaded from
//                                       dataDir on first use); persistentDataPath = dataDir.
//   Host.RegisterScene(name, build)     a builder for Application.LoadLevel(name): it creates the scene's objects.
//   Host.LoadFirstScene(name)           builds that scene now (Awake/OnEnable run); Start comes with the first frame.
//   Host.Frames(n) / Host.Frame()       run frames: FixedUpdate, Start, Update, coroutines, Invoke, LateUpdate,
//                                       deferred Destroy. A pending LoadLevel happens at a frame's start.
//   Host.PressKey(key)                  key down (GetKey/GetKeyDown) in the next frame, up (GetKeyUp) in the one after.
//   Host.SetJoystickNames(names)        the connected pads (Input.GetJoystickNames), until changed.
//   Host.Type(text)                     answers the open TouchScreenKeyboard (text, done).
//   Host.Quit()                         OnApplicationQuit to every live script, then PlayerPrefs.Save().
//   Host.Objects, PathOf:               what the scripts built.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public static class Host
	{
		public static void Reset(string persistentDataPath)
		{
			Engine.Reset();
			Time.Reset();
			Input.Reset();
			PlayerPrefs.Reset();
			Resources.Reset();
			Random.Reset();
			Application.s_persistentDataPath = System.IO.Path.GetFullPath(persistentDataPath ?? "PlayerData");
			Application.s_loadedLevelName = "";
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			TouchScreenKeyboard.s_open = null;
		}

		#region Scenes and frames
		public static void RegisterScene(string name, Action build)
		{
			int i = Engine.LevelIndex(name);
			if (i >= 0) Engine.s_builders[i] = new KeyValuePair<string, Action>(name, build);
			else Engine.s_builders.Add(new KeyValuePair<string, Action>(name, build));
		}
		public static bool LoadFirstScene(string name) { return Engine.RequestLevel(name) && Engine.LoadPending(); }
		public static void Frame() { Engine.Frame(); }
		public static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(); }
		#endregion

		#region Input
		/// <summary>By KeyCode name ("Escape", "JoystickButton7") or Unity key name ("escape", "joystick button 7"); false if unknown.</summary>
		public static bool PressKey(string name)
		{
			KeyCode k = Input.KeyFromName(name);
			if (k == KeyCode.None) return false;
			Input.Press(k);
			return true;
		}
		public static void SetJoystickNames(params string[] names) { Input.s_joysticks = names ?? new string[0]; }
		/// <summary>Answers the open on-screen keyboard: its text becomes TEXT and it is done. False if none is open.</summary>
		public static bool Type(string text)
		{
			TouchScreenKeyboard k = TouchScreenKeyboard.s_open;
			if (k == null || !k.active) return false;
			k.text = text;
			k.done = true;
			k.active = false;
			return true;
		}
		#endregion

		#region Application events
		public static void Quit()
		{
			Engine.Broadcast("OnApplicationQuit");
			PlayerPrefs.Save();
		}
		#endregion

		#region Scene inspection
		/// <summary>Every object of the scene (inactive ones too), parents before children.</summary>
		public static List<GameObject> Objects()
		{
			List<GameObject> r = new List<GameObject>();
			foreach (GameObject go in new List<GameObject>(Engine.SceneObjects()))
				if (go.m_transform.m_parent == null)
					foreach (Transform t in Engine.Tree(go.m_transform, true)) r.Add(t.m_gameObject);
			return r;
		}
		/// <summary>"Root/Child/Leaf".</summary>
		public static string PathOf(GameObject go)
		{
			StringBuilder b = new StringBuilder(go.name);
			for (Transform t = go.transform.parent; t != null; t = t.parent) b.Insert(0, t.gameObject.name + "/");
			return b.ToString();
		}
		#endregion
	}
}
