/*
 * Refreshes every quest row under All on each enable by calling SetProgress on its
 * Controller_Each_Quest; the cache holds at most 50 children.
 */
using UnityEngine;

public class Controler_MainQuest : MonoBehaviour {
	public GameObject All;
	GameObject [] quests = new GameObject[50];
	void Awake()
	{
		int k = All.transform.childCount;
		for (int i = 0; i < k; i++) {
			quests [i] = All.transform.GetChild (i).gameObject;
		}
	}
	void OnEnable()
	{
		SetUpChild ();
	}
	void SetUpChild()
	{
		int k = All.transform.childCount;
		for (int i = 0; i < k; i++) {
			quests[i].GetComponent<Controller_Each_Quest> ().SetProgress ();
		}

	}
}
