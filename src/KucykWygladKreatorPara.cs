/*
 * Each frame, copies the static selections held by KreatorPostaci2Para onto this object's material
 * by picking the texture at each selected index from three arrays.
 */
using System;
using UnityEngine;

[Serializable]
public class KucykWygladKreatorPara : MonoBehaviour
{
	public Texture[] KolorSiersci_tekstury;

	public Texture[] Ubranie_tekstury;

	public Texture[] Tatuaz_tekstury;

	public virtual void Update()
	{
		// Each index must be within its array's bounds, or the lookup below throws every frame.
		int kolor = KreatorPostaci2Para.KolorSiersci;
		int ubranie = KreatorPostaci2Para.Ubranko;
		int tatuaz = KreatorPostaci2Para.Tatuaz;
		this.renderer.material.SetTexture("_MainTex", this.KolorSiersci_tekstury[kolor]);
		this.renderer.material.SetTexture("_Ubranie", this.Ubranie_tekstury[ubranie]);
		this.renderer.material.SetTexture("_Tatuaz", this.Tatuaz_tekstury[tatuaz]);
	}

	public virtual void Main()
	{
	}
}
