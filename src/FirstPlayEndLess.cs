/*
 * Saves FirstClick as 1 in PlayerPrefs whenever AutoSelectEndless is called. The object fields are
 * never read here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Spine.Unity;
public class FirstPlayEndLess : MonoBehaviour
{

	public GameObject Campaign;
	public GameObject endless;

	public GameObject sang;
	public GameObject toi;

	public GameObject toi1;
	public GameObject sang1;


	public void AutoSelectEndless()
	{
		PlayerPrefs.SetInt ("FirstClick", 1);
	}

}
