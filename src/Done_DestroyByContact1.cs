/*
 * Handles the player's side of trigger contacts: pickups by tag and a timed invulnerability.
 * Invulnerability turns off every circle collider on the player and shows battu; bat turns the
 * colliders back on after a delay set with Invoke. vodich gives five seconds with the Animator
 * running, while Settime gives twenty with a static child shown instead.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Done_DestroyByContact1 : MonoBehaviour
{
    public Done_GameController gameController;
    public GameObject battu;
    public GameObject Controll;
    private all_controler_ofPresent control_present;
    
    /// <summary>
    /// Cancels any pending bat first, so the twenty-second timer replaces a shorter one; does
    /// nothing while the player is inactive.
    /// </summary>
    public void Settime()
    {
        if (gameObject.activeSelf)
        {
            CancelInvoke("bat");
            vodich2();
            battu.GetComponent<Image>().enabled = false;
            battu.transform.GetChild(0).gameObject.SetActive(true);
            newKhien.SetActive(false);
            newKhien2.SetActive(false);
        }
    }
    /// <summary>
    /// Cancelling first stops an earlier timer from ending the new five seconds early.
    /// </summary>
    public void vodich()
    {
        CancelInvoke("bat");
        tat();
        battu.GetComponent<Animator>().enabled = true;
        Invoke("bat", 5f);
    }
    public void vodich2()
    {
        tat();
        battu.GetComponent<Animator>().enabled = false;
        Invoke("bat", 20f);
    }
    /// <summary>
    /// Shows battu and switches off each enabled CircleCollider2D, so the player takes no trigger
    /// contacts until bat runs.
    /// </summary>
    void tat()
    {
        battu.SetActive(true);
        CircleCollider2D[] circleList = GetComponents<CircleCollider2D>();
        foreach (CircleCollider2D c in circleList)
        {
            if (c.enabled == true)
            {
                c.enabled = false;
            }
        }
    }
    /// <summary>
    /// Re-enables all of the player's circle colliders, then DefaultImmotal restores battu's image,
    /// hides its child and hides battu.
    /// </summary>
    void bat()
    {
        CircleCollider2D[] circleList = GetComponents<CircleCollider2D>();
        foreach (CircleCollider2D c in circleList)
        {
            if (c.enabled == false)
            {
                c.enabled = true;
            }
        }
        DefaultImmotal();        
    }
    public void DefaultImmotal()
    {
        battu.GetComponent<Image>().enabled = true;
        battu.transform.GetChild(0).gameObject.SetActive(false);
        battu.SetActive(false);
    }

    public GameObject newKhien;
    public GameObject newKhien2;
    public AudioSource eat;
    public AudioSource Gem;
    
    void OnTriggerEnter2D(Collider2D target)
    {
        // Coin pickups: sotien goes to the controller's bonus coins; a value of 2 plays the Gem
        // sound, and any other value plays the eat sound.
        if (target.tag == "DuiGa")
        {
            ObjectPool.Recycle(target.gameObject);

            int sotien = target.gameObject.GetComponent<AddForce>().sotien;
            gameController.AddCoinBonus(sotien);
            if (sotien != 2)
            {
                eat.Play();
            }
            else
            {
                Gem.Play();
            }
            
        }
        if (target.tag == "battu")
        {
            ObjectPool.Recycle(target.gameObject);
            vodich();
        }

        // Contacts with these tags end here, before the pickup checks below.
        if ((target.tag == "Destroy") || (target.tag == "Player") || (target.tag == "dan") || (target.tag == "battu"))
        {
            return;
        }

        if (target.tag == "congmang")
        {
            ObjectPool.Recycle(target.gameObject);
            gameController.congmang(1);
        }

        // Each present checks isDestroy, so one pickup is applied once even when more than one of
        // the player's colliders enters it.
        if (target.tag == "congdan")
        {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy != true)
            {
                control_present._Destroy();
                gameController.Addition_Bullet(1);
            }
        }

        if (target.tag == "pow")
        {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy != true)
            {
                control_present._Destroy();
                gameController.Turn_On_StatePow();
            }
        }
        // type0 to type6 each pass their number to Translate_Type_Player.
        if (target.tag == "type0")
        {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy != true)
            {
                control_present._Destroy();
                gameController.Translate_Type_Player(0);
            }
        }

        if (target.tag == "type1")
        {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy != true)
            {
                control_present._Destroy();
                gameController.Translate_Type_Player(1);
            }       
        }

        if (target.tag == "type2")
        {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy != true)
            {
                control_present._Destroy();
                gameController.Translate_Type_Player(2);
            }
        }

        if (target.tag == "type3")
        {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy != true)
            {
                control_present._Destroy();
                gameController.Translate_Type_Player(3);
            }
        }

        if (target.tag == "type4")
        {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy != true)
            {
                control_present._Destroy();
                gameController.Translate_Type_Player(4);
            }
        }

        if (target.tag == "type5")
        {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy != true)
            {
                control_present._Destroy();
                gameController.Translate_Type_Player(5);
            }
        }

        if (target.tag == "type6")
        {
            control_present = target.gameObject.GetComponent<all_controler_ofPresent>();
            if (control_present.isDestroy != true)
            {
                control_present._Destroy();
                gameController.Translate_Type_Player(6);
            }
        }

    }
}
