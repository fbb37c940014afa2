/*
 * Rolls a glasses colour 0–5 at start; 0 hides the glasses, so texture 0 is never shown, and other
 * values apply that texture each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class AIKucykOkulary : MonoBehaviour
{
	public Texture[] KolorOkularow_tekstury;
	public int Kolor = new int();

	public virtual void Start ()
	{
		Kolor = UnityEngine.Random.Range(0, 6);
	}

	public virtual void Update ()
	{
		if(Kolor > 0)
		{
			renderer.enabled = true;
			renderer.material.SetTexture("_MainTex",KolorOkularow_tekstury[Kolor]);
		}
		else
			renderer.enabled = false;
	}
}
