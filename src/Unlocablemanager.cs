using UnityEngine;

/// <summary>
/// Shop choices shared between the menu and the arena. Everything is static, so what the menu
/// sets survives the level load and the arena reads it at its start.
/// </summary>
[System.Serializable]
public class Unlocablemanager : MonoBehaviour {
	//chosen ship, read by the player scripts for its skin and death effects
	public static string ShipID;
	//one per shop weapon (rainbow, star, plasma, mau5head): 1 switched on, 0 off
	public static int[] unlockableWeapons = new int[4];
	//bullet id of the last weapon bought, 0 for none; the arena starts with it
	public static int newulckgun;
}
