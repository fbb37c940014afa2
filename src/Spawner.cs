/*
 * Pools GameObjects. Awake registers this instance as the shared spawner and prepares each
 * ObjectCache; the static Spawn and Destroy then use it. Spawn takes a pooled object when a cache
 * exists for that exact prefab and otherwise falls back to Instantiate. Destroy deactivates
 * objects the pool handed out and truly destroys the rest. activeCachedObjects maps each
 * handed-out object to true while in use and false once returned.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class Spawner : MonoBehaviour {
	[NonSerialized]
	static public Spawner spawner;
	public ObjectCache[] caches;
	public Hashtable activeCachedObjects;
	public void Awake()
	{
		spawner = this;
		int cachedGameObjectCount = 0;
		for(int i = 0; i < caches.Length; i++)
		{
			caches[i].Initialize();
			cachedGameObjectCount += caches[i].cacheSize;
		}
		// The capacity is the sum of all cache sizes; for example, caches of 10 and 5 give room
		// for 15 entries before the table grows.
		activeCachedObjects = new Hashtable(cachedGameObjectCount);
	}
	public static GameObject Spawn(GameObject prefab, Vector3 position, Quaternion rotation)	{
		ObjectCache cache = null;
		if (spawner)
		{
			// The loop does not stop at a match, so if two caches share a prefab, the later one is
			// used.
			for(int i = 0; i < spawner.caches.Length; i++)
			{
				if (spawner.caches[i].prefab == prefab)
				{
					cache = spawner.caches[i];
				}
			}
		}
		if (cache == null)
			return Instantiate(prefab, position, rotation) as GameObject;
		GameObject cachedGameObject = cache.GetNextObjectInCache();
		cachedGameObject.transform.position = position;
		cachedGameObject.transform.rotation = rotation;
		cachedGameObject.SetActiveRecursively(true);
		spawner.activeCachedObjects[cachedGameObject] = true;
		return cachedGameObject;
	}

	/// <summary>
	/// This static Destroy hides Unity's Destroy inside Spawner, which is why the fallback below
	/// calls it by its full name.
	/// </summary>
	public static void Destroy(GameObject objectToDestroy)	{
		// Keys stay in the table after an object is returned. An object ever spawned from a cache
		// is therefore only deactivated here, never destroyed.
		if (spawner && spawner.activeCachedObjects.ContainsKey(objectToDestroy))
		{
            objectToDestroy.SetActiveRecursively(false);
			spawner.activeCachedObjects[objectToDestroy] = false;
		}
		else
		    UnityEngine.Object.Destroy(objectToDestroy);
	}
}
