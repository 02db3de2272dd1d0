using UnityEngine;

public class Rotate : MonoBehaviour {
	Vector3 angle;
	public float speed;
	// Use this for initialization
	void Start () {
		angle = transform.eulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		// speed is degrees per second; x and y stay as read in Start.
		angle.z += Time.deltaTime * speed;
		transform.eulerAngles = angle;
	}

}
