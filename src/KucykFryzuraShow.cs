/*
 * Shows or hides this renderer depending on whether the hairstyle number saved for the current
 * pony equals numer_fryzury, so that among several hair models only matching ones are visible.
 * Start loads the profile XML chosen by MENU.grany_profil: profilDefault.xml for 0, and profil1 to
 * profil6 otherwise. It picks Grzywa, Grzywa2 or Grzywa3 by the saved active-pony index or by
 * farma, and stores the result in show. UpdateLookGUI repeats the comparison with
 * TapControlPC_Mobile.aktywnyKucyk against the container cached by Start, while StudioUpdateLook
 * compares against StudioWizazuGUI.RodzajGrzywy instead.
 */
using UnityEngine;
using System.IO;
[System.Serializable]
public class KucykFryzuraShow : MonoBehaviour
{
	/// <summary>
	/// The hairstyle number matched against the saved or studio value.
	/// </summary>
	public int numer_fryzury;
	/// <summary>
	/// Overwritten from MENU.grany_profil in Start and UpdateLookGUI, so an Inspector value is not
	/// kept.
	/// </summary>
	public int profil;

	/// <summary>
	/// Written by Start, StudioUpdateLook and UpdateLookGUI; UpdateLook only copies it to
	/// renderer.enabled.
	/// </summary>
	public bool show;
	private GameContainer profilDefaultData;
	private GameContainer profil1Data;
	private GameContainer profil2Data;
	private GameContainer profil3Data;
	private GameContainer profil4Data;
	private GameContainer profil5Data;
	private GameContainer profil6Data;

	private int aktywnyKucyk;

	/// <summary>
	/// When true, Start compares Grzywa whatever the saved active index is; UpdateLookGUI does not
	/// read it.
	/// </summary>
	public bool farma;

	public void Start ()
	{
		profil = MENU.grany_profil;
		// Reset first so the renderer stays hidden unless a branch finds a match, including for
		// profile values above 6 or active indices outside 0 to 2.
		show = false;

		if (profil == 0)
		{
			profilDefaultData = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profilDefault.xml"));
			
			// The default profile has no active-index or farma check and compares Grzywa.
			if (profilDefaultData.Kucyki[0].Grzywa == numer_fryzury)
				show = true;
		}

		else if (profil == 1)
		{
			profil1Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil1.xml"));
			
			// Example: numer_fryzury 4, AktywnyKucyk 1, farma false and Grzywa2 of 4 set show to
			// true; with Grzywa2 of 5 the object stays hidden.
			aktywnyKucyk = profil1Data.Kucyki[0].AktywnyKucyk;
		
			if (farma == true)
			{
				if (profil1Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 0)
			{
				if (profil1Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 1)
			{	
				if (profil1Data.Kucyki[0].Grzywa2 == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 2)
			{
				if (profil1Data.Kucyki[0].Grzywa3 == numer_fryzury)
					show = true;
			}
		}		 
		else if (profil == 2)
		{
			profil2Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil2.xml"));
			
			aktywnyKucyk = profil2Data.Kucyki[0].AktywnyKucyk;
				
		
			if (farma == true)
			{
				if (profil2Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 0)
			{
				if (profil2Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 1)
			{	
				if (profil2Data.Kucyki[0].Grzywa2 == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 2)
			{
				if (profil2Data.Kucyki[0].Grzywa3 == numer_fryzury)
					show = true;
			}
		}
		else if (profil == 3)
		{
			profil3Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil3.xml"));
			aktywnyKucyk = profil3Data.Kucyki[0].AktywnyKucyk;
				
		
			if (farma == true)
			{
				if (profil3Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 0)
			{
				if (profil3Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 1)
			{	
				if (profil3Data.Kucyki[0].Grzywa2 == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 2)
			{
				if (profil3Data.Kucyki[0].Grzywa3 == numer_fryzury)
					show = true;
			}
		}
		else if (profil == 4)
		{
			profil4Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil4.xml"));
			aktywnyKucyk = profil4Data.Kucyki[0].AktywnyKucyk;
				
		
			if (farma == true)
			{
				if (profil4Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 0)
			{
				if (profil4Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 1)
			{	
				if (profil4Data.Kucyki[0].Grzywa2 == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 2)
			{
				if (profil4Data.Kucyki[0].Grzywa3 == numer_fryzury)
					show = true;
			}
		}
		else if (profil == 5)
		{
			profil5Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil5.xml"));
			aktywnyKucyk = profil5Data.Kucyki[0].AktywnyKucyk;
				
		
			if (farma == true)
			{
				if (profil5Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 0)
			{
				if (profil5Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 1)
			{	
				if (profil5Data.Kucyki[0].Grzywa2 == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 2)
			{
				if (profil5Data.Kucyki[0].Grzywa3 == numer_fryzury)
					show = true;
			}
		}
		else if (profil == 6)
		{
			profil6Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil6.xml"));
			aktywnyKucyk = profil6Data.Kucyki[0].AktywnyKucyk;
				
		
			if (farma == true)
			{
				if (profil6Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 0)
			{
				if (profil6Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 1)
			{	
				if (profil6Data.Kucyki[0].Grzywa2 == numer_fryzury)
					show = true;
			}
			else if (aktywnyKucyk == 2)
			{
				if (profil6Data.Kucyki[0].Grzywa3 == numer_fryzury)
					show = true;
			}
		}
		// Applied even when no data was loaded, which leaves the object hidden.
		renderer.enabled = show;
	}
	
	public void UpdateLook ()
	{
		// Reapplies show without recomputing it.
		renderer.enabled = show;
	}
	
	public void StudioUpdateLook ()
	{
		// Ignores the profile data and overwrites show, so a later UpdateLook keeps this studio
		// result.
		if (StudioWizazuGUI.RodzajGrzywy == numer_fryzury)
		{
			show = true;
		}
		else show = false;

		renderer.enabled = show;
	
	}

	public void UpdateLookGUI ()
	{
		// The profile is reread here, but the container comes from Start, so this must follow
		// Start with the same profile.
		profil = MENU.grany_profil;
		// Profile 0 has no branch here, so with the default profile this hides the object.
		show = false;

		if (profil == 1)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
			{
				if (profil1Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
			{	
				if (profil1Data.Kucyki[0].Grzywa2 == numer_fryzury)
					show = true;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
			{
				if (profil1Data.Kucyki[0].Grzywa3 == numer_fryzury)
					show = true;
			}
		}
		else if (profil == 2)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
			{
				if (profil2Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
			{	
				if (profil2Data.Kucyki[0].Grzywa2 == numer_fryzury)
					show = true;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
			{
				if (profil2Data.Kucyki[0].Grzywa3 == numer_fryzury)
					show = true;
			}
		}
		else if (profil == 3)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
			{
				if (profil3Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
			{	
				if (profil3Data.Kucyki[0].Grzywa2 == numer_fryzury)
					show = true;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
			{
				if (profil3Data.Kucyki[0].Grzywa3 == numer_fryzury)
					show = true;
			}
		}
		else if (profil == 4)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
			{
				if (profil4Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
			{	
				if (profil4Data.Kucyki[0].Grzywa2 == numer_fryzury)
					show = true;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
			{
				if (profil4Data.Kucyki[0].Grzywa3 == numer_fryzury)
					show = true;
			}
		}
		else if (profil == 5)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
			{
				if (profil5Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
			{	
				if (profil5Data.Kucyki[0].Grzywa2 == numer_fryzury)
					show = true;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
			{
				if (profil5Data.Kucyki[0].Grzywa3 == numer_fryzury)
					show = true;
			}
		}
		else if (profil == 6)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
			{
				if (profil6Data.Kucyki[0].Grzywa == numer_fryzury)
					show = true;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
			{	
				if (profil6Data.Kucyki[0].Grzywa2 == numer_fryzury)
					show = true;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
			{
				if (profil6Data.Kucyki[0].Grzywa3 == numer_fryzury)
					show = true;
			}
		}

		renderer.enabled = show;
	}
}
