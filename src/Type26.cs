/*
 * Flies up to 25 children of the first child of the "group1"-tagged object into a formation, five
 * at a time, using DOTween. Awake caches the factor tile, which scales every coordinate, and that
 * group. OnEnable reads TIME from the EnemyLevel1_2 on the parent's second child, splits the
 * children into five groups of five and starts the thuchien schedule. Each Nhom method moves one
 * group along its own route, and the routes end in columns at x = 1.8, -1.8, 0, -0.9 and 0.9
 * (times tile).
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class Type26 : MonoBehaviour
{
	private GameObject group;

	private float tile;

	private int tong;

	private float TIME;

	private GameObject[] enemy = new GameObject[25];

	private GameObject[] enemy0 = new GameObject[5];

	private GameObject[] enemy1 = new GameObject[5];

	private GameObject[] enemy2 = new GameObject[5];

	private GameObject[] enemy3 = new GameObject[5];

	private GameObject[] enemy4 = new GameObject[5];

	private void Awake()
	{
		tile = Done_GameController.Current.heSoTiLeManHinh;
		group = GameObject.FindGameObjectWithTag("group1").transform.GetChild(0).gameObject;
	}

	private void OnEnable()
	{
		// TIME is read before the groups start because every tween duration adds to it;
		// StartCoroutine runs thuchien up to its first yield at once, so group 0 starts moving
		// inside this call.
		TIME = transform.parent.GetChild(1).gameObject.GetComponent<EnemyLevel1_2>().TIME;
		Tachnhom();
		StartCoroutine(thuchien());
	}

	private void Tachnhom()
	{
		// Child i goes to group i / 5 at slot i % 5, e.g. child 12 lands in enemy2[2]; with fewer
		// than 25 children the later slots stay null and the Nhom loops stop at the first null.
		tong = group.transform.childCount;
		for (int i = 0; i < tong; i++)
		{
			enemy[i] = group.transform.GetChild(i).gameObject;
			if (i / 5 == 0)
			{
				enemy0[i] = enemy[i];
			}
			else if (i / 5 == 1)
			{
				enemy1[i % 5] = group.transform.GetChild(i).gameObject;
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
	/// Each enemy is placed at path[0], then follows a Catmull-Rom curve through every point over
	/// TIME + 5 seconds, starting j * 0.1 s late; the last point's y of 4 - 0.8 * j stacks the five
	/// in the x = 1.8 column, j = 0 at y 4 and j = 4 at y 0.8.
	/// </summary>
	private void Nhom1(GameObject[] enemy)
	{
		for (int j = 0; j < 5 && enemy[j] != null; j++)
		{
			Vector3[] path = new Vector3[10]
			{
				new Vector3(-6.3f, 0f, 0f) * tile,
				new Vector3(-1.8f, 0.8f, 0f) * tile,
				new Vector3(0f, 1.6f, 0f) * tile,
				new Vector3(0.9f, 2.4f, 0f) * tile,
				new Vector3(0f, 4f, 0f) * tile,
				new Vector3(-1.8f, 3.2f, 0f) * tile,
				new Vector3(-1.8f, 2.4f, 0f) * tile,
				new Vector3(0f, 0f, 0f) * tile,
				new Vector3(1.8f, 0.8f, 0f) * tile,
				new Vector3(1.8f, 4f - 0.8f * j, 0f) * tile
			};
			enemy[j].transform.position = path[0];
			enemy[j].transform.DOPath(path, TIME + 5f, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(j * 0.1f).SetEase(Ease.InOutQuad);
		}
	}

	/// <summary>
	/// Mirror of Nhom1 entering from x = 6.3, with one fewer waypoint; the group ends in the x =
	/// -1.8 column.
	/// </summary>
	private void Nhom2(GameObject[] enemy)
	{
		for (int j = 0; j < 5 && enemy[j] != null; j++)
		{
			Vector3[] path = new Vector3[9]
			{
				new Vector3(6.3f, 0f, 0f) * tile,
				new Vector3(0.9f, 0.8f, 0f) * tile,
				new Vector3(-1.8f, 1.6f, 0f) * tile,
				new Vector3(-1.8f, 3.2f, 0f) * tile,
				new Vector3(0f, 4f, 0f) * tile,
				new Vector3(1.8f, 3.2f, 0f) * tile,
				new Vector3(1.8f, 1.6f, 0f) * tile,
				new Vector3(-0.9f, 0f, 0f) * tile,
				new Vector3(-1.8f, 4f - 0.8f * j, 0f) * tile
			};
			enemy[j].transform.position = path[0];
			enemy[j].transform.DOPath(path, TIME + 5f, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(j * 0.1f).SetEase(Ease.InOutQuad);
		}
	}

	/// <summary>
	/// Instead of a path, each enemy makes two jumps from x = -6.3 to its slot in the x = 0 column
	/// over TIME + 2 seconds, starts 0.2 s apart; the jump height 3 is not multiplied by tile.
	/// </summary>
	private void Nhom3(GameObject[] enemy)
	{
		for (int j = 0; j < 5 && enemy[j] != null; j++)
		{
			enemy[j].transform.position = new Vector3(-6.3f, 0f, 0f) * tile;
			enemy[j].transform.DOJump(new Vector3(0f, 4f - 0.8f * j, 0f) * tile, 3f, 2, TIME + 2f).SetDelay(j * 0.2f);
		}
	}

	/// <summary>
	/// c mirrors every x: with c = 1 the group enters from above at x = -0.9 and settles in the x =
	/// -0.9 column, with c = -1 both flip to x = 0.9.
	/// </summary>
	private void Nhom4(GameObject[] enemy, int c)
	{
		for (int j = 0; j < 5 && enemy[j] != null; j++)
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
			enemy[j].transform.position = new Vector3(-c * 0.9f, 6.4f, 0f) * tile;
			enemy[j].transform.DOPath(path, TIME + 5f, PathType.CatmullRom, PathMode.Ignore, 10, Color.blue).SetDelay(j * 0.1f).SetEase(Ease.InOutQuad);
		}
	}

	/// <summary>
	/// Groups leave at 0, 4, 8, 11 and 15 seconds; the waits do not depend on TIME, so a later
	/// group can set off while earlier ones are still moving.
	/// </summary>
	private IEnumerator thuchien()
	{
		Nhom1(enemy0);
		yield return new WaitForSeconds(4f);
		Nhom2(enemy1);
		yield return new WaitForSeconds(4f);
		Nhom3(enemy2);
		yield return new WaitForSeconds(3f);
		Nhom4(enemy3, 1);
		yield return new WaitForSeconds(4f);
		Nhom4(enemy4, -1);
	}
}
