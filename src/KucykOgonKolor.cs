/*
 * Picks a texture from KolorOgona_tekstury and sets it as _MainTex on this object's renderer
 * material. Start loads the profil1.xml to profil6.xml file chosen by MENU.grany_profil into the
 * matching profilNData field. From the first Kucyki entry it picks KolorOgona, KolorOgona2 or
 * KolorOgona3 by that entry's AktywnyKucyk, or KolorOgona whenever farma is set. UpdateLookGUI
 * repeats the pick from the already loaded data using TapControlPC_Mobile.aktywnyKucyk.
 * StudioUpdateLook takes the index from StudioWizazuGUI.KolorOgona, and UpdateLook re-applies
 * Kolor.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class KucykOgonKolor : MonoBehaviour {
 
	/// <summary>
	/// Every index used here, whether Kolor or StudioWizazuGUI.KolorOgona, must lie within this
	/// array's bounds.
	/// </summary>
	public Texture[] KolorOgona_tekstury;
	public int Kolor;

	/// <summary>
	/// Only the field for the profile loaded in Start is filled. UpdateLookGUI reads the field for
	/// the current MENU.grany_profil, so it depends on Start having run with that same profile.
	/// </summary>
	GameContainer profil1Data;
	GameContainer profil2Data;
	GameContainer profil3Data;
	GameContainer profil4Data;
	GameContainer profil5Data;
	GameContainer profil6Data;
	/// <summary>
	/// Copy of AktywnyKucyk from the saved file, read only inside Start; UpdateLookGUI uses
	/// TapControlPC_Mobile.aktywnyKucyk instead.
	/// </summary>
	int aktywnyKucyk;

	/// <summary>
	/// When set, Start ignores AktywnyKucyk and always uses KolorOgona.
	/// </summary>
	public bool farma;


	// Use this for initialization
	public virtual void Start () {
		
		// There is no case 0 here, so profile 0 or any value outside 1 to 6 loads nothing and
		// Kolor keeps its serialized value.
		switch (MENU.grany_profil) {
		    case 1:
			profil1Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil1.xml"));
			aktywnyKucyk = profil1Data.Kucyki[0].AktywnyKucyk;
			// Example: farma false, AktywnyKucyk 1 and KolorOgona2 of 4 give Kolor 4, so texture
			// index 4 is applied. An AktywnyKucyk other than 0, 1 or 2 leaves Kolor unchanged.
			if (farma)Kolor = profil1Data.Kucyki[0].KolorOgona;
			else if (aktywnyKucyk == 0)Kolor = profil1Data.Kucyki[0].KolorOgona;
			else if (aktywnyKucyk == 1)Kolor = profil1Data.Kucyki[0].KolorOgona2;
			else if (aktywnyKucyk == 2)Kolor = profil1Data.Kucyki[0].KolorOgona3;
			break;
		    case 2:
			profil2Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil2.xml"));
			aktywnyKucyk = profil2Data.Kucyki[0].AktywnyKucyk;
			if (farma)Kolor = profil2Data.Kucyki[0].KolorOgona;
			else if (aktywnyKucyk == 0)Kolor = profil2Data.Kucyki[0].KolorOgona;
			else if (aktywnyKucyk == 1)Kolor = profil2Data.Kucyki[0].KolorOgona2;
			else if (aktywnyKucyk == 2)Kolor = profil2Data.Kucyki[0].KolorOgona3;
			break;
		    case 3:
			profil3Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil3.xml"));
			aktywnyKucyk = profil3Data.Kucyki[0].AktywnyKucyk;
			if (farma)Kolor = profil3Data.Kucyki[0].KolorOgona;
			else if (aktywnyKucyk == 0)Kolor = profil3Data.Kucyki[0].KolorOgona;
			else if (aktywnyKucyk == 1)Kolor = profil3Data.Kucyki[0].KolorOgona2;
			else if (aktywnyKucyk == 2)Kolor = profil3Data.Kucyki[0].KolorOgona3;
			break;
		    case 4:
			profil4Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil4.xml"));
			aktywnyKucyk = profil4Data.Kucyki[0].AktywnyKucyk;
			if (farma)Kolor = profil4Data.Kucyki[0].KolorOgona;
			else if (aktywnyKucyk == 0)Kolor = profil4Data.Kucyki[0].KolorOgona;
			else if (aktywnyKucyk == 1)Kolor = profil4Data.Kucyki[0].KolorOgona2;
			else if (aktywnyKucyk == 2)Kolor = profil4Data.Kucyki[0].KolorOgona3;
			break;
		    case 5:
			profil5Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil5.xml"));
			aktywnyKucyk = profil5Data.Kucyki[0].AktywnyKucyk;
			if (farma)Kolor = profil5Data.Kucyki[0].KolorOgona;
			else if (aktywnyKucyk == 0)Kolor = profil5Data.Kucyki[0].KolorOgona;
			else if (aktywnyKucyk == 1)Kolor = profil5Data.Kucyki[0].KolorOgona2;
			else if (aktywnyKucyk == 2)Kolor = profil5Data.Kucyki[0].KolorOgona3;
			break;
		    case 6:
			profil6Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil6.xml"));
			aktywnyKucyk = profil6Data.Kucyki[0].AktywnyKucyk;
			if (farma)Kolor = profil6Data.Kucyki[0].KolorOgona;
			else if (aktywnyKucyk == 0)Kolor = profil6Data.Kucyki[0].KolorOgona;
			else if (aktywnyKucyk == 1)Kolor = profil6Data.Kucyki[0].KolorOgona2;
			else if (aktywnyKucyk == 2)Kolor = profil6Data.Kucyki[0].KolorOgona3;
			break;
		}
		// Runs after the switch on every path, so an unchanged Kolor still applies its serialized
		// index.
		GetComponent<Renderer>().material.SetTexture ("_MainTex", KolorOgona_tekstury[Kolor]);
	}
	/// <summary>
	/// Re-applies the current Kolor without reading any file or static selection.
	/// </summary>
	public virtual void UpdateLook()
	{
		GetComponent<Renderer>().material.SetTexture ("_MainTex", KolorOgona_tekstury[Kolor]);
	}
	
	/// <summary>
	/// Uses the studio's live index directly and leaves Kolor untouched, so a later UpdateLook
	/// restores the saved choice.
	/// </summary>
	public virtual void StudioUpdateLook()
	{
	GetComponent<Renderer>().material.SetTexture ("_MainTex", KolorOgona_tekstury[StudioWizazuGUI.KolorOgona]);
	}
	
	public virtual void UpdateLookGUI()
	{	
		// Re-read on each call, so switching profiles selects a different profilNData field. Only
		// the one filled by Start holds data.
		int profil = MENU.grany_profil;
		switch (profil)
		{
			case 1:
				 // Unlike Start, farma is not checked here, so the choice follows
				 // TapControlPC_Mobile.aktywnyKucyk alone. Values other than 0, 1 or 2 keep the
				 // previous Kolor.
				 if (TapControlPC_Mobile.aktywnyKucyk==0)Kolor = profil1Data.Kucyki[0].KolorOgona;
				 else if (TapControlPC_Mobile.aktywnyKucyk==1)Kolor = profil1Data.Kucyki[0].KolorOgona2;
				 else if (TapControlPC_Mobile.aktywnyKucyk==2)Kolor = profil1Data.Kucyki[0].KolorOgona3;
				break;
			case 2:
				 if (TapControlPC_Mobile.aktywnyKucyk==0)Kolor = profil2Data.Kucyki[0].KolorOgona;
				 else if (TapControlPC_Mobile.aktywnyKucyk==1)Kolor = profil2Data.Kucyki[0].KolorOgona2;
				 else if (TapControlPC_Mobile.aktywnyKucyk==2)Kolor = profil2Data.Kucyki[0].KolorOgona3;

				break;
			case 3:
				 if (TapControlPC_Mobile.aktywnyKucyk==0)Kolor = profil3Data.Kucyki[0].KolorOgona;
				 else if (TapControlPC_Mobile.aktywnyKucyk==1)Kolor = profil3Data.Kucyki[0].KolorOgona2;
				 else if (TapControlPC_Mobile.aktywnyKucyk==2)Kolor = profil3Data.Kucyki[0].KolorOgona3;
				break;
			case 4:
				 if (TapControlPC_Mobile.aktywnyKucyk==0)Kolor = profil4Data.Kucyki[0].KolorOgona;
				 else if (TapControlPC_Mobile.aktywnyKucyk==1)Kolor = profil4Data.Kucyki[0].KolorOgona2;
				 else if (TapControlPC_Mobile.aktywnyKucyk==2)Kolor = profil4Data.Kucyki[0].KolorOgona3;
				break;
			case 5:
				 if (TapControlPC_Mobile.aktywnyKucyk==0)Kolor = profil5Data.Kucyki[0].KolorOgona;
				 else if (TapControlPC_Mobile.aktywnyKucyk==1)Kolor = profil5Data.Kucyki[0].KolorOgona2;
				 else if (TapControlPC_Mobile.aktywnyKucyk==2)Kolor = profil5Data.Kucyki[0].KolorOgona3;
				break;
			case 6:
				 if (TapControlPC_Mobile.aktywnyKucyk==0)Kolor = profil6Data.Kucyki[0].KolorOgona;
				 else if (TapControlPC_Mobile.aktywnyKucyk==1)Kolor = profil6Data.Kucyki[0].KolorOgona2;
				 else if (TapControlPC_Mobile.aktywnyKucyk==2)Kolor = profil6Data.Kucyki[0].KolorOgona3;
				break;
		}
		
		// Profile 0 or values outside 1 to 6 skip the switch, so the previous Kolor is applied
		// again.
		GetComponent<Renderer>().material.SetTexture ("_MainTex", KolorOgona_tekstury[Kolor]);
	}
}
