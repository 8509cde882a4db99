/*
 * Loops a 4.5-second pulse and spin on the boss: ScleTimer and rotateTimer count seconds and wrap
 * to zero past 4.5. Each 1.5-second slice squeezes one axis, z then y then x, toward 0.5 by 0.01
 * per frame for one second, then regrows it toward 1 by 0.02 per frame for half a second. The
 * rotation switches to a different main axis each slice.
 */
using System;

[Serializable]
public class squarebossenemyanimation : UnityEngine.MonoBehaviour
{
	public float ScleTimer;

	public float rotateTimer;

	public virtual void Update()
	{
		this.ScleTimer += 1 * UnityEngine.Time.deltaTime;
		if (!(this.ScleTimer <= 4.5f))
		{
			this.ScleTimer = 0;
		}
		// Bounds are strict, so a frame landing exactly on a boundary such as 1 or 1.5 changes
		// nothing for that axis.
		if (!(this.ScleTimer <= 0) && !(this.ScleTimer >= 1))
		{
			if (!(transform.localScale.z <= 0.5f))
			{
				// Steps are per frame, not scaled by deltaTime, so depth depends on frame rate; at
				// 60 fps the 0.01 steps reach the 0.5 floor in 50 frames, under one second.
				transform.localScale = transform.localScale - new UnityEngine.Vector3(0, 0, 0.01f);
			}
		}
		else
		{
			if (!(this.ScleTimer <= 1) && !(this.ScleTimer >= 1.5f))
			{
				if (!(transform.localScale.z >= 1))
				{
					transform.localScale = transform.localScale + new UnityEngine.Vector3(0, 0, 0.02f);
				}
			}
		}
		if (!(this.ScleTimer <= 1.5f) && !(this.ScleTimer >= 2.5f))
		{
			if (!(transform.localScale.y <= 0.5f))
			{
				transform.localScale = transform.localScale - new UnityEngine.Vector3(0, 0.01f, 0);
			}
		}
		else
		{
			if (!(this.ScleTimer <= 2.5f) && !(this.ScleTimer >= 3))
			{
				if (!(transform.localScale.y >= 1))
				{
					transform.localScale = transform.localScale + new UnityEngine.Vector3(0, 0.02f, 0);
				}
			}
		}
		if (!(this.ScleTimer <= 3) && !(this.ScleTimer >= 4))
		{
			if (!(transform.localScale.x <= 0.5f))
			{
				transform.localScale = transform.localScale - new UnityEngine.Vector3(0.01f, 0, 0);
			}
		}
		else
		{
			if (!(this.ScleTimer <= 4) && !(this.ScleTimer >= 4.5f))
			{
				if (!(transform.localScale.x >= 1))
				{
					transform.localScale = transform.localScale + new UnityEngine.Vector3(0.02f, 0, 0);
				}
			}
		}
		this.rotateTimer += 1 * UnityEngine.Time.deltaTime;
		if (!(this.rotateTimer <= 4.5f))
		{
			this.rotateTimer = 0;
		}
		if (!(this.rotateTimer <= 0) && !(this.rotateTimer >= 1.5f))
		{
			// Adds these degrees per frame, not per second, in the object's own space.
			transform.Rotate(1.5f, 0, 0.2f);
		}
		if (!(this.rotateTimer <= 1.5f) && !(this.rotateTimer >= 3))
		{
			transform.Rotate(0, 1.5f, 0.1f);
		}
		if (!(this.rotateTimer <= 3) && !(this.rotateTimer >= 4.5f))
		{
			transform.Rotate(0.2f, 0, 1.5f);
		}
	}
}
