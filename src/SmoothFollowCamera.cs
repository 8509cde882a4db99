/*
 * Keeps this object a fixed horizontal distance behind target each frame. It eases its yaw and
 * height toward the target's, then faces the target. Bullet triggers cost the big boss one life
 * point and flash textures[1] for 0.1 s.
 */
using System;
using UnityEngine;


[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollowCamera : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;
	public Texture[] textures;


	public SmoothFollowCamera ()
	{
		distance = 0.5f;
		heightDamping = 2;
	}

	public virtual void LateUpdate ()
	{
		if(!target)
		{
			return ;
		}
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// The lerp fraction is damping times deltaTime, so a damping of 0 freezes that axis, and a
		// value at or above 1/deltaTime snaps straight to the target.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		transform.position = target.position;
		// Position restarts from the target every frame, so only yaw and height are smoothed. With
		// yaw 0 and distance 0.5, the object sits 0.5 units toward -Z from the target before y is
		// replaced.
		transform.position -= currentRotation * Vector3.forward * distance;
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt(target);
	}


	public virtual void  OnTriggerEnter ( Collider other )
	{
		if( other.gameObject.tag == "Bullets")
		{
			if(other.gameObject.name == "Mau5headbullet(Clone)")
			{

				bigmedusaboss_life.Totallife -=1;
			}
			else
			{
				Destroy(other.gameObject);
	
				bigmedusaboss_life.Totallife -=1;

			}

			renderer.material.mainTexture = textures[1];
			Invoke("changeTexture", 0.1f );

		}
		
	}

	public virtual void  changeTexture ()
	{
		
		renderer.material.mainTexture = textures[0];
	}
}
