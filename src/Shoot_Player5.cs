/*
 * Drives a continuous laser instead of spawning bullets. congdan switches on the damage object
 * danset, picks one of two beam visuals by skin, and sets damage, line width and end-ball size
 * from the level. pow does the same with fixed values, and Turnoff hides danset.
 */
using UnityEngine;

public class Shoot_Player5 : MonoBehaviour
{
    private float dame_update;
    public GameObject danset;
    int sodan;
    LightningDame laserDame;
    public GameObject Laze;
    public GameObject Laze1;
    LineRenderer Line;
    GameObject ball;
    bool ispow;
    float berong;
    public string namePlayerPreftMoi;
    float heso;
    void Awake()
    {

    }

    public void congdan(int level)
    {
        laserDame = danset.gameObject.GetComponent<LightningDame>();
        // The second beam and a 1.6 damage factor are used when the saved key namePlayerPreftMoi
        // exists or temporary skin slot 4 is 1.
        if (PlayerPrefs.HasKey(namePlayerPreftMoi) || ControlSkin.controlSkin.sohieuskinTamthoi[4]==1)
        {
            Laze1.gameObject.SetActive(true);
            Laze.gameObject.SetActive(false);
            Line = Laze1.transform.GetChild(0).GetComponent<LineRenderer>();
            ball = Laze1.transform.GetChild(1).gameObject;
            heso =1.6f;
        }
        else
        {
            Laze1.gameObject.SetActive(false);
            Laze.gameObject.SetActive(true);
            Line = Laze.transform.GetChild(0).GetComponent<LineRenderer>();
            ball = Laze.transform.GetChild(1).gameObject;
            heso = 1f;
        }
   
        danset.gameObject.SetActive(true);
        // Example: level 3, saved power 5, factor 1 and gift multiplier 1 give (100 + 195) × 5 ×
        // 0.1 = 147.5.
        laserDame.lightdame = (100 + 65 * level) * PlayerPrefs.GetInt("power"+4) * heso * 0.1f* GivePresentToIntroduce.Current.DameGivePresentToIntroduce[4];
        // Width grows 0.08 per level from 0.1, so level 3 gives 0.34; at level 0 the ball's x
        // scale becomes 0.
        berong=0.1f+0.08f*level;
        Line.SetWidth(berong, berong);
        ball.transform.localScale = new Vector3( 2.3f * level, ball.transform.localScale.y, ball.transform.localScale.z);
        
    }
    public void Turnoff()
    {
        danset.gameObject.SetActive(false);
    }
    public void pow()
    {
        laserDame = danset.gameObject.GetComponent<LightningDame>();
        if (PlayerPrefs.HasKey(namePlayerPreftMoi) || ControlSkin.controlSkin.sohieuskinTamthoi[4] == 1)
        {
            Laze1.gameObject.SetActive(true);
            Laze.gameObject.SetActive(false);
            Line = Laze1.transform.GetChild(0).GetComponent<LineRenderer>();
            ball = Laze1.transform.GetChild(1).gameObject;
            heso =1.6f;
        }
        else
        {
            Laze1.gameObject.SetActive(false);
            Laze.gameObject.SetActive(true);
            Line = Laze.transform.GetChild(0).GetComponent<LineRenderer>();
            ball = Laze.transform.GetChild(1).gameObject;
            heso = 1f;
        }
      
        danset.gameObject.SetActive(true);
        // pow ignores level, skin factor and saved power.
        laserDame.lightdame = 960;
        Line.SetWidth(1f,1f);
        ball.transform.localScale = new Vector3(25, ball.transform.localScale.y, ball.transform.localScale.z);

    }
}
