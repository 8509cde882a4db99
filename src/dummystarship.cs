/*
 * Spawns and steers a group of steering vehicles over the Base collider's area. Awake builds 16
 * spawn points, four along each of four inset edges. create picks distinct random points from
 * them, and createONposition uses a given one. While the game is RUNNING, Update has the vehicles
 * seek the Player-tagged object with flocking when no bullet exists. Otherwise they flee it,
 * switching to wandering once they reach the base plane's edge. Entries whose object is gone are
 * dropped from Vehicles.
 */
using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

[Serializable]
public class dummystarship : MonoBehaviour
{
	public Collider Base;
	public  int index;
	public  float moveSpeed;
	public  Transform pref;
	public  Array Vehicles;
    public vehicle Vehicle;
	public GameObject target;
	public  Vector3 _targetPosition;
	public  Array POSITIONS;
	public GameObject[] Bullets;
	public GameObject Bullet;


	public virtual void Awake ()
	{
		CreatePositions ();
	}

	public virtual void CreatePositions ()
	{
		POSITIONS = new Array ();
		Vector3 extents = Base.bounds.extents;
		Vector3 topRight = (Base.bounds.center + new Vector3 (extents.x, 0, extents.z));
		Vector3 bottomLeft = (Base.bounds.center + new Vector3 (-extents.x, 0, -extents.z));
		Vector3 bottomRight = (Base.bounds.center + new Vector3 (extents.x, 0, -extents.z));
		Vector3 topLeft = (Base.bounds.center + new Vector3 (-extents.x, 0, extents.z));
		// Each corner moves inward by 0.3 on x. On z it moves 0.3, except bottomLeft, which moves
		// 0.5.
		topRight -= new Vector3 (0.3f, 0, 0.3f);
		bottomLeft += new Vector3 (0.3f, 0, 0.5f);
		bottomRight -= new Vector3 (0.3f, 0, -0.3f);
		topLeft -= new Vector3 (-0.3f, 0, 0.3f);
		
		int iterations = 5;
		float x = 0;
		float perIteration = 1f / iterations;
		// i runs from 1 to 4, so x takes 0.2, 0.4, 0.6 and 0.8. The corners themselves never
		// become spawn points.
		for(int i = 1; i < iterations; i++)
		{
			x += perIteration;

			POSITIONS.Push(Vector3.Lerp(topRight, bottomRight, x));
		}

		iterations = 5;
		x = 0;
		perIteration = 1f / iterations;
		
		for(int i = 1; i < iterations; i++)
		{
			x += perIteration;
			POSITIONS.Push(Vector3.Lerp(bottomLeft, topLeft, x));
		}

		iterations = 5;
		x = 0;
		perIteration = 1f / iterations;
		
		for(int i = 1; i < iterations; i++)
		{
			x += perIteration;
			POSITIONS.Push(Vector3.Lerp(topRight, topLeft, x));
		}

		iterations = 5;
		x = 0;
		perIteration = 1f / iterations;
		
		for(int i = 1; i < iterations; i++)
		{
			x += perIteration;
			POSITIONS.Push(Vector3.Lerp(bottomLeft, bottomRight, x));
		}
	
		
		
	}

	public virtual void Start ()
	{

		// Vehicles is created here, so create and createONposition must only be called after
		// Start.
		Vehicles = new Array ();
		target = GameObject.FindWithTag("Player");
	}

	public virtual void Update ()
	{

		// Pressing R spawns one vehicle in any game state, not only RUNNING.
		if(Input.GetKeyDown (KeyCode.R) )create(1);
		
		// Steering only runs while RUNNING.
		if(gamemanager.CurrentState == (int)GameState.RUNNING)
		{
			target = GameObject.FindWithTag("Player");
			_targetPosition = target.transform.position;

			// Bullet holds any one Bullets-tagged object, or null. Its presence alone switches
			// every vehicle from seeking to fleeing.
			Bullet = GameObject.FindWithTag("Bullets");
			Bullets = GameObject.FindGameObjectsWithTag ("Bullets");
		// RemoveAt shifts later entries down and i steps back, so the vehicle after a removed one
		// is still handled this frame.
		for (var i = 0; (i<Vehicles.length); i++)
			{
				specialsteeringvehicle car =  ( Vehicles[i] as specialsteeringvehicle );
				if(car.thisObj == null )
				{
					Vehicles.RemoveAt(i);
					i--;
				}
				else
				{
                    if(Bullet == null)
                    {
						car.thisObj.eulerAngles = car._rotation;
						car.seek(_targetPosition);
						car.flock(Vehicles) ;
						car.Move();

						// Clearing these flags means the next bullet phase starts with fleeing
						// again rather than wandering.
						car.touchWall = false;
						car.wanderswitch = false;
                    }

                    else
                    {

						// Limits are the plane's extents truncated to int and measured from the
						// world origin. For example, extents.z 4.8 gives ±4. touchWall stays true
						// until no bullet remains.
						if(car._position.z >= (int)BaseProperty.BasePlane.bounds.extents.z)
						{
							car.touchWall = true;
						}
						if(car._position.z <= -( int) BaseProperty.BasePlane.bounds.extents.z)
						{
							
							car.touchWall = true;
						}
						if(car._position.x >= ( int) BaseProperty.BasePlane.bounds.extents.x)
						{
							
							car.touchWall = true;
						}
						if(car._position.x <= -( int) BaseProperty.BasePlane.bounds.extents.x)
						{
							
							car.touchWall = true;
						}
						
						if(car.touchWall)
						{
							car.thisObj.eulerAngles = car._rotation;
							if(car.wanderswitch)
							{
								car.wander2();
								car.Move();
							}
							else 
							{
								car.wander1();
								car.Move();
							}
						}
						else
						{
							print( "flee" );
							car.thisObj.eulerAngles = car._rotation;
							car.flock(Vehicles);
							car.flee(_targetPosition);
							car.Move();
						}
					}
				}


			}
		}
	}

	public virtual void create ( int Enimyno )
	{
        
		// Removing each chosen entry from this copy keeps positions distinct within one call,
		// while POSITIONS stays intact for later calls.
		Array clone = new Array(POSITIONS);
		
		for(int i = 0; i < Enimyno; i++)
		{

			// The int overload of Random.Range excludes the upper bound, so index falls among the
			// entries still left in clone.
			index = UnityEngine.Random.Range(0,clone.length);
			specialsteeringvehicle car = new specialsteeringvehicle( pref );
			car._position = (Vector3)clone[index];
			clone.RemoveAt(index);
			// BOUNCE edge behaviour is set only on this path; createONposition leaves the
			// vehicle's default.
			car._edgeBehaviour = vehicle.BOUNCE;
			car._maxspeed = moveSpeed;
			Vehicles.Push( car );
			
		}
	
	}

	public virtual void createONposition ( Vector3 pos )
	{

		
			specialsteeringvehicle car = new specialsteeringvehicle( pref );
			car._position = pos;

			car._maxspeed = moveSpeed;
			Vehicles.Push( car );
	
		
	}
}
