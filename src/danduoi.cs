/*
 * Each frame, moves down at tocdo units per second while any object tagged Player exists. When no
 * such object exists, it hands myprefab to ObjectPool.Recycle. The player lookup by tag runs on
 * every frame.
 */
using UnityEngine;

public class danduoi : MonoBehaviour {
	private float k;
	private PlayerControll game;
	private Vector3 vectochiphuong;
	public float tocdo;
	public GameObject myprefab;
	void Update () {
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		if (player != null) {
			transform.Translate (Vector3.down * tocdo * Time.deltaTime);
		} else {
			ObjectPool.Recycle (myprefab);
		}
	}
}
