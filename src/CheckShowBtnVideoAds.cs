/*
 * On each enable, makes the Button clickable only when an ad is loaded; otherwise disables it and
 * requests new loads.
 */
using UnityEngine;

using UnityEngine.UI;

public class CheckShowBtnVideoAds : MonoBehaviour
{

	void OnEnable()
	{
		CheckVid();
	}

    void CheckVid()
    {
		if (CC_Ad.Current.AdsIsLoaded)
		{
			GetComponent<Button>().interactable = true;
		}
		else
		{
			GetComponent<Button>().interactable = false;
			CC_Ad.Current.LoadVideo();
			CC_Ad.Current.LoadAgainFanVideo();
		}
    }
}
