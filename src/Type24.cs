/*
 * Moves 30 children of the first "group1" child, in six sets of five, from two side entry points
 * straight into columns, launching the sets in pairs 0.2 s apart. Each enable sets the move
 * duration from the sibling EnemyLevel1_2's TIME, sets the inherited timerun and delay1, and calls
 * Run only when that component reports isfindPlayer false and isdanduoi 0.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class Type24 : LV1_W1_ALL {
	
	Vector3 begin;
	private float tile;
	private float TIME;

	GameObject[] group= new GameObject[1];
	
	
	private float time_move=2f;  // time in line move1
	private float wait=0.2f;
	Vector3[] idle= new Vector3[5];
	
	
	
	void Awake () {
		tile = Done_GameController.Current.heSoTiLeManHinh;
		group[0] = GameObject.FindGameObjectWithTag ("group1").transform.GetChild(0).gameObject;
	}
	
	void OnEnable()
	{
		TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		time_move = 2f + TIME;
		StartCoroutine(Tachnhom());
		
		timerun=0.7f;
		delay1=3f;
		if(transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isfindPlayer==false && transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isdanduoi==0)
		{
			Run(group);
		}
	}
	
	void Turn1(GameObject[] enemy,float hoanhdo, bool a)
	{

		Vector3[] vitri = new Vector3[5];
		if(a)
		{
			// Sets with a true enter from the left point and sets with a false from the right. The
			// begin field is overwritten on every call.
			begin = new Vector3(-3.25f,2.7f,0)*tile;
		}
		else
		{
			begin= new Vector3(3.25f,2.7f,0)*tile;
		}
		for (int i = 0; i < 5; i++) {
			// Rows rise from y 0 in steps of 0.9 up to 3.6, and all five enemies leave the same
			// point together with no stagger.
			vitri [i] = new Vector3 (hoanhdo, i * 0.9f, 0)*tile;
		}
		
		for (int i = 0; i < 5; i++) {
			enemy[i].transform.position = begin;
			enemy [i].transform.DOMove (vitri[i], time_move,false);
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
		for (int i = 0; i < 30; i++) {
			enemy [i] = group[0].transform.GetChild(i).gameObject;

			if(i/5==0)
			{
				enemy0[i]=enemy[i];
			}
			else if(i/5==1)
			{
				enemy1[i%5]=group[0].transform.GetChild(i).gameObject;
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


		// Each pair crosses over: left entries land at positive x 2.25, 1.35 and 0.45, right
		// entries at the mirrored negatives, giving six columns 0.9 apart.
		Turn1 (enemy5,-2.25f,false);
		Turn1 (enemy0,2.25f,true);
		
		
		yield return new WaitForSeconds (wait);
		
		Turn1 (enemy4,-1.35f,false);
		Turn1 (enemy1,1.35f,true);

		
		yield return new WaitForSeconds (wait);

		Turn1 (enemy2,0.45f,true);
		Turn1 (enemy3,-0.45f,false);

		yield return new WaitForSeconds (wait);
		
	}
}
