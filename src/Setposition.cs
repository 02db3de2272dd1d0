/*
 * Spawns Soluong pooled bullets as children and spaces them evenly on a circle of radius R = 30 in
 * local space. For example, Soluong = 4 places them at (30,0), (0,30), (-30,0) and (0,-30).
 */
using UnityEngine;

public class Setposition : MonoBehaviour {
	public GameObject bulet;
	private int R = 30;
	public void Instan(int Soluong){
		for (int i = 0; i < Soluong; i++) {
			GameObject bullet = ObjectPool.Spawn (bulet, transform.position, transform.rotation);
			bullet.transform.SetParent (gameObject.transform);
			bullet.transform.localScale = Vector3.one;
		}
		float[] goc = new float[Soluong];
		float goc1 = 360f / Soluong * Mathf.Deg2Rad;
		for (int i = 0; i < Soluong; i++) {
			goc[i] = goc1 * i;
			// GetChild(i) takes the first Soluong children. These are the new bullets only when
			// the object had no children before the call.
			transform.GetChild (i).localPosition = new Vector3 (R * Mathf.Cos(goc[i]), R * Mathf.Sin(goc[i]), transform.localPosition.z); 
		}
	}
}
