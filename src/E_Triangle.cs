/*
 * Moves an enemy toward the object named player each frame while spinning its child named
 * triangle. Start caches the player, the child and a snapshot of the objects tagged Enemy. Update
 * moves at speed 1 in state 0, or at this enemy's random speed in state 1. AvoidOverlapping then
 * recomputes state from distances to that snapshot, and the next frame uses it.
 */
using UnityEngine;

[System.Serializable]
public class E_Triangle : MonoBehaviour
{
			
		public float enimySpeed ;
		public Vector3 movedirection;
		public GameObject target;
		
		public Vector3 normalized_movedirection;
		public Vector3 move_modified;
		
		public Transform rotate_child;
		
		public GameObject[] Enemies;
		public float distance = 2;
		
		public int state;
		public float randomvalue;
		
		public void Start () 
		{
			rotate_child = transform.Find("triangle");
			target = GameObject.Find("player");
			Enemies = GameObject.FindGameObjectsWithTag("Enemy") ;
			// Random.value lies in 0..1, so a crowded enemy moves at this fixed fraction of its
			// normal speed of 1.
			randomvalue = Random.value;
		}

		public void Update () 
		{
			if (state == 0)
			{
			enimySpeed = 1;
			movedirection = target.transform.position - transform.position;
			normalized_movedirection = movedirection.normalized;
			move_modified =normalized_movedirection *Time.deltaTime * enimySpeed ;
			transform.Translate(move_modified);
			print("moving");
			
			}
			else if (state == 1){
			print(" running");
			enimySpeed = randomvalue;
			
			movedirection = target.transform.position - transform.position;
			normalized_movedirection = movedirection.normalized;
			move_modified =normalized_movedirection *Time.deltaTime * enimySpeed ;
			transform.Translate(move_modified);
	
			}
			AvoidOverlapping();
			rotate_child.transform.Rotate(0,Time.deltaTime*800,0,Space.Self);
		}
		
		public void AvoidOverlapping()
		{
		
		//any other living enemy too close makes this one avoid it
		state = 0;
		foreach(GameObject Enemy in Enemies)
		{
		if(Enemy != this.gameObject && Enemy != null)
		{
		distance = Vector3.Distance(Enemy.transform.position,transform.position);
      		CheckState(distance);
		// Stopping at the first neighbour closer than 0.3 keeps a later, farther one from
		// resetting state to 0.
		if (state == 1) break;
		}
		}
		
		}
		
		public void CheckState(float distance) 
		{
			//enemy has nothing to do just keep moving
			if (distance >= 0.3f)
			{
				state = 0;
			}
			else 
			{
				state = 1;	//avoid by some distance
			}
		}

}
