/*
 * Spawns numberOfObjects prefab copies evenly on a horizontal circle of radius at start.
 */
using System;
using UnityEngine;
[Serializable]
public class CircleSpawner : MonoBehaviour
{
	public GameObject prefab;
	
	public int numberOfObjects = 20;
	
	public int radius = 5;
	
	public virtual void Start()
	{
		int i = 0;
		while (i < numberOfObjects)
		{
			// With 20 objects, each step is 18 degrees.
			float angle = i * Mathf.PI * 2 / numberOfObjects;
			Vector3 pos = new Vector3(Mathf.Cos(angle), 0, Mathf.Sin(angle)) * radius;
			Instantiate(prefab, pos, Quaternion.identity);
            i = i + 1;
		}
	}
}
