/*
 * Spins a bullet about the world Y axis and removes it once it leaves the x ±5.2, z ±3.5 area; on
 * touching an Enimy-tagged object it destroys that object and messages it.
 */
using System;
using UnityEngine;
[Serializable]
public class mau5bullet : MonoBehaviour
{
	public Transform particle;
	
	public virtual void Update()
	{
		transform.Rotate(0, Time.deltaTime * 500, 0, Space.World);
		if (transform.position.x < -5.2f)
		{
			Destroy(gameObject);
		}
		else
		{
			if (transform.position.x > 5.2f)
			{
				Destroy(gameObject);
			}
		}
		/////////////second
		if (transform.position.z < -3.5f)
		{
			Destroy(gameObject);
		}
		else
		{
			if (transform.position.z > 3.5f)
			{
				Destroy(gameObject);
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Enimy")
		{
			// Destroy takes effect at the end of the frame, so both messages still reach the
			// object.
			Destroy(other.gameObject);
			other.gameObject.SendMessage("createparticle");
			other.gameObject.SendMessage("AddPoints");
        }
	}
}
