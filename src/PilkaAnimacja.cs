/*
 * Shows the object and plays its pilkaOdbijanie clip, or stops the clip and hides the object; it
 * needs a Renderer and an Animation holding that clip.
 */
using System;
using UnityEngine;

[Serializable]
public class PilkaAnimacja : MonoBehaviour {
	
	public void StartZabawaPilka()
	{
		GetComponent<Renderer>().enabled = true;
		GetComponent<Animation>().Play("pilkaOdbijanie");
	}

	public void StopZabawaPilka()
	{
		GetComponent<Animation>().Stop("pilkaOdbijanie");
		GetComponent<Renderer>().enabled = false;
	}
}
