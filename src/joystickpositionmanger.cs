/*
 * On Awake, places this object and sizes its GUI texture for the current screen. It matches the
 * exact screen width and height against a few known resolutions and applies the serialized
 * position and pixel-inset pair for that layout.
 */
using UnityEngine;

[System.Serializable]
public class joystickpositionmanger : MonoBehaviour
{
	public Vector3 scr1pos;
	public Vector3 scr2pos;
	public Vector3 scr3pos;
	public Rect scr1rect;
	public Rect scr2rect;
	public Rect scr3rect;
	public joystickpositionmanger() {}
	public virtual void Awake()
	{
		if(Screen.width==480 && Screen.height==320)
		{
			gameObject.transform.position=scr1pos;
			guiTexture.pixelInset=scr1rect;
		}
		else if(Screen.width==800 && Screen.height==480 || Screen.width==854 && Screen.height==480)
		{
			gameObject.transform.position=scr2pos;
			guiTexture.pixelInset=scr2rect;
		}
		else if(Screen.width==1280 && Screen.height==800 || Screen.width==1024 && Screen.height==600)
		{
			gameObject.transform.position=scr3pos;
			guiTexture.pixelInset=scr3rect;
		}
		else
		{
			// Any resolution not listed exactly, such as 1920x1080, falls back to the second
			// layout.
			gameObject.transform.position=scr2pos;
			guiTexture.pixelInset=scr2rect;
		}
	}
	
	public virtual void Update()
	{
	
	}
}
