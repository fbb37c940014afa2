/*
 * Shows this object and enables its collider once the global day equals dzienSpawnu, unless
 * Podnies has already marked it as picked up.
 */
using System;
using UnityEngine;

[Serializable]
public class GrzybekSpawn : MonoBehaviour
{
	public int dzienSpawnu;
	public Boolean podniesiono;
	
	public virtual void Update()
    {
		if(renderer.enabled == false && CzasController.dzienGlobal == dzienSpawnu && !podniesiono)
		{
			collider.enabled = true;
			renderer.enabled = true;
		}
	}
	
	public virtual void Podnies()
	{
		podniesiono = true;
	}
}
