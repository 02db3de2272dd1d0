/*
 * Flies three groups of twelve children out of one spawn point into two-sided columns, with one
 * group every 0.5 s. Awake scales the slot table by the screen factor once. OnEnable reads the
 * wave's TIME from the parent's second child, builds the slot columns and starts the coroutine.
 */
using UnityEngine;
using System.Collections;

using DG;
using DG.Tweening;
public class Type17 : MonoBehaviour {

	private float tile;
	private float TIME;
	private Vector3[] vitri = {
						new Vector3(-0.8f,3.2f,0),new Vector3(-0.8f,2.4f,0),new Vector3(-0.8f,1.6f,0),new Vector3(-0.8f,0.8f,0),new Vector3(-0.8f,0,0),
						new Vector3(-0.8f,-0.8f,0),new Vector3(0.8f,3.2f,0),new Vector3(0.8f,2.4f,0),new Vector3(0.8f,1.6f,0),new Vector3(0.8f,0.8f,0),
						new Vector3(0.8f,0,0),new Vector3(0.8f,-0.8f,0)
					 };
	Vector3[,] toado = new Vector3[12,3];
	float timeRun1 = 2f;
	GameObject[] listgroup1 = new GameObject[3];
	void Awake () {
		tile = Done_GameController.Current.heSoTiLeManHinh;
		for(int i=0;i<3;i++)
		listgroup1[i] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(i).gameObject; 
		for (int i = 0; i < 12; i++) {
			vitri[i] *= tile;
		}
	}
	void OnEnable(){
		TIME =transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		// The base 2 s plus this wave's TIME, the same on every enable.
		timeRun1 = 2f + TIME;
		// Column k keeps the row's y and multiplies its x by k+1. For example, vitri[0] is
		// (-0.8,3.2)*tile, so its three slots have x of -0.8, -1.6 and -2.4 times tile.
		for (int i = 0; i < 12; i++) {
			toado[i,0].x = vitri[i].x;
			toado[i,0].y = vitri[i].y;
			toado[i,1].x = vitri[i].x*2;
			toado[i,1].y = vitri[i].y;
			toado[i,2].x = vitri[i].x*3;
			toado[i,2].y = vitri[i].y;
		}
		StartCoroutine(Instiate_Enemy());
	}
	IEnumerator Instiate_Enemy(){
		int n= listgroup1.Length;
		for(int j = 0; j <n; j++){
			for (int i = 0; i < 12; i++)  {
				GameObject[,] hazard = new GameObject[12,n];
				hazard[i,j] = listgroup1[j].transform.GetChild(i).gameObject;
				hazard[i,j].transform.position =  new Vector3(0,1.2f,0)*tile;
				// Group j takes column 2-j, so the first group fills the outermost x.
				hazard[i,j].transform.DOMove (toado[i,2-j],timeRun1,false);
			}
			yield return new WaitForSeconds(0.5f);
		}
	}
}
