/*
 * Grows the object uniformly by speed per second while lowering its material alpha by Alpha per
 * second, and destroys it once the x scale reaches radius.
 */
using System;

[Serializable]
public class bossexplottion : UnityEngine.MonoBehaviour
{
	public int radius;

	public float speed;

	public float Alpha;

	public virtual void Start()
	{
		transform.localScale = transform.localScale + new UnityEngine.Vector3(0, 0, 0);
	}

	public virtual void Update()
	{
		// Example: speed 2, radius 4, starting scale 1 takes about 1.5 s; alpha is not clamped
		// during the growth.
		if (!(transform.localScale.x >= this.radius))
		{
			transform.localScale = transform.localScale + new UnityEngine.Vector3(this.speed * UnityEngine.Time.deltaTime, this.speed * UnityEngine.Time.deltaTime, this.speed * UnityEngine.Time.deltaTime);
			float alpha = renderer.material.color.a - this.Alpha * UnityEngine.Time.deltaTime;
			UnityEngine.Color color = renderer.material.color;
			color.a = alpha;
			renderer.material.color = color;
		}
		else
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
