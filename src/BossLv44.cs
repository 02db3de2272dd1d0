using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Scales the gaps between shots of one controller by difficulty, then starts it.
/// </summary>
public class BossLv44 : MonoBehaviour {
	List<float> delayGoc;
	void OnEnable()
	{
		StartCoroutine(setfireRate());
	}
		private IEnumerator setfireRate()
	{
		// Waits one frame before reading the fire delay.
		yield return null;
		if(GetComponent<Infomation_of_boss>()!=null)
		{
			// The authored delays are kept on the first enable, so every enable scales the same base.
			if(delayGoc == null)
				delayGoc = transform.GetChild(2).GetChild(0).GetComponent<UbhShotCtrl>()._ShotList.ConvertAll(s => s._AfterDelay);
			for(int _dem = 0;_dem < transform.GetChild(2).GetChild(0).GetComponent<UbhShotCtrl>()._ShotList.Count;_dem++)
			{
				transform.GetChild(2).GetChild(0).GetComponent<UbhShotCtrl>()._ShotList[_dem]._AfterDelay = delayGoc[_dem];
				if(GetComponent<Infomation_of_boss>().delay_each_turn_fire == 2.5f)
					{
						// Multiplying by one leaves the easiest level at its authored timing.
						transform.GetChild(2).GetChild(0).GetComponent<UbhShotCtrl>()._ShotList[_dem]._AfterDelay*=1;
					}
					else 
					if(GetComponent<Infomation_of_boss>().delay_each_turn_fire == 1.8f)
					{
						// Scaled from the authored delay on every enable, for example 1.0 becomes 0.8 each time.
						transform.GetChild(2).GetChild(0).GetComponent<UbhShotCtrl>()._ShotList[_dem]._AfterDelay*=0.8f;
					}
					else
					if(GetComponent<Infomation_of_boss>().delay_each_turn_fire == 1f)
					{
						transform.GetChild(2).GetChild(0).GetComponent<UbhShotCtrl>()._ShotList[_dem]._AfterDelay*=0.7f;
					}	
			}
		}
		yield return new WaitForSeconds(4);
		transform.GetChild(2).GetChild(0).GetComponent<UbhShotCtrl>().StartShotRoutine();
	}
}
