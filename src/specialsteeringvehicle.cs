using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class specialsteeringvehicle :specialvehicle {
	
	
	float _maxForce;
	float _inSightDist;
	float _tooCloseDist;
	float _wanderAngle;
	int _wanderDistance;
	public int _wanderRadius;
	int _wanderRange;
	
	Vector3 _steeringForce = new Vector3();
	int _minDistance;
	Vector3 _nearPoint;
	int w;
	public bool wanderswitch;
	Vector3[] Waypoint;
	public int[] Rand;
	
	public bool touchWall;
	
	
	public specialsteeringvehicle(Transform pre):base(pre)  {
		
		_maxForce = 0.01f;
		//on mass mass changes steering force
		//the max force the vehicles can use to steer
		_inSightDist = 2;
		_tooCloseDist = 1;
		
		
		//wander
		_wanderDistance = 100;//how far the circle is away from the vehicle
		_wanderRadius = 1;//radius of circle
		_wanderRange = 10;//helps decide wander angle
		
		
		//waypoint
		_minDistance = 5;
		// Corner waypoints at x = ±5 and z = ±3.23, visited clockwise by wander2 and
		// counterclockwise by wander4.
		Waypoint = new Vector3[]{
			new Vector3(-5, 0,3.23f),
			new Vector3(5, 0,3.23f),
			new Vector3(5, 0,-3.23f),
			new Vector3(-5, 0,-3.23f)
		};
		
		Rand = new int[] {1,-1};
		
		}
	
	
	public override void  Move (){
		
		// The force is clamped to 0.01 and divided by mass, then added to the previous velocity.
		// With mass 10 a force of 50 adds 0.001.
		_steeringForce = Vector3.ClampMagnitude(_steeringForce, _maxForce);
		_steeringForce/= _mass;
		_velocity  += _steeringForce;
		_steeringForce = new Vector3();
		
		// Runs last because base.Move clamps the velocity, moves the vehicle and applies the edge
		// behaviour.
		base.Move();
		
		}
	
	
	public virtual void  seek ( Vector3 target  ){//makes object move towards a specific vector3
		
		
		//remember direction you want to move towards
		Vector3 targetDirection = target -_position;
		
		//insure directional vector is set to length 1(like a unit circle of radius 1, desired velocity has maximum speed)
		targetDirection.Normalize();
		// The 50 multiplier makes the desired speed far larger than _maxspeed; base.Move later
		// normalises and clamps it.
		targetDirection =targetDirection * _maxspeed *50;
		
		//the difference between desired velocity and current velocity
		Vector3 steering = targetDirection - _velocity;
		
		//calculate a force to apply to the vehicle
		_steeringForce += steering;
		
		}
	
	
	public virtual void  flee ( Vector3 target  ){
		
		//remember direction you want to move away from
		Vector3 targetDirection = target -_position;
		
		//insure directional vector is set to length 1(like a unit circle of radius 1, desired velocity has maximum speed)
		targetDirection.Normalize();
		targetDirection =targetDirection * _maxspeed *50;
		
		//the difference between desired velocity and current velocity
		Vector3 steering = targetDirection - _velocity;
		
		//calculate a force to apply to the vehicle
		_steeringForce -= steering;
		
		}
	
	
	
public	virtual void  wander1 (){
	float d = Vector3.Distance(Waypoint[w],_position);
	
	//if target position is within certain range, set another waypoint in the array to be the new target position, seek(target position), repeat
	if(d >= _minDistance){
		_nearPoint = Waypoint[w];
		Vector3 relativePos = _nearPoint - thisObj.position;
		thisObj.rotation = Quaternion.Slerp(thisObj.rotation, Quaternion.LookRotation(relativePos.normalized), Time.deltaTime *1.2f);
		seek(_nearPoint);
	}
	else{
		w+=1;
		}
	
	
	// Wraps the index back to the first corner after the last one.
	if(w >= Waypoint.Length){
		w = 0;
	}
	
	//if the vehicle is not already wandering from seek
	if(wanderswitch == false){
		if(Vector3.Distance(_nearPoint,_position) < 0.1f){
			wanderswitch = true;
		}
	}
	
	}


	
	/// <summary>
	/// The array must hold only specialvehicle items; the as-cast gives null for anything else, and
	/// inSight would then fail.
	/// </summary>
	public	virtual void  flock ( Array  characters  ){
		
		//this is for alignment
		Vector3 avgVelocity = _velocity;
		
		//create total pos, is used to steer towards group
		Vector3 totalPos = new Vector3();
		
		//count number of boids;
		int count = 0;
		
		for (int i=0; i<characters.length; i++)

			{

				var v = characters[i] as specialvehicle;
				
				
				//if not this vehicle
					if (v != this)
						{
				
						//if boid is in range and ahead of current boid
						if (inSight(v) == true)
						{
				
						//this avgVelocity that needs to be smoothed out, add this into steering force which is part of the veloctiy
						avgVelocity += v._velocity;
				
						//adds all boids position together.
						totalPos += v._position;
				
						//if all vehicles are too close, repell
						if (tooClose(v) == true)
							    { 
                    			flee(v._position);
                		    	}	
						//count how many vehicles are in sight
						count++;
									
						}
						}
			}
			
			//if there are boids in front of current boid
			if ((count > 0)){
				
				//average position
				avgVelocity /= count;
				// Dividing by count is safe here because this branch only runs when count is above
				// zero.
				totalPos/=count;
				
				//follow to group(average positions)
				seek(totalPos);
				
				//match group(average velocities)
				_velocity = avgVelocity;

				}
		//end of group seeking with alignment

	}
	
	/// <summary>
	/// A vehicle is in sight if it is within 2 units and not behind the heading; with zero velocity
	/// the dot product is 0, so every nearby vehicle counts.
	/// </summary>
	public	virtual bool  inSight ( specialvehicle vehicle   ){
		
		//distance differents between Evehicle(this one) and Cvehicle(other vehicles)
		if(Vector3.Distance(vehicle._position, _position) <= _inSightDist){
			
			//angle the v3Velocity is facing
			Vector3 angle = _velocity;
			
			//collapse to 1 unit
			angle.Normalize();
			
			
			//the difference between current vehcile and other vehicles
			Vector3 vehEandVehC = (vehicle._position - _position);
			
			//dot product
			 float dot = Vector3.Dot(angle,vehEandVehC);
			
			//if  vehC is ahead 
			 if(dot >= 0){
				
			 return true;
			 }
			 else
			 {
			 return false;
			 }
			 
			 
		}
		else{
			return false;
		}
		
		
		}
	
	
	public	virtual bool  tooClose ( specialvehicle vehicle   ){
		if(Vector3.Distance(vehicle._position, _position) < _tooCloseDist){	
			return true;
		}
		else{
			return false;
		}
		}

		public virtual void  wander (){
		
		
		//makes a new Vector3 for desired velocity
		Vector3 circleVector;
		//translates dot location,"_velocity" becomes direction
		_velocity.Normalize();
		circleVector = _velocity * _wanderDistance;
		
		//vector is used to translate wander to a new Vector
		Vector3 translateWanderPos;
		
		translateWanderPos = new Vector3( Mathf.Cos(_wanderAngle) ,0, Mathf.Sin(_wanderAngle)) * _wanderRadius;
		
		// The new angle, between 0 and 10 radians, is only used on the next call, so each step
		// uses the previous frame's angle.
		_wanderAngle = Random.value * _wanderRange;
		//desired velocity = circleVector added with a new translated position for wander function.
		Vector3 desiredVelocity = circleVector + translateWanderPos;
		
		//has to be set to += or -=
		_steeringForce += desiredVelocity;
		
		}	

	public	virtual void  wander3 (){
		// Keeps the vehicle on the ground plane before the heading is reused.
		_position.y = 0;
		//makes a new Vector3 for desired velocity
		Vector3 circlevector = _velocity;
		//translates dot location,"_velocity" becomes direction
		circlevector.Normalize();
		_velocity = circlevector;
		
		
		//vector is used to translate wander to a new Vector
		Vector3 translateposition = new Vector3();
		
		
		//desired velocity = circleVector added with a new translated position for wander function.
		Vector3 desiredVelocity = circlevector * 4 + translateposition;
		
		
		//has to be set to += or -=
		_steeringForce += desiredVelocity;
		
		}


	public	virtual void  wander2 (){
		_nearPoint = Waypoint[w];
		seek(_nearPoint);
		float d = Vector3.Distance(_nearPoint,_position);
		// A 0.01 unit tolerance is tight; if the vehicle overshoots, the index may never advance.
		if(d < 0.01f){
			w+=1;
		}
		if(w >= Waypoint.Length)
		{
			w = 0;
			}
		}


	public	virtual void  wander4 (){
		_nearPoint = Waypoint[w];
		seek(_nearPoint);
		float d = Vector3.Distance(_nearPoint,_position);
		if(d < 0.01f){
			w-=1;
		}
		// Wraps to index 3, which assumes exactly four waypoints.
		if(w < 0)
		{
			w = 3;
			}
		
	}

}
