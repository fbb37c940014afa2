/*
 * Picks a mane texture index for the current profile's pony and puts that texture on this
 * renderer's material. Start loads the profile XML chosen by MENU.grany_profil (1 to 6) and reads
 * the saved active-pony index and the matching KolorGrzywy field. It keeps the loaded container,
 * which UpdateLookGUI later reuses with the index from TapControlPC_Mobile, so Start must have run
 * for the same profile first. UpdateLook and StudioUpdateLook only reapply a texture, from Kolor
 * or from StudioWizazuGUI.KolorGrzywy.
 */
using UnityEngine;
using System.IO;
[System.Serializable]
public class KucykFryzuraKolor : MonoBehaviour
{
	/// <summary>
	/// Indexed by the colour values read from the profile or the studio; each such value must be a
	/// valid index here, or the lookup throws.
	/// </summary>
	public Texture[] KolorFryzury_tekstury;
	/// <summary>
	/// Keeps its Inspector value when grany_profil is not 1 to 6 or the saved active index is not
	/// 0, 1 or 2, since no branch then assigns it.
	/// </summary>
	public int Kolor; 

	/// <summary>
	/// Only the field for the profile loaded in Start is set; the others stay null.
	/// </summary>
	private GameContainer profil1Data;
	private GameContainer profil2Data;
	private GameContainer profil3Data;
	private GameContainer profil4Data;
	private GameContainer profil5Data;
	private GameContainer profil6Data;

	private int aktywnyKucyk;

	/// <summary>
	/// When true, Start uses KolorGrzywy whatever the saved active index is; UpdateLookGUI does not
	/// read it.
	/// </summary>
	public bool farma;

	public void Start ()
	{
		int graca = MENU.grany_profil;
	
		if (graca == 1)
		{
			profil1Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil1.xml"));
			
			aktywnyKucyk = profil1Data.Kucyki[0].AktywnyKucyk;

			if (farma == true)
				Kolor = profil1Data.Kucyki[0].KolorGrzywy;
			else if (aktywnyKucyk == 0)
				Kolor = profil1Data.Kucyki[0].KolorGrzywy;
			else if (aktywnyKucyk == 1)
				Kolor = profil1Data.Kucyki[0].KolorGrzywy2;
			else if (aktywnyKucyk == 2)
				Kolor = profil1Data.Kucyki[0].KolorGrzywy3;
		}
		else if (graca == 2)
		{
			// Example: profile 2, farma false, AktywnyKucyk 1 and KolorGrzywy2 of 3 give Kolor 3
			// and texture element 3.
			profil2Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil2.xml"));
			
			aktywnyKucyk = profil2Data.Kucyki[0].AktywnyKucyk;

			if (farma == true)
				Kolor = profil2Data.Kucyki[0].KolorGrzywy;
			else if (aktywnyKucyk == 0)
				Kolor = profil2Data.Kucyki[0].KolorGrzywy;
			else if (aktywnyKucyk == 1)
				Kolor = profil2Data.Kucyki[0].KolorGrzywy2;
			else if (aktywnyKucyk == 2)
				Kolor = profil2Data.Kucyki[0].KolorGrzywy3;

		}
		else if (graca == 3)
		{
			profil3Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil3.xml"));
			
			aktywnyKucyk = profil3Data.Kucyki[0].AktywnyKucyk;

			if (farma == true)
				Kolor = profil3Data.Kucyki[0].KolorGrzywy;
			else if (aktywnyKucyk == 0)
				Kolor = profil3Data.Kucyki[0].KolorGrzywy;
			else if (aktywnyKucyk == 1)
				Kolor = profil3Data.Kucyki[0].KolorGrzywy2;
			else if (aktywnyKucyk == 2)
				Kolor = profil3Data.Kucyki[0].KolorGrzywy3;
		}
		else if (graca == 4)
		{
			profil4Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil4.xml"));
			
			aktywnyKucyk = profil4Data.Kucyki[0].AktywnyKucyk;

			if (farma == true)
				Kolor = profil4Data.Kucyki[0].KolorGrzywy;
			else if (aktywnyKucyk == 0)
				Kolor = profil4Data.Kucyki[0].KolorGrzywy;
			else if (aktywnyKucyk == 1)
				Kolor = profil4Data.Kucyki[0].KolorGrzywy2;
			else if (aktywnyKucyk == 2)
				Kolor = profil4Data.Kucyki[0].KolorGrzywy3; 
		}
		else if (graca == 5)
		{
			profil5Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil5.xml"));
			
			aktywnyKucyk = profil5Data.Kucyki[0].AktywnyKucyk;

			if (farma == true)
				Kolor = profil5Data.Kucyki[0].KolorGrzywy;
			else if (aktywnyKucyk == 0)
				Kolor = profil5Data.Kucyki[0].KolorGrzywy;
			else if (aktywnyKucyk == 1)
				Kolor = profil5Data.Kucyki[0].KolorGrzywy2;
			else if (aktywnyKucyk == 2)
				Kolor = profil5Data.Kucyki[0].KolorGrzywy3;
		}
		else if (graca == 6)
		{
			profil6Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil6.xml"));
			
			aktywnyKucyk = profil6Data.Kucyki[0].AktywnyKucyk;		
			
			if (farma == true)
				Kolor = profil6Data.Kucyki[0].KolorGrzywy;
			else if (aktywnyKucyk == 0)
				Kolor = profil6Data.Kucyki[0].KolorGrzywy;
			else if (aktywnyKucyk == 1)
				Kolor = profil6Data.Kucyki[0].KolorGrzywy2;
			else if (aktywnyKucyk == 2)
				Kolor = profil6Data.Kucyki[0].KolorGrzywy3;
		}
	
		// Runs even when no profile branch matched, and then applies the Inspector Kolor.
		renderer.material.SetTexture("_MainTex", KolorFryzury_tekstury[Kolor]);
	}
	
	public void UpdateLook ()
	{
		// Applies Kolor as it stands now, without rereading the profile.
		renderer.material.SetTexture("_MainTex", KolorFryzury_tekstury[Kolor]);
	}
	
	public void StudioUpdateLook ()
	{
		// Takes the index straight from the static StudioWizazuGUI.KolorGrzywy and leaves Kolor
		// unchanged.
		renderer.material.SetTexture("_MainTex", KolorFryzury_tekstury[StudioWizazuGUI.KolorGrzywy]);
	}

	public void UpdateLookGUI ()
	{
		// There is no branch for profile 0 or other values, so Kolor then keeps its last value.
		int profil = MENU.grany_profil;

		if (profil == 1)
		{
			// Reads the container cached by Start, so colours saved to disk after Start are not
			// seen here.
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
				Kolor = profil1Data.Kucyki[0].KolorGrzywy;
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
				Kolor = profil1Data.Kucyki[0].KolorGrzywy2;
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
				Kolor = profil1Data.Kucyki[0].KolorGrzywy3;
		}
		else if (profil == 2)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
				Kolor = profil2Data.Kucyki[0].KolorGrzywy;
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
				Kolor = profil2Data.Kucyki[0].KolorGrzywy2;
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
				Kolor = profil2Data.Kucyki[0].KolorGrzywy3;
		}
		else if (profil == 3)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
				Kolor = profil3Data.Kucyki[0].KolorGrzywy;
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
				Kolor = profil3Data.Kucyki[0].KolorGrzywy2;
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
				Kolor = profil3Data.Kucyki[0].KolorGrzywy3;
		}
		else if (profil == 4)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
				Kolor = profil4Data.Kucyki[0].KolorGrzywy;
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
				Kolor = profil4Data.Kucyki[0].KolorGrzywy2;
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
				Kolor = profil4Data.Kucyki[0].KolorGrzywy3;
		}
		else if (profil == 5)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
				Kolor = profil5Data.Kucyki[0].KolorGrzywy;
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
				Kolor = profil5Data.Kucyki[0].KolorGrzywy2;
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
				Kolor = profil5Data.Kucyki[0].KolorGrzywy3;
		}
		else if (profil == 6)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
				Kolor = profil6Data.Kucyki[0].KolorGrzywy;
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
				Kolor = profil6Data.Kucyki[0].KolorGrzywy2;
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
				Kolor = profil6Data.Kucyki[0].KolorGrzywy3;
		}

		renderer.material.SetTexture("_MainTex", KolorFryzury_tekstury[Kolor]);
	}
}
