using UnityEngine;

/// <summary>
/// A level node of the campaign map. Open shows the level pop-up (Done_GameController.Campaign,
/// whose texts luachontenman has just filled).
/// </summary>
public class controler_spin_levelmap : MonoBehaviour {
	public void Open()
	{
		Done_GameController.Current.Campaign.SetActive (true);
	}
}
