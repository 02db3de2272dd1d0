/*
 * Spawns soluong pooled copies of another, evenly spaced around a full circle at this position.
 * Each copy is parented under the chuadanplayer object and given a quarter of its damage. For
 * example, with soluong = 4 the rotations are 0, 90, 180 and 270 degrees.
 */
using UnityEngine;

public class InstantiateAnotherBullet : MonoBehaviour {
	public GameObject another;
	private GameObject chuadan;
	private Quaternion[] quater=new Quaternion[30];
	void Awake () {
		chuadan = GameObject.FindGameObjectWithTag ("chuadanplayer");
	}
	/// <summary>
	/// soluong should be at most 30, the size of quater.
	/// </summary>
	public void InstantiateBullet(int soluong){
		for (int i = 0; i < soluong; i++) {
			float goc = 360f / soluong * i;
			quater [i].eulerAngles = new Vector3 (0f, 0f, goc);
			GameObject[] circle = new GameObject[soluong];
			circle [i] = ObjectPool.Spawn (another, transform.position, quater[i]);
			circle [i].transform.SetParent (chuadan.transform);
			circle [i].transform.localScale = Vector3.one;
			// Dividing by 4 assumes that damemage starts at its full value on each spawn.
			circle [i].GetComponent<damecuadan> ().damemage/=4;
		}
	}
}
