using UnityEngine;
using System.Collections;

/// <summary>
/// Talks to the high-score server over WWW (HTTP GET, plain text answers):
///   {ServerUrl}/login?name=N              -> "OK" or "REFUSED"
///   {ServerUrl}/scores                    -> one line per player "name\tscore\tach", best first
///   {ServerUrl}/postscore?name=N&score=S  -> "OK" (the server keeps the best score per name)
///   {ServerUrl}/postach?name=N&ach=A      -> "OK"
/// </summary>
[System.Serializable]
public class HScontroller : MonoBehaviour {
	//address of the high-score server, e.g. "http://127.0.0.1:8080"; set by the start
	public static string ServerUrl;

	/// <summary>
	/// Accepted: the name is kept and the title screen shows. Refused or failed: the login button
	/// comes back.
	/// </summary>
	public virtual IEnumerator login(string name)
	{
		WWW www = new WWW(ServerUrl + "/login?name=" + WWW.EscapeURL(name));
		yield return www;
		if (www.error == null && www.text == "OK")
		{
			PlayerPrefs.SetString("PLNM", name);
			MNGRGUI.Playername = name;
			MNGRGUI.CurrentScreen = (int)MenuScreen.MAINMENU;
			MNGRGUI.LOAD_UI();
		}
		else
		{
			if (www.error != null)
				print(www.error);
			MNGRGUI.canlogin = true;
		}
	}

	/// <summary>
	/// Fills the score screen's columns, one line per player, best score first.
	/// </summary>
	public virtual IEnumerator getScores()
	{
		WWW www = new WWW(ServerUrl + "/scores");
		yield return www;
		if (www.error != null)
		{
			print(www.error);
			yield break;
		}
		string names = string.Empty;
		string ranks = string.Empty;
		string scores = string.Empty;
		string achs = string.Empty;
		int rank = 0;
		string[] lines = www.text.Split('\n');
		for (int i = 0; i < lines.Length; i++)
		{
			string[] row = lines[i].Split('\t');
			//skips the empty line after the last one
			if (row.Length < 3)
				continue;
			rank++;
			if (rank > 1)
			{
				names += "\n";
				ranks += "\n";
				scores += "\n";
				achs += "\n";
			}
			names += row[0];
			ranks += rank.ToString();
			scores += row[1];
			achs += row[2];
		}
		MNGRGUI.HS_playername = names;
		MNGRGUI.HS_playerrank = ranks;
		MNGRGUI.HS_playerScore = scores;
		MNGRGUI.HS_playerachv = achs;
	}

	public virtual IEnumerator postScore(string name, int score)
	{
		WWW www = new WWW(ServerUrl + "/postscore?name=" + WWW.EscapeURL(name) + "&score=" + score);
		yield return www;
		if (www.error != null)
			print(www.error);
	}

	public virtual IEnumerator postach(string name, int ach)
	{
		WWW www = new WWW(ServerUrl + "/postach?name=" + WWW.EscapeURL(name) + "&ach=" + ach);
		yield return www;
		if (www.error != null)
			print(www.error);
	}
}
