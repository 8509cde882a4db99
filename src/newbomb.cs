/*
 * Tracks one finger on this object's GUITexture and derives a per-frame touchState. The state is
 * Began when a touch first hits the texture, Stationary or Moving while that same finger stays on
 * it, and Ended on the first frame the latched finger is gone. Update first shows last frame's
 * state in textBoxLeft, then recomputes it, latching the finger's id and position with latchFinger
 * and releasing them with unLatch. TouchHandler runs whenever the new state is not Idle.
 */
using UnityEngine;

[System.Serializable]
public class newbomb : MonoBehaviour
{
	private bool fingerLatched = false;
	private int latchedId ;
	private Vector2 latchedPosition;
	private GUITexture button;
	public TouchState touchState;
	
	private float lastTapTime = -1;
	private float tapTime = -1;
	private float doubleTapTheshold = 0.5f;
	public float lastBombTime;
	
	public GUIText textBoxLeft;
	
	public void TouchHandler ()
	{
		if(touchState == TouchState.Began)
		{
			
		
		}
		
	}



	public void Start () 
	{
		button = this.GetComponent<GUITexture>();
		
		fingerLatched = false;
		latchedId = -1;
		touchState = TouchState.Idle;
		latchedPosition = Vector2.zero;
		
	}

	public void Update()
	{
	
	if(touchState == TouchState.Idle)
	{
	textBoxLeft.text = "idle";
	}else if(touchState == TouchState.Began)
	{
	textBoxLeft.text = "Began";
	}else if(touchState == TouchState.Stationary)
	{
	textBoxLeft.text = "Stationary";
	}else if(touchState == TouchState.Moving)
	{
	textBoxLeft.text = "Moving";
	}else if(touchState == TouchState.Ended)
	{
	textBoxLeft.text = "Ended";
	}
		
		touchState = TouchState.Idle;
	
		for(int i = 0; i < Input.touchCount; ++i)
		{
			Touch touch = Input.GetTouch(i);
			
			Vector2 curPos = touch.position;
			
			if(guiTexture.HitTest(touch.position)){
			
				if(fingerLatched)
				{
					// Another finger on the texture changes nothing here, so if only other fingers
					// remain the frame stays Idle and the latch is released.
					if(touch.fingerId == latchedId)
					if(touch.position == latchedPosition)
					{
						touchState = TouchState.Stationary;
					}else
					{
						touchState = TouchState.Moving;
						latchedPosition = touch.position;
					}
				}else
				{
					latchFinger(touch);
					touchState = TouchState.Began;
				}
			}

		}
		if(touchState == TouchState.Idle && fingerLatched)
		{
			unLatch();
			touchState = TouchState.Ended;
		}
		
		if(touchState != TouchState.Idle)
		{
			TouchHandler();
		
		}
	}
	
	public void latchFinger (Touch touch){
		fingerLatched = true;
		latchedId = touch.fingerId;
		latchedPosition = touch.position;
	
	}
	
	public void unLatch(){
		fingerLatched = false;
		latchedId = -1;
		latchedPosition = Vector2.zero;
		
	
	}
	
	public void placebomb()
	{
		if(touchState == TouchState.Ended)
		{
		
		}
	}
	
}
