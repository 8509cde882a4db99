/*
 * Grows its object evenly by speed per second while fading material alpha by Alpha per second,
 * destroying it once x scale reaches radius.
 */
using UnityEngine;

[System.Serializable]
public class dotbomb : MonoBehaviour {
public int radius;
public float speed;
public float Alpha;

public void Start () {
	transform.localScale = transform.localScale + new Vector3(0,0,0);
	}
public void Update () {
		// With scale 1, radius 3 and speed 2, growth lasts one second.
		if(transform.localScale.x < radius){
			transform.localScale = transform.localScale + new Vector3(speed * Time.deltaTime, speed * Time.deltaTime, speed * Time.deltaTime);
			var tempAlpha = renderer.material.color.a - Alpha * Time.deltaTime;
			var newColor = renderer.material.color;
			newColor.a = tempAlpha ;
			renderer.material.color = newColor;
			}
		
		else
		Object.Destroy(gameObject);
				}
}
