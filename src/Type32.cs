/*
 * Tweens every child of a shared enemy container to the matching entry of a 43-point layout,
 * giving the set one fixed arrangement. Awake scales the table and finds the container. Each
 * OnEnable reads TIME from EnemyLevel1_2 on the parent's second child and starts the moves.
 */
using UnityEngine;
using DG.Tweening;
using GameSparks.Core;

public class Type32 : MonoBehaviour
{
	private float TIME;
	/// <summary>
	/// Entry order matters: child i always targets entry i. A container with more than 43 children
	/// would run past the table.
	/// </summary>
	private Vector3[] waypoints = new Vector3[43]{new Vector3(-1.22041f,3.128322f,90.0f),new Vector3(-1.779642f,3.142661f,90.0f),new Vector3(-2.353214f,3.128322f,90.0f),new Vector3(-2.353214f,2.884554f,90.0f),new Vector3(-2.353214f,2.397018f,90.0f),new Vector3(-2.381892f,2.052876f,90.0f),new Vector3(-2.396232f, 1.737411f,90.0f),new Vector3(-2.381892f,1.321572f,90.0f),new Vector3(-2.310196f,1.077804f,90.0f),new Vector3(-1.750964f,0.9917686f,90.0f),new Vector3(-1.22041f,1.006108f,90.0f),new Vector3(-1.191732f,1.393268f,90.0f),new Vector3(-1.206071f,1.665715f,90.0f),new Vector3(-1.206071f,2.067215f,90.0f),new Vector3(-1.578892f, 2.052876f,90.0f),
	new Vector3(-0.4317498f,0.9917686f,90.0f),new Vector3(-0.4317498f,1.350251f,90.0f),new Vector3(-0.4460886f,1.665715f,90.0f),new Vector3(-0.4604279f,2.081554f,90.0f),new Vector3(-0.4460886f,2.425697f,90.0f),new Vector3(-0.4174105f,2.76984f,90.0f),new Vector3(-0.1162851f,3.013608f,90.0f),new Vector3(0.2565362f,3.214358f,90.0f),new Vector3(0.285215f,2.741161f,90.0f),new Vector3(0.2995543f,2.382679f,90.0f), new Vector3(0.285215f,2.095893f,90.0f),new Vector3(0.2421969f,1.723072f,90.0f),new Vector3(0.2421969f,1.350251f,90.0f),new Vector3(0.2565362f,1.006108f,90.0f),new Vector3(-0.05892837f,1.665715f,90.0f),
	new Vector3(0.8301077f,2.755501f,90.0f),new Vector3(1.346322f,3.228697f,90.0f),new Vector3(1.876875f,3.200018f,90.0f),new Vector3(2.421768f, 3.243036f,90.0f),new Vector3(1.303304f,2.755501f,90.0f),new Vector3(1.360661f,2.468715f, 90.0f),new Vector3(1.317643f,2.009858f,90.0f),new Vector3(1.346322f,1.665715f,90.0f),new Vector3(1.346322f,1.378929f,90.0f),new Vector3(1.346322f,1.034786f,90.0f),new Vector3(1.948572f, 1.063465f,90.0f),new Vector3(2.421768f, 1.034786f,90.0f),new Vector3(1.948572f,2.009858f,90.0f)};
	GameObject[] group = new GameObject[1];
	/// <summary>
	/// The multiplication changes the field itself, so doing it once per instance here keeps later
	/// enables from scaling it twice. group[0] holds the first child of the object tagged group1.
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
		TIME=transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		for(int i=0;i<group[0].transform.childCount;i++)
		{
			// All children start together and take 2 s plus TIME, for example 2.3 s when TIME is
			// 0.3.
			group[0].transform.GetChild(i).DOMove(waypoints[i],2f+TIME);
		}	
	}
}
