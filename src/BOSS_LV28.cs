/*
 * Four seconds after each enable, picks one of three shot controllers under the third child and
 * starts it, choosing by the boss's delay_each_turn_fire value; disabling hides all three again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BOSS_LV28 : MonoBehaviour {

	void OnEnable()
	{
		StartCoroutine(SetfireRate());
	}
	private IEnumerator SetfireRate()
	{
		yield return new WaitForSeconds(4);
		// The values 2.5, 1.8 and 1 select children 0, 1 and 2. Any other value, or a missing
		// Infomation_of_boss, starts nothing.
		if(GetComponent<Infomation_of_boss>()!=null)
		{
			if(GetComponent<Infomation_of_boss>().delay_each_turn_fire == 2.5f)
			{
				transform.GetChild(2).GetChild(0).gameObject.SetActive(true);
				transform.GetChild(2).GetChild(0).GetComponent<UbhShotCtrl>().StartShotRoutine();
			}
			else 
			if(GetComponent<Infomation_of_boss>().delay_each_turn_fire == 1.8f)
			{
				transform.GetChild(2).GetChild(1).gameObject.SetActive(true);
				transform.GetChild(2).GetChild(1).GetComponent<UbhShotCtrl>().StartShotRoutine();
			}
			else
			if(GetComponent<Infomation_of_boss>().delay_each_turn_fire == 1f)
			{
				transform.GetChild(2).GetChild(2).gameObject.SetActive(true);
				transform.GetChild(2).GetChild(2).GetComponent<UbhShotCtrl>().StartShotRoutine();
			}
		}
	}
	private void OnDisable()
	{
		// All three are deactivated, so the next enable begins with none active, whichever one was
		// chosen before.
		transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
		transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
		transform.GetChild(2).GetChild(2).gameObject.SetActive(false);
	}
}
