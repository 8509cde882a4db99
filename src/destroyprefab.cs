/*
 * Removes its object outside x ±5.2 or z ±3.5, and on hitting an Enimy-tagged collider removes
 * both and messages the other.
 */
using UnityEngine;

[System.Serializable]
public class destroyprefab : MonoBehaviour {
public Transform particle;
	
	public void Update () {
		if(transform.position.x < -5.2f || transform.position.x > 5.2f) Object.Destroy(gameObject);
		if(transform.position.z < -3.5f || transform.position.z > 3.5f) Object.Destroy(gameObject);
	}
	
	public void OnTriggerEnter (Collider other) {
		if(other.tag == "Enimy")
		{
			Object.Destroy(other.gameObject);
			Object.Destroy(gameObject);
			// Destroy waits until the frame ends, so these messages still arrive.
			other.gameObject.SendMessage("createparticle");
			other.gameObject.SendMessage("AddPoints");
		}
	}
}
