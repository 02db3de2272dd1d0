/*
 * Moves an object in a straight line at 1.25 times the speeds given to ControlSpeed, and sets its
 * DestroyAfterTime lifetime from the vertical speed.
 */
using UnityEngine;
public class MoveInLine : MonoBehaviour
{
    
    float speedx, speedy;
    public bool isRock;
    public void ControlSpeed(float spx, float spy)
    {
        speedx = spx;
        speedy = spy;
        if (GetComponent<DestroyAfterTime>() != null)
        {
            if (!isRock)
            {
                // Lifetime is 10 divided by |spy|; spy of -4 gives 2.5 seconds.
                GetComponent<DestroyAfterTime>().SetTime(10f / Mathf.Abs(spy));
            }
            else
            {
                GetComponent<DestroyAfterTime>().SetTime(10f / Mathf.Abs(spy));
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!isRock)
        {
            // Speeds are per second; before ControlSpeed is called both are 0.
            transform.localPosition += new Vector3(speedx * 1.25f, speedy * 1.25f, 0) * Time.deltaTime;
        }
        else
        {
            transform.localPosition += new Vector3(speedx* 1.25f, speedy* 1.25f, 0) * Time.deltaTime;
        }
    }

  
}
