using UnityEngine;

/// <summary>
/// On the laser beam (tagged "dan"): the damage a second that Shoot_Player5 sets and that
/// Done_DestroyByContact drains from an enemy while the beam touches it.
/// </summary>
public class LightningDame : MonoBehaviour {
	public float lightdame;
}
