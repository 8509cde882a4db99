using UnityEngine;

public class Square_childRotate : MonoBehaviour {
	
	public float speed;
	
	// Use this for initialization
	public virtual void  Start (){
		transform.Rotate(0, Time.deltaTime*5 * speed, 0);
		
		
}
	
	// Update is called once per frame
	public virtual void  Update (){
		transform.Rotate(0, Time.deltaTime*5 * speed, 0);
		
		// eulerAngles.y stays within 0..360, so the spin reverses whenever it enters 10 degrees
		// either side of zero.
		if(transform.eulerAngles.y  > 350 || transform.eulerAngles.y  < 10)
			speed *= -1 ;
		
		transform.Rotate(0, Time.deltaTime* speed, 0, Space.Self);
		
		

		
	}
}
