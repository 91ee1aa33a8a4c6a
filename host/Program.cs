// The start: loads the scene Logo and reads commands from standard input, one a line.
using System;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string prefs = "PlayerPrefs.json";
			int? seed = null;
			for (int i = 0; i + 1 < args.Length; i++)
			{
				if (args[i] == "--prefs") { prefs = args[++i]; }
				else if (args[i] == "--seed") { seed = int.Parse(args[++i]); }
			}
			Game game = Game.Start(prefs, seed);
			string line;
			while (!game.Ended && (line = Console.ReadLine()) != null)
			{
				string result = game.Run(line);
				if (result != null) { Console.WriteLine(result); }
			}
			game.Run("quit");
			return 0;
		}
	}
}
