/*
 * Spawns steering vehicles at points along the edges of a base collider's bounds and steers them
 * each frame while the game is running. Awake builds the spawn points and Start creates the empty
 * vehicle list, so both must run before the first spawn. Pressing space spawns one vehicle at a
 * random point. In Update, each vehicle flees predicted bullet positions and bounces at the edges
 * while any bullets exist. Otherwise it seeks the player and wraps at the edges. Vehicles whose
 * object is gone are dropped from the list.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class starship : MonoBehaviour
{
	public Collider Base ;
	public int index ;
	public Array DuplicateArray ;
	public Array POSITIONS ;
	public Transform pref ;
	public Array Vehicles ;
	
	
	public Array vehi ;
	public vehicle Vehicle ;
	public GameObject target ;
	private Vector3 _targetPosition ;
	public GameObject Bullet ;
	
	public starship() { }
	public virtual void Awake()
	{
		CreatePositions();
		
	}
	
	/// <summary>
	/// Builds 16 spawn points, four along each edge of the base's footprint. Each edge runs between
	/// two inset corners, with points at t = 0.2, 0.4, 0.6 and 0.8, so the corners themselves are
	/// never used.
	/// </summary>
	public virtual void CreatePositions()
	{
		POSITIONS = new Array();
		
		Vector3 extents = Base.bounds.extents;
		Vector3 a = Base.bounds.center + new Vector3( (extents.x),  0,  (extents.z));
		Vector3 b = Base.bounds.center + new Vector3( -(extents.x),  0,  -(extents.z));
		Vector3 c = Base.bounds.center + new Vector3( (extents.x),  0,  -(extents.z));
		Vector3 d = Base.bounds.center + new Vector3( -(extents.x),  0,  (extents.z));
		// Pulls each corner toward the centre by 0.3 on x and z (b moves 0.5 on z), so the points
		// sit inside the bounds.
		a -= new Vector3( .3f,  0,  .3f);
		b += new Vector3( .3f,  0,  .5f);
		c -= new Vector3( .3f,  0,  -.3f);
		d -= new Vector3( -.3f,  0,  .3f);
		int steps = 5 ;
		float t = 0 ;
		float dt = 1.0f / steps ;
		{
			int i = 1;
			while (i < steps)
			{
				t+=dt;
				POSITIONS.Push(Vector3.Lerp(a, c, t));
				i+=1;
			}
		}
		steps = 5;
		t = 0;
		dt = 1.0f / steps;
		{
			int i = 1;
			while (i < steps)
			{
				t+=dt;
				POSITIONS.Push(Vector3.Lerp(b, d, t));
				i+=1;
			}
		}
		steps = 5;
		t = 0;
		dt = 1.0f / steps;
		{
			int i = 1;
			while (i < steps)
			{
				t+=dt;
				POSITIONS.Push(Vector3.Lerp(a, d, t));
				i+=1;
			}
		}
		steps = 5;
		t = 0;
		dt = 1.0f / steps;
		{
			int i = 1;
			while (i < steps)
			{
				t+=dt;
				POSITIONS.Push(Vector3.Lerp(b, c, t));
				i+=1;
			}
		}
	}
	
	public virtual void Start()
	{
		Vehicles = new Array();
		
		target = GameObject.FindWithTag("Player");
		
		
		
		
		
	}
	
	public virtual void Update()
	{
		if((Input.GetKeyDown( "space" )))
			create(1);
		if (gamemanager.CurrentState == (int)GameState.RUNNING)
		{
			GameObject[] Bullets ;
			
			Bullets = GameObject.FindGameObjectsWithTag("Bullets");
			Bullet = GameObject.FindWithTag("Bullets");
			target = GameObject.FindWithTag("Player");
			
			_targetPosition = target.transform.position;
			{
				int i = 0;
				// After RemoveAt, the loop continues without advancing i, so the vehicle that
				// shifts into slot i is still processed.
				while (i < Vehicles.length)
				{
					steeringvehicle Ship = Vehicles[i]as steeringvehicle;
					if((Ship.thisObj==null)) 
					{
						 Vehicles.RemoveAt(i);
						 continue;
					}
					if(Bullets.Length>0)
					{
						{
							int j = 0;
							while (j < Bullets.Length)
							{
								Ship.thisObj.eulerAngles = Ship._rotation;
								print( Bullets[j].rigidbody.velocity);
								// Predicts the bullet's xz position three velocity steps ahead.
								// Each bullet triggers its own flee and Move, so a vehicle moves
								// once per bullet this frame.
								Vector3 futureBulletPosition = new Vector3( (Bullets[j].transform.position.x+3*Bullets[j].rigidbody.velocity.x), 0,  (Bullets[j].transform.position.z+3*Bullets[j].rigidbody.velocity.z));
								Ship._edgeBehaviour = vehicle.BOUNCE ;
								Ship.flee(futureBulletPosition);
								Ship.Move();
								j+=1;
							}
						}
					}
					else
					{
						Ship._edgeBehaviour = vehicle.WRAP ;
						Ship.thisObj.eulerAngles = Ship._rotation;
						Ship.seek(_targetPosition);
						Ship.Move();
					}
					i+=1;
				}
			}
		}
	}
	
	public virtual void create(int Enimyno)
	{
		// Works on a copy so that points taken in one call are distinct. The full list is used
		// again on the next call, so separate calls can reuse a point.
		Array clone = new Array(POSITIONS);
		{
			int i = 0;
			while (i < Enimyno)
			{
				index = Random.Range(0, clone.length);
				steeringvehicle ship = new steeringvehicle(pref);
				ship._position = (Vector3)clone[index];
				clone.RemoveAt(index);
				ship._velocity = new Vector3( 0.9f,  0,  0.9f);
				ship._maxspeed = 0.02f;
				ship._edgeBehaviour = vehicle.BOUNCE ;
				Vehicles.Push(ship);
				i+=1;
			}
		}
	}
}
