/*
 * Plays a clip from otherClip on this object's AudioSource, chosen by the name passed to
 * playsound.
 */
using UnityEngine;

public class Playsound : MonoBehaviour {
	
	
	public AudioClip[] otherClip;
	
	
	// Update is called once per frame
	public virtual void  Update (){}
	
	public virtual void  playsound ( string  soundname  ){
		// Bomb uses entry 0 and Bullet uses entry 1; any other name plays nothing.
		switch (soundname)
		{
		
			case "Bomb":
			
				this.gameObject.audio.clip = otherClip[0];
				this.gameObject.audio.Play();
				break;
			
			case "Bullet":
			
				this.gameObject.audio.clip = otherClip[1];
				this.gameObject.audio.Play();
				break;
			
		}
		
	}
}
