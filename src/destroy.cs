/*
 * Spawns the pre prefab at the origin on start; the reset button destroys the object held in
 * Target and spawns a new copy.
 */
using UnityEngine;

public class destroy : MonoBehaviour {
	public Transform clone;
	public GameObject Target;
	public Transform pre ; 
	// Use this for initialization
	public virtual void  Start (){
	inst();
	}
	
	public virtual void  OnGUI (){
		
	
	if (GUI.Button (new Rect (10,10 , 50, 50 ), " reset " ))
			des();
	}
		
	// Update is called once per frame
	public virtual void Update()
	{
		// Instantiate names copies with a (Clone) suffix, which this name lookup matches.
		Target = GameObject.Find("redorbs(Clone)");
	}	
	
	
	private  void  inst (){
	clone = Instantiate(pre,new Vector3(0,0,0),Quaternion.identity) as Transform;
	
	}
	
	private  void  des (){
	Destroy(Target);
	inst();
	}
}
