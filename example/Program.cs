// The start: runs the game, level 0 first, and reads typed commands one a line (see Host).
// Arguments: [--port N] [--screen WxH] [--prefs FILE]
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		int port = 0;
		string screen = "1024x600", prefs = "PlayerPrefs.txt";
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--port") port = int.Parse(args[i + 1]);
			else if (args[i] == "--screen") screen = args[i + 1];
			else if (args[i] == "--prefs") prefs = args[i + 1];
			else { Console.Error.WriteLine("usage: [--port N] [--screen WxH] [--prefs FILE]"); return 2; }
		}
		string[] size = screen.Split('x');
		using (var host = new Host(port, int.Parse(size[0]), int.Parse(size[1]), prefs))
		{
			Console.WriteLine("high-score server at " + host.Server.Url + "; commands: frames N, hold KEY N, press KEY, click X Y, type TEXT, drag X Y DY, tap X Y, screen, state, quit");
			string line;
			while (!host.Quit && (line = Console.ReadLine()) != null)
			{
				if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
				Console.Write(host.Execute(line));
			}
		}
		return 0;
	}
}
