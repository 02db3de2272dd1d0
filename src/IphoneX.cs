using UnityEngine;

public class IphoneX : MonoBehaviour
{
    public float tungdo ;
    // Start is called before the first frame update
    void Start()
    {
        // For example, 2436/1125 ≈ 2.17 moves this object to its parent's origin, while 1920/1080
        // ≈ 1.78 leaves it in place. Checked once, at Start.
        float tyso = (float)Screen.height / (float)Screen.width;
        if (tyso >= 2)
        {
            transform.localPosition = Vector3.zero;
        }
    }
}
