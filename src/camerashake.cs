using UnityEngine;

/// <summary>
/// Sits on the camera. shakecamera1 (a bomb going off) starts a short shake: for shakeTime
/// seconds the camera tilts a little this way and that each frame, then it goes back exactly.
/// It tilts rather than moves, since playermovement sets the camera's position every LateUpdate.
/// </summary>
[System.Serializable]
public class camerashake : MonoBehaviour {
	//seconds of shaking left; static so shakecamera1 needs no reference to the camera
	private static float shakeTime;
	private Quaternion restRotation;
	private bool shaking;

	public static void shakecamera1()
	{
		shakeTime = 0.5f;
	}

	public virtual void Update()
	{
		if (shakeTime > 0)
		{
			//remembers where the camera was when the shake began
			if (!shaking)
			{
				restRotation = transform.rotation;
				shaking = true;
			}
			transform.rotation = restRotation * Quaternion.Euler(Random.Range(-2f, 2f), 0, Random.Range(-2f, 2f));
			shakeTime -= Time.deltaTime;
		}
		else if (shaking)
		{
			transform.rotation = restRotation;
			shaking = false;
		}
	}
}
