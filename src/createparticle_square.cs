/*
 * When createparticle is called, spawns the particle prefab at this object's pose and destroys
 * this object.
 */
using System;
using UnityEngine;
[Serializable]
public class createparticle_square : MonoBehaviour
{
	public Transform particle;
	
	public virtual void Update()
	{
	}
	
	public virtual void createparticle()
	{
		Instantiate(particle, transform.position, transform.rotation);
		Destroy(gameObject);
	}
}
