/*
 * Moves flower enemies on a ten-second cycle: for the first half they turn toward and seek the
 * player, and for the second half they wander. Each vehicle wanders for its first second whatever
 * the phase. Destroyed vehicles are removed and lower EnemySpwanController.EnemiesOnField. While
 * paused the whole update is skipped, including the player lookup, so the cycle timer stops too.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class flowerEnimy : MonoBehaviour
{
	public Array Vehicles;

	public Transform pref;

	public GameObject target;

	public Vector3 _targetPosition;

	public vehicle Vehicle;

	public float counter;

	public bool seek;

	public bool wander;

	public float moveSpeed;

	public virtual void Start()
	{
		Vehicles = new Array();
		target = GameObject.FindWithTag("Player");
	}

	public virtual void Update()
	{
		if (gamemanager.CurrentState == (int)GameState.PAUSE)
		{
			return;
		}
		target = GameObject.FindWithTag("Player");
		if (target != null)
		{
			_targetPosition = target.transform.position;
		}
		counter += Time.deltaTime;
		if (!(counter <= 10f))
		{
			counter = 0f;
		}
		// The strict bounds leave the flags unchanged at exactly 0 or 5. Once counter passes 10 it
		// is reset to 0, so that frame keeps wander and the next frame switches to seek.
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
				EnemySpwanController.EnemiesOnField--;
			}
			else if (!(Time.timeSinceLevelLoad <= steeringvehicle.wanderTimer + 1f))
			{
				if (seek)
				{
					Vector3 vector = _targetPosition - steeringvehicle.thisObj.position;
					steeringvehicle.thisObj.rotation = Quaternion.Slerp(steeringvehicle.thisObj.rotation, Quaternion.LookRotation(vector.normalized), Time.deltaTime * 1.2f);
					steeringvehicle.seek(_targetPosition);
					steeringvehicle.Move();
				}
				else if (wander)
				{
					steeringvehicle.thisObj.eulerAngles = steeringvehicle._rotation;
					steeringvehicle.wander();
					steeringvehicle.Move();
				}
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
		// pos must hold a boxed Vector3; any other value makes this unboxing cast throw.
		steeringvehicle._position = (Vector3)pos;
		steeringvehicle._maxspeed = moveSpeed;
		steeringvehicle._wanderRadius = 3;
		steeringvehicle._wanderDistance = 35;
		Vehicles.Push(steeringvehicle);
	}

	public virtual void Main()
	{
	}
}
