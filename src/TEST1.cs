using UnityEngine;

/// <summary>
/// Moves along a circle whose centre is this object's start and whose radius is the distance to
/// cuoicung.
/// </summary>
public class TEST1 : MonoBehaviour {
   public GameObject cuoicung;
    Vector3 mytran;
    Vector3 hieuso2;
    Vector3 hieuso1;
    Vector3 doixung;
    Vector3 duongtron;
    float timer;
    float bankinh;
    float gocquay;
    public float speed;
	// Use this for initialization
	void Start () {
        mytran = transform.position;
        // doixung is cuoicung mirrored through the start point; the radius is the same length
        // either way.
        doixung = 2 * mytran - cuoicung.transform.position;
        hieuso2 = doixung - mytran;
        bankinh = hieuso2.magnitude;
        hieuso1 = new Vector3(0, bankinh, 0);
        duongtron = mytran + hieuso1;
        gocquay = Vector3.Angle(hieuso1, hieuso2);
    }

    // Update is called once per frame
    void Update () {
        timer += Time.deltaTime;
        // The negative distance moves away from duongtron, past the start, by the radius bankinh.
        transform.position = Vector2.MoveTowards(mytran, duongtron,- bankinh);
        duongtron = new Vector3(mytran.x-bankinh*Mathf.Sin((timer*gocquay)/(58* bankinh) * speed), mytran.y+bankinh * Mathf.Cos((timer * gocquay) / (58 * bankinh) * speed),0);
    }
}
