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
		
		// eulerAngles.y stays within 0..360, so the spin reverses when it turns into the 10 degrees
		// either side of zero, and not again while it turns back out of them.
		if((transform.eulerAngles.y  > 350 && speed > 0) || (transform.eulerAngles.y  < 10 && speed < 0))
			speed *= -1 ;
		
		transform.Rotate(0, Time.deltaTime* speed, 0, Space.Self);
		
		

		
	}
}
