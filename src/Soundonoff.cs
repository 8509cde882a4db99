/// <summary>
/// Sets Unity's global AudioListener volume from the static MNGRGUI.soundonoff flag: true mutes to
/// 0, false restores 1.
/// </summary>
[System.Serializable]
public class Soundonoff : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioListener Adiolistner;
	// Use this for initialization
	public virtual void Start()
	{
		Adiolistner = (UnityEngine.AudioListener)GetComponent(typeof(UnityEngine.AudioListener));
		if (MNGRGUI.soundonoff)
			UnityEngine.AudioListener.volume = 0;
		else
			UnityEngine.AudioListener.volume = 1f;
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// Re-applied every frame so flag changes made after Start take effect.
		if (MNGRGUI.soundonoff)
			UnityEngine.AudioListener.volume = 0;
		else
			UnityEngine.AudioListener.volume = 1f;
	}

	public virtual void Main()
	{
	}
}
