/*
 * Rocks the object about world Y on a 10-second cycle: 40°/s one way for 5 s, then back. Any
 * Bullets-tagged trigger shows textures[1] for 0.1 s and lowers the small medusa's shared
 * Totallife by one.
 */
using UnityEngine;
using System;

[Serializable]
public class smallmedusacenterrotation : MonoBehaviour
{

	public Texture[] textures;

	public float counter;

	public virtual void Start ()
	{
	
	}

	public virtual void Update ()
	{
	
		this.counter = this.counter + 1 * Time.deltaTime;
		if(!(this.counter <= 10))
		{
		this.counter = 0;

		}
		// Both comparisons are strict, so at exactly 0, 5 or 10 the object holds still that frame.
		if( !(this.counter <= 0) && !(this.counter >= 5) )
		{
		this.transform.Rotate(0,Time.deltaTime * 40,0,Space.World);
		}
		if( !(this.counter <= 5) && !(this.counter >= 10) )
		{
		this.transform.Rotate(0,-Time.deltaTime * 40,0,Space.World);
		}
	
	}

	public virtual void  OnTriggerEnter ( Collider other )
	{
	

		if( other.gameObject.tag == "Bullets")
		{
			// Both branches flash the texture; only the named bullet is spared from Destroy.
			if(other.gameObject.name == "Mau5headbullet(Clone)")
			{

				renderer.material.mainTexture = textures[1];
				Invoke("ChangeColor", 0.1f );
			}
			else
			{
				renderer.material.mainTexture = textures[1];
				Invoke("ChangeColor", 0.1f );
				Destroy(other.gameObject);
			}
			smallmedusalife.Totallife -= 1;
		}

	}


	public virtual void  ChangeColor ()
	{
	
		renderer.material.mainTexture = textures[0];
	}
}
