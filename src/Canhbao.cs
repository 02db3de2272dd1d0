using UnityEngine;

/// <summary>
/// On a wave's title. The wave builder sets sohieu (the wave type in endless, the level number in
/// the campaign); when the title first runs, at the start of its wave, it hands sohieu to
/// Done_GameController.Nguyhiem, which shows the danger warning for the dangerous numbers only.
/// </summary>
public class Canhbao : MonoBehaviour {
	public int sohieu;

	void Start ()
	{
		Done_GameController.Current.Nguyhiem (sohieu);
	}
}
