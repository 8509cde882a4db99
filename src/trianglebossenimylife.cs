/*
 * Tracks a triangle boss's 300-point health with a life bar that follows it and narrows in steps
 * of 30, flashing its texture on each bullet hit. Every tenth bullet hit asks the triangleEnimy
 * component on the object named 2_traingle_enimy to create at the boss's position. At zero health
 * Update spawns the death and effect prefabs, adds points times the shared multiplier to
 * gamemanager's score and destroys the boss. The multiplier rises only if the player lost no life
 * since Start.
 */
using System;
using UnityEngine;
[Serializable]
public class trianglebossenimylife : MonoBehaviour
{
	private int Totallife;
	
	private GameObject TriangleCreator;
	
	public GameObject barholder;
	
	private triangleEnimy TriangleScript;
	
	public GameObject lifebar;
	
	/// <summary>
	/// Counts bullet hits since the last spawn request; Damage calls do not advance it.
	/// </summary>
	private int i;
	
	public int points;
	
	private Vector3 barposition;
	
	public Transform explotion;
	
	public Transform particle1;
	
	public Transform particle2;
	
	public Transform bossdies;
	
	public Texture[] textures;
	
	public GameObject cubecolor;
	
	/// <summary>
	/// gamemanager.Playerlife as seen at Start; if unchanged at death, the player lost no life
	/// during the fight and the multiplier increases.
	/// </summary>
	public int playerlife;
	
	public virtual void Start()
	{
		Totallife = 300;
		playerlife = gamemanager.Playerlife;
	}
	
	public virtual void Update()
	{
		// The bar is offset by +1.3 in x and -0.3 in z from the boss; y is never set, and zero
		// rotation keeps the bar level.
		barposition.x = base.transform.position.x + 1.3f;
		barposition.z = base.transform.position.z - 0.3f;
		lifebar.transform.eulerAngles = new Vector3(0, 0, 0);
		lifebar.transform.position = barposition;
		if (Totallife <= 0)
		{
			Instantiate(bossdies, transform.position, transform.rotation);
			// With points 200 and multipliers 2, 400 is added to playerScore before the multiplier
			// may rise to 3.
			points = points * gamemanager.multipliers;
			gamemanager.playerScore = gamemanager.playerScore + points;
			if (playerlife == gamemanager.Playerlife)
			{
               gamemanager.multipliers = gamemanager.multipliers + 1;
			}
			Instantiate(explotion, transform.position, Quaternion.identity);
			Instantiate(particle1, transform.position, Quaternion.identity);
			Instantiate(particle2, transform.position, Quaternion.identity);
			Destroy(gameObject);
        }
		// Each 30 points of health is a tenth of bar width: 175 gives 0.6, below 30 (negatives
		// included) gives 0.1, and exactly 300 keeps the current scale.
		if (Totallife < 30)
		{
			Vector3 barScale = barholder.transform.localScale;
			barScale.x = 0.1f;
			barholder.transform.localScale = barScale;
		}
		else
		{
			if (Totallife < 60)
			{
				Vector3 barScale = barholder.transform.localScale;
				barScale.x = 0.2f;
				barholder.transform.localScale = barScale;
			}
			else
			{
				if (Totallife < 90)
				{
					Vector3 barScale = barholder.transform.localScale;
					barScale.x = 0.3f;
					barholder.transform.localScale = barScale;
				}
				else
				{
					if (Totallife < 120)
					{
						Vector3 barScale = barholder.transform.localScale;
						barScale.x = 0.4f;
						barholder.transform.localScale = barScale;
					}
					else
					{
						if (Totallife < 150)
						{
							Vector3 barScale = barholder.transform.localScale;
							barScale.x = 0.5f;
							barholder.transform.localScale = barScale;
						}
						else
						{
							if (Totallife < 180)
							{
								Vector3 barScale = barholder.transform.localScale;
								barScale.x = 0.6f;
								barholder.transform.localScale = barScale;
							}
							else
							{
								if (Totallife < 210)
								{
									Vector3 barScale = barholder.transform.localScale;
									barScale.x = 0.7f;
									barholder.transform.localScale = barScale;
								}
								else
								{
									if (Totallife < 240)
									{
										Vector3 barScale = barholder.transform.localScale;
										barScale.x = 0.8f;
										barholder.transform.localScale = barScale;
									}
									else
									{
										if (Totallife < 270)
										{
											Vector3 barScale = barholder.transform.localScale;
											barScale.x = 0.9f;
											barholder.transform.localScale = barScale;
										}
										else
										{
											if (Totallife < 300)
											{
												Vector3 barScale = barholder.transform.localScale;
												barScale.x = 1;
												barholder.transform.localScale = barScale;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Bullets")
		{
			if (other.gameObject.name == "Mau5headbullet(Clone)")
			{
				cubecolor.renderer.material.mainTexture = textures[1];
				Invoke("ChangeColor", 0.1f);
			}
			else
			{
				Destroy(other.gameObject);
				cubecolor.renderer.material.mainTexture = textures[1];
				Invoke("ChangeColor", 0.1f);
			}
			// Both bullet kinds cost one point, so 300 hits are needed without Damage calls.
			Totallife = Totallife - 1;
			i = i + 1;
			// The 10th, 20th and 30th hits each trigger a spawn; the lookup by name runs every
			// time, so that object and its component must exist at that moment.
			if (i == 10)
			{
				i = 0;
				TriangleCreator = GameObject.Find("2_traingle_enimy");
				TriangleScript = (triangleEnimy)TriangleCreator.GetComponent("triangleEnimy");
				TriangleScript.createONposition(transform.position);
			}
		}
	}
	
	public virtual void ChangeColor()
	{
		cubecolor.renderer.material.mainTexture = textures[0];	
	}
	
	public virtual void Damage()
	{
		// Twelve calls empty the full 300 health.
		Totallife = Totallife - 25;
	}
}
