// Stand-in for the ObjectPool asset: Spawn reuses a recycled (inactive) instance of the same prefab,
// placing and activating it (so OnEnable runs again), else instantiates one; Recycle deactivates a spawned
// object and keeps it under a holder object (anything not spawned here is destroyed instead).
using System.Collections.Generic;
using UnityEngine;

public static class ObjectPool
{
	static readonly Dictionary<GameObject, List<GameObject>> recycled = new Dictionary<GameObject, List<GameObject>>(ReferenceEqualityComparer.Instance);
	static readonly Dictionary<GameObject, GameObject> spawned = new Dictionary<GameObject, GameObject>(ReferenceEqualityComparer.Instance);
	static GameObject holder;

	// The holder is gone after the engine was reset: everything the pool knew went with it.
	static Transform Holder()
	{
		if (holder == null)
		{
			recycled.Clear();
			spawned.Clear();
			holder = new GameObject("ObjectPool");
		}
		return holder.transform;
	}

	public static GameObject Spawn(GameObject prefab, Transform parent)
	{
		return Spawn(prefab, parent, parent != null ? parent.position : Vector3.zero, Quaternion.identity);
	}

	public static GameObject Spawn(GameObject prefab, Vector3 position)
	{
		return Spawn(prefab, null, position, Quaternion.identity);
	}

	public static GameObject Spawn(GameObject prefab, Vector3 position, Quaternion rotation)
	{
		return Spawn(prefab, null, position, rotation);
	}

	static GameObject Spawn(GameObject prefab, Transform parent, Vector3 position, Quaternion rotation)
	{
		Holder();
		GameObject obj = null;
		if (recycled.TryGetValue(prefab, out List<GameObject> list))
		{
			list.RemoveAll(o => o == null || o.activeSelf);
			if (list.Count > 0)
			{
				obj = list[list.Count - 1];
				list.RemoveAt(list.Count - 1);
			}
		}
		if (obj == null)
		{
			obj = Object.Instantiate(prefab, position, rotation);
			spawned[obj] = prefab;
		}
		obj.transform.SetParent(parent);
		obj.transform.position = position;
		obj.transform.rotation = rotation;
		obj.SetActive(true);
		return obj;
	}

	public static void Recycle(GameObject obj)
	{
		Transform home = Holder();
		if (!spawned.TryGetValue(obj, out GameObject prefab) || prefab == null)
		{
			spawned.Remove(obj);
			Object.Destroy(obj);
			return;
		}
		if (!recycled.TryGetValue(prefab, out List<GameObject> list))
			recycled[prefab] = list = new List<GameObject>();
		if (!list.Contains(obj))
			list.Add(obj);
		obj.SetActive(false);
		obj.transform.SetParent(home);
	}

	public static void RecycleAll()
	{
		Holder();
		foreach (GameObject obj in new List<GameObject>(spawned.Keys))
		{
			if (obj == null)
				spawned.Remove(obj);
			else
				Recycle(obj);
		}
	}
}

public static class ObjectPoolExtensions
{
	public static void Recycle(this GameObject obj)
	{
		ObjectPool.Recycle(obj);
	}

	public static void Recycle<T>(this T obj) where T : Component
	{
		ObjectPool.Recycle(obj.gameObject);
	}
}
