/*
 * Forwards each OnGUI call to the Reporter component that Awake fetched from this GameObject.
 */
using UnityEngine;

public class ReporterGUI : MonoBehaviour {

	private Reporter reporter;

	void Awake () {

		reporter = gameObject.GetComponent<Reporter> ();

	}

	private void OnGUI () {

		reporter.OnGUIDraw ();

	}
		

}
