using UnityEngine;

/// <summary>
/// Aims with the rotate joystick or the Horizontal/Vertical axes. While any aim input is held it
/// fires three bullet types, each on its own interval.
/// </summary>
public class rotategun : MonoBehaviour {
	// rotationjoy GO
	private GameObject rotatejoy  ;
	
	//rotatejoy 
	public Joystick rotateJoystick;

    //the movementDirection vector of rotating
    private Vector3 movementDirection = Vector3.zero;
	
	//Normalized vector of move direction
    private float NormalizedMovedirection;
	
	//rotation values
	private Vector3 faceDir;
	
	//bullet rotation
	private Quaternion BulletRotation ; 
	
	//rotationAngle 
	private float rotationAngle ; 
	
	//BulletLauncher Transform
	public Transform BulletLauncher;
	
	//NormalLastfireTime
	private float NormalLastfireTime = 0.0f ; 
	//NormalNextfireTime
	public float NormalNextfireTime = 0.0f ; 
	//FastLastfireTime
	private float FastLastfireTime = 0.0f ; 
	//FastNextfireTime
	public float FastNextfireTime = 0.0f ; 
	//ExtreamFastLastfireTime
	private float ExtreamFastLastfireTime = 0.0f ; 
	//ExtreamFastNextfireTime
	public float ExtreamFastNextfireTime = 0.0f ; 
	
	// Runif Running Mobile and Editor
	public bool RunonMobile = false ; 
	
	//transforms
	public GameObject bulletlauncher ; 
	public GameObject playerplane ; 
	
	
	// bullet script 
	public bullet _bullet  ; 
	
	/// <summary>
	/// Static so playermovement can read it. While true, the body is not turned toward the walk
	/// direction.
	/// </summary>
	public static bool Firing = false ; 
	
	// PlayerPrefs getint
	public int Play100SP;

	// Use this for initialization
	public virtual void  Start (){
		//PlayerPrefs getint
		
		Play100SP = PlayerPrefs.GetInt ("PPG");
	
		//rotate joystick taking from level scene
		 rotatejoy = GameObject.Find("rotatejoystick") ; 
		// Start needs a scene object named "rotatejoystick" with a Joystick component.
		rotateJoystick = rotatejoy.GetComponent(typeof(Joystick)) as Joystick;
		
		_bullet =  bulletlauncher.GetComponent(typeof(bullet))as bullet;
		
		 }
	
	// Update is called once per frame
	public virtual void  Update (){
		
		_bullet =  bulletlauncher.GetComponent(typeof(bullet))as bullet;
		
		// getting axis input for changing rotation angle of player 
		
		if (RunonMobile)
			movementDirection = new Vector3(rotateJoystick.position.x, 0, rotateJoystick.position.y);
			
		else		
     		movementDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
			
		faceDir = movementDirection;
		
		//checkif there is no input direction from joystick, stop firing and 
			//dont change rotation of player 
			if(faceDir == Vector3.zero)
			{
				Firing = false;
			}
			
			else{
				
				
				
				// Same PPG rule as movement: the shoot hint is removed on the first aim input.
				if(Play100SP == 0)
			{
			GameObject shoothelper = null;
			 shoothelper = GameObject.FindWithTag("shoothelp");
			 Destroy(shoothelper);
			}
			
				Firing = true;
				
				//get the rotation angle in priority order, and then use it as playerplane rotation
			rotationAngle = AngleAroundAxis (transform.forward, faceDir, Vector3.up);
			// Turns playerplane toward the aim, separately from the walking model.
			playerplane.transform.eulerAngles = new Vector3 (0, rotationAngle,0);
		}
		
		// setting the normalized value of input rotation direction
		
		NormalizedMovedirection = movementDirection.magnitude;
		
		//disabling bullet generation while no movement of joystick
		
		if(NormalizedMovedirection > 0 || !(NormalizedMovedirection >= 0) )
		{
			
		// fire bullet and updating time after every fire, 
		if( Time.timeSinceLevelLoad > NormalLastfireTime + NormalNextfireTime)
		{
			// Fires once more than NormalNextfireTime seconds have passed since the last shot. For
			// example, 0.2 allows up to five shots a second; 0 fires every frame.
			_bullet.Fire1();
			NormalLastfireTime = Time.timeSinceLevelLoad;
		}
		
		// fire bullet and updating time after every fire, 
		if( Time.timeSinceLevelLoad > FastLastfireTime + FastNextfireTime)
		{
			// Each timer runs on its own, so all three bullet types can fire in the same frame.
			_bullet.Fire2();
			FastLastfireTime = Time.timeSinceLevelLoad;
		}
		// fire bullet and updating time after every fire, 
		if( Time.timeSinceLevelLoad > ExtreamFastLastfireTime + ExtreamFastNextfireTime)
		{
			_bullet.Fire3();
			ExtreamFastLastfireTime = Time.timeSinceLevelLoad;
		}
		}
	}
	
	
	/// <summary>
	/// Same signed-yaw helper as in playermovement, returning -180..180 degrees.
	/// </summary>
	public static float AngleAroundAxis (Vector3 dirA, Vector3 dirB, Vector3 axis) {
			// Project A and B onto the plane orthogonal target axis
			dirA = dirA - Vector3.Project (dirA, axis);
			dirB = dirB - Vector3.Project (dirB, axis);
        
       //Find (positive) angle between A and B
			var angle = Vector3.Angle (dirA, dirB);
        
        //Return angle multiplied with 1 or -1
        return angle * (Vector3.Dot (axis, Vector3.Cross (dirA, dirB)) < 0 ? -1 : 1);

	}
}
