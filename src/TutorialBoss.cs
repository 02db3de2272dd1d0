/*
 * Each enable shows Hand only on level 4 while the TutorialBossLv4 key is absent.
 */
using UnityEngine;

public class TutorialBoss : MonoBehaviour
{
    public GameObject Hand;
    private void OnEnable()
    {
        if (PlayerPrefs.GetInt("level_name")==4 && !PlayerPrefs.HasKey("TutorialBossLv4"))
        {
            Hand.SetActive(true);
        }
        else Hand.SetActive(false);
    }
    
}
