/*
 * Fires a main pooled bullet at a small random angle and a pair of side shots from left and right,
 * each on its own repeating timer. congdan sets the level and restarts both timers, and level 0
 * only stops them. pow switches to the rates used at level 20.
 */
using UnityEngine;

public class Shoot_Player7 : MonoBehaviour {

	Vector3 spawnOffset=new Vector3(0,0.5f,0);

	public AudioSource sound1;
	public AudioSource sound2;
	public GameObject dan1;
	public GameObject dan3;
	public Transform chuadan;
	public float speed=1200;
	public float delay;
	public float fireRate;
	public Vector3 tyle = new Vector3(0.7f,0.7f,0.7f);


	GameObject bl0;
	GameObject bl1;
	GameObject bl2;
	Quaternion goc1;
	Quaternion goc2;
	int sodan;
	public Transform left;
	public Transform right;
	public GameObject sungtrai;
	public GameObject sungphai;
	float dame_update;
	void Start(){

		// Sizes every spawned shot, scaled by the screen ratio factor.
		tyle = tyle*Done_GameController.Current.heSoTiLeManHinh;
	}
	public void congdan(int level)
	{	
		CancelInvoke ();
		sodan=level;
		if (sodan==0)
			CancelInvoke ();
		else
		{
			// Main interval is fireRate / 1.1 / level, so fireRate 1.1 at level 2 fires every 0.5
			// s. Side shots speed up by 0.01 s per level.
			InvokeRepeating ("Fire1",delay,fireRate/1.1f/sodan);
			InvokeRepeating ("Firelr",delay,0.77f-sodan*0.01f);
		}
	}
	GameObject dandich;

	void Firefind (Transform mytran)
	{	
		dandich = ObjectPool.Spawn(dan3, mytran.position);
		dandich.transform.SetParent(chuadan);
		dandich.transform.localScale=tyle;
	}

	void Firelr ()
	{
		Firefind (left);
		Firefind (right);
	}

	void Fire1 ()
	{
		sound1.Play();
		bl0=ObjectPool.Spawn(dan1,transform.position+spawnOffset,Quaternion.identity);
		bl0.transform.SetParent (chuadan);
		bl0.transform.localScale=tyle;
		// The integer overload of Random.Range picks an angle from −5 to 4.
		bl0.transform.GetComponent<Move>().SetGocSpeed(Random.Range(-5,5),speed);
		bl0.transform.GetComponent<damecuadan> ().damemage *= GivePresentToIntroduce.Current.DameGivePresentToIntroduce[6];
	}
	void Fire4 ()
	{ 
	}

	public void pow()
	{CancelInvoke();
		InvokeRepeating("Fire1",delay,fireRate/1.1f/20);
		InvokeRepeating ("Firelr",delay,0.57f);
	}
		
}
