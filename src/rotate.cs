/*
 * Spins the object each frame in one of two directions and shrinks its x scale until it reaches
 * 0.5.
 */
using UnityEngine;

[System.Serializable]
public class rotate : MonoBehaviour
{
	public float timer ;
	public rotate() { }
	public virtual void Update()
	{
		print(Random.rotation);
		// The counter wraps to 0 at 100 and rises once per frame, so frames 0–49 use the first
		// spin and 50–99 the second.
		if(!((timer<100))) timer=0;
		if(!((timer>=50))) transform.Rotate( (Time.deltaTime*30), (Time.deltaTime*30), -Time.deltaTime*30);
		else if(!((timer>=100))) transform.Rotate( (Time.deltaTime*30), -Time.deltaTime*30, (Time.deltaTime*30));
		// Steps of 0.1 per frame, so a scale of 1.0 reaches 0.5 after five frames and then stops
		// changing.
		if(!((transform.localScale.x<=.5f))) transform.localScale -= new Vector3( (.1f),  0,  0);
		timer+=1;
	}
}
