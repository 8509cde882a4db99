/*
 * Holds the small medusa's health in a static Totallife, shared by every instance, set to 18 in
 * Start and lowered by other scripts' hits. Update sheds legs C, B and A as life falls to 4, 8 and
 * 14, spawning a bomb and particles at each leg's end object. At 0 it counts a kill, scores points
 * times the multiplier, and destroys itself. Damage instead destroys it at once with effects and
 * no score.
 */
using UnityEngine;
using System;

[Serializable]
public class smallmedusalife : MonoBehaviour
{
	public static int  Totallife;
	public GameObject Aleg;
	public GameObject Bleg;
	public GameObject Cleg;
	public GameObject Alegend;
	public GameObject Blegend;
	public GameObject Clegend;
	public Transform particle1;
	public Transform particle2;
	public Transform particle3;
	public Transform particle4;
	public int points;
	public Transform enemydies;
	public Transform spbomb;

	public virtual void Start ()
	{
	   Totallife = 18;
	}

	public virtual void Update ()
	{
		if(Totallife <= 0)
		{
			Instantiate(enemydies,transform.position,transform.rotation);
			gamemanager.no_killedenemies += 1;

			points = points * gamemanager.multipliers;
			gamemanager.playerScore = gamemanager.playerScore + points;

			Instantiate(particle1,transform.position,Quaternion.identity) ;
			Instantiate(particle2,transform.position,Quaternion.identity) ;

			Instantiate(spbomb,transform.position,Quaternion.identity) ;

			Destroy(this.gameObject);	
		}
		else if(Totallife <= 4 && Cleg != null)
		{
			Instantiate(spbomb,Clegend.transform.position,Quaternion.identity) ;
			Instantiate(particle3,Clegend.transform.position,Quaternion.identity) ;
			Instantiate(particle4,Clegend.transform.position,Quaternion.identity) ;
			Destroy(Cleg);
			
		}
		else if(Totallife <= 8 && Bleg != null)
		{
			Instantiate(spbomb,Blegend.transform.position,Quaternion.identity) ;
			Instantiate(particle3,Blegend.transform.position,Quaternion.identity) ;
			Instantiate(particle4,Blegend.transform.position,Quaternion.identity) ;
			Destroy(Bleg);
			
		}
		else if(Totallife <= 14 && Aleg != null)
		{
			Instantiate(spbomb,Alegend.transform.position,Quaternion.identity) ;
			Instantiate(particle3,Alegend.transform.position,Quaternion.identity) ;
			Instantiate(particle4,Alegend.transform.position,Quaternion.identity) ;
			Destroy(Aleg);
			
		}


		
	}

	public virtual void Damage ()
	{
		Instantiate(particle2,transform.position,Quaternion.identity) ;
		Instantiate(spbomb,transform.position,Quaternion.identity) ;
		Instantiate(spbomb,transform.position,Quaternion.identity) ;

		Destroy(this.gameObject);

	}
}
