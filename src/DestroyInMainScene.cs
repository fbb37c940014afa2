/*
 * Removes its game object on start when level index zero is loaded.
 */
using UnityEngine;

public class DestroyInMainScene : MonoBehaviour
{
	public virtual void Start()
	{
		if (Application.loadedLevel == 0)
			Object.Destroy(gameObject);
	}
}
