/*
 * Picks and applies a pony's coat colour, clothing and tattoo, each an index into its own texture
 * array. The indices are written to the material slots _MainTex, _Ubranie and _Tatuaz. Start and
 * LosujDane roll new indices and apply them. UpdateData only reapplies the current indices, for
 * use after the fields are set from elsewhere.
 */
using System;
using UnityEngine;

//kolor siersci pierwszy spośród tekstur kucyka
//ubranie drugi spośród tekstur kucyka
//tatuaz trzeci spośród tekstur kucyka

[Serializable]
public class AIKucykSierscUbranieTatuaz : MonoBehaviour
{
	public Texture[] KolorSiersci_tekstury;
	public int Siersc = new int();
	public Texture[] Ubranie_tekstury;
	public int Ubranie = new int();
	public Texture[] Tatuaz_tekstury;
	public int Tatuaz = new int();

	public virtual void Start ()
	{
		// Ranges are 0–4, 0–5 and 0–6, so the arrays need at least 5, 6 and 7 textures.
		Siersc =  (UnityEngine.Random.Range(0, 5));
		Ubranie = (UnityEngine.Random.Range(0, 6));
		Tatuaz =  (UnityEngine.Random.Range(0, 7));
		
		renderer.material.SetTexture("_MainTex",KolorSiersci_tekstury[Siersc]);
		renderer.material.SetTexture("_Ubranie",Ubranie_tekstury[Ubranie]);
		renderer.material.SetTexture("_Tatuaz",Tatuaz_tekstury[Tatuaz]);
	}

	public virtual void UpdateData()
	{
		renderer.material.SetTexture("_MainTex",KolorSiersci_tekstury[Siersc]);
		renderer.material.SetTexture("_Ubranie",Ubranie_tekstury[Ubranie]);
		renderer.material.SetTexture("_Tatuaz",Tatuaz_tekstury[Tatuaz]);
	}

	public virtual void LosujDane()
	{
		Siersc =  (UnityEngine.Random.Range(0, 5));
		Ubranie = (UnityEngine.Random.Range(0, 6));
		Tatuaz =  (UnityEngine.Random.Range(0, 7));
		
		renderer.material.SetTexture("_MainTex",KolorSiersci_tekstury[Siersc]);
		renderer.material.SetTexture("_Ubranie",Ubranie_tekstury[Ubranie]);
		renderer.material.SetTexture("_Tatuaz",Tatuaz_tekstury[Tatuaz]);
	}


}
