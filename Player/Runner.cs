// The Player's commands, for standard input and for tests in-process:
//   frames N       run N frames
//   key NAME       one frame with that key down (KeyCode name or Unity key name)
//   type TEXT      answer the on-screen keyboard
//   screen         print the scene's name (and, with the UI toolkit, its texts and controls)
//   tap NAME_OR_PATH  press and release the UI control on that active object, then one frame
//   quit           OnApplicationQuit, save PlayerPrefs, stop
// Unknown commands or objects are reported and the run goes on.
using System;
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

		/// <summary>Runs one command line; false when the run is over (quit, or the game called Application.Quit).</summary>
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
			if (Host.QuitRequested) { Host.Quit(); return false; }
			return true;
		}

		/// <summary>The screen report. The UI toolkit issue adds every active SpriteText as "path: text" and every active control's path.</summary>
		static void Screen(TextWriter output)
		{
			output.WriteLine("scene: " + Application.loadedLevelName);
		}

		/// <summary>Press and release through UIManager, then one frame: added with the UI toolkit (EZGUI) stand-in.</summary>
		static void Tap(string target, TextWriter output)
		{
			output.WriteLine("tap: no UI toolkit");
		}
	}
}
