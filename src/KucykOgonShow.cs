/*
 * Shows or hides this object's renderer depending on whether numer_ogona equals an Ogon value in
 * the first Kucyki entry of the saved profile file. Start loads profilDefault.xml for profile 0 or
 * profil1.xml to profil6.xml for profiles 1 to 6. It then compares against Ogon, Ogon2 or Ogon3
 * chosen by the file's AktywnyKucyk, or Ogon whenever farma is set. UpdateLookGUI recomputes show
 * from the data Start loaded using TapControlPC_Mobile.aktywnyKucyk. StudioUpdateLook compares
 * with StudioWizazuGUI.RodzajOgona, and UpdateLook only re-applies the current show.
 */
using System.IO;
using UnityEngine;

[System.Serializable]
public class KucykOgonShow : MonoBehaviour {

	/// <summary>
	/// Value this instance stands for; show turns true only when the selected Ogon field equals it
	/// exactly.
	/// </summary>
	public int numer_ogona;
	public int profil;
	public bool show;

	/// <summary>
	/// Only the field matching the profile in Start is filled. UpdateLookGUI has no case 0, so
	/// profilDefaultData is read only in Start.
	/// </summary>
	GameContainer profilDefaultData;
	GameContainer profil1Data;
	GameContainer profil2Data;
	GameContainer profil3Data;
	GameContainer profil4Data;
	GameContainer profil5Data;
	GameContainer profil6Data;
	/// <summary>
	/// Taken from the loaded file in Start and read only there.
	/// </summary>
	int aktywnyKucyk;

	/// <summary>
	/// When set, Start compares with Ogon regardless of AktywnyKucyk. UpdateLookGUI does not
	/// consult it.
	/// </summary>
	public bool farma;


	// Use this for initialization
	public virtual void Start () {
		profil = MENU.grany_profil;
		// Cleared first, so every path that finds no match ends with the renderer hidden. This
		// includes an unknown profile and an AktywnyKucyk outside 0 to 2.
		show = false;
		
		switch (profil) {
		    // Profile 0 compares with Ogon directly, without consulting farma or AktywnyKucyk.
		    case 0:
			profilDefaultData = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profilDefault.xml"));
			if (profilDefaultData.Kucyki[0].Ogon == numer_ogona)show = true;
			break;
		    case 1:
			profil1Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil1.xml"));
			aktywnyKucyk = profil1Data.Kucyki[0].AktywnyKucyk;
    			
				// Example: farma false, AktywnyKucyk 2, Ogon3 of 5 and numer_ogona 5 make show
				// true; with numer_ogona 4 it stays false.
				if (farma){
					 if (profil1Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
				else if (aktywnyKucyk == 0) {
					  if (profil1Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
  				else if (aktywnyKucyk == 1) {
 					 if (profil1Data.Kucyki[0].Ogon2 == numer_ogona)show = true;
				}
  				else if (aktywnyKucyk == 2){
  					 if (profil1Data.Kucyki[0].Ogon3 == numer_ogona)show = true;
				}

			break;
		    case 2:
			profil2Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil2.xml"));
			aktywnyKucyk = profil2Data.Kucyki[0].AktywnyKucyk;
    			
				if (farma){
					 if (profil2Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
				else if (aktywnyKucyk == 0) {
					  if (profil2Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
  				else if (aktywnyKucyk == 1) {
 					 if (profil2Data.Kucyki[0].Ogon2 == numer_ogona)show = true;
				}
  				else if (aktywnyKucyk == 2){
  					 if (profil2Data.Kucyki[0].Ogon3 == numer_ogona)show = true;
				}
			break;
		    case 3:
			profil3Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil3.xml"));
			aktywnyKucyk = profil3Data.Kucyki[0].AktywnyKucyk;
    			
				if (farma){
					 if (profil3Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
				else if (aktywnyKucyk == 0) {
					  if (profil3Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
  				else if (aktywnyKucyk == 1) {
 					 if (profil3Data.Kucyki[0].Ogon2 == numer_ogona)show = true;
				}
  				else if (aktywnyKucyk == 2){
  					 if (profil3Data.Kucyki[0].Ogon3 == numer_ogona)show = true;
				}

			break;
		    case 4:
			profil4Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil4.xml"));
			aktywnyKucyk = profil4Data.Kucyki[0].AktywnyKucyk;
    			
				if (farma){
					 if (profil4Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
				else if (aktywnyKucyk == 0) {
					  if (profil4Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
  				else if (aktywnyKucyk == 1) {
 					 if (profil4Data.Kucyki[0].Ogon2 == numer_ogona)show = true;
				}
  				else if (aktywnyKucyk == 2){
  					 if (profil4Data.Kucyki[0].Ogon3 == numer_ogona)show = true;
				}

			break;
		    case 5:
			profil5Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil5.xml"));
			aktywnyKucyk = profil5Data.Kucyki[0].AktywnyKucyk;
    			
				if (farma){
					 if (profil5Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
				else if (aktywnyKucyk == 0) {
					  if (profil5Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
  				else if (aktywnyKucyk == 1) {
 					 if (profil5Data.Kucyki[0].Ogon2 == numer_ogona)show = true;
				}
  				else if (aktywnyKucyk == 2){
  					 if (profil5Data.Kucyki[0].Ogon3 == numer_ogona)show = true;
				}

			break;
		    case 6:
			profil6Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil6.xml"));
			aktywnyKucyk = profil6Data.Kucyki[0].AktywnyKucyk;
    			
				if (farma){
					 if (profil6Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
				else if (aktywnyKucyk == 0) {
					  if (profil6Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
  				else if (aktywnyKucyk == 1) {
 					 if (profil6Data.Kucyki[0].Ogon2 == numer_ogona)show = true;
				}
  				else if (aktywnyKucyk == 2){
  					 if (profil6Data.Kucyki[0].Ogon3 == numer_ogona)show = true;
				}

			break;
		}
		// Disabling the renderer only stops drawing, so this component keeps running and later
		// calls can show the object again.
		GetComponent<Renderer>().enabled = show;

	}

	public virtual void UpdateLook()
	{
		// Applies whatever show currently holds, without recomputing it.
		GetComponent<Renderer>().enabled = show;
	}
	
	public virtual void StudioUpdateLook()
	{
		// Compares with the studio's live RodzajOgona instead of the saved file, ignoring farma
		// and the active index.
		if (StudioWizazuGUI.RodzajOgona == numer_ogona)
			show = true;
		else
			show = false;

		GetComponent<Renderer>().enabled = show;
	}
	
	public virtual void UpdateLookGUI()	
	{
		// Re-reads the profile and clears show, so a profile of 0 or one outside 1 to 6 always
		// hides the renderer here.
		profil = MENU.grany_profil;
		show = false;	
		
		switch (profil)
		{
		    case 1:
  				// Reads the profilNData field loaded by Start, which is filled only for the
  				// profile Start saw, so MENU.grany_profil must still match it. farma is not
  				// checked, so the choice follows TapControlPC_Mobile.aktywnyKucyk alone.
  				if (TapControlPC_Mobile.aktywnyKucyk == 0) {
					  if (profil1Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
  				else if (TapControlPC_Mobile.aktywnyKucyk == 1) {
 					 if (profil1Data.Kucyki[0].Ogon2 == numer_ogona)show = true;
				}
  				else if (TapControlPC_Mobile.aktywnyKucyk == 2){
  					 if (profil1Data.Kucyki[0].Ogon3 == numer_ogona)show = true;
				}

			break;
		    case 2:
  				if (TapControlPC_Mobile.aktywnyKucyk == 0) {
					  if (profil2Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
  				else if (TapControlPC_Mobile.aktywnyKucyk == 1) {
 					 if (profil2Data.Kucyki[0].Ogon2 == numer_ogona)show = true;
				}
  				else if (TapControlPC_Mobile.aktywnyKucyk == 2){
  					 if (profil2Data.Kucyki[0].Ogon3 == numer_ogona)show = true;
				}
			break;
		    case 3:
  				if (TapControlPC_Mobile.aktywnyKucyk == 0) {
					  if (profil3Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
  				else if (TapControlPC_Mobile.aktywnyKucyk == 1) {
 					 if (profil3Data.Kucyki[0].Ogon2 == numer_ogona)show = true;
				}
  				else if (TapControlPC_Mobile.aktywnyKucyk == 2){
  					 if (profil3Data.Kucyki[0].Ogon3 == numer_ogona)show = true;
				}
			break;
		    case 4:
  				if (TapControlPC_Mobile.aktywnyKucyk == 0) {
					  if (profil4Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
  				else if (TapControlPC_Mobile.aktywnyKucyk == 1) {
 					 if (profil4Data.Kucyki[0].Ogon2 == numer_ogona)show = true;
				}
  				else if (TapControlPC_Mobile.aktywnyKucyk == 2){
  					 if (profil4Data.Kucyki[0].Ogon3 == numer_ogona)show = true;
				}
			break;
		    case 5:
  				if (TapControlPC_Mobile.aktywnyKucyk == 0) {
					  if (profil5Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
  				else if (TapControlPC_Mobile.aktywnyKucyk == 1) {
 					 if (profil5Data.Kucyki[0].Ogon2 == numer_ogona)show = true;
				}
  				else if (TapControlPC_Mobile.aktywnyKucyk == 2){
  					 if (profil5Data.Kucyki[0].Ogon3 == numer_ogona)show = true;
				}
			break;
		    case 6:
  				if (TapControlPC_Mobile.aktywnyKucyk == 0) {
					  if (profil6Data.Kucyki[0].Ogon == numer_ogona)show = true;
				}
  				else if (TapControlPC_Mobile.aktywnyKucyk == 1) {
 					 if (profil6Data.Kucyki[0].Ogon2 == numer_ogona)show = true;
				}
  				else if (TapControlPC_Mobile.aktywnyKucyk == 2){
  					 if (profil6Data.Kucyki[0].Ogon3 == numer_ogona)show = true;
				}

			break;
		}
		// An aktywnyKucyk outside 0 to 2 matches nothing and leaves the renderer hidden.
		GetComponent<Renderer>().enabled = show;
	}
}
