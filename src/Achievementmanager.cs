using UnityEngine;

/// <summary>
/// Achievement state. Everything is static, so what the menu loads stays valid in the arena,
/// which adds to Play100SP at game over and posts how many entries of TOTACH are 1.
/// </summary>
[System.Serializable]
public class Achievementmanager : MonoBehaviour {
	//games finished, kept as PlayerPrefs "PPG"
	public static int Play100SP;
	//1 once a ship has been unlocked, kept as PlayerPrefs "ULKSHP"
	public static int Ulkship;
	//one entry per achievement, 1 when earned: 0 = 100 games played, 1 = a ship unlocked
	public static int[] TOTACH = new int[10];
	//how many are earned, counted by MNGRGUI.GetPlayerdata
	public static int GaindACH;

	public virtual void Awake()
	{
		Play100SP = PlayerPrefs.GetInt("PPG");
		Ulkship = PlayerPrefs.GetInt("ULKSHP");
		//the ticks are right from the start, before the first frame
		Update();
	}

	/// <summary>
	/// Checked every frame: a ship counts once Ulkship is set, which UNLCKMNGR.Start does when the
	/// menu next loads after the unlock. An earned entry is never cleared.
	/// </summary>
	public virtual void Update()
	{
		if (Play100SP >= 100)
			TOTACH[0] = 1;
		if (Ulkship == 1)
			TOTACH[1] = 1;
	}
}
