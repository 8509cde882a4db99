using UnityEngine;

[System.Serializable]
public class specialvehicle {
	
	public int _mass;
	public float _maxspeed;
		public static string BOUNCE = "bounce";
		public static string WRAP = "wrap";
	public Vector3 _velocity;
	public Vector3 _position;
	public Vector3 _rotation;
	 public string _edgeBehaviour;
	
	public int[] Rand;
	
	public float wanderTimer;
	
	public Transform thisObj;

	public Transform clone;
	
	public virtual void  vehicle (){
		
		
		}
	
	 	public specialvehicle (Transform  pre  ){
		
		
		_mass = 10;
		_maxspeed = 0.05f;
		_edgeBehaviour = BOUNCE;
		
			Rand = new int[] {1,-1};
			_velocity = new Vector3();
			_position = new Vector3();
		
		
		
		// Spawned at (-4,0,4) and only moved to _position on the first Move; callers set _position
		// after construction.
		clone = (Transform)Object.Instantiate(pre, new Vector3(-4, 0,4), Quaternion.identity);
		thisObj = clone;
		
		wanderTimer = Time.timeSinceLevelLoad;
		}
	 
	public virtual  void Move()
		{
		
		//limits turning
		
		// Normalised first and then clamped, so every moving vehicle goes at _maxspeed units a
		// second.
		_velocity.Normalize();
		_velocity = Vector3.ClampMagnitude(_velocity,_maxspeed);
		
		//update position
		_position += _velocity * Time.deltaTime;
		
		
		//set into correct format/position in game
		thisObj.position = _position;
		
		
		//change rotation
		// Atan2(x, z) gives the yaw in degrees about Y, with 0 facing +z.
		float angle = Mathf.Atan2(_velocity.x, _velocity.z) * Mathf.Rad2Deg;
		_rotation.y = angle;
		
		//All Boundary conditions are inputed here
		
		if(_edgeBehaviour == BOUNCE)
			bounce();
			
		else if(_edgeBehaviour == WRAP)
			wrap();
		
		}

/// <summary>
/// Clamps the object and _position inside z from -3.2 to 3.2 and x from -4.9 to 4.9 and reflects
/// that velocity axis. The bottom test at -3.5 lets it pass -3.2 before snapping back.
/// </summary>
private void bounce (){
	//CENTER

	if(thisObj.position.z >= 3.2f ){
var POSITION = thisObj.position;
POSITION.z= 3.2f;
thisObj.position = POSITION;
_position = POSITION;
		
		_velocity.z =_velocity.z * -1;
	}
	if(thisObj.position.z <= -3.5f ){
var POSITION2 = thisObj.position;
POSITION2.z= -3.2f;
thisObj.position= POSITION2;
_position = POSITION2;
		
		_velocity.z = _velocity.z * -1;
	}
	
	//SIDEWAYS
	if(thisObj.position.x >= 4.9f ){
var POSITION3 = thisObj.position;
POSITION3.x= 4.9f;
thisObj.position= POSITION3;
_position = POSITION3;
		
		_velocity.x =_velocity.x * -1;
	}
	
	if(thisObj.position.x <= -4.9f ){
var POSITION4 = thisObj.position;
POSITION4.x = -4.9f;
thisObj.position = POSITION4;
_position = POSITION4;
		
		_velocity.x = _velocity.x * -1;
	}
	
	}

private void wrap(){
	//CENTER
	
	if(thisObj.position.z >= 3.2f ){
	// Snaps to the base plane's extents instead of the 3.2 trigger, so the plane's size decides
	// where the vehicle lands.
	var POSITION = thisObj.position;
	POSITION.z= BaseProperty.BasePlane.bounds.extents.z;
	thisObj.position= POSITION;
	
		// Multiplying by 1 or -1 chosen at random either keeps or reverses the axis.
		_velocity.z =_velocity.z * Rand[Random.Range(0,Rand.Length)];
	}
	if(thisObj.position.z <= -3.2f ){
	var POSITION2 = thisObj.position;
	POSITION2.z= -BaseProperty.BasePlane.bounds.extents.z;
	thisObj.position= POSITION2;
		
		_velocity.z = _velocity.z * Rand[Random.Range(0,Rand.Length)];
	}
	
	//SIDEWAYS
	if(thisObj.position.x >= 4.9f ){
var POSITION3 = thisObj.position;
POSITION3.x= BaseProperty.BasePlane.bounds.extents.x;
thisObj.position= POSITION3;
		
		_velocity.x =_velocity.x * Rand[Random.Range(0,Rand.Length)] ;
	}
	
	if(thisObj.position.x <= -4.9f ){
var POSITION4 = thisObj.position;
POSITION4.x= -BaseProperty.BasePlane.bounds.extents.x;
thisObj.position= POSITION4;
		
		_velocity.x = _velocity.x * Rand[Random.Range(0,Rand.Length)] ;
	}
	
	}

}
