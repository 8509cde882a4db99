/*
 * Moves this object from a joystick or WASD, turns the _player model toward the move and swaps its
 * textures between a still image and an animated sheet. Update keeps the raw input in faceDir,
 * normalizes and scales the move, translates and then clamps the position. A zero faceDir selects
 * the still texture. Any other value selects the animated sheet and, unless rotategun.Firing is
 * set, sets _player's yaw. LateUpdate then moves the camera to the new x and z.
 */
using UnityEngine;

public class playermovement : MonoBehaviour {
	//joystick gameobj
	public GameObject movejoy;
	
	//joystick
	public Joystick moveJoystick;
	// Speed of our player
	public float speed = 5.0f;
	
	// The direction we're walking.
	public Vector3 movementDirection = Vector3.zero;
	// The direction we're walking.
	public Vector3 movementDirectionorg = Vector3.zero;
	// The rotation needed to turn to face the walk direction, relative to our right vector
	public float rotationAngle;
	/// <summary>
	/// This model receives the textures and rotation; movement is applied to this component's own
	/// transform instead.
	/// </summary>
	public Transform _player;
	public Vector3 faceDir;
	public float normalized_movementDirection;
	public Vector3 move;
	/// <summary>
	/// Selects the joystick branch in Update; when false, the keyboard is read and moveJoystick is
	/// not used.
	/// </summary>
	public bool RunonMobile;
	
	//camera
	public GameObject _cmra;
	//tex
	
	public Texture Jawsilla;
	public Texture Furball;
	public Texture BodyBuilder;
	public Texture Cheerleader;
	public Texture AngryRabit;
	public Texture Hamerhead;
	public Texture Peneat;
	public Texture Pbear;
	public Texture Jawsillaanime;
	public Texture Furballanime;
	public Texture BodyBuilderanime;
	public Texture Cheerleaderanime;
	public Texture AngryRabitanime;
	public Texture Hamerheadanime;
	public Texture Peneatanime;
	public Texture Pbearanime;
	
	public Tileanimation tilescript;
	
	// PlayerPrefs getint
	public int Play100SP;
	
	// Use this for initialization
	public virtual void  Start (){
		//PlayerPrefs getint
		Play100SP = PlayerPrefs.GetInt ("PPG");
		//camera
		_cmra = GameObject.Find("cameractrl") ; 
		//input
		movejoy = GameObject.Find("movejoystick");
		// Start depends on scene objects named cameractrl and movejoystick; the Joystick component
		// is taken from the latter.
		moveJoystick = movejoy.GetComponent(typeof(Joystick)) as Joystick;
		
		tilescript = _player.GetComponent("Tileanimation") as Tileanimation;
		
		//texture
		switch(Unlocablemanager.ShipID)
		{
		case "Jawsilla" :
			_player.renderer.material.mainTexture = Jawsilla;
		break;
		
		case "Furball" :
			_player.renderer.material.mainTexture = Furball;
		break;
		
		case "BodyBuilder" :
			_player.renderer.material.mainTexture = BodyBuilder;
		break;
		
		case "Cheerleader" :
			_player.renderer.material.mainTexture = Cheerleader;
		break;
		
		case "AngryRabit" :
			_player.renderer.material.mainTexture = AngryRabit;
		break;
		
		case "Hamerhead" :
 			_player.renderer.material.mainTexture = Hamerhead;
		break;
		
		case "Peneat" :
			_player.renderer.material.mainTexture = Peneat;
		break;
		
		case "Pbear" :
			_player.renderer.material.mainTexture = Pbear;
		break;
		}
		  }
	
	// Update is called once per frame
	public virtual void  Update (){
		
		
		//movejoys
		if (RunonMobile)
			
			movementDirection = new Vector3(moveJoystick.position.x, 0, moveJoystick.position.y);
			
		else {
			
			// Each frame starts from zero and a held key adds 0.1; the vector is normalized below,
			// so only its direction counts. Two keys give a unit-length diagonal.
			movementDirection = Vector3.zero;
			// W is checked before S and A before D, so holding both keys of a pair moves only
			// toward the first one.
			if(Input.GetKey(KeyCode.W)) movementDirection.z +=.1f ; 
			else if(Input.GetKey(KeyCode.S)) movementDirection.z -=.1f ;
			else movementDirection.z = 0 ;
			if(Input.GetKey(KeyCode.A)) movementDirection.x -=.1f ; 
			else if(Input.GetKey(KeyCode.D)) movementDirection.x +=.1f;
			else movementDirection.x =0 ;
		
				
		}
		  // faceDir keeps the direction from before speed scaling, so the texture choice and
		  // facing below depend only on whether input points somewhere and where.
		  faceDir = movementDirection;
			
			
		
		// Normalize movement vector
		movementDirection.Normalize();
			
	 	
		if (movementDirection.sqrMagnitude >1)
		 movementDirection.Normalize();
			
		// Example: speed 5 at 0.02 seconds per frame gives a step of 0.1 units along the
		// normalized direction.
		movementDirection.x *= speed *Time.deltaTime;
		movementDirection.z *= speed *Time.deltaTime;
		
		transform.Translate(movementDirection);
		
		
		
			// When there is no input this frame, the still texture shows and _player's rotation
			// stays as it was.
			if(faceDir == Vector3.zero)
				ChangeTexture();
			
			else
			{	
			
			// A stored PPG value of 0 removes the object tagged movehelp as soon as the player
			// moves.
			if(Play100SP == 0)
			{
			GameObject mvhelp = null ; 
			
			mvhelp = GameObject.FindWithTag("movehelp") ;
			Destroy(mvhelp);
			}
			ChangeanimeTexture () ;
			
			
			
			// Example: with forward along +z and faceDir along +x, the cross product points up, so
			// the angle is +90.
			rotationAngle = AngleAroundAxis (transform.forward, faceDir, Vector3.up);
		
		//change player rotation Face to direction of movement.
		if(!rotategun.Firing) // if firing no rotation,
		
			_player.transform.eulerAngles = new Vector3 (0, rotationAngle,0);
			}
		
		// max values movement of player
		transform.position = new Vector3(Mathf.Clamp((transform.position.x),-5f,5.1f),  transform.position.y  , transform.position.z);
		// Together with the line above, this keeps x within -5 to 5.1 and z within -3.5 to 3.5,
		// pulling back a step past the edge in the same frame.
		transform.position = new Vector3(  transform.position.x  ,  transform.position.y  , Mathf.Clamp((transform.position.z),-3.5f,3.5f));

	}
	
	
	/// <summary>
	/// LateUpdate runs after every Update, so the camera copies the already clamped position while
	/// keeping its own height.
	/// </summary>
	public virtual void  LateUpdate (){
		
		
		
		_cmra.transform.position = new Vector3(  transform.position.x   , _cmra.transform.position.y  , _cmra.transform.position.z);
		_cmra.transform.position = new Vector3(  _cmra.transform.position.x   , _cmra.transform.position.y  , transform.position.z);
		
	}
	
	
	/// <summary>
	/// Returns the signed angle in degrees from dirA to dirB around axis; it is positive when their
	/// cross product points along axis.
	/// </summary>
	public static float AngleAroundAxis (Vector3 dirA, Vector3 dirB, Vector3 axis) {
		// Project A and B onto the plane orthogonal target axis
		dirA = dirA - Vector3.Project (dirA, axis);
		dirB = dirB - Vector3.Project (dirB, axis);
      
      // Find (positive) angle between A and B
		var angle = Vector3.Angle (dirA, dirB);
      
      // Return angle multiplied with 1 or -1
      return angle * (Vector3.Dot (axis, Vector3.Cross (dirA, dirB)) < 0 ? -1 : 1);
   }

	/// <summary>
	/// Shows the animated sheet for the chosen ship and enables Tileanimation, whose Update then
	/// sets the scale and offset each frame from its own tile counts.
	/// </summary>
	public virtual void  ChangeanimeTexture (){
			
		_player.renderer.material.SetTextureScale("_MainTex", new Vector2(1.0f/2.0f, 1));
				_player.GetComponent<Tileanimation>().enabled = true;
			switch(Unlocablemanager.ShipID)
			{
			case "Jawsilla" :
				_player.renderer.material.mainTexture = Jawsillaanime;
			break;
			
			case "Furball" :
				_player.renderer.material.mainTexture = Furballanime;
			break;
			
			case "BodyBuilder" :
				_player.renderer.material.mainTexture = BodyBuilderanime;
			break;
			
			case "Cheerleader" :
				_player.renderer.material.mainTexture = Cheerleaderanime;
			break;
			
			case "AngryRabit" :
				_player.renderer.material.mainTexture = AngryRabitanime;
			break;
			
			case "Hamerhead" :
				_player.renderer.material.mainTexture = Hamerheadanime;
			break;
			
			case "Peneat" :
				_player.renderer.material.mainTexture = Peneatanime;
			break;
			
			case "Pbear" :
				_player.renderer.material.mainTexture = Pbearanime;
			break;
		
			default:
			_player.renderer.material.mainTexture = Jawsillaanime;
			break;
			
			}
	}
			/// <summary>
			/// Resets the offset and scale left by Tileanimation so the whole still texture shows,
			/// and disables that component so it stops overwriting them.
			/// </summary>
			public virtual void  ChangeTexture (){
			
			
				
			_player.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0));
				
				_player.renderer.material.SetTextureScale("_MainTex", new Vector2(1.0f, 1.0f));
				_player.GetComponent<Tileanimation>().enabled =false;
				
				switch(Unlocablemanager.ShipID)
				{
				case "Jawsilla" :
				_player.renderer.material.mainTexture = Jawsilla;
				break;
				
				case "Furball" :
				_player.renderer.material.mainTexture = Furball;
				break;
				
				case "BodyBuilder" :
				_player.renderer.material.mainTexture = BodyBuilder;
				break;
				
				case "Cheerleader" :
				_player.renderer.material.mainTexture = Cheerleader;
				break;
				
				case "AngryRabit" :
				_player.renderer.material.mainTexture = AngryRabit;
				break;
				
				case "Hamerhead" :
				_player.renderer.material.mainTexture = Hamerhead;
				break;
				
				case "Peneat" :
				_player.renderer.material.mainTexture = Peneat;
				break;
				
				case "Pbear" :
				_player.renderer.material.mainTexture = Pbear;
				break;
			
				default:
				_player.renderer.material.mainTexture = Jawsilla;
				break;
				}
				
				}
}
