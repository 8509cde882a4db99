/*
 * Moves the object back and forth along x between -5 and 5 at 20 units a second, using two flags
 * that pass control between the rightward step and the leftward step each frame.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Dummy1 : MonoBehaviour
{
	bool wallReached;
	float pointA;
	bool reachedUp=true;
	bool reachedDown;
	public virtual void  Update (){
	if(reachedDown==true)
			ReachedUp();
		if(reachedUp==true)
			ReachedDown();
	
	}
	public virtual void  ReachedDown (){
	
	if(transform.position.x > 5){
			reachedUp = false;
			reachedDown = true;
		}
		
		else{
			transform.position += Vector3.right * Time.deltaTime * 20;
		}
	}
	public virtual void  ReachedUp (){
	
	if(transform.position.x < -5){
			reachedUp = true;
			reachedDown = false;
			}
		else{
			transform.position -= Vector3.right * Time.deltaTime * 20;		}
		
	
	}
	public virtual void  OnCollisionEnter ( Collision other   ){}
	/// <summary>
	/// Receives the CollisionDetected broadcast and sets wallReached only when this object is the
	/// one that was hit.
	/// </summary>
	public virtual void  CollisionDetected ( CollisionObjects other   ){
	
		print("msg Rec");
			if(other.colliderObject.gameObject == gameObject){
				wallReached = true;
			}
	
	}
	
}
