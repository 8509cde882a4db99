/*
 * Steers a set of vehicles that chase the player, scatter while the player's gun fires, and wander
 * at first. create adds one vehicle at a given point. Update refreshes the player position, then
 * sends each vehicle down one branch per frame: wander during its first second, flee or wall
 * wander while rotategun.Firing, and otherwise turn, seek and flock. Each destroyed vehicle is
 * dropped and lowers the shared EnemySpwanController.EnemiesOnField counter by one.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class circleEnimy : MonoBehaviour
{
	public float moveSpeed;

	public Transform pref;

	public Array Vehicles;

	public vehicle Vehicle;

	public GameObject target;

	public Vector3 _targetPosition;

	public GameObject[] Bullets;

	public GameObject Bullet;

	public virtual void Start()
	{
		Vehicles = new Array();
		target = GameObject.FindWithTag("Player");
	}

	/// <summary>
	/// Player and bullet lookups run before the PAUSE check, so they happen even while frozen.
	/// </summary>
	public virtual void Update()
	{
		target = GameObject.FindWithTag("Player");
		if (target != null)
		{
			_targetPosition = target.transform.position;
		}
		Bullet = GameObject.FindWithTag("Bullets");
		Bullets = GameObject.FindGameObjectsWithTag("Bullets");
		if (gamemanager.CurrentState == (int)GameState.PAUSE)
		{
			return;
		}
		for (int i = 0; i < Vehicles.length; i++)
		{
			specialsteeringvehicle specialsteeringvehicle = Vehicles[i] as specialsteeringvehicle;
			if (specialsteeringvehicle.thisObj == null)
			{
				Vehicles.RemoveAt(i);
				i--;
				EnemySpwanController.EnemiesOnField--;
			}
			else if (!(Time.timeSinceLevelLoad <= specialsteeringvehicle.wanderTimer + 1f))
			{
				if (rotategun.Firing)
				{
					// Leaving the box |x| < 4.9, |z| < 3.2 latches touchWall. It stays set until
					// firing stops and the seek branch clears it.
					if (!(specialsteeringvehicle._position.z < 3.2f) || !(specialsteeringvehicle._position.z > -3.2f) || !(specialsteeringvehicle._position.x < 4.9f) || !(specialsteeringvehicle._position.x > -4.9f))
					{
						specialsteeringvehicle.touchWall = true;
					}
					// wanderswitch picks between the two wall wander variants. Only the wander2
					// path re-applies the stored heading to the Transform.
					if (specialsteeringvehicle.touchWall)
					{
						if (specialsteeringvehicle.wanderswitch)
						{
							specialsteeringvehicle.thisObj.eulerAngles = specialsteeringvehicle._rotation;
							specialsteeringvehicle.wander2();
							specialsteeringvehicle.Move();
						}
						else
						{
							specialsteeringvehicle.wander1();
							specialsteeringvehicle.Move();
						}
					}
					else
					{
						specialsteeringvehicle.thisObj.eulerAngles = specialsteeringvehicle._rotation;
						specialsteeringvehicle.flee(_targetPosition);
						specialsteeringvehicle.Move();
					}
				}
				else
				{
					Vector3 vector = _targetPosition - specialsteeringvehicle.thisObj.position;
					// Slerp factor Time.deltaTime*1.2 turns a share of the way each frame, so the
					// turn eases.
					specialsteeringvehicle.thisObj.rotation = Quaternion.Slerp(specialsteeringvehicle.thisObj.rotation, Quaternion.LookRotation(vector.normalized), Time.deltaTime * 1.2f);
					specialsteeringvehicle.seek(_targetPosition);
					specialsteeringvehicle.flock(Vehicles);
					specialsteeringvehicle.Move();
					// Clearing both flags here means the next firing spell starts again with flee.
					specialsteeringvehicle.touchWall = false;
					specialsteeringvehicle.wanderswitch = false;
				}
			}
			else
			{
				specialsteeringvehicle.thisObj.eulerAngles = specialsteeringvehicle._rotation;
				specialsteeringvehicle.wander();
				specialsteeringvehicle.Move();
			}
		}
	}

	public virtual void create(Vector3 pos)
	{
		specialsteeringvehicle specialsteeringvehicle = new specialsteeringvehicle(pref);
		specialsteeringvehicle._position = pos;
		specialsteeringvehicle._edgeBehaviour = vehicle.BOUNCE;
		specialsteeringvehicle._maxspeed = moveSpeed;
		Vehicles.Push(specialsteeringvehicle);
	}

	public virtual void Main()
	{
	}
}
