/*
 * Follows the player's position every frame and handles pickups that enter its trigger, sending
 * each to the game controller by tag. Coins tagged DuiGa go back to the pool and credit their
 * sotien value, and life pickups add one life. Present pickups go through all_controler_ofPresent,
 * so each one grants bullets, the power state or a player type only once. A single control_present
 * field holds whichever present is being handled.
 */
using UnityEngine;

public class battu : MonoBehaviour {
    public Done_GameController gameController;

    public GameObject player;
    private bool istrue;
    all_controler_ofPresent control_present;
    public AudioSource eat;
    public AudioSource Gem;
    /// <summary>
    /// Position is copied in Awake, OnEnable and Update, so the object matches the player from its
    /// first active frame; player must be assigned or these lines throw.
    /// </summary>
    void Awake() {
        transform.position = player.transform.position;
    }
    public void Update() {
        transform.position = player.transform.position;
    }
    void OnEnable() {
        transform.position = player.transform.position;
        istrue = true;
    }


    void OnDisable() {
        istrue = false;
    }

    void OnTriggerEnter2D(Collider2D target) {
        if (target.tag == "DuiGa") {
            ObjectPool.Recycle(target.gameObject);
            int sotien = target.gameObject.GetComponent<AddForce>().sotien;
            gameController.AddCoinBonus(sotien);
            // A sotien of 2 plays the Gem sound and every other amount plays eat; the amount is
            // credited in both cases.
            if (sotien != 2) {
                eat.Play();
            } else {
                Gem.Play();
            }
        }
        if (target.tag == "congmang") {
            ObjectPool.Recycle(target.gameObject);
            // Each life pickup adds exactly one life.
            gameController.congmang(1);
        }
        if (target.tag == "congdan") {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            // isDestroy stops a second trigger on the same present from granting its reward again
            // before the present is gone.
            if (control_present.isDestroy == false) {
                control_present._Destroy();
                gameController.Addition_Bullet(1);
            }
        }
        if (target.tag == "pow") {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy == false) {
                control_present._Destroy();
                gameController.Turn_On_StatePow();
            }
        }
        // Tags type0 through type6 each switch the player to the type with the matching number, 0
        // to 6.
        if (target.tag == "type0") {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy == false) {
                control_present._Destroy();
                gameController.Translate_Type_Player(0);
            }
        }
        if (target.tag == "type1") {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy == false) {
                control_present._Destroy();
                gameController.Translate_Type_Player(1);
            }
        }
        if (target.tag == "type2") {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy == false) {
                control_present._Destroy();
                gameController.Translate_Type_Player(2);
            }
        }
        if (target.tag == "type3") {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy == false) {
                control_present._Destroy();
                gameController.Translate_Type_Player(3);
            }
        }
        if (target.tag == "type4") {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy == false) {
                control_present._Destroy();
                gameController.Translate_Type_Player(4);
            }
        }
        if (target.tag == "type5") {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy == false) {
                control_present._Destroy();
                gameController.Translate_Type_Player(5);
            }
        }
        if (target.tag == "type6") {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy == false) {
                control_present._Destroy();
                gameController.Translate_Type_Player(6);
            }
        }
    }
}
