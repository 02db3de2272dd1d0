/*
 * Runs a boss's repeating three-part attack, scaled by a difficulty index dokho into thongtin. On
 * enable, setfireRate waits a frame. It then maps Infomation_of_boss.delay_each_turn_fire values
 * of 2.5, 1.8 and 1 to dokho values of 0, 1 and 2, copies thongtin[dokho].mau into
 * Done_DestroyByContact.m, and enables firing after 2 seconds. While canFire is true, Update
 * starts an F1 cycle. That cycle waits random delays between launching three fans of 7 shots, a
 * 25-shot sweep and 8 shots aimed at the player. OnDisable resets canFire and dokho.
 */
using UnityEngine;
using System.Collections;

public class LV4_W9_BOSSSHOOT : MonoBehaviour {

	public GameObject shot1 ;
	public float fireRate;
	[HideInInspector]public Vector3 vitriban;
	private Quaternion[] a=new Quaternion[36];
	private Quaternion a3;
	private Quaternion c;
	private Vector3 vectochiphuong;
	public int dokho;
	private bool canFire = false;
	private GameObject[] dandich=new GameObject[36];
	public float speed1=3f;
	public float speed2=4f;
	public ThongtinBoss[] thongtin = new ThongtinBoss[3];
	void OnDisable(){
		CancelInvoke();
		canFire = false;
		dokho = 0;
	}
	void OnEnable(){
		StartCoroutine (setfireRate ());
	}
	IEnumerator setfireRate(){
		yield return null;
		if(GetComponent<Infomation_of_boss>()!=null){
			// These are exact float comparisons. Any other delay keeps the previous dokho, which
			// is 0 after OnDisable.
			if(GetComponent<Infomation_of_boss>().delay_each_turn_fire==2.5f){
				dokho=0;
			}else if(GetComponent<Infomation_of_boss>().delay_each_turn_fire==1.8f){
				dokho=1;
			}else if(GetComponent<Infomation_of_boss>().delay_each_turn_fire==1f){
				dokho=2;
			}
		}
		Done_DestroyByContact done = gameObject.GetComponent<Done_DestroyByContact> ();
		done.m = thongtin[dokho].mau;
		yield return new WaitForSeconds (2f);
		canFire = true;
	}

	// Update is called once per frame
	void Update () {
		
		if (canFire) {
			// F1 clears canFire before its first wait, so only one attack cycle runs at a time.
			StartCoroutine (F1());
		}
	}
	void Fire1(){
		GameObject chuadanbay = GameObject.FindGameObjectWithTag ("chuadandich");
		for (int i = 0; i < 7; i++) {
			// Each shot's rotation equals its travel angle minus 270, so a shot with rotation 0
			// travels along -transform.up. For i = 0 the rotation is 21 and the travel angle 291;
			// for i = 6 the rotation is -21 and the angle 249, giving a 42-degree fan in 7-degree
			// steps.
			a [i].eulerAngles = new Vector3 (0f,0f,21-i*7);
			dandich [i] = ObjectPool.Spawn (shot1,transform.position+vitriban,a[i]);
			dandich [i].transform.SetParent (chuadanbay.transform);
			dandich [i].GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (291-i*7)) + transform.right * Mathf.Cos (Mathf.Deg2Rad * (291-i*7)))*thongtin[dokho].speed1;
			dandich [i].GetComponent<Transform>().localScale = Vector3.one;
		}
	}
	IEnumerator F1(){
		// The three attacks are started, not awaited. canFire turns true again after the last delay
		// while Group_Fire2 and Fire3 may still be shooting, so they can overlap the next cycle.
		canFire=false;
		yield return new WaitForSeconds (Random.Range(thongtin[dokho].delaymin1,thongtin[dokho].delaymax1));
		StartCoroutine (Group_Fire1());
		yield return new WaitForSeconds (Random.Range(thongtin[dokho].delaymin2,thongtin[dokho].delaymax2));
		StartCoroutine (Group_Fire2());
		yield return new WaitForSeconds (Random.Range(thongtin[dokho].delaymin3,thongtin[dokho].delaymax3));
		StartCoroutine (Fire3());
		canFire=true;
	}
	/// <summary>
	/// Fires three fans spaced FireRate1 apart.
	/// </summary>
	IEnumerator Group_Fire1(){
		Fire1 ();
		yield return new WaitForSeconds (thongtin[dokho].FireRate1);
		Fire1 ();
		yield return new WaitForSeconds (thongtin[dokho].FireRate1);
		Fire1 ();
	}

	void Fire2(int i){
		GameObject chuadanbay = GameObject.FindGameObjectWithTag ("chuadandich");
		// For i = 0 to 24, the rotation goes from -40 to 200 and the travel angle from 230 to 470
		// degrees, the same as 110. This sweeps through 240 degrees, with each shot stretched to a
		// y scale of 2.
		c.eulerAngles = new Vector3 (0f,0f,-40+i*10);
		GameObject shot = ObjectPool.Spawn (shot1,transform.position+vitriban,c);
		shot.transform.SetParent (chuadanbay.transform);
		shot.GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (230+i*10)) + transform.right * Mathf.Cos (Mathf.Deg2Rad * (230 +i*10)))*thongtin[dokho].speed2;
		shot.GetComponent<Transform>().localScale = new Vector3(1f,2f,1f);
	}
	IEnumerator Group_Fire2(){
		for (int i = 0; i < 25; i++) {
			Fire2 (i);
			yield return new WaitForSeconds (thongtin[dokho].FireRate2);
		}
	}
	IEnumerator Fire3(){
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (gameObject != null && player != null) {
			vectochiphuong = player.transform.position - transform.position;
			// z3 is atan(-dx/dy) in degrees and the shot travels at 270 + z3. For a player at
			// offset (3, -3), z3 = 45 and the shot travels at 315, toward the player. Because Atan
			// stays within ±90, a player above the boss gets the mirrored downward direction; for
			// example, (0, 5) also gives 270.
			float z3 = (Mathf.Atan (-vectochiphuong.x / vectochiphuong.y)*180)/Mathf.PI;
			// The angle is computed once, so all eight shots follow the same line even if the
			// player moves.
			F3 (z3);
			yield return new WaitForSeconds (thongtin[dokho].FireRate3);
			F3 (z3);
			yield return new WaitForSeconds (thongtin[dokho].FireRate3);
			F3 (z3);
			yield return new WaitForSeconds (thongtin[dokho].FireRate3);
			F3 (z3);
			yield return new WaitForSeconds (thongtin[dokho].FireRate3);
			F3 (z3);
			yield return new WaitForSeconds (thongtin[dokho].FireRate3);
			F3 (z3);
			yield return new WaitForSeconds (thongtin[dokho].FireRate3);
			F3 (z3);
			yield return new WaitForSeconds (thongtin[dokho].FireRate3);
			F3 (z3);
		}
	}
	void F3(float a){
		GameObject chuadanbay = GameObject.FindGameObjectWithTag ("chuadandich");
		// a3 is a shared field and is rewritten before every spawn.
		a3.eulerAngles = new Vector3 (0f,0f,a);
		GameObject shot = ObjectPool.Spawn (shot1,transform.position+vitriban,a3);
		shot.transform.SetParent (chuadanbay.transform);
		shot.GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (270+a)) + transform.right * Mathf.Cos (Mathf.Deg2Rad * (270 +a)))*thongtin[dokho].speed3;
		shot.GetComponent<Transform>().localScale = new Vector3(1f,2f,1f);
	}
}
