/*
 * Hands the player one free fighter during a chosen wave and level, at most once per scene. Awake
 * keeps a single instance in Current. Each frame outside a boss fight, Update checks four slots
 * and starts Give for a slot whose wave and level match and whose HasFighter pref is zero. Give
 * waits ten seconds, then spawns that fighter drifting downward and raises its damage entry.
 */
using System.Collections;
using UnityEngine;

public class GivePresentToIntroduce : MonoBehaviour
{
    public Done_GameController control;
    public GameObject[] Fighter;
    GameObject chuadan;
    public int[] Lv;
    public int[] wave;
    public PlayerWeapon playerWeapon;
    public static GivePresentToIntroduce Current;
 
    public float[] DameGivePresentToIntroduce;
    public string[] HasFighter;
    public static bool isGiven = false;

    void Awake()
    {
        if (Current)
            DestroyImmediate(gameObject);
        else Current = this;

    }
    void Start()
    {
        isGiven = false;
        chuadan = GameObject.FindGameObjectWithTag("chuadandich");
    }
    public void Update()
    {
        if (!control.isplaywithBoss)
        {
            // The wave, Lv, HasFighter and Fighter arrays need at least four entries.
            for (int i = 0; i < 4; i++)
            {
                // Lv is compared minus one, so Lv 3 matches when mandangchon is 2.
                if (!isGiven && control.soJalnolioWave == wave[i] && control.mandangchon == Lv[i] - 1 && PlayerPrefs.GetInt(HasFighter[i])==0)
                    StartCoroutine(Give(i));
            }
        }

    }
   
    IEnumerator Give(int No)
    {
        // Setting the flag before the wait stops later frames from starting more coroutines during
        // the ten seconds.
        isGiven = true;
        yield return new WaitForSeconds(10);
        GameObject present = ObjectPool.Spawn(Fighter[No], transform.position);
        present.transform.SetParent(chuadan.transform);
        present.GetComponent<MoveInLine>().ControlSpeed(0, -1);
        present.transform.localScale = Vector3.one * 0.15f;
        // Slot No writes damage index No+3, valued 1.6 plus 0.1 per slot; for example, slot 2 sets
        // index 5 to 1.8.
        if (No == 0)
            DameGivePresentToIntroduce[3] = 1.6f;

        if (No == 1)
            DameGivePresentToIntroduce[4] = 1.7f;
        if (No == 2)
            DameGivePresentToIntroduce[5] = 1.8f;
        if (No == 3)
            DameGivePresentToIntroduce[6] = 1.9f;

    }
}
