/*
 * Drops five sets of five enemies from above the screen into rows and fans each row out sideways
 * into five columns. Tachnhom fills the set arrays from the first 25 children of the first
 * "group1" child before tong starts. tong then starts one Turn coroutine per set, a second apart,
 * with rows at y 0.8 up to 4.0 times the screen ratio.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class Type25 : MonoBehaviour {

	GameObject group;
	
	private float tile;
	private float TIME;

	GameObject[] enemy = new GameObject[25];
	GameObject[] enemy0=new GameObject[5];
	GameObject[] enemy1=new GameObject[5];
	GameObject[] enemy2=new GameObject[5];
	GameObject[] enemy3=new GameObject[5];
	GameObject[] enemy4=new GameObject[5];
	
	
	
	void Awake () {
		tile = Done_GameController.Current.heSoTiLeManHinh;
		
		group = GameObject.FindGameObjectWithTag ("group1").transform.GetChild(0).gameObject;
	}
	
	void OnEnable()
	{
		TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;

		Tachnhom();
		StartCoroutine(tong());
	}
	
	IEnumerator Turn(GameObject[] enemyk,float tungdo)
	{

		for (int i = 0; i < 5; i++) {
			// All five start stacked at (0, 8*tile). The drops take 0.5 + TIME seconds, with
			// delays of 0.5, 0, 0, 0.25 and 0.25 for enemies 0-4.
			enemyk[i].transform.position=Vector3.up*8f*tile;
		}
		
		Tween turn1 = enemyk[0].transform.DOMoveY (tungdo * tile, 0.5f+TIME,false)
			.SetDelay (0.5f)
			.SetEase(Ease.Linear);
		
		Tween turn2 = enemyk[1].transform.DOMoveY (tungdo * tile, 0.5f+TIME,false)
			.SetDelay (0f)
			.SetEase(Ease.Linear);
		
		enemyk[2].transform.DOMoveY (tungdo * tile, 0.5f+TIME,false)		
			.SetDelay (0f)
			.SetEase(Ease.Linear);
		
		Tween turn3 = enemyk[3].transform.DOMoveY (tungdo * tile, 0.5f+TIME,false)
			.SetDelay (0.25f)
			.SetEase(Ease.Linear);
		
		enemyk[4].transform.DOMoveY (tungdo * tile, 0.5f+TIME,false)
			.SetDelay (0.25f)
			.SetEase(Ease.Linear);
		
		
		// Waiting on turn2 and then turn3 orders the fan-out. With TIME 0, enemies 1 and 2 land at
		// 0.5 s and reach x -0.9 and 0.9 by 0.75 s. Enemies 3 and 4 land at 0.75 s and reach -1.8
		// and 1.8 by 1.25 s. Enemy 0 lands at 1 s and stays at x 0.
		yield return turn2.WaitForCompletion ();
		enemyk[1].transform.DOMoveX (-0.9f * tile, 0.25f+TIME,false);
		
		enemyk[2].transform.DOMoveX (0.9f * tile, 0.25f+TIME,false);
		
		yield return turn3.WaitForCompletion ();
		enemyk[3].transform.DOMoveX (-1.8f * tile, 0.5f+TIME,false);
		
		enemyk[4].transform.DOMoveX (1.8f * tile, 0.5f+TIME,false);
		
	}
	
	IEnumerator tong()
	{
		StartCoroutine (Turn (enemy0,0.8f));
		yield return new WaitForSeconds (1);
		StartCoroutine (Turn (enemy1,1.6f));
		yield return new WaitForSeconds (1);
		StartCoroutine (Turn (enemy2,2.4f));
		yield return new WaitForSeconds (1);
		StartCoroutine (Turn (enemy3,3.2f));
		yield return new WaitForSeconds (1);
		StartCoroutine (Turn (enemy4,4f));
		
	}
	
	void Tachnhom()
	{
		for (int i = 0; i < 25; i++) {
			enemy [i] = group.transform.GetChild(i).gameObject;
			if(i/5==0)
			{
				enemy0[i]=enemy[i];
			}
			else if(i/5==1)
			{
				enemy1[i%5]=group.transform.GetChild(i).gameObject;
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
		}
	}
}
