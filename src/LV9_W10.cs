/*
 * Flies groups of 12 children from (0, 1.2) into two side columns, launching one group every half
 * second. OnEnable builds the target grid, then the coroutine starts each group's tweens.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class LV9_W10 : MonoBehaviour {

	public GameObject[] listgroup1;
	public GameObject enemy;
	Vector3 [] vitri=new Vector3[12]{ new Vector3 (-0.8f, 3.2f, 0.0f),
		new Vector3 (-0.8f, 2.4f, 0.0f),
		new Vector3 (-0.8f, 1.6f, 0.0f),
		new Vector3 (-0.8f, 0.8f, 0.0f),
		new Vector3 (-0.8f, 0.0f, 0.0f),
		new Vector3 (-0.8f, -0.8f, 0.0f),

		new Vector3 (0.8f, 3.2f, 0.0f),
		new Vector3 (0.8f, 2.4f, 0.0f),
		new Vector3 (0.8f, 1.6f, 0.0f),
		new Vector3 (0.8f, 0.8f, 0.0f),
		new Vector3 (0.8f, 0.0f, 0.0f),
		new Vector3 (0.8f, -0.8f, 0.0f)};
	[HideInInspector] public int tongso;
	Vector3 [,] toado=new Vector3[12,3];
	Transform [] chuaenemy = new Transform[30];
	void OnEnable()
	{
		// toado[i, c] keeps vitri's y and multiplies its x by c + 1, so row 0 of the left column
		// gives (-0.8, 3.2), (-1.6, 3.2) and (-2.4, 3.2).
		for(int i=0; i<12; i++)
		{
			toado [i, 0].x = vitri [i].x;
			toado [i, 0].y = vitri [i].y;
			toado [i, 1].x = vitri [i].x*2;
			toado [i, 1].y = vitri [i].y;
			toado [i, 2].x = vitri [i].x*3;
			toado [i, 2].y = vitri [i].y;
		}
		StartCoroutine (Instiate_Enemy ());

	}
	IEnumerator Instiate_Enemy()
	{
		for (int i = 0; i < listgroup1.Length; i++) 
		{
			for (int j = 0; j < 12; j++) {
				GameObject[,] hazard = new GameObject[12, listgroup1.Length];
				hazard [j, i] =listgroup1[i].transform.GetChild (j).gameObject;
				hazard [j, i].transform.position = new Vector3 (0.0f, 1.2f, 0.0f);
				// Group i goes to column 2 - i, so the first group lands widest at x = ±2.4 and
				// the third at ±0.8. listgroup1 may therefore hold at most three groups, and each
				// needs at least 12 children.
				hazard [j, i].transform.DOMove (toado [j, 2 - i], 2f);

			}
			yield return new WaitForSeconds (0.5f);
		}
	}


}
