using UnityEngine;
using System;

[Serializable]
public class bigmedusaboss_life : MonoBehaviour
{
	/// <summary>
	/// Static, so all hit scripts on the boss parts share one counter.
	/// </summary>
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
		// Lives at spawn are remembered so multipliers only grow if the player has lost no life
		// since.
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

			// Points are scaled by the current multiplier before the kill increases it.
			points = points * gamemanager.multipliers;
			gamemanager.playerScore = gamemanager.playerScore + points;
			
			if(this.playerlife == gamemanager.Playerlife)gamemanager.multipliers += 1;
			
			Destroy(this.gameObject);

	
		}
		else if(Totallife <= 200 )
		{
			// The null check makes each leg's effects and bonus fire once; Destroy on an already
			// destroyed leg does nothing.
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


		// The bar scale steps by 0.1 per 80 life, e.g. life 250 gives 0.4; at exactly 800 no
		// branch matches and the scale is left unchanged.
		if(Totallife < 80)
		{
			float newVar = 0.1f;
			Vector3 __barholder = barholder.transform.localScale;
			float _barholder;
			__barholder.x = _barholder = newVar;
			Vector3 newVar2;
			barholder.transform.localScale = newVar2 = __barholder;
		}
		else if(Totallife < 160)
		{
			float newVar3 = 0.2f;
			Vector3 __barholder2 = barholder.transform.localScale;
			float _barholder2;
			__barholder2.x = _barholder2 = newVar3;
			Vector3 newVar4;
			barholder.transform.localScale = newVar4 = __barholder2;
		}
		else if(Totallife < 240)
		{
			float newVar5 = 0.3f;
			Vector3 __barholder3 = barholder.transform.localScale;
			float _barholder3;
			__barholder3.x = _barholder3 = newVar5;
			Vector3 newVar6;
			barholder.transform.localScale = newVar6 = __barholder3;
		}
		else if(Totallife < 320)
		{
			float newVar7 = 0.4f;
			Vector3 __barholder4 = barholder.transform.localScale;
			float _barholder4;
			__barholder4.x = _barholder4 = newVar7;
			Vector3 newVar8;
			barholder.transform.localScale = newVar8 = __barholder4;
		}
		else if(Totallife < 400)
		{
			float newVar9 = 0.5f;
			Vector3 __barholder5 = barholder.transform.localScale;
			float _barholder5;
			__barholder5.x = _barholder5 = newVar9;
			Vector3 newVar10;
			barholder.transform.localScale = newVar10 = __barholder5;
		}
		else if(Totallife < 480)
		{
			float newVar11 = 0.6f;
			Vector3 __barholder6 = barholder.transform.localScale;
			float _barholder6;
			__barholder6.x = _barholder6 = newVar11;
			Vector3 newVar12;
			barholder.transform.localScale = newVar12 = __barholder6;
		}
		else if(Totallife < 560)
		{
			float newVar13 = 0.7f;
			Vector3 __barholder7 = barholder.transform.localScale;
			float _barholder7;
			__barholder7.x = _barholder7 = newVar13;
			Vector3 newVar14;
			barholder.transform.localScale = newVar14 = __barholder7;
		}
		else if(Totallife < 640)
		{
			float newVar15 = 0.8f;
			Vector3 __barholder8 = barholder.transform.localScale;
			float _barholder8;
			__barholder8.x = _barholder8 = newVar15;
			Vector3 newVar16;
			barholder.transform.localScale = newVar16 = __barholder8;
		}
		else if(Totallife < 720)
		{
			float newVar17 = 0.9f;
			Vector3 __barholder9 = barholder.transform.localScale;
			float _barholder9;
			__barholder9.x = _barholder9 = newVar17;
			Vector3 newVar18;
			barholder.transform.localScale = newVar18 = __barholder9;
		}
		else if(Totallife < 800)
		{
			 int newVar19 = 1;
			Vector3 __barholder10 = barholder.transform.localScale;
			float _barholder10;
			__barholder10.x = _barholder10 = newVar19;
			Vector3 newVar20;
			barholder.transform.localScale = newVar20 = __barholder10;
		}
		
		
		
	}

	public virtual void Damage ()
	{
		// A call takes 30, worth 30 bullet hits.
		Totallife -= 30;
	}
}
