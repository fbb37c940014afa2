/*
 * Destroys its game object lifespan seconds after the component wakes.
 */
using UnityEngine;

public class Autodestruct : MonoBehaviour
{
	public float lifespan;

	public virtual void Awake()
	{
		Object.Destroy(this.gameObject, lifespan);
	}
}
