/*
 * Tongso adds up the child counts of the first five groups, stores the sum in tongso and returns
 * it; listgroup1 needs at least five entries.
 */
using UnityEngine;

public class ParentNextLevel : MonoBehaviour {
    public GameObject[] listgroup1;
    public int tongso;
   private int[] h=new int[5];
   public int Tongso()
    {
     for(int i=0;i<5;i++)
        {
            h[i] = listgroup1[i].transform.childCount;
        }
        tongso = h[0] + h[1] + h[2] + h[3] + h[4];
        return tongso;
    }
}
