/*
 * Each frame, eases this object on x and z toward a point offset from the object tagged "Player",
 * using SmoothDamp per axis.
 */
using UnityEngine;

[System.Serializable]
public class camerasmoothfollow : MonoBehaviour
{
    public float smoothTime = 0.3f;
  
        private Transform thisTransform;
        /// <summary>
        /// Holds SmoothDamp's running speed for x and z between frames; y is never touched.
        /// </summary>
        private Vector3 velocity;
        private GameObject target;
        private Vector3 _targetPosition;


        public virtual void Start()
        {
            thisTransform = transform;
        }

        public virtual void Update()
        {
            // The tag lookup runs every frame, so a replaced player is found; with none, the
            // camera stays put.
            target = GameObject.FindWithTag("Player");
        	if (target != null) {
                Vector3 position = transform.position;
                // Height is kept; a player at (10,0,5) draws the camera to (6,y,7) over about
                // smoothTime.
                position.x = Mathf.SmoothDamp(position.x, target.transform.position.x -4, ref velocity.x, smoothTime);
                transform.position = position;
                position = transform.position;
                position.z = Mathf.SmoothDamp(position.z, target.transform.position.z + 2, ref velocity.z, smoothTime);
                transform.position = position;
            }
       	}

        public virtual void Main()
        {
        }
}
