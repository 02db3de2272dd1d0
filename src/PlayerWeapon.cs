using UnityEngine;

/// <summary>
/// Only the type of GivePresentToIntroduce.playerWeapon; nothing reads that field.
/// </summary>
public class PlayerWeapon : MonoBehaviour {
}
