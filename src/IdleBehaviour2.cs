using UnityEngine;

/// <summary>
/// Has no behaviour; Update is empty.
/// </summary>
public class IdleBehaviour2 : MonoBehaviour {
	
	
	// Update is called once per frame
	public virtual void  Update (){}
}
