/*
 * Does two jobs for a boss: an on-demand gem roll, and a repeating present drop.
 * GiveGemOnBossEndLess derives a difficulty tier from the current wave, RandomCoin sets the chance
 * and count, and RandomGiveGem makes a single roll. Separately, while the object is enabled and
 * not in test mode, Update starts rd each time isrd is true. rd waits twice delay_each_turn_fire
 * and then tries to spawn a present.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Infomation_of_boss : MonoBehaviour {

	public GameObject[] type;
	GameObject chuadan;
	int WaveEndLess, LevelOfDifficultBoss;
	float ProbabilityGiveGems;
	int CountGemGive;
	public float delay_each_turn_fire =2.5f;
	bool isrd = true;
	void Awake()
	{
		chuadan = GameObject.FindGameObjectWithTag ("chuadandich");
	}
	void OnEnable()
	{
		// Re-enabling restores the flag, so the drop cycle restarts.
		isrd = true;
	}
	void OnDisable()
	{
		isrd = false;
	}
	public void GiveGemOnBossEndLess()
	{
		WaveEndLess = Done_GameController.Current.soJalnolioWave;
		// Every five waves form one tier: waves 1-5 give tier 1, and wave 12 gives 11/5+1 = 3.
		LevelOfDifficultBoss = (WaveEndLess - 1) / 5 + 1;
		RandomCoin (LevelOfDifficultBoss);
		RandomGiveGem ();
	}
		void RandomCoin(int LevelOfDifficultBoss)
		{
			// A tier above 10 matches no case, so the previous chance and count stay (zero before
			// the first assignment).
			switch (LevelOfDifficultBoss) {
			case 1:
				ProbabilityGiveGems = 0.3f;
				CountGemGive = 1;
				break;
		case 2:
				ProbabilityGiveGems = 0.35f;
				CountGemGive = 1;
				break;
			case 3:
			CountGemGive = 1;
			ProbabilityGiveGems = 0.4f;
				break;
			case 4:
			CountGemGive = 1;
			ProbabilityGiveGems = 0.5f;
				break;
		case 5:
			CountGemGive = 2;
			ProbabilityGiveGems = 0.5f;
			break;
		case 6:
			CountGemGive = 2;
			ProbabilityGiveGems = 0.5f;
			break;
		case 7:
			CountGemGive = 2;
			ProbabilityGiveGems = 0.5f;
				break;
		case 8: 
			CountGemGive = 2;
			ProbabilityGiveGems = 0.5f;
				break;
		case 9:
			CountGemGive = 2;
			ProbabilityGiveGems = 0.55f;
				break;
		case 10:
			CountGemGive = 2;
			ProbabilityGiveGems = 0.55f;
				break;
			}
		}
		void RandomGiveGem()
		{
			float a = Random.Range (0f, 1f);
		// For example, tier 2 pays one gem when the roll is below 0.35.
		if (a < ProbabilityGiveGems) {
			PlayerPrefs.SetInt ("gem", PlayerPrefs.GetInt("gem")+CountGemGive);
			Done_GameController.Current.UpdateGold ();
			Done_GameController.Current.ShowGemEgect ();
		}
		}
		void RandomOfPresent()
		{
			// The integer overload excludes the upper bound, so this yields 0 to 6.
			int randompresent = Random.Range (0, 7);
		Debug.Log ("so jalnolio player" + randompresent);
		// The index is multiplied by the stored "damua" value, so index 0 or a stored zero spawns
		// nothing; index 4 with a stored 1 spawns type[4].
		int count= randompresent* PlayerPrefs.GetInt ("damua" + randompresent);
			if (count != 0) {
			GameObject qua = ObjectPool.Spawn (type [count], transform.position);
			qua.transform.SetParent (chuadan.transform);
			qua.GetComponent<MoveInLine> ().ControlSpeed (0, -1);
			qua.transform.localScale = Vector3.one * 0.15f;
		}

	}
	IEnumerator rd()
	{
		// The flag is cleared first, so Update starts no second coroutine during the wait.
		isrd = false;
		yield return new WaitForSeconds(delay_each_turn_fire*2);
		RandomOfPresent ();
		isrd = true;
	}

	void Update()
	{
		if (!ControlSkin.controlSkin.ISTEST && isrd) {
			StartCoroutine (rd ());
		}
	}
}
