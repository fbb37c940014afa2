/*
 * Animates this object's material texture as an emoticon, choosing a frame set from whichever
 * state flag is on. Each Set method turns its flag on for a nonzero argument and off for zero.
 * Update draws only while the transform dymek is at scale 0.2 on every axis.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class EmotChange : MonoBehaviour {
    public Texture[] emotkiRozmowa;
    public Texture[] emotkiInne;
    public int emotkiInneIndex;
    public float changeIntervalRozmowa=0.33f;
    public float changeIntervalUsmiechanie=0.5f;
    public float changeIntervalPrzytulanie=0.5f;
    public float changeIntervalGlaskanie=0.5f;
    public Texture[] emotkiUsmiech;
    public Texture[] emotkiGlaskanie;
    public Texture[] emotkiPrzytulanie;
    public Texture2D emotkaPrezent;
    public Transform dymek;
    public bool inne = false;
    public bool rozmowa = false;
    public bool usmiech = false;
    public bool przytulanie = false;
    public bool glaskanie = false;
    public bool prezent = false;

void Update()
{
	// Unity's Vector3 equality allows a tiny tolerance, so this matches 0.2 within float rounding.
	// At any other scale the texture is left untouched.
	if (dymek.localScale == new Vector3(0.2f, 0.2f, 0.2f))
	{
		// An empty talk set stops every update, not only talk frames. The smile, hug and stroke
		// sets are also taken modulo their length, so each must hold at least one texture.
		if (emotkiRozmowa.Length == 0) return;
		// The frame is the number of whole intervals elapsed, wrapped by the set size. At
		// Time.time 1.0 with a 0.33 s interval this gives 3, which stays 3 with 4 textures; at 1.4
		// it gives 4, which wraps to 0.
		int index = (int)(Time.time / changeIntervalRozmowa);
		int indexUsmiech = (int)(Time.time / changeIntervalUsmiechanie);
		int indexPrzytulanie = (int)(Time.time / changeIntervalPrzytulanie);
		int indexGlaskanie = (int)(Time.time / changeIntervalGlaskanie);
		
		index = index % emotkiRozmowa.Length;
		indexUsmiech = indexUsmiech % emotkiUsmiech.Length;
		indexPrzytulanie = indexPrzytulanie % emotkiPrzytulanie.Length;
		indexGlaskanie = indexGlaskanie % emotkiGlaskanie.Length;
		
			// Flags are checked in a fixed priority: smile, hug, stroke, talk, other, present. The
			// first flag that is set wins, even if several are on.
			if (usmiech) GetComponent<Renderer>().material.mainTexture = emotkiUsmiech[indexUsmiech];
			else if (przytulanie) GetComponent<Renderer>().material.mainTexture = emotkiPrzytulanie[indexPrzytulanie];
			else if (glaskanie) GetComponent<Renderer>().material.mainTexture = emotkiGlaskanie[indexGlaskanie];
			else if (rozmowa) GetComponent<Renderer>().material.mainTexture = emotkiRozmowa[index];
			else if (inne) GetComponent<Renderer>().material.mainTexture = emotkiInne[emotkiInneIndex];
			else if (prezent) GetComponent<Renderer>().material.mainTexture = emotkaPrezent;
	}
}

	public void SetRozmowa(int rozm)
	{
		// Unlike the other setters, this one does not clear the texture. Turning talk off
		// therefore leaves its last frame showing until another flag paints over it.
		if (rozm == 0) 	rozmowa = false;
		else			rozmowa = true;
	}
	
	public void SetInne(int i)
	{
		if (i == 0)
		{
			GetComponent<Renderer>().material.mainTexture = null;
			inne = false;
		}
		else			inne = true;
			
	}
	public void SetEmot(int i) // i to id emotki
	{
		emotkiInneIndex = i;
	}
	
	public void SetUsmiech(int u)
	{
		if (u == 0)
		{
			GetComponent<Renderer>().material.mainTexture = null;
			usmiech = false;
		}
		else			usmiech = true;
	}
	
	public void SetPrzytulanie(int p)
	{
		if (p == 0)
		{
				GetComponent<Renderer>().material.mainTexture = null;
				przytulanie = false;
		}
		else
				przytulanie = true;
	}
	
	public void SetGlaskanie(int g)
	{
		if (g == 0)
		{
			GetComponent<Renderer>().material.mainTexture = null;
			glaskanie = false;
		}
		else			glaskanie = true;
	}

	public void SetPrezent(int p)
	{
		if (p == 0)
		{
			GetComponent<Renderer>().material.mainTexture = null;
			prezent = false;
		}
		else	prezent = true;
	}
}
