/*
 * Holds the big boss's health in a static Totallife, reset to 800 in Start and lowered by other
 * scripts on hits. Each Update blows off legs A, B and C as life reaches 600, 400 and 200. At 0 it
 * spawns death effects, adds points times the multiplier to the score, and destroys itself. It
 * also scales barholder's x in steps of 0.1 per 80 life. The multiplier grows only while the
 * player's life still equals the value captured in Start.
 */
using UnityEngine;
using System;

[Serializable]
public class bigmedusaboss_life : MonoBehaviour
{
	public static int  Totallife;
	private int damagevalue;
	public GameObject Aleg;
	public GameObject Bleg;
	public GameObject Cleg;
	public GameObject barholder;
	public int points;
	public Transform explotion;
	public Transform Alegend;
	public Transform Blegend;
	public Transform Clegend;
	public Transform legExplotion;
	public Transform particle1;
	public Transform particle2;
	public Transform particle3;
	public Transform particle4;
	public Transform bossdies;
	public int playerlife;

	public virtual void Start ()
	{
		// Snapshot of the player's life at spawn. Later comparisons against it decide whether
		// killing legs or the boss raises gamemanager.multipliers.
		this.playerlife = gamemanager.Playerlife;
	
		Totallife = 800;
	}

	public virtual void Update ()
	{

		if(Totallife <= 0)
		{
			Instantiate(bossdies,transform.position,transform.rotation);
			Instantiate(explotion,transform.position,Quaternion.identity);
			Instantiate(particle1,transform.position,Quaternion.identity);
			Instantiate(particle2,transform.position,Quaternion.identity);

			// points is overwritten with the multiplied value before it is added. For example, 100
			// points with multiplier 3 adds 300.
			points = points * gamemanager.multipliers;
			gamemanager.playerScore = gamemanager.playerScore + points;
			
			if(this.playerlife == gamemanager.Playerlife)gamemanager.multipliers += 1;
			
			Destroy(this.gameObject);

	
		}
		else if(Totallife <= 200 )
		{
			// The null check makes the effects and multiplier bump happen once per leg; later
			// frames in this band only repeat Destroy on the gone leg. Only the first matching
			// band runs, so a drop from above 600 straight below 200 removes only leg C.
			if(Cleg)
			{
				if(playerlife == gamemanager.Playerlife)gamemanager.multipliers += 1;
				Instantiate(legExplotion,Clegend.position, Quaternion.identity);
				Instantiate(particle3,Clegend.position, Quaternion.identity);
				Instantiate(particle4,Clegend.position, Quaternion.identity);
				}
			
			Destroy(Cleg);
			
		}
		else if(Totallife <= 400)
		{
			if(Bleg)
			{
				if(playerlife == gamemanager.Playerlife)gamemanager.multipliers += 1;
				Instantiate(legExplotion,Blegend.position, Quaternion.identity);
				Instantiate(particle3,Blegend.position, Quaternion.identity);
				Instantiate(particle4,Blegend.position, Quaternion.identity);
				}
			
			Destroy(Bleg);
			
		}
		else if(Totallife <= 600)
		{
			if(Aleg)
			{
				if(playerlife == gamemanager.Playerlife)gamemanager.multipliers += 1;
				Instantiate(legExplotion,Alegend.position, Quaternion.identity);
				Instantiate(particle3,Alegend.position, Quaternion.identity);
				Instantiate(particle4,Alegend.position, Quaternion.identity);
				}
			Destroy(Aleg);
			
		}


		// Bands are 80 life wide. For example, 250 fails <240 and matches <320, giving x = 0.4. At
		// 800 or more no band matches and the scale is left unchanged.
		if(Totallife < 80)
		{
			Vector3 barScale = barholder.transform.localScale;
			barScale.x = 0.1f;
			barholder.transform.localScale = barScale;
		}
		else if(Totallife < 160)
		{
			Vector3 barScale = barholder.transform.localScale;
			barScale.x = 0.2f;
			barholder.transform.localScale = barScale;
		}
		else if(Totallife < 240)
		{
			Vector3 barScale = barholder.transform.localScale;
			barScale.x = 0.3f;
			barholder.transform.localScale = barScale;
		}
		else if(Totallife < 320)
		{
			Vector3 barScale = barholder.transform.localScale;
			barScale.x = 0.4f;
			barholder.transform.localScale = barScale;
		}
		else if(Totallife < 400)
		{
			Vector3 barScale = barholder.transform.localScale;
			barScale.x = 0.5f;
			barholder.transform.localScale = barScale;
		}
		else if(Totallife < 480)
		{
			Vector3 barScale = barholder.transform.localScale;
			barScale.x = 0.6f;
			barholder.transform.localScale = barScale;
		}
		else if(Totallife < 560)
		{
			Vector3 barScale = barholder.transform.localScale;
			barScale.x = 0.7f;
			barholder.transform.localScale = barScale;
		}
		else if(Totallife < 640)
		{
			Vector3 barScale = barholder.transform.localScale;
			barScale.x = 0.8f;
			barholder.transform.localScale = barScale;
		}
		else if(Totallife < 720)
		{
			Vector3 barScale = barholder.transform.localScale;
			barScale.x = 0.9f;
			barholder.transform.localScale = barScale;
		}
		else if(Totallife < 800)
		{
			 Vector3 barScale = barholder.transform.localScale;
			 barScale.x = 1;
			 barholder.transform.localScale = barScale;
		}
		
		
		
	}

	public virtual void Damage ()
	{
		// One call removes 30 at once. For example, 610 drops to 580, so the next Update crosses
		// the 600 threshold and removes leg A.
		Totallife -= 30;
	}
}
