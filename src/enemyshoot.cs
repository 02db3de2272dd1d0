/*
 * Drives an enemy's shooting in two ways: timed plain shots and patterns configured on child
 * objects. Setup stores the firing settings and schedules Fire with InvokeRepeating. Fire takes a
 * bullet from the pool, parents it under the object tagged chuadandich and gives it the vertical
 * speed speed_of_boom. Duoi and nhieutia instead activate a child pattern, copy their arguments
 * into its shot component and start it two seconds later. OnDisable and Dungban cancel every
 * scheduled Fire.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class enemyshoot : MonoBehaviour {
    public GameObject shot1;
    GameObject chuadan;

    [Header("thong so dan ga thuong")]
    [SerializeField]    bool israndom;
    [SerializeField]    bool isall;
    [SerializeField]    float min;
    [SerializeField]    float max;
    [SerializeField]    float delay;
    [SerializeField]    float firerate;
    [SerializeField]    float speed;
    [SerializeField]    int isdanduoi;
    public float speed_of_boom =-7f;
    /// <summary>
    /// Setup must run before Fire, because it finds the container that Fire parents bullets under.
    /// </summary>
    public void Setup(bool israndom,bool isall,float min,float max,float delay,float firerate,float speed,int isdanduoi ) {
        this.isdanduoi = isdanduoi;
        this.israndom = israndom;
        this.isall = isall;
        this.min = min;
        this.max = max;
        this.delay = delay;
        this.firerate = firerate;
        this.speed = speed;
        chuadan = GameObject.FindGameObjectWithTag("chuadandich");
        // speed replaces the -7 default, so the vertical speed used in Fire comes from the caller.
        speed_of_boom = speed;
        if (israndom == true) {
            // Delay and repeat rate are each drawn once between min and max, so the interval stays
            // fixed after Setup.
            float randomDelay = UnityEngine.Random.Range(min,max);
            float randomFirerate = UnityEngine.Random.Range(min,max);
            InvokeRepeating("Fire",randomDelay,randomFirerate);

        }
        // If both flags are true, two separate schedules call Fire, each with its own timing.
        if (isall == true) {
            InvokeRepeating("Fire",delay,firerate);
        }
    }

    public void Duoi(int _BulletNum, float _BulletSpeed, float _AccelerationSpeed, float _AutoReleaseTime, float _BetweenDelay) {
        // The homing pattern sits at child path 0, 1, 0, 0; its UbhShotCtrl one level up starts
        // it.
        if (transform.GetChild(0).GetChild(1).gameObject != null) {
            transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
            if (transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<UbhShotCtrl>() != null) {
                transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetComponent<UbhHomingShot>()._BulletNum = _BulletNum;
                transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetComponent<UbhHomingShot>()._BulletSpeed = _BulletSpeed;
                transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetComponent<UbhHomingShot>()._AccelerationSpeed = _AccelerationSpeed;
                transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetComponent<UbhHomingShot>()._AutoReleaseTime = _AutoReleaseTime;
                transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetComponent<UbhHomingShot>()._BetweenDelay = _BetweenDelay;
                StartCoroutine(BAN1());
            }
        }

        
    }
    public void nhieutia(int bulletnum, float bulletSpeed, int wayNum , float giancach) {
        if (transform.GetChild(0).GetChild(2).gameObject != null) {
            transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
            if (transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<UbhShotCtrl>() != null) {
                // giancach becomes the after-delay of the first entry in the controller's shot
                // list.
                transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<UbhShotCtrl>()._ShotList[0]._AfterDelay = giancach;
                transform.GetChild(0).GetChild(2).GetChild(0).GetChild(0).GetComponent<UbhNwayShot>()._BulletNum = bulletnum;
                transform.GetChild(0).GetChild(2).GetChild(0).GetChild(0).GetComponent<UbhNwayShot>()._BulletSpeed = bulletSpeed;
                transform.GetChild(0).GetChild(2).GetChild(0).GetChild(0).GetComponent<UbhNwayShot>()._WayNum = wayNum;
                StartCoroutine(BAN2());
            }
        }
    }
    IEnumerator BAN1() {
        
        // Two-second wait after activation before the pattern starts firing.
        yield return new WaitForSeconds(2);
        transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<UbhShotCtrl>().StartShotRoutine();
        yield break;
    }
    IEnumerator BAN2() {

        yield return new WaitForSeconds(2);
        transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<UbhShotCtrl>().StartShotRoutine();
        yield break;
    }
    void Fire() {
        GameObject dan = ObjectPool.Spawn(shot1,transform);
        dan.transform.SetParent(chuadan.transform);
        if (dan.GetComponent<MoveInLine>() != null) {
            dan.GetComponent<MoveInLine>().ControlSpeed(0,speed_of_boom);
        }

        // Bullets are scaled by the screen factor, the same factor the player ship uses.
        dan.transform.localScale = Vector3.one * Done_GameController.Current.heSoTiLeManHinh;

    }
    void OnDisable() {
        Dungban();
    }
    public void Dungban() {
        // CancelInvoke by name stops both the random schedule and the fixed one.
        CancelInvoke("Fire");
    }
}
