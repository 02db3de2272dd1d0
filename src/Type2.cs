/*
 * Flies two groups from the bottom corners into stacked columns after a 1 s wait: the left group
 * starts from (-5,-5) and the right group from (5,-5). Each column holds five ships that leave
 * setdelay apart, and each column starts one setdelay after the one before it. On enable,
 * timespace gets the wave's TIME added. Run from the base class is called only when the parent's
 * second child has isfindPlayer false and isdanduoi 0.
 */
using UnityEngine;
using System.Collections;

using DG;
using DG.Tweening;
public class Type2 : LV1_W1_ALL{

	private const float setdelay = 0.6f; 
	float tile;
	float TIME;
	GameObject[] group = new GameObject[2];
	float timespace = 2f;
	void Awake () {
		tile = Done_GameController.Current.heSoTiLeManHinh;
		// group[0], which Turn1 moves to the left, is child 1, and group[1] is child 0.
		group[0] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(1).gameObject;
		group[1] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(0).gameObject;
	
	}
	void OnDisable(){
		// Resetting here keeps the += in OnEnable from piling up over repeated enables.
		timespace = 2f;
	}
	void OnEnable(){
		TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		timespace += TIME;
		StartCoroutine(Turn1(group[0]));
		StartCoroutine(Turn2(group[1]));
		timerun = 0.7f;
		delay1 = 8f;
		if(!transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isfindPlayer && transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isdanduoi==0)
			Run(group);
	}
	IEnumerator Turn1(GameObject group1){
		int groupChild = group1.transform.childCount;
		GameObject[] hazards = new GameObject[15];
		for(int i=0;i<groupChild;i++)
			hazards[i] = group1.transform.GetChild(i).gameObject;
		for(int i=0;i< groupChild;i++){
			hazards[i].transform.position = (Vector3.left+Vector3.down)*5;          
		}
		yield return new WaitForSeconds (1f);
		for (int i = 0; i < 5; i++) {
			hazards [i].transform.DOMove (new Vector3(-0.7f,(4-i)*0.7f,0)*tile, timespace, false).SetDelay (i*setdelay).SetEase(Ease.Linear);
		}
		for (int i = 5; i < 10; i++) {
			// For example, child 7 goes to (-1.4, 2*0.7)*tile with a delay of 3*0.6 = 1.8 s.
			hazards [i].transform.DOMove (new Vector3(-1.4f,(9-i)*0.7f,0)*tile, timespace, false).SetDelay ((1+i-5)*setdelay).SetEase(Ease.Linear);
		}
		for (int i = 10; i < groupChild; i++) {
			hazards [i].transform.DOMove (new Vector3(-2.1f,(14-i)*0.7f,0)*tile, timespace, false).SetDelay ((2+i-10)*setdelay).SetEase(Ease.Linear);
		}
	}
	IEnumerator Turn2(GameObject group1){
		int groupChild = group1.transform.childCount;
		GameObject[] hazards = new GameObject[20];
		for(int i=0;i<groupChild;i++)
			hazards[i] = group1.transform.GetChild(i).gameObject;
		for(int i=0;i< groupChild;i++){
			hazards[i].transform.position = (Vector3.right+Vector3.down)*5;          
		}
		yield return new WaitForSeconds (1f);
		for (int i = 0; i < 5; i++) {
			// Slots past the group's child count stay null, so a smaller group is skipped there.
			if (hazards [i] != null) {
				// The x here is 0 whatever the tile, so this column sits on the centre line.
				hazards [i].transform.DOMove (new Vector3(0*tile,(4-i)*0.7f,0)*tile, timespace, false).SetDelay (i*setdelay).SetEase(Ease.Linear);
			}
		}
		for (int i = 5; i < 10; i++) {
			if (hazards [i] != null) {
				hazards [i].transform.DOMove (new Vector3(0.7f,(9-i)*0.7f,0)*tile, timespace, false).SetDelay ((1+i-5)*setdelay).SetEase(Ease.Linear);
			}
		}
		for (int i = 10; i < 15; i++) {
			if (hazards [i] != null) {
				hazards [i].transform.DOMove (new Vector3(1.4f,(14-i)*0.7f,0)*tile, timespace, false).SetDelay ((2+i-10)*setdelay).SetEase(Ease.Linear);
			}
		}
		for (int i = 15; i < groupChild; i++) {
			if (hazards [i] != null) {
				hazards [i].transform.DOMove (new Vector3(2.1f,(19-i)*0.7f,0)*tile, timespace, false).SetDelay ((3+i-15)*setdelay).SetEase(Ease.Linear);
			}
		}
	}
}
