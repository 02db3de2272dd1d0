/*
 * Moves the shot along its up axis and swings it sideways along its starting right axis; the
 * integer Random.Range gives each shot a phase of 0, 1 or 2.
 */
using UnityEngine;

public class SinWaveShot : MonoBehaviour {
public float MoveSpeed = 5.0f;
public float frequency =10F;
public float magnitude =15f;
Vector3 axis;
Vector3 pos;
float rd;
void Start()
{
	rd = Random.Range(0, 3);
        pos = transform.position;
        axis = transform.right;
    }

    void Update()
{
        pos += transform.up * Time.deltaTime * MoveSpeed;
        transform.position = pos + axis * Mathf.Sin(Time.time * frequency + rd) * magnitude;
    }
}
