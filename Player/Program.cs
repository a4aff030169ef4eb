// The start: the Unity player's part. Usage: dotnet run --project Player -- [--data DIR]
// Reads commands from standard input, one a line (see Runner); end of input acts as quit.
using System;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string data = "PlayerData";
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
				else { Console.Error.WriteLine("usage: Player [--data DIR]"); return 2; }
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
