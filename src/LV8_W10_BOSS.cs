/*
 * Runs a boss attack cycle shaped like the one in LV4_W9_BOSSSHOOT, with different patterns.
 * setfireRate waits a frame and maps delay_each_turn_fire values of 2.5, 1.8 and 1 to dokho values
 * of 0, 1 and 2. It then sets Done_DestroyByContact.m from thongtin[dokho].mau and allows firing
 * after 2 seconds. Each F1 cycle waits a random delay before each of three attacks: three fans of
 * 9 shots, eight shots each re-aimed at the player (turn2), and eight shots all sent along one aim
 * taken at the start (Fire3). Launching F1 clears canFire until the cycle's last delay has passed.
 */
using UnityEngine;
using System.Collections;

public class LV8_W10_BOSS : MonoBehaviour {
	public GameObject shot1 ;
	private float fireRate;
	private Quaternion[] a=new Quaternion[36];
	private Quaternion a3;
	private Quaternion c;
	private Vector3 vectochiphuong;
	public Vector3 vitriban;
	private bool canFire = false;
	public int dokho;
	private GameObject[] dandich=new GameObject[36];
	public float speed1 = 3f;
	public float speed2 = 4f;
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
			// These are exact float comparisons; unmatched values leave dokho at 0 after
			// OnDisable.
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
		// F1 clears canFire before its first wait, so only one F1 is pending at a time. Attacks it
		// started earlier can still be running when the next cycle begins.
		if (canFire) {
			StartCoroutine (F1());
		}
	}
	void Fire1(){
		GameObject chuadanbay = GameObject.FindGameObjectWithTag ("chuadandich");
		for (int i = 0; i < 9; i++) {
			// For i = 0 to 8, the travel angle goes from 310 to 230 in 10-degree steps, an
			// 80-degree fan centred on 270 (along -transform.up). Each shot's rotation is its
			// travel angle minus 270.
			a [i].eulerAngles = new Vector3 (0f,0f,40-i*10);
			dandich [i] = ObjectPool.Spawn (shot1,transform.position+vitriban,a[i]);
			dandich [i].transform.SetParent (chuadanbay.transform);
			dandich [i].GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (310-i*10)) + transform.right * Mathf.Cos (Mathf.Deg2Rad * (310-i*10)))*thongtin[dokho].speed1;
			dandich [i].GetComponent<Transform>().localScale = Vector3.one;
		}
	}
	IEnumerator F1(){
		canFire=false;
		yield return new WaitForSeconds (Random.Range(thongtin[dokho].delaymin1,thongtin[dokho].delaymax1));
		StartCoroutine (Group_Fire1());
		yield return new WaitForSeconds (Random.Range(thongtin[dokho].delaymin2,thongtin[dokho].delaymax2));
		StartCoroutine (turn2 ());
		yield return new WaitForSeconds (Random.Range(thongtin[dokho].delaymin3,thongtin[dokho].delaymax3));
		StartCoroutine (Fire3());
		// canFire returns only after the third delay, while turn2 and Fire3 may still be spawning
		// shots.
		canFire=true;
	}
	IEnumerator Group_Fire1(){
		Fire1 ();
		yield return new WaitForSeconds (thongtin[dokho].FireRate1);
		Fire1 ();
		yield return new WaitForSeconds (thongtin[dokho].FireRate1);
		Fire1 ();
	}
	IEnumerator Fire3(){
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (gameObject != null && player != null) {
			vectochiphuong = player.transform.position - transform.position;
			// z3 is atan(-dx/dy) in degrees and the shot travels at 270 + z3. For an offset of (3,
			// -3) this gives 315, straight at the player. Atan is limited to ±90, so the travel
			// angle stays between 180 and 360, along or below transform.right.
			float z3 = (Mathf.Atan (-vectochiphuong.x / vectochiphuong.y)*180)/Mathf.PI;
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
	/// <summary>
	/// F3 and F2 differ only in using speed3 instead of speed2; both reuse the shared a3 rotation.
	/// </summary>
	void F3(float a){
		GameObject chuadanbay = GameObject.FindGameObjectWithTag ("chuadandich");
		a3.eulerAngles = new Vector3 (0f,0f,a);
		GameObject shot = ObjectPool.Spawn (shot1,transform.position+vitriban,a3);
		shot.transform.SetParent (chuadanbay.transform);
		shot.GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (270+a)) + transform.right * Mathf.Cos (Mathf.Deg2Rad * (270 +a)))*thongtin[dokho].speed3;
		shot.GetComponent<Transform>().localScale = new Vector3(1f,2f,1f);
	}
	void Fire2(){
		// Unlike Fire3, each call looks up the player again. This makes every turn2 shot follow
		// the player's current position.
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (gameObject != null && player != null) {
			vectochiphuong = player.transform.position - transform.position;
			float z3 = (Mathf.Atan (-vectochiphuong.x / vectochiphuong.y)*180)/Mathf.PI;
			F2 (z3);
		}
	}
	void F2(float a){
		GameObject chuadanbay = GameObject.FindGameObjectWithTag ("chuadandich");
		a3.eulerAngles = new Vector3 (0f,0f,a);
		GameObject shot = ObjectPool.Spawn (shot1,transform.position+vitriban,a3);
		shot.transform.SetParent (chuadanbay.transform);
		shot.GetComponent<Rigidbody2D> ().velocity = (transform.up * Mathf.Sin (Mathf.Deg2Rad * (270+a)) + transform.right * Mathf.Cos (Mathf.Deg2Rad * (270 +a)))*thongtin[dokho].speed2;
		shot.GetComponent<Transform>().localScale = new Vector3(1f,2f,1f);
	}
	/// <summary>
	/// Eight shots, spaced FireRate2 apart.
	/// </summary>
	IEnumerator turn2(){
		Fire2 ();
		yield return new WaitForSeconds (thongtin[dokho].FireRate2);
		Fire2 ();
		yield return new WaitForSeconds (thongtin[dokho].FireRate2);
		Fire2 ();
		yield return new WaitForSeconds (thongtin[dokho].FireRate2);
		Fire2 ();
		yield return new WaitForSeconds (thongtin[dokho].FireRate2);
		Fire2 ();
		yield return new WaitForSeconds (thongtin[dokho].FireRate2);
		Fire2 ();
		yield return new WaitForSeconds (thongtin[dokho].FireRate2);
		Fire2 ();
		yield return new WaitForSeconds (thongtin[dokho].FireRate2);
		Fire2 ();
	}
}
