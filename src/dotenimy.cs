/*
 * Runs the dot enemies. Each create call spawns four wandering vehicles, one per corner of the
 * play area, and Update wanders and moves every live one unless the game is paused. Vehicles is
 * static, so all instances share one list. dotscreator reads that list to see when a wave is gone,
 * and each instance's Start replaces it with a new empty list.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class dotenimy : MonoBehaviour
{
	public Collider Base;

	private Vector3[] POSITIONS;

	public GameObject target;

	public Vector3 _targetPosition;

	public int index;

	public Transform pref;

	public float moveSpeed;

	public static Array Vehicles;

	public Array DuplicateArray;

	public int[] Rand;

	public dotenimy()
	{
		POSITIONS = new Vector3[4]
		{
			new Vector3(-4.2f, 0f, -2.6f),
			new Vector3(4.2f, 0f, -2.6f),
			new Vector3(4.2f, 0f, 2.6f),
			new Vector3(-4.2f, 0f, 2.6f)
		};
		Rand = new int[2] { 1, -1 };
	}

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		Vehicles = new Array();
	}

	public virtual void Update()
	{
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
			steeringvehicle.thisObj.eulerAngles = steeringvehicle._rotation;
			steeringvehicle.wander();
			steeringvehicle.Move();
		}
	}

	public virtual void create()
	{
		for (int i = 0; i < POSITIONS.Length; i++)
		{
			steeringvehicle steeringvehicle = new steeringvehicle(pref);
			steeringvehicle._position = POSITIONS[i];
			// Each velocity component is 3 or -3, picked independently, so each dot starts on one
			// of four diagonals. Move then rescales the velocity to _maxspeed.
			steeringvehicle._velocity = new Vector3(3 * Rand[UnityEngine.Random.Range(0, Rand.Length)], 0f, 3 * Rand[UnityEngine.Random.Range(0, Rand.Length)]);
			steeringvehicle._wanderDistance = 60;
			steeringvehicle._maxspeed = moveSpeed;
			Vehicles.Push(steeringvehicle);
		}
	}

	public virtual void Main()
	{
	}
}
