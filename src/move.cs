/*
 * Moves the object each frame on its local x and z axes from the input axes, at speed units per
 * second.
 */
using UnityEngine;

[System.Serializable]
public class move : MonoBehaviour
{
	public float speed;
	public move()
	{
		this.speed = 10.0f;
	}
	
	public virtual void Update()
	{
		float moveForward = Input.GetAxis("Vertical") * this.speed;
		float turn = Input.GetAxis("Horizontal") * this.speed;
		
		moveForward *= Time.deltaTime;
		turn *= Time.deltaTime;
		transform.Translate(turn, 0, moveForward);
	}
}
