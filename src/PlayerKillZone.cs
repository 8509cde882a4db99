/*
 * Each frame, finds colliders within the attached sphere's radius and sends "Destroy" to
 * Player-tagged ones, but only once one second has passed since Start.
 */
using System;
using UnityEngine;
[Serializable]
public class PlayerKillZone : MonoBehaviour
{
  public SphereCollider sphereCollider;
  public Collider[] playerCollider;
  public bool Cankill_Player;
  public float timer;
  
  public virtual void Start()
  {
    sphereCollider = (SphereCollider) gameObject.GetComponent(typeof(SphereCollider));
    timer = Time.timeSinceLevelLoad;
  }
  
  public virtual void Update()
  {
    // A Start at 3.0 arms the zone once the time passes 4.0, and the flag never resets.
    if (!(Time.timeSinceLevelLoad <= (timer + 1)))
    {
      Cankill_Player = true;
    }
    // Uses the collider's radius as stored, centred on the transform position.
    playerCollider = Physics.OverlapSphere(transform.position, sphereCollider.radius);
    for (int index = 0; index < playerCollider.Length; index++)
    {
      if (playerCollider[index].gameObject.tag == "Player" && Cankill_Player)
      {
        playerCollider[index].gameObject.SendMessage("Destroy");
      }
    }
  }
}
