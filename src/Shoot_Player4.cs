/*
 * Fires lanes of bullet groups. Each group is a new dan_mid instance whose child spreads soluong
 * bullets and whose MoveInLine drives it with a sideways direction and speed. congdan maps a level
 * to the method FireN by name and repeats it. Higher levels add a left and a right lane and raise
 * the count per lane, reaching 4, 5 and 4 at level 13, and POW uses 5 in each.
 */
using UnityEngine;

public class Shoot_Player4 : MonoBehaviour {
    public AudioSource sound;
    public Transform chuadan;
	public float delay;
	public float fireRate;
    public float speed=4f;
    Vector3 offset;
    public GameObject dan_mid;
    /// <summary>
    /// All three lane offsets hold the same value, so lanes start at one point and separate only
    /// through the x passed to Group.
    /// </summary>
    Vector3 mid = new Vector3(0, 0.25f, 0);
    Vector3 right = new Vector3(0, 0.25f, 0);
    Vector3 left = new Vector3(0, 0.25f, 0);
    public void congdan(int level)
    {
        CancelInvoke();
        offset = new Vector3(0.25f,0,0);
        // The method is looked up by name, so level n runs FireN; levels 1 to 13 have a matching
        // method.
        string nameFuntion = "Fire" + level;
        if (level == 0) {
            CancelInvoke(); 
        } else { InvokeRepeating(nameFuntion, delay, fireRate); }
       
    }
    void Fire1()
    {
        sound.Play();
        Group(0, mid,1);
    }
    void Fire2()
    {
        sound.Play();
        Group(0, mid, 2);
    }
    void Fire3()
    {
        sound.Play();
        Group(-0.5f, left, 1);
        Group(0, mid, 1);
        Group(0.5f, right, 1);
    }
    void Fire4()
    {
        sound.Play();
        Group(-0.5f, left, 1);
        Group(0, mid, 2);
        Group(0.5f, right, 1);
    }
    void Fire5()
    {
        sound.Play();
        Group(-0.5f, left, 2);
        Group(0, mid, 1);
        Group(0.5f, right, 2);
    }
    void Fire6()
    {
        sound.Play();
        Group(-0.5f, left, 2);
        Group(0, mid, 2);
        Group(0.5f, right, 2);
    }
    void Fire7()
    {
        sound.Play();
        Group(-0.5f, left, 2);
        Group(0, mid, 3);
        Group(0.5f, right, 2);
    }
    void Fire8()
    {
        sound.Play();
        Group(-0.5f, left, 3);
        Group(0, mid, 2);
        Group(0.5f, right, 3);
    }
    void Fire9()
    {
        sound.Play();
        Group(-0.5f, left, 3);
        Group(0, mid, 3);
        Group(0.5f, right, 3);
    }
    void Fire10()
    {
        sound.Play();
        Group(-0.5f, left, 3);
        Group(0, mid, 4);
        Group(0.5f, right, 3);
    }
    void Fire11()
    {
        sound.Play();
        Group(-0.5f, left, 4);
        Group(0, mid, 3);
        Group(0.5f, right, 4);
    }
    void Fire12()
    {
        sound.Play();
        Group(-0.5f, left, 4);
        Group(0, mid, 4);
        Group(0.5f, right, 4);
    }
    void Fire13()
    {
        sound.Play();
        Group(-0.5f, left, 4);
        Group(0, mid, 5);
        Group(0.5f, right, 4);
    }
    void POW()
    {
        sound.Play();
        Group(-0.5f, left, 5);
        Group(0, mid, 5);
        Group(0.5f, right, 5);
    }
	/// <summary>
	/// x is the sideways direction passed to MoveInLine, spawnOffset the lane's offset from the ship, soluong the bullet
	/// count handed to Setposition.
	/// </summary>
	void Group(float x,Vector3 spawnOffset,int soluong)
    {
        // Groups are instantiated rather than taken from ObjectPool, then scaled by the screen
        // ratio.
        GameObject danspawn = Instantiate(dan_mid, transform.position + spawnOffset, Quaternion.identity);
        danspawn.transform.SetParent(chuadan);
        danspawn.transform.localScale = Vector3.one*Done_GameController.Current.heSoTiLeManHinh;
        danspawn.transform.GetChild(0).GetComponent<Setposition>().Instan(soluong);
        danspawn.GetComponent<MoveInLine>().ControlSpeed(x, speed);

    }
    public void pow()
    {
        CancelInvoke();
        // Replaces the current pattern with POW at the normal fireRate.
        InvokeRepeating("POW", delay, fireRate);
    }

}
