using UnityEngine;

/// <summary>
/// The player: holds the health, ammo and missle ammo that the HUD shows and the win/lose check reads.
/// </summary>
public class J3 : MonoBehaviour {

	public int health = 100;
	public int ammo = 50;
	public int missleAmmo = 10;

	public int GetHealth () { return health; }
	public int GetAmmo () { return ammo; }
	public int GetMissleAmmo () { return missleAmmo; }
}
