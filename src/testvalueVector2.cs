/*
 * Logs each change of the ScrollRect on this object; the field is static, so all instances share
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class testvalueVector2 : MonoBehaviour {

	static ScrollRect scrollRect;

	void Start ()
    {
        scrollRect = GetComponent<ScrollRect>();
		scrollRect.onValueChanged.AddListener(ListenerMethod);
	}

	public  void ListenerMethod(Vector2 value) 
	{
		Debug.Log("ListenerMethod1111: " + value);
	}
}
