using UnityEngine;

/// <summary>
/// A line drawn through the points of the map. BinhThuong puts it back in its normal look: its
/// normal width, through each point's current position.
/// </summary>
public class TransformLineRendrer : MonoBehaviour {
	public Transform[] diem;
	public float doRong = 0.1f;

	public void BinhThuong()
	{
		LineRenderer duong = GetComponent<LineRenderer> ();
		duong.SetWidth (doRong, doRong);
		duong.positionCount = diem.Length;
		for (int i = 0; i < diem.Length; i++) {
			duong.SetPosition (i, diem[i].position);
		}
	}
}
