/*
 * Loads the played profile's save file at start and puts the coat, clothing and tattoo indices
 * with the 2 suffix, from the first Kucyki record, onto this object's material. Start picks one of
 * six profile files by MENU.grany_profil. UpdateLook reapplies the current public indices.
 * StudioUpdateLook applies the indices held by StudioWizazuGUI and leaves the fields alone. Each
 * index goes straight into its texture array, so it must be below that array's length.
 */
using UnityEngine;
using System.IO;								/// Dostêp i praca na plikach danych

[System.Serializable]
public class KucykSierscUbranieTatuazPartner : MonoBehaviour
{
	public Texture[] KolorSiersci_tekstury;     
    public int Siersc;
    public Texture[] Ubranie_tekstury;     
    public int Ubranie;
    public Texture[] Tatuaz_tekstury;     
    public int Tatuaz;
	
	/// <summary>
	/// Only the field for the played profile gets loaded; the other five stay null.
	/// </summary>
	private GameContainer profil1Data;
	private GameContainer profil2Data;
	private GameContainer profil3Data;
	private GameContainer profil4Data;
	private GameContainer profil5Data;
	private GameContainer profil6Data;

	public void  Start () 
	{
		// A profile outside 1 to 6 loads nothing, so the inspector values of Siersc, Ubranie and
		// Tatuaz are applied as they stand.
		int profil = MENU.grany_profil;		
		if(profil == 1) // NA PROFILE 1
		{
			profil1Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil1.xml"));	

			// Only the first Kucyki record is read, so the file must hold at least one.
			Siersc = profil1Data.Kucyki[0].KolorSiersci2;			
			Ubranie = profil1Data.Kucyki[0].Ubranko2;			
			Tatuaz = profil1Data.Kucyki[0].Tatuaz2;			
		}
			
		if(profil == 2) // NA PROFILE 2
		{
			profil2Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil2.xml"));	
					
			Siersc = profil2Data.Kucyki[0].KolorSiersci2;			
			Ubranie = profil2Data.Kucyki[0].Ubranko2;			
			Tatuaz = profil2Data.Kucyki[0].Tatuaz2;					
		}
		
		if(profil == 3) // NA PROFILE 3
		{
			profil3Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil3.xml"));	

			Siersc = profil3Data.Kucyki[0].KolorSiersci2;			
			Ubranie = profil3Data.Kucyki[0].Ubranko2;			
			Tatuaz = profil3Data.Kucyki[0].Tatuaz2;			
		}
		
		if(profil == 4) // NA PROFILE 4
		{
			profil4Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil4.xml"));	

			Siersc = profil4Data.Kucyki[0].KolorSiersci2;			
			Ubranie = profil4Data.Kucyki[0].Ubranko2;			
			Tatuaz = profil4Data.Kucyki[0].Tatuaz2;			
		}
			
		if(profil == 5) // NA PROFILE 5
		{
			profil5Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil5.xml"));	

			Siersc = profil5Data.Kucyki[0].KolorSiersci2;			
			Ubranie = profil5Data.Kucyki[0].Ubranko2;			
			Tatuaz = profil5Data.Kucyki[0].Tatuaz2;			
		}
		if(profil == 6) // NA PROFILE 6
		{
			profil6Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil6.xml"));	

			Siersc = profil6Data.Kucyki[0].KolorSiersci2;			
			Ubranie = profil6Data.Kucyki[0].Ubranko2;			
			Tatuaz = profil6Data.Kucyki[0].Tatuaz2;			
		}
						
		// This runs after the profile block so that the material shows the loaded indices; the
		// same three shader property names are used by every method here.
		renderer.material.SetTexture("_MainTex", KolorSiersci_tekstury[Siersc]);			/// Zmiana koloru sier¶ci
		renderer.material.SetTexture("_Ubranie", Ubranie_tekstury[Ubranie]);			/// Zmiana koloru ubranka
		renderer.material.SetTexture("_Tatuaz", Tatuaz_tekstury[Tatuaz]);			/// Zmiana koloru tatua¿u
	}

	/// <summary>
	/// Call this after changing Siersc, Ubranie or Tatuaz from outside so that the material follows
	/// them.
	/// </summary>
	public void UpdateLook()
	{
		renderer.material.SetTexture("_MainTex", KolorSiersci_tekstury[Siersc]);			/// Zmiana koloru sier¶ci
		renderer.material.SetTexture("_Ubranie", Ubranie_tekstury[Ubranie]);			/// Zmiana koloru ubranka
		renderer.material.SetTexture("_Tatuaz", Tatuaz_tekstury[Tatuaz]);				/// Zmiana koloru tatua¿u
	}	
	
	/// <summary>
	/// The public fields stay unchanged, so a later UpdateLook brings back the saved look.
	/// </summary>
	public void StudioUpdateLook()
	{
		renderer.material.SetTexture("_MainTex", KolorSiersci_tekstury[StudioWizazuGUI.KolorSiersci]);			/// Zmiana koloru sier¶ci
		renderer.material.SetTexture("_Ubranie", Ubranie_tekstury[StudioWizazuGUI.Ubranko]);					/// Zmiana koloru ubranka
		renderer.material.SetTexture("_Tatuaz", Tatuaz_tekstury[StudioWizazuGUI.Tatuaz]);						/// Zmiana koloru tatua¿u
	}		
}
