/*
 * Shows the saved high score and holds menu actions; Awake activates toancanh, clears its
 * Animator's haha flag and writes the highscore value into diemcao.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class MainMenu : MonoBehaviour
{
    public GameObject test;
    public GameObject toancanh;
    public Animator Unload;
    public float waitdan = 4f;
    bool x;
    public string name_secene;
    public Text diemcao;
    void Awake()
    {
        toancanh.gameObject.SetActive(true);
        Unload = toancanh.gameObject.GetComponent<Animator>();
        Unload.SetBool("haha", false);
        // GetInt returns 0 when no highscore has been saved.
        diemcao.text = PlayerPrefs.GetInt("highscore").ToString();
    }
    public void NewGame()
    {
    }

    public void Quit()
    {
        Application.Quit();
    }
}
