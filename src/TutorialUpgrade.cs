/*
 * Each time it is enabled, it waits 0.1 seconds and then moves myBtnUpgrade onto the button chosen
 * by TypeOfBtn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialUpgrade : MonoBehaviour
{

    public Transform BTN_Campaign;
    public Transform BTN_Boss;
    public Transform BTN_Result;

    public GameObject myBtnUpgrade;

    //     0 - campaign && setting, 1 - boss, 2 - result
    public int TypeOfBtn;

    void OnEnable()
    {
        StartCoroutine(TR());
    }
    IEnumerator TR()
    {
        yield return new WaitForSeconds(0.1f);
        switch (TypeOfBtn)
        {
            // Any value other than 1 or 2, including 0, uses the campaign button.
            default:
                myBtnUpgrade.transform.position = BTN_Campaign.position;
                break;
            case 1:
                myBtnUpgrade.transform.position = BTN_Boss.position;
                break;
            case 2:
                myBtnUpgrade.transform.position = BTN_Result.position;
                break;
        }
    }
}
