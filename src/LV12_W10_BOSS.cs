/*
 * Runs a boss attack loop at a chosen difficulty. On enable it waits a frame, maps
 * delay_each_turn_fire to an index into thongtin, sets the boss's health from that entry, and
 * after two seconds lets Update start Fire1. Each Fire1 cycle waits a random time, fires three
 * 8-bullet rings, waits again, streams five lines of bullets, waits once more, then starts eight
 * aimed triple volleys and reopens the loop. Every bullet comes from ObjectPool, is parented to
 * the object tagged chuadandich, and gets its velocity from the angle rule used in Turn1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LV12_W10_BOSS : MonoBehaviour {
	/// <summary>
	/// Scratch slots reused by every pattern. Each spawned bullet is held here only until its setup
	/// is done.
	/// </summary>
	private GameObject[] dandich = new GameObject[50]; 
	public GameObject shot1;
	private float fireRate;
	private Quaternion[] a = new Quaternion[36];

	private Quaternion a3;
	private Quaternion a4;
	private Quaternion a5;

	private Quaternion[] a1 = new Quaternion[36];

	private Quaternion[] a2 = new Quaternion[36];
	private Vector3 mid = new Vector3(0,-1,0);
	private Vector3 left = new Vector3(-0.8f,-1,0);
	private Vector3 right = new Vector3(0.8f,-1,0);
	public float speed1 = 5f;
	public float speed2 = 8f; 
	public Vector3 vitriban;
	public int dokho=0;
	/// <summary>
	/// Indexed by dokho, so it needs an entry for each difficulty from 0 to 2.
	/// </summary>
	public ThongtinBoss[] thongtin = new ThongtinBoss [3];

	/// <summary>
	/// Resetting dokho to 0 means a delay value that matches no case on the next enable uses entry
	/// 0.
	/// </summary>
	void OnDisable(){
		CancelInvoke ();
		canFire=false;
		dokho=0;
	}

	void OnEnable(){
		StartCoroutine(setfireRate());
	}
	private IEnumerator setfireRate()
	{
		yield return null;
		if(GetComponent<Infomation_of_boss>()!=null)
		{
			// The values 2.5, 1.8 and 1 give difficulty 0, 1 and 2. Any other value leaves dokho
			// as it was.
			if(GetComponent<Infomation_of_boss>().delay_each_turn_fire == 2.5f)
			{
				dokho= 0;
			}
			else 
			if(GetComponent<Infomation_of_boss>().delay_each_turn_fire == 1.8f)
			{
				dokho= 1;
			}
			else
			if(GetComponent<Infomation_of_boss>().delay_each_turn_fire == 1f)
			{
				dokho= 2;
			}
		}
		Done_DestroyByContact done = gameObject.GetComponent<Done_DestroyByContact> ();
		done.m = thongtin[dokho].mau;
		yield return new WaitForSeconds(2);
		canFire=true;
	}
	private bool canFire = false;
	/// <summary>
	/// canFire is cleared inside the firing routine, so only one cycle runs at a time.
	/// </summary>
	void Update(){
		if (canFire==true) {
			StartCoroutine (Fire1 ());
		

		}
	
	}
	IEnumerator Fire1(){
		canFire = false;
		yield return new WaitForSeconds (Random.Range(thongtin[dokho].delaymin1,thongtin[dokho].delaymax1));
		Turn1 (mid);
		Turn1 (left);
		Turn1 (right);
		yield return new WaitForSeconds  (Random.Range(thongtin[dokho].delaymin2,thongtin[dokho].delaymax2));
		Turn_Fire2();

		yield return new WaitForSeconds  (Random.Range(thongtin[dokho].delaymin2,thongtin[dokho].delaymax3));
		turn3();
		// turn3 only starts Fire3, so its volleys can still be firing during the next cycle's
		// first wait.
		canFire = true;
	}
		void Turn1(Vector3 vt){


			GameObject chuadan = GameObject.FindGameObjectWithTag ("chuadandich");
			for (int j = 0; j < 8; j++) {
				// Angles step by 45 degrees from -180 to 135, a full ring of eight.
				a[j].eulerAngles = new Vector3 (0f, 0f, (j-4) * 45);
		
				dandich [j] = ObjectPool.Spawn (shot1, transform.position+vt, a [j]);
				dandich [j].transform.SetParent (chuadan.transform);
				// Direction is (cos(270+θ), sin(270+θ)) on the boss's right and up axes. θ=0 gives
				// (0, -1), straight down, and θ=90 gives (1, 0), to the right.
				dandich [j].GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (270f + ((j - 4) * 45f))) + transform.right * 
				Mathf.Cos (Mathf.Deg2Rad * (270f + ((j - 4) * 45f)))) * thongtin[dokho].speed1;
				dandich [j].GetComponent<Transform> ().localScale = Vector3.one;
			}
		}
		void Turn_Fire2(){
			// Five streams run at once: three from the centre at -20, 20 and 0 degrees, and one
			// straight down from each side muzzle.
			StartCoroutine (Turn2 (mid, -20));
			StartCoroutine (Turn2 (mid, 20));
			StartCoroutine (Turn2 (mid, 0));
			StartCoroutine (Turn2 (left, 0));
			StartCoroutine (Turn2 (right, 0));
		}
		IEnumerator Turn2(Vector3 vt,float goc){
			GameObject chuadan = GameObject.FindGameObjectWithTag ("chuadandich");
			// Each stream fires ten bullets, FireRate2 seconds apart.
			for (int j = 0; j < 10;j += 1) {
				a1[j].eulerAngles = new Vector3 (0f, 0f, goc);
				dandich [j] = ObjectPool.Spawn (shot1, transform.position+vt, a1[j]);
				dandich [j].transform.SetParent (chuadan.transform);
				dandich [j].GetComponent<Transform> ().localScale = Vector3.one;
				dandich [j].GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (270f + goc)) + transform.right * Mathf.Cos (Mathf.Deg2Rad * (270 + goc))) * thongtin[dokho].speed2 
				;
				yield return new WaitForSeconds (thongtin[dokho].FireRate2);
			}
		}
IEnumerator Fire3(){
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		if (this.gameObject != null && player != null) {
		Vector3 turn_mid = player.transform.position - (transform.position + mid);
		Vector3 turn_left = player.transform.position - (transform.position + left);
		Vector3 turn_right = player.transform.position - (transform.position + right);
		// Aim angle from the muzzle-to-player vector: dx=3, dy=-3 gives atan(1)=45, which the
		// velocity rule turns into down-right, toward the player. Atan returns only -90 to 90, so
		// these shots always move downward along the boss's up axis.
		float rot1 = UnityEngine.Mathf.Atan(-turn_mid.x / turn_mid.y) * 180/Mathf.PI;
		float rot2 = UnityEngine.Mathf.Atan(-turn_left.x / turn_left.y) * 180/Mathf.PI;
		float rot3 = UnityEngine.Mathf.Atan(-turn_right.x / turn_right.y) * 180/Mathf.PI;
		// The angles are fixed before the first volley, so all eight volleys follow the same lines
		// even if the player moves.
		F3 (rot1, rot2, rot3, mid, left, right);
		yield return new WaitForSeconds(thongtin[dokho].FireRate3);
		F3 (rot1, rot2, rot3, mid, left, right);
		yield return new WaitForSeconds(thongtin[dokho].FireRate3);
		F3 (rot1, rot2, rot3, mid, left, right);
		yield return new WaitForSeconds(thongtin[dokho].FireRate3);
		F3 (rot1, rot2, rot3, mid, left, right);
		yield return new WaitForSeconds(thongtin[dokho].FireRate3);
		F3 (rot1, rot2, rot3, mid, left, right);
		yield return new WaitForSeconds(thongtin[dokho].FireRate3);
		F3 (rot1, rot2, rot3, mid, left, right);
		yield return new WaitForSeconds(thongtin[dokho].FireRate3);
		F3 (rot1, rot2, rot3, mid, left, right);
		yield return new WaitForSeconds(thongtin[dokho].FireRate3);
		F3 (rot1, rot2, rot3, mid, left, right);
		}
	}
	void X3(float a,Vector3 b){
		GameObject chuadan = GameObject.FindGameObjectWithTag ("chuadandich");
		a3.eulerAngles = new Vector3 (0f,0f,a);
		GameObject dan2 = ObjectPool.Spawn (shot1, transform.position + b,a3);
		dan2.transform.SetParent (chuadan.transform);
		dan2.GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (270f + a)) + transform.right *Mathf.Cos (Mathf.Deg2Rad * (270f + a))) * thongtin[dokho].speed3;
		// Aimed bullets are stretched to twice their height.
		dan2.GetComponent<Transform> ().localScale = new Vector3(1f,2f,1f);
	}
	void F3(float a,float b,float c,Vector3 vector1,Vector3 vector2,Vector3 vector3){
		X3 (a,mid);
		X3 (b,left);
		X3 (c,right);
}
	void turn3(){
		StartCoroutine (Fire3 ());
}
}

/// <summary>
/// Per-difficulty entry used by LV16_W10_BOSS: health plus attack groups. That boss reads cum[0]
/// through cum[4], so each entry needs five groups.
/// </summary>
[System.Serializable]
public class ThongtinBossNhieudan 
{
	public float mau;
	public List<Cum> cum = new List<Cum> ();
}
/// <summary>
/// One attack group: bullet speed, the interval between volleys within the group, and the range of
/// the random wait before the group starts.
/// </summary>
[System.Serializable]
public class Cum 
{
	public float speed;
	public float FireRate;
	public float delaymin;
	public float delaymax;
}
