/*
 * Fires a fan of pooled bullets on a repeating timer, with the bullet count set by the level.
 * congdan and pow store that count in sodan and start Fire through InvokeRepeating, and Fire
 * spaces the bullets 2 degrees apart around straight ahead.
 */
using UnityEngine;

public class Shoot_Player2 : MonoBehaviour {
	public AudioSource sound;
	private float dame_update;
	public GameObject dan;
	public Transform chuadan;
    public float delay;
    public float fireRate;
	int sodan;
	public float speed;
	public float heSoGiaToc;
	public float ScaleBandau;
	public float heSoTangScale;
	private float kichthuoc1;
	private float kichthuoc2;
	Quaternion mvleft;
	Quaternion mvright;
	public GameObject mid;
	public GameObject right;
	public GameObject left;
	public float scale;
    public GameObject loesang;
	void Loesang(){
		if (loesang != null) {
			loesang.gameObject.SetActive (true);
			Invoke ("tatloesang",0.04f);
		}
	}
	void tatloesang(){
		loesang.gameObject.SetActive (false);
	}
	GameObject[] dandich = new GameObject[20];
	Quaternion[] myQuater = new Quaternion[20];
	void Start(){
		scale = scale * Done_GameController.Current.heSoTiLeManHinh;
	}
	public void pow ()
	{
		CancelInvoke ();
		sodan = 14;
		InvokeRepeating ("Fire", delay, fireRate);
	}
	public void congdan (int level)
	{
		CancelInvoke ();
		if (level == 0) {
			CancelInvoke ();
			if (loesang != null) {
				loesang.gameObject.SetActive (false);
			}
		} else {
			sodan = level;
			InvokeRepeating ("Fire", delay, fireRate);
		}
	}
	void Fire()
	{
		Loesang ();
		sound.Play ();
		for (int i = 0; i < sodan; i++) {
			// Centres the fan: sodan 3 gives goc -2, 0 and 2, and pow's 14 spans -13 to 13; sodan
			// must stay at most 20, the length of dandich and myQuater.
			float goc = (i - 0.5f * (sodan-1)) * 2;
			myQuater [i].eulerAngles = new Vector3 (0, 0, goc);
			dandich[i] = ObjectPool.Spawn (dan, transform.position, myQuater[i]);
			dandich [i].transform.parent = chuadan;
			dandich [i].gameObject.GetComponent<Move> ().SetGocSpeed (-goc, speed,heSoGiaToc,ScaleBandau*scale,heSoTangScale);
		}
	}
}
