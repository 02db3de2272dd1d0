using UnityEngine;

namespace DigitalRuby.ThunderAndLightning
{
	public class DemoScript2D : MonoBehaviour
	{
		public GameObject SpriteToRotate;
		public LightningBoltPrefabScriptBase LightningScript;

		// Use this for initialization
		void Start ()
		{
		}

		// Update is called once per frame
		void Update ()
		{
			// This turns the sprite 10 degrees per second about z, whatever the frame rate.
			SpriteToRotate.transform.Rotate (0.0f, 0.0f, Time.deltaTime * 10.0f);
		}
	}
}
