/*
 * Shows or hides a glasses mesh textured by the Okulary2 index from the first Kucyki entry of the
 * played profile's save. Start loads that save once and applies the color; UpdateLook reapplies
 * Kolor, and StudioUpdateLook takes the index from StudioWizazuGUI instead. An index of zero or
 * below hides the renderer.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class KucykOkularyPartner : MonoBehaviour
{
	public Texture[] KolorOkularow_tekstury;
	/// <summary>
	/// When positive, must stay below the texture array length; profiles outside 1–6 leave the
	/// Inspector value in place.
	/// </summary>
	public int Kolor;

	GameContainer profil1Data;
	GameContainer profil2Data;
	GameContainer profil3Data;
	GameContainer profil4Data;
	GameContainer profil5Data;
	GameContainer profil6Data;

	public virtual void Start()
	{
		int profil = MENU.grany_profil;
		if (profil == 1)
		{
			profil1Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil1.xml"));
			// Always Okulary2, whatever pony is active in the save.
			Kolor = profil1Data.Kucyki[0].Okulary2;
		}
		else if (profil == 2)
		{
			profil2Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil2.xml"));
			Kolor = profil2Data.Kucyki[0].Okulary2;
		}
		else if (profil == 3)
		{
			profil3Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil3.xml"));
			Kolor = profil3Data.Kucyki[0].Okulary2;
		}
		else if (profil == 4)
		{
			profil4Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil4.xml"));
			Kolor = profil4Data.Kucyki[0].Okulary2;
		}
		else if (profil == 5)
		{
			profil5Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil5.xml"));
			Kolor = profil5Data.Kucyki[0].Okulary2;
		}
		else if (profil == 6)
		{
			profil6Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil6.xml"));
			Kolor = profil6Data.Kucyki[0].Okulary2;
		}
		// Example: Kolor 4 enables the renderer with texture 4; Kolor 0 disables it and leaves the
		// material's texture as it was.
		if (Kolor > 0)
		{
			renderer.enabled = true;
			renderer.material.SetTexture("_MainTex", KolorOkularow_tekstury[Kolor]);
		}
		else
			renderer.enabled = false;
	}

	public virtual void UpdateLook()
	{
		if (Kolor > 0)
		{
			renderer.enabled = true;
			renderer.material.SetTexture("_MainTex", KolorOkularow_tekstury[Kolor]);
		}
		else
			renderer.enabled = false;
	}

	public virtual void StudioUpdateLook()
	{
		if (StudioWizazuGUI.Okulary > 0)
		{
			renderer.enabled = true;
			renderer.material.SetTexture("_MainTex", KolorOkularow_tekstury[StudioWizazuGUI.Okulary]);
		}
		else
			renderer.enabled = false;
	}

	public virtual void Main()
	{
	}
}
