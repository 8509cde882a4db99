/*
 * Spins the object through three phases of 200 frames each, and each phase turns around a
 * different mix of local axes.
 */
using UnityEngine;

public class TriangleBoss_rotate : MonoBehaviour {
	
	
	public int rotateTimer;
	public float yRotation;
	 // Update is called once per frame
	public virtual void Update(){
		
		// This counts frames, not seconds; at 0, 200, 400 and 600 no phase matches, so nothing
		// turns on those frames.
		rotateTimer++;
	if(rotateTimer > 600)
				rotateTimer = 0;
	
		if(rotateTimer > 0 && rotateTimer < 200)
			transform.Rotate(1,0,0.2f,Space.Self);
		if(rotateTimer > 200 && rotateTimer < 400)
			transform.Rotate(0,1,0.1f,Space.Self);
		if(rotateTimer > 400 && rotateTimer < 600)
			transform.Rotate(0.2f,0,1,Space.Self);
		
	}
}
