/*
 * Ties the listed buttons to this component: they show while it is enabled and hide when it wakes
 * or is disabled; null slots are skipped.
 */
using UnityEngine;
using DG.Tweening;

public class TransfomerMainMenu : MonoBehaviour
{
    public GameObject[] btn;
    private void Awake()
    {
        for (int i = 0; i < btn.Length; i++)
        {
            if (btn[i] != null)
                btn[i].gameObject.SetActive(false);
        }
    }
    void OnEnable()
    {
        for (int i = 0; i < btn.Length; i++)
        {
            if (btn[i]!=null)
            btn[i].gameObject.SetActive(true);
        }
    }
    void OnDisable()
    {
        for (int i = 0; i < btn.Length; i++)
        {
            if (btn[i] != null)
                btn[i].gameObject.SetActive(false);
        }
    }
}
