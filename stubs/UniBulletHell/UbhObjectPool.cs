// Stand-in for Uni Bullet Hell's singleton base and bullet pool: bullets are kept as children of the pool's
// object; a released (inactive) one is reused for the same prefab, else a new one is instantiated.
using System.Collections.Generic;
using UnityEngine;

public class UbhSingletonMonoBehavior<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	// The scene's instance, else a new object holding one.
	public static T Instance
	{
		get
		{
			if (instance == null)
				instance = FindObjectOfType<T>();
			if (instance == null)
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
			return instance;
		}
	}
}

public class UbhObjectPool : UbhSingletonMonoBehavior<UbhObjectPool>
{
	readonly Dictionary<GameObject, List<GameObject>> pools = new Dictionary<GameObject, List<GameObject>>(ReferenceEqualityComparer.Instance);

	public GameObject GetGameObject(GameObject prefab, Vector3 position, Quaternion rotation)
	{
		if (!pools.TryGetValue(prefab, out List<GameObject> list))
			pools[prefab] = list = new List<GameObject>();
		list.RemoveAll(g => g == null);
		GameObject go = list.Find(g => !g.activeSelf);
		if (go == null)
		{
			go = Instantiate(prefab, position, rotation);
			go.transform.SetParent(transform);
			go.SetActive(true);
			list.Add(go);
			return go;
		}
		go.transform.position = position;
		go.transform.rotation = rotation;
		go.SetActive(true);
		return go;
	}

	public void ReleaseGameObject(GameObject go, bool destroy = false)
	{
		if (destroy)
			Destroy(go);
		else
			go.SetActive(false);
	}
}
