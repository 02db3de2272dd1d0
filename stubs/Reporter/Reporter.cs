// Stand-in for the Unity log viewer asset (Reporter): keeps the lines logged through Debug.Log; no GUI.
using System.Collections.Generic;
using UnityEngine;

public class Reporter : MonoBehaviour
{
	public List<string> Lines = new List<string>();
	// How many lines the last OnGUIDraw pass showed.
	public int LinesDrawn;

	void Awake()
	{
		Debug.Logged += Keep;
	}

	void Keep(string line)
	{
		// A destroyed reporter stops listening.
		if (this == null)
		{
			Debug.Logged -= Keep;
			return;
		}
		Lines.Add(line);
	}

	public void OnGUIDraw()
	{
		LinesDrawn = Lines.Count;
	}
}
