/*
 * Sends every child of the first child of the "group1"-tagged object around one shared closed loop
 * that repeats forever. Awake caches tile and the group; OnEnable reads TIME and calls Thuchien,
 * which collects the children, scales a fixed 26-point path by tile and starts the Xep coroutine
 * to launch the enemies 0.2 seconds apart.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class Type28 : MonoBehaviour
{
	private float tile;

	private float TIME;

	private GameObject[] group = new GameObject[1];

	private void Awake()
	{
		tile = Done_GameController.Current.heSoTiLeManHinh;
		group[0] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(0).gameObject;
	}

	private void OnEnable()
	{
		// TIME must be set before Thuchien, since Xep uses it for each tween's duration.
		TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		Thuchien();
	}

	private void Thuchien()
	{
		// Sized from the actual child count, which Xep walks.
		GameObject[] enemy = new GameObject[group[0].transform.childCount];
		for (int i = 0; i < group[0].transform.childCount; i++)
		{
			enemy[i] = group[0].transform.GetChild(i).gameObject;
		}
		Vector3[] path = new Vector3[26]
		{
			new Vector3(0.3737297f, 0.6926939f, -10f),
			new Vector3(1.35629f, 0.6620795f, -10f),
			new Vector3(1.419442f, 1.566172f, -10f),
			new Vector3(0.2936755f, 1.904358f, -10f),
			new Vector3(-0.7975225f, 1.485585f, -10f),
			new Vector3(-1.366315f, 0.6860384f, -10f),
			new Vector3(-1.379934f, -0.4115444f, -10f),
			new Vector3(-0.744188f, -1.193961f, -10f),
			new Vector3(0.3804617f, -1.343085f, -10f),
			new Vector3(1.500758f, -1.000562f, -10f),
			new Vector3(2.154263f, -0.05410109f, -10f),
			new Vector3(2.256363f, 1.162383f, -10f),
			new Vector3(1.66938f, 2.372496f, -10f),
			new Vector3(0.3852545f, 2.890708f, -10f),
			new Vector3(-0.8151324f, 2.744503f, -10f),
			new Vector3(-1.762514f, 2.071305f, -10f),
			new Vector3(-2.361475f, 1.02419f, -10f),
			new Vector3(-2.439283f, -0.1262369f, -10f),
			new Vector3(-2.028958f, -1.278124f, -10f),
			new Vector3(-1.248604f, -2.109265f, -10f),
			new Vector3(-0.2367086f, -2.540359f, -10f),
			new Vector3(0.9347869f, -2.475163f, -10f),
			new Vector3(2.04884f, -1.823677f, -10f),
			new Vector3(2.230255f, -0.6490628f, -10f),
			new Vector3(0.6844866f, -0.2830861f, -10f),
			new Vector3(-0.08888602f, 0.2946105f, -10f)
		};
		// Scaling multiplies z as well, so every point ends at z = -10 * tile rather than -10.
		for (int j = 0; j < path.Length; j++)
		{
			path[j] *= tile;
		}
		StartCoroutine(Xep(enemy, path));
	}

	private IEnumerator Xep(GameObject[] enemy, Vector3[] path)
	{
		for (int i = 0; i < enemy.Length; i++)
		{
			// Every enemy starts at path[0] and the same array goes to every tween, so all follow
			// one route, separated only by the 0.2 s launch gap; with 10 children the last starts
			// after 1.8 s.
			enemy[i].transform.position = path[0];
			// SetLoops(-1) repeats without end and closePath joins the last point back to the
			// first, so each lap takes TIME + 8 seconds at constant speed.
			enemy[i].transform.DOPath(path, TIME + 8f, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetEase(Ease.Linear)
				.SetLoops(-1)
				.SetOptions(closePath: true);
			yield return new WaitForSeconds(0.2f);
		}
	}
}
