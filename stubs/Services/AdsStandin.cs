// Stands in for the ads service (UNLCKMNGR._tapjoy): the shop asks it, by SendMessage, to hide
// its banner or to show its coin offer. It shows nothing; it says what it was asked and keeps it
// in last, for a test to read.
using UnityEngine;

public class AdsStandin : MonoBehaviour {
	//the last request ("hidebanner" or "showcoins")
	public string last;

	public virtual void hidebanner()
	{
		last = "hidebanner";
		Debug.Log("Ads stand-in: banner hidden");
	}

	public virtual void showcoins()
	{
		last = "showcoins";
		Debug.Log("Ads stand-in: coin offer shown");
	}
}
