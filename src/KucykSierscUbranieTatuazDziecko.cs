using UnityEngine;
using System.IO;								/// Dostêp i praca na plikach danych

/// <summary>
/// Dresses the foal model with the third saved look, and scales it every frame by age with no flags
/// to switch this off.
/// </summary>
[System.Serializable]
public class KucykSierscUbranieTatuazDziecko : MonoBehaviour
{
	public Texture[] KolorSiersci_tekstury;     
    public int Siersc;
    public Texture[] Ubranie_tekstury;     
    public int Ubranie;
    public Texture[] Tatuaz_tekstury;     
    public int Tatuaz;
	
	private GameContainer profil1Data;
	private GameContainer profil2Data;
	private GameContainer profil3Data;
	private GameContainer profil4Data;
	private GameContainer profil5Data;
	private GameContainer profil6Data;

	/// <summary>
	/// Recomputed every frame from the global day counter. It is never read from the save.
	/// </summary>
	private int dzieckoWiek;
	private int dzieckoWiekStart;

	/// <summary>
	/// Each profile is tested with its own if, not else if. Only one can match because profil holds
	/// a single value.
	/// </summary>
	public void  Start () 
	{
		int profil = MENU.grany_profil;		
		if(profil == 1) // NA PROFILE 1
		{
			profil1Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil1.xml"));	

			Siersc = profil1Data.Kucyki[0].KolorSiersci3;			
			Ubranie = profil1Data.Kucyki[0].Ubranko3;			
			Tatuaz = profil1Data.Kucyki[0].Tatuaz3;	
			// Only the start day is read. The age comes from the day counter in Update.
			dzieckoWiekStart = profil1Data.Kucyki[0].WiekStart3;	/// Odczyt dnia startu
		}
			
		if(profil == 2) // NA PROFILE 2
		{
			profil2Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil2.xml"));	
					
			Siersc = profil2Data.Kucyki[0].KolorSiersci3;			
			Ubranie = profil2Data.Kucyki[0].Ubranko3;			
			Tatuaz = profil2Data.Kucyki[0].Tatuaz3;	
			dzieckoWiekStart = profil2Data.Kucyki[0].WiekStart3;	/// Odczyt dnia startu
		}
		
		if(profil == 3) // NA PROFILE 3
		{
			profil3Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil3.xml"));	

			Siersc = profil3Data.Kucyki[0].KolorSiersci3;			
			Ubranie = profil3Data.Kucyki[0].Ubranko3;			
			Tatuaz = profil3Data.Kucyki[0].Tatuaz3;	
			dzieckoWiekStart = profil3Data.Kucyki[0].WiekStart3;	/// Odczyt dnia startu
		}
		
		if(profil == 4) // NA PROFILE 4
		{
			profil4Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil4.xml"));	

			Siersc = profil4Data.Kucyki[0].KolorSiersci3;			
			Ubranie = profil4Data.Kucyki[0].Ubranko3;			
			Tatuaz = profil4Data.Kucyki[0].Tatuaz3;	
			dzieckoWiekStart = profil4Data.Kucyki[0].WiekStart3;	/// Odczyt dnia startu
		}
			
		if(profil == 5) // NA PROFILE 5
		{
			profil5Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil5.xml"));	

			Siersc = profil5Data.Kucyki[0].KolorSiersci3;			
			Ubranie = profil5Data.Kucyki[0].Ubranko3;			
			Tatuaz = profil5Data.Kucyki[0].Tatuaz3;	
			dzieckoWiekStart = profil5Data.Kucyki[0].WiekStart3;	/// Odczyt dnia startu
		}
		if(profil == 6) // NA PROFILE 6
		{
			profil6Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil6.xml"));	

			Siersc = profil6Data.Kucyki[0].KolorSiersci3;			
			Ubranie = profil6Data.Kucyki[0].Ubranko3;			
			Tatuaz = profil6Data.Kucyki[0].Tatuaz3;	
			dzieckoWiekStart = profil6Data.Kucyki[0].WiekStart3;	/// Odczyt dnia startu
		}
		
						
		renderer.material.SetTexture("_MainTex", KolorSiersci_tekstury[Siersc]);			/// Zmiana koloru sier¶ci
		renderer.material.SetTexture("_Ubranie", Ubranie_tekstury[Ubranie]);			/// Zmiana koloru ubranka
		renderer.material.SetTexture("_Tatuaz", Tatuaz_tekstury[Tatuaz]);			/// Zmiana koloru tatua¿u
	}
	
	/// <summary>
	/// Unlike the shared component, this always derives the age and always scales.
	/// </summary>
	void Update()
	{
		// Start day counts as day 1. Example: day 12 with start 3 gives age 10.
		dzieckoWiek = (CzasController.licznikDniGlobal - dzieckoWiekStart + 1);	// Odejmowanie dni globalnych - startu + 1 (zawsze gra od 1 wiêc +1)			
		
		// Scale is 0.6 plus 0.02 per day, reaching 1.0 at age 20. For example, age 10 gives 0.8.
		// Age 21 and above stays at 1.
		if(dzieckoWiek <= 20)
		{
			float x1 = 0.6f + (dzieckoWiek * 0.02f);														// Wyliczanie wzrostu
			Vector3 newScaleX = transform.localScale; 		// Get from current scale
			newScaleX.x = x1;
			transform.localScale = newScaleX;
			
			float y1 = 0.6f + (dzieckoWiek * 0.02f);														// Wyliczanie wzrostu
			Vector3 newScaleY = transform.localScale; 		// Get from current scale
			newScaleY.y = y1;
			transform.localScale = newScaleY;
			
			float z1 = 0.6f + (dzieckoWiek * 0.02f);														// Wyliczanie wzrostu
			Vector3 newScaleZ = transform.localScale; 		// Get from current scale
			newScaleZ.z = z1;
			transform.localScale = newScaleZ;
		}
		else
		{
			float x1 = 1f;																						// Licznik niewykorzystany
			Vector3 newScaleX = transform.localScale; 		// Get from current scale
			newScaleX.x = x1;
			transform.localScale = newScaleX;
			
			float y1 = 1f;																						// Licznik niewykorzystany
			Vector3 newScaleY = transform.localScale; 		// Get from current scale
			newScaleY.y = y1;
			transform.localScale = newScaleY;
			
			float z1 = 1f;																						// Licznik niewykorzystany
			Vector3 newScaleZ = transform.localScale; 		// Get from current scale
			newScaleZ.z = z1;
			transform.localScale = newScaleZ;
		}
	}

	/// <summary>
	/// Re-applies the stored fields, for example to undo a preview from StudioUpdateLook.
	/// </summary>
	public void UpdateLook()
	{
		renderer.material.SetTexture("_MainTex", KolorSiersci_tekstury[Siersc]);			/// Zmiana koloru sier¶ci
		renderer.material.SetTexture("_Ubranie", Ubranie_tekstury[Ubranie]);			/// Zmiana koloru ubranka
		renderer.material.SetTexture("_Tatuaz", Tatuaz_tekstury[Tatuaz]);				/// Zmiana koloru tatua¿u
	}	
	
	/// <summary>
	/// Previews the styling screen's selection without changing the stored fields.
	/// </summary>
	public void StudioUpdateLook()
	{
		renderer.material.SetTexture("_MainTex", KolorSiersci_tekstury[StudioWizazuGUI.KolorSiersci]);			/// Zmiana koloru sier¶ci
		renderer.material.SetTexture("_Ubranie", Ubranie_tekstury[StudioWizazuGUI.Ubranko]);					/// Zmiana koloru ubranka
		renderer.material.SetTexture("_Tatuaz", Tatuaz_tekstury[StudioWizazuGUI.Tatuaz]);						/// Zmiana koloru tatua¿u
	}			
}
