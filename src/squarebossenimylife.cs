/*
 * Tracks a square boss's 200 life, shows it on a bar that follows the boss, and resolves its
 * death. Bullets take 1 and Damage takes 30. At zero Update spawns effects, asks the object named
 * 1_square_enimy to run createnimyoncircle, pays multiplied points, and raises the global
 * multiplier if gamemanager.Playerlife still equals the playerlife snapshot taken in Start.
 */
using System;

[Serializable]
public class squarebossenimylife : UnityEngine.MonoBehaviour
{
	public int Totallife;

	public int damagevalue;

	private UnityEngine.GameObject SquareCreator;

	public UnityEngine.GameObject barholder;

	public UnityEngine.GameObject lifebar;

	private squareEnimy squareScript;

	/// <summary>
	/// Only x and z are written, so y keeps its default of zero and the bar sits at height 0.
	/// </summary>
	private UnityEngine.Vector3 barposition;

	public UnityEngine.Transform explotion;

	public UnityEngine.Transform particle1;

	public UnityEngine.Transform particle2;

	public int points;

	public UnityEngine.Transform bossdies;

	public UnityEngine.Texture[] textures;

	public UnityEngine.GameObject cubecolor;

	public int playerlife;

	public virtual void Start()
	{
		this.playerlife = gamemanager.Playerlife;
		this.Totallife = 200;
	}

	public virtual void Update()
	{
		// Places the bar at +1.3 on x and -0.3 on z from the boss; resetting eulerAngles keeps it
		// unrotated however the boss spins.
		this.barposition.x = transform.position.x + 1.3f;
		this.barposition.z = transform.position.z - 0.3f;
		this.lifebar.transform.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
		this.lifebar.transform.position = this.barposition;
		if (this.Totallife <= 0)
		{
			UnityEngine.Object.Instantiate(this.bossdies, transform.position, transform.rotation);
			// If no object named 1_square_enimy exists, Find returns null and the next line throws
			// before any points are paid.
			this.SquareCreator = UnityEngine.GameObject.Find("1_square_enimy");
			// SendMessageUpwards also calls createnimyoncircle on that object's parents.
			this.SquareCreator.gameObject.SendMessageUpwards("createnimyoncircle");
			this.points = checked(this.points * gamemanager.multipliers);
			gamemanager.playerScore = checked(gamemanager.playerScore + this.points);
			// Example: Playerlife 3 at Start and still 3 now raises the multiplier from 2 to 3;
			// points were already multiplied by the old value.
			if (this.playerlife == gamemanager.Playerlife)
			{
				gamemanager.multipliers = checked(gamemanager.multipliers + 1);
			}
			UnityEngine.Object.Instantiate(this.explotion, transform.position, UnityEngine.Quaternion.identity);
			UnityEngine.Object.Instantiate(this.particle1, transform.position, UnityEngine.Quaternion.identity);
			UnityEngine.Object.Instantiate(this.particle2, transform.position, UnityEngine.Quaternion.identity);
			UnityEngine.Object.Destroy(gameObject);
		}
		// Each 20 life is 0.1 of bar width, e.g. 95 gives 0.5; at 200 or more no branch matches,
		// so the bar keeps its editor width until the first hit.
		if (this.Totallife < 20)
		{
			this.SetBarWidth(0.1f);
		}
		else if (this.Totallife < 40)
		{
			this.SetBarWidth(0.2f);
		}
		else if (this.Totallife < 60)
		{
			this.SetBarWidth(0.3f);
		}
		else if (this.Totallife < 80)
		{
			this.SetBarWidth(0.4f);
		}
		else if (this.Totallife < 100)
		{
			this.SetBarWidth(0.5f);
		}
		else if (this.Totallife < 120)
		{
			this.SetBarWidth(0.6f);
		}
		else if (this.Totallife < 140)
		{
			this.SetBarWidth(0.7f);
		}
		else if (this.Totallife < 160)
		{
			this.SetBarWidth(0.8f);
		}
		else if (this.Totallife < 180)
		{
			this.SetBarWidth(0.9f);
		}
		else if (this.Totallife < 200)
		{
			this.SetBarWidth(1);
		}
	}

	private void SetBarWidth(float width)
	{
		UnityEngine.Vector3 barScale = this.barholder.transform.localScale;
		barScale.x = width;
		this.barholder.transform.localScale = barScale;
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Bullets")
		{
			// Mau5headbullet(Clone) costs the same 1 life but is not destroyed.
			if (other.gameObject.name == "Mau5headbullet(Clone)")
			{
				this.cubecolor.renderer.material.mainTexture = this.textures[1];
				this.Invoke("ChangeColor", 0.1f);
				this.Totallife = checked(this.Totallife - 1);
			}
			else
			{
				UnityEngine.Object.Destroy(other.gameObject);
				this.cubecolor.renderer.material.mainTexture = this.textures[1];
				this.Invoke("ChangeColor", 0.1f);
				this.Totallife = checked(this.Totallife - 1);
			}
		}
	}

	public virtual void ChangeColor()
	{
		this.cubecolor.renderer.material.mainTexture = this.textures[0];
	}

	/// <summary>
	/// Seven calls bring a full 200-life boss to zero or below.
	/// </summary>
	public virtual void Damage()
	{
		this.Totallife = checked(this.Totallife - 30);
	}
}
