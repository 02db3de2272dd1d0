using UnityEngine;

public class MenuItems
{

#if UNITY_EDITOR
	[UnityEditor.MenuItem("JALVINOR/Reset Jalvinor"  )]
#endif
	static void NewMenuOption()
	{

		PlayerPrefs.DeleteAll ();
	}
}
