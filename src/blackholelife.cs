/*
 * Runs a black-hole enemy whose life grows as it swallows enemies, dots and the player, and
 * shrinks when bullets hit it. Trigger callbacks change Totallife, suckingScore and bomdamage, and
 * Update reads them each frame to pick an outcome. At zero life it pays points into the static
 * gamemanager score and explodes; at 50 or above it hands its position to the redorbsEnemy script
 * and vanishes; two Damage calls remove it without score. It also scales a life bar and jitters
 * the shake object near overflow, and it may swallow the player only after a two-second grace from
 * Start.
 */
using System;

[Serializable]
public class blackholelife : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Stays false until two seconds after Start, so a freshly spawned hole cannot swallow the
	/// player.
	/// </summary>
	public bool Cankill_Player;

	public float timer;

	public int Totallife;

	public UnityEngine.GameObject barholder;

	public UnityEngine.GameObject redorbsCreator;

	public redorbsEnemy redorbsScript;

	/// <summary>
	/// Points gathered from everything swallowed; paid out on top of points only when bullets bring
	/// life to zero, and never multiplied.
	/// </summary>
	public int suckingScore;

	public int points;

	/// <summary>
	/// Counts Damage calls; Update removes the hole once it reaches two.
	/// </summary>
	public int bomdamage;

	public UnityEngine.GameObject blackholeshake;

	/// <summary>
	/// Random horizontal offsets for the jitter, filled in the constructor.
	/// </summary>
	private float[] shake;

	public UnityEngine.Transform spexp;

	public UnityEngine.Transform particle1;

	public UnityEngine.Transform particle2;

	public UnityEngine.Transform blackholedies;

	public UnityEngine.Texture[] textures;

	public UnityEngine.GameObject cubecolor;

	public UnityEngine.Transform enimysquare;

	public UnityEngine.Transform enemyTriangle;

	public UnityEngine.Transform enemycircle;

	public UnityEngine.Transform enemyflower;

	public UnityEngine.Transform enemyhexagon;

	public UnityEngine.Transform enemystarship;

	public UnityEngine.Transform redorbs;

	public UnityEngine.Transform dot;

	public UnityEngine.Transform player;

	public virtual void Start()
	{
		// Life starts at 20; each swallow adds 3 and each bullet takes 1.
		this.Totallife = 20;
		// Looked up once by name; if no object named redorbs exists, the GetComponent call on the
		// next line throws.
		this.redorbsCreator = UnityEngine.GameObject.Find("redorbs");
		this.redorbsScript = (redorbsEnemy)this.redorbsCreator.GetComponent("redorbsEnemy");
		// Spawn time, the base of the two-second grace checked in Update.
		this.timer = UnityEngine.Time.timeSinceLevelLoad;
	}

	public virtual void Update()
	{
		// Example: spawned at 10.0 s, the flag turns on in the first frame after 12.0 s.
		if (!(UnityEngine.Time.timeSinceLevelLoad <= this.timer + 2))
		{
			this.Cankill_Player = true;
		}
		// points is multiplied in place, then added with the unmultiplied suckingScore; example:
		// points 50, multiplier 3, suckingScore 75 adds 225. Destroy takes effect only after the
		// frame, so the effects spawned after it still use this transform.
		if (this.Totallife <= 0)
		{
			UnityEngine.Object.Instantiate(this.blackholedies, transform.position, transform.rotation);
			gamemanager.no_killedenemies = checked(gamemanager.no_killedenemies + 1);
			this.points = checked(this.points * gamemanager.multipliers);
			gamemanager.playerScore = checked(gamemanager.playerScore + (this.points + this.suckingScore));
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Instantiate(this.particle1, transform.position, UnityEngine.Quaternion.identity);
			UnityEngine.Object.Instantiate(this.particle2, transform.position, UnityEngine.Quaternion.identity);
			UnityEngine.Object.Instantiate(this.spexp, transform.position, transform.rotation);
		}
		// Overflow turns the hole into red orbs at its position instead of a scored death; the
		// checks below still run this frame.
		if (this.Totallife >= 50)
		{
			this.redorbsScript.createOnPos(transform.position);
			UnityEngine.Object.Destroy(gameObject);
		}
		// Removal with effects but without any score or kill count.
		if (this.bomdamage >= 2)
		{
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Instantiate(this.particle2, transform.position, UnityEngine.Quaternion.identity);
			UnityEngine.Object.Instantiate(this.spexp, transform.position, transform.rotation);
		}
		// From 45 life the shake object is placed at this x plus 0.05 or -0.05, picked again every
		// frame, at y 0.
		if (this.Totallife >= 45)
		{
			this.blackholeshake.transform.position = new UnityEngine.Vector3(transform.position.x + this.shake[UnityEngine.Random.Range(0, this.shake.Length)], 0, transform.position.z);
		}
		// Width steps by 0.1 per 2 life, e.g. life 7 gives 0.4; at 20 or more no branch matches
		// and the bar keeps its last width.
		if (this.Totallife < 2)
		{
			this.SetBarWidth(0.1f);
		}
		else if (this.Totallife < 4)
		{
			this.SetBarWidth(0.2f);
		}
		else if (this.Totallife < 6)
		{
			this.SetBarWidth(0.3f);
		}
		else if (this.Totallife < 8)
		{
			this.SetBarWidth(0.4f);
		}
		else if (this.Totallife < 10)
		{
			this.SetBarWidth(0.5f);
		}
		else if (this.Totallife < 12)
		{
			this.SetBarWidth(0.6f);
		}
		else if (this.Totallife < 14)
		{
			this.SetBarWidth(0.7f);
		}
		else if (this.Totallife < 16)
		{
			this.SetBarWidth(0.8f);
		}
		else if (this.Totallife < 18)
		{
			this.SetBarWidth(0.9f);
		}
		else if (this.Totallife < 20)
		{
			this.SetBarWidth(1);
		}
	}

	/// <summary>
	/// Only the x scale changes, so the bar keeps its height and depth.
	/// </summary>
	private void SetBarWidth(float width)
	{
		UnityEngine.Vector3 barScale = this.barholder.transform.localScale;
		barScale.x = width;
		this.barholder.transform.localScale = barScale;
	}

	/// <summary>
	/// Spawns prefab where the swallowed object stood, adds a blackholeeffects component and aims
	/// its targetObject at this hole; callers then remove or message the original.
	/// </summary>
	private void SuckIntoHole(UnityEngine.Transform prefab, UnityEngine.Collider other)
	{
		UnityEngine.Transform copy = (UnityEngine.Transform)UnityEngine.Object.Instantiate(prefab, other.gameObject.transform.position, this.transform.rotation);
		copy.gameObject.AddComponent("blackholeeffects");
		blackholeeffects effects = (blackholeeffects)copy.gameObject.GetComponent(typeof(blackholeeffects));
		effects.targetObject = this.gameObject;
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		// Enemies are matched by clone name; an Enimy-tagged object with any other name is neither
		// copied nor destroyed but still adds 3 life.
		if (other.tag == "Enimy")
		{
			string enemyName = other.gameObject.name;
			if (enemyName == "enemy_square(Clone)")
			{
				this.SuckIntoHole(this.enimysquare, other);
				UnityEngine.Object.Destroy(other.gameObject);
				this.suckingScore = checked(this.suckingScore + 25);
			}
			else if (enemyName == "enemy_trangle(Clone)")
			{
				this.SuckIntoHole(this.enemyTriangle, other);
				UnityEngine.Object.Destroy(other.gameObject);
				this.suckingScore = checked(this.suckingScore + 50);
			}
			else if (enemyName == "enemy_circle(Clone)")
			{
				this.SuckIntoHole(this.enemycircle, other);
				UnityEngine.Object.Destroy(other.gameObject);
				this.suckingScore = checked(this.suckingScore + 100);
			}
			else if (enemyName == "enemy_flower(Clone)")
			{
				this.SuckIntoHole(this.enemyflower, other);
				UnityEngine.Object.Destroy(other.gameObject);
				this.suckingScore = checked(this.suckingScore + 300);
			}
			else if (enemyName == "enemy_hexagon(Clone)")
			{
				this.SuckIntoHole(this.enemyhexagon, other);
				UnityEngine.Object.Destroy(other.gameObject);
				this.suckingScore = checked(this.suckingScore + 500);
			}
			else if (enemyName == "enemy_starship(Clone)")
			{
				this.SuckIntoHole(this.enemystarship, other);
				UnityEngine.Object.Destroy(other.gameObject);
				this.suckingScore = checked(this.suckingScore + 300);
			}
			else if (enemyName == "Redorbs(Clone)")
			{
				this.SuckIntoHole(this.redorbs, other);
				UnityEngine.Object.Destroy(other.gameObject);
				this.suckingScore = checked(this.suckingScore + 500);
			}
			this.Totallife = checked(this.Totallife + 3);
		}
		else if (other.tag == "Bullets")
		{
			// Flashes textures[1] for 0.1 s until ChangeColor restores textures[0].
			this.cubecolor.renderer.material.mainTexture = this.textures[1];
			this.Invoke("ChangeColor", 0.1f);
			// Mau5headbullet(Clone) passes through undestroyed but still costs 1 life.
			if (other.gameObject.name != "Mau5headbullet(Clone)")
			{
				UnityEngine.Object.Destroy(other.gameObject);
			}
			this.Totallife = checked(this.Totallife - 1);
		}
		else if (other.tag == "dot")
		{
			// Dots score 150 and add the same 3 life as enemies.
			this.SuckIntoHole(this.dot, other);
			this.suckingScore = checked(this.suckingScore + 150);
			this.Totallife = checked(this.Totallife + 3);
			UnityEngine.Object.Destroy(other.gameObject);
		}
		else if (other.tag == "Player")
		{
			this.TrySwallowPlayer(other);
		}
	}

	/// <summary>
	/// Retries every physics step, so a player who entered during the grace period is swallowed
	/// once both flags allow it.
	/// </summary>
	public virtual void OnTriggerStay(UnityEngine.Collider other)
	{
		if (other.tag == "Player")
		{
			this.TrySwallowPlayer(other);
		}
	}

	private void TrySwallowPlayer(UnityEngine.Collider other)
	{
		// Uses the object FindWithTag returns for the respawn flag and the Destroy message, not
		// necessarily other.
		UnityEngine.GameObject playerObject = UnityEngine.GameObject.FindWithTag("Player");
		playerRespawn respawn = (playerRespawn)playerObject.GetComponent(typeof(playerRespawn));
		// Both the hole's grace flag and playerRespawn.cankillplayer must be true.
		if (this.Cankill_Player && respawn.cankillplayer)
		{
			this.SuckIntoHole(this.player, other);
			playerObject.SendMessage("Destroy");
		}
	}

	/// <summary>
	/// Counts toward the two-hit removal in Update; life is unaffected.
	/// </summary>
	public virtual void Damage()
	{
		this.bomdamage = checked(this.bomdamage + 1);
	}

	public virtual void ChangeColor()
	{
		this.cubecolor.renderer.material.mainTexture = this.textures[0];
	}

	public blackholelife()
	{
		// The offsets the 45-life jitter picks from.
		this.shake = new float[]{0.05f, -0.05f};
	}
}
