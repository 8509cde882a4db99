/*
 * Asks Unity every frame to destroy this object 1.5 seconds later, so it lives about 1.5 seconds
 * after its first update.
 */
using System;

[Serializable]
public class destroysound : UnityEngine.MonoBehaviour
{
	public virtual void Update()
	{
		UnityEngine.Object.Destroy(gameObject, 1.5f);
	}
}
