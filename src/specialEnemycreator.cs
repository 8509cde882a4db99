/*
 * After a 300 s start delay, alternates two special enemy batches. First comes a blackhole batch
 * of 1 or 2. Once it is gone and 1 s has passed, a small medusa batch of 1 or 2 follows, and then
 * blackholes again. lastdeadTime starts at 0, so the first blackhole batch appears on the first
 * frame after 300 s. Nothing advances while paused or while gamemanager.bomonexplotion is set.
 */
using System;
using UnityEngine;

[Serializable]
public class specialEnemycreator : MonoBehaviour
{
	public smallmedusa smallMedusaScript;

	public blackholeenemy blackhole;

	public bool initialDelayPending;

	public bool blackholeSpawned;

	public bool smallMedusaSpawned;

	public bool cancreateBlackhole;

	public bool cancraeteSmallmedusa;

	public float lastdeadTime;

	public Transform blackholeappears;

	public specialEnemycreator()
	{
		initialDelayPending = true;
	}

	public virtual void Update()
	{
		if (gamemanager.CurrentState == (int)GameState.PAUSE || gamemanager.bomonexplotion)
		{
			return;
		}
		if (initialDelayPending && !(Time.timeSinceLevelLoad <= 300f))
		{
			cancreateBlackhole = true;
			initialDelayPending = false;
		}
		if (cancreateBlackhole && !(Time.timeSinceLevelLoad <= lastdeadTime + 1f))
		{
			int count = UnityEngine.Random.Range(1, 3);
			// The blackholeappears prefab is instantiated at this creator's own position and
			// rotation each time a blackhole batch spawns.
			UnityEngine.Object.Instantiate(blackholeappears, base.transform.position, base.transform.rotation);
			blackhole.create(count);
			cancreateBlackhole = false;
			blackholeSpawned = true;
		}
		if (cancraeteSmallmedusa && !(Time.timeSinceLevelLoad <= lastdeadTime + 1f))
		{
			int count = UnityEngine.Random.Range(1, 3);
			smallMedusaScript.create(count);
			cancraeteSmallmedusa = false;
			smallMedusaSpawned = true;
		}
		if (blackholeSpawned && blackhole.Vehicles.length == 0)
		{
			lastdeadTime = Time.timeSinceLevelLoad;
			cancraeteSmallmedusa = true;
			blackholeSpawned = false;
		}
		if (smallMedusaSpawned && smallMedusaScript.Vehicles.length == 0)
		{
			lastdeadTime = Time.timeSinceLevelLoad;
			cancreateBlackhole = true;
			smallMedusaSpawned = false;
		}
	}

	public virtual void Main()
	{
	}
}
