/*
 * Sets the tail texture from index Kolor every frame; SetKolor changes the index, shown on the
 * next Update.
 */
using System;
using UnityEngine;

[Serializable]
public class AIKucykOgonKolor : MonoBehaviour
{
	public Texture[] KolorOgona_tekstury;
	public int Kolor = new int();

	public virtual void Update ()
	{
		renderer.material.SetTexture("_MainTex",KolorOgona_tekstury[Kolor]);
	}

	public virtual void SetKolor(int kolorOgon)
	{
		Kolor = kolorOgon;
	}
}
