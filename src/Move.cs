using UnityEngine;

/// <summary>
/// Flies a player bullet. goc is in degrees from straight up, turning clockwise (0 up, 90 right),
/// in world space: a shooter that turns the bullet sprite by +goc passes -goc. speed is in pixels a
/// second at 100 pixels to a unit (1200 flies 12 units a second), heSoGiaToc adds that many pixels a
/// second every second, the scale starts at scale and grows by heSoTangScale a second from
/// whatever localScale the bullet has. The "Destroy" boundary recycles the bullet (damecuadan).
/// </summary>
public class Move : MonoBehaviour {
	const float pixelMoiDonVi = 100f;
	private Vector3 huong;
	private float tocdo;
	private float giatoc;
	private float tangScale;

	public void SetGocSpeed (float goc, float speed)
	{
		huong = new Vector3 (Mathf.Sin (goc * Mathf.Deg2Rad), Mathf.Cos (goc * Mathf.Deg2Rad), 0);
		tocdo = speed / pixelMoiDonVi;
		giatoc = 0;
		tangScale = 0;
	}

	public void SetGocSpeed (float goc, float speed, float heSoGiaToc, float scale, float heSoTangScale)
	{
		SetGocSpeed (goc, speed);
		giatoc = heSoGiaToc / pixelMoiDonVi;
		tangScale = heSoTangScale;
		transform.localScale = Vector3.one * scale;
	}

	void Update ()
	{
		tocdo += giatoc * Time.deltaTime;
		transform.position += huong * tocdo * Time.deltaTime;
		if (tangScale != 0) {
			transform.localScale += Vector3.one * tangScale * Time.deltaTime;
		}
	}
}
