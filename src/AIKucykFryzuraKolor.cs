/*
 * Reapplies hair texture Kolor to the material each frame, so an index set by SetFryzura shows on
 * the next Update.
 */
using System;
using UnityEngine;

[Serializable]
public class AIKucykFryzuraKolor : MonoBehaviour
{
	public Texture[] KolorFryzury_tekstury;
	public int Kolor = new int();

	public virtual void Update ()
	{
		renderer.material.SetTexture("_MainTex",KolorFryzury_tekstury[Kolor]);
	}
	
	public virtual void SetFryzura(int kolorFryzura)
	{
		Kolor = kolorFryzura;
	}
}
