/*
 * Stretches the drawMenu texture over the whole screen on each GUI pass.
 */
using UnityEngine;

public class gui : MonoBehaviour {
	
	public Texture2D drawMenu ;
	public object horizRatio  ; 
	public object vertRatio ; 
	
	// Update is called once per frame
	public virtual void  Update (){}
	
	public virtual void  Start (){
		// Screen size relative to 800 by 600; for example, a 1600-pixel-wide screen gives 2.
		horizRatio =   Screen.width / 800.0f  ; 
		vertRatio =  Screen.height / 600.000f ; 
		
	}
	
	public virtual void OnGUI(){
		// background menu
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),drawMenu);
			
	}
}
