using UnityEngine;

/// <summary>
/// The coin pickup ("DuiGa") that a killed enemy drops. SetAnh(loai) gives it the look anh[loai]
/// and the value sotien = loai + 1 that the player (Done_DestroyByContact1) or the shield (battu)
/// adds to the level's bonus; the value 2 is the piece that sounds as a gem. It pops up with a
/// small sideways push, falls no faster than tocDoRoi, and the "Destroy" boundary recycles it.
/// </summary>
public class AddForce : MonoBehaviour {
	public Sprite[] anh = new Sprite[3];
	public int sotien;
	public float lucNay = 3f;
	public float trongLuc = 6f;
	public float tocDoRoi = 3f;
	private Vector3 vantoc;

	public void SetAnh (int loai)
	{
		sotien = loai + 1;
		SpriteRenderer hinh = GetComponent<SpriteRenderer> ();
		if (hinh != null) {
			hinh.sprite = anh [loai];
		}
		vantoc = new Vector3 (Random.Range (-0.5f, 0.5f), lucNay, 0);
	}

	void Update ()
	{
		vantoc.y = Mathf.Clamp (vantoc.y - trongLuc * Time.deltaTime, -tocDoRoi, lucNay);
		transform.position += vantoc * Time.deltaTime;
	}

	void OnTriggerEnter2D (Collider2D coll)
	{
		if (coll.tag == "Destroy") {
			ObjectPool.Recycle (gameObject);
		}
	}
}
