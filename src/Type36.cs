/*
 * Brings 40 enemies in as eight mirrored squads of five that end up in columns. OnEnable reads
 * TIME from a sibling's EnemyLevel1_2. Tachnhom then splits the children of the first child of the
 * "group1"-tagged object into eight arrays, and thuchien launches one pair of squads per second.
 * Each Nhom method flies one squad along a Catmull-Rom path and its partner along the same path
 * with x negated, spacing members 0.1 s apart. Nhom2 to Nhom4 then move each member to a cell at z
 * 0, in columns at ±0.35, ±1.05 and ±1.75.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class Type36 : MonoBehaviour {
	private float TIME;
	private GameObject[] group = new GameObject[1];
	private GameObject[] enemy=new GameObject[40];
	private GameObject[] enemy0=new GameObject[5];
	private GameObject[] enemy1=new GameObject[5];
	private GameObject[] enemy2=new GameObject[5];
	private GameObject[] enemy3=new GameObject[5];
	private GameObject[] enemy4=new GameObject[5];
	private GameObject[] enemy5=new GameObject[5];
	private GameObject[] enemy6=new GameObject[5];
	private GameObject[] enemy7=new GameObject[5];
	void Awake()
	{
		group[0]=GameObject.FindGameObjectWithTag ("group1").transform.GetChild(0).gameObject;



	}

	void OnEnable()
	{
		TIME=transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		Tachnhom ();
		StartCoroutine (thuchien ());

	}
	/// <summary>
	/// Nhom1 starts at once and the others start 1, 2 and 3 seconds later. These waits ignore TIME,
	/// while each flight lasts several seconds plus TIME, so squads are in flight at the same time.
	/// </summary>
	IEnumerator thuchien()
	{		
		Nhom1 (enemy0,enemy1);
		yield return new WaitForSeconds (1);
		Nhom2 (enemy2,enemy3);
		yield return new WaitForSeconds (1);
		Nhom3 (enemy4,enemy5);
		yield return new WaitForSeconds (1);
		Nhom4 (enemy6,enemy7);

	}
	void Tachnhom()
	{

		// Needs at least 40 children under group[0]. Child i goes to array i/5 at slot i%5; for
		// example, child 13 lands in enemy2[3].
		for (int i = 0; i < 40; i++) {
			enemy [i] = group [0].transform.GetChild (i).gameObject;
			if (i / 5 == 0) {
				enemy0 [i] = enemy [i];
			} else if (i / 5 == 1) {
				enemy1 [i % 5] = enemy [i];
			} else if (i / 5 == 2) {
				enemy2 [i % 5] = enemy [i];
			} else if (i / 5 == 3) {
				enemy3 [i % 5] = enemy [i];
			} else if (i / 5 == 4) {
				enemy4 [i % 5] = enemy [i];
			} else if (i / 5 == 5) {
				enemy5 [i % 5] = enemy [i];
			} else if (i / 5 == 6) {
				enemy6 [i % 5] = enemy [i];
			} else if (i / 5 == 7) {
				enemy7 [i % 5] = enemy [i];
			}

		}

	}
	private void Nhom1(GameObject[] enemy,GameObject[] enemy2)
	{		
		
		// Member i enters at x 4 and height 0.7*i, dips through (0,-5) and stops at x -2.45 and
		// height 2.8-0.7*i. No move follows, so these members stay at z 90 times the factor, one
		// column 0.7 outside the ±1.75 columns.
		for(int i=0;i<5;i++)
		{			
			Vector3[] path = new Vector3[] {

				new Vector3 (4f, 0.7f*i, 90), new Vector3 (0, -5, 90),new Vector3(-2.45f,2.8f-0.7f*i,90)
			};
			for(int j=0;j<path.Length;j++)
				path[j]*=Done_GameController.Current.heSoTiLeManHinh;
			// Placing the enemy on path[0] first keeps the path from beginning wherever the enemy
			// was last left.
			enemy [i].transform.position = path [0];
			// Member i waits 0.1*i seconds, so member 4 starts 0.4 s after member 0. The path
			// takes 4+TIME seconds at a linear ease.
			enemy[i].transform.DOPath(path,4+TIME,PathType.CatmullRom,PathMode.Ignore,10,Color.blue).SetDelay(i*0.1f).SetEase (Ease.Linear);

			Vector3[] path2 = new Vector3[path.Length];
			for(int j=0;j<path.Length;j++)
			{
				// Negating x mirrors the already scaled path across the vertical axis, so the
				// partner squad enters from the left while y and z stay equal.
				path2[j].x=-path[j].x;
				path2[j].y=path[j].y;
				path2[j].z=path[j].z;
			}
			enemy2[i].transform.position=path2[0];
			enemy2[i].transform.DOPath(path2,4+TIME,PathType.CatmullRom,PathMode.Ignore,10,Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
		}
			

	
}
	private void Nhom2(GameObject[] enemy,GameObject[] enemy2)
	{		
		

		for(int i=0;i<5;i++)
		{						
			Vector3[] path = new Vector3[] {						
				new Vector3 (4.72543f,3.188433f,90), new Vector3 (2.141618f,-0.6475349f, 90), new Vector3(-0.7800781f,-2.038819f,90),
				new Vector3(-2.449619f,-1.442554f,90),new Vector3(-2.09186f,0.00835599f,90),new Vector3(2.161493f,2.41329f,90)
			};
			for(int j=0;j<path.Length;j++)
				path[j]*=Done_GameController.Current.heSoTiLeManHinh;
			enemy [i].transform.position = path [0];
			enemy[i].transform.DOPath(path,3+TIME,PathType.CatmullRom,PathMode.Ignore,10,Color.blue).SetDelay(i*0.1f).SetEase (Ease.Linear);
			// Starts when the path ends and settles at z 0 in the column x=0.35. Row
			// heights run 2.8 down to 0.0.
			enemy[i].transform.DOMove(new Vector3(0.35f,2.8f-0.7f*i,0)*Done_GameController.Current.heSoTiLeManHinh,1).SetDelay(3+TIME+i*0.1f);
			Vector3[] path2 = new Vector3[path.Length];
			for(int j=0;j<path.Length;j++)
			{
				path2[j].x=-path[j].x;
				path2[j].y=path[j].y;
				path2[j].z=path[j].z;
			}
			enemy2[i].transform.position=path2[0];
			enemy2[i].transform.DOPath(path2,3+TIME,PathType.CatmullRom,PathMode.Ignore,10,Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
			// Mirrored cell at x -0.35, so the two squads fill adjacent columns 0.7 apart.
			enemy2[i].transform.DOMove(new Vector3(-0.35f,2.8f-0.7f*i,0)*Done_GameController.Current.heSoTiLeManHinh,1).SetDelay(3+TIME+i*0.1f);
		}

	}
	private void Nhom3(GameObject[] enemy,GameObject[] enemy2)
	{		
		
		


		for(int i=0;i<5;i++)
		{			
			Vector3[] path = new Vector3[] {
		
				new Vector3 (4.209097f,-2.45656f,90), new Vector3 (2.102017f,-4.305224f, 90), new Vector3(0.8695738f,-2.396926f,90),
				new Vector3(0.6906707f,0.1474732f,90),new Vector3(1.704454f,3.387605f,90),new Vector3(0.7900612f,4.858585f,90)
			};
			for(int j=0;j<path.Length;j++)
				path[j]*=Done_GameController.Current.heSoTiLeManHinh;
			enemy [i].transform.position = path [0];
			enemy[i].transform.DOPath(path,2+TIME,PathType.CatmullRom,PathMode.Ignore,10,Color.blue).SetDelay(i*0.1f).SetEase (Ease.Linear);
			// The delay is the 2+TIME path length plus the member's stagger. For example, member 2
			// with TIME 0 starts moving at 2.2 s and reaches its cell at 3.2 s.
			enemy[i].transform.DOMove(new Vector3(-1.05f,2.8f-0.7f*i,0)*Done_GameController.Current.heSoTiLeManHinh,1).SetDelay(2+TIME+i*0.1f);
			Vector3[] path2 = new Vector3[path.Length];
			for(int j=0;j<path.Length;j++)
			{
				path2[j].x=-path[j].x;
				path2[j].y=path[j].y;
				path2[j].z=path[j].z;
			}
			enemy2[i].transform.position=path2[0];
			enemy2[i].transform.DOPath(path2,2+TIME,PathType.CatmullRom,PathMode.Ignore,10,Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
			enemy2[i].transform.DOMove(new Vector3(1.05f,2.8f-0.7f*i,0)*Done_GameController.Current.heSoTiLeManHinh,1).SetDelay(2+TIME+i*0.1f);
		}

	}
	private void Nhom4(GameObject[] enemy,GameObject[] enemy2)
	{		
		
	
		for(int i=0;i<5;i++)
		{			
			Vector3[] path = new Vector3[] {
		
				new Vector3 (3.918281f,5.291629f,90), new Vector3 (1.707337f,-2.851141f, 90), new Vector3(-0.667601f,-3.518648f,90),
				new Vector3(-1.116548f,-1.452019f,90),new Vector3(1.787545f,3.491468f,90),new Vector3(-0.06161606f,4.692404f,90)
			};
			for(int j=0;j<path.Length;j++)
				path[j]*=Done_GameController.Current.heSoTiLeManHinh;
			enemy [i].transform.position = path [0];
			enemy[i].transform.DOPath(path,3+TIME,PathType.CatmullRom,PathMode.Ignore,10,Color.blue).SetDelay(i*0.1f).SetEase (Ease.Linear);
			// Rows here climb with i, from height 0 for member 0 to 2.8 for member 4, the reverse
			// of the order in Nhom2 and Nhom3.
			enemy[i].transform.DOMove(new Vector3(-1.75f,0.7f*i,0)*Done_GameController.Current.heSoTiLeManHinh,1).SetDelay(3+TIME+i*0.1f);
			Vector3[] path2 = new Vector3[path.Length];
			for(int j=0;j<path.Length;j++)
			{
				path2[j].x=-path[j].x;
				path2[j].y=path[j].y;
				path2[j].z=path[j].z;
			}
			enemy2[i].transform.position=path2[0];
			enemy2[i].transform.DOPath(path2,3+TIME,PathType.CatmullRom,PathMode.Ignore,10,Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
			enemy2[i].transform.DOMove(new Vector3(1.75f,0.7f*i,0)*Done_GameController.Current.heSoTiLeManHinh,1).SetDelay(3+TIME+i*0.1f);
		}

	}
}
