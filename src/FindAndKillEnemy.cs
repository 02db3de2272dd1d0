/*
 * Steers a pooled projectile toward the nearest enemy and returns it to the pool two seconds after
 * each enable. OnEnable copies the children of the five Done_GameController.Current.groupenemy
 * groups into one flat array. Each frame, Update picks the closest of those enemies. If that enemy
 * is inside the box x in [-3, 3], y in [-6, 6], the projectile turns toward it; otherwise
 * Free_Move turns it relative to the point (0, 10). In both cases the velocity is set along the
 * heading, which is gocbay degrees measured from transform.right toward transform.up, times velo.
 */
using UnityEngine;
using System.Collections;

public class FindAndKillEnemy : MonoBehaviour {
	private Rigidbody2D rb;
	private Vector2 vectochiphuong;
	private Vector2 vectophaptuyen;
	private Vector2 diemgiua;
	private Vector2 diemcuoi;
	private Vector2 daudoanthang;
	private Vector2 cuoidoanthang;
	private Quaternion bb;
	public int gocbay;
	/// <summary>
	/// soluong holds the child count of each of the five groups and tong holds their sum; enemy has
	/// 80 slots, so tong must not exceed 80.
	/// </summary>
	private int[] soluong=new int[5];
	private int tong;
	private GameObject closest;
	private GameObject[] enemy = new GameObject[80];
	private Vector2 point2Target;
	private Quaternion myquater;
	private bool isFinding = true;
	public float velospeed = 600f;
	public float velo = 15f;
	private Vector3[] khoangcach=new Vector3[80];
	private float[] dai=new float[80];
	void Start () {
		
	}
	void OnEnable(){
		for (int i = 0; i < 5; i++) {
			soluong[i] = Done_GameController.Current.groupenemy[i].transform.childCount;
		}
		tong = soluong [0] + soluong [1] + soluong [2] + soluong [3] + soluong [4];
		// The groups are laid end to end in enemy. For example, with counts 3, 2, 0, 1, 0, group 0
		// fills slots 0 to 2, group 1 fills slots 3 and 4, and group 3 fills slot 5. This is a
		// snapshot, so enemies added after enable are not seen.
		for (int i = 0; i < soluong[0]; i++) {
			enemy[i] = Done_GameController.Current.groupenemy[0].transform.GetChild(i).gameObject;
		}
		for (int i = 0; i < soluong[1]; i++) {
			enemy[i+soluong[0]] = Done_GameController.Current.groupenemy[1].transform.GetChild(i).gameObject;
		}
		for (int i = 0; i < soluong[2]; i++) {
			enemy[i+soluong[0]+soluong[1]] = Done_GameController.Current.groupenemy[2].transform.GetChild(i).gameObject;
		}
		for (int i = 0; i < soluong[3]; i++) {
			enemy[i+soluong[0]+soluong[1]+soluong[2]] = Done_GameController.Current.groupenemy[3].transform.GetChild(i).gameObject;
		}
		for (int i = 0; i < soluong[4]; i++) {
			enemy[i+soluong[0]+soluong[1]+soluong[2]+soluong[3]] = Done_GameController.Current.groupenemy[4].transform.GetChild(i).gameObject;
		}
		rb= GetComponent<Rigidbody2D>();
		isFinding = true;
		StartCoroutine (Recycle());
	}
	/// <summary>
	/// Runs once per enable and pools the object after 2 seconds, whether or not it has reached a
	/// target.
	/// </summary>
	IEnumerator Recycle(){
		yield return new WaitForSeconds (2f);
		ObjectPool.Recycle (gameObject);
	}
	void Update () {
		// Child 2 is turned by gocbay-90 so that its rotation is 0 when gocbay is 90, which is
		// when the heading lies along transform.up.
		bb.eulerAngles = new Vector3 (0f,0f,gocbay-90);
		transform.GetChild (2).localRotation = bb;
		if (tong == 0) {
			Free_Move ();
			// Once isFinding is false, the targeting branch never runs again until the next OnEnable.
			isFinding = false;
		} else {
			if (isFinding && tong>0) {
				// closest is not cleared between frames. The null check below also catches an
				// enemy destroyed since it was chosen, because Unity's == treats destroyed objects
				// as null.
				var closestDistance = float.PositiveInfinity;
				for (int i = 0; i < tong; i++) {
					if (enemy [i] != null) {
						khoangcach [i] = enemy [i].transform.position - transform.position;
						dai [i] = khoangcach [i].magnitude;
						if (dai[i] < closestDistance) {
							closest = enemy [i];
							closestDistance = dai [i];
						}
					}
				}
				if (closest != null) {
					// A position equals its clamped copy only inside the box. For example, x = 3.5
					// clamps to 3, so the test fails and Free_Move is used.
					if (closest.transform.position == new Vector3 (Mathf.Clamp (closest.transform.position.x, -3f, 3f), Mathf.Clamp (closest.transform.position.y, -6f, 6f), closest.transform.position.z)) {
						point2Target = (Vector2)transform.position - (Vector2)closest.transform.position;
						point2Target.Normalize ();

						// point2Target and the heading are both unit vectors, so the z of their
						// cross product is the sine of the angle between them, in [-1, 1]. With
						// velospeed 600 this gives at most ±600 degrees per second of spin, and
						// zero when the projectile is aligned with the line through the target.
						float value = Vector3.Cross (point2Target, transform.up * Mathf.Sin (Mathf.Deg2Rad * gocbay) + transform.right * Mathf.Cos (Mathf.Deg2Rad * gocbay)).z;

						rb.angularVelocity = velospeed * value;
						rb.velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * gocbay) + transform.right * Mathf.Cos (Mathf.Deg2Rad * gocbay)) * velo;
					} else {
						Free_Move ();
					}
				} else {
					Free_Move ();
				}
			}
		}
	}
	void Free_Move(){
		// The reference point is the fixed world point (0, 10), so with no usable target the
		// turning follows the same cross-product rule toward or away from that point.
		point2Target = (Vector2)transform.position - new Vector2 (0f, 10f);
		point2Target.Normalize ();
		float value = Vector3.Cross (point2Target, transform.up * Mathf.Sin (Mathf.Deg2Rad * gocbay) + transform.right * Mathf.Cos (Mathf.Deg2Rad * gocbay)).z;
		rb.angularVelocity = velospeed * value;
		rb.velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * gocbay) + transform.right * Mathf.Cos (Mathf.Deg2Rad * gocbay)) * velo;
	}
}
