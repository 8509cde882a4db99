/*
 * Gives an enemy death effects and a single score payout: createparticle spawns two particle
 * prefabs, and AddPoints pays multiplied points into gamemanager and spawns enimmdies only while
 * life is above zero.
 */
using System;

[Serializable]
public class createparticle_ondestroy : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform particle1;

	public int points;

	public UnityEngine.Transform particle2;

	public int life;

	public UnityEngine.Transform enimmdies;

	public createparticle_ondestroy()
	{
		// One life means AddPoints scores once.
		this.life = 1;
	}

	public virtual void Update()
	{
	}

	public virtual void createparticle()
	{
		UnityEngine.Object.Instantiate(this.particle1, transform.position, transform.rotation);
		UnityEngine.Object.Instantiate(this.particle2, transform.position, transform.rotation);
	}

	public virtual void AddPoints()
	{
		// Calls after the first do nothing, so duplicate kill messages do not score twice.
		if (this.life > 0)
		{
			gamemanager.no_killedenemies = checked(gamemanager.no_killedenemies + 1);
			// points is multiplied in place; example: 100 at multiplier 2 adds 200.
			this.points = checked(this.points * gamemanager.multipliers);
			gamemanager.playerScore = checked(gamemanager.playerScore + this.points);
			this.life = checked(this.life - 1);
			UnityEngine.Object.Instantiate(this.enimmdies, transform.position, transform.rotation);
		}
	}
}
