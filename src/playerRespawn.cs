/*
 * Gives a newly spawned player a three-second shield and handles the player's death. During the
 * shield, Update keeps cankillplayer false and destroys each Enimy- or dot-tagged collider within
 * _radius, firing their particles. After the shield, Update fades PlayerField and sets
 * cankillplayer true. The public Destroy method acts only while cankillplayer is set: it updates
 * gamemanager, spawns ship-specific effects, removes the player and clears every Enimy and dot
 * object.
 */
using UnityEngine;

public class playerRespawn : MonoBehaviour {
	public Collider[] enimies;
	public float _radius;
	public float Respawntime;
	public Texture[] textures;
	public Transform playerplane;
	public Transform PlayerField;
	public bool cankillplayer;
	public Transform particle1;
	public Transform particle2;
	public Transform particle3;
	public Transform particle4;
	public Transform particle5;
	public Transform particle6;
	public Transform particle7;
	public Transform particle8;
	
	public Transform playerdies;
	
	
	// Use this for initialization
	public virtual void  Start (){
		
		
		// Start time of the shield; for example, a spawn at 10 seconds keeps the shield until 13.
		Respawntime = Time.time; 
		}
	
	// Update is called once per frame
	public virtual void  Update (){
		if(Time.time >= Respawntime + 3)
		{
			FielddisAppear();
			cankillplayer = true;
			
		}
		else
		{
			cankillplayer = false;
			enimies = Physics.OverlapSphere (transform.position, _radius);
			
			createparticle_ondestroy enemyParticle ;
		
		for(var i =0; i< enimies.Length;i++ ) 
		{
		
			if(enimies[i].gameObject.tag == "Enimy" || enimies[i].gameObject.tag == "dot"){
				
				// Unity destroys objects at the end of the frame, so the GetComponent below still
				// finds the component.
				Destroy (enimies[i].gameObject);
				
				 enemyParticle = enimies[i].gameObject.GetComponent("createparticle_ondestroy") as createparticle_ondestroy;
				
				if(enemyParticle)
				{
					enemyParticle.createparticle();
				}
				
			}
			
		}
		
		}
		}
	
	// Destory player 
	public virtual void  Destroy (){
		
		if(cankillplayer){
		cankillplayer = false;
		
		// Lives only count down while running and above zero, so this method never takes them
		// below zero.
		if(gamemanager.CurrentState == (int)GameState.RUNNING  && gamemanager.Playerlife >0 ){		
			gamemanager.Playerlife -=1;
		}
		gamemanager.CurrentState = (int)GameState.PLAYERDIED;
		
		gamemanager.PlayerLastPlace = transform.position;
		
		// Each ship ID picks a pair of particle prefabs; any ID not listed uses particle1 and
		// particle2.
		switch(Unlocablemanager.ShipID)
		{
		case "Jawsilla" :
			Instantiate (particle3, transform.position, Quaternion.identity);
			Instantiate (particle4, transform.position, Quaternion.identity);
		break;
		
		case "Peneat" :
		case "Hamerhead" :
			Instantiate (particle5, transform.position, Quaternion.identity);
			Instantiate (particle6, transform.position, Quaternion.identity);
		break;
		
		case "AngryRabit" :
			Instantiate (particle7, transform.position, Quaternion.identity);
			Instantiate (particle8, transform.position, Quaternion.identity);
		break;
		
		default :
			Instantiate (particle1, transform.position, Quaternion.identity);
			Instantiate (particle2, transform.position, Quaternion.identity);
		break;
		}
		
		// Removal is deferred to the end of the frame, so transform is still readable on the next
		// line.
		Destroy (gameObject);
		Instantiate (playerdies, transform.position, transform.rotation);
		
		
		var restores = GameObject.FindGameObjectsWithTag("Enimy");
		createparticle_ondestroy restoreParticle ;
		
		for(var j =0; j< restores.Length;j++ ) 
		{
			restoreParticle = restores[j].GetComponent("createparticle_ondestroy") as createparticle_ondestroy;
			
			if(restoreParticle)
			{
				restoreParticle.createparticle();
			}
				Destroy(restores[j]);
		}
		
		var dot = GameObject.FindGameObjectsWithTag("dot");
		
		for(var k =0; k< dot.Length;k++ ) 
		{
			var dotParticle  = dot[k].GetComponent("createparticle_ondestroy") as createparticle_ondestroy;
			if(dotParticle)
			{
				dotParticle.createparticle();
			}
				Destroy(dot[k]);
		}
		}
	}
	
	/// <summary>
	/// Lowers PlayerField's alpha by 4 per second, so a fully opaque field vanishes in 0.25
	/// seconds. Once the alpha reaches or passes zero, the else branch sets it to exactly 0.
	/// </summary>
	public virtual void  FielddisAppear (){
		
		 
		if(PlayerField.renderer.material.color.a > 0)
		{
		var fadealpha = PlayerField.renderer.material.color.a -4 * Time.deltaTime;
		Color newColor = PlayerField.renderer.material.color;
		newColor.a = fadealpha;
		PlayerField.renderer.material.color = newColor ; 
		}
		else{
			
		var fadealpha2 = 0;
		Color newColor2 = PlayerField.renderer.material.color;
		newColor2.a = fadealpha2;
		PlayerField.renderer.material.color = newColor2 ; 
		}
	}
}
