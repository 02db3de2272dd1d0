using UnityEngine;

public class damecuadan : MonoBehaviour {
    public float damemage;
    private TrailRenderer thistrai;
    public int Sothutudan;
    public bool isDestroy;
    public void Awake()
    {
        thistrai = GetComponent<TrailRenderer>();
    }
    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Destroy")
        {     
            _Destroy();
        }
    }
    void OnEnable()
    {
        isDestroy = false;
        if (thistrai != null)
        {
            thistrai.enabled = true;
        }
        // Damage is read again on every enable from the saved power for this bullet type, so the
        // multipliers that shooters and skins apply after a spawn count once on a pooled bullet.
        damemage = PlayerPrefs.GetInt("power"+Sothutudan.ToString());
    }
    public void _Destroy()
    {
        if (thistrai != null)
        {
            thistrai.enabled = false;
        }
        // The isDestroy guard keeps a bullet that is hit twice in one frame from being recycled
        // twice; OnEnable clears it for reuse.
        if (!isDestroy)
        {
            gameObject.Recycle();
        }
        isDestroy = true;
    }
}
