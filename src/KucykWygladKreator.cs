/*
 * Each frame copies the coat, clothing and tattoo indices held in KreatorPostaci2 onto this
 * object's material, so the preview follows the creator's current choices without being called.
 */
using UnityEngine;

[System.Serializable]
public class KucykWygladKreator : MonoBehaviour
{
	public Texture[] KolorSiersci_tekstury;     
    public Texture[] Ubranie_tekstury;     
    public Texture[] Tatuaz_tekstury;     
	
	void Update()
	{	
		int Siersc = KreatorPostaci2.KolorSiersci;	
		int Ubranie = KreatorPostaci2.Ubranko;
		int Tatuaz = KreatorPostaci2.Tatuaz;
		
		renderer.material.SetTexture("_MainTex", KolorSiersci_tekstury[Siersc]);			/// Zmiana koloru sier¶ci
		renderer.material.SetTexture("_Ubranie", Ubranie_tekstury[Ubranie]);				/// Zmiana koloru ubranka
		renderer.material.SetTexture("_Tatuaz", Tatuaz_tekstury[Tatuaz]);					/// Zmiana koloru tatua¿u
	}		
}
