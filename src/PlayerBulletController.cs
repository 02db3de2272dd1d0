/*
 * Moves a player bullet at a set vertical speed and, when it touches a trigger, counts the hit in
 * shared counters on GamePlayController.instance. When red reaches 4 or blue reaches 6, the target
 * is destroyed, an effect is spawned, score is added and the counter is reset. Every fifth such
 * kill, tracked in red1 or blue1, spawns congmang or congdan. The counters are shared by all
 * bullets and enemies, not kept per enemy.
 */
using UnityEngine;
public class PlayerBulletController : MonoBehaviour
{
    public float speed;
    private Rigidbody2D _myBody;

    public GameObject hieuungvacham1;
    public GameObject hieuungvacham2;
    public GameObject congmang;
    public GameObject congdan;
    public AudioClip vavaodich1;
    public AudioClip vavaodich2;
    
    private void Awake()
    {
        // Cached once so FixedUpdate can use it; the object needs a Rigidbody2D.
        _myBody = GetComponent<Rigidbody2D>();
       
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void FixedUpdate()
    {
        // Each physics step keeps the x velocity and overwrites y, so gravity or collisions never
        // change the vertical speed.
        _myBody.velocity = new Vector2(_myBody.velocity.x, speed); //chuyển động đạn
       
    }

    private void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Enemy1")
        {
            // Destroy only takes effect at the end of the frame, so the rest of this method still
            // runs.
            Destroy(gameObject); // đạn bị phá hủy sau khi va chạm
            AudioSource.PlayClipAtPoint(vavaodich1, target.transform.position);
            GamePlayController.instance.red++;
        }
        // This check is outside the tag test, so it runs on every trigger entry and acts on
        // whichever target was touched. For example, the fourth Enemy1 hit makes red 4, that
        // target is removed, and red goes back to 0.
        if (GamePlayController.instance.red == 4)
        {
            Destroy(target.gameObject); // phá hủy con quái
            GameObject effect1 = Instantiate(hieuungvacham1, target.transform.position, Quaternion.identity);
            Destroy(effect1, 1.0f);
            GamePlayController.instance.red = 0;
            GamePlayController.instance.playerScore += 100; // Đạn bắn vào 4 lần phá hủy = 100 điểm
            GamePlayController.instance.red1 += 1; // Nếu phá hủy 5 con quái thì rớt cộng máu
            if (GamePlayController.instance.red1 == 5)
            {
                Instantiate(congmang, target.transform.position, Quaternion.identity);
                GamePlayController.instance.red1 = 0;

            }
        }
        if (target.tag == "Enemy2")
        {
            Destroy(gameObject);
            AudioSource.PlayClipAtPoint(vavaodich1, target.transform.position);
            GamePlayController.instance.blue++;
        }
        if (GamePlayController.instance.blue == 6)
        {
            Destroy(target.gameObject);
            GameObject effect2 = Instantiate(hieuungvacham2, target.transform.position, Quaternion.identity);
            Destroy(effect2, 1.0f);
            GamePlayController.instance.playerScore += 200;
            GamePlayController.instance.blue1 += 1;
            GamePlayController.instance.blue = 0;
            if (GamePlayController.instance.blue1 == 5)
            {
                Instantiate(congdan, target.transform.position, Quaternion.identity);
                GamePlayController.instance.blue1 = 0;

            }

        }
        if (target.tag == "Boss")
        {
            Destroy(gameObject);
            AudioSource.PlayClipAtPoint(vavaodich1, target.transform.position);
            GamePlayController.instance.boss++;
            // The counter is compared for equality and is not reset, so only hit number 200
            // removes the boss.
            if (GamePlayController.instance.boss == 200)
            {
                Destroy(target.gameObject);
                GameObject bossEffect = Instantiate(hieuungvacham2, target.transform.position, Quaternion.identity);
                Destroy(bossEffect, 4.0f);
                GamePlayController.instance.playerScore += 4000;

            }

        }
        if (target.tag == "Test")
        {
            Destroy(gameObject);
            AudioSource.PlayClipAtPoint(vavaodich1, target.transform.position);
            // This effect is never given a timed Destroy.
            Instantiate(hieuungvacham2, target.transform.position, Quaternion.identity);

        }
    }
}
