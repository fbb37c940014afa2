/*
 * Shows this renderer only when the Grzywa3 hairstyle number in the saved profile equals
 * numer_fryzury. It uses profilDefault.xml for MENU.grany_profil 0 and profil1 to profil6 for 1 to
 * 6. The active-pony index is not read. StudioUpdateLook compares against
 * StudioWizazuGUI.RodzajGrzywy instead, and UpdateLook reapplies whatever show last held.
 */
using UnityEngine;
using System.IO;
[System.Serializable]
public class KucykFryzuraShowDziecko : MonoBehaviour
{
	public int numer_fryzury;
	public int profil;

	public bool show;
	private GameContainer profilDefaultData;
	private GameContainer profil1Data;
	private GameContainer profil2Data;
	private GameContainer profil3Data;
	private GameContainer profil4Data;
	private GameContainer profil5Data;
	private GameContainer profil6Data;

	public void Start ()
	{
		profil = MENU.grany_profil;
		// Hidden by default, so a profile value above 6 or a non-matching number leaves the
		// renderer disabled.
		show = false;

		if (profil == 0)
		{
			profilDefaultData = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profilDefault.xml"));
			
			// Example: numer_fryzury 2 and Grzywa3 of 2 enable the renderer; Grzywa3 of 3 keeps it
			// off.
			if (profilDefaultData.Kucyki[0].Grzywa3 == numer_fryzury)
				show = true;
		}

		else if (profil == 1)
		{
			profil1Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil1.xml"));
					
			if (profil1Data.Kucyki[0].Grzywa3 == numer_fryzury)
				show = true;
			
		}		 
		else if (profil == 2)
		{
			profil2Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil2.xml"));
				

			if (profil2Data.Kucyki[0].Grzywa3 == numer_fryzury)
				show = true;
			
		}
		else if (profil == 3)
		{
			profil3Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil3.xml"));

			if (profil3Data.Kucyki[0].Grzywa3 == numer_fryzury)
				show = true;
			
		}
		else if (profil == 4)
		{
			profil4Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil4.xml"));

			if (profil4Data.Kucyki[0].Grzywa3 == numer_fryzury)
				show = true;
			
		}
		else if (profil == 5)
		{
			profil5Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil5.xml"));

			if (profil5Data.Kucyki[0].Grzywa3 == numer_fryzury)
				show = true;
			
		}
		else if (profil == 6)
		{
			profil6Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil6.xml"));
		
			if (profil6Data.Kucyki[0].Grzywa3 == numer_fryzury)
				show = true;
		}

		renderer.enabled = show;
	}
	
	public void UpdateLook ()
	{
		renderer.enabled = show;
	}
	
	public void StudioUpdateLook ()
	{
		// Overwrites show, so a following UpdateLook keeps the studio choice rather than the saved
		// one.
		if (StudioWizazuGUI.RodzajGrzywy == numer_fryzury)
		{
			show = true;
		}
		else show = false;


		renderer.enabled = show;
	
	}

}
