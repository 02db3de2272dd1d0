/*
 * Runs 30 enemies from a shared container along one zigzag route and parks them in six columns of
 * five. Awake scales the shared route. OnEnable reads TIME, then Tachnhom splits the first 30
 * children into six arrays. The thuchien coroutine starts three pairs 0.3 s apart. Nhom1 sends one
 * array along the route and Nhom2 sends its partner along the x-mirrored copy, so each pair
 * settles into columns placed evenly on either side of x 0.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using GameSparks.Core;

public class Type34 : MonoBehaviour
{
	float tile;
	float TIME;
	GameObject[] group = new GameObject[1];
	GameObject[] enemy=new GameObject[30];
	GameObject[] enemy0=new GameObject[5];
	GameObject[] enemy1=new GameObject[5];
	GameObject[] enemy2=new GameObject[5];
	GameObject[] enemy3=new GameObject[5];
	GameObject[] enemy4=new GameObject[5];
	GameObject[] enemy5=new GameObject[5];
	/// <summary>
	/// Ten corner points joined by straight segments: in from x -6, down to y -4.5, then back and
	/// forth, climbing 0.9 each pass, up to y -1.8. The last x is overwritten for each group.
	/// </summary>
	Vector3[] waypoints=new Vector3[10]{new Vector3(-6f, 2f, 90f),new Vector3(-2.25f,2f,90.0f),new Vector3(-2.25f,-4.5f,90.0f),new Vector3(2.25f,-4.5f,90.0f),
		new Vector3(2.25f,-3.6f, 90.0f),new Vector3(-2.25f,-3.6f,90.0f),new Vector3(-2.25f,-2.7f,90.0f),new Vector3(2.25f,-2.7f,90.0f),
		new Vector3(2.25f,-1.8f,90.0f),new Vector3(0.0f,-1.8f,90.0f)};
	void Awake()
	{
		tile=Done_GameController.Current.heSoTiLeManHinh;
		group[0]=GameObject.FindGameObjectWithTag("group1").transform.GetChild(0).gameObject;
		for(int j=0;j<waypoints.Length;j++)
		{
			waypoints[j]*=Done_GameController.Current.heSoTiLeManHinh;
		}
	}
	void Tachnhom()
	{
		for(int i=0;i<30;i++)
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
		}
	}

	void OnEnable()
	{
		TIME=transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		Tachnhom();
		StartCoroutine(thuchien());
	}
	/// <summary>
	/// Writes hoanhdo into the shared route's last point so the path finishes in this group's
	/// column. The value stays in the field for later calls.
	/// </summary>
	void Nhom1(GameObject[] enemy,float hoanhdo)
	{
		waypoints[waypoints.Length-1].x=hoanhdo;
		for (int i = 0; i < 5; i++) {
			enemy[i].transform.position=waypoints[0];
			enemy[i].transform.DOPath(waypoints, 4f + TIME, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
			// hoanhdo arrives already scaled, while the row y is scaled here, giving rows at 2.7,
			// 1.8, 0.9, 0 and -0.9 before scaling.
			enemy[i].transform.DOMove(new Vector3(hoanhdo,(2.7f-i*0.9f)*tile,0f),1.5f).SetDelay(4f+i*0.1f);
		}
	}
	void Nhom2(GameObject[] enemy2,float hoanhdo)
	{
		for (int i = 0; i < 5; i++) {
			Vector3[] waypoints1 = new Vector3[waypoints.Length];
			for(int j=0;j<waypoints.Length;j++)
			{
				waypoints1[j].x=-waypoints[j].x;
				waypoints1[j].y=waypoints[j].y;
				waypoints1[j].z=waypoints[j].z;
			}
			waypoints1[waypoints1.Length-1].x=hoanhdo;
			enemy2[i].transform.position=waypoints1[0];
			enemy2[i].transform.DOPath(waypoints1, 4f + TIME, PathType.Linear, PathMode.Ignore, 10, Color.blue).SetDelay(i*0.1f).SetEase(Ease.Linear);
			enemy2[i].transform.DOMove(new Vector3(hoanhdo,(2.7f-i*0.9f)*tile,0f),1.5f).SetDelay(4f+i*0.1f);
		}
	}
	IEnumerator thuchien()
	{
		// The columns are 0.9 apart, from ±0.45 out to ±2.25 times tile, and the inner pair goes
		// first.
		Nhom1(enemy0,0.45f*tile);
		Nhom2 (enemy1, -0.45f*tile);
		yield return new WaitForSeconds(0.3f);
		Nhom1(enemy2,1.35f*tile);
		Nhom2 (enemy3, -1.35f*tile);
		yield return new WaitForSeconds(0.3f);
		Nhom1(enemy4,2.25f*tile);
		Nhom2 (enemy5, -2.25f*tile);
	}
}
