/*
 * When wlaczona is set, scrolls the renderer's main and bump texture offsets left together at half
 * a unit per second.
 */
using UnityEngine;

[System.Serializable]
public class BiezniaController : MonoBehaviour {
	
	public bool wlaczona=false;
	
	// Update is called once per frame
	public void Update () {
		if (wlaczona)
		{
			renderer.material.SetTextureOffset ("_MainTex", new Vector2(-(Time.time/2) , 0));
			renderer.material.SetTextureOffset ("_BumpMap", new Vector2(-(Time.time/2) , 0));
		}
	}
}
