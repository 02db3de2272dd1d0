using UnityEngine;

/// <summary>
/// An enemy of a chasing wave leaves its place, flies at the player and comes back. EnemyLevel1_2
/// (or the egg that hatches it) enables it and calls SetUp with the wave's kind of run (0..3),
/// timespace, waitForFly and timeBegin: timeBegin seconds after SetUp the first run starts; each
/// run goes out in timespace seconds and back to the enemy's place in timespace seconds, and the
/// next starts waitForFly seconds after it is back. The kinds of run:
/// 0: straight at the spot where the player was when it set off;
/// 1: after the player, following it, for timespace seconds;
/// 2: straight down out of the bottom of the screen, then back in from the top;
/// 3: at the player's spot and on out of the bottom, then back in from the top.
/// A hit (Done_DestroyByContact.Vacham sets t) cuts the wait between runs short. Nothing is
/// done until SetUp, and a recycled enemy forgets its setup.
/// </summary>
public class FindAndFly2 : MonoBehaviour {
	public bool t;
	public float dayManHinh = -7f;
	public float dinhManHinh = 7f;
	private int kieu;
	private float timespace;
	private float waitForFly;
	private bool dacaidat;
	private bool dabay;
	// 0 waits, 1 flies out, 2 flies back
	private int buoc;
	private float dem;
	private float tocdo;
	private Vector3 chocu;
	private Vector3 dich;
	private GameObject player;

	public void SetUp (int type, float timespace, float waitForFly, float timeBegin)
	{
		kieu = type;
		this.timespace = timespace;
		this.waitForFly = waitForFly;
		dem = timeBegin;
		buoc = 0;
		t = false;
		dabay = false;
		dacaidat = true;
		player = Done_GameController.Current.player;
	}

	void OnDisable ()
	{
		dacaidat = false;
	}

	void Update ()
	{
		if (!dacaidat) {
			return;
		}
		if (buoc == 0) {
			if (t && dabay) {
				dem = 0;
			}
			dem -= Time.deltaTime;
			if (dem <= 0 && player.activeSelf) {
				BatDauBay ();
			}
		} else if (buoc == 1) {
			dem -= Time.deltaTime;
			if (kieu == 1) {
				dich = new Vector3 (player.transform.position.x, player.transform.position.y, transform.position.z);
			}
			transform.position = Vector3.MoveTowards (transform.position, dich, tocdo * Time.deltaTime);
			if ((kieu == 1 && dem <= 0) || (kieu != 1 && transform.position == dich)) {
				BayVe ();
			}
		} else {
			transform.position = Vector3.MoveTowards (transform.position, chocu, tocdo * Time.deltaTime);
			if (transform.position == chocu) {
				buoc = 0;
				dem = waitForFly;
				t = false;
			}
		}
	}

	void BatDauBay ()
	{
		chocu = transform.position;
		Vector3 p = new Vector3 (player.transform.position.x, player.transform.position.y, chocu.z);
		if (kieu == 2 || (kieu == 3 && p.y >= chocu.y)) {
			dich = new Vector3 (chocu.x, dayManHinh, chocu.z);
		} else if (kieu == 3) {
			// On along the line to the player's spot down to the bottom of the screen.
			dich = chocu + (p - chocu) * ((dayManHinh - chocu.y) / (p.y - chocu.y));
		} else {
			dich = p;
		}
		tocdo = (dich - chocu).magnitude / timespace;
		dem = timespace;
		buoc = 1;
		dabay = true;
		t = false;
	}

	void BayVe ()
	{
		if (kieu == 2 || kieu == 3) {
			transform.position = new Vector3 (chocu.x, dinhManHinh, chocu.z);
		}
		tocdo = (chocu - transform.position).magnitude / timespace;
		buoc = 2;
	}
}
