using System;

[Serializable]
public class scale_onstart : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		((UnityEngine.Component)this).transform.localScale = ((UnityEngine.Component)this).transform.localScale + new UnityEngine.Vector3((float)0, (float)0, (float)0);
	}

	/// <summary>
	/// Grows by 0.03 per frame on all axes, then snaps to exactly 1 so overshoot is removed; this
	/// takes about 34 frames from zero.
	/// </summary>
	public virtual void Update()
	{
		if (!(((UnityEngine.Component)this).transform.localScale.x >= 1))
		{
			((UnityEngine.Component)this).transform.localScale = ((UnityEngine.Component)this).transform.localScale + new UnityEngine.Vector3(0.03f, 0.03f, 0.03f);
		}
		else
		{
			((UnityEngine.Component)this).transform.localScale = new UnityEngine.Vector3((float)1, (float)1, (float)1);
		}
	}
}
