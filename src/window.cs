/*
 * Draws a 250-by-110 window with an OK button, horizontally centred, on every GUI pass. Pressing
 * OK destroys this object, which removes the window.
 */
using UnityEngine;

[System.Serializable]
public class window : MonoBehaviour
{
	public Rect windowRect ;
	private float sw1p ;
	private float sh1p ;
	public GUIStyle style ;
	public window() { }
	public virtual void Awake()
	{
		sw1p=Screen.width/100.0f;
		sh1p=Screen.height/100.0f;
	}
	
	public virtual void OnGUI()
	{
		// The top edge sits at 20% of screen width, not height; for example, a screen 800 wide
		// gives y = 160.
		windowRect = new Rect( Screen.width/2-125,  sw1p*20,  250,  110);
		windowRect = GUI.Window(0, windowRect, new GUI.WindowFunction(DoMyWindow), string.Empty, style);
	}
	
	public virtual void DoMyWindow(int windowID)
	{
		if((GUI.Button( new Rect( 24,  70,  200,  30), "OK" )))
			Object.Destroy(gameObject);
	}
}
