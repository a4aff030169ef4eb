// The Player's commands, for standard input and for tests in-process:
//   frames N       run N frames
//   key NAME       one frame with that key down (KeyCode name or Unity key name)
//   type TEXT      answer the on-screen keyboard
//   screen         print the scene's name, its shown texts (path: text) and its shown controls (path)
//   tap NAME_OR_PATH  press and release the EZ GUI control on that active object through UIManager, then one frame
//   quit           OnApplicationQuit, save PlayerPrefs, stop
// Unknown commands or objects are reported and the run goes on.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Player
{
	public static class Runner
	{
		/// <summary>Fresh engine state with PlayerPrefs in dataDir, every scene registered, the first scene built.</summary>
		public static void Boot(string dataDir)
		{
			Host.Reset(dataDir);
			Scenes.RegisterAll();
			Host.LoadFirstScene(Scenes.First);
		}

		/// <summary>Runs one command line; false after quit.</summary>
		public static bool Run(string command, TextWriter output)
		{
			string line = (command ?? "").Trim();
			if (line.Length == 0 || line.StartsWith("#")) return true;
			int sp = line.IndexOf(' ');
			string verb = sp < 0 ? line : line.Substring(0, sp);
			string arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
			switch (verb)
			{
				case "frames":
					int n;
					if (!int.TryParse(arg, out n) || n < 0) { output.WriteLine("frames: not a count: " + arg); break; }
					Host.Frames(n);
					break;
				case "key":
					if (!Host.PressKey(arg)) { output.WriteLine("key: unknown key: " + arg); break; }
					Host.Frame();
					break;
				case "type":
					if (!Host.Type(arg)) output.WriteLine("type: no keyboard open");
					break;
				case "screen":
					Screen(output);
					break;
				case "tap":
					Tap(arg, output);
					break;
				case "quit":
					Host.Quit();
					return false;
				default:
					output.WriteLine("unknown command: " + line);
					break;
			}
			return true;
		}

		/// <summary>The scene's name, then every shown SpriteText of an active object as "path: text", then the path of every
		/// shown control (marked when disabled).</summary>
		static void Screen(TextWriter output)
		{
			output.WriteLine("scene: " + Application.loadedLevelName);
			List<string> controls = new List<string>();
			foreach (GameObject go in Host.Objects())
			{
				if (!go.activeInHierarchy) continue;
				string path = Host.PathOf(go);
				foreach (SpriteText st in go.GetComponents<SpriteText>())
					if (st.enabled && !st.IsHidden()) output.WriteLine(path + ": " + st.Text.Replace("\n", "\\n"));
				UIControlBase ctl = go.GetComponent<UIControlBase>();
				if (ctl != null && ctl.enabled && !ctl.IsHidden()) controls.Add(path + (ctl.controlIsEnabled ? "" : " (disabled)"));
			}
			foreach (string c in controls) output.WriteLine(c);
		}

		/// <summary>Press and release the EZ GUI control of that active object through UIManager, then one frame.</summary>
		static void Tap(string target, TextWriter output)
		{
			GameObject go = FindActive(target);
			string why;
			if (go == null) output.WriteLine("tap: no active object " + target);
			else if (!UIManager.instance.Tap(go, out why)) output.WriteLine("tap: " + target + ": " + why);
			else Host.Frame();
		}

		/// <summary>The active object of that name, path or path ending; of several, the last whose control takes input, else the last.</summary>
		public static GameObject FindActive(string nameOrPath)
		{
			GameObject last = null, lastTaking = null;
			foreach (GameObject go in Host.Objects())
			{
				if (!go.activeInHierarchy) continue;
				string path = Host.PathOf(go);
				if (go.name != nameOrPath && path != nameOrPath && !path.EndsWith("/" + nameOrPath)) continue;
				last = go;
				UIControlBase ctl = go.GetComponent<UIControlBase>();
				if (ctl != null && ctl.TakesInput) lastTaking = go;
			}
			return lastTaking != null ? lastTaking : last;
		}
	}
}
