// Stands in for the social posting service (gamemanager.postmessaage): the game-over screen sends
// it _postMessage (Facebook) or _postMessagetwitter with the score. It posts nothing; it says what
// it would post and keeps it in lastPost, for a test to read.
using UnityEngine;

public class SocialStandin : MonoBehaviour {
	//what the last post would have been, e.g. "facebook: 12000"
	public string lastPost;
	public int count;

	public virtual void _postMessage(string score)
	{
		lastPost = "facebook: " + score;
		count++;
		Debug.Log("Social stand-in: would post score " + score + " to Facebook");
	}

	public virtual void _postMessagetwitter(string score)
	{
		lastPost = "twitter: " + score;
		count++;
		Debug.Log("Social stand-in: would post score " + score + " to Twitter");
	}
}
