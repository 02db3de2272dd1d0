// Stand-in for the Unity log viewer asset (Reporter): keeps the lines logged through Debug.Log; its GUI pass writes the
// last lines into a Text on its object, if it has one.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Reporter : MonoBehaviour
{
	public List<string> Lines = new List<string>();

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
		Text screen = GetComponent<Text>();
		if (screen != null)
			screen.text = string.Join("\n", Lines.GetRange(System.Math.Max(0, Lines.Count - 3), System.Math.Min(3, Lines.Count)));
	}
}
