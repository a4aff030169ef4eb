// The start: the Unity player's part. Usage: dotnet run --project Player -- [--data DIR]
// or, for the game server stand-in: dotnet run --project Player -- --server [PORT]
// Reads commands from standard input, one a line (see Runner); end of input acts as quit.
using System;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length > 0 && args[0] == "--server")
			{
				GameServer.Run(args.Length > 1 ? int.Parse(args[1]) : GameServer.DEFAULT_PORT);
				return 0;
			}
			string data = "PlayerData";
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
				else { Console.Error.WriteLine("usage: Player [--data DIR] | --server [PORT]"); return 2; }
			}
			Runner.Boot(data);
			string line;
			while ((line = Console.In.ReadLine()) != null)
				if (!Runner.Run(line, Console.Out)) return 0;
			Runner.Run("quit", Console.Out);
			return 0;
		}
	}
}
