/*
 * Places this object and sizes its GUITexture once at Awake by exact screen resolution: 480×320
 * uses the first set of values, 1280×800 the third, and any other size the second.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
[Serializable]
public class flobjectdisplay : MonoBehaviour
{
	public Vector3 scr1pos;
	
	public Vector3 scr2pos;
	
	public Vector3 scr3pos;
	
	public Rect scr1rect;
	
	public Rect scr2rect;
	
	public Rect scr3rect;

	public virtual void Awake()
	{
		if (Screen.width == 480 && Screen.height == 320)
		{
			gameObject.transform.position = scr1pos;
			guiTexture.pixelInset = scr1rect;
		}
		else
		{
			if (Screen.width == 1280 && Screen.height == 800)
			{
				print("DSDS");
				gameObject.transform.position = scr3pos;
				guiTexture.pixelInset = scr3rect;
			}
			else
			{
				gameObject.transform.position = scr2pos;
				guiTexture.pixelInset = scr2rect;
            }
        }
	}
	
	public virtual void Update()
	{
	}
}
