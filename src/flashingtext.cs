/*
 * Shows one of several message textures on this object's GUITexture and fades it out. Each show
 * method picks an index from 1 to 6 in flashingTex, sets the fade rate and schedules TurnOff two
 * seconds later, which restores flashingTex[0] at full opacity. Update lowers alpha only while
 * changetext is set.
 */
using System;
using UnityEngine;
[Serializable]
public class flashingtext : MonoBehaviour
{
	public Texture[] flashingTex;
	
	public float Alpha;
	
	public float LastTime;
	
	public bool changetext;
	
	private GameObject target;
	
	private float xoff;
	
	private float zoff;
	
	public virtual void Start()
	{
		Color color = guiTexture.color;
		color.a = 1;
		guiTexture.color = color;
	}
	
	public virtual void Update()
	{
		if (changetext)
		{
			// At 0.4 per second, alpha falls from 1 to about 0.2 over the two seconds before
			// TurnOff resets it.
			float alpha = guiTexture.color.a - Alpha * Time.deltaTime;
			Color color = guiTexture.color;
			color.a = alpha;
			guiTexture.color = color;
        }
	}
	
	public virtual void YRAMOST()
	{
		guiTexture.texture = flashingTex[1];
		Alpha = 0.4f;
		changetext = true;
		Invoke("TurnOff", 2);
	}
	
	public virtual void DSTBOSS()
	{
		guiTexture.texture = flashingTex[2];
		Alpha = 0.4f;
		changetext = true;
		Invoke("TurnOff", 2);
	}
	
	public virtual void WEACT()
	{
		guiTexture.texture = flashingTex[3];
		Alpha = 0.4f;
		changetext = true;
		Invoke("TurnOff", 2);
	}
	
	public virtual void EXTBOMB()
	{
		guiTexture.texture = flashingTex[4];
		Alpha = 0.4f;
		changetext = true;
		Invoke("TurnOff", 2);
	}
	
	public virtual void EXTLFE()
	{
		guiTexture.texture = flashingTex[5];
		Alpha = 0.4f;
		changetext = true;
		Invoke("TurnOff", 2);
	}
	
	public virtual void ShowFlashText6()
	{
		guiTexture.texture = flashingTex[6];
		Alpha = 0.4f;
		changetext = true;
		Invoke("TurnOff", 2);
	}
	
	public virtual void TurnOff()
	{
		guiTexture.texture = flashingTex[0];
		changetext = false;
		Color color = guiTexture.color;
		color.a = 1;
		guiTexture.color = color;
    }
}
