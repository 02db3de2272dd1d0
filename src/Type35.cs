/*
 * Flies two enemy groups in from opposite sides into fixed layouts and then keeps the second group
 * orbiting. Awake scales the layout by the controller's screen factor and builds an 18-point ring.
 * OnEnable reads TIME from a sibling's EnemyLevel1_2 and starts the tweens. After 3 seconds it
 * sets isxoay so that Update turns group[1] every frame, and OnDisable clears the flag so that a
 * re-enable waits again.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class Type35 : MonoBehaviour {

	private float TIME;
	private bool isxoay;
	private GameObject[] group=new GameObject[2];
	private Vector3 tam=new Vector3(0,1.3f,0);
	/// <summary>
	/// Rows of 1, 2, 3, 4 and 5 slots stepping down by 0.7 in height. Child i of group[0] takes
	/// waypoints[i], so that group may have at most 15 children.
	/// </summary>
	private Vector3[] waypoints = new Vector3[]
	{
		new Vector3(0f, 3.2f, 90),  new Vector3(-0.4f, 2.5f, 90),new Vector3(0.4f, 2.5f, 90),
		new Vector3(-0.8f, 1.8f, 90), new Vector3(0.8f, 1.8f, 90),new Vector3 (0f, 1.8f, 90),

		new Vector3(0.4f, 1.1f, 90), new Vector3(-1.2f, 1.1f, 90),new Vector3(-0.4f, 1.1f, 90),
		new Vector3(-0.8f, 0.4f,90),new Vector3(1.2f, 1.1f, 90), new Vector3(-1.6f, 0.4f,90),
		new Vector3(0f, 0.4f, 90), new Vector3(0.8f, 0.4f,90), new Vector3(1.6f, 0.4f, 90)
	};
	private Vector3[] waypoints2=new Vector3[18];
	void Awake () {
		for(int i=0;i<waypoints.Length;i++)
			waypoints[i]*=Done_GameController.Current.heSoTiLeManHinh;
		tam*=Done_GameController.Current.heSoTiLeManHinh;
		for(int i=0;i<2;i++)
		{
			group[i]=GameObject.FindGameObjectWithTag ("group1").transform.GetChild(i).gameObject;
		}
		for(int i=0;i<18;i++)
		{
			// A ring of radius 2.2 around tam with points 0.34903097 rad apart. For example, i=0
			// gives tam+(2.2,0,0), times the factor.
			waypoints2[i]=tam+2.2f*Done_GameController.Current.heSoTiLeManHinh*new Vector3 (Mathf.Cos (0.34903097f*i),Mathf.Sin (0.34903097f*i),0);
		}
	}
		
	void OnEnable()
	{
		
		TIME=transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		Move ();
		StartCoroutine (wait ());
	}
	void OnDisable()
	{

		isxoay=false;
	}
	private void Move()
	{
		
		for(int i=0;i<group[0].transform.childCount;i++)
		{
			group[0].transform.GetChild(i).position=Vector3.left*10*Done_GameController.Current.heSoTiLeManHinh;
			group[0].transform.GetChild(i).DOMove (waypoints[i], 2+TIME, false);
		}
		for(int i=0;i<group[1].transform.childCount;i++)
		{
			group[1].transform.GetChild(i).position=Vector3.right*10*Done_GameController.Current.heSoTiLeManHinh;
			group[1].transform.GetChild(i).DOMove (waypoints2[i], 2+TIME, false);
		}
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds (3);
		isxoay=true;
	}
	// Update is called once per frame
	void Update () {
		if (isxoay) {
			Xoay ();
		}
	}
	void Xoay()
	{
		for(int i=0;i<group[1].transform.childCount;i++)
		{
			
			// Turns 0.5 degrees per frame, so the orbit speed follows the frame rate. Resetting
			// localRotation keeps each child upright while only its position orbits.
			group[1].transform.GetChild (i).RotateAround (tam, Vector3.back, 0.5f);
			group[1].transform.GetChild (i).localRotation = Quaternion.identity;
		}
	}

}
