using System;

[Serializable]
public class createparticle_circle : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform particle;

	public virtual void Update()
	{
	}

	/// <summary>
	/// Swaps this object for its particle effect and removes it.
	/// </summary>
	public virtual void createparticle()
	{
		UnityEngine.Object.Instantiate(this.particle, ((UnityEngine.Component)this).transform.position, ((UnityEngine.Component)this).transform.rotation);
		UnityEngine.Object.Destroy(((UnityEngine.Component)this).gameObject);
	}
}
