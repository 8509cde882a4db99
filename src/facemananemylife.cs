/*
 * Tracks an enemy's 100-point health, keeping a life bar beside it and narrowing the bar in tenths
 * as health falls. Each bullet hit costs one point and flashes the texture on cubecolor for 0.1
 * seconds, while Damage costs thirty. When health reaches zero, Update adds the scaled points to
 * the score, may raise the multiplier, spawns four effect prefabs and destroys the enemy. Score,
 * multiplier and player life are static fields on gamemanager that other enemies also read and
 * change.
 */
using System;
using UnityEngine;
[Serializable]
public class facemananemylife : MonoBehaviour
{
	private int Totallife;
	
	private int damagevalue;
	
	private GameObject SquareCreator;
	
	public GameObject barholder;
	
	private squareEnimy squareScript;
	
	public GameObject lifebar;
	
	private Vector3 barposition;
	
	public int points;
	
	public Transform explotion;
	
	public Transform particle1;
	
	public Transform particle2;
	
	public Transform bossdies;
	
	public Texture[] textures;
	
	public GameObject cubecolor;
	
	/// <summary>
	/// Player life count captured at Start; at death it is compared with the current value to tell
	/// whether the player lost a life while this enemy lived.
	/// </summary>
	public int playerlife;
	
	public virtual void Start()
	{
		Totallife = 100;
		playerlife = gamemanager.Playerlife;
	}
	
	public virtual void Update()
	{
		// Only x and z follow the enemy; barposition.y is never set and stays 0, and the bar's
		// rotation is reset each frame so it stays flat.
		barposition.x = base.transform.position.x + 0.5f;
		barposition.z = base.transform.position.z - 0.3f;
		lifebar.transform.eulerAngles = new Vector3(0, 0, 0);
		lifebar.transform.position = barposition;
		if (Totallife <= 0)
		{
			// Example: points 50 and multipliers 3 add 150 to playerScore; if Playerlife still
			// matches the Start value, multipliers then becomes 4.
			points = points * gamemanager.multipliers;
			gamemanager.playerScore = gamemanager.playerScore + points;
			if (playerlife == gamemanager.Playerlife)
			{
				gamemanager.multipliers = gamemanager.multipliers + 1;
			}
			Instantiate(explotion, transform.position, Quaternion.identity);
			Instantiate(particle1, transform.position, Quaternion.identity);
			Instantiate(particle2, transform.position, Quaternion.identity);
			Instantiate(bossdies, transform.position, transform.rotation);
			Destroy(gameObject);	
		}
		// The first threshold that holds sets the bar width: Totallife 45 gives 0.5, anything
		// below 10 (negatives included) gives 0.1, and exactly 100 leaves the scale untouched.
		if (Totallife < 10)
		{
			Vector3 barScale = barholder.transform.localScale;
			barScale.x = 0.1f;
			barholder.transform.localScale = barScale;
		}
		else
		{
			if (Totallife < 20)
			{
				Vector3 barScale = barholder.transform.localScale;
				barScale.x = 0.2f;
				barholder.transform.localScale = barScale;
			}
			else
			{
				if (Totallife < 30)
				{
					Vector3 barScale = barholder.transform.localScale;
					barScale.x = 0.3f;
					barholder.transform.localScale = barScale;
				}
				else
				{
					if (Totallife < 40)
					{
						Vector3 barScale = barholder.transform.localScale;
						barScale.x = 0.4f;
						barholder.transform.localScale = barScale;
					}
					else
					{
						if (Totallife < 50)
						{
							Vector3 barScale = barholder.transform.localScale;
							barScale.x = 0.5f;
							barholder.transform.localScale = barScale;
						}
						else
						{
							if (Totallife < 60)
							{
								Vector3 barScale = barholder.transform.localScale;
								barScale.x = 0.6f;
								barholder.transform.localScale = barScale;
							}
							else
							{
								if (Totallife < 70)
								{
									Vector3 barScale = barholder.transform.localScale;
									barScale.x = 0.7f;
									barholder.transform.localScale = barScale;
								}
								else
								{
									if (Totallife < 80)
									{
										Vector3 barScale = barholder.transform.localScale;
										barScale.x = 0.8f;
										barholder.transform.localScale = barScale;
									}
									else
									{
										if (Totallife < 90)
										{
											Vector3 barScale = barholder.transform.localScale;
											barScale.x = 0.9f;
											barholder.transform.localScale = barScale;
										}
										else
										{
											if (Totallife < 100)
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
			// This named bullet clone is not destroyed here, unlike every other bullet.
			if (other.gameObject.name == "Mau5headbullet(Clone)")
			{
				cubecolor.renderer.material.mainTexture = textures[1];
				// ChangeColor restores textures[0] after 0.1 seconds, giving a brief hit flash;
				// textures needs at least two entries.
				Invoke("ChangeColor", 0.1f);
				Totallife = Totallife - 1;
			}
			else
			{
				Destroy(other.gameObject);
				cubecolor.renderer.material.mainTexture = textures[1];
				Invoke("ChangeColor", 0.1f);
				Totallife = Totallife - 1;
			}
		}
	}
	
	public virtual void ChangeColor()
	{
		cubecolor.renderer.material.mainTexture = textures[0];	
	}
	
	public virtual void Damage()
	{
		// Four calls take full health from 100 to -20, past the zero check in Update; three calls
		// leave 10.
		Totallife = Totallife - 30;
	}

}
