using UnityEngine;
using System.IO;								/// Dostêp i praca na plikach danych

/// <summary>
/// Applies the saved coat, outfit and tattoo of one pony to this renderer's material. It is shared
/// by the farm view, the active pony view and the menu view, which the three flags below select.
/// </summary>
[System.Serializable]
public class KucykSierscUbranieTatuaz : MonoBehaviour
{
	/// <summary>
	/// Each texture array is indexed directly by the saved index. Every index stored in a profile
	/// must be below the array length set in the Inspector.
	/// </summary>
	public Texture[] KolorSiersci_tekstury;     
    public int Siersc;
    public Texture[] Ubranie_tekstury;     
    public int Ubranie;
    public Texture[] Tatuaz_tekstury;     
    public int Tatuaz;
	
	/// <summary>
	/// Only the slot for the played profile is filled, in Start. The other five stay null for the
	/// life of the component.
	/// </summary>
	private GameContainer profil1Data;
    private GameContainer profil2Data;
    private GameContainer profil3Data;
    private GameContainer profil4Data;
    private GameContainer profil5Data;
    private GameContainer profil6Data;
	
	/// <summary>
	/// 0, 1 or 2 selects which of the three saved looks is used. 2 also turns on growth scaling in
	/// Update.
	/// </summary>
	private int aktywnyKucyk;
	/// <summary>
	/// Age in game days. When menu is true it keeps the value read from the save, because Update
	/// does not recompute it.
	/// </summary>
	private int dzieckoWiek;
	private int dzieckoWiekStart;
	
	/// <summary>
	/// When set, the first saved look is always used, whatever the active pony is, and growth
	/// scaling is skipped.
	/// </summary>
	public bool farma;									/// Gdy TYLKO na farmie kulturalnej wstawiamy
	/// <summary>
	/// Growth scaling only runs when this is set and the active pony is 2 outside the farm.
	/// </summary>
	public bool skaluj;
	/// <summary>
	/// When set, Update keeps the saved age instead of deriving it from the global day counter.
	/// </summary>
	public bool menu;

	/// <summary>
	/// Reads the played profile's save file once and copies the chosen look into Siersc, Ubranie
	/// and Tatuaz before applying it. If the profile number is not 1 to 6, no file is read and the
	/// Inspector values are applied as they are.
	/// </summary>
	public void  Start () 
	{
		// Profiles are numbered from 1 to 6. Each number maps to its own XML file under
		// persistentDataPath.
		int profil = MENU.grany_profil;		
		if(profil == 1) // NA PROFILE 1
		{
			// A new object is loaded on every Start. Changes saved later are not seen until the
			// object is created again or UpdateLookGUI runs on data already loaded.
			profil1Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil1.xml"));	
			
			aktywnyKucyk = profil1Data.Kucyki[0].AktywnyKucyk;				/// Który kucyk jest aktywny
			
			// The farm check comes before the active pony check, so a farm model shows the first
			// look even while pony 1 or 2 is active.
			if(farma == true)
			{
				Siersc = profil1Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil1Data.Kucyki[0].Ubranko;
				Tatuaz = profil1Data.Kucyki[0].Tatuaz;
			}
			else if(aktywnyKucyk == 0)							/// Jesli aktywny kucyk to FRIZEEE (girl)
			{	
				Siersc = profil1Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil1Data.Kucyki[0].Ubranko;
				Tatuaz = profil1Data.Kucyki[0].Tatuaz;
			}
			else if(aktywnyKucyk == 1) 							/// Jesli aktywny kucyk to PLUMA (boy)
			{	
				Siersc = profil1Data.Kucyki[0].KolorSiersci2;	
				Ubranie = profil1Data.Kucyki[0].Ubranko2;			
				Tatuaz = profil1Data.Kucyki[0].Tatuaz2;		
			}
			else if(aktywnyKucyk == 2)
			{																	
				Siersc = profil1Data.Kucyki[0].KolorSiersci3;	
				Ubranie = profil1Data.Kucyki[0].Ubranko3;			
				Tatuaz = profil1Data.Kucyki[0].Tatuaz3;	
				dzieckoWiek = profil1Data.Kucyki[0].Wiek3;		/// Wiek kucyka
				dzieckoWiekStart = profil1Data.Kucyki[0].WiekStart3;	/// Odczyt dnia startu
			}			
		}
			
		else if(profil == 2) // NA PROFILE 2
		{
			profil2Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil2.xml"));	
					
			aktywnyKucyk = profil2Data.Kucyki[0].AktywnyKucyk;				/// Który kucyk jest aktywny
		
			if(farma == true)
			{
				Siersc = profil2Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil2Data.Kucyki[0].Ubranko;
				Tatuaz = profil2Data.Kucyki[0].Tatuaz;
			}
			else if(aktywnyKucyk == 0)							/// Jesli aktywny kucyk to FRIZEEE (girl)
			{	
				Siersc = profil2Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil2Data.Kucyki[0].Ubranko;
				Tatuaz = profil2Data.Kucyki[0].Tatuaz;
			}
			else if(aktywnyKucyk == 1) 							/// Jesli aktywny kucyk to PLUMA (boy)
			{	
				Siersc = profil2Data.Kucyki[0].KolorSiersci2;	
				Ubranie = profil2Data.Kucyki[0].Ubranko2;			
				Tatuaz = profil2Data.Kucyki[0].Tatuaz2;		
			}
			else if(aktywnyKucyk == 2)
			{																	
				Siersc = profil2Data.Kucyki[0].KolorSiersci3;	
				Ubranie = profil2Data.Kucyki[0].Ubranko3;			
				Tatuaz = profil2Data.Kucyki[0].Tatuaz3;	
				dzieckoWiek = profil2Data.Kucyki[0].Wiek3;		/// Wiek kucyka
				dzieckoWiekStart = profil2Data.Kucyki[0].WiekStart3;	/// Odczyt dnia startu
			}			
		}
		
		else if(profil == 3) // NA PROFILE 3
		{
			profil3Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil3.xml"));	

			aktywnyKucyk = profil3Data.Kucyki[0].AktywnyKucyk;				/// Który kucyk jest aktywny
			
			if(farma == true)
			{
				Siersc = profil3Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil3Data.Kucyki[0].Ubranko;
				Tatuaz = profil3Data.Kucyki[0].Tatuaz;
			}
			else if(aktywnyKucyk == 0)							/// Jesli aktywny kucyk to FRIZEEE (girl)
			{	
				Siersc = profil3Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil3Data.Kucyki[0].Ubranko;
				Tatuaz = profil3Data.Kucyki[0].Tatuaz;
			}
			else if(aktywnyKucyk == 1) 							/// Jesli aktywny kucyk to PLUMA (boy)
			{	
				Siersc = profil3Data.Kucyki[0].KolorSiersci2;	
				Ubranie = profil3Data.Kucyki[0].Ubranko2;			
				Tatuaz = profil3Data.Kucyki[0].Tatuaz2;		
			}
			else if(aktywnyKucyk == 2)
			{																	
				Siersc = profil3Data.Kucyki[0].KolorSiersci3;	
				Ubranie = profil3Data.Kucyki[0].Ubranko3;			
				Tatuaz = profil3Data.Kucyki[0].Tatuaz3;	
				dzieckoWiek = profil3Data.Kucyki[0].Wiek3;		/// Wiek kucyka
				dzieckoWiekStart = profil3Data.Kucyki[0].WiekStart3;	/// Odczyt dnia startu
			}			
		}
		
		
		else if(profil == 4) // NA PROFILE 4
		{
			profil4Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil4.xml"));	
			
			aktywnyKucyk = profil4Data.Kucyki[0].AktywnyKucyk;				/// Który kucyk jest aktywny
			
			if(farma == true)
			{
				Siersc = profil4Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil4Data.Kucyki[0].Ubranko;
				Tatuaz = profil4Data.Kucyki[0].Tatuaz;
			}
			else if(aktywnyKucyk == 0)							/// Jesli aktywny kucyk to FRIZEEE (girl)
			{	
				Siersc = profil4Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil4Data.Kucyki[0].Ubranko;
				Tatuaz = profil4Data.Kucyki[0].Tatuaz;
			}
			else if(aktywnyKucyk == 1) 							/// Jesli aktywny kucyk to PLUMA (boy)
			{	
				Siersc = profil4Data.Kucyki[0].KolorSiersci2;	
				Ubranie = profil4Data.Kucyki[0].Ubranko2;			
				Tatuaz = profil4Data.Kucyki[0].Tatuaz2;		
			}
			else if(aktywnyKucyk == 2)
			{																	
				Siersc = profil4Data.Kucyki[0].KolorSiersci3;	
				Ubranie = profil4Data.Kucyki[0].Ubranko3;			
				Tatuaz = profil4Data.Kucyki[0].Tatuaz3;	
				dzieckoWiek = profil4Data.Kucyki[0].Wiek3;		/// Wiek kucyka
				dzieckoWiekStart = profil4Data.Kucyki[0].WiekStart3;	/// Odczyt dnia startu
			}			
		}
			
		else if(profil == 5) // NA PROFILE 5
		{
			profil5Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil5.xml"));	
					
			aktywnyKucyk = profil5Data.Kucyki[0].AktywnyKucyk;				/// Który kucyk jest aktywny
		
			if(farma == true)
			{
				Siersc = profil5Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil5Data.Kucyki[0].Ubranko;
				Tatuaz = profil5Data.Kucyki[0].Tatuaz;
			}
			else if(aktywnyKucyk == 0)							/// Jesli aktywny kucyk to FRIZEEE (girl)
			{	
				Siersc = profil5Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil5Data.Kucyki[0].Ubranko;
				Tatuaz = profil5Data.Kucyki[0].Tatuaz;
			}
			else if(aktywnyKucyk == 1) 							/// Jesli aktywny kucyk to PLUMA (boy)
			{	
				Siersc = profil5Data.Kucyki[0].KolorSiersci2;	
				Ubranie = profil5Data.Kucyki[0].Ubranko2;			
				Tatuaz = profil5Data.Kucyki[0].Tatuaz2;		
			}
			else if(aktywnyKucyk == 2)
			{																	
				Siersc = profil5Data.Kucyki[0].KolorSiersci3;	
				Ubranie = profil5Data.Kucyki[0].Ubranko3;			
				Tatuaz = profil5Data.Kucyki[0].Tatuaz3;	
				dzieckoWiek = profil5Data.Kucyki[0].Wiek3;		/// Wiek kucyka
				dzieckoWiekStart = profil5Data.Kucyki[0].WiekStart3;	/// Odczyt dnia startu
			}			
		}
		else if(profil == 6) // NA PROFILE 6
		{
			profil6Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil6.xml"));	
					
			aktywnyKucyk = profil6Data.Kucyki[0].AktywnyKucyk;				/// Który kucyk jest aktywny
		
			if(farma == true)
			{
				Siersc = profil6Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil6Data.Kucyki[0].Ubranko;
				Tatuaz = profil6Data.Kucyki[0].Tatuaz;
			}
			else if(aktywnyKucyk == 0)							/// Jesli aktywny kucyk to FRIZEEE (girl)
			{	
				Siersc = profil6Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil6Data.Kucyki[0].Ubranko;
				Tatuaz = profil6Data.Kucyki[0].Tatuaz;
			}
			else if(aktywnyKucyk == 1) 							/// Jesli aktywny kucyk to PLUMA (boy)
			{	
				Siersc = profil6Data.Kucyki[0].KolorSiersci2;	
				Ubranie = profil6Data.Kucyki[0].Ubranko2;			
				Tatuaz = profil6Data.Kucyki[0].Tatuaz2;		
			}
			else if(aktywnyKucyk == 2)
			{																	
				Siersc = profil6Data.Kucyki[0].KolorSiersci3;	
				Ubranie = profil6Data.Kucyki[0].Ubranko3;			
				Tatuaz = profil6Data.Kucyki[0].Tatuaz3;	
				dzieckoWiek = profil6Data.Kucyki[0].Wiek3;		/// Wiek kucyka
				dzieckoWiekStart = profil6Data.Kucyki[0].WiekStart3;	/// Odczyt dnia startu
			}			
		}
	
		// Only these three shader properties are set. The material's shader must expose _MainTex,
		// _Ubranie and _Tatuaz.
		renderer.material.SetTexture("_MainTex", KolorSiersci_tekstury[Siersc]);			/// Zmiana koloru sier¶ci
		renderer.material.SetTexture("_Ubranie", Ubranie_tekstury[Ubranie]);			/// Zmiana koloru ubranka
		renderer.material.SetTexture("_Tatuaz", Tatuaz_tekstury[Tatuaz]);			/// Zmiana koloru tatua¿u
	}
	
	/// <summary>
	/// Runs every frame and rewrites the scale even when the age has not changed.
	/// </summary>
	void Update()
	{
		if(skaluj == true && aktywnyKucyk == 2 && farma == false)			
		{
			// The +1 makes the start day count as day 1. Example: day 5 with start 3 gives age 3.
			if(menu == false) dzieckoWiek = (CzasController.licznikDniGlobal - dzieckoWiekStart + 1);	// Odejmowanie dni globalnych - startu + 1 (zawsze gra od 1 wiêc +1)
			
			// Scale grows by 0.02 per day from 0.6. Age 1 gives 0.62, age 10 gives 0.8, and age 20
			// gives exactly 1.0, which matches the full-size branch. There is no lower bound: age
			// 0 gives 0.6, and negative ages go below it.
			if(dzieckoWiek <= 20)
			{
				float x1 = 0.6f + (dzieckoWiek * 0.02f);														// Wyliczanie wzrostu
				// Each axis is written back separately, reading the current scale each time. The
				// result is a uniform scale on all three axes.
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
	}
	
	/// <summary>
	/// Re-applies the current field values, for use after another script changes Siersc, Ubranie or
	/// Tatuaz.
	/// </summary>
	public void UpdateLook()
	{
		renderer.material.SetTexture("_MainTex", KolorSiersci_tekstury[Siersc]);			/// Zmiana koloru sier¶ci
		renderer.material.SetTexture("_Ubranie", Ubranie_tekstury[Ubranie]);			/// Zmiana koloru ubranka
		renderer.material.SetTexture("_Tatuaz", Tatuaz_tekstury[Tatuaz]);				/// Zmiana koloru tatua¿u
	}	
	
	/// <summary>
	/// Shows the styling screen's current selection without saving it to the fields. A later
	/// UpdateLook restores the stored look.
	/// </summary>
	public void StudioUpdateLook()
	{
		renderer.material.SetTexture("_MainTex", KolorSiersci_tekstury[StudioWizazuGUI.KolorSiersci]);			/// Zmiana koloru sier¶ci
		renderer.material.SetTexture("_Ubranie", Ubranie_tekstury[StudioWizazuGUI.Ubranko]);					/// Zmiana koloru ubranka
		renderer.material.SetTexture("_Tatuaz", Tatuaz_tekstury[StudioWizazuGUI.Tatuaz]);						/// Zmiana koloru tatua¿u
	}	
	
	
	/// <summary>
	/// Reloads the look for the pony chosen in TapControlPC_Mobile, reusing the profile data loaded
	/// in Start. Start must have run for the same profile number first. The local aktywnyKucyk and
	/// the farm flag are not consulted here.
	/// </summary>
	public void UpdateLookGUI()
	{
		// The played profile must not change between Start and this call, or a slot that was never
		// loaded is read.
		int profil = MENU.grany_profil;
		if(profil == 1) // NA PROFILE 1
		{
			if(TapControlPC_Mobile.aktywnyKucyk == 0)								/// Jesli aktywny kucyk to FRIZEEE (girl)
			{	
				Siersc = profil1Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil1Data.Kucyki[0].Ubranko;
				Tatuaz = profil1Data.Kucyki[0].Tatuaz;
			}
			else if(TapControlPC_Mobile.aktywnyKucyk == 1) 							/// Jesli aktywny kucyk to PLUMA (boy)
			{	
				Siersc = profil1Data.Kucyki[0].KolorSiersci2;	
				Ubranie = profil1Data.Kucyki[0].Ubranko2;			
				Tatuaz = profil1Data.Kucyki[0].Tatuaz2;		
			}
			else if(TapControlPC_Mobile.aktywnyKucyk == 2)							/// Jesli aktywny kucyk to ZAP (dziecko)
			{																	
				Siersc = profil1Data.Kucyki[0].KolorSiersci3;	
				Ubranie = profil1Data.Kucyki[0].Ubranko3;			
				Tatuaz = profil1Data.Kucyki[0].Tatuaz3;												
			}			
		}
			
		else if(profil == 2) // NA PROFILE 2
		{
			if(TapControlPC_Mobile.aktywnyKucyk == 0)								/// Jesli aktywny kucyk to FRIZEEE (girl)
			{	
				Siersc = profil2Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil2Data.Kucyki[0].Ubranko;
				Tatuaz = profil2Data.Kucyki[0].Tatuaz;
			}
			else if(TapControlPC_Mobile.aktywnyKucyk == 1) 							/// Jesli aktywny kucyk to PLUMA (boy)
			{	
				Siersc = profil2Data.Kucyki[0].KolorSiersci2;	
				Ubranie = profil2Data.Kucyki[0].Ubranko2;			
				Tatuaz = profil2Data.Kucyki[0].Tatuaz2;		
			}
			else if(TapControlPC_Mobile.aktywnyKucyk == 2)							/// Jesli aktywny kucyk to ZAP (dziecko)
			{																	
				Siersc = profil2Data.Kucyki[0].KolorSiersci3;	
				Ubranie = profil2Data.Kucyki[0].Ubranko3;			
				Tatuaz = profil2Data.Kucyki[0].Tatuaz3;													
			}			
		}
		
		else if(profil == 3) // NA PROFILE 3
		{
			if(TapControlPC_Mobile.aktywnyKucyk == 0)								/// Jesli aktywny kucyk to FRIZEEE (girl)
			{	
				Siersc = profil3Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil3Data.Kucyki[0].Ubranko;
				Tatuaz = profil3Data.Kucyki[0].Tatuaz;
			}
			else if(TapControlPC_Mobile.aktywnyKucyk == 1) 							/// Jesli aktywny kucyk to PLUMA (boy)
			{	
				Siersc = profil3Data.Kucyki[0].KolorSiersci2;	
				Ubranie = profil3Data.Kucyki[0].Ubranko2;			
				Tatuaz = profil3Data.Kucyki[0].Tatuaz2;		
			}
			else if(TapControlPC_Mobile.aktywnyKucyk == 2)							/// Jesli aktywny kucyk to ZAP (dziecko)
			{																	
				Siersc = profil3Data.Kucyki[0].KolorSiersci3;	
				Ubranie = profil3Data.Kucyki[0].Ubranko3;			
				Tatuaz = profil3Data.Kucyki[0].Tatuaz3;													
			}			
		}
		
		
		else if(profil == 4) // NA PROFILE 4
		{
			if(TapControlPC_Mobile.aktywnyKucyk == 0)								/// Jesli aktywny kucyk to FRIZEEE (girl)
			{	
				Siersc = profil4Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil4Data.Kucyki[0].Ubranko;
				Tatuaz = profil4Data.Kucyki[0].Tatuaz;
			}
			else if(TapControlPC_Mobile.aktywnyKucyk == 1) 							/// Jesli aktywny kucyk to PLUMA (boy)
			{	
				Siersc = profil4Data.Kucyki[0].KolorSiersci2;	
				Ubranie = profil4Data.Kucyki[0].Ubranko2;			
				Tatuaz = profil4Data.Kucyki[0].Tatuaz2;		
			}
			else if(TapControlPC_Mobile.aktywnyKucyk == 2)							/// Jesli aktywny kucyk to ZAP (dziecko)
			{																	
				Siersc = profil4Data.Kucyki[0].KolorSiersci3;	
				Ubranie = profil4Data.Kucyki[0].Ubranko3;			
				Tatuaz = profil4Data.Kucyki[0].Tatuaz3;													
			}			
		}
			
		else if(profil == 5) // NA PROFILE 5
		{
			if(TapControlPC_Mobile.aktywnyKucyk == 0)								/// Jesli aktywny kucyk to FRIZEEE (girl)
			{	
				Siersc = profil5Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil5Data.Kucyki[0].Ubranko;
				Tatuaz = profil5Data.Kucyki[0].Tatuaz;
			}
			else if(TapControlPC_Mobile.aktywnyKucyk == 1) 							/// Jesli aktywny kucyk to PLUMA (boy)
			{	
				Siersc = profil5Data.Kucyki[0].KolorSiersci2;	
				Ubranie = profil5Data.Kucyki[0].Ubranko2;			
				Tatuaz = profil5Data.Kucyki[0].Tatuaz2;		
			}
			else if(TapControlPC_Mobile.aktywnyKucyk == 2)							/// Jesli aktywny kucyk to ZAP (dziecko)
			{																	
				Siersc = profil5Data.Kucyki[0].KolorSiersci3;	
				Ubranie = profil5Data.Kucyki[0].Ubranko3;			
				Tatuaz = profil5Data.Kucyki[0].Tatuaz3;													
			}			
		}
		else if(profil == 6) // NA PROFILE 6
		{
			if(TapControlPC_Mobile.aktywnyKucyk == 0)								/// Jesli aktywny kucyk to FRIZEEE (girl)
			{	
				Siersc = profil6Data.Kucyki[0].KolorSiersci;	
				Ubranie = profil6Data.Kucyki[0].Ubranko;
				Tatuaz = profil6Data.Kucyki[0].Tatuaz;
			}
			else if(TapControlPC_Mobile.aktywnyKucyk == 1) 							/// Jesli aktywny kucyk to PLUMA (boy)
			{	
				Siersc = profil6Data.Kucyki[0].KolorSiersci2;	
				Ubranie = profil6Data.Kucyki[0].Ubranko2;			
				Tatuaz = profil6Data.Kucyki[0].Tatuaz2;		
			}
			else if(TapControlPC_Mobile.aktywnyKucyk == 2)							/// Jesli aktywny kucyk to ZAP (dziecko)
			{																	
				Siersc = profil6Data.Kucyki[0].KolorSiersci3;	
				Ubranie = profil6Data.Kucyki[0].Ubranko3;			
				Tatuaz = profil6Data.Kucyki[0].Tatuaz3;													
			}			
		}

		// If the tapped pony index is not 0 to 2, the previous field values are applied again.
		renderer.material.SetTexture("_MainTex", KolorSiersci_tekstury[Siersc]);			/// Zmiana koloru sier¶ci
		renderer.material.SetTexture("_Ubranie", Ubranie_tekstury[Ubranie]);				/// Zmiana koloru ubranka
		renderer.material.SetTexture("_Tatuaz", Tatuaz_tekstury[Tatuaz]);					/// Zmiana koloru tatua¿u
	}		
}
