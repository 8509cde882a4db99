/*
 * Spawns steering vehicles at up to four corner points and drives each one every frame with its
 * facemen movement, dropping any vehicle whose scene object has been destroyed. Vehicles is
 * created in Start, so create must run after Start.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class FacemenBossenimy : MonoBehaviour 
{
	public float moveSpeed;
	public Vector3[] POSITIONS = {new Vector3(-3.5f,0,2),new Vector3(3.5f,0,2),new Vector3(3.5f,0,-2),new Vector3(-3.5f,0,-2)};
	public Transform pref;
	
	public Array Vehicles;
	
	
	public virtual void  Awake (){
		
	}
	
	
	public virtual void  Start (){
		
		Vehicles = new Array();
	}
	
	public virtual void  Update (){
		
		// Removing at i shifts the next element into slot i; i steps back so that element is
		// not skipped.
		for (int i=0; i<Vehicles.length;i++)
		{
			
			var v = Vehicles[i] as steeringvehicle;
			if(v.thisObj == null)
			{
				Vehicles.RemoveAt(i);
				i--;
			}
			else
			{	
				v.thisObj.eulerAngles = v._rotation;
				
				v.facemenmove();
				
				v.Move();
			}
		}
		
	}
	
	

	
	public virtual void  create ( int Enimyno   ){
		
		// An Enimyno above 4 runs past POSITIONS and throws, and 0 spawns nothing.
		for(var i = 0; i < Enimyno; i++)
		{
			steeringvehicle v = new steeringvehicle(pref);
					
			v._position = POSITIONS[i];
			
			// Random.value*3, rounded, gives 0 to 3, with 1 and 2 twice as likely as 0 or 3.
			v.currentWaypoint = (int)Mathf.Round(Random.value*3);//wander
			
			v._maxspeed = moveSpeed;
			Vehicles.Push(v);
		}
	}
	
}
