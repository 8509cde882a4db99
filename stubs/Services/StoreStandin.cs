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
	//the last product asked for and the answer sent
	public string lastProduct;
	public string lastAnswer;

	public virtual void Purchase(string productId)
	{
		lastProduct = productId;
		if (paid)
			lastAnswer = "OnPurchaseSuccessful";
		else
			lastAnswer = "OnPurchaseCancel";
		Debug.Log("Store stand-in: purchase of " + productId + " answered " + lastAnswer);
		listener.SendMessage(lastAnswer);
	}
}
