// The start: runs the game, level 0 first, and reads typed commands one a line (see Host).
// Arguments: [--port N] [--screen WxH] [--prefs FILE] [--touch]
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		// Port 0 makes HighScoreServer pick a free loopback port.
		int port = 0;
		string screen = "1024x600", prefs = "PlayerPrefs.txt";
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--touch") { ArenaLevel.Touch = true; continue; }
			// A flag other than --touch takes the next argument as its value and skips it; a flag
			// left last gets null and falls to the usage error, exit code 2.
			string name = args[i], value = i + 1 < args.Length ? args[++i] : null;
			if (value != null && name == "--port") port = int.Parse(value);
			else if (value != null && name == "--screen") screen = value;
			else if (value != null && name == "--prefs") prefs = value;
			else { Console.Error.WriteLine("usage: [--port N] [--screen WxH] [--prefs FILE] [--touch]"); return 2; }
		}
		// The default "1024x600" splits into width 1024 and height 600.
		string[] size = screen.Split('x');
		using (var host = new Host(port, int.Parse(size[0]), int.Parse(size[1]), prefs))
		{
			Console.WriteLine("high-score server at " + host.Server.Url + "; commands: frames N, hold KEY N, press KEY, click X Y, type TEXT, drag X Y DY, tap X Y, screen, state, quit");
			string line;
			// Reading stops at end of input, or once a quit command has set Engine.QuitRequested.
			while (!host.Quit && (line = Console.ReadLine()) != null)
			{
				// Blank lines and lines starting with # are skipped, so a command script can carry
				// notes.
				if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
				Console.Write(host.Execute(line));
			}
		}
		return 0;
	}
}
