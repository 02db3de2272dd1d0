/*
 * Fires spreads of pooled bullets at a rate set by level, with a brief muzzle flash and two
 * alternating shot sounds. congdan replaces any running InvokeRepeating with the pattern for the
 * level, and pow swaps in a faster one. Each Fire method spawns bullets through ObjectPool,
 * parents them under chuadan and passes speed, acceleration and screen-scaled size to Move.
 */
using UnityEngine;

public class Shoot_Player3 : MonoBehaviour {
    public AudioSource sound;
    public AudioSource sound2;
    public GameObject dan;
    public Transform chuadan;
    GameObject dandich;
    public float speed;
    public float heSoGiaToc;
    public float ScaleBandau;
    public float heSoTangScale;
    public float delay;
    public float fireRate;
    public float scale;
    public GameObject loesang;
    bool isPlay;
    private void Start()
    {
        // Runs once, so scale is multiplied by the screen ratio a single time; every bullet size
        // below uses the product.
        scale = scale * Done_GameController.Current.heSoTiLeManHinh; 
    }
    public void congdan(int level) {
        // A new level first cancels the old repeat, and with it any pending tatloesang.
        CancelInvoke();
        switch (level) {
            case 0:
                CancelInvoke();
                if (loesang != null)
                {
                    loesang.gameObject.SetActive(false);
                }

                break;
            case 1:
                InvokeRepeating("Fire1", delay, fireRate);
                break;
            case 2:
                InvokeRepeating("Fire2", delay, fireRate);
                break;
            case 3:
                InvokeRepeating("Fire3", delay, fireRate);
                break;
            case 4:
                InvokeRepeating("Fire4", delay, fireRate);
                break;
            case 5:
                InvokeRepeating("Fire5", delay, fireRate);
                break;
            // From level 6 the pattern stays Fire6 and the interval shrinks by 0.07 of fireRate
            // per level; with fireRate 0.2, level 6 fires every 0.186 s and level 13 every 0.088
            // s.
            case 6:
                InvokeRepeating("Fire6", delay, fireRate * 0.93f);
                break;
            case 7:
                InvokeRepeating("Fire6", delay, fireRate * 0.86f);
                break;
            case 8:
                InvokeRepeating("Fire6", delay, fireRate * 0.79f);
                break;
            case 9:
                InvokeRepeating("Fire6", delay, fireRate * 0.72f);
                break;
            case 10:
                InvokeRepeating("Fire6", delay, fireRate * 0.65f);
                break;
            case 11:
                InvokeRepeating("Fire6", delay, fireRate * 0.58f);
                break;
            case 12:
                 InvokeRepeating("Fire6", delay, fireRate * 0.51f);
                 break;
            case 13:
                 InvokeRepeating("Fire6", delay, fireRate * 0.44f);
                 break;
        }

    }
    /// <summary>
    /// Shows the flash and hides it 0.04 s later through tatloesang.
    /// </summary>
    void Loesang()
    {
        if (loesang != null)
        {
            loesang.gameObject.SetActive(true);
            Invoke("tatloesang", 0.04f);
        }
    }
    void tatloesang()
    {
        loesang.gameObject.SetActive(false);
    }
    public void pow()
    {
        CancelInvoke();
        // 0.37 continues the level series one step past level 13.
        InvokeRepeating("Fire6", delay, fireRate * 0.37f);
    }
    void Fire1()
    {
        Play();
        Loesang();
        Vector3 pos = new Vector3(0, 0.6f, 0);
        // Spawns 0.4 units above the ship: up by one, back down by 0.6.
        dandich = ObjectPool.Spawn(dan, transform.position - pos + Vector3.up);
        dandich.transform.SetParent(chuadan);
        dandich.GetComponent<Move>().SetGocSpeed(0, speed, heSoGiaToc, ScaleBandau * scale, heSoTangScale);
    }
    void Fire2()
    {
        Loesang();
        Play();
        for (int i = 0; i < 2; i++)
        {
            // pos is subtracted, so the two bullets land at x plus and minus 1/14 around the ship
            // and 1.3 units above it.
            Vector3 pos = new Vector3((i - 0.5f) / 7, -0.3f, 0);
            dandich = ObjectPool.Spawn(dan, -pos + transform.position + Vector3.up);
            dandich.transform.SetParent(chuadan);
            dandich.GetComponent<Move>().SetGocSpeed(0, speed, heSoGiaToc, ScaleBandau * scale, heSoTangScale);
        }

    }
    void Fire3()
    {
        Loesang();
        Play();
        for (int i = 0; i < 3; i++)
        {
            // Bullets sit 1/7 apart in x, and the outer two get y 0.075 in pos, so they spawn
            // 0.075 lower than the centre one in a shallow arc.
            Vector3 pos = new Vector3((i - 1) / 7f, (i - 1) * (i - 1) * 0.075f, 0);
            dandich = ObjectPool.Spawn(dan, -pos + transform.position + Vector3.up);
            dandich.transform.SetParent(chuadan);
            dandich.GetComponent<Move>().SetGocSpeed(0, speed, heSoGiaToc, ScaleBandau * scale, heSoTangScale);
        }

    }
    void Fire4()
    {
        Loesang();
        Play();
        for (int i = 0; i < 4; i++)
        {
            // The y offsets are |i-1.5|/8, that is 0.1875 and 0.0625, so the inner pair spawns
            // ahead of the outer pair.
            Vector3 pos = new Vector3((i - 1.5f) / 7f, Mathf.Abs((i - 1.5f) / 8), 0);
            dandich = ObjectPool.Spawn(dan, -pos + transform.position + Vector3.up);
            dandich.transform.SetParent(chuadan);
            dandich.GetComponent<Move>().SetGocSpeed(0, speed, heSoGiaToc, ScaleBandau * scale, heSoTangScale);
        }

    }
    void Fire5()
    {
        Loesang();
        Play();
        for (int i = 0; i < 5; i++)
        {
            Vector3 pos = new Vector3((i - 2) / 7f, Mathf.Abs((i - 2f) / 8), 0);
            dandich = ObjectPool.Spawn(dan, -pos + transform.position + Vector3.up);
            dandich.transform.SetParent(chuadan);
            dandich.GetComponent<Move>().SetGocSpeed(0, speed, heSoGiaToc, ScaleBandau * scale, heSoTangScale);
            // Fire6 uses the same five positions, but only this method sets each bullet's scale to
            // zero after SetGocSpeed.
            dandich.transform.localScale=Vector3.zero;
        }

    }
    void Fire6()
    {
        Loesang();
        Play();
        for (int i = 0; i < 5; i++)
        {
            Vector3 pos = new Vector3((i - 2) / 7f, Mathf.Abs((i - 2f) / 8), 0);
            dandich = ObjectPool.Spawn(dan, -pos + transform.position + Vector3.up);
            dandich.transform.SetParent(chuadan);
            dandich.GetComponent<Move>().SetGocSpeed(0, speed, heSoGiaToc, ScaleBandau * scale, heSoTangScale);
        }

    }
    /// <summary>
    /// isPlay starts false, so the first shot plays sound2, and the two sources alternate after
    /// that.
    /// </summary>
    void Play()
    {
        if (isPlay)
        {
            sound.Play();
            isPlay = false;
        }
        else
        {
            sound2.Play();
            isPlay = true;
        }
    }
   
}
