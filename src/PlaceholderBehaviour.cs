/*
 * Serializable Unity component with an empty Main and no state or behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class PlaceholderBehaviour : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
