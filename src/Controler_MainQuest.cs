using UnityEngine;

/// <summary>
/// Refreshes every quest panel under All each time it is shown.
/// </summary>
public class Controler_MainQuest : MonoBehaviour {
	public GameObject All;
	/// <summary>
	/// Holds at most 50 quests; more children would run past the array.
	/// </summary>
	GameObject [] type = new GameObject[50];
	void Awake()
	{
		int k = All.transform.childCount;
		for (int i = 0; i < k; i++) {
			type [i] = All.transform.GetChild (i).transform.gameObject;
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
			type[i].transform.GetComponent<Controller_Each_Quest> ().SetProgress ();
		}

	}
}
