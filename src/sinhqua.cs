/*
 * On start, spawns one tangdan at the object tagged chuadandich, parents it there and resets its
 * local scale to one.
 */
using UnityEngine;

public class sinhqua : MonoBehaviour
{
    public GameObject tangdan;
    // Start is called before the first frame update
    void Start() {
        GameObject chuadan = GameObject.FindGameObjectWithTag("chuadandich");
        GameObject qua = Instantiate(tangdan,chuadan.transform.position,chuadan.transform.rotation);
        qua.transform.SetParent(chuadan.transform);
        qua.GetComponent<Transform>().localScale = new Vector3(1,1,1);
    }
}
