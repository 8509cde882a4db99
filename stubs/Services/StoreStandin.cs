// Stands in for the app store purchase service (UNLCKMNGR._SKAPI, Unlocables._SKAPI): the shop
// sends it Purchase(productId). No payment is ever taken: it answers OnPurchaseCancel to its
// listener (the shop's object). Only a test, by setting paid itself, makes it answer
// OnPurchaseSuccessful instead.
using UnityEngine;

public class StoreStandin : MonoBehaviour {
	//the object whose scripts get the answer
	public GameObject listener;
	//set only by a test: the next purchases succeed
	public bool paid;
	//the last product asked for
	public string lastProduct;

	public virtual void Purchase(string productId)
	{
		lastProduct = productId;
		string answer = paid ? "OnPurchaseSuccessful" : "OnPurchaseCancel";
		Debug.Log("Store stand-in: purchase of " + productId + " answered " + answer);
		listener.SendMessage(answer);
	}
}
