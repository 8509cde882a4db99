/*
 * Loads the background texture from Resources at start: the hdpi image only at exactly 1280x800,
 * the ldpi image otherwise.
 */
using UnityEngine;
using System;

[System.Serializable]
public class loadbg : MonoBehaviour
{
	public virtual void  Start (){
		if (Screen.width == 1280 && Screen.height == 800) {
		    gameObject.renderer.material.mainTexture = (Texture)Resources.Load("Background_hdpi");

		}
		else {
		    gameObject.renderer.material.mainTexture = (Texture)Resources.Load("Background_ldpi");
		}
	}
	public virtual void  Update (){
	
	}
	
}
