/*
 * Runs a character-creator menu screen drawn with Unity's immediate-mode GUI. A left column of six
 * category buttons picks which category is open. A right column then shows that category's
 * background and its three or four option buttons, whose choice is kept in static ints. Awake and
 * Update call ScaleGUI, which fits a 4:3 area inside the real screen and stores its size and
 * centring offset; OnGUI turns those into a GUI.matrix so every rectangle can be given in the
 * inspector's design resolution. A custom cursor is drawn on each OnGUI call as a small front
 * window whose contents WindowLoop supplies, and the save and back buttons each start a coroutine
 * that unloads unused assets and then loads a scene by build index.
 */
using System;
using UnityEngine;
using System.Collections;
 
[Serializable]
public class KreatorPostaci2Para : MonoBehaviour
{
	// zmienne dotycace hardskinu
	public GUIStyle CursorNormal;
	public GUIStyle CursorPressed;
	public int CursorScale = 50;
	
	/// <summary>
	/// Frame style of the cursor window itself, passed to GUI.Window in OnGUI.
	/// </summary>
	public GUIStyle GroundStyle;
	/// <summary>
	/// Both this and load_level_back are scene build indices handed to Application.LoadLevel by the
	/// two coroutines at the bottom.
	/// </summary>
	public int load_level;//poziom, na który pójdziemy dalej z menu
	public int load_level_back;//poziom, na ktory wrócimy, jak za bardzo sie cofniemy. Wedle zasady 'wyżej niż mamy bo przez przypadek w dwie strony idziesz i nie chcemy żeby była to wina aplikacji
	public bool skasujWpisy;//czy skasować starą historię
	public GUISkin guiSkin;
	/// <summary>
	/// Design resolution: OnGUI scales by screenWidth / HorisontalResolution and screenHeight /
	/// VerticalResolution, so both must be non-zero; with 1024 and 768 the 1024x768 background
	/// fills the fitted area exactly.
	/// </summary>
	public float HorisontalResolution;
	public float VerticalResolution;
	
	/// <summary>
	/// Background drawn first in OnGUI at TloOffset in a fixed 1024x768 design rectangle, so every
	/// later control paints over it.
	/// </summary>
	public Texture2D Tlo;
	public Vector2 TloOffset = new Vector2(0,0);
	
	//lewe buttony
	public int lewa_kolumna;//na co robimy wybór w 1 kolumnie
	/// <summary>
	/// Two images per left button: index 2k-2 is the normal look and 2k-1 the selected look of
	/// button k, e.g. button 3 uses 4 and 5, so twelve entries are needed; every left rectangle
	/// takes its size from entry 0.
	/// </summary>
	public Texture2D[] lewa_kolumna_Images;
	/// <summary>
	/// Top-left corners of the six left buttons, index k-1 for button k.
	/// </summary>
	public Vector2[] lewa_wybor_offset;
	
	
	//prawa tło
	public Texture2D[] prawa_kolumna_tlo_Images;
	/// <summary>
	/// Where prawa_kolumna_tlo_Images[lewa_kolumna - 1] is drawn; that array needs one image per
	/// category, six in all, each drawn at its own size.
	/// </summary>
	public Vector2 prawa_tlo_offset;
	
	
	//prawa buttony
	public Texture2D[] prawa_kolumna_button_Images;
	/// <summary>
	/// The button images hold normal/selected pairs for every option, 42 entries in all: 0-5 fur,
	/// 6-11 mane, 12-17 tail, 18-23, 24-29 and 30-35 for options 1-3 of clothing, tattoo and
	/// glasses, and 36-41 for option 0 of those three. These offsets are shared by all categories,
	/// index n for option n, so four are needed.
	/// </summary>
	public Vector2[] prawa_button_offset;
	
	
	//Tu wrzuci jakie wybral, są w drugiej kolumnie
	[NonSerialized]
	public static int KolorSiersci;//podstawowe barwy siersci
	
	/// <summary>
	/// Like KolorSiersci above, each selection is static, so it is shared by every instance, starts
	/// at 0 (the first option shown as selected) and keeps its value when another scene is loaded.
	/// </summary>
	[NonSerialized]
	public static int KolorGrzywy;//podstawowe barwy gzywki na głowie
	
	[NonSerialized]
	public static int KolorOgona;//podstawowe barwy ogona
	
	
	/// <summary>
	/// Clothing, like Tatuaz and Okulary below, takes 0 to 3 from four buttons; the three colour
	/// selections above take 0 to 2.
	/// </summary>
	[NonSerialized]
	public static int Ubranko;
	
	[NonSerialized]
	public static int Tatuaz;
	
	[NonSerialized]
	public static int Okulary;
	
	/// <summary>
	/// Design position of the 91x91 save button, whose look comes from the skin's "ZapiszProfil"
	/// style; PowrotOffset does the same for the back button with the "Powrot" style.
	/// </summary>
	public Vector2 ZapiszProfilOffset = new Vector2(0, 0);
	
	//powrot
	public Vector2 PowrotOffset = new Vector2(0, 0);
	
	
	/// <summary>
	/// Set by either coroutine before it starts unloading; while true, the save and back buttons
	/// are still drawn but no longer start a coroutine, so a second click can't queue another
	/// unload and scene load.
	/// </summary>
	private bool zwalnianie;
	
	
	// screen adapter
	float screenWidth;
	/// <summary>
	/// Filled by ScaleGUI: the pixel size of the fitted 4:3 area, the real and target aspect
	/// ratios, their quotient, and the pixel offset that centres the area.
	/// </summary>
	float screenHeight;
	float targetRatio;
	float currentRatio;
	float scaleRatio;
	float guiOffsetX;
	float guiOffsetY;
	
	
	 
	/// <summary>
	/// Hides the system pointer, since OnGUI draws its own, and computes the layout once so the
	/// fields hold real sizes before the first OnGUI call.
	/// </summary>
	public virtual void Awake()
	{
		Screen.showCursor = false;
		ScaleGUI();
	}
	
	/// <summary>
	/// Sets the 4:3 target ratio (4 / 3 as a float) that ScaleGUI fits the GUI into.
	/// </summary>
	public KreatorPostaci2Para() : 
		base()
	{
		targetRatio = 1.3333334f;
	}
	
	/// <summary>
	/// Controls are drawn in call order, so every label placed right after its button paints over
	/// it on the same rectangle.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = guiSkin;
		// Maps design coordinates to pixels: translate to the centred area, then scale so the
		// design resolution fills it. On 1920x1080 ScaleGUI gives a 1440x1080 area at x offset
		// 240, so with 1024x768 both scales are 1.40625 and design point (100, 50) lands at pixel
		// (380.6, 70.3).
		GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3((screenWidth / HorisontalResolution), (screenHeight / VerticalResolution), 1));
		// Window 500 is the cursor, placed one unit right of and below the pointer so the pointer
		// point itself lies outside its rectangle; WindowLoop fills it and GroundStyle frames it.
		GUI.Window(500, new Rect((Event.current.mousePosition.x + 1), (Event.current.mousePosition.y + 1), CursorScale, CursorScale), WindowLoop, String.Empty, GroundStyle);
		// Raises window 500 above any other window on each call.
		GUI.BringWindowToFront(500);
		
		GUI.Label(new Rect(TloOffset.x, TloOffset.y, 1024, 768), Tlo);
		//Lewe buttony
		if(GUI.RepeatButton(new Rect(lewa_wybor_offset[0].x , lewa_wybor_offset[0].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), String.Empty)){
			lewa_kolumna = 1;
		}
		if(lewa_kolumna == 1){
			GUI.Label(new Rect(lewa_wybor_offset[0].x , lewa_wybor_offset[0].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), lewa_kolumna_Images[1]);
		}else{
			GUI.Label(new Rect(lewa_wybor_offset[0].x , lewa_wybor_offset[0].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), lewa_kolumna_Images[0]);	
		}
		if(GUI.RepeatButton(new Rect(lewa_wybor_offset[1].x , lewa_wybor_offset[1].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), String.Empty)){
			lewa_kolumna = 2;
		}
		if(lewa_kolumna == 2){
			GUI.Label(new Rect(lewa_wybor_offset[1].x , lewa_wybor_offset[1].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), lewa_kolumna_Images[3]);
		}else{
			GUI.Label(new Rect(lewa_wybor_offset[1].x , lewa_wybor_offset[1].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), lewa_kolumna_Images[2]);	
		}
		if(GUI.RepeatButton(new Rect(lewa_wybor_offset[2].x , lewa_wybor_offset[2].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), String.Empty)){
			lewa_kolumna = 3;
		}
		if(lewa_kolumna == 3){
			GUI.Label(new Rect(lewa_wybor_offset[2].x , lewa_wybor_offset[2].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), lewa_kolumna_Images[5]);
		}else{
			GUI.Label(new Rect(lewa_wybor_offset[2].x , lewa_wybor_offset[2].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), lewa_kolumna_Images[4]);	
		}
		if(GUI.RepeatButton(new Rect(lewa_wybor_offset[3].x , lewa_wybor_offset[3].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), String.Empty)){
			lewa_kolumna = 4;
		}
		if(lewa_kolumna == 4){
			GUI.Label(new Rect(lewa_wybor_offset[3].x , lewa_wybor_offset[3].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), lewa_kolumna_Images[7]);
		}else{
			GUI.Label(new Rect(lewa_wybor_offset[3].x , lewa_wybor_offset[3].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), lewa_kolumna_Images[6]);	
		}
		if(GUI.RepeatButton(new Rect(lewa_wybor_offset[4].x , lewa_wybor_offset[4].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), String.Empty)){
			lewa_kolumna = 5;
		}
		if(lewa_kolumna == 5){
			GUI.Label(new Rect(lewa_wybor_offset[4].x , lewa_wybor_offset[4].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), lewa_kolumna_Images[9]);
		}else{
			GUI.Label(new Rect(lewa_wybor_offset[4].x , lewa_wybor_offset[4].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), lewa_kolumna_Images[8]);	
		}
		if(GUI.RepeatButton(new Rect(lewa_wybor_offset[5].x , lewa_wybor_offset[5].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), String.Empty)){
			lewa_kolumna = 6;
		}
		if(lewa_kolumna == 6){
			GUI.Label(new Rect(lewa_wybor_offset[5].x , lewa_wybor_offset[5].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), lewa_kolumna_Images[11]);
		}else{
			GUI.Label(new Rect(lewa_wybor_offset[5].x , lewa_wybor_offset[5].y, lewa_kolumna_Images[0].width, lewa_kolumna_Images[0].height), lewa_kolumna_Images[10]);	
		}
		
		//prawa tlo
		if(lewa_kolumna > 0){
			// Shows the open category's right background; lewa_kolumna 4 reads entry 3, and the
			// guard just above keeps 0 from indexing -1.
			GUI.Label(new Rect(prawa_tlo_offset.x, prawa_tlo_offset.y, prawa_kolumna_tlo_Images[lewa_kolumna-1].width, prawa_kolumna_tlo_Images[lewa_kolumna-1].height), prawa_kolumna_tlo_Images[(lewa_kolumna-1)]);
		}
		
		//prawa buttony
		//kolor siersci program
		if(lewa_kolumna == 1){
			// Right option buttons reuse the same offsets for whichever category is open and take
			// their size from button image 0; for fur, option n shows image 2n+1 when selected and
			// 2n otherwise, e.g. option 2 uses 5 and 4.
			if(GUI.RepeatButton(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				KolorSiersci = 0;
			}
			if(KolorSiersci == 0){
				GUI.Label(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[1]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[0]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				KolorSiersci = 1;
			}
			if(KolorSiersci == 1){
				GUI.Label(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[3]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[2]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				KolorSiersci = 2;
			}
			if(KolorSiersci == 2){
				GUI.Label(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[5]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[4]);	
			}
		}
		
		//kolor grzywki program
		if(lewa_kolumna == 2){
			// Mane options follow the same pattern shifted by 6: option n uses 6+2n normal and
			// 7+2n selected.
			if(GUI.RepeatButton(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				KolorGrzywy = 0;
			}
			if(KolorGrzywy == 0){
				GUI.Label(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[7]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[6]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				KolorGrzywy = 1;
			}
			if(KolorGrzywy == 1){
				GUI.Label(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[9]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[8]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				KolorGrzywy = 2;
			}
			if(KolorGrzywy == 2){
				GUI.Label(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[11]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[10]);	
			}
		}
		
		//ogonek
		if(lewa_kolumna == 3){
			// Tail options are shifted by 12: option n uses 12+2n normal and 13+2n selected.
			if(GUI.RepeatButton(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				KolorOgona = 0;
			}
			if(KolorOgona == 0){
				GUI.Label(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[13]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[12]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				KolorOgona = 1;
			}
			if(KolorOgona == 1){
				GUI.Label(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[15]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[14]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				KolorOgona = 2;
			}
			if(KolorOgona == 2){
				GUI.Label(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[17]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[16]);	
			}
		}
		
		//Ubranko
		if(lewa_kolumna == 4){
			// Clothing option 0 uses images 36 and 37, apart from the run 18 to 23 that options 1
			// to 3 use; tattoo and glasses below do the same with 38/39 and 40/41.
			if(GUI.RepeatButton(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				Ubranko = 0;
			}
			if(Ubranko == 0){
				GUI.Label(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[37]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[36]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				Ubranko = 1;
			}
			if(Ubranko == 1){
				GUI.Label(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[19]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[18]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				Ubranko = 2;
			}
			if(Ubranko == 2){
				GUI.Label(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[21]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[20]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[3].x , prawa_button_offset[3].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				Ubranko = 3;
			}
			if(Ubranko == 3){
				GUI.Label(new Rect(prawa_button_offset[3].x , prawa_button_offset[3].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[23]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[3].x , prawa_button_offset[3].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[22]);	
			}
		}
		
		//Tatuaz
		if(lewa_kolumna == 5){
			// Tattoo options 1 to 3 use images 24 to 29, two per option; option 3, for example,
			// uses 28 normal and 29 selected.
			if(GUI.RepeatButton(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				Tatuaz = 0;
			}
			if(Tatuaz == 0){
				GUI.Label(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[39]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[38]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				Tatuaz = 1;
			}
			if(Tatuaz == 1){
				GUI.Label(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[25]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[24]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				Tatuaz = 2;
			}
			if(Tatuaz == 2){
				GUI.Label(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[27]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[26]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[3].x , prawa_button_offset[3].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				Tatuaz = 3;
			}
			if(Tatuaz == 3){
				GUI.Label(new Rect(prawa_button_offset[3].x , prawa_button_offset[3].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[29]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[3].x , prawa_button_offset[3].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[28]);	
			}
		}
		
		//okulary
		if(lewa_kolumna == 6){
			// Glasses options 1 to 3 use images 30 to 35, while option 0 uses 40 and 41.
			if(GUI.RepeatButton(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				Okulary = 0;
			}
			if(Okulary == 0){
				GUI.Label(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[41]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[0].x , prawa_button_offset[0].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[40]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				Okulary = 1;
			}
			if(Okulary == 1){
				GUI.Label(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[31]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[1].x , prawa_button_offset[1].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[30]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				Okulary = 2;
			}
			if(Okulary == 2){
				GUI.Label(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[33]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[2].x , prawa_button_offset[2].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[32]);	
			}
			
			if(GUI.RepeatButton(new Rect(prawa_button_offset[3].x , prawa_button_offset[3].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), String.Empty)){
				Okulary = 3;
			}
			if(Okulary == 3){
				GUI.Label(new Rect(prawa_button_offset[3].x , prawa_button_offset[3].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[35]);
			}else{
				GUI.Label(new Rect(prawa_button_offset[3].x , prawa_button_offset[3].y, prawa_kolumna_button_Images[0].width, prawa_kolumna_button_Images[0].height), prawa_kolumna_button_Images[34]);	
			}
		}
		
        // GUI.Button is evaluated before the flag, so the button is still drawn while unloading is
        // under way; only starting the coroutine is skipped.
        if((GUI.Button(new Rect(ZapiszProfilOffset.x, ZapiszProfilOffset.y, 91, 91), String.Empty, "ZapiszProfil") && !zwalnianie))
        {
			StartCoroutine(ZwalnianiePamieciDalej());
        }
		
		// Same guard as the save button, but this path leads to load_level_back.
		if((GUI.Button(new Rect(PowrotOffset.x, PowrotOffset.y, 91, 91), String.Empty, "Powrot") && !zwalnianie))
        {
			StartCoroutine(ZwalnianiePamieciPowrot());
        }
	}
	
	/// <summary>
	/// Recomputes the layout every frame so a resolution or window size change shows on the next
	/// OnGUI call.
	/// </summary>
	public virtual void Update()
	{
		ScaleGUI();
	}

	/// <summary>
	/// Content of the cursor window; its coordinates are relative to the window, so the label at
	/// (0,0) fills it exactly, and Input.GetMouseButton(0) picks the pressed style on each frame
	/// the left button is held.
	/// </summary>
	public virtual void WindowLoop(int ID)
	{
		if(Input.GetMouseButton(0)){
			GUI.Label(new Rect(0, 0, CursorScale, CursorScale), String.Empty, CursorPressed);
		}else{
			GUI.Label(new Rect(0, 0, CursorScale, CursorScale), String.Empty, CursorNormal);
		}
	}
	
	/// <summary>
	/// Back path: marks the screen as leaving, starts Resources.UnloadUnusedAssets, waits until the
	/// operation reports done, then loads load_level_back; ZwalnianiePamieciDalej differs only in
	/// the target index.
	/// </summary>
	public virtual IEnumerator ZwalnianiePamieciPowrot()
	{
		zwalnianie = true;
		var async = Resources.UnloadUnusedAssets();
        // Yielding the AsyncOperation suspends the coroutine until the unload finishes; the loop
        // re-checks isDone after each resume.
        while (!async.isDone)
 			yield return async;
		Debug.Log ("Moje zwalnianie pamieci");
		// Loads the scene by build index; the static selections keep their values for it.
		Application.LoadLevel(load_level_back);
	}
	
	/// <summary>
	/// Save path: the same unload and wait, then loads load_level with the chosen options left in
	/// the static fields.
	/// </summary>
	public virtual IEnumerator ZwalnianiePamieciDalej()
	{
		zwalnianie = true;
		var async = Resources.UnloadUnusedAssets();
        while (!async.isDone)
 			yield return async;
		Debug.Log ("Moje zwalnianie pamieci");
		Application.LoadLevel(load_level);
	}
	
	
	/// <summary>
	/// Fits a 4:3 area into the screen: on a wider screen the width shrinks to height * 4/3 and the
	/// area is centred horizontally, on a taller one the height shrinks to width * 3/4 and it is
	/// centred vertically.
	/// </summary>
	public void ScaleGUI()
{
	screenWidth = Screen.width; // check current screen width
	screenHeight = Screen.height; // check current screen height
	currentRatio = screenWidth / screenHeight; // calculate current ratio
	// Below 1 when the screen is wider than 4:3, above 1 when it is narrower.
	scaleRatio = targetRatio / currentRatio;  // calculate transform ratio according to current screen size
	// The band from 1.33 to 1.34 counts as 4:3, so a size like 1024x768 (1.3333) keeps its full
	// width and needs no rounding-exact comparison. Inside the band screenWidth stays Screen.width
	// and guiOffsetX is 0.
	guiOffsetX = guiOffsetY = 0;
	// For 1280x1024 the ratio 1.25 is below the band, scaleRatio is about 1.0667, width stays
	// 1280, height becomes 960 and guiOffsetY is 32.
	if(currentRatio < 1.33f || !(currentRatio <= 1.34f))
	{
		// Min and Max let only one dimension shrink: for 1920x1080 scaleRatio is 0.75, so width
		// becomes 1440 and height stays 1080.
		screenWidth *= Mathf.Min(scaleRatio, 1.0f);  // apply transform
		screenHeight /= Mathf.Max(scaleRatio, 1.0f);
		// Half the spare pixels go on each side: (1920 - 1440) / 2 = 240.
		guiOffsetX = (Screen.width - screenWidth) / 2; // calculate gui offset to center it
		guiOffsetY = (Screen.height - screenHeight) / 2;
	}
}
}
