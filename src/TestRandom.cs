/*
 * On Awake, dsdsd is filled with a random order of 0 to 9. Each step takes a random remaining
 * number and removes it from the list, so no value repeats.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class TestRandom : MonoBehaviour
{
    /// <summary>
    /// This needs at least ten slots, because RandomDS writes indexes 0 to 9.
    /// </summary>
    public int[] dsdsd = new int[10];
    void Awake()
    {
        RandomDS();
    }
    public void RandomDS()
    {
        System.Random rd = new System.Random();
        int index;
        int n = 10;

        List<int> numbers = new List<int>();
        for (int i = 0; i < n; ++i)
        {
            numbers.Add(i);
        }

        for (int i = 0; i < n; ++i)
        {
            index = rd.Next(numbers.Count);
            dsdsd[i] = numbers[index];
            numbers.RemoveAt(index);
        }
        
    }
}
