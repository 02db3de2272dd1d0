/*
 * Fires the player's bullets from ObjectPool on a repeating timer, with one named Fire method per
 * level. congdan cancels pending invokes and starts Fire1 to Fire13 by name through
 * InvokeRepeating with delay and fireRate, and pow starts Fire13 at a shorter interval. Each Fire
 * shows the flash through Loesang, plays the sound, spawns its bullets 0.3 above this object and
 * passes each one's angle, speed, acceleration and scale to its Move.
 */
using UnityEngine;

public class Shoot_Player1_1 : MonoBehaviour {
	public AudioSource sound;
	public GameObject bullet;
	public Transform parent;

    /// <summary>
    /// delay is the wait before the first shot and fireRate the interval between shots, both in
    /// seconds as InvokeRepeating takes them.
    /// </summary>
    public float delay;
    public float fireRate;
    public float scale;

	public float speed;
	public float heSoGiaToc;
	public float ScaleBandau;
	public float heSoTangScale;
	public GameObject loesang;
	private float myTime;
	/// <summary>
	/// tatloesang is scheduled only from here after the null check, so it never runs without a
	/// flash object.
	/// </summary>
	void Loesang(){
		if (loesang != null) {
			loesang.gameObject.SetActive (true);
			// The flash is shown for 0.04 s. CancelInvoke in congdan or pow also cancels this
			// pending call; congdan(0) hides the flash itself, and any other level's next shot does.
			Invoke ("tatloesang",0.04f);
		}
	}
	void tatloesang(){
		loesang.gameObject.SetActive (false);
	}
	/// <summary>
	/// Scratch slots reused by every shot; Fire13, the largest pattern, uses twelve of the twenty.
	/// </summary>
	GameObject[] dandich = new GameObject[20];
	Quaternion[] myQuater = new Quaternion[20];
    void Start()
    {
        // Start runs once, so scale is multiplied by heSoTiLeManHinh a single time;
        // Done_GameController.Current must exist by then.
        scale = scale * Done_GameController.Current.heSoTiLeManHinh;
    }
	public void congdan (int level)
	{
		// Stops the current pattern before starting another, so two patterns never fire together.
		// level 0 means stop firing. The method name is built from level, so only 1 to 13 exist; any
		// other value just logs an error and fires nothing.
		CancelInvoke ();
		if (level == 0) {
			CancelInvoke ();
			if (loesang != null) {
				loesang.gameObject.SetActive (false);
			}
		} else {
			InvokeRepeating ("Fire" + level.ToString(), delay, fireRate);
		}
	}
	public void pow ()
	{
		CancelInvoke ();
		// 0.9 times the interval gives about 11% more volleys per second: fireRate 0.2 becomes a
		// volley every 0.18 s. This replaces any congdan pattern until congdan is called again.
		InvokeRepeating ("Fire13", delay, fireRate*0.9f);
	}

	/// <summary>
	/// Added to every spawn position so that bullets appear 0.3 units above this object.
	/// </summary>
	private Vector3 spawnOffset = new Vector3 (0,0.3f,0);
	void Fire1()
	{
		Loesang ();
		sound.Play ();
       
        dandich[0] = ObjectPool.Spawn(bullet, transform.position+spawnOffset, Quaternion.identity);
        dandich[0].transform.parent = parent;
        // Angle 0 fires straight; every Fire passes ScaleBandau * scale as the starting scale.
        dandich[0].gameObject.GetComponent<Move>().SetGocSpeed(0, speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
	}
	void Fire2 ()
	{
		Loesang ();
		sound.Play ();
		for (int i = 0; i < 2; i++) {
			// (0.5 - i) / 10 gives +0.05 and -0.05 on x: two parallel bullets 0.1 apart.
			Vector3 vectori = new Vector3 ((0.5f-i)/10f,0,0);
			dandich[i] = ObjectPool.Spawn (bullet, transform.position+vectori+spawnOffset, Quaternion.identity);
			dandich [i].transform.parent = parent;
			dandich [i].gameObject.GetComponent<Move> ().SetGocSpeed (0, speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
		}
	}
	void Fire3 ()
	{
		Loesang ();
		sound.Play ();
		for (int i = 0; i < 3; i++) {
			// (i - 1) / 10 gives x offsets -0.1, 0 and 0.1.
			Vector3 vectori = new Vector3 ((i - 1f)/10f,0,0);
			dandich[i] = ObjectPool.Spawn (bullet, transform.position +spawnOffset+ vectori, Quaternion.identity);
			dandich [i].transform.parent = parent;
			dandich [i].gameObject.GetComponent<Move> ().SetGocSpeed (0, speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
		}
	}
	void Fire4 ()
	{
		Loesang ();
		sound.Play ();
		for (int i = 0; i < 3; i++) {
			// A fan of three at 7-degree steps, with goc -7, 0 and 7; the bullet is turned by goc
			// about Z while Move receives -goc.
			float goc = (i -1 )*7;
			myQuater [i].eulerAngles = new Vector3 (0, 0, goc);
			dandich[i] = ObjectPool.Spawn (bullet, transform.position+spawnOffset, myQuater[i]);
			dandich [i].transform.parent = parent;
			dandich [i].gameObject.GetComponent<Move> ().SetGocSpeed (-goc, speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
		}
	}
	void Fire5 ()
	{
		Loesang ();
		sound.Play ();
		for (int i = 0; i < 4; i++) {
			// From Fire4 on, level L spawns L - 1 bullets with goc = (i - (L - 2) / 2) * 7, which
			// keeps the fan centred; here goc is -10.5, -3.5, 3.5 and 10.5.
			float goc = (i -1.5f )*7f;
			myQuater [i].eulerAngles = new Vector3 (0, 0, goc);
			dandich[i] = ObjectPool.Spawn (bullet, transform.position+spawnOffset, myQuater[i]);
			dandich [i].transform.parent = parent;
			dandich [i].gameObject.GetComponent<Move> ().SetGocSpeed (-goc, speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
		}
	}
	void Fire6 ()
	{
		Loesang ();
		sound.Play ();
		for (int i = 0; i < 5; i++) {
			// Five bullets from -14 to 14 degrees.
			float goc = (i - 2)*7f;
			myQuater [i].eulerAngles = new Vector3 (0, 0, goc);
			dandich[i] = ObjectPool.Spawn (bullet, transform.position+spawnOffset, myQuater[i]);
			dandich [i].transform.parent = parent;
			dandich [i].gameObject.GetComponent<Move> ().SetGocSpeed (-goc,  speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
		}
	}
	void Fire7 ()
	{
		Loesang ();
		sound.Play ();
		for (int i = 0; i < 6; i++) {
			float goc = (i - 2.5f)*7f;
			myQuater [i].eulerAngles = new Vector3 (0, 0, goc);
			dandich[i] = ObjectPool.Spawn (bullet, transform.position+spawnOffset, myQuater[i]);
			dandich [i].transform.parent = parent;
			dandich [i].gameObject.GetComponent<Move> ().SetGocSpeed (-goc,  speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
		}
	}
	void Fire8 ()
	{
		Loesang ();
		sound.Play ();
		for (int i = 0; i < 7; i++) {
			// Seven bullets from -21 to 21 degrees.
			float goc = (i - 3)*7f;
			myQuater [i].eulerAngles = new Vector3 (0, 0, goc);
			dandich[i] = ObjectPool.Spawn (bullet, transform.position+spawnOffset, myQuater[i]);
			dandich [i].transform.parent = parent;
			dandich [i].gameObject.GetComponent<Move> ().SetGocSpeed (-goc, speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
		}
	}
	void Fire9 ()
	{
		Loesang ();
		sound.Play ();
		for (int i = 0; i < 8; i++) {
			float goc = (i - 3.5f)*7f;
			myQuater [i].eulerAngles = new Vector3 (0, 0, goc);
			dandich[i] = ObjectPool.Spawn (bullet, transform.position+spawnOffset, myQuater[i]);
			dandich [i].transform.parent = parent;
			dandich [i].gameObject.GetComponent<Move> ().SetGocSpeed (-goc, speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
		}
	}
	void Fire10 ()
	{
		Loesang ();
		sound.Play ();
		for (int i = 0; i < 9; i++) {
			// Nine bullets from -28 to 28 degrees.
			float goc = (i - 4)*7f;
			myQuater [i].eulerAngles = new Vector3 (0, 0, goc);
			dandich[i] = ObjectPool.Spawn (bullet, transform.position+spawnOffset, myQuater[i]);
			dandich [i].transform.parent = parent;
			dandich [i].gameObject.GetComponent<Move> ().SetGocSpeed (-goc, speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
		}
	}
	void Fire11 ()
	{
		Loesang ();
		sound.Play ();
		for (int i = 0; i < 10; i++) {
			float goc = (i - 4.5f)*7f;
			myQuater [i].eulerAngles = new Vector3 (0, 0, goc);
			dandich[i] = ObjectPool.Spawn (bullet, transform.position+spawnOffset, myQuater[i]);
			dandich [i].transform.parent = parent;
			dandich [i].gameObject.GetComponent<Move> ().SetGocSpeed (-goc,  speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
		}
	}
	void Fire12 ()
	{
		Loesang ();
		sound.Play ();
		for (int i = 0; i < 11; i++) {
			float goc = (i - 5)*7f;
			myQuater [i].eulerAngles = new Vector3 (0, 0, goc);
			dandich[i] = ObjectPool.Spawn (bullet, transform.position+spawnOffset, myQuater[i]);
			dandich [i].transform.parent = parent;
			dandich [i].gameObject.GetComponent<Move> ().SetGocSpeed (-goc, speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
		}
	}
	void Fire13 ()
	{
		Loesang ();
		sound.Play ();
		for (int i = 0; i < 12; i++) {
			// Twelve bullets from -38.5 to 38.5 degrees, the widest fan, which pow also uses.
			float goc = (i - 5.5f)*7f;
			myQuater [i].eulerAngles = new Vector3 (0, 0, goc);
			dandich[i] = ObjectPool.Spawn (bullet, transform.position+spawnOffset, myQuater[i]);
			dandich [i].transform.parent = parent;
			dandich [i].gameObject.GetComponent<Move> ().SetGocSpeed (-goc,  speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
		}
	}
}
