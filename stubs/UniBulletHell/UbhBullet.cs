// Stand-in for Uni Bullet Hell's bullet: moves its object along its angle (0 = up, 90 = left) at its speed,
// accelerating, turning toward a homing target, and goes back to the pool after its auto-release time.
using System;
using UnityEngine;

public class UbhBullet : MonoBehaviour
{
	public float Angle { get; private set; }
	public float Speed { get; private set; }
	float acceleration, autoReleaseTime, homingAngleSpeed, age;
	Transform homingTarget;

	public void Shot(float angle, float speed, float accelerationSpeed, float autoReleaseTime, Transform homingTarget, float homingAngleSpeed)
	{
		Angle = angle;
		Speed = speed;
		acceleration = accelerationSpeed;
		this.autoReleaseTime = autoReleaseTime;
		this.homingTarget = homingTarget;
		this.homingAngleSpeed = homingAngleSpeed;
		age = 0f;
	}

	void Update()
	{
		float dt = Time.deltaTime;
		age += dt;
		if (autoReleaseTime > 0f && age >= autoReleaseTime)
		{
			UbhSingletonMonoBehavior<UbhObjectPool>.Instance.ReleaseGameObject(gameObject);
			return;
		}
		Speed += acceleration * dt;
		if (homingTarget != null && homingTarget.gameObject.activeSelf)
		{
			float turn = AngleTo(transform.position, homingTarget.position) - Angle;
			turn -= 360f * MathF.Floor((turn + 180f) / 360f);
			float step = homingAngleSpeed * dt;
			Angle += MathF.Max(-step, MathF.Min(step, turn));
			transform.rotation = Quaternion.Euler(0f, 0f, Angle);
		}
		float rad = Angle * MathF.PI / 180f;
		transform.position += new Vector3(-MathF.Sin(rad), MathF.Cos(rad), 0f) * (Speed * dt);
	}

	// The angle of the direction from one point to another, in the shots' convention.
	public static float AngleTo(Vector3 from, Vector3 to)
	{
		return MathF.Atan2(-(to.x - from.x), to.y - from.y) * 180f / MathF.PI;
	}
}
