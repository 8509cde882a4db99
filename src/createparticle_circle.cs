/*
 * Replaces its object with the particle prefab when createparticle is called, spawning it at the
 * same pose and then destroying itself.
 */
using System;

[Serializable]
public class createparticle_circle : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform particle;

	public virtual void Update()
	{
	}

	public virtual void createparticle()
	{
		UnityEngine.Object.Instantiate(this.particle, transform.position, transform.rotation);
		UnityEngine.Object.Destroy(gameObject);
	}
}
