using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine rules the scripts rest on, shown through the game's own scripts.
[Collection("scene")]
public class EngineTests
{
	static void Run(float seconds)
	{
		for (int i = 0; i < Mathf.RoundToInt(seconds / EngineHost.FrameTime); i++) EngineHost.Step();
	}

	[Fact]
	public void PooledObjectRecyclesItselfAndComesBackWithOnEnableRerun()
	{
		EngineHost.Reset();
		GameObject root = new GameObject("prefabs");
		root.SetActive(false);
		GameObject prefab = new GameObject("spark");
		prefab.transform.SetParent(root.transform);
		prefab.AddComponent<DestroyAfterTime>().OldTimeToLive = 1f;
		GameObject a = ObjectPool.Spawn(prefab, Vector3.zero);
		Run(0.5f);
		Assert.True(a.activeSelf);
		Run(0.6f);
		Assert.False(a.activeSelf);
		// OnDisable gave the pooled spark its 4 s back; Spawn reuses the same object.
		GameObject b = ObjectPool.Spawn(prefab, Vector3.one);
		Assert.Same(a, b);
		Run(3.9f);
		Assert.True(b.activeSelf);
		Run(0.2f);
		Assert.False(b.activeSelf);
	}

	[Fact]
	public void UpdateRunsOnScaledTimeAndStopsWhenPaused()
	{
		EngineHost.Reset();
		GameObject g = new GameObject("wheel");
		g.AddComponent<Rotate>().speed = 90f;
		Run(1f);
		Assert.InRange(g.transform.eulerAngles.z, 88f, 92f);
		Time.timeScale = 0f;
		Run(1f);
		Assert.InRange(g.transform.eulerAngles.z, 88f, 92f);
	}

	[Fact]
	public void InstantiatedTitleRunsItsCoroutineOnScaledTime()
	{
		EngineHost.Reset();
		GameObject root = new GameObject("prefabs");
		root.SetActive(false);
		GameObject prefab = new GameObject("Title");
		prefab.transform.SetParent(root.transform);
		prefab.AddComponent<Animator>();
		Controler_Alpha alpha = prefab.AddComponent<Controler_Alpha>();
		alpha.Ready = new GameObject("Ready").AddComponent<AudioSource>();
		alpha.Go = new GameObject("Go").AddComponent<AudioSource>();
		Assert.False(alpha.Ready.isPlaying);
		Time.timeScale = 0.5f;
		GameObject title = Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
		Assert.True(title.GetComponent<Controler_Alpha>().Ready.isPlaying);
		Run(1.5f);
		Assert.False(alpha.Go.isPlaying);
		Run(0.6f);
		Assert.True(alpha.Go.isPlaying);
	}
}
