/*
 * Flies 40 enemies from one shared container in along curved entry paths and parks them in a grid
 * of 8 columns and 5 rows. OnEnable reads TIME, then Tachnhom splits the container's first 40
 * children into eight arrays of five. The thuchien coroutine then starts four mirrored pairs of
 * those arrays at staggered times. Each Nhom method gives one array a CatmullRom path and its
 * partner the same path reflected in x. It then queues a second move that settles each enemy into
 * its grid cell once the path ends.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using GameSparks.Core;

public class Type33 : MonoBehaviour
{
	/// <summary>
	/// Scale factor from Done_GameController, cached in Awake and applied to the grid targets.
	/// </summary>
	float tile;
	float TIME;
	GameObject[] group = new GameObject[1];
	/// <summary>
	/// enemy holds all 40 in child order, and enemy0 to enemy7 each hold one consecutive block of
	/// five.
	/// </summary>
	GameObject[] enemy=new GameObject[40];
	GameObject[] enemy0=new GameObject[5];
	GameObject[] enemy1=new GameObject[5];
	GameObject[] enemy2=new GameObject[5];
	GameObject[] enemy3=new GameObject[5];
	GameObject[] enemy4=new GameObject[5];
	GameObject[] enemy5=new GameObject[5];
	GameObject[] enemy6=new GameObject[5];
	GameObject[] enemy7=new GameObject[5];
	void Awake()
	{
		tile=Done_GameController.Current.heSoTiLeManHinh;
		group[0]=GameObject.FindGameObjectWithTag("group1").transform.GetChild(0).gameObject;
	}
	void OnEnable()
	{
		TIME=transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		Tachnhom();
		StartCoroutine(thuchien());
	}
	/// <summary>
	/// Child i goes to array i/5 at slot i%5, so child 17 lands in enemy3[2]. For i below 5, i
	/// equals i%5, so enemy0[i] is the same slot. The container needs at least 40 children or
	/// GetChild throws.
	/// </summary>
	void Tachnhom()
	{
		for(int i=0;i<40;i++)
		{
			enemy[i]=group[0].transform.GetChild(i).gameObject;
			if(i/5==0)
			{
				enemy0[i]=enemy[i];
			}
			else if(i/5==1)
			{
				enemy1[i%5]=enemy[i];
			}
			else if(i/5==2)
			{
				enemy2[i%5]=enemy[i];
			}
			else if(i/5==3)
			{
				enemy3[i%5]=enemy[i];
			}
			else if(i/5==4)
			{
				enemy4[i%5]=enemy[i];
			}
			else if(i/5==5)
			{
				enemy5[i%5]=enemy[i];
			}
			else if(i/5==6)
			{
				enemy6[i%5]=enemy[i];
			}
			else if(i/5==7)
			{
				enemy7[i%5]=enemy[i];
			}
		}
	}
	/// <summary>
	/// The waypoints are rebuilt and scaled for each of the five enemies, so every pass works on a
	/// fresh array. Each enemy is placed on the first waypoint before its path starts, and enemy i
	/// waits i*0.1 s, which strings the five out in a trailing line.
	/// </summary>
	void Nhom1(GameObject[] enemy,GameObject[] enemy2)
	{
		for (int i = 0; i < 5; i++) {
			Vector3[] waypoints = new Vector3[4]{new Vector3(0.0f, -6.0f, 90.0f),new Vector3(0.0f, 4.021935f,90.0f),new Vector3(-2.033347f,3.78357f,90.0f),new Vector3(-2.329454f,-0.3494633f,90.0f)};
			for(int j=0;j<waypoints.Length;j++)
			{
				waypoints[j]*=Done_GameController.Current.heSoTiLeManHinh;
			}
			enemy[i].transform.position=waypoints[0];
			enemy[i].transform.DOPath(waypoints, 4f + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
			// The settle move starts as the path ends, 4 s plus TIME after the call plus the same
			// stagger. Rows step down by 0.7: y = 2.8, 2.1, 1.4, 0.7, 0.0 before scaling.
			enemy[i].transform.DOMove(new Vector3(0.35f,2.8f-i*0.7f,0f)*tile,1.5f).SetDelay(4f+TIME+i*0.1f);
			// The mirror copy keeps y and z and negates x, so the partner array enters from the
			// opposite side along the reflected curve.
			Vector3[] waypoints1 = new Vector3[waypoints.Length];
			for(int j=0;j<waypoints.Length;j++)
			{
				waypoints1[j].x=-waypoints[j].x;
				waypoints1[j].y=waypoints[j].y;
				waypoints1[j].z=waypoints[j].z;
			}

			enemy2[i].transform.position=waypoints1[0];
			enemy2[i].transform.DOPath(waypoints1, 4f + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
			enemy2[i].transform.DOMove(new Vector3(-0.35f,2.8f-i*0.7f,0f)*tile,1.5f).SetDelay(4f+TIME+i*0.1f);
		}
	}
	/// <summary>
	/// Nhom2 follows the same pattern as Nhom1, but the first array ends in the outer left column
	/// (x -2.45) and its partner in the outer right (2.45). Across all four Nhom methods, the
	/// columns sit 0.7 apart at -2.45, -1.75, -1.05, -0.35, 0.35, 1.05, 1.75 and 2.45, each times
	/// tile.
	/// </summary>
	void Nhom2(GameObject[] enemy,GameObject[] enemy2)
	{
		for (int i = 0; i < 5; i++) {
			Vector3[] waypoints = new Vector3[3]{new Vector3(3.611012f, -5.852765f, 90.0f),new Vector3(-1.660064f, 1.166373f,90.0f),new Vector3(1.970524f,4.259097f,90.0f)};
			for(int j=0;j<waypoints.Length;j++)
			{
				waypoints[j]*=Done_GameController.Current.heSoTiLeManHinh;
			}
			enemy[i].transform.position=waypoints[0];
			enemy[i].transform.DOPath(waypoints, 4f + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
			// The grid target has z 0 while the path points carry z 90 times the scale, so the
			// settle move also changes depth.
			enemy[i].transform.DOMove(new Vector3(-2.45f,2.8f-i*0.7f,0f)*tile,1.5f).SetDelay(4f+TIME+i*0.1f);
			Vector3[] waypoints1 = new Vector3[waypoints.Length];
			for(int j=0;j<waypoints.Length;j++)
			{
				waypoints1[j].x=-waypoints[j].x;
				waypoints1[j].y=waypoints[j].y;
				waypoints1[j].z=waypoints[j].z;
			}
			enemy2[i].transform.position=waypoints1[0];
			enemy2[i].transform.DOPath(waypoints1, 4f + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
			enemy2[i].transform.DOMove(new Vector3(2.45f,2.8f-i*0.7f,0f)*tile,1.5f).SetDelay(4f+TIME+i*0.1f);
		}
	}
	void Nhom3(GameObject[] enemy,GameObject[] enemy2)
	{
		for (int i = 0; i < 5; i++) {
			Vector3[] waypoints = new Vector3[4]{new Vector3(0.7065408f,6.975314f,90.0f),new Vector3(-2.224823f,1.462199f,90.0f),new Vector3(0.1148902f,-1.738098f,90.0f),new Vector3(1.728485f,-1.038873f,90.0f)};
			enemy[i].transform.position=waypoints[0];
			for(int j=0;j<waypoints.Length;j++)
			{
				waypoints[j]*=Done_GameController.Current.heSoTiLeManHinh;
			}
			enemy[i].transform.position=waypoints[0];
			enemy[i].transform.DOPath(waypoints, 4f + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
			enemy[i].transform.DOMove(new Vector3(1.05f,2.8f-i*0.7f,0f)*tile,1.5f).SetDelay(4f+TIME+i*0.1f);
			Vector3[] waypoints1 = new Vector3[waypoints.Length];
			for(int j=0;j<waypoints.Length;j++)
			{
				waypoints1[j].x=-waypoints[j].x;
				waypoints1[j].y=waypoints[j].y;
				waypoints1[j].z=waypoints[j].z;
			}
			enemy2[i].transform.position=waypoints1[0];
			enemy2[i].transform.DOPath(waypoints1, 4f + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
			enemy2[i].transform.DOMove(new Vector3(-1.05f,2.8f-i*0.7f,0f)*tile,1.5f).SetDelay(4f+TIME+i*0.1f);
		}
	}
	void Nhom4(GameObject[] enemy,GameObject[] enemy2)
	{
		for (int i = 0; i < 5; i++) {
			Vector3[] waypoints = new Vector3[5]{new Vector3(-3.839019f,1.273192f,90.0f),new Vector3(-2.063441f,3.022213f,90.0f),new Vector3(-1.095466f,1.193654f,90.0f),new Vector3(1.486414f,2.995648f,90.0f),new Vector3(2.401051f,1.220382f,90.0f)};
			for(int j=0;j<waypoints.Length;j++)
			{
				waypoints[j]*=Done_GameController.Current.heSoTiLeManHinh;
			}
			enemy[i].transform.position=waypoints[0];
			enemy[i].transform.DOPath(waypoints, 4f + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
			enemy[i].transform.DOMove(new Vector3(1.75f,2.8f-i*0.7f,0f)*tile,1.5f).SetDelay(4f+TIME+i*0.1f);
			Vector3[] waypoints1 = new Vector3[waypoints.Length];
			for(int j=0;j<waypoints.Length;j++)
			{
				waypoints1[j].x=-waypoints[j].x;
				waypoints1[j].y=waypoints[j].y;
				waypoints1[j].z=waypoints[j].z;
			}
			enemy2[i].transform.position=waypoints1[0];
			enemy2[i].transform.DOPath(waypoints1, 4f + TIME, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
			enemy2[i].transform.DOMove(new Vector3(-1.75f,2.8f-i*0.7f,0f)*tile,1.5f).SetDelay(4f+TIME+i*0.1f);
		}
	}
	/// <summary>
	/// The pairs start 0, 2, 3 and 4 s after enable, and each pair's tweens add their own delays.
	/// The last settle move of Nhom4 therefore begins about 8.4 s plus TIME after enable.
	/// </summary>
	IEnumerator thuchien()
	{
		Nhom1(enemy0,enemy1);
		yield return new WaitForSeconds(2f);
		Nhom2 (enemy2, enemy3);
		yield return new WaitForSeconds(1f);
		Nhom3 (enemy4, enemy5);
		yield return new WaitForSeconds(1f);
		Nhom4 (enemy6, enemy7);
	}
}
