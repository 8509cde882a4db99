using UnityEngine;

/// <summary>
/// Added by blackholelife.SuckIntoHole to the copy of what the hole eats: pulls the copy into
/// the hole, and removes it when it gets there or when the hole is gone.
/// </summary>
[System.Serializable]
public class blackholeeffects : MonoBehaviour {
	//the hole
	public GameObject targetObject;

	public virtual void Update()
	{
		if (targetObject == null)
		{
			Destroy(gameObject);
			return;
		}
		//closes a share of the distance each frame, so it slows down as it goes in
		transform.position = Vector3.Lerp(transform.position, targetObject.transform.position, Time.deltaTime * 5);
		if (Vector3.Distance(transform.position, targetObject.transform.position) <= 0.1f)
			Destroy(gameObject);
	}
}
