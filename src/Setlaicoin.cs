using UnityEngine;

/// <summary>
/// On the coin shop: hienmuacoin is true while the shop is showing, so the hangar wheel
/// (SetPositon) ignores swipes under it.
/// </summary>
public class Setlaicoin : MonoBehaviour {
	public bool hienmuacoin;

	void OnEnable () {
		hienmuacoin = true;
	}
	void OnDisable () {
		hienmuacoin = false;
	}
}
