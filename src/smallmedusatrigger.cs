/*
 * Destroys each Bullets-tagged object entering the trigger. The int cast truncates, so 18 - 0.5 =
 * 17.5 becomes 17, costing a full point per hit.
 */
using UnityEngine;
using System;

[Serializable]
public class smallmedusatrigger : MonoBehaviour
{

	public virtual void Update ()
	{
	
	}

	public virtual void  OnTriggerEnter ( Collider other )
	{
		if( other.gameObject.tag == "Bullets")
		{

			Destroy(other.gameObject);
			smallmedusalife.Totallife = (int)(smallmedusalife.Totallife - 0.5f);
		}
	
	}
}
