using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Preview that steps the selected ship through levels 0 to 13, one per second, in a loop.
/// </summary>
public class FireAnim : MonoBehaviour
{
    public Shoot_Player1_1 type0;
    public Shoot_Player2 type1;
    public Shoot_Player3 type2;
    public Shoot_Player4 type3;
    public Shoot_Player5 type4;
    public Shoot_Player6 type5;
    public Shoot_Player7 type6;
    public UIcontroler UI;
    /// <summary>
    /// Stops every weapon type, not just the shown one, so switching ships leaves no old pattern
    /// firing; congdan(0) also hides a muzzle flash whose hide it cancels.
    /// </summary>
    void Turn_Off_Fire()
    {
        type0.congdan(0);
        type1.congdan(0);
        type2.CancelInvoke();
        type3.CancelInvoke();
        if (type2.loesang != null)
        {
            type2.loesang.gameObject.SetActive(false);
        }
        type4.Turnoff();
        type5.congdan(0);
        type6.CancelInvoke();
        if (fireRoutine != null)
        {
            StopCoroutine(fireRoutine);
        }
        if (loopRoutine != null)
        {
            StopCoroutine(loopRoutine);
        }
    }

    void OnEnable()
    {
        FireNow(UI.showing_player);
    }
    void OnDisable()
    {
        Turn_Off_Fire();
    }

    Coroutine fireRoutine, loopRoutine;
    public void FireNow(int loaimaybay)
    {
        Turn_Off_Fire();
        fireRoutine = StartCoroutine(Cong(loaimaybay));
    }
    IEnumerator Cong(int loaimaybay)
    {
        // Fourteen steps cover levels 0 to 13 as used by congdan.
        for (int i = 0; i < 14; i++)
        {
            switch (loaimaybay)

            {
                case 0:
                    type0.congdan(i);
                    break;
                case 1:
                    type1.congdan(i);
                    break;
                case 2:
                    type2.congdan(i);
                    break;
                case 3:
                    type3.congdan(i);
                    break;
                case 4:
                    type4.congdan(i);
                    break;
                case 5:
                    type5.congdan(i);
                    break;
                case 6:
                    type6.congdan(i);
                    break;
            }
            yield return new WaitForSeconds(1f);
            // After level 13 it waits an extra second and starts again from index 0; the loop's
            // i++ makes the next pass begin at 1.
            if(i==13)
            {
                yield return new WaitForSeconds(1f);
                i = 0;
                // A second coroutine is started only once and takes over the loop, so this one ends;
                // FireNow stops both through the stored handles.
                if (loopRoutine == null)
                {
                    loopRoutine = StartCoroutine(Cong(loaimaybay));
                    yield break;
                }
            }
        }
    }
}
