/*
 * On enable, the object jumps to (0,2,0) and then moves toward the player at speed units per
 * second. Touching a Player or battu collider stops it, hides it and plays the coin sound.
 */
using UnityEngine;

public class MoveGem : MonoBehaviour
{
    bool isRun;
    public float speed = 1f;
    private void OnEnable()
    {
        gameObject.transform.position = Vector3.up * 2;

        isRun = true;
    }

    void Update()
    {
        if (isRun)
        {
            var step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Done_GameController.Current.player.transform.position, step);
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == ("Player") || collision.tag == "battu")
        {
            isRun = false;
            gameObject.SetActive(false);
            Done_GameController.Current.coins.Play();
        }
    }
}
