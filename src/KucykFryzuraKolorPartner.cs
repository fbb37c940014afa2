/*
 * Sets this renderer's mane texture from the KolorGrzywy2 field of the saved profile picked by
 * MENU.grany_profil (1 to 6), without reading the active-pony index. The loaded container is only
 * stored in a field and not read again. UpdateLook reapplies Kolor, and StudioUpdateLook applies
 * StudioWizazuGUI.KolorGrzywy.
 */
using UnityEngine;
using System.IO;
[System.Serializable]
public class KucykFryzuraKolorPartner : MonoBehaviour
{
	public Texture[] KolorFryzury_tekstury;
	/// <summary>
	/// Left at its Inspector value for profile 0 or any value outside 1 to 6, and still applied at
	/// the end of Start.
	/// </summary>
	public int Kolor; 

	private GameContainer profil1Data;
	private GameContainer profil2Data;
	private GameContainer profil3Data;
	private GameContainer profil4Data;
	private GameContainer profil5Data;
	private GameContainer profil6Data;

	public void Start ()
	{
		int graca = MENU.grany_profil;
	
		if (graca == 1)
		{
			profil1Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil1.xml"));
			Kolor = profil1Data.Kucyki[0].KolorGrzywy2;
		}
		else if (graca == 2)
		{
			profil2Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil2.xml"));
			Kolor = profil2Data.Kucyki[0].KolorGrzywy2;
		}
		else if (graca == 3)
		{
			profil3Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil3.xml"));
			Kolor = profil3Data.Kucyki[0].KolorGrzywy2;
		}
		else if (graca == 4)
		{
			profil4Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil4.xml"));
			Kolor = profil4Data.Kucyki[0].KolorGrzywy2;
		}
		else if (graca == 5)
		{
			profil5Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil5.xml"));
			Kolor = profil5Data.Kucyki[0].KolorGrzywy2;
		}
		else if (graca == 6)
		{
			profil6Data = GameContainer.Load(Path.Combine (Application.persistentDataPath, "_DataFiles/profil6.xml"));
			Kolor = profil6Data.Kucyki[0].KolorGrzywy2;
		}

		// Kolor must index KolorFryzury_tekstury, or this lookup throws.
		renderer.material.SetTexture("_MainTex", KolorFryzury_tekstury[Kolor]);
	}
	
	public void UpdateLook ()
	{
		renderer.material.SetTexture("_MainTex", KolorFryzury_tekstury[Kolor]);
	}
	
	public void StudioUpdateLook ()
	{
		renderer.material.SetTexture("_MainTex", KolorFryzury_tekstury[StudioWizazuGUI.KolorGrzywy]);
	}

}
