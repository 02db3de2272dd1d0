/*
 * Turns an existing object toward the nearest enemy without changing its speed. Awake finds five
 * group objects by the tags group1 to group5. OnEnable flattens their children into enemy in group
 * order. Each frame, Update picks the closest remaining enemy. If that enemy lies within x in [-3,
 * 3], y in [-6, 6], the angular velocity is set from the cross product of the direction and the
 * gocbay heading. Otherwise Free_Move stops the spin and leaves the current velocity unchanged.
 */
using UnityEngine;

public class Find_kill_fix : MonoBehaviour {
	public float time;
	private Vector2 vectochiphuong;
	private TrailRenderer mytrail;
	private Quaternion a3,a2;
	private Vector2 vectophaptuyen;
	private Vector2 diemgiua;
	private Vector2 diemcuoi;
	private Vector2 daudoanthang;
	private Vector2 cuoidoanthang;
	private Rigidbody2D rb;
	private GameObject[] group=new GameObject[5];
	private int[] soluong = new int[5];
	private int tong;
	public int gocbay;
	private GameObject closest;
	private GameObject[] enemy = new GameObject[80];
	private Vector2 point2Target;
	private Vector3[] khoangcach=new Vector3[80];
	private float[] dai=new float[80];
	void Awake(){
		rb = gameObject.GetComponent<Rigidbody2D>();
		// The groups are looked up once, in Awake. Each OnEnable then recounts their children, so
		// each enable sees the current enemies while reusing the same group objects.
		group [0] = GameObject.FindGameObjectWithTag ("group1");
		group [1] = GameObject.FindGameObjectWithTag ("group2");
		group [2] = GameObject.FindGameObjectWithTag ("group3");
		group [3] = GameObject.FindGameObjectWithTag ("group4");
		group [4] = GameObject.FindGameObjectWithTag ("group5");
	}
	void OnEnable(){
		for (int i = 0; i < 5; i++) {
			soluong[i] = group[i].transform.childCount;
		}
		tong = soluong [0] + soluong [1] + soluong [2] + soluong [3] + soluong [4];
		for (int i = 0; i < soluong[0]; i++) {
			enemy[i] = group[0].transform.GetChild(i).gameObject;
		}
		for (int i = 0; i < soluong[1]; i++) {
			enemy[i+soluong[0]] = group[1].transform.GetChild(i).gameObject;
		}
		for (int i = 0; i < soluong[2]; i++) {
			enemy[i+soluong[0]+soluong[1]] = group[2].transform.GetChild(i).gameObject;
		}
		for (int i = 0; i < soluong[3]; i++) {
			enemy[i+soluong[0]+soluong[1]+soluong[2]] = group[3].transform.GetChild(i).gameObject;
		}
		for (int i = 0; i < soluong[4]; i++) {
			enemy[i+soluong[0]+soluong[1]+soluong[2]+soluong[3]] = group[4].transform.GetChild(i).gameObject;
		}
	}
	void Update () {
		if (tong == 0) {
			Free_Move ();
		} else {
			var closestDistance = float.PositiveInfinity;
			// Only the first tong slots are scanned. Slots whose enemy has been destroyed read as
			// null and are skipped.
			for (int i = 0; i < tong; i++) {
				if (enemy [i] != null) {
					khoangcach [i] = enemy [i].transform.position - transform.position;
					dai [i] = khoangcach [i].magnitude;
					if (dai [i] < closestDistance) {
						closest = enemy [i];
						closestDistance = dai [i];
					}
				}
			}
			if (closest != null) {
				if (closest.transform.position == new Vector3 (Mathf.Clamp (closest.transform.position.x, -3f, 3f), Mathf.Clamp (closest.transform.position.y, -6f, 6f), closest.transform.position.z)) {
					point2Target = (Vector2)transform.position - (Vector2)closest.transform.position;
					point2Target.Normalize ();

					float value = Vector3.Cross (point2Target, transform.up * Mathf.Sin (Mathf.Deg2Rad * gocbay) + transform.right * Mathf.Cos (Mathf.Deg2Rad * gocbay)).z;

					// value lies in [-1, 1], so the spin is capped at ±500 degrees per second.
					// Because velocity is never set here, the Rigidbody keeps whatever speed it
					// was given elsewhere.
					rb.angularVelocity = 500f * value;
				} else {
					Free_Move ();
				}
			} else {
				Free_Move ();
			}
		}
	}
	void Free_Move(){
		// Clearing the spin makes the object fly straight along its current velocity.
		rb.angularVelocity = 0;
	}
}
