/*
 * Spins its Rigidbody2D at vantocgoc degrees per second each time the object is enabled.
 */
using UnityEngine;

public class rotation : MonoBehaviour {
    Rigidbody2D myrid;
    public float vantocgoc = 30;

    void OnEnable() {
        myrid = gameObject.GetComponent<Rigidbody2D>();
        myrid.angularVelocity = vantocgoc;
    }
}
