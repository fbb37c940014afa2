using System;
using UnityEngine;

/// <summary>
/// A pool for Spawner: cacheSize inactive copies of prefab, made in Initialize and handed out in
/// turn, the oldest first.
/// </summary>
[Serializable]
public class ObjectCache
{
	public GameObject prefab;
	public int cacheSize;

	private GameObject[] objects;
	private int cacheIndex;

	public virtual void Initialize()
	{
		objects = new GameObject[cacheSize];
		for (int i = 0; i < cacheSize; i++)
		{
			objects[i] = (GameObject)UnityEngine.Object.Instantiate(prefab);
			objects[i].SetActiveRecursively(false);
		}
	}

	public virtual GameObject GetNextObjectInCache()
	{
		GameObject next = objects[cacheIndex];
		cacheIndex = (cacheIndex + 1) % cacheSize;
		return next;
	}
}
