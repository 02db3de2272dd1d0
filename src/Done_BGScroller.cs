using UnityEngine;

public class Done_BGScroller : MonoBehaviour
{
	public float speedy;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Moves down 10 × speedy units per second.
		this.transform.localPosition += new Vector3 (0, -10*speedy * Time.deltaTime, 0);

		if (this.transform.localPosition.y<-1500){

		// Below -1500 it jumps up 3840, two 1920 heights, so paired tiles loop seamlessly.
		this.transform.localPosition += new Vector3 (0, 1920*2, 0);


		}

	}
}
