/*
 * Spawns a wave of falling rocks or shooting enemies at random x positions from y = 5, every
 * fireRate seconds for delay seconds, and parents each one to a shared container. Each spawn
 * receives the cumulative item-drop table built on enable, plus its health, size and speed. Update
 * waits for spawning to end and the container to empty, then switches the grandparent's active
 * child to the next wave or, at level end, shows victory.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class taothienthach : MonoBehaviour {
	Vector3 vitritaothienthach = new Vector3(0.0f, 5.0f, 0.0f);
	GameObject[] enemy = new GameObject[100];
	public GameObject[] enemyxxx = new GameObject[4];
	public bool isEndLevel;
	GameObject chuadich;
	GameObject dandich;
	float left = -2.8f, right = 2.8f;
	public int health_of_rock = 1;
	public float delay = 1.0f;
	public float fireRate = 1.0f;
	private float k1;
	private float k2;
	private float k;
	public float kmin;
	public float kmax;
	public float[] xacxuat_congdon = new float[11];
	[SerializeField]
	public float[] xaxsuat_raqua = new float[9];


	public float speedx;
	public float speedy;
	public bool isRock;
	Done_DestroyByContact set_present;
	public float xacSuatRaQua = 0.06f;
	public bool israndom;
	public bool isall;
	public float min;
	public float max;
	public float delay_bullet;
	public float firerate;
	public float speed;
	public Sprite[] anh;
	bool isstart;
	GameObject player;
	int sothutu;
	#region chay

	void OnEnable()
	{

		player = GameObject.FindGameObjectWithTag ("Player");
		Done_GameController.Current.soLuongEnemy = 1000;
		isstart = false;
		Setup3 ();
		Done_GameController.Current.soJalnolioWave += 1;
		Setup();
		// The drop table and spawn range are set above before this starts; the first Fire0 comes
		// one second later.
		InvokeRepeating ("Fire0", 1f, fireRate);
	}

	/// <summary>
	/// qua must hold at least 9 values; only the first 9 are copied.
	/// </summary>
	public void Xacsuatraqua(float[] qua){
		for (int i = 0; i < 9; i++) {
			xaxsuat_raqua [i] = qua[i];
		}
			
	}


	void IfBuyPlane()
	{
		// Items 3 to 6 are multiplied by the saved "damua" value, which is 0 when the key is
		// absent, so they drop only when bought. The product is stored in place, so the factor
		// applies again on every enable.
		for (int i = 3; i < 7; i++) {
			xaxsuat_raqua [i] *= UnityEngine.PlayerPrefs.GetInt ("damua" + i);
		}
	}
	void Setup2()
	{
		if (!Done_GameController.Current.istest) {
			//từ máu đỏ đến đạn bắn
			for (int i = 0; i < 9; i++) {
				if(i<7)
					xaxsuat_raqua [i] = 0.0f;
				xaxsuat_raqua [7] = 0.0f;
				xaxsuat_raqua [8] = 4.0f;
			}
			IfBuyPlane ();
			//công dồn tỷ lệ xh cá item đến cái nào
			xacxuat_congdon [0] = 0.0f;
			xacxuat_congdon [10] = 100.0f;
			for (int i = 0; i < 9; i++) {
				xacxuat_congdon [i + 1] = xaxsuat_raqua [i] + xacxuat_congdon [i];
			}
		} else 
		{
			
			Done_GameController.Current.UpdateRound ();
			IfBuyPlane ();
			//công dồn tỷ lệ xh cá item đến cái nào
			xacxuat_congdon [0] = 0.0f;
			for (int i = 0; i < 9; i++) {
				xacxuat_congdon [i + 1] = xaxsuat_raqua [i] + xacxuat_congdon [i];
			}
			xacxuat_congdon [10] = 0.0f;
			for (int i = 0; i < 9; i++) {
				xacxuat_congdon [10] += xaxsuat_raqua [i];
			}
			
		}
	}
	void Setup3()
	{
		IfBuyPlane ();
		//công dồn tỷ lệ xh cá item đến cái nào
		xacxuat_congdon [0] = 0.0f;
		for (int i = 0; i < 9; i++) {
			xacxuat_congdon [i + 1] = xaxsuat_raqua [i] + xacxuat_congdon [i];
		}
		xacxuat_congdon [10] = 0.0f;
		for (int i = 0; i < 9; i++) {
			xacxuat_congdon [10] += xaxsuat_raqua [i];
		}
		if(Done_GameController.Current.istest)
			Done_GameController.Current.UpdateRound ();	
	}
	void Setup()
	{
		// Horizontal drift shifts the spawn range upstream: leftward movers (speedx < 0) may spawn
		// up to x = 9, rightward ones from x = -9, and still ones within ±2.8.
		if (speedx < 0) {
			left = -2.8f;
			right = 9f;
		} else if (speedx == 0) {
			left = -2.8f;
			right = 2.8f;
		} else {
			left = -9f;
			right = 2.8f;
		}
	}
	void Fire0()
	{
		// The float overload of Random.Range includes both ends.
		k2 = UnityEngine.Random.Range (left, right);
		vitritaothienthach = new Vector3 (k2, 5f, 0.0f);
		if (isRock) {
			// The integer overload excludes its maximum, so the sprite index is 0 to 2 and anh
			// needs at least three sprites.
			int sothutu = UnityEngine.Random.Range (0, 3);
			dandich = ObjectPool.Spawn (enemyxxx[0], vitritaothienthach, Quaternion.identity);
			dandich.GetComponent<SpriteRenderer> ().sprite = anh[sothutu];
		}
		else 
		{
			dandich = ObjectPool.Spawn (enemyxxx [3], vitritaothienthach, Quaternion.identity);
		}
			
		// Every spawn sits under chuadich, whose child count Update uses to detect that the wave
		// is cleared.
		dandich.transform.SetParent (chuadich.transform);
		//random xac xuat
		set_present = dandich.GetComponent<Done_DestroyByContact> ();
		set_present.Translate_Present (xacxuat_congdon,xacSuatRaQua);
		set_present.xacSuatRaQua = xacSuatRaQua;
		//enemy mỏ đá
		if (isRock) {
			// k1 scales each rock: size and health grow with it and speed shrinks by it. Example:
			// k1 = 2, health_of_rock = 1 and heSoTiLeManHinh = 1 give health 2, half speed and
			// double scale.
			k1 = UnityEngine.Random.Range (kmin, kmax);
			float m_heath=k1*health_of_rock/Done_GameController.Current.heSoTiLeManHinh;
			set_present.Translate_heart(m_heath,0.0f);
			dandich.GetComponent<MoveInLine> ().ControlSpeed (speedx / k1, speedy / k1);
			dandich.transform.localScale = new Vector3 (k1, k1, 1.0f)*Done_GameController.Current.ScaleAllEnemy;
			dandich.transform.GetChild (0).localScale = new Vector3 (k1, k1, k1)*1.5f*Done_GameController.Current.ScaleAllEnemy;
		}
		//enemy 
		else {
			// Non-rock enemies fall straight down with fixed health, and take their firing pattern
			// from the inspector values.
			set_present.Translate_heart(health_of_rock,0.0f);
			dandich.transform.localScale = Vector3.one*0.8f*Done_GameController.Current.heSoTiLeManHinh*Done_GameController.Current.ScaleAllEnemy;
			dandich.GetComponent<MoveInLine> ().ControlSpeed (0f, speedy);
			//random ban
			//random 1 vuot may ban gom so, random , min, max, delaybullt, firerate, speed, lruachon
			dandich.GetComponent<enemyshoot> ().Setup (israndom, isall, min, max, delay_bullet, firerate, speed,0);
		}

	}
	void OnDisable()
	{
		this.StopAllCoroutines ();
		CancelInvoke ("Fire0");
		// delay is reset to 20, so a re-enabled spawner runs for 20 seconds rather than the
		// inspector value.
		delay = 20.0f;
		Done_GameController.Current.soLuongEnemy = 0;
	}
	#endregion
	/// <summary>
	/// The countdown runs only while the player is present and active. Once it expires, spawning
	/// stops, and when the container is empty Waitbt starts; isstart keeps it from starting again
	/// each frame.
	/// </summary>
	void Update()
	{if (player != null && player.activeSelf) {
			//demthoigian de checkduoc no het obj
			delay -= Time.deltaTime;
			//dua ra thoi gian de huy so voi thoi diem full luc luc do 
			if (delay < 0 && !isstart) {
				CancelInvoke ("Fire0");
				//obj full thi chuyen bai sau
				if (chuadich.transform.childCount == 0) {
					this.StartCoroutine (Waitbt ());
				}
			}
		}
	}

	IEnumerator Waitbt()
	{
		isstart = true;
		// Waits 1 / |speedy| seconds, for example 0.5 s at speedy = -2; a speedy of 0 makes the
		// wait infinite.
		yield return new WaitForSeconds(1.0f/Mathf.Abs(speedy));
		ChangedParent ();
		isstart = false;
	}
	void Awake()
	{
		// chuadich is the first child of the object tagged "group1", so every spawner that finds
		// this tag shares it.
		GameObject group = GameObject.FindGameObjectWithTag ("group1");
		chuadich = group.transform.GetChild (0).gameObject;
	}
	void ChangedParent()
	{
		// The last active child of the grandparent counts as the current wave, since later matches
		// overwrite sothutu. Example: with children 0 to 4 and child 2 active, child 2 and its
		// children are hidden and child 3 is shown.
		int k = transform.parent.parent.childCount;
		for (int i = 0; i < k; i++) {
			if (transform.parent.parent.GetChild (i).gameObject.activeSelf) {
				sothutu = i;
			}
		}
		int m = transform.parent.parent.GetChild (sothutu).childCount;
		for (int i = 0; i < m; i++) {
			transform.parent.parent.GetChild (sothutu).GetChild (i).gameObject.SetActive (false);

		}
		transform.parent.parent.GetChild (sothutu).gameObject.SetActive (false);
		// Rewinds all DOTween tweens, not just this wave's.
		DOTween.RewindAll ();
		// Without isEndLevel a next sibling must exist; with it, victory shows only when
		// mandangchon is below 100.
		if (!isEndLevel) {
			transform.parent.parent.GetChild (sothutu+1).gameObject.SetActive (true);
		} else if(Done_GameController.Current.mandangchon<100) {
			Done_GameController.Current.hienthiVictory ();
		}
	}
}
