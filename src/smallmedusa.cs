/*
 * Moves small medusa enemies, which specialEnemycreator spawns in batches. Outside PAUSE they
 * alternate five seconds of seeking the player with five seconds of wandering on a ten-second
 * counter. During PAUSE they keep wandering. Both branches prune destroyed vehicles, which lets
 * specialEnemycreator see when the batch is empty.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class smallmedusa : MonoBehaviour
{
	public Collider Base;

	public Array POSITIONS;

	public Array Vehicles;

	public Transform pref;

	public GameObject target;

	public Vector3 _targetPosition;

	public vehicle Vehicle;

	public float counter;

	public int index;

	public bool seek;

	public bool wander;

	public float moveSpeed;

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		Vehicles = new Array();
		target = GameObject.FindWithTag("Player");
	}

	public virtual void Update()
	{
		// In PAUSE these enemies keep wandering instead of freezing.
		if (gamemanager.CurrentState == (int)GameState.PAUSE)
		{
			for (int j = 0; j < Vehicles.length; j++)
			{
				steeringvehicle steeringvehicle2 = Vehicles[j] as steeringvehicle;
				if (steeringvehicle2.thisObj == null)
				{
					Vehicles.RemoveAt(j);
					j--;
					continue;
				}
				steeringvehicle2.wander();
				steeringvehicle2.Move();
			}
			return;
		}
		target = GameObject.FindWithTag("Player");
		if (target)
		{
			_targetPosition = target.transform.position;
		}
		counter += Time.deltaTime;
		if (!(counter <= 10f))
		{
			counter = 0f;
		}
		// This is the same cycle as flowerEnimy. The flags only change strictly inside (0, 5) or
		// (5, 10), so the boundary frames keep the previous mode.
		if (!(counter <= 0f) && !(counter >= 5f))
		{
			seek = true;
			wander = false;
		}
		else if (!(counter <= 5f) && !(counter >= 10f))
		{
			wander = true;
			seek = false;
		}
		for (int i = 0; i < Vehicles.length; i++)
		{
			steeringvehicle steeringvehicle = Vehicles[i] as steeringvehicle;
			if (steeringvehicle.thisObj == null)
			{
				Vehicles.RemoveAt(i);
				i--;
			}
			else if (seek)
			{
				steeringvehicle.seek(_targetPosition);
				steeringvehicle.Move();
			}
			else if (wander)
			{
				steeringvehicle.wander();
				steeringvehicle.Move();
			}
		}
	}

	public virtual void create(int Enimyno)
	{
		for (int i = 0; i < Enimyno; i++)
		{
			steeringvehicle steeringvehicle = new steeringvehicle(pref);
			// Both coordinates come from [-4, 4], so z can start beyond the edges bounce checks
			// (3.2 and -3.5). bounce then reverses z velocity only while it still heads outward.
			steeringvehicle._position = new Vector3(UnityEngine.Random.Range(-4f, 4f), 0f, UnityEngine.Random.Range(-4f, 4f));
			steeringvehicle._maxspeed = moveSpeed;
			Vehicles.Push(steeringvehicle);
		}
	}

	public virtual void Main()
	{
	}
}
