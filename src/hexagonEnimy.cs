/*
 * Drives hexagon enemies. Each wanders for its first second after creation, then every frame turns
 * toward the player, flocks with its group and seeks the player. create places one vehicle at a
 * given point. Update prunes destroyed vehicles and lowers EnemySpwanController.EnemiesOnField for
 * each one.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class hexagonEnimy : MonoBehaviour
{
	public Transform pref;

	public Array Vehicles;

	public vehicle Vehicle;

	public GameObject target;

	public Vector3 _targetPosition;

	public float moveSpeed;

	public virtual void Start()
	{
		Vehicles = new Array();
		target = GameObject.FindWithTag("Player");
	}

	/// <summary>
	/// The player position refreshes even while PAUSE freezes movement.
	/// </summary>
	public virtual void Update()
	{
		target = GameObject.FindWithTag("Player");
		if (target != null)
		{
			_targetPosition = target.transform.position;
		}
		if (gamemanager.CurrentState == (int)GameState.PAUSE)
		{
			return;
		}
		for (int i = 0; i < Vehicles.length; i++)
		{
			steeringvehicle steeringvehicle = Vehicles[i] as steeringvehicle;
			if (steeringvehicle.thisObj == null)
			{
				Vehicles.RemoveAt(i);
				i--;
				EnemySpwanController.EnemiesOnField--;
			}
			else if (!(Time.timeSinceLevelLoad <= steeringvehicle.wanderTimer + 1f))
			{
				Vector3 vector = _targetPosition - steeringvehicle.thisObj.position;
				steeringvehicle.thisObj.rotation = Quaternion.Slerp(steeringvehicle.thisObj.rotation, Quaternion.LookRotation(vector.normalized), Time.deltaTime * 1.2f);
				// flock and seek only add to the steering force; Move then clamps the sum and
				// applies it once.
				steeringvehicle.flock(Vehicles);
				steeringvehicle.seek(_targetPosition);
				steeringvehicle.Move();
			}
			else
			{
				steeringvehicle.thisObj.eulerAngles = steeringvehicle._rotation;
				steeringvehicle.wander();
				steeringvehicle.Move();
			}
		}
	}

	public virtual void create(object pos)
	{
		steeringvehicle steeringvehicle = new steeringvehicle(pref);
		steeringvehicle._position = (Vector3)pos;
		steeringvehicle._maxspeed = moveSpeed;
		// A wander distance of 30 against the default radius of 1 tilts the force more than the
		// default 50 does, so the opening wander is more jittery.
		steeringvehicle._wanderDistance = 30;
		Vehicles.Push(steeringvehicle);
	}

	public virtual void Main()
	{
	}
}
