/*
 * Component with an empty Update; it does nothing each frame.
 */
using System;
using UnityEngine;
[Serializable]
public class IdleBehaviour : MonoBehaviour
{
	public virtual void Update()
	{
	}
}
