/*
 * Turns on the children of this transform one by one as a timed sequence. On each enable, thuchien
 * caches the children and starts waitspaw. waitspaw turns each child on, waits 2.5 s after the
 * first one (10 s when the selected stage is 59) and khoangtrong seconds after each later one.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Spine.Unity;

public class EnemyLevel2 : MonoBehaviour {
    private int k;
    public float khoangtrong = 1;
   
    /// <summary>
    /// Holds at most 30 children, so more children than that overflow the array.
    /// </summary>
    private GameObject[] turn = new GameObject[30];
    
    void OnEnable()
    {
        
        thuchien();
    }
    IEnumerator waitspaw()
    {
        if (Done_GameController.Current.mandangchon != 59)
        {
            for (int i = 0; i < k; i++)
            {

               
                 turn[i].SetActive(true);

                if(i==0)
                {
                    yield return new WaitForSeconds(2.5f);
                }
                else
                {
                    yield return new WaitForSeconds(khoangtrong);
                }
                

            }
        }
        else
        {
            for (int i = 0; i < k; i++)
            {


                turn[i].SetActive(true);
                if (i<1)
                {
                    yield return new WaitForSeconds(10);
                }
                else
                {
                    yield return new WaitForSeconds(khoangtrong);
                }


            }
        }

    }
    private void thuchien() {
        k = transform.childCount;
        for (int i=0;i<k;i++)
        {
            turn[i] = transform.GetChild(i).gameObject;
            
        }
        StartCoroutine(waitspaw());
        
    }
}
