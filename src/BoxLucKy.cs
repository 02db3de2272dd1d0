/*
 * Plays a box-opening Spine animation and swaps in a reward image when a named event fires. SetSTT
 * must come before Mohop, because STT selects both the skin and the animation pair. Mohop
 * schedules nhac after time seconds, starts a one-shot opening animation and subscribes
 * HandleEvent. When event1 arrives, HandleEvent switches to a looping animation, shows cumAnh and
 * hides chande.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;


public class BoxLucKy : MonoBehaviour
{
    public GameObject cumAnh;
    public GameObject chande;
    [SpineAnimation, SerializeField]
    public string[] idle;
    [SpineEvent, SerializeField]
    public string event1;
    public Image[] image = new Image[3];
    public Text[] text = new Text[3];
    public Sprite[] anh = new Sprite[21];
    public AudioSource nhac;
    public float time;
    SkeletonGraphic skeletonGraphic;
    [SpineSkin, SerializeField]
    public string[] mySkinName;
    int STT;
    private void Awake()
    {
        skeletonGraphic = GetComponent<SkeletonGraphic>();
    }
    public void SetSTT(int stt)
    {
        STT = stt;
    }
    void OnEnable()
    {
           // This only sets the animation name; the skeleton picks it up at its next Initialize
           // call.
           skeletonGraphic.startingAnimation = idle[2];
    }
    public void Mohop()
    {
        StartCoroutine(MoNhac());
        // STT 0 and 1 use idle[2] here and idle[3] after the event; any other STT uses idle[6] and
        // then idle[7], so idle needs at least eight entries.
        if (STT==0 || STT==1)
             skeletonGraphic.startingAnimation = idle[2];
        else
             skeletonGraphic.startingAnimation = idle[6];
        skeletonGraphic.startingLoop = false;
        // The skeleton is rebuilt here, so the skin is set afterwards, on the new skeleton.
        skeletonGraphic.Initialize(true);
        skeletonGraphic.Skeleton.SetSkin(mySkinName[STT]);

        skeletonGraphic.AnimationState.Event += HandleEvent;
    }

    void HandleEvent(Spine.TrackEntry entry, Spine.Event e)
    {
        Debug.Log(e.Data.Name);
        // The event is matched by its name string against event1.
        if (e.Data.Name.Equals(event1))
        {
            skeletonGraphic.startingLoop = true;
            if (STT == 0 || STT == 1)
                skeletonGraphic.startingAnimation = idle[3];
            else
                skeletonGraphic.startingAnimation = idle[7];
            skeletonGraphic.Initialize(true);
            cumAnh.gameObject.SetActive(true);
            chande.gameObject.SetActive(false);
        }
    }


    IEnumerator MoNhac()
    {
        yield return new WaitForSeconds(time);
        nhac.Play();
    }
}
