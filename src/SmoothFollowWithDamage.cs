/*
 * Follows target from a fixed horizontal distance behind it, with eased yaw and height, and always
 * looks at it. Bullet triggers destroy ordinary bullets and lower the small medusa's shared
 * Totallife by one, but only while canDamage is set.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollowWithDamage : MonoBehaviour
{
   public  Transform target;
   public  float distance;
   public  float height;
   public  float heightDamping;
   public  float rotationDamping;
	public bool canDamage;
	public Texture[] textures;

	public SmoothFollowWithDamage ()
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
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		// Each frame closes heightDamping times deltaTime of the remaining height gap. For
		// example, 2 × 0.02 = 0.04 of the gap at 50 fps.
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		transform.position = target.position;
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
			// The named bullet survives the hit and other bullets are destroyed; either kind still
			// counts as damage.
			if(other.gameObject.name == "Mau5headbullet(Clone)")
			{
			}
			else
			{
				Destroy(other.gameObject);
			}
			if(canDamage)smallmedusalife.Totallife -= 1;
		}

	}
}
