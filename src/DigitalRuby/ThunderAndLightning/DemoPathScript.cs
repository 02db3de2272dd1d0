/*
 * Spins the assigned crate once at start by setting its Rigidbody's angular velocity to a fixed
 * vector.
 */
using UnityEngine;

namespace DigitalRuby.ThunderAndLightning
{
	public class DemoPathScript : MonoBehaviour
	{
		public GameObject Crate;

		// Use this for initialization
		void Start ()
		{
			Crate.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0.2f, 0.3f, 0.4f);
		}
	}
}
