// A game started the way example/ starts it, driven with a player's commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game : IDisposable
{
	public readonly Host Host;
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	static Dictionary<FieldInfo, object> statics;
	/// <summary>The screen of the next game; each game puts it back to 1024x600, and the arena
	/// back to keys (ArenaLevel.Touch), when it ends.</summary>
	public static int Width = 1024, Height = 600;

	/// <summary>A new game with these saved settings (name, coins…), the menu on screen, and
	/// these players already on the high-score server.</summary>
	public Game((string key, object value)[] saved, params (string name, int score)[] players)
	{
		File.WriteAllLines(prefs, saved.Select(p => p.key + "\t" + p.value));
		FreshStatics();
		Engine.Errors.Clear();
		UnityEngine.Random.InitState(1);
		var server = new HighScoreServer(0);
		foreach (var p in players) Assert.Null(new WWW(server.Url + "/postscore?name=" + p.name + "&score=" + p.score).error);
		Host = new Host(server, Width, Height, prefs);
	}
	public Game(params (string key, object value)[] saved) : this(saved, new (string, int)[0]) { }

	/// <summary>A game in the arena: the player, named Pilot unless saved says otherwise, pressed Play.</summary>
	public static Game Arena(params (string key, object value)[] saved)
	{
		var g = new Game(saved.Any(p => p.key == "PLNM") ? saved : saved.Append(("PLNM", (object)"Pilot")).ToArray());
		g.Click("playButton");
		Assert.Equal(1, Application.loadedLevel);
		return g;
	}
	public static GameObject Player { get { return GameObject.FindWithTag("Player"); } }
	public static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

	/// <summary>Each game starts with the game's statics as a new process has them.</summary>
	static void FreshStatics()
	{
		var fields = typeof(gamemanager).Assembly.GetTypes()
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly && !f.FieldType.IsSubclassOf(typeof(Delegate)));
		if (statics == null) statics = fields.ToDictionary(f => f, f => Copy(f.GetValue(null)));
		else foreach (var f in statics) f.Key.SetValue(null, Copy(f.Value));
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}
	static object Copy(object value) { return value is System.Array ? ((System.Array)value).Clone() : value; }

	/// <summary>Runs commands, one a line; returns what they print.</summary>
	public string Run(params string[] commands) { return string.Concat(commands.Select(Host.Execute)); }

	public List<GUI.Item> Screen() { return GUI.LastFrame; }
	public GUI.Item Find(string kind, string name, int index = 0)
	{
		return Screen().Where(i => i.Kind == kind && i.Name == name).ElementAtOrDefault(index);
	}

	/// <summary>Clicks the middle of the drawn control, as a player would.</summary>
	public void Click(string kind, string name, int index = 0)
	{
		var item = Find(kind, name, index);
		Assert.True(item != null, kind + " " + name + " is not on screen:\n" + Run("screen"));
		Run(string.Format(System.Globalization.CultureInfo.InvariantCulture, "click {0} {1}", item.Rect.x + item.Rect.width / 2, item.Rect.y + item.Rect.height / 2));
	}
	public void Click(string name, int index = 0) { Click("Button", name, index); }

	public void Dispose()
	{
		Host.Dispose();
		Width = 1024; Height = 600;
		ArenaLevel.Touch = false;
		File.Delete(prefs);
	}
}
