/*
 * Sets _MainTex on this renderer's material to the KolorOgona_tekstury entry indexed by
 * KolorOgona3. That value comes from the first Kucyki entry in the profil1.xml to profil6.xml file
 * chosen by MENU.grany_profil at Start. UpdateLook re-applies the stored Kolor, and
 * StudioUpdateLook indexes by StudioWizazuGUI.KolorOgona instead.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class KucykOgonKolorDziecko : MonoBehaviour {
 
	public Texture[] KolorOgona_tekstury;
	public int Kolor;

	GameContainer profil1Data;
	GameContainer profil2Data;
	GameContainer profil3Data;
	GameContainer profil4Data;
	GameContainer profil5Data;
	GameContainer profil6Data;


	// Use this for initialization
	public virtual void Start () {
		
		// Profile 0 or any value outside 1 to 6 loads nothing, leaving Kolor at its serialized
		// value.
		switch (MENU.grany_profil) {
		    case 1:
			profil1Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil1.xml"));
			Kolor = profil1Data.Kucyki[0].KolorOgona3;
			break;
		    case 2:
			profil2Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil2.xml"));
			Kolor = profil2Data.Kucyki[0].KolorOgona3;
			break;
		    case 3:
			profil3Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil3.xml"));
			Kolor = profil3Data.Kucyki[0].KolorOgona3;
			break;
		    case 4:
			profil4Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil4.xml"));
			Kolor = profil4Data.Kucyki[0].KolorOgona3;
			break;
		    case 5:
			profil5Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil5.xml"));
			Kolor = profil5Data.Kucyki[0].KolorOgona3;
			break;
		    case 6:
			profil6Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil6.xml"));
			Kolor = profil6Data.Kucyki[0].KolorOgona3;
			break;
		}
		// Kolor must be a valid index into KolorOgona_tekstury; for example, a KolorOgona3 of 2
		// selects the third texture.
		GetComponent<Renderer>().material.SetTexture ("_MainTex", KolorOgona_tekstury[Kolor]);
	}
	public virtual void UpdateLook()
	{
		GetComponent<Renderer>().material.SetTexture ("_MainTex", KolorOgona_tekstury[Kolor]);
	}
	
	public virtual void StudioUpdateLook()
	{
	// Leaves Kolor untouched, so a later UpdateLook brings back the saved index.
	GetComponent<Renderer>().material.SetTexture ("_MainTex", KolorOgona_tekstury[StudioWizazuGUI.KolorOgona]);
	}
}
