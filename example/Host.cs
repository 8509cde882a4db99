// The host's part of the engine for this game: it starts the high-score server, registers the two
// level builders, loads level 0 and turns a player's typed commands into input and frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class Host : IDisposable
{
	public const float FrameTime = 1f / 60;
	public readonly HighScoreServer Server;
	public bool Quit { get { return Engine.QuitRequested; } }

	public Host(int port, int width, int height, string prefsFile) : this(new HighScoreServer(port), width, height, prefsFile) { }
	public Host(HighScoreServer server, int width, int height, string prefsFile)
	{
		Server = server;
		HScontroller.ServerUrl = Server.Url;
		Screen.width = width;
		Screen.height = height;
		PlayerPrefs.FilePath = prefsFile;
		Engine.RegisterLevel(0, MenuLevel.Build);
		Engine.RegisterLevel(1, ArenaLevel.Build);
		Engine.LoadLevel(0);
		Frames(1);
	}

	public void Frames(int n) { for (int i = 0; i < n && !Quit; i++) Engine.Step(FrameTime); }

	/// <summary>Runs one command and returns what it prints.</summary>
	public string Execute(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, 2);
		string rest = w.Length > 1 ? w[1] : "";
		string[] a = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (w[0])
		{
			case "frames": Frames(int.Parse(a[0])); return "";
			case "hold":
				Input.SetKey(Input.KeyOf(a[0]), true);
				Frames(int.Parse(a[1]));
				Input.SetKey(Input.KeyOf(a[0]), false);
				Frames(1);
				return "";
			case "press": return Execute("hold " + a[0] + " 1");
			case "click": GUI.Click(float.Parse(a[0]), float.Parse(a[1])); Frames(2); return "";
			case "type": GUI.Type(rest); Frames(1); return "";
			case "drag": Drag(float.Parse(a[0]), float.Parse(a[1]), float.Parse(a[2])); return "";
			case "tap": Tap(float.Parse(a[0]), float.Parse(a[1])); return "";
			case "screen": return string.Join("", GUI.LastFrame.Select(i => i + "\n"));
			case "state": return State();
			case "quit": Engine.Quit(); return "bye\n";
		}
		return "unknown command: " + line + "\n";
	}

	/// <summary>One finger: down at X Y (from the top left), moved DY up over five frames, lifted.</summary>
	void Drag(float x, float y, float dy)
	{
		var at = new Vector2(x, Screen.height - y);
		Input.QueueTouches(new[] { new Touch { position = at, phase = TouchPhase.Began, deltaTime = FrameTime } });
		for (int i = 1; i <= 5; i++)
			Input.QueueTouches(new[] { new Touch { position = at + new Vector2(0, dy * i / 5), deltaPosition = new Vector2(0, dy / 5), phase = TouchPhase.Moved, deltaTime = FrameTime } });
		Input.QueueTouches(new[] { new Touch { position = at + new Vector2(0, dy), deltaPosition = new Vector2(0, dy / 5), phase = TouchPhase.Ended, deltaTime = FrameTime } });
		Frames(7);
	}

	/// <summary>A finger down at X Y for a frame and lifted; a tap soon after the last one in the
	/// same place counts as its second, as a touch screen counts them.</summary>
	void Tap(float x, float y)
	{
		var at = new Vector2(x, Screen.height - y);
		tapCount = Time.frameCount - lastTapFrame <= 18 && (at - lastTap).magnitude < 20 ? tapCount + 1 : 1;
		Input.QueueTouches(new[] { new Touch { position = at, phase = TouchPhase.Began, tapCount = tapCount, deltaTime = FrameTime } });
		Input.QueueTouches(new[] { new Touch { position = at, phase = TouchPhase.Ended, tapCount = tapCount, deltaTime = FrameTime } });
		Frames(2);
		lastTap = at;
		lastTapFrame = Time.frameCount;
	}
	Vector2 lastTap;
	int lastTapFrame = -100, tapCount;

	string State()
	{
		var s = new StringBuilder();
		s.AppendLine("level " + Application.loadedLevel + "  screen " + MNGRGUI.CurrentScreen + "  shop tab " + UNLCKMNGR.CurrentScreen + "  coins " + UNLCKMNGR.Coins
			+ "  ship " + Unlocablemanager.ShipID + "  weapons " + string.Join(",", Unlocablemanager.unlockableWeapons) + "  sound " + (AudioListener.volume > 0 ? "on" : "off"));
		s.AppendLine("prefs " + string.Join("  ", PlayerPrefs.All.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value)));
		if (Application.loadedLevel == 1) ArenaLevel.State(s);
		return s.ToString();
	}

	public void Dispose() { Server.Dispose(); }
}
