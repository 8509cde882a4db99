using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class SquareBossEnimy : MonoBehaviour
{
	Vector3 POSITION = new Vector3(-4.2f, 0,2.1f);
	public float moveSpeed;
	public Transform pref;
	
	public GameObject target;
	Array Vehicles;
	public steeringvehicle Vehicle;
	
	Vector3 _targetPosition;
	public virtual void Start()
	{
		Vehicles = new Array();
		target = GameObject.FindWithTag("Player");
	}
	
	public virtual void Update()
	{
		
		if (gamemanager.CurrentState == (int)GameState.RUNNING)
		{
			
			//find Gameobject by tag
			target = GameObject.FindWithTag("Player");
			
			//we want the _target position to equal the position of the Gameobject we are targeting (which is the PlayerShip)
			if (target)
			{
				_targetPosition = target.transform.position;
			}
			
			
			var currentVehicle = Vehicle;
			if (currentVehicle != null)
			{
				
				if (currentVehicle.thisObj == null)
				{
					Vehicle = null;
				}
				else
				{
					// Within 0.2 units the turn is skipped, since LookRotation on a near-zero
					// direction has no usable heading.
					if(Vector3.Distance(_targetPosition, currentVehicle.thisObj.position) >= 0.2f)
					{
						Vector3 relativePos = _targetPosition - currentVehicle.thisObj.position;
						// The Slerp factor Time.deltaTime*1.2 turns a share of the way each frame, so
						// the vehicle eases toward the target heading.
						currentVehicle.thisObj.rotation = Quaternion.Slerp(currentVehicle.thisObj.rotation, Quaternion.LookRotation(relativePos.normalized), Time.deltaTime *1.2f);
					}
					currentVehicle.seek(_targetPosition);//the vehicle will continue towards the targeted position
					currentVehicle.Move();
				}
			}
		}
		else if (gamemanager.CurrentState == (int)GameState.STARTED || gamemanager.CurrentState == (int)GameState.OVER)
		{
			
			//get currentVehicle					
			var currentVehicle1 = Vehicle;
			if (currentVehicle1 != null)
			{
				
				if (currentVehicle1.thisObj == null)
				{
					Vehicle = null;
				}
				else
				{
					
					// During wander, the facing is taken from the yaw computed in Move.
					currentVehicle1.thisObj.eulerAngles = currentVehicle1._rotation;
					
					currentVehicle1.wander();
					currentVehicle1.Move();
				}
			}
		}
		
}



public virtual void create ()
{
	
	steeringvehicle v = new steeringvehicle(pref);
	
	v._position = POSITION;
	
	v._maxspeed = moveSpeed;
	Vehicle = v;
}

}
