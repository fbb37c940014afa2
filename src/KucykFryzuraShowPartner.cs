/*
 * Decides once at start whether this renderer is visible. It compares numer_fryzury with the
 * Grzywa2 value of the first Kucyki entry in the XML file for the profile in MENU.grany_profil,
 * then applies the result. UpdateLook re-applies the stored show flag. StudioUpdateLook recomputes
 * it from StudioWizazuGUI.RodzajGrzywy instead of the saved file.
 */
using System.IO;
using UnityEngine;

[System.Serializable]
public class KucykFryzuraShowPartner : MonoBehaviour {

	/// <summary>
	/// Inspector-set value that this instance matches against; show becomes true only on exact
	/// equality.
	/// </summary>
	public int numer_fryzury;
	public int profil;
	public bool show;

	GameContainer profilDefaultData;
	GameContainer profil1Data;
	GameContainer profil2Data;
	GameContainer profil3Data;
	GameContainer profil4Data;
	GameContainer profil5Data;
	GameContainer profil6Data;

	// Use this for initialization
	public virtual void Start () {
		// Profile 0 reads profilDefault.xml and profiles 1 to 6 read profil1.xml to profil6.xml.
		// Any other value loads nothing, so show stays false and the renderer is hidden.
		profil = MENU.grany_profil;
		show = false;

		switch (profil) {
		    case 0:
			profilDefaultData = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profilDefault.xml"));
			if (profilDefaultData.Kucyki[0].Grzywa2 == numer_fryzury)show = true;
			break;
		    case 1:
			profil1Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil1.xml"));
			if (profil1Data.Kucyki[0].Grzywa2 == numer_fryzury)show = true;
			break;
		    case 2:
			profil2Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil2.xml"));
			if (profil2Data.Kucyki[0].Grzywa2 == numer_fryzury)show = true;
			break;
		    case 3:
			profil3Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil3.xml"));
			if (profil3Data.Kucyki[0].Grzywa2 == numer_fryzury)show = true;
			break;
		    case 4:
			profil4Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil4.xml"));
			if (profil4Data.Kucyki[0].Grzywa2 == numer_fryzury)show = true;
			break;
		    case 5:
			profil5Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil5.xml"));
			if (profil5Data.Kucyki[0].Grzywa2 == numer_fryzury)show = true;
			break;
		    case 6:
			profil6Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil6.xml"));
			if (profil6Data.Kucyki[0].Grzywa2 == numer_fryzury)show = true;
			break;
		}
		GetComponent<Renderer>().enabled = show;
	}

	public virtual void UpdateLook()
	{
		GetComponent<Renderer>().enabled = show;
	}
	
	public virtual void StudioUpdateLook()
	{
		// Uses the studio's live selection rather than the saved file, so every instance whose
		// numer_fryzury differs from RodzajGrzywy is hidden.
		if (StudioWizazuGUI.RodzajGrzywy == numer_fryzury)
			show = true;
		else
			show = false;

		GetComponent<Renderer>().enabled = show;
	}
}
