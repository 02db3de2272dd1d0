using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// The reward fly-in. Done_GameController hands it the rewards' pictures with Set, moves the reward
/// panel's pictures to diemdau, and calls Run: each picture then shows in one of the anh slots at
/// diemdau and flies to this object (the wallet), one after another, and hides on arrival. The
/// tweens run on unscaled time, since rewards may come on a paused screen.
/// </summary>
public class JalnolioUngNhanQua : MonoBehaviour {
	public GameObject diemdau;
	public Image[] anh = new Image[6];
	public float thoigian = 0.5f;
	private Sprite[] quaNhan = new Sprite[0];

	public void Set (Sprite[] qua)
	{
		quaNhan = qua;
	}

	public void Run ()
	{
		for (int i = 0; i < quaNhan.Length && i < anh.Length; i++) {
			Image hinh = anh [i];
			hinh.sprite = quaNhan [i];
			hinh.transform.position = diemdau.transform.position;
			hinh.gameObject.SetActive (true);
			// Starts once the panel's pictures have reached diemdau (0.2 s), 0.1 s apart.
			hinh.transform.DOMove (transform.position, thoigian).SetDelay (0.2f + i * 0.1f).SetUpdate (true).OnComplete (() => hinh.gameObject.SetActive (false));
		}
	}
}
