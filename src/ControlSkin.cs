/*
 * Drives a per-player skin carousel and the unlock, wear and test-flight actions around it,
 * keeping its state in PlayerPrefs. UI.showing_player selects one entry of myskin, whose group
 * holds card children laid out on slot positions cached once in Start. Next and Previous tween
 * every card one step, then a coroutine moves the edge card to the opposite end so the centered
 * card is child 2 again, flips sohieu for that player between 0 and 1, and calls UpdateSkin and
 * CheckUseSkin to refresh labels and buttons. Unlock state sits under each skin's skinPlayerPreft
 * key, the worn skin under a "mac" prefixed key, and fragment counts under tenManhSkin. BatDau
 * switches into a test run with a chosen player and skin.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class TungSkin
{
    public int somanhcanthiet;
    public string nameSkin;
    public string tenManhSkin;
    public string skinPlayerPreft;
    public string mota;
}
[System.Serializable]
public class Skin
{
    public GameObject group;
    public Text NameKill;
    public Text SoManhGhep;
    public GameObject muaVaGhep;
    public GameObject MacSkinObject;
    public Text Mota;
    public Text GiaTien;
    public GameObject hienThiUseSkin;
    public List<TungSkin> tungSkin = new List<TungSkin>();
}

public class ControlSkin : MonoBehaviour
{
    public GameObject skin;
    public UIcontroler UI;
    public static ControlSkin controlSkin;
    /// <summary>
    /// Local positions of the card slots, read from group 2 and reused for every group, so each
    /// group needs at least as many children.
    /// </summary>
    private Vector3[] vitri;
    public float Scale;
    public GameObject thongBaoChuaDuManh;
    public GameObject OpenLucKyBox;
    public GameObject ShopBTN;
    /// <summary>
    /// True when idle; cleared while a carousel tween runs so further Next or Previous calls do
    /// nothing until the coroutine finishes.
    /// </summary>
    private bool isMoving = true;
    public float timeMove = 0.2f;
    public Skin[] myskin = new Skin[7];
    /// <summary>
    /// Unselected cards are tinted to alpha 120, the centered card to full alpha 255.
    /// </summary>
    private Color32 dark = new Color32(255, 255, 255, 120);
    private Color32 lightt = new Color32(255, 255, 255, 255);
    public GameObject jalnolioUng;
    /// <summary>
    /// Skin index currently shown for each player, 0 or 1.
    /// </summary>
    public int[] sohieu = new int[7];
    /// <summary>
    /// Skin index per player stored by ThaySkin for the test run.
    /// </summary>
    public int[] sohieuskinTamthoi= new int[7];
    Vector3 swipeStart, swipeEnd;
    private void Awake()
    {
        // Keeps one instance; a later duplicate destroys its own GameObject at once.
        if(controlSkin)
        {
            DestroyImmediate(this.gameObject);
        }
        else
        {
            controlSkin = this;
        }
    }
    void Start()
    {
        // Caching here, before any tween runs, records the scene layout rather than a
        // mid-animation position.
        vitri = new Vector3[myskin[2].group.transform.childCount];
        for (int i1 = 0; i1 < myskin[2].group.transform.childCount; i1++)
        {
            vitri[i1] = myskin[2].group.transform.GetChild(i1).localPosition;
        }
        for (int i = 0; i < 7; i++)
        {
            if (myskin[i].group != null)
            {
                for (int i1 = 0; i1 < vitri.Length; i1++)
                {
                    myskin[i].group.transform.GetChild(i1).GetChild(0).GetComponent<Image>().color = dark;
                    myskin[i].group.transform.GetChild(i1).GetChild(0).GetChild(0).gameObject.SetActive(false);
                }
                // Child 2 is the centered card: enlarged by Scale, fully opaque and with its inner
                // marker shown.
                myskin[i].group.transform.GetChild(2).localScale = Vector3.one * Scale;
                myskin[i].group.transform.GetChild(2).GetChild(0).GetComponent<Image>().color = lightt;
                myskin[i].group.transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(true);
            }
        }
        UpdateManhGhep();
    }
    public bool ISTEST;
    public void OpenSkin(int thutuskin)
    {
        // A skin counts as owned as soon as its key exists, whatever value it holds.
        if (!PlayerPrefs.HasKey(myskin[UI.showing_player].tungSkin[thutuskin].skinPlayerPreft))
        {
            myskin[UI.showing_player].muaVaGhep.SetActive(true);
            myskin[UI.showing_player].MacSkinObject.SetActive(false);
        }
        else
        {
            myskin[UI.showing_player].MacSkinObject.SetActive(true);
            myskin[UI.showing_player].muaVaGhep.SetActive(false);
        }
    }
    public void MacSkin()
    {
        // The mac key always uses skin 1's pref name, so its presence means skin 1 is worn and its
        // absence means the default skin 0 is worn.
        string key = "mac" + myskin[UI.showing_player].tungSkin[1].skinPlayerPreft;
        if (sohieu[UI.showing_player] == 1)
        {
            PlayerPrefs.SetInt(key, 1);
        }
        else
        {
            PlayerPrefs.DeleteKey(key);
        }
        
        // After wearing, the shown skin is the worn one, so the button gets the same disabled USED
        // look as the else branch of CheckUseSkin.
        myskin[UI.showing_player].hienThiUseSkin.GetComponent<Button>().enabled = false;
        myskin[UI.showing_player].hienThiUseSkin.transform.GetChild(0).GetComponent<Text>().text = "USED";
        myskin[UI.showing_player].hienThiUseSkin.transform.GetChild(0).GetComponent<Text>().color = new Color32(152,152,152,152);
        myskin[UI.showing_player].hienThiUseSkin.GetComponent<Image>().color = new Color32(148, 145, 145, 255);
    }    
    public void UpdateManhGhep()
    {
        for (int i = 0; i < 7; i++)
        {
            if (myskin[i].group != null)
            {
                // Shows owned over required fragments for skin 1, e.g. 3 owned of 10 gives "3/10";
                // a missing key reads as 0.
                myskin[i].SoManhGhep.text = PlayerPrefs.GetInt(myskin[i].tungSkin[1].tenManhSkin) + "/" + myskin[i].tungSkin[1].somanhcanthiet;
            }
        }
    }    
    public void OpenSkins(int stt)
    {
        skin.gameObject.SetActive(true);
        UI.JalnolioUng.SetActive(false);
        // stt picks which child panel under skin is shown; CloseSkins hides the first seven
        // children again.
        skin.transform.GetChild(stt).gameObject.SetActive(true);
        UpdateSkin(sohieu[UI.showing_player]);
        UpdateManhGhep();
    }
    public void CloseSkins()
    {
        skin.gameObject.SetActive(false);

        for (int i = 0; i < 7; i++)
        {
            skin.transform.GetChild(i).gameObject.SetActive(false);
        }

    }
    public void Ghep(int thutuskin)
    {
        // With fewer owned fragments than required only the notice appears; otherwise the skin is
        // marked unlocked and the buttons are refreshed through OpenSkin.
        if (PlayerPrefs.GetInt(myskin[UI.showing_player].tungSkin[thutuskin].tenManhSkin) < myskin[UI.showing_player].tungSkin[thutuskin].somanhcanthiet)
        {
            thongBaoChuaDuManh.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetInt(myskin[UI.showing_player].tungSkin[thutuskin].skinPlayerPreft, 1);
            OpenSkin(thutuskin);
            if (thutuskin == 1 && UI.showing_player == 6)
            {
                CC_Interface.Current.LogEventString("UnlockSkinType6");
            }
        }
    }
    public void Previous()
    {
        if (isMoving)
        {
            if(UI.fly != null)
            {
                UI.fly.Play();
            }    
            isMoving = false;
            // Child 3 becomes the new center while every card slides 293 units left together.
            myskin[UI.showing_player].group.transform.GetChild(2).DOScale(1, timeMove);
            myskin[UI.showing_player].group.transform.GetChild(2).GetChild(0).GetComponent<Image>().color = dark;
            myskin[UI.showing_player].group.transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(false);
            myskin[UI.showing_player].group.transform.GetChild(3).DOScale(Scale, timeMove);
            myskin[UI.showing_player].group.transform.GetChild(3).GetChild(0).GetComponent<Image>().color = lightt;
            myskin[UI.showing_player].group.transform.GetChild(3).GetChild(0).GetChild(0).gameObject.SetActive(true);
            for (int i = 0; i < myskin[UI.showing_player].group.transform.childCount; i++)
            {
                myskin[UI.showing_player].group.transform.GetChild(i).DOLocalMoveX(myskin[UI.showing_player].group.transform.GetChild(i).localPosition.x - 293f, timeMove);
            }
            // Set1 waits just past the tween, so isMoving stays false until the row is rearranged.
            StartCoroutine(Set1());
        }
    }
    IEnumerator Set1()
    {
        yield return new WaitForSeconds(timeMove + 0.01f);
        // The leftmost card is moved to the last slot and made last sibling, so the new center is
        // child 2 again; sohieu then goes from 0 to 1, and from 1 it wraps back to 0.
        myskin[UI.showing_player].group.transform.GetChild(0).localPosition = vitri[myskin[UI.showing_player].group.transform.childCount - 1];
        myskin[UI.showing_player].group.transform.GetChild(0).GetComponent<RectTransform>().SetAsLastSibling();
        sohieu[UI.showing_player]++;
        if (sohieu[UI.showing_player] > 1)
        {
            sohieu[UI.showing_player] = 0;
        }
        UpdateSkin(sohieu[UI.showing_player]);
        isMoving = true;
    }
    public void UpdateSkin(int sohieuskin)
    {
        Debug.Log("Update skin" + sohieuskin);
        if (myskin[UI.showing_player].group != null)
        {
            // Labels come from the entry at sohieuskin; index 0 always shows the wear control,
            // index 1 only once unlocked, and jalnolioUng is shown only for index 1.
            myskin[UI.showing_player].NameKill.text = myskin[UI.showing_player].tungSkin[sohieuskin].nameSkin.ToString();
            myskin[UI.showing_player].Mota.text = myskin[UI.showing_player].tungSkin[sohieuskin].mota.ToString();
            if (sohieuskin == 0)
            {
                jalnolioUng.gameObject.SetActive(false);
                myskin[UI.showing_player].muaVaGhep.SetActive(false);
                myskin[UI.showing_player].MacSkinObject.SetActive(true);
            }
            else if (sohieuskin == 1)
            {
                jalnolioUng.gameObject.SetActive(true);
                if (!PlayerPrefs.HasKey(myskin[UI.showing_player].tungSkin[sohieuskin].skinPlayerPreft))
                {
                    myskin[UI.showing_player].muaVaGhep.SetActive(true);
                    myskin[UI.showing_player].MacSkinObject.SetActive(false);
                }
                else
                {
                    myskin[UI.showing_player].muaVaGhep.SetActive(false);
                    myskin[UI.showing_player].MacSkinObject.SetActive(true);
                }
            }
        }
        CheckUseSkin(sohieuskin);
    }
    private void CheckUseSkin(int sohieuskin)
    {
        string key = "mac" + (myskin[UI.showing_player].tungSkin[1].skinPlayerPreft);
        // && binds before ||, so the button reads USE only when the shown skin differs from the
        // worn one: mac key present with 0 shown, or key absent with 1 shown.
        if ((PlayerPrefs.HasKey(key)) && (sohieuskin == 0)||(!PlayerPrefs.HasKey(key)) && (sohieuskin == 1))
        {
            myskin[UI.showing_player].hienThiUseSkin.GetComponent<Button>().enabled = true;
            myskin[UI.showing_player].hienThiUseSkin.transform.GetChild(0).GetComponent<Text>().text = "USE";
            myskin[UI.showing_player].hienThiUseSkin.transform.GetChild(0).GetComponent<Text>().color = new Color32(255, 255, 255, 255);
            myskin[UI.showing_player].hienThiUseSkin.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        else
        {
            myskin[UI.showing_player].hienThiUseSkin.GetComponent<Button>().enabled = false;
            myskin[UI.showing_player].hienThiUseSkin.transform.GetChild(0).GetComponent<Text>().text = "USED";
            myskin[UI.showing_player].hienThiUseSkin.transform.GetChild(0).GetComponent<Text>().color = new Color32(152, 152, 152, 152);
            myskin[UI.showing_player].hienThiUseSkin.GetComponent<Image>().color = new Color32(148, 145, 145, 255);
        }    
    }
    public void Next()
    {
        if (isMoving)
        {
            if (UI.fly != null)
            {
                UI.fly.Play();
            }
            isMoving = false;
            myskin[UI.showing_player].group.transform.GetChild(2).DOScale(1, timeMove);
            myskin[UI.showing_player].group.transform.GetChild(2).GetChild(0).GetComponent<Image>().color = dark;
            myskin[UI.showing_player].group.transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(false);
            // Mirrors Previous: child 1 becomes the center and the cards slide 293 units right.
            myskin[UI.showing_player].group.transform.GetChild(1).DOScale(Scale, timeMove);
            myskin[UI.showing_player].group.transform.GetChild(1).GetChild(0).GetComponent<Image>().color = lightt;
            myskin[UI.showing_player].group.transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(true);
            for (int i = 0; i < myskin[UI.showing_player].group.transform.childCount; i++)
            {
                myskin[UI.showing_player].group.transform.GetChild(i).DOLocalMoveX(myskin[UI.showing_player].group.transform.GetChild(i).localPosition.x + 293f, timeMove);
            }
            StartCoroutine(Set2());
        }
    }
    IEnumerator Set2()
    {
        yield return new WaitForSeconds(timeMove + 0.01f);
        // The last card is moved to the first slot and made first sibling; sohieu steps down, with
        // -1 wrapping to 1.
        myskin[UI.showing_player].group.transform.GetChild(myskin[UI.showing_player].group.transform.childCount - 1).localPosition = vitri[0];
        myskin[UI.showing_player].group.transform.GetChild(myskin[UI.showing_player].group.transform.childCount - 1).GetComponent<RectTransform>().SetAsFirstSibling();
        sohieu[UI.showing_player]--;
        if(sohieu[UI.showing_player]<0)
        {
            sohieu[UI.showing_player] = 1;
        }
        UpdateSkin(sohieu[UI.showing_player]);
        isMoving = true;
    }
    private void Update()
    {
        if (skin.activeSelf)
        {
            if (Input.GetMouseButtonDown(0))
            {
                swipeStart = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            }
            // A swipe counts only when the press began above world y 0; more than 0.5 world units
            // to the right calls Next, more than 0.5 to the left calls Previous.
            if (Input.GetMouseButtonUp(0) && swipeStart.y > 0)
            {
                swipeEnd = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                if ((swipeEnd - swipeStart).x > 0.5f)
                {
                    Next();
                }
                else if ((swipeEnd - swipeStart).x < -0.5f)
                {
                    Previous();
                }
            }
        }
    }
    public FirstPlay firstPlay;
    public int healthBossTest;
    public void TestFighter(int sohieuskin)
    {
        StartCoroutine(BatDau(UI.showing_player, sohieuskin));
    }
    public void TestFighter()
    {
        // Uses the skin index currently shown in the carousel.
        StartCoroutine(BatDau(UI.showing_player, sohieu[UI.showing_player]));
    }
    public void TestFighterSaleNoSkin(int sohieumaybay)
    {
        StartCoroutine(BatDau(sohieumaybay, 0));
        watchtoEarnCoins.Current.SaleFighterPanel.SetActive(false);
    }
    public void TestFighterHasSkin(int sohieumaybay)
    {
        // ThaySkin in BatDau writes the same skin 1 to sohieumaybay's slot.
        sohieuskinTamthoi[sohieumaybay] = 1;
        StartCoroutine(BatDau(sohieumaybay, 1));
        watchtoEarnCoins.Current.SaleFighterPanel.SetActive(false);
    }
    IEnumerator BatDau(int sohieumaybay, int sohieuskin)
    {
        // Enters test mode and hides the shop and skin UI, then waits one frame before touching
        // PlayerPrefs and the control object.
        ShopBTN.gameObject.SetActive(false);
        ISTEST = true;
        firstPlay.CAMPAIGN.SetActive(true);
        firstPlay.menuLevel.SetActive(false);
        jalnolioUng.gameObject.SetActive(false);
        UI.JalnolioUng.gameObject.SetActive(false);
        firstPlay.control.luachontenman(401);
        Debug.Log("So jalnolio skin" + sohieuskin);
        yield return null;
        // Player indices map to keys offset by 4, e.g. player 2 increments "Present6" and passes 6
        // to Kiemtraquadangco2.
        string key = "Present" + (sohieumaybay + 4);
        PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + 1);
        firstPlay.control.Kiemtraquadangco2(sohieumaybay + 4);
        ThaySkin(sohieumaybay, sohieuskin);
        // Any nonzero skin index sets isJalnolioUng, which HU clears again.
        if(sohieuskin==0)
        {
            isJalnolioUng = false;
        }
        else
        {
            isJalnolioUng = true;
        }
        // The run's fixed values are assigned before the control object is started with Khoidong.
        firstPlay.control.mang = 10000;
        firstPlay.control.dan = 10;
        firstPlay.control.TatChucnangKhisudung(true);
        firstPlay.control.QuayLaiManChoi(true);
        firstPlay.control.Khoidong();
    }
    void ThaySkin(int sohieumaybay, int sohieuSkin)
    {
        sohieuskinTamthoi[sohieumaybay] = sohieuSkin;
    }
    public bool isJalnolioUng = false;
    public void HU()
    {
        isJalnolioUng = false;
    }    

}
