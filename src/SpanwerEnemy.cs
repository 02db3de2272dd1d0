/*
 * Spawns a random prefab from _enemies at a random x within the width of its BoxCollider2D, then
 * repeats.
 */
using UnityEngine;
using System.Collections;
public class SpanwerEnemy : MonoBehaviour
{

    [SerializeField]
    GameObject[] _enemies;

    BoxCollider2D _box;

    void Awake()
    {
        _box = GetComponent<BoxCollider2D>();
    }

    void Start()
    {

        StartCoroutine(Spanwer());
    }

    IEnumerator Spanwer()
    {
        // The integer overload excludes its upper bound, so the wait is always 1 second.
        yield return new WaitForSeconds(Random.Range(1, 2));
        float minX = -_box.bounds.size.x / 2;
        float maxX = _box.bounds.size.x / 2;
        Vector3 temp = transform.position;
        // x is drawn around world zero, not around the spawner; y and z come from the spawner.
        temp.x = Random.Range(minX, maxX);
        int enemiesRandomIndex = Random.Range(0, _enemies.Length);
        Instantiate(_enemies[enemiesRandomIndex],
            temp,
            transform.rotation);
        StartCoroutine(Spanwer());
    }
}
