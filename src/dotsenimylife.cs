/*
 * Gives a dot enemy two hits of life: bullets lower it, and Update pays multiplied points and
 * removes the dot at zero or below. A bomb contact removes it at once without score or kill count.
 * Both removals send createparticle to the object's own scripts before the end-of-frame destroy.
 */
using System;

[Serializable]
public class dotsenimylife : UnityEngine.MonoBehaviour
{
	public int Totallife;

	public int points;

	public UnityEngine.Transform enimydies;

	public virtual void Start()
	{
		this.Totallife = 2;
	}

	public virtual void Update()
	{
		if (this.Totallife <= 0)
		{
			UnityEngine.Object.Instantiate(this.enimydies, transform.position, transform.rotation);
			gamemanager.no_killedenemies = checked(gamemanager.no_killedenemies + 1);
			this.points = checked(this.points * gamemanager.multipliers);
			gamemanager.playerScore = checked(gamemanager.playerScore + this.points);
			UnityEngine.Object.Destroy(gameObject);
			// Still delivered after Destroy because destruction waits until the frame ends.
			gameObject.SendMessage("createparticle");
		}
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Bullets")
		{
			// Mau5headbullet(Clone) is not destroyed on hit but still costs 1 life.
			if (other.gameObject.name != "Mau5headbullet(Clone)")
			{
				UnityEngine.Object.Destroy(other.gameObject);
			}
			this.Totallife = checked(this.Totallife - 1);
		}
		else
		{
			if (other.gameObject.tag == "bomb")
			{
				UnityEngine.Object.Destroy(gameObject);
				gameObject.SendMessage("createparticle");
			}
		}
	}
}
