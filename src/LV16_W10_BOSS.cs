/*
 * Runs a five-step boss attack loop at a chosen difficulty. On enable it waits a frame, maps
 * delay_each_turn_fire to an index into thongtin, sets health from that entry, and after two
 * seconds lets Update start TrungGian. Each cycle fires rings, two aimed bursts from the centre,
 * two fans, triple aimed volleys from three muzzles, then centred aimed spreads together with two
 * more rings. Before each step it waits a random time from that step's group. Group i supplies the
 * speed and volley interval for step i, except that the step-five rings reuse group 0's speed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LV16_W10_BOSS : MonoBehaviour {
	private GameObject[] dandich = new GameObject[50]; 
	public GameObject shot1;
	private float fireRate;
	private Quaternion[] a = new Quaternion[36];

	private Quaternion a3;
	private Quaternion a4;
	private Quaternion a5;

	private Quaternion[] a1 = new Quaternion[36];

	private Quaternion[] a2 = new Quaternion[36];
	/// <summary>
	/// Muzzle offsets from the boss, each one unit below it, with the side muzzles 1.6 units out.
	/// </summary>
	private Vector3 mid = new Vector3(0,-1,0);
	private Vector3 left = new Vector3(-1.6f,-1,0);
	private Vector3 right = new Vector3(1.6f,-1,0);
	public float speed1 = 10f;
	public float speed2 = 10f;
	public int dokho=0;
	/// <summary>
	/// Capacity 3 is only a starting size. The entries come from the serialized list and are
	/// indexed by dokho from 0 to 2.
	/// </summary>
	public List<ThongtinBossNhieudan> thongtin = new List<ThongtinBossNhieudan>(3);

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
			// unchanged.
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
	void Update(){
		if (canFire == true) {
			StartCoroutine(TrungGian());
			
		}
	}
	/// <summary>
	/// Each wait uses the delay range of the group the next step fires with. Steps started as
	/// coroutines keep firing into the following wait.
	/// </summary>
	IEnumerator TrungGian(){
		canFire = false;
		yield return new WaitForSeconds(Random.Range(thongtin[dokho].cum[0].delaymin,thongtin[dokho].cum[0].delaymax));
		Fire1 ();	
		yield return new WaitForSeconds(Random.Range(thongtin[dokho].cum[1].delaymin,thongtin[dokho].cum[1].delaymax));
		Turn2_1 ();
		yield return new WaitForSeconds(Random.Range(thongtin[dokho].cum[2].delaymin,thongtin[dokho].cum[2].delaymax));
		Fire3_4 ();
		yield return new WaitForSeconds(Random.Range(thongtin[dokho].cum[3].delaymin,thongtin[dokho].cum[3].delaymax));
		Fire4_2 ();
		yield return new WaitForSeconds(Random.Range(thongtin[dokho].cum[4].delaymin,thongtin[dokho].cum[4].delaymax));
		Fire5_2 ();
		// The step-five coroutine and earlier aimed bursts may still be running when the loop
		// reopens here.
		canFire = true;
	}
	void Fire1(){
		Turn1 (mid);
		Turn1 (left);
		Turn1 (right);
	}
	void Turn1(Vector3 vt){
		
		
		GameObject chuadan = GameObject.FindGameObjectWithTag ("chuadandich");
		// 24 bullets 15 degrees apart, an even ring round the full circle.
		for (int j = 0; j < 24; j++) {
			a [j].eulerAngles = new Vector3 (0f, 0f, (j) * 15);
			dandich [j] = ObjectPool.Spawn (shot1, transform.position + vt, a [j]);
			dandich [j].transform.SetParent (chuadan.transform);

			// Direction is (cos(270+θ), sin(270+θ)) on the boss's right and up axes, so θ=0 is
			// straight down and θ=90 is right. Speed comes from group 0.
			dandich [j].GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (270f + ((j ) * 15f))) + transform.right * 
				Mathf.Cos (Mathf.Deg2Rad * (270f + ((j ) * 15f)))) * thongtin[dokho].cum[0].speed;
			dandich [j].GetComponent<Transform> ().localScale = Vector3.one;
		}
	}
	IEnumerator Fire3(){
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		if (this.gameObject != null && player != null) {
		Vector3 turn = player.transform.position - transform.position;
		// Aim angle: dx=2, dy=-2 gives atan(1)=45, which points down-right toward the player. Atan
		// spans only -90 to 90, so the shot always has a downward part.
		float rot = UnityEngine.Mathf.Atan(-turn.x / turn.y) * 180/Mathf.PI;
		// The angle is taken once, so all five shots of this burst follow one line.
		F3 (rot);
		yield return new WaitForSeconds(thongtin[dokho].cum[1].FireRate);
		F3 (rot);
		yield return new WaitForSeconds(thongtin[dokho].cum[1].FireRate);
		F3 (rot);
		yield return new WaitForSeconds(thongtin[dokho].cum[1].FireRate);
		F3 (rot);
		yield return new WaitForSeconds(thongtin[dokho].cum[1].FireRate);
		F3 (rot);
		}
	}
	void F3(float a){
		GameObject chuadan = GameObject.FindGameObjectWithTag ("chuadandich");
		a3.eulerAngles = new Vector3 (0f,0f,a);
		GameObject dan2 = ObjectPool.Spawn (shot1, transform.position ,a3);
		dan2.transform.SetParent (chuadan.transform);
		// Speed comes from group 1, the group whose delay comes before Turn2_1.
		dan2.GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (270f + a)) + transform.right *Mathf.Cos (Mathf.Deg2Rad * (270f + a))) * thongtin[dokho].cum[1].speed;
		dan2.GetComponent<Transform> ().localScale = new Vector3(1f,2f,1f);
		
	}
	IEnumerator turn3(){
		// Two bursts half a second apart, each one aiming again at where the player is at that
		// moment.
		StartCoroutine (Fire3 ());
		yield return new WaitForSeconds(0.5f);
		StartCoroutine (Fire3 ());
	}
	void Turn2_1(){
		StartCoroutine (turn3 ());
		
	}
	void Fire3_1(Vector3 vt){
		GameObject chuadan = GameObject.FindGameObjectWithTag ("chuadandich");
		for (int j = 0; j < 7; j++) {
			// Seven bullets 7 degrees apart, from 21 down to -21. The velocity angle 291-7j equals
			// 270+(3-j)*7, so each bullet faces along its path.
			a [j].eulerAngles = new Vector3 (0f, 0f, (3-j) * 7);
			dandich [j] = ObjectPool.Spawn (shot1, transform.position + vt, a [j]);
			dandich [j].transform.SetParent (chuadan.transform);
			
			dandich [j].GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (291f - (j * 7f))) + transform.right * 
				Mathf.Cos (Mathf.Deg2Rad * (291f - (j * 7f)))) * thongtin[dokho].cum[2].speed;
			dandich [j].GetComponent<Transform> ().localScale = Vector3.one;
				
		}
	}

	IEnumerator Group_Fire3_2(Vector3 vt){
		Fire3_1 (vt);
		// A second fan from the same muzzle after the group's FireRate.
		yield return new WaitForSeconds(thongtin[dokho].cum[2].FireRate);
		Fire3_1 (vt);
		}
	IEnumerator Fire3_3(Vector3 vt1,Vector3 vt2){
		StartCoroutine (Group_Fire3_2 (vt1));
		yield return new WaitForSeconds(0.5f);
		StartCoroutine (Group_Fire3_2 (vt2));
	}
	void Fire3_4(){
		// Fans come from the left muzzle first, then half a second later from the centre muzzle.
		StartCoroutine (Fire3_3 (left,mid));
		}
	void X3(float a,Vector3 b){
		GameObject chuadan = GameObject.FindGameObjectWithTag ("chuadandich");
		a3.eulerAngles = new Vector3 (0f,0f,a);
		GameObject dan2 = ObjectPool.Spawn (shot1, transform.position + b,a3);
		dan2.transform.SetParent (chuadan.transform);
		// Speed comes from group 3.
		dan2.GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (270f + a)) + transform.right *Mathf.Cos (Mathf.Deg2Rad * (270f + a))) * thongtin[dokho].cum[3].speed;
		dan2.GetComponent<Transform> ().localScale = new Vector3(1f,2f,1f);
	}
	void F3(float a,float b,float c){
		X3 (a,mid);
		X3 (b,left);
		X3 (c,right);
	}
	IEnumerator Fire4_1(){
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		if (this.gameObject != null && player != null) {
		// Each muzzle aims separately, so the three lines meet at the player's current position
		// and stay fixed for all eight volleys.
		Vector3 turn_mid = player.transform.position - (transform.position + mid);
		Vector3 turn_left = player.transform.position - (transform.position + left);
		Vector3 turn_right = player.transform.position - (transform.position + right);
		float rot1 = UnityEngine.Mathf.Atan(-turn_mid.x / turn_mid.y) * 180/Mathf.PI;
		float rot2 = UnityEngine.Mathf.Atan(-turn_left.x / turn_left.y) * 180/Mathf.PI;
		float rot3 = UnityEngine.Mathf.Atan(-turn_right.x / turn_right.y) * 180/Mathf.PI;
		F3 (rot1, rot2, rot3);
		yield return new WaitForSeconds(thongtin[dokho].cum[3].FireRate);
		F3 (rot1, rot2, rot3);
		yield return new WaitForSeconds(thongtin[dokho].cum[3].FireRate);
		F3 (rot1, rot2, rot3);
		yield return new WaitForSeconds(thongtin[dokho].cum[3].FireRate);
		F3 (rot1, rot2, rot3);
		yield return new WaitForSeconds(thongtin[dokho].cum[3].FireRate);
		F3 (rot1, rot2, rot3);
		yield return new WaitForSeconds(thongtin[dokho].cum[3].FireRate);
		F3 (rot1, rot2, rot3);
		yield return new WaitForSeconds(thongtin[dokho].cum[3].FireRate);
		F3 (rot1, rot2, rot3);
		yield return new WaitForSeconds(thongtin[dokho].cum[3].FireRate);
		F3 (rot1, rot2, rot3);
		}
	}
	void Fire4_2(){
		StartCoroutine (Fire4_1 ());
	}
	void G3(float a,float b,float c){
		// All three shots leave the boss's own position, so they differ only in angle.
		X6 (a,Vector3.zero);
		X6 (b,Vector3.zero);
		X6 (c,Vector3.zero);
	}
	void X6(float a,Vector3 b){
		GameObject chuadan = GameObject.FindGameObjectWithTag ("chuadandich");
		a3.eulerAngles = new Vector3 (0f,0f,a);
		GameObject dan2 = ObjectPool.Spawn (shot1, transform.position + b,a3);
		dan2.transform.SetParent (chuadan.transform);
		// Speed comes from group 4.
		dan2.GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (270f + a)) + transform.right *Mathf.Cos (Mathf.Deg2Rad * (270f + a))) * thongtin[dokho].cum[4].speed;
		dan2.GetComponent<Transform> ().localScale = new Vector3(1f,2f,1f);
	}
	IEnumerator Fire5_1(){
		Vector3 phai = new Vector3(0.5f,0,0);
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		if (this.gameObject != null && player != null) {
		Vector3 turn_mid = player.transform.position -transform.position;
		// The aim point is shifted by 0.5 on world x, plus here and minus on the next line, giving
		// a three-shot spread around the player.
		Vector3 turn_left = player.transform.position - transform.position+ phai;
		Vector3 turn_right = player.transform.position - transform.position - phai;
		float rot1 = UnityEngine.Mathf.Atan(-turn_mid.x / turn_mid.y) * 180/Mathf.PI;
		float rot2 = UnityEngine.Mathf.Atan(-turn_left.x / turn_left.y) * 180/Mathf.PI;
		float rot3 = UnityEngine.Mathf.Atan(-turn_right.x / turn_right.y) * 180/Mathf.PI;
		G3 (rot1, rot2, rot3);
		yield return new WaitForSeconds(thongtin[dokho].cum[4].FireRate);
		G3 (rot1, rot2, rot3);
		yield return new WaitForSeconds(thongtin[dokho].cum[4].FireRate);
		G3 (rot1, rot2, rot3);
		yield return new WaitForSeconds(thongtin[dokho].cum[4].FireRate);
		G3 (rot1, rot2, rot3);
		yield return new WaitForSeconds(thongtin[dokho].cum[4].FireRate);
		G3 (rot1, rot2, rot3);
		}
	}
	void Fire5_2(){
		// The aimed spreads start together with two 24-bullet rings from the side muzzles.
		StartCoroutine (Fire5_1 ());
		Turn1 (left);
		Turn1 (right);
	}


}
