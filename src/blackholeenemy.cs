/*
 * Spawns a group of steering vehicles and moves them each frame according to the game state in
 * gamemanager. create builds each vehicle from one of two prefabs at one of six fixed points and
 * pushes it onto Vehicles. Update then moves every stored vehicle and drops any whose Transform is
 * gone. Start must run before create or Update, because Vehicles is only assigned there.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class blackholeenemy : MonoBehaviour
{
	public Collider Base;

	public int index;

	private Transform pref;

	public Transform pref1;

	public Transform pref2;

	public Array Vehicles;

	public vehicle Vehicle;

	public GameObject target;

	public Vector3 _targetPosition;

	public Array POSITIONS;

	public bool Bullet;

	public float moveSpeed;

	public blackholeenemy()
	{
		Bullet = true;
	}

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		Vehicles = new Array();
		target = GameObject.FindWithTag("Player");
	}

	/// <summary>
	/// RUNNING chases the player with flocking; STARTED and OVER only wander; PAUSE freezes
	/// everything.
	/// </summary>
	public virtual void Update()
	{
		if (gamemanager.CurrentState == (int)GameState.RUNNING)
		{
			// The tag lookup runs every RUNNING frame, so the seek target follows whichever object
			// carries the Player tag now. With none, the last known position is kept.
			target = GameObject.FindWithTag("Player");
			if (target != null)
			{
				_targetPosition = target.transform.position;
			}
		}
		if (gamemanager.CurrentState != (int)GameState.PAUSE)
		{
			if (gamemanager.CurrentState == (int)GameState.RUNNING)
			{
				for (int i = 0; i < Vehicles.length; i++)
				{
					steeringvehicle steeringvehicle = Vehicles[i] as steeringvehicle;
					if (steeringvehicle.thisObj == null)
					{
						// i steps back after RemoveAt, so the element that slid into slot i is
						// handled this frame.
						Vehicles.RemoveAt(i);
						i--;
						continue;
					}
					steeringvehicle.flock(Vehicles);
					steeringvehicle.seek(_targetPosition);
					steeringvehicle.Move();
				}
				return;
			}
			// States other than RUNNING, STARTED and OVER leave the vehicles untouched for this
			// frame.
			if (gamemanager.CurrentState != (int)GameState.STARTED && gamemanager.CurrentState != (int)GameState.OVER)
			{
				return;
			}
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
		}
	}

	public virtual void create(int Enimyno)
	{
		for (int i = 0; i < Enimyno; i++)
		{
			// The int overload of Random.Range excludes its max, so choice is 1 or 2 and pref is
			// always set to one of the two prefabs before use.
			int choice = UnityEngine.Random.Range(1, 3);
			if (choice == 1)
			{
				pref = pref2;
			}
			else if (choice == 2)
			{
				pref = pref1;
			}
			steeringvehicle steeringvehicle = new steeringvehicle(pref);
			// Rounding value*5 gives 0 to 5. The values 0 and 5 each cover half as wide a slice as
			// 1 to 4, so their two spawn points come up less often.
			switch ((int)Mathf.Round(UnityEngine.Random.value * 5f))
			{
			case 0:
				steeringvehicle._position = new Vector3(0.1412859f, 0f, -3f);
				break;
			case 1:
				steeringvehicle._position = new Vector3(0.1412859f, 0f, 3f);
				break;
			case 2:
				steeringvehicle._position = new Vector3(-4f, 0f, 3f);
				break;
			case 3:
				steeringvehicle._position = new Vector3(-4f, 0f, -3f);
				break;
			case 4:
				steeringvehicle._position = new Vector3(4f, 0f, -3f);
				break;
			case 5:
				steeringvehicle._position = new Vector3(4f, 0f, 3f);
				break;
			default:
				steeringvehicle._position = new Vector3(4f, 0f, 3f);
				break;
			}
			// Later vehicles in a batch get a higher limit: in a batch of two, the first gets
			// 0.025 and the second 0.05.
			steeringvehicle._maxspeed = (i + 1) * 0.025f;
			Vehicles.Push(steeringvehicle);
		}
	}

	public virtual void Main()
	{
	}
}
