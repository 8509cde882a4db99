using UnityEngine;

/// <summary>
/// Sits on the arena's base plane; its collider's bounds give the arena edges to the vehicles.
/// </summary>
[System.Serializable]
public class BaseProperty : MonoBehaviour {
	public static Collider BasePlane;

	public virtual void Awake()
	{
		BasePlane = collider;
	}
}
