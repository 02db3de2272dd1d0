/*
 * Takes the 35 children of the first "group1" child, splits them into seven sets of five, and
 * flies each set along a three-point arc from a column at x = -3.2 to a column at its own x. Sets
 * start 0.2 s apart. Arcs alternate direction: sets 0, 2, 4 and 6 bulge upward and the others
 * downward, with the row order flipped to match. TIME from the sibling EnemyLevel1_2 lengthens
 * each arc's duration.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class Type23 : MonoBehaviour {
	
	private int ss;

	private float tile;
	private float TIME;

	GameObject[] group= new GameObject[1];
	
	
	private float time_move=2f;  // time in line move1
	private float wait=0.2f;
	Vector3[] idle= new Vector3[5];

	
	
	void Awake () {
		group[0] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild(0).gameObject;

		tile = Done_GameController.Current.heSoTiLeManHinh;
	}
	
	void OnEnable()
	{
		TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		time_move = 2f + TIME;
		StartCoroutine(Tachnhom());
	}
	
	void Turn1(GameObject[] enemy,float hoanhdo,bool a)
	{
		Vector3[] begin=new Vector3[5];
		for (int i = 0; i < 5; i++) {
			if(a)
			{
				// Each enemy starts at idle and ends at begin. With a true, i = 0 starts highest
				// (y 4) and ends lowest (y 0.8), so the rows cross in flight.
				begin[i] =new Vector3 (hoanhdo, 0.8f+i*0.8f, 0)*tile;
				idle[i]=new Vector3(-3.2f,4f-0.8f*i,0)*tile;
				ss=1;
			}
			else
			{
				begin[i] =new Vector3 (hoanhdo, 4f-i*0.8f, 0)*tile;
				idle[i]=new Vector3(-3.2f,0.8f+0.8f*i,0)*tile;
				ss=-1;
			}
		}
		for (int i = 0; i < 5; i++) {
			// The middle point lifts the midpoint by ss*2.4*tile. For example, a true, hoanhdo 2.4
			// and i = 0 give midpoint (-0.4, 2.4), raised to (-0.4, 4.8), all times tile.
			Vector3[] way={idle[i],(idle[i]+begin[i])/2+new Vector3 (0,ss*2.4f, 0)*tile,begin[i]};
			enemy [i].transform.position = idle[i];
			enemy [i].transform.DOPath(way, time_move,PathType.CatmullRom,PathMode.Ignore,10,Color.blue)
				.SetDelay(i*0.08f)
				.SetEase(Ease.Linear);
		}

	}
	
	IEnumerator Tachnhom()
	{
		
		GameObject[] enemy = new GameObject[35];
		GameObject[] enemy0=new GameObject[5];
		GameObject[] enemy1=new GameObject[5];
		GameObject[] enemy2=new GameObject[5];
		GameObject[] enemy3=new GameObject[5];
		GameObject[] enemy4=new GameObject[5];
		GameObject[] enemy5=new GameObject[5];
		GameObject[] enemy6=new GameObject[5];
		// Needs at least 35 children; child i goes to set i / 5 at index i % 5.
		for (int i = 0; i < 35; i++) {
			enemy [i] = group[0].transform.GetChild(i).gameObject;
			if(i/5==0)
			{
				enemy0[i]=group[0].transform.GetChild(i).gameObject;
			}
			else if(i/5==1)
			{
				enemy1[i%5]=group[0].transform.GetChild(i).gameObject;
			}
			else if(i/5==2)
			{
				enemy2[i%5]=group[0].transform.GetChild(i).gameObject;
			}
			else if(i/5==3)
			{
				enemy3[i%5]=group[0].transform.GetChild(i).gameObject;
			}
			else if(i/5==4)
			{
				enemy4[i%5]=group[0].transform.GetChild(i).gameObject;
			}
			else if(i/5==5)
			{
				enemy5[i%5]=group[0].transform.GetChild(i).gameObject;
			}
			else if(i/5==6)
			{
				enemy6[i%5]=group[0].transform.GetChild(i).gameObject;
			}
		}
		

		
		Turn1 (enemy0,2.4f,true);

		
		yield return new WaitForSeconds (wait);
		
		Turn1 (enemy1,1.6f,false);
		
		
		yield return new WaitForSeconds (wait);
		
		Turn1 (enemy2,0.8f,true);

		yield return new WaitForSeconds (wait);

		Turn1 (enemy3,0,false);

		yield return new WaitForSeconds (wait);
		Turn1 (enemy4,-0.8f,true);

		yield return new WaitForSeconds (wait);
		Turn1 (enemy5,-1.6f,false);
		
		yield return new WaitForSeconds (wait);
		Turn1 (enemy6,-2.4f,true);
		
	}
}
