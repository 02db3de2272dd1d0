/*
 * Sends four groups across each other in turn, time_wait seconds apart. In each Turn, children 0
 * to 4 start on a left arc and children 5 to 9 on its mirror. Each child flies through mid to a
 * point on the far side, in a column whose x comes from the argument. Any child past index 9 is
 * not moved.
 */
using UnityEngine;
using System.Collections;
using DG;
using DG.Tweening;
public class Type20 : MonoBehaviour {
	float tile;
	float TIME;
	public float time_wait;
	float time_move = 2f;
	float a = 0.7f;
	float[] y = new float[5];
	Vector3[] idle_left = new Vector3[5];
	Vector3[] idle_right = new Vector3[5];
	GameObject[] group = new GameObject[4];
	Vector3 mid = new Vector3(0,2.1f,0);
	void Awake () {
		tile = Done_GameController.Current.heSoTiLeManHinh;
		for(int i=0;i<4;i++)
		group[i] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(i).gameObject;
		mid *= tile;
	}
	void OnEnable(){
		TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		time_move = 2f + TIME;
		SetVector ();
		StartCoroutine (run (time_wait));
	}
	void SetVector(){
		idle_left [0] = new Vector3 (-4, 4.4f, 0)*tile;
		idle_left [1] = new Vector3 (-4.47f, 3.38f, 0)*tile;
		idle_left [2] = new Vector3 (-4.65f, 2.1f, 0)*tile;
		idle_left [3] = new Vector3 (-4.47f, 0.82f, 0)*tile;
		idle_left [4] = new Vector3 (-4, -0.2f, 0)*tile;
		for (int i = 0; i < 5; i++) {
			// idle_right is idle_left reflected through mid, so (-4,4.4)*tile gives (4,-0.2)*tile.
			// The y values run from 0.7 to 3.5 times tile.
			idle_right[i] = mid*2 - idle_left[i];
			y[i] = (0.7f+i*0.7f)*tile;
		}
	}

	IEnumerator run(float time){
		// The x values step by 0.7 toward the centre, so group 0 ends in columns at ±2.45*tile and
		// group 3 at ±0.35*tile.
		Turn (group [0], -2.45f * tile);
		yield return new WaitForSeconds (time);
		Turn (group [1], -1.75f * tile);
		yield return new WaitForSeconds (time);
		Turn (group [2], -1.05f * tile);
		yield return new WaitForSeconds (time);
		Turn (group [3], -0.35f * tile);
	}
	void Turn(GameObject group, float hoanhdotrai){
		Vector3[] idle_left1 = new Vector3[5];
		Vector3[] idle_right1 = new Vector3[5];
		for(int i=0;i<5;i++){
			idle_left1[i] = new Vector3(hoanhdotrai,y[i],0);
			idle_right1[i] = new Vector3(-hoanhdotrai,y[i],0);
		}
		int childCount = group.transform.childCount;
		GameObject[] enemy = new GameObject[childCount];
		for(int i=0;i<childCount;i++){
			enemy[i] = group.transform.GetChild(i).gameObject;
		}
		for (int i = 0; i < 5; i++) {
			// Ships from the left end at -hoanhdotrai, on the right side, and ships from the right
			// end at hoanhdotrai.
			Vector3[] movepos = new Vector3[3] { idle_left[i % 5], mid, idle_right1 [i % 5] };
			enemy[i % 5].transform.position = idle_left[i % 5];          
			enemy[i % 5].transform.DOPath (movepos, time_move, PathType.CatmullRom, PathMode.Ignore, 10, Color.green).SetDelay(0f).SetEase(Ease.Linear);
		}
		for (int i = 5; i < 10; i++) {
			Vector3[] movepos = new Vector3[3] { idle_right[i - 5], mid, idle_left1 [i - 5] };
			enemy[i].transform.position = idle_right[i - 5];          
			enemy[i].transform.DOPath (movepos, time_move, PathType.CatmullRom, PathMode.Ignore, 10, Color.green).SetDelay(0f).SetEase(Ease.Linear);
		}
	}
}
