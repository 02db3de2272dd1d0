/*
 * Lays out this object's children evenly on a ring and turns the ring one slot per swipe. The
 * selected child sits in the middle slot at scale1, its two neighbours at scale2 and the rest at
 * scale3. ResetVitri builds the ring, and SetNum turns mid into wrapped neighbour indices.
 * CungChieu and NguocChieu step mid, rotate the ring by goc and tween the scales. Update pairs
 * each step with UIcontroler's next or previous player, and on first launch spins the ring seven
 * times by itself.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections;

public class SetPositon : MonoBehaviour
{
    /// <summary>
    /// Angle between neighbouring slots, 360 divided by the child count; xoay accumulates the
    /// ring's target z rotation in steps of it.
    /// </summary>
    float goc;
    Vector3 xoay;
    int count;
    int mid;
    int up;
    int down;
    public float scale1;
    public float scale2;
    public float scale3;
    public float khoangcach = 1167f;
    public UIcontroler ui;
    public GameObject coinShop;
    Vector3 m, n;
    public float time = 1f;
    bool isxoay=true;
    int sovong;
    float timetoxoay = 0.02f;
    void Awake()
    {
        ResetVitri();
    }
    public void ResetVitri()
    {      
        count = transform.childCount;
        goc = 360f / count;
        for (int i = 0; i < count; i++)
        {
            transform.GetChild(i).localScale = Vector3.one * 0.3f;
            transform.GetChild(i).localRotation = Quaternion.Euler(0, 0, 360f / count * i);
            // Keeps each child's current distance from the centre but moves it onto the ring; with
            // 6 children, child 2 sits 120 degrees round from child 0, which points left.
            transform.GetChild(i).localPosition = Quaternion.Euler(0, 0, 360f / count * i) * Vector3.left * transform.GetChild(i).localPosition.magnitude;
            // Counter-rotates the inner child so its content stays upright in its turned slot.
            transform.GetChild(i).GetChild(0).localRotation = Quaternion.Euler(0, 0, -(360f / count * i));
        }
             mid = 0;  
        SetNum();
        transform.GetChild(mid).localScale = Vector3.one * scale1;
        transform.GetChild(up).localScale = Vector3.one * scale2;
        transform.GetChild(down).localScale = Vector3.one * scale2;

    }
    /// <summary>
    /// Neighbours are taken before mid wraps, hence the -2 and count+1 cases: with 7 children and
    /// mid -1, down is -2 and up 0, then mid becomes 6, up stays 0 and down becomes 5.
    /// </summary>
    void SetNum()
    {
        down = mid - 1;
        up = mid + 1;
        if (mid == -1)
        {
            mid = count - 1;
        }
        if (mid == count)
        {
            mid = 0;
        }
        if (up == -1)
        {
            up = count - 1;
        }
        if (up == -2)
        {
            up = count - 2;
        }
        if (up == count)
        {
            up = 0;
        }
        if (up == count + 1)
        {
            up = 1;
        }
        if (down == -1)
        {
            down = count - 1;
        }
        if (down == -2)
        {
            down = count - 2;
        }
        if (down == count)
        {
            down = 0;
        }
        if (down == count + 1)
        {
            down = 1;
        }
    }
    public GameObject wait;
    public GameObject TutorialStep2;
   
    public void NguocChieu()
    {
        mid = mid - 1;
        xoay = xoay + new Vector3(0, 0, goc);
        if (xoay.z > 360)
            xoay.z = xoay.z - 360;

        if (xoay.z < -360)
            xoay.z = xoay.z + 360;

        transform.DORotate(xoay, time);
        for (int i = 0; i < count; i++)
            transform.GetChild(i).GetChild(0).DORotate(Vector3.zero, time);
       
        SetNum();

        transform.GetChild(mid).DOScale(scale1, time);
        transform.GetChild(up).DOScale(scale2, time);
        transform.GetChild(down).DOScale(scale2, time);

        // Every child other than the middle and its neighbours shrinks to scale3, including those
        // left at 0.3 by ResetVitri.
        for (int i = 0; i < count; i++)
        {
            if (i != mid && i != up && i != down)
                transform.GetChild(i).DOScale(scale3, time);
        }
    }
    public void CungChieu()
    {
        xoay = xoay - new Vector3(0, 0, goc);
        if (xoay.z > 360)
            xoay.z = xoay.z - 360;

        if (xoay.z < -360)
            xoay.z = xoay.z + 360;

        mid = mid + 1;
        transform.DORotate(xoay, time);
        for (int i = 0; i < count; i++)
            transform.GetChild(i).GetChild(0).DORotate(Vector3.zero, time);

        SetNum();

        transform.GetChild(mid).DOScale(scale1, time);
        transform.GetChild(up).DOScale(scale2, time);
        transform.GetChild(down).DOScale(scale2, time);
        for (int i = 0; i < count; i++)
        {
            if (i != mid && i != up && i != down)
                transform.GetChild(i).DOScale(scale3, time);
        }
    }
    void Update()
    {
        if (coinShop.GetComponent<Setlaicoin>().hienmuacoin == false&& wait.activeSelf==false&& TutorialStep2.activeSelf==false)
        {  
            if (Input.GetMouseButtonDown(0))
            {
                m = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            }
            // A release counts only if the press began right of world x -1, and the vertical
            // distance must exceed 0.5 units either way; shorter swipes do nothing.
            if (Input.GetMouseButtonUp(0)&&m.x>-1f)
            {
                n = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                if ((n - m).y > 0.5f)
                {
                    ui.NextPlayer();
                    CungChieu();
                }
                else if ((n - m).y < -0.5f)
                {
                    ui.PreviousPlayer();
                    NguocChieu();
                }
               
            }
        }
        // isxoay stops a second Movexoay from starting while one waits; after seven steps the
        // daxoay key is saved, so later launches skip the spin.
        if (transform.parent.gameObject.activeSelf&&!PlayerPrefs.HasKey("daxoay"))
        {
            if (sovong<7&&isxoay){
            StartCoroutine(Movexoay());
            }else if(sovong==7){
            PlayerPrefs.SetInt("daxoay", 1);
            }
        }
    }
    IEnumerator Movexoay(){
    isxoay=false;
    sovong++;
    yield return new WaitForSeconds(timetoxoay);
    // Each step waits 1.2 times longer than the last: 0.02, 0.024, 0.0288 seconds and so on.
    timetoxoay*=1.2f;
    ui.NextPlayer();
    CungChieu();
    isxoay=true;
    }
}
