// Stand-in for Uni Bullet Hell's shots. Angles are degrees about z: 0 points up (+y), 90 left, 180 down
// toward the player, the same as the bullet's z rotation.
using System.Collections;
using UnityEngine;

public abstract class UbhBaseShot : MonoBehaviour
{
	public GameObject _BulletPrefab;
	public int _BulletNum = 10;
	public float _BulletSpeed = 2f;
	public float _AccelerationSpeed;
	public float _AutoReleaseTime = 10f;

	public abstract void Shot();

	// Takes a bullet from the pool at this shot's position and starts it at angle.
	protected UbhBullet FireBullet(float angle, Transform homingTarget = null, float homingAngleSpeed = 0f)
	{
		if (_BulletPrefab == null)
			return null;
		GameObject go = UbhSingletonMonoBehavior<UbhObjectPool>.Instance.GetGameObject(_BulletPrefab, transform.position, Quaternion.Euler(0f, 0f, angle));
		UbhBullet bullet = go.GetComponent<UbhBullet>();
		if (bullet == null)
			bullet = go.AddComponent<UbhBullet>();
		bullet.Shot(angle, _BulletSpeed, _AccelerationSpeed, _AutoReleaseTime, homingTarget, homingAngleSpeed);
		return bullet;
	}
}

// _BulletNum bullets in lines of _WayNum, _BetweenAngle apart and centred on _CenterAngle; each further
// line follows after _NextLineDelay.
public class UbhNwayShot : UbhBaseShot
{
	public int _WayNum = 5;
	public float _CenterAngle = 180f;
	public float _BetweenAngle = 10f;
	public float _NextLineDelay = 0.1f;

	public override void Shot()
	{
		if (_BulletNum > 0 && _WayNum > 0)
			StartCoroutine(ShotRoutine());
	}

	IEnumerator ShotRoutine()
	{
		float first = _CenterAngle - _BetweenAngle * (_WayNum - 1) / 2f;
		for (int i = 0; i < _BulletNum; i++)
		{
			if (i > 0 && i % _WayNum == 0 && _NextLineDelay > 0f)
				yield return new WaitForSeconds(_NextLineDelay);
			FireBullet(first + _BetweenAngle * (i % _WayNum));
		}
	}
}

// _BulletNum bullets _BetweenDelay apart, each aimed at and turning toward the object tagged "Player" at
// _HomingAngleSpeed degrees a second (straight down when there is none).
public class UbhHomingShot : UbhBaseShot
{
	public float _BetweenDelay = 0.1f;
	public float _HomingAngleSpeed = 20f;

	public override void Shot()
	{
		if (_BulletNum > 0)
			StartCoroutine(ShotRoutine());
	}

	IEnumerator ShotRoutine()
	{
		for (int i = 0; i < _BulletNum; i++)
		{
			if (i > 0 && _BetweenDelay > 0f)
				yield return new WaitForSeconds(_BetweenDelay);
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			Transform target = player != null ? player.transform : null;
			float angle = target != null ? UbhBullet.AngleTo(transform.position, target.position) : 180f;
			FireBullet(angle, target, _HomingAngleSpeed);
		}
	}
}
