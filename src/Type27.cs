/*
 * Runs a five-group entrance for 25 children of the first child of the "group1"-tagged object and,
 * under a condition, also hands the whole group to the inherited Run. Awake caches tile and the
 * group; OnEnable reads TIME, splits the children into five groups of five and starts thuchien,
 * which releases one group every 4 seconds. Each Nhom method sends its group along a Catmull-Rom
 * DOTween path whose last point stacks the five in a column at y = 4 - 0.8 * j, times tile.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class Type27 : LV1_W1_ALL
{
	private float tile;

	private float TIME;

	/// <summary>
	/// Kept as a one-element array, the form passed to Run.
	/// </summary>
	private GameObject[] group = new GameObject[1];

	private GameObject[] enemy = new GameObject[25];

	private GameObject[] enemy0 = new GameObject[5];

	private GameObject[] enemy1 = new GameObject[5];

	private GameObject[] enemy2 = new GameObject[5];

	private GameObject[] enemy3 = new GameObject[5];

	private GameObject[] enemy4 = new GameObject[5];

	private void Awake()
	{
		tile = Done_GameController.Current.heSoTiLeManHinh;
		group[0] = GameObject.FindGameObjectWithTag("group1").transform.GetChild(0).gameObject;
	}

	private void OnEnable()
	{
		TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		Tachnhom();
		StartCoroutine(thuchien());
		// delay1 and timerun are inherited from LV1_W1_ALL and are assigned before the Run call
		// below.
		delay1 = 24f;
		timerun = 0.7f;
		// Run is called only when that EnemyLevel1_2 has isfindPlayer false and isdanduoi equal to
		// 0; the movement tweens start either way.
		if (!transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isfindPlayer && transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().isdanduoi == 0)
		{
			Run(group);
		}
	}

	private void Tachnhom()
	{
		// Always reads 25 children, so the group must have at least 25; the Nhom loops rely on
		// every slot being filled and have no null check.
		for (int i = 0; i < 25; i++)
		{
			enemy[i] = group[0].transform.GetChild(i).gameObject;
			if (i / 5 == 0)
			{
				enemy0[i] = enemy[i];
			}
			else if (i / 5 == 1)
			{
				enemy1[i % 5] = group[0].transform.GetChild(i).gameObject;
			}
			else if (i / 5 == 2)
			{
				enemy2[i % 5] = enemy[i];
			}
			else if (i / 5 == 3)
			{
				enemy3[i % 5] = enemy[i];
			}
			else if (i / 5 == 4)
			{
				enemy4[i % 5] = enemy[i];
			}
		}
	}

	/// <summary>
	/// Groups leave at 0, 4, 8, 12 and 16 seconds; Nhom1 serves the first and last groups with c =
	/// 1 and c = -1, ending in the x = -0.9 and x = 0.9 columns.
	/// </summary>
	private IEnumerator thuchien()
	{
		Nhom1(enemy0, 1);
		yield return new WaitForSeconds(4f);
		Nhom2(enemy1);
		yield return new WaitForSeconds(4f);
		Nhom3(enemy2);
		yield return new WaitForSeconds(4f);
		Nhom4(enemy3);
		yield return new WaitForSeconds(4f);
		Nhom1(enemy4, -1);
	}

	/// <summary>
	/// c mirrors every x so one route serves both sides; the enemy starts above the centre at y 6.4
	/// and ends at x = -c * 0.9, e.g. c = -1, j = 2 ends at (0.9, 2.4) times tile.
	/// </summary>
	private void Nhom1(GameObject[] enemy, int c)
	{
		for (int j = 0; j < 5; j++)
		{
			Vector3[] path = new Vector3[8]
			{
				new Vector3(-c * 0.9f, 6.4f, 0f) * tile,
				new Vector3(0f, 4.8f, 0f) * tile,
				new Vector3(c * 0.9f, 3.2f, 0f) * tile,
				new Vector3(c * 2.7f, -0.8f, 0f) * tile,
				new Vector3(c * 0.9f, -4f, 0f) * tile,
				new Vector3(-c * 0.9f, -3.2f, 0f) * tile,
				new Vector3(-c * 0.9f, 0f, 0f) * tile,
				new Vector3(-c * 0.9f, 4f - 0.8f * j, 0f) * tile
			};
			enemy[j].transform.position = path[0];
			enemy[j].transform.DOPath(path, TIME + 5f, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(j * 0.1f).SetEase(Ease.InOutQuad);
		}
	}

	/// <summary>
	/// Enters low from the left at (-6.3, -2.4), circles the centre and ends in the x = 1.8 column;
	/// Ease.Linear keeps the speed even along the loop.
	/// </summary>
	private void Nhom2(GameObject[] enemy)
	{
		for (int j = 0; j < 5; j++)
		{
			Vector3[] path = new Vector3[12]
			{
				new Vector3(-6.3f, -2.4f, 0f) * tile,
				new Vector3(-0.9f, -0.8f, 0f) * tile,
				new Vector3(1.8f, 0.8f, 0f) * tile,
				new Vector3(2.7f, 2.4f, 0f) * tile,
				new Vector3(1.8f, 4f, 0f) * tile,
				new Vector3(0f, 4.8f, 0f) * tile,
				new Vector3(-1.8f, 4f, 0f) * tile,
				new Vector3(-2.7f, 2.4f, 0f) * tile,
				new Vector3(-1.8f, 0f, 0f) * tile,
				new Vector3(0f, -0.8f, 0f) * tile,
				new Vector3(1.8f, 0f, 0f) * tile,
				new Vector3(1.8f, 4f - 0.8f * j, 0f) * tile
			};
			enemy[j].transform.position = path[0];
			enemy[j].transform.DOPath(path, TIME + 5f, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(j * 0.1f).SetEase(Ease.Linear);
		}
	}

	/// <summary>
	/// Enters from the top right at (6.3, 6.4), loops through the lower half and ends in the x = 0
	/// column.
	/// </summary>
	private void Nhom3(GameObject[] enemy)
	{
		for (int j = 0; j < 5; j++)
		{
			Vector3[] path = new Vector3[13]
			{
				new Vector3(6.3f, 6.4f, 0f) * tile,
				new Vector3(0f, 4f, 0f) * tile,
				new Vector3(-1.8f, 2.4f, 0f) * tile,
				new Vector3(-2.7f, 0f, 0f) * tile,
				new Vector3(-1.8f, -0.8f, 0f) * tile,
				new Vector3(0f, -1.6f, 0f) * tile,
				new Vector3(2.7f, -0.8f, 0f) * tile,
				new Vector3(2.7f, 0.8f, 0f) * tile,
				new Vector3(0f, 2.4f, 0f) * tile,
				new Vector3(-1.8f, 0.8f, 0f) * tile,
				new Vector3(-0.9f, 0f, 0f) * tile,
				new Vector3(0f, 0.8f, 0f) * tile,
				new Vector3(0f, 4f - 0.8f * j, 0f) * tile
			};
			enemy[j].transform.position = path[0];
			enemy[j].transform.DOPath(path, TIME + 5f, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(j * 0.1f).SetEase(Ease.Linear);
		}
	}

	/// <summary>
	/// Enters low from the right at (6.3, -2.4) and ends in the x = -1.8 column, so the five groups
	/// fill columns at -1.8, -0.9, 0, 0.9 and 1.8.
	/// </summary>
	private void Nhom4(GameObject[] enemy)
	{
		for (int j = 0; j < 5; j++)
		{
			Vector3[] path = new Vector3[11]
			{
				new Vector3(6.3f, -2.4f, 0f) * tile,
				new Vector3(0.9f, -1.6f, 0f) * tile,
				new Vector3(-0.9f, -0.8f, 0f) * tile,
				new Vector3(-1.8f, 1.6f, 0f) * tile,
				new Vector3(-0.9f, 4f, 0f) * tile,
				new Vector3(1.8f, 4f, 0f) * tile,
				new Vector3(2.7f, 1.6f, 0f) * tile,
				new Vector3(1.8f, 0f, 0f) * tile,
				new Vector3(-0.9f, 0f, 0f) * tile,
				new Vector3(-1.8f, 0.8f, 0f) * tile,
				new Vector3(-1.8f, 4f - 0.8f * j, 0f) * tile
			};
			enemy[j].transform.position = path[0];
			enemy[j].transform.DOPath(path, TIME + 5f, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(j * 0.1f).SetEase(Ease.Linear);
		}
	}
}
