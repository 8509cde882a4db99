using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class BigmedusaBoss : MonoBehaviour
{
	public  float moveSpeed;
	Vector3 POSITION = new Vector3(-5.693792f,0,2.9f);
	public  Transform pref;
	
	public  GameObject target;
	Array Vehicles;
	public  steeringvehicle Vehicle;
	
	Vector3 _targetPosition;
	public virtual void  Start (){
		Vehicles = new Array();
		target = GameObject.FindWithTag("Player");
	}
	
	public virtual void  Update (){
		
		if(gamemanager.CurrentState == (int)GameState.RUNNING){
			
			//find Gameobject by tag
			target = GameObject.FindWithTag("Player");
			
			//we want the _target position to equal the position of the Gameobject we are targeting (which is the PlayerShip)
			if (target){
				_targetPosition = target.transform.position;
			}
			
			
			var currentVehicle = Vehicle;
			if(currentVehicle != null){
				
				// The vehicle's scene object was destroyed, so the reference is dropped and later
				// frames skip it.
				if(currentVehicle.thisObj == null){
					Vehicle = null;
				}
				else{
					currentVehicle.seek(_targetPosition);//the vehicle will continue towards the targeted position
					currentVehicle.Move();
				}
			}
		}
		else if(gamemanager.CurrentState == (int)GameState.STARTED || gamemanager.CurrentState == (int)GameState.OVER){
			
			//get currentVehicle					
			var currentVehicle1 = Vehicle;
			if(currentVehicle1 != null){
				
				if(currentVehicle1.thisObj == null){
					Vehicle = null;
				}
				else{
					currentVehicle1.wander();
					currentVehicle1.Move();
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Spawns the boss at a fixed point; moveSpeed must be set before this call because it is
	/// copied once.
	/// </summary>
	public virtual void  create (){
		
		steeringvehicle v = new steeringvehicle(pref);
		
		v._position = POSITION;
		
		v._maxspeed = moveSpeed;
		Vehicle = v;
	}
	
}
