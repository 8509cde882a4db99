using UnityEngine;

/// <summary>
/// Only holds inspector references; Update does nothing.
/// </summary>
public class playerdie : MonoBehaviour {
	public GameObject enimycreator;
	public Transform particle1;
	public Transform particle2;
	
	// Update is called once per frame
	public virtual void  Update (){}
}
