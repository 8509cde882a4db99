// Engine stand-in: the game engine is not available here. This file: time, screen, application,
// saved settings (PlayerPrefs, kept in a file), resources, the log and WWW (real HTTP).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Scaled game time; time, deltaTime and timeSinceLevelLoad all follow timeScale.</summary>
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float timeScale = 1;
		public static int frameCount { get; private set; }
		internal static void Advance(float dt)
		{
			frameCount++;
			deltaTime = dt * timeScale;
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
		}
	}

	public static class Screen
	{
		/// <summary>Set by the host.</summary>
		public static int width = 1024, height = 600;
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.LoadedLevel; } }
		/// <summary>The level is built at the end of this frame.</summary>
		public static void LoadLevel(int index) { Engine.RequestLevel(index); }
		public static void Quit() { Engine.Quit(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("error: " + message); }
	}

	/// <summary>Saved settings, written to a file on each change and read back at start.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string file = "PlayerPrefs.txt";

		/// <summary>Set by the host before the first read.</summary>
		public static string FilePath
		{
			get { return file; }
			set { file = value; values = null; }
		}
		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				if (File.Exists(file))
					foreach (var line in File.ReadAllLines(file))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
					}
				return values;
			}
		}
		static void Set(string key, string value)
		{
			string old;
			if (Values.TryGetValue(key, out old) && old == value) return;
			values[key] = value;
			var lines = new List<string>();
			foreach (var pair in values) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(file, lines);
		}
		public static int GetInt(string key) { string v; int i; return Values.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : 0; }
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static string GetString(string key) { string v; return Values.TryGetValue(key, out v) ? v : string.Empty; }
		public static void SetString(string key, string value) { Set(key, value.Replace("\n", " ")); }
		public static IDictionary<string, string> All { get { return Values; } }
	}

	/// <summary>The game's art is not here: each path gives a blank texture named after it.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Texture2D> loaded = new Dictionary<string, Texture2D>();
		public static Object Load(string path)
		{
			Texture2D t;
			if (!loaded.TryGetValue(path, out t))
				loaded[path] = t = new Texture2D(64, 64) { name = path.Substring(path.LastIndexOf('/') + 1) };
			return t;
		}
		/// <summary>Forgets the textures loaded so far.</summary>
		public static void UnloadUnusedAssets() { loaded.Clear(); }
	}

	/// <summary>A web request over HTTP; it completes before the constructor returns.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public string text { get; private set; }
		public string error { get; private set; }
		public bool isDone { get; private set; }

		public WWW(string url)
		{
			text = string.Empty;
			try
			{
				var response = client.GetAsync(url).GetAwaiter().GetResult();
				text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e) { error = e.Message; }
			isDone = true;
		}

		public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? string.Empty); }
	}
}
