/*
 * Flies the first child of the first child of the object tagged "group1" onto the screen each time
 * this component is enabled, then swings it from side to side. Awake caches that container.
 * OnEnable places the boss at (0,7,0) and runs a linear path down to height y and then 2 units
 * left.
 */
using UnityEngine;
using DG.Tweening;

public class BOSS : MonoBehaviour
{

	public float timerun1;
	GameObject boss;
	GameObject listgroup1;
	int[] h = new int[30];
	public float scalebiendo;
	public float y = 3.2f;
	int soluongquydao;
	// Use this for initialization

	void Awake()
	{
		listgroup1 = GameObject.FindGameObjectWithTag ("group1").transform.GetChild (0).gameObject;
	}
	void OnEnable () {
	
		boss = listgroup1.transform.GetChild (0).gameObject;

		boss.transform.position = new Vector3 (0, 7, 0);

			
		Vector3[] path = new Vector3[]
		{
			new Vector3(0,7,0),
			new Vector3(0,y,0),
			new Vector3 (-2, y, 0),
		};

		boss.transform.DOPath (path, timerun1, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetEase(Ease.Linear).SetDelay(0f);
		// The X target is 2, computed while the boss is still at x=0. The delay equals the path's
		// duration, so this endless yoyo starts as the path ends.
		boss.transform.DOMoveX (boss.transform.position.x + 2, timerun1).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo).SetDelay(timerun1);
	}
}
