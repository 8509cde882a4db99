using UnityEngine;

/// <summary>
/// Sits on the camera. shakecamera1 (a bomb going off) starts a short shake: for shakeTime
/// seconds the camera jumps around its place each frame, then it goes back exactly.
/// </summary>
[System.Serializable]
public class camerashake : MonoBehaviour {
	//seconds of shaking left; static so shakecamera1 needs no reference to the camera
	private static float shakeTime;
	private Vector3 restPosition;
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
				restPosition = transform.position;
				shaking = true;
			}
			transform.position = restPosition + new Vector3(Random.Range(-0.1f, 0.1f), 0, Random.Range(-0.1f, 0.1f));
			shakeTime -= Time.deltaTime;
		}
		else if (shaking)
		{
			transform.position = restPosition;
			shaking = false;
		}
	}
}
