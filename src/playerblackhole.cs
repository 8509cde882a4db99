/*
 * At start, sets _player's main texture to the field that matches Unlocablemanager.ShipID, one of
 * eight names.
 */
using UnityEngine;

public class playerblackhole : MonoBehaviour {
	public Texture Jawsilla;
	public Texture Furball;
	public Texture BodyBuilder;
	public Texture Cheerleader;
	public Texture AngryRabit;
	public Texture Hamerhead;
	public Texture Peneat;
	public Texture Pbear;
	public Transform _player;
	// Use this for initialization
	public virtual void  Start (){
		
		
		// There is no default case, so an ID outside the eight names leaves the material's
		// existing texture in place.
		switch(Unlocablemanager.ShipID)
		{
		case "Jawsilla" :
			_player.renderer.material.mainTexture = Jawsilla;
		break;
		
		case "Furball" :
			_player.renderer.material.mainTexture = Furball;
		break;
		
		case "BodyBuilder" :
			_player.renderer.material.mainTexture = BodyBuilder;
		break;
		
		case "Cheerleader" :
			_player.renderer.material.mainTexture = Cheerleader;
		break;
		
		case "AngryRabit" :
			_player.renderer.material.mainTexture = AngryRabit;
		break;
		
		case "Hamerhead" :
 			_player.renderer.material.mainTexture = Hamerhead;
		break;
		
		case "Peneat" :
			_player.renderer.material.mainTexture = Peneat;
		break;
		
		case "Pbear" :
			_player.renderer.material.mainTexture = Pbear;
		break;
		}
		  }
	
	// Update is called once per frame
	public virtual void  Update (){}
}
