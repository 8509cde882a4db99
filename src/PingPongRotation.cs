/*
 * Rocks the object about world Y on a 14-second cycle: 35°/s one way for the first 7 s, then back.
 * Bullet triggers flash textures[1] for 0.1 s and lower the big boss's shared Totallife by one.
 */
using UnityEngine;
using System;


[Serializable]
public class PingPongRotation : MonoBehaviour
{
	public Texture[] textures;

	public float counter;

	public virtual void Update ()
	{
		
		
		this.counter = this.counter + 1 * Time.deltaTime;
		if(!(this.counter <= 14))
		{
			this.counter = 0;
			
		}
		if( !(this.counter <= 0) && !(this.counter >= 7) )
		{
			this.transform.Rotate(0,Time.deltaTime * 35,0,Space.World);
		}
		if( !(this.counter <= 7) && !(this.counter >= 14) )
		{
			this.transform.Rotate(0,-Time.deltaTime * 35,0,Space.World);
		}
		
	}


	public virtual void  OnTriggerEnter ( Collider other )
	{
		
		
		if( other.gameObject.tag == "Bullets")
		{
			// Bullets with this clone name pass through without being destroyed, but they still
			// flash the texture and count as a hit.
			if(other.gameObject.name == "Mau5headbullet(Clone)")
			{
			}
			else
			{
				Destroy(other.gameObject);
			}
				
				renderer.material.mainTexture = textures[1];
				Invoke("changeTexture", 0.1f );

			
			bigmedusaboss_life.Totallife -= 1;
		}
		
	}


	public virtual void  changeTexture ()
	{

		renderer.material.mainTexture = textures[0];
	}
}
