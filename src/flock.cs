/*
 * Spawns a seeking vehicle near the origin each time the 2 key is pressed. Every frame, all stored
 * vehicles seek the assigned target Transform and move, and the vehicle count is printed. target
 * must be set before play, because Update reads its position every frame.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class flock : MonoBehaviour
{
	public Transform pref;

	public Array Vehicles;

	public vehicle Vehicle;

	public Transform target;

	public Vector3 _targetPosition;

	public virtual void vehicletest()
	{
	}

	public virtual void Start()
	{
		Vehicles = new Array();
	}

	public virtual void Update()
	{
		_targetPosition = target.position;
		if (Input.GetKeyDown("2"))
		{
			MonoBehaviour.print("up arrow key is held down");
			steeringvehicle steeringvehicle = new steeringvehicle(pref);
			steeringvehicle._position = new Vector3(UnityEngine.Random.value * 2f, 0f, UnityEngine.Random.value * 1f);
			Vehicles.Push(steeringvehicle);
		}
		for (int i = 0; i < Vehicles.length; i++)
		{
			steeringvehicle steeringvehicle2 = Vehicles[i] as steeringvehicle;
			steeringvehicle2.seek(_targetPosition);
			steeringvehicle2.Move();
		}
		MonoBehaviour.print(Vehicles.length);
	}
}
