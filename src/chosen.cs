/*
 * Keeps another_player's active state matched to this component: shown on enable, hidden on
 * disable.
 */
using UnityEngine;

public class chosen : MonoBehaviour {
    [SerializeField]
    public GameObject another_player;
    

    void OnEnable()
    {
        another_player.gameObject.SetActive(true);
    }
    void OnDisable()
    {
        another_player.gameObject.SetActive(false);
    }
}
