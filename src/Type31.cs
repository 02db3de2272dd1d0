/*
 * Moves each child of one shared enemy container onto its own fixed point, so the whole set
 * settles into a preset layout. Awake scales the point table once and finds the container. Every
 * OnEnable then starts one tween per child, and the tween's duration grows with a TIME value read
 * from a sibling's EnemyLevel1_2.
 */
using UnityEngine;
using DG.Tweening;
using GameSparks.Core;

public class Type31 : MonoBehaviour
{
	private float TIME;
	GameObject[] group = new GameObject[1];
	/// <summary>
	/// Child i goes to waypoints[i], so the container must have no more than 43 children or the
	/// index runs past the table. Every z is 90 before scaling.
	/// </summary>
	private Vector3[] waypoints = new Vector3[43]{new Vector3(-1.9f, 3.5f, 90.0f),new Vector3(-2.183972f,3.380972f,90.0f),new Vector3(-2.375552f,3.138976f,90.0f),new Vector3(-2.405802f,2.816315f,90.0f),new Vector3(-2.415885f,2.443237f, 90.0f),new Vector3(-2.456218f,2.150826f,90.0f),new Vector3(-2.284804f,1.757582f,90.0f),new Vector3(-1.871394f,1.757582f,90.0f),
	new Vector3(-1.518483f,1.84833f,90.0f),new Vector3(-1.468067f,2.10041f,90.0f),new Vector3(-1.447901f,2.513819f,90.0f),new Vector3(-1.468067f,2.846564f,90.0f),new Vector3(-1.447901f,3.138976f,90.0f),new Vector3(-1.649564f,3.360806f,90.0f),new Vector3(-0.6990715f,1.761388f,90.0f),new Vector3(-0.6674607f,2.13018f,90.0f),new Vector3(-0.6463867f,2.446287f,90.0f),
	new Vector3(-0.6779976f,2.6781f,90.0f),new Vector3(-0.6779976f,3.036355f,90.0f),new Vector3(-0.6779976f,3.39461f,90.0f),new Vector3(-0.3513531f,3.131187f,90.0f),new Vector3(-0.2143732f,2.941523f,90.0f),new Vector3(0.02797568f,2.699173f,90.0f),new Vector3(0.207103f, 2.43575f,90.0f),new Vector3(0.3440828f,2.098569f,90.0f),new Vector3(0.6180426f,1.814073f,90.0f),new Vector3(0.6496534f,2.161791f,90.0f),
	new Vector3(0.6496534f,2.383066f,90.0f),new Vector3(2.293415f,3.42622f,90.0f),new Vector3(0.6496534f,2.783469f,90.0f),new Vector3(0.6707274f,3.067966f,90.0f),new Vector3(0.6496534f,3.468368f,90.0f),new Vector3(1.819254f, 3.447294f,90.0f),new Vector3(1.429388f,3.489442f,90.0f),new Vector3(1.397778f,3.141724f,90.0f),new Vector3(1.429388f,2.804543f,90.0f),new Vector3(1.429388f,2.488435f,90.0f),
	new Vector3(1.408314f,2.109106f,90.0f),new Vector3(1.439925f,1.771925f,90.0f),new Vector3(1.808717f,1.750851f,90.0f),new Vector3(2.156435f,1.771925f,90.0f),new Vector3(1.861402f,2.551656f,90.0f),new Vector3(2.251268f,2.57273f,90.0f)};
	/// <summary>
	/// The scaling changes the field in place and runs only here, so repeated enables reuse the
	/// scaled points and do not multiply them again. The container is the first child of the object
	/// tagged group1.
	/// </summary>
	void Awake()
	{
		for(int i=0;i<waypoints.Length;i++)
		{
			waypoints[i]*=Done_GameController.Current.heSoTiLeManHinh;
		}
		group[0]=GameObject.FindGameObjectWithTag("group1").transform.GetChild(0).gameObject;
	}
	void OnEnable()
	{
		// The parent's child at index 1 must carry EnemyLevel1_2. With TIME 0.5, each move takes
		// 2.5 s.
		TIME=transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		for(int i=0;i<group[0].transform.childCount;i++)
		{
			group[0].transform.GetChild(i).DOMove(waypoints[i],2f+TIME);
		}
	}
}
