/*
 * Moves the player ship by touch inside a clamped rectangle, and ignores input while the pause
 * panel or the in-game shop is shown. Awake turns each of the four buton objects into a square hit
 * area one unit wide and scales the horizontal limits. Start then places and scales the ship. Each
 * Update runs dieukhien and then clamps the position. With ismove false, the ship follows a drag
 * at the offset it had from the finger when the touch began. With ismove true, a touch starts a
 * short DOTween glide to the finger; after a glide has finished, later moves snap the ship there
 * directly, except while the touch is on a button square.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class PlayerControll : MonoBehaviour {
    Done_GameController gameController;

    Vector2 m1;
    Vector2 shipStart;
    Vector2 touchStart;
    Vector2 touchOffset;

    /// <summary>
    /// World offset added to every touch target in ismove mode, so the ship sits half a unit above
    /// the finger.
    /// </summary>
    public Vector3 tinhtien = 0.5f * Vector3.up;
    /// <summary>
    /// The horizontal limits are multiplied by the screen factor in Awake; the vertical limits stay
    /// as set.
    /// </summary>
    public float xMin = -2.7f;
    public float xMax = 2.7f;
    public float yMin = -4.7f;
    public float yMax = 4.7f;
    Vector2 mousePosition;
    public bool iscontrol = true;
    public GameObject[] buton = new GameObject[4];
    /// <summary>
    /// Per-button hit bounds filled in Awake: tren and duoi are the upper and lower y, trai and
    /// phai the lower and upper x, each 0.5 from the button's centre.
    /// </summary>
    float[] tren = new float[4];
    float[] duoi = new float[4];
    float[] trai = new float[4];
    float[] phai = new float[4];
    public GameObject battu;
    public GameObject PausePanel;
    public GameObject tenlua1;
    public GameObject battu1;
    public GameObject tenlua2;
    public GameObject battu2;
    public bool ismove;
    public Transform btnPause;
    public GameObject ShopInGame;
    /// <summary>
    /// Set when a glide finishes; while it is set, touch moves in ismove mode snap the ship instead
    /// of waiting for a tween.
    /// </summary>
    private bool reached;
    public float timedelay = 0.15f;
    private bool mouseOnButton;
    private bool touchOnButton;
    private Tween moveTween;
    /// <summary>
    /// Handle of the running glide coroutine, so it can be stopped before a new one starts or when
    /// the touch ends.
    /// </summary>
    private Coroutine dangdichuyen;

    void Start() {
        iscontrol = true;
        // Start runs after Awake, so the ship is placed at (0,-4) and scaled by the same screen
        // factor that Awake already applied to xMin and xMax.
        transform.position = new Vector2(0, -4);
        transform.localScale = Done_GameController.Current.heSoTiLeManHinh * Vector3.one;
    }
    void Awake() {
        // Button positions are read once, so each hit square stays where its button was at Awake.
        // For example, a button at (2,-4) gets x in (1.5, 2.5) and y in (-4.5, -3.5).
        for (int i = 0; i < 4; i ++) {
            tren[i] = buton[i].transform.position.y + 0.5f;
            duoi[i] = buton[i].transform.position.y - 0.5f;
            trai[i] = buton[i].transform.position.x - 0.5f;
            phai[i] = buton[i].transform.position.x + 0.5f;
        }
        // With a factor of 0.9, the default limits of ±2.7 become ±2.43.
        xMin *= Done_GameController.Current.heSoTiLeManHinh;
        xMax *= Done_GameController.Current.heSoTiLeManHinh;
    }
    void Update() {
        if (iscontrol) {
            dieukhien();
            // Clamping after input keeps drags, snaps and glides inside the limits; a drag past
            // xMax leaves the ship at xMax for that frame.
            transform.position = new Vector2(Mathf.Clamp(transform.position.x, xMin, xMax),
            Mathf.Clamp(transform.position.y, yMin, yMax));
        }

    }

    /// <summary>
    /// Mouse version of dichuyen2. Setting reached when the tween finishes switches later moves to
    /// snapping directly.
    /// </summary>
    IEnumerator dichuyen() {
        moveTween = transform.DOMove(Camera.main.ScreenToWorldPoint(Input.mousePosition) + tinhtien, timedelay, false); // Chỉ cần gọi 1 lần khi nhấn control (Không cần nhấn đến đâu thì call tại đó)
        yield return moveTween.WaitForCompletion();
        reached = true;
    }
    IEnumerator dichuyen2() {
        // The glide target is the touch's world point plus tinhtien, reached in timedelay seconds;
        // the false argument turns off DOTween's integer snapping.
        moveTween = transform.DOMove(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position) + tinhtien, timedelay, false); // Chỉ cần gọi 1 lần khi nhấn control (Không cần nhấn đến đâu thì call tại đó)
        yield return moveTween.WaitForCompletion();
        reached = true;
    }

    /// <summary>
    /// Sets mouseOnButton when the mouse is over button 0 or 1. Button 2 counts only while tenlua1 or tenlua2
    /// is active, and button 3 only while battu1 or battu2 is active. Nothing here clears mouseOnButton.
    /// </summary>
    void HanChedichuyen1() {
        // Each test converts the mouse position again, and the comparisons are strict, so a point
        // exactly on an edge counts as outside. The && groups bind before ||, so each button's
        // four bounds are tested together.
        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > duoi[0] && Camera.main.ScreenToWorldPoint(Input.mousePosition).y < tren[0] && Camera.main.ScreenToWorldPoint(Input.mousePosition).x < phai[0] && Camera.main.ScreenToWorldPoint(Input.mousePosition).x > trai[0] || Camera.main.ScreenToWorldPoint(Input.mousePosition).y > duoi[1] && Camera.main.ScreenToWorldPoint(Input.mousePosition).y < tren[1] && Camera.main.ScreenToWorldPoint(Input.mousePosition).x < phai[1] && Camera.main.ScreenToWorldPoint(Input.mousePosition).x > trai[1]) {
            mouseOnButton = true;
        }


        if (tenlua1.activeSelf || tenlua2.activeSelf) {
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > duoi[2]) {
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y < tren[2]) {
                    if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x < phai[2]) {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x > trai[2]) {
                            mouseOnButton = true;
                        }
                    }
                }
            }
        }
        if (battu1.activeSelf || battu2.activeSelf) {
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > duoi[3]) {
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y < tren[3]) {
                    if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x < phai[3]) {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x > trai[3]) {
                            mouseOnButton = true;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Touch version of HanChedichuyen1. touchOnButton is cleared only when the first touch ends.
    /// </summary>
    void Hanchedichuyen2() {
        // Buttons 0 and 1 are always tested, whatever pickups are active.
        if (Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y > duoi[0] && Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y < tren[0] && Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x < phai[0] && Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x > trai[0] || Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y > duoi[1] && Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y < tren[1] && Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x < phai[1] && Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x > trai[1]) {
            touchOnButton = true;
        }


        if (tenlua1.activeSelf || tenlua2.activeSelf) {
            if (Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y > duoi[2]) {
                if (Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y < tren[2]) {
                    if (Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x < phai[2]) {
                        if (Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x > trai[2]) {
                            touchOnButton = true;
                        }
                    }
                }
            }
        }
        if (battu1.activeSelf || battu2.activeSelf) {
            if (Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y > duoi[3]) {
                if (Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y < tren[3]) {
                    if (Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x < phai[3]) {
                        if (Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x > trai[3]) {
                            touchOnButton = true;
                        }
                    }
                }
            }
        }
    }
    void dieukhien() {
        
        // Every branch below is skipped while either panel is open, so touches on those panels
        // never move the ship.
        if (PausePanel.activeSelf == false && ShopInGame.activeSelf == false) {
            if (Input.touchCount > 0) {
                // Ending the touch resets reached and touchOnButton, so the next touch tweens again instead of
                // snapping; a glide still running no longer sets reached when it ends.
                if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                    reached = false;
                    touchOnButton = false;
                    if (dangdichuyen != null) StopCoroutine(dangdichuyen);
                }
            }
            // Only touch 0 is read; other fingers are ignored.
            if (Input.touchCount > 0) {
                if (Input.GetTouch(0).phase == TouchPhase.Began) {
                    if (ismove == false) {
                        shipStart = transform.position;
                        touchStart = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                        // touchOffset keeps the finger-to-ship offset. For example, a ship at (0,-4)
                        // touched at (1,-3) gives touchOffset = (1,1). Dragging to (2,0) then puts the ship
                        // at (1,-1).
                        touchOffset = touchStart - shipStart;
                    } else {
                        // The button test runs before the glide check, so a tap on a button square
                        // starts no glide.
                        Hanchedichuyen2();
                        if (dangdichuyen != null) StopCoroutine(dangdichuyen);
                        // A glide starts only if the ship is not already at the target, no
                        // finished glide has set reached, and the touch is not on a button square.
                        if (transform.position != Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position) + tinhtien && reached == false && touchOnButton == false) {
                            dangdichuyen = StartCoroutine(dichuyen2());
                        }
                    }
                    // Any new touch sets timeScale back to 1, which resumes time if it was slowed
                    // or stopped.
                    Time.timeScale = 1;
                }
            }
            if (Input.touchCount > 0) {
                if (Input.GetTouch(0).phase == TouchPhase.Moved) {
                    if (ismove == false) {
                        // Relative drag: the ship keeps touchOffset from the finger instead of
                        // jumping under it.
                        mousePosition = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                        transform.position = mousePosition - touchOffset;
                    } else {
                        Hanchedichuyen2();
                        // Until a glide has finished, the Moved phase does nothing here and the
                        // tween keeps running.
                        if (reached == true && touchOnButton == false) {
                            transform.position = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position) + tinhtien;
                        }
                    }
                    Time.timeScale = 1;
                }
            }
        }
    }
}
