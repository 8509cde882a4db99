// Stands in for the game's online high-score server: a small HTTP server on 127.0.0.1 that
// HScontroller talks to. It holds, in memory only, each player's name, best score and
// achievement count. Plain-text protocol, all GET, values URL-escaped in the query string:
//   /login?name=N              -> "OK" (new or known name) or "REFUSED" (blank name)
//   /scores                    -> one line per player "name\tscore\tach\n", best score first
//   /postscore?name=N&score=S  -> "OK" (keeps the best score per name) or "REFUSED"
//   /postach?name=N&ach=A      -> "OK" (keeps the last count posted) or "REFUSED"
// Anything else gets 404.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class HighScoreServer : IDisposable
{
	private sealed class Player
	{
		public string Name;
		public int Score;
		public int Ach;
	}

	private readonly HttpListener listener;
	private readonly Thread thread;
	private readonly Dictionary<string, Player> players = new Dictionary<string, Player>();
	private bool disposed;

	public string Url { get; private set; }

	// port 0 picks a free port
	public HighScoreServer(int port)
	{
		if (port == 0)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
		}
		Url = "http://127.0.0.1:" + port;
		listener = new HttpListener();
		listener.Prefixes.Add(Url + "/");
		listener.Start();
		thread = new Thread(Serve);
		thread.IsBackground = true;
		thread.Start();
	}

	private void Serve()
	{
		while (true)
		{
			HttpListenerContext context;
			try
			{
				context = listener.GetContext();
			}
			catch (Exception)
			{
				// the listener was stopped
				return;
			}
			try
			{
				Answer(context);
			}
			catch (Exception)
			{
				// the client went away; keep serving the others
			}
		}
	}

	private void Answer(HttpListenerContext context)
	{
		string path = context.Request.Url.AbsolutePath;
		System.Collections.Specialized.NameValueCollection args = context.Request.QueryString;
		int status = 200;
		string text;
		lock (players)
		{
			if (path == "/login")
				text = Login(args["name"]);
			else if (path == "/scores")
				text = Scores();
			else if (path == "/postscore")
				text = PostScore(args["name"], args["score"]);
			else if (path == "/postach")
				text = PostAch(args["name"], args["ach"]);
			else
			{
				status = 404;
				text = "NOT FOUND";
			}
		}
		byte[] body = Encoding.UTF8.GetBytes(text);
		context.Response.StatusCode = status;
		context.Response.ContentType = "text/plain; charset=utf-8";
		context.Response.ContentLength64 = body.Length;
		context.Response.OutputStream.Write(body, 0, body.Length);
		context.Response.OutputStream.Close();
	}

	// a name must show something and must not break the tab/line list
	private static bool ValidName(string name)
	{
		return !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(new char[] { '\t', '\r', '\n' }) < 0;
	}

	private Player Get(string name)
	{
		Player player;
		if (!players.TryGetValue(name, out player))
		{
			player = new Player();
			player.Name = name;
			players[name] = player;
		}
		return player;
	}

	private string Login(string name)
	{
		if (!ValidName(name))
			return "REFUSED";
		Get(name);
		return "OK";
	}

	private string Scores()
	{
		List<Player> list = new List<Player>(players.Values);
		list.Sort(delegate(Player a, Player b)
		{
			int byScore = b.Score.CompareTo(a.Score);
			return byScore != 0 ? byScore : string.CompareOrdinal(a.Name, b.Name);
		});
		StringBuilder text = new StringBuilder();
		foreach (Player p in list)
			text.Append(p.Name).Append('\t').Append(p.Score.ToString(CultureInfo.InvariantCulture)).Append('\t').Append(p.Ach.ToString(CultureInfo.InvariantCulture)).Append('\n');
		return text.ToString();
	}

	private string PostScore(string name, string score)
	{
		int value;
		if (!ValidName(name) || !int.TryParse(score, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
			return "REFUSED";
		Player player = Get(name);
		if (value > player.Score)
			player.Score = value;
		return "OK";
	}

	private string PostAch(string name, string ach)
	{
		int value;
		if (!ValidName(name) || !int.TryParse(ach, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
			return "REFUSED";
		Get(name).Ach = value;
		return "OK";
	}

	public void Dispose()
	{
		if (disposed)
			return;
		disposed = true;
		listener.Stop();
		listener.Close();
		thread.Join();
	}
}
