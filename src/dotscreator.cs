/*
 * Paces dot waves as a timed state machine. After 100 s it creates a group of four dots every 1.5
 * s until noofdots groups exist. It then waits for dotenimy.Vehicles to empty, waits 30 s more,
 * and starts a wave one group larger. The B key creates an extra group at any time, even while
 * paused, and that group is not counted.
 */
using System;
using UnityEngine;

[Serializable]
public class dotscreator : MonoBehaviour
{
	public dotenimy dotScript;

	public bool startDelayPending;

	public bool allDotsSpawned;

	public bool refillCooldown;

	public bool canCreatedots;

	public float lastdestroyedtime;

	public float lastgenerationtime;

	public int noofdots;

	private int i;

	public dotscreator()
	{
		startDelayPending = true;
		noofdots = 10;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Once the wave count reaches 30 it drops back to 20, so wave sizes climb from 10 to 29
		// and then repeat from 20.
		if (noofdots >= 30)
		{
			noofdots = 20;
		}
		if (Input.GetKeyDown(KeyCode.B))
		{
			dotScript.create();
		}
		if (gamemanager.CurrentState == (int)GameState.PAUSE || gamemanager.bomonexplotion)
		{
			return;
		}
		if (startDelayPending && !(Time.timeSinceLevelLoad <= 100f))
		{
			canCreatedots = true;
			startDelayPending = false;
		}
		if (canCreatedots && !(Time.timeSinceLevelLoad <= lastgenerationtime + 1.5f))
		{
			i++;
			creatfourdots();
			lastgenerationtime = Time.timeSinceLevelLoad;
			if (i == noofdots)
			{
				i = 0;
				allDotsSpawned = true;
				canCreatedots = false;
				noofdots++;
			}
		}
		if (allDotsSpawned && dotenimy.Vehicles.length == 0)
		{
			lastdestroyedtime = Time.timeSinceLevelLoad;
			allDotsSpawned = false;
			refillCooldown = true;
		}
		if (refillCooldown && !(Time.timeSinceLevelLoad <= lastdestroyedtime + 30f))
		{
			canCreatedots = true;
			refillCooldown = false;
		}
	}

	public virtual void creatfourdots()
	{
		dotScript.create();
	}

	public virtual void Main()
	{
	}
}
