/*
 * Empty component whose per-frame Update does nothing on its object.
 */
using System;

[Serializable]
public class NewBehaviourScript : UnityEngine.MonoBehaviour
{
	public virtual void Update()
	{
	}
}
