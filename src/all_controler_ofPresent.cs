/*
 * Marks whether this pooled object was recycled, and clears the mark whenever it is re-enabled.
 */
using UnityEngine;

public class all_controler_ofPresent : MonoBehaviour {

	public bool isDestroy;

	void OnEnable(){
		isDestroy = false;
	}

	public void  _Destroy(){
		isDestroy = true;
		gameObject.Recycle();
	}
}
