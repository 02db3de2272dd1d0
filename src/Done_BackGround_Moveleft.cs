/*
 * Scrolls the object left at 10 times speedy units per second, jumping it 2400 right once it
 * passes x -1000.
 */
using UnityEngine;

public class Done_BackGround_Moveleft : MonoBehaviour
{
	public float speedy;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	void LateUpdate ()
	{

		this.transform.localPosition += new Vector3 (-10 * speedy * Time.deltaTime, 0, 0);

		if (this.transform.localPosition.x<-1000){

		this.transform.localPosition += new Vector3 (1200* 2f, 0, 0);

		}

	}
}
