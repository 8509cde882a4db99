/*
 * Grows the object by 0.03 per axis each frame until x scale reaches 1, then pins it at exactly 1;
 * growth is per frame, not per second.
 */
using System;

[Serializable]
public class scale_onstart : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		transform.localScale = transform.localScale + new UnityEngine.Vector3(0, 0, 0);
	}

	public virtual void Update()
	{
		if (!(transform.localScale.x >= 1))
		{
			transform.localScale = transform.localScale + new UnityEngine.Vector3(0.03f, 0.03f, 0.03f);
		}
		else
		{
			transform.localScale = new UnityEngine.Vector3(1, 1, 1);
		}
	}
}
