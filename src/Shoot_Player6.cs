/*
 * Fires pooled bullets on two repeating timers: Fire1 sends one bullet from mid and Fire2 sends a
 * pair from left and right. Speed, size and damage all grow with the level stored in sodan.
 * congdan restarts both timers at intervals that shrink with the level, and level 0 only stops
 * firing and hides the flash object. pow restarts the timers at the level-16 interval but leaves
 * sodan, and so speed, size and damage, unchanged. Every shot shows the flash object for 0.04
 * seconds.
 */
using UnityEngine;

public class Shoot_Player6 : MonoBehaviour {

	public AudioSource sound1;
	public GameObject dan1;
	public GameObject dan2;
	public Transform chuadan;
	public float speed;
	public float delay;
	public float fireRate;
	public float heSoGiaToc;
	public float ScaleBandau;
	public float heSoTangScale;
	public float heSoGiamFirerate=0.8f;
	public float GiamFireRate=0.01f;
	public float heSoGiamSpeed;


	public float ScaleByPower=0.05f;

	GameObject bl0;
	GameObject bl1;
	GameObject bl2;

	public Transform mid;
	public Transform left;
	public Transform right;

	public float scale;
	public GameObject loesang;

	void Loesang()
	{if(loesang != null) {loesang.gameObject.SetActive(true);Invoke ("tatloesang",0.04f);}}

	void tatloesang()
	{loesang.gameObject.SetActive(false);}

	void Start(){

		// Scales the bullet size by the game controller's screen ratio factor; shots fired before
		// Start use the unscaled value.
		scale = scale * Done_GameController.Current.heSoTiLeManHinh;
	}

	int sodan;
	public float[] CoeffiecientBlmid ;
	public float[]  Coefficient;

	public void congdan(int level)
	{	CancelInvoke ();
		sodan=level;
		if (sodan==0)
		{	CancelInvoke ();
			if (loesang != null) {loesang.gameObject.SetActive(false);}
		}
		else
		{
		// The interval falls by GiamFireRate per level: with fireRate 0.5 and GiamFireRate 0.01,
		// level 5 gives 0.45 s for Fire1 and 0.45 × 0.8 = 0.36 s for Fire2.
		InvokeRepeating ("Fire1",delay, fireRate-sodan*GiamFireRate);
		InvokeRepeating ("Fire2",delay, (fireRate-sodan*GiamFireRate)*heSoGiamFirerate);

		}
	}

	void Fire1 () {
		Loesang ();
		sound1.Play ();
		bl0 = ObjectPool.Spawn (dan1, mid.position, Quaternion.identity);
		bl0.transform.SetParent (chuadan);
		// Speed is (1 + 0.1·level) × speed and size is ScaleBandau × scale × (0.5 + 0.05·level),
		// so level 4 gives 1.4× speed and a 0.7 size factor.
		bl0.gameObject.GetComponent<Move> ().SetGocSpeed (0,(1+sodan*0.1f)* speed, heSoGiaToc, ScaleBandau*scale*(0.5f+0.05f*sodan), heSoTangScale);
		// CoeffiecientBlmid needs an entry at index sodan; the same rule holds for Coefficient in
		// Fire2.
		bl0.gameObject.GetComponent<damecuadan> ().damemage *= CoeffiecientBlmid[sodan]*0.1f* GivePresentToIntroduce.Current.DameGivePresentToIntroduce[5];
	}
	void Fire2 () {
		Loesang ();
		bl1 = ObjectPool.Spawn (dan2, left.position, Quaternion.identity);
		bl1.transform.SetParent (chuadan);
		// Side bullets use the acceleration reduced by heSoGiamSpeed.
		bl1.gameObject.GetComponent<Move> ().SetGocSpeed (0,(1+sodan*0.1f)* speed, heSoGiaToc*heSoGiamSpeed, ScaleBandau*scale*(0.5f+0.05f*sodan), heSoTangScale);
		bl1.gameObject.GetComponent<damecuadan> ().damemage *= Coefficient[sodan]*0.1f* GivePresentToIntroduce.Current.DameGivePresentToIntroduce[5];

		bl2 = ObjectPool.Spawn (dan2, right.position, Quaternion.identity);
		bl2.transform.SetParent (chuadan);
		bl2.gameObject.GetComponent<Move> ().SetGocSpeed (0,(1+sodan*0.1f)* speed, heSoGiaToc*heSoGiamSpeed, ScaleBandau*scale*(0.5f+0.05f*sodan), heSoTangScale);
		bl2.gameObject.GetComponent<damecuadan> ().damemage *= Coefficient[sodan]*0.1f* GivePresentToIntroduce.Current.DameGivePresentToIntroduce[5];
	}
	public void pow()
	{CancelInvoke();
		InvokeRepeating ("Fire1",delay, fireRate-16*GiamFireRate);
		InvokeRepeating ("Fire2",delay, (fireRate-16*GiamFireRate)*heSoGiamFirerate);
	}
}
