using UnityEngine;

public class triangle_childRotate : MonoBehaviour {
	
	// Update is called once per frame
	public virtual void  Update (){
		
			// Spins 300 degrees a second about the world up axis, whatever the parent's tilt.
			transform.Rotate(0, Time.deltaTime* 300, 0, Space.World);
			
	}
}
