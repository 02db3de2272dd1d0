/*
 * Fires a volley of bullets from trungtam's position and rotation on a repeating timer. Each
 * bullet is parented to the object tagged "chuadandich". Start picks the first delay and the
 * interval once each, between min and max.
 */
using UnityEngine;

public class BOSSSHOT : MonoBehaviour {

	public int k ;
	public GameObject[] shot = new GameObject[30];
	private float fireRate;
	public Transform trungtam;

	public float min;
	public float max;
	float delay;
	// Use this for initialization
	void Start () {

		fireRate = Random.Range(min, max);
		delay = Random.Range (min, max);

		InvokeRepeating("Fire", delay, fireRate);
	}

	void Fire() {

		GameObject chuadan = GameObject.FindGameObjectWithTag ("chuadandich");
		GameObject[] dandich = new GameObject[30];
		// Spawns shot[0] through shot[k-1], so k must not exceed 30 or the length of shot.
		for (int p = 0; p < k; p++) {

			dandich[p] = Instantiate (shot[p], trungtam.position, trungtam.rotation);
			dandich[p].transform.SetParent (chuadan.transform);
			dandich[p].GetComponent<Transform>().localScale = new Vector3 (1, 1, 1);

		}

	}
}
