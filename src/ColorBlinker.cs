/*
 * Update starts ChangeColor repeating every 3 seconds. The IsInvoking guard keeps the calls from
 * stacking. ChangeColor paints the material blue-violet while Blue_color is set, and white
 * otherwise.
 */
using UnityEngine;
using System;

[Serializable]
public class ColorBlinker : MonoBehaviour
{
	public  bool Blue_color;

	public ColorBlinker ()
	{
		Blue_color = true;
	}

	public virtual void Update ()
	{
		if(!IsInvoking("ChangeColor"))InvokeRepeating("ChangeColor",0.1f,3);
	}

	public virtual void ChangeColor ()
	{
		if(Blue_color)transform.renderer.material.color = new Color(0.2f,0,1);
		else transform.renderer.material.color = Color.white;
	}
}
