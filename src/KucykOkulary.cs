/*
 * Shows or hides a glasses mesh and textures it from a color index kept in a saved profile. Start
 * loads the XML save of the profile chosen in MENU, reads the first Kucyki entry and picks one of
 * three glasses fields by the active pony number, or the first field when farma is set. An index
 * of zero or below hides the renderer, and a positive index selects a texture. UpdateLookGUI
 * reuses the container cached by Start, so Start must run first.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class KucykOkulary : MonoBehaviour
{
	/// <summary>
	/// Indexed by color; index 0 is never shown because zero means no glasses, so every positive
	/// color must be below the array length.
	/// </summary>
	public Texture[] KolorOkularow_tekstury;
	/// <summary>
	/// Current color index; zero or negative hides the renderer. For a profile number outside 1–6,
	/// Start keeps the Inspector value.
	/// </summary>
	public int Kolor;

	GameContainer profil1Data;
	GameContainer profil2Data;
	GameContainer profil3Data;
	GameContainer profil4Data;
	GameContainer profil5Data;
	GameContainer profil6Data;

	int aktywnyKucyk;

	/// <summary>
	/// When set, Start always uses the first glasses field, whichever pony is active.
	/// </summary>
	public bool farma;

	public virtual void Start()
	{
		int profil = MENU.grany_profil;
		if (profil == 1)
		{
			// Example: profile 1 loads persistentDataPath/_DataFiles/profil1.xml; the five other
			// branches differ only in file number and cache slot.
			profil1Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil1.xml"));
			aktywnyKucyk = profil1Data.Kucyki[0].AktywnyKucyk;
			// farma is tested before the pony number, so with farma set and active pony 2 Kolor
			// comes from Okulary, not Okulary3; pony numbers other than 0–2 leave Kolor unchanged.
			if (farma)
				Kolor = profil1Data.Kucyki[0].Okulary;
			else if (aktywnyKucyk == 0)
				Kolor = profil1Data.Kucyki[0].Okulary;
			else if (aktywnyKucyk == 1)
				Kolor = profil1Data.Kucyki[0].Okulary2;
			else if (aktywnyKucyk == 2)
				Kolor = profil1Data.Kucyki[0].Okulary3;
		}
		else if (profil == 2)
		{
			profil2Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil2.xml"));
			aktywnyKucyk = profil2Data.Kucyki[0].AktywnyKucyk;
			if (farma)
				Kolor = profil2Data.Kucyki[0].Okulary;
			else if (aktywnyKucyk == 0)
				Kolor = profil2Data.Kucyki[0].Okulary;
			else if (aktywnyKucyk == 1)
				Kolor = profil2Data.Kucyki[0].Okulary2;
			else if (aktywnyKucyk == 2)
				Kolor = profil2Data.Kucyki[0].Okulary3;
		}
		else if (profil == 3)
		{
			profil3Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil3.xml"));
			aktywnyKucyk = profil3Data.Kucyki[0].AktywnyKucyk;
			if (farma)
				Kolor = profil3Data.Kucyki[0].Okulary;
			else if (aktywnyKucyk == 0)
				Kolor = profil3Data.Kucyki[0].Okulary;
			else if (aktywnyKucyk == 1)
				Kolor = profil3Data.Kucyki[0].Okulary2;
			else if (aktywnyKucyk == 2)
				Kolor = profil3Data.Kucyki[0].Okulary3;
		}
		else if (profil == 4)
		{
			profil4Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil4.xml"));
			aktywnyKucyk = profil4Data.Kucyki[0].AktywnyKucyk;
			if (farma)
				Kolor = profil4Data.Kucyki[0].Okulary;
			else if (aktywnyKucyk == 0)
				Kolor = profil4Data.Kucyki[0].Okulary;
			else if (aktywnyKucyk == 1)
				Kolor = profil4Data.Kucyki[0].Okulary2;
			else if (aktywnyKucyk == 2)
				Kolor = profil4Data.Kucyki[0].Okulary3;
		}
		else if (profil == 5)
		{
			profil5Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil5.xml"));
			aktywnyKucyk = profil5Data.Kucyki[0].AktywnyKucyk;
			if (farma)
				Kolor = profil5Data.Kucyki[0].Okulary;
			else if (aktywnyKucyk == 0)
				Kolor = profil5Data.Kucyki[0].Okulary;
			else if (aktywnyKucyk == 1)
				Kolor = profil5Data.Kucyki[0].Okulary2;
			else if (aktywnyKucyk == 2)
				Kolor = profil5Data.Kucyki[0].Okulary3;
		}
		else if (profil == 6)
		{
			profil6Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil6.xml"));
			aktywnyKucyk = profil6Data.Kucyki[0].AktywnyKucyk;
			if (farma)
				Kolor = profil6Data.Kucyki[0].Okulary;
			else if (aktywnyKucyk == 0)
				Kolor = profil6Data.Kucyki[0].Okulary;
			else if (aktywnyKucyk == 1)
				Kolor = profil6Data.Kucyki[0].Okulary2;
			else if (aktywnyKucyk == 2)
				Kolor = profil6Data.Kucyki[0].Okulary3;
		}
		// Example: Kolor 3 enables the renderer and sets texture 3; Kolor 0 only disables it,
		// leaving the previous texture on the material.
		if (Kolor > 0)
		{
			renderer.enabled = true;
			renderer.material.SetTexture("_MainTex", KolorOkularow_tekstury[Kolor]);
		}
		else
			renderer.enabled = false;
	}

	/// <summary>
	/// Reapplies the current Kolor without reading any save, so a new value assigned to Kolor shows
	/// only after this call.
	/// </summary>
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

	/// <summary>
	/// Takes the index from StudioWizazuGUI.Okulary and leaves Kolor unchanged, so a later
	/// UpdateLook restores the saved color.
	/// </summary>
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

	/// <summary>
	/// Picks the color by the pony selected in TapControlPC_Mobile rather than the saved one, and
	/// ignores farma. It reads the container cached by Start, not the file; if Start loaded no
	/// container for this profile, that slot is null and the access throws.
	/// </summary>
	public virtual void UpdateLookGUI()
	{
		int profil = MENU.grany_profil;
		if (profil == 1)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
				Kolor = profil1Data.Kucyki[0].Okulary;
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
				Kolor = profil1Data.Kucyki[0].Okulary2;
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
				Kolor = profil1Data.Kucyki[0].Okulary3;
		}
		else if (profil == 2)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
				Kolor = profil2Data.Kucyki[0].Okulary;
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
				Kolor = profil2Data.Kucyki[0].Okulary2;
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
				Kolor = profil2Data.Kucyki[0].Okulary3;
		}
		else if (profil == 3)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
				Kolor = profil3Data.Kucyki[0].Okulary;
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
				Kolor = profil3Data.Kucyki[0].Okulary2;
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
				Kolor = profil3Data.Kucyki[0].Okulary3;
		}
		else if (profil == 4)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
				Kolor = profil4Data.Kucyki[0].Okulary;
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
				Kolor = profil4Data.Kucyki[0].Okulary2;
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
				Kolor = profil4Data.Kucyki[0].Okulary3;
		}
		else if (profil == 5)
		{
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
				Kolor = profil5Data.Kucyki[0].Okulary;
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
				Kolor = profil5Data.Kucyki[0].Okulary2;
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
				Kolor = profil5Data.Kucyki[0].Okulary3;
		}
		else if (profil == 6)
			if (TapControlPC_Mobile.aktywnyKucyk == 0)
				Kolor = profil6Data.Kucyki[0].Okulary;
			else if (TapControlPC_Mobile.aktywnyKucyk == 1)
				Kolor = profil6Data.Kucyki[0].Okulary2;
			else if (TapControlPC_Mobile.aktywnyKucyk == 2)
				Kolor = profil6Data.Kucyki[0].Okulary3;
		if (Kolor > 0)
		{
			renderer.enabled = true;
			renderer.material.SetTexture("_MainTex", KolorOkularow_tekstury[Kolor]);
		}
		else
			renderer.enabled = false;
	}

	public virtual void Main()
	{
	}
}
