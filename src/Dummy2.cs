using UnityEngine;
using System;

[System.Serializable]
public class CollisionObjects  {
	public GameObject thisObject;
	public GameObject colliderObject;
}

[System.Serializable]
public class Dummy2 : MonoBehaviour
{
	public CollisionObjects collisionObject = new CollisionObjects();

	public virtual void  Update (){
	
	}
	/// <summary>
	/// Only collisions with an object named exactly "Sphere" are reported; any other collider is
	/// ignored.
	/// </summary>
	public virtual void  OnCollisionEnter ( Collision other   ){
		
		if(other.collider.name == "Sphere"){
			collisionObject.thisObject  = gameObject;
			collisionObject.colliderObject = other.collider.gameObject;
			GameObject[] objects; //Create a temporary array to store the returned GameObjects in.
			// Every GameObject in the scene gets the message, so the cost grows with the scene
			// size on each qualifying hit.
			objects = FindObjectsOfType(typeof(GameObject)) as GameObject[]; //Find GameObjects
			foreach (GameObject obj in objects) //Get through each found GameObject.
			{
				// DontRequireReceiver lets objects without a CollisionDetected handler ignore the
				// message without an error.
				obj.BroadcastMessage("CollisionDetected",collisionObject,SendMessageOptions.DontRequireReceiver);
			}
		
		}
	}
	
}
