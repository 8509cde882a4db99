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
	
	private int i;
	
	public int points;
	
	private Vector3 barposition;
	
	public Transform explotion;
	
	public Transform particle1;
	
	public Transform particle2;
	
	public Transform bossdies;
	
	public Texture[] textures;
	
	public GameObject cubecolor;
	
	public int playerlife;
	
	public virtual void Start()
	{
		// The boss starts with 300 life, three times the plain enemy.
		Totallife = 300;
		playerlife = gamemanager.Playerlife;
	}
	
	public virtual void Update()
	{
		barposition.x = base.transform.position.x + 1.3f;
		barposition.z = base.transform.position.z - 0.3f;
		lifebar.transform.eulerAngles = new Vector3(0, 0, 0);
		lifebar.transform.position = barposition;
		// Score is scaled by the combo multiplier, and the multiplier grows only if the player has
		// lost no life since Start.
		if (Totallife <= 0)
		{
			Instantiate(bossdies, transform.position, transform.rotation);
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
		// Bar bands are 30 life wide, a tenth of 300: life 100 falls in "< 120" and gives width
		// 0.4.
		if (Totallife < 30)
		{
			float _t0 = 0.1f;
			Vector3 _t1 = barholder.transform.localScale;
			_t1.x = _t0;
			barholder.transform.localScale = _t1;
		}
		else
		{
			if (Totallife < 60)
			{
				float _t2 = 0.2f;
				Vector3 _t3 = barholder.transform.localScale;
				_t3.x = _t2;
				barholder.transform.localScale = _t3;
			}
			else
			{
				if (Totallife < 90)
				{
					float _t4 = 0.3f;
					Vector3 _t5 = barholder.transform.localScale;
					_t5.x = _t4;
					barholder.transform.localScale = _t5;
				}
				else
				{
					if (Totallife < 120)
					{
						float _t6 = 0.4f;
						Vector3 _t7 = barholder.transform.localScale;
						_t7.x = _t6;
						barholder.transform.localScale = _t7;
					}
					else
					{
						if (Totallife < 150)
						{
							float _t8 = 0.5f;
							Vector3 _t9 = barholder.transform.localScale;
							_t9.x = _t8;
							barholder.transform.localScale = _t9;
						}
						else
						{
							if (Totallife < 180)
							{
								float _t10 = 0.6f;
								Vector3 _t11 = barholder.transform.localScale;
								_t11.x = _t10;
								barholder.transform.localScale = _t11;
							}
							else
							{
								if (Totallife < 210)
								{
									float _t12 = 0.7f;
									Vector3 _t13 = barholder.transform.localScale;
									_t13.x = _t12;
									barholder.transform.localScale = _t13;
								}
								else
								{
									if (Totallife < 240)
									{
										float _t14 = 0.8f;
                                        Vector3 _t15 = barholder.transform.localScale;
                                        _t15.x = _t14;
										barholder.transform.localScale = _t15;
									}
									else
									{
										if (Totallife < 270)
										{
											float _t16 = 0.9f;
											Vector3 _t17 = barholder.transform.localScale;
											_t17.x = _t16;
											barholder.transform.localScale = _t17;
										}
										else
										{
											// At full life of 300 no branch matches, so the bar
											// keeps its scene width until the first hit.
											if (Totallife < 300)
											{
												int _t18 = 1;
												Vector3 _t19 = barholder.transform.localScale;
												_t19.x = _t18;
												barholder.transform.localScale = _t19;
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
			// Every bullet hit costs 1 life, whichever bullet it was.
			Totallife = Totallife - 1;
			i = i + 1;
			// Every tenth hit spawns a minion at the boss position through the triangle spawner
			// found by name, so that object must exist in the scene.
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
	
	/// <summary>
	/// Damage takes 25 life per call.
	/// </summary>
	public virtual void Damage()
	{
		Totallife = Totallife - 25;
	}
}
