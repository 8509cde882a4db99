/*
 * Bounces an object inside a fixed X–Z box by reversing one axis of its per-frame step whenever
 * that coordinate passes a limit.
 */
using UnityEngine;

[System.Serializable]
public class E_square : MonoBehaviour
{
	public float speed;
	public Vector3 dir = new Vector3(-1,0,1);
	public Transform rotat;
	
	public Vector3 movedirection;
	
	 public void Start()
	{
	// The step is 0.02 units per frame on each axis and is not scaled by time.
	movedirection =  new Vector3(-0.02f,0,0.02f);
	}
   	 public void Update()
	{
	if  (transform.position.x <=-4.3f)
			movedirection.x = movedirection.x * -1;
	if (transform.position.x >=4.216339f)
			movedirection.x = movedirection.x * -1;
	
	
	if (transform.position.z >=2.858261f)
		movedirection.z  = movedirection.z * -1;
	if	(transform.position.z < -1.2f)
			movedirection.z = movedirection.z * -1;
	
	
	
	transform.Translate(movedirection);
	
	}
	
}
