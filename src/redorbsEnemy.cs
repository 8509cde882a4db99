/*
 * Moves red orb enemies only while the game is RUNNING. Each frame every live vehicle flocks with
 * the others, turns toward the player and seeks them. createOnPos drops twenty vehicles on one
 * point at once. Destroyed vehicles are removed without changing any enemy counter.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class redorbsEnemy : MonoBehaviour
{
	public Transform pref;

	public Array Vehicles;

	public vehicle Vehicle;

	public GameObject target;

	public Vector3 _targetPosition;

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
		// Only RUNNING runs, which also makes the PAUSE check below unreachable.
		if (gamemanager.CurrentState != (int)GameState.RUNNING)
		{
			return;
		}
		target = GameObject.FindWithTag("Player");
		// Unity's implicit bool test is false for a missing or destroyed player, so the last known
		// position is kept.
		if (target)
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
				continue;
			}
			steeringvehicle.flock(Vehicles);
			Vector3 vector = _targetPosition - steeringvehicle.thisObj.position;
			steeringvehicle.thisObj.rotation = Quaternion.Slerp(steeringvehicle.thisObj.rotation, Quaternion.LookRotation(vector.normalized), Time.deltaTime * 1.2f);
			steeringvehicle.seek(_targetPosition);
			steeringvehicle.Move();
		}
	}

	public virtual void createOnPos(Vector3 _position)
	{
		// Twenty vehicles per call, all starting at _position with the same speed limit.
		for (int i = 0; i < 20; i++)
		{
			steeringvehicle steeringvehicle = new steeringvehicle(pref);
			steeringvehicle._position = _position;
			steeringvehicle._maxspeed = moveSpeed;
			Vehicles.Push(steeringvehicle);
		}
	}

	public virtual void Main()
	{
	}
}
