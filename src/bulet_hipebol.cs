/*
 * Moves down in local space at speedy units per second while swinging its rotation between
 * ±vantocgoc degrees on sin(5t). Because Translate follows the current rotation, the path weaves.
 * The rotation applied in each frame is the one computed in the frame before.
 */
using UnityEngine;

public class bulet_hipebol : MonoBehaviour {
	public float speedy ;
	private Quaternion goc;
	public float vantocgoc;
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.down * speedy * Time.deltaTime);
		transform.rotation = goc;
		goc.eulerAngles = new Vector3 (0f,0f,vantocgoc*Mathf.Sin(Time.time*5f));
	}
}
