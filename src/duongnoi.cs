using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A path line between two nodes of the campaign map. Binhthuong: a passed path in its normal
/// colour. lunglinh: the path that is open now, blinking between the normal and the dark colour.
/// toimau: a locked path, dark.
/// </summary>
public class duongnoi : MonoBehaviour {
	public Color mauBinhthuong = Color.white;
	public Color mauToi = new Color32 (101, 99, 99, 255);
	// Seconds each colour shows while blinking.
	public float nhip = 0.5f;
	// 0 dark, 1 normal, 2 blinking.
	public int trangthai;

	public void Binhthuong()
	{
		trangthai = 1;
		GetComponent<Image> ().color = mauBinhthuong;
	}
	public void lunglinh()
	{
		trangthai = 2;
	}
	public void toimau()
	{
		trangthai = 0;
		GetComponent<Image> ().color = mauToi;
	}
	void Update () {
		if (trangthai == 2) {
			GetComponent<Image> ().color = ((int)(Time.time / nhip)) % 2 == 0 ? mauBinhthuong : mauToi;
		}
	}
}
