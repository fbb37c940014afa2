/*
 * Hides this object's renderer as soon as the component awakes.
 */
using System;
using UnityEngine;

[Serializable]
public class Renderer_OFF_Start : MonoBehaviour
{
	public virtual void Awake()
	{
		renderer.enabled = false;
	}
	
	
}
