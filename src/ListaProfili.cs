/*
 * Runs a profile-selection screen. On startup it scans the persistent data folder for six profile
 * slots. Each OnGUI pass then draws a custom cursor and a background, and for each existing slot
 * it draws play and delete buttons, a name, a scenario picture and a ten-dot progress row. Playing
 * a slot records its number in MENU.grany_profil, PlayerPrefs and ustawienia.xml, then a coroutine
 * unloads unused assets and loads the next scene. ScaleGUI runs on Awake and every Update and
 * supplies the sizes and offsets that OnGUI turns into the GUI matrix.
 */
using System.Collections;
using System.IO;
using UnityEngine;

[System.Serializable]
public class ListaProfili:MonoBehaviour
{
	public bool kasuj;		
	/// <summary>
	/// The cursor is hidden because WindowLoop draws its own. SprawdzProfile must run before the
	/// first OnGUI, because the profilN flags it sets are the only guard against reading
	/// profilNData before it is loaded.
	/// </summary>
	public virtual void Awake()
	{
		Screen.showCursor=false;
		SprawdzProfile();
		ScaleGUI();
	}
	
	// Script parameters
	public GUIStyle CursorNormal;
	public GUIStyle CursorPressed;
	/// <summary>
	/// Side length of the cursor window, in the design-space units that GUI.matrix scales, not in
	/// screen pixels.
	/// </summary>
	public int CursorScale=50;
	public GUIStyle GroundStyle;
	public GUISkin guiSkin;

	// GUI file offset proportions
	public float HorisontalResolution;
	public float VerticalResolution;
	
	public Texture2D Tlo;
	/// <summary>
	/// Top-left corner of the background. DrawTlo always gives it a fixed size of 1024 by 768
	/// design units.
	/// </summary>
	public Vector2 TloOffset=new Vector2(0,0);

	/// <summary>
	/// Positions of the play (Buttony_Offset) and delete (Buttony_Offset2) buttons. Only element 0
	/// supplies x; elements 0 to 5 supply each slot's y, so both arrays need at least six entries.
	/// </summary>
	public Vector2[] Buttony_Offset;
	public Vector2[] Buttony_Offset2;
	
	/// <summary>
	/// Name-label positions, using the same layout as the button arrays: x from element 0, y per
	/// slot, and one shared size for all labels.
	/// </summary>
	public Vector2[] Nazwa_Profil_Offset;	
	public Vector2 Nazwa_Profili_Rozmiar;	

	public int level_farma;
	public int level_menu;
	/// <summary>
	/// Scenario pictures. The stored scenario number is used minus one as the index, so a stored
	/// value of 1 shows element 0, and stored values must lie between 1 and the array length.
	/// </summary>
	public Texture2D[] Scenariusz;	
	public Vector2[] Scenariusze_Offset;
	
	/// <summary>
	/// Starting positions of the progress rows: x from element 0, y per slot. Dot i sits at x + i *
	/// odstep_kropek.
	/// </summary>
	public Vector2[] Wyniki_Offset_start;
	public float odstep_kropek;
	public Vector2 rozmiar_kropek;
	/// <summary>
	/// Row index into Wyniki_Offset_start, set just before each slot's dots are drawn.
	/// </summary>
	private int pozy;
	
	public Texture2D wynik_kropka_zolta;
	public Texture2D wynik_kropka_zielona;

	/// <summary>
	/// Scratch handle for the SaveData file that UsunProfil deletes. It is reassigned on every
	/// call.
	/// </summary>
	public FileInfo plik_XML;
	public int numer_sceny_menu;
	public Vector2 powrot_Button_offset;
	/// <summary>
	/// Scratch handle reused for each file existence check and deletion.
	/// </summary>
	private FileInfo t;
	private string xmlDataSettings;
	/// <summary>
	/// Settings document rebuilt from a one-value XML string each time it is written. Saving it
	/// replaces all of ustawienia.xml with only the GranyProfil value.
	/// </summary>
	private SettingsContainer settingsCollection;
	/// <summary>
	/// Loaded contents of each profile file. Each one is read only while its matching profilN flag
	/// is true, and is left as it was when the file disappears.
	/// </summary>
	private GameContainer profil1Data ;
	private GameContainer profil2Data ;
	private GameContainer profil3Data ;
	private GameContainer profil4Data ;
	private GameContainer profil5Data ;
	private GameContainer profil6Data ;
	/// <summary>
	/// True when the matching profileN.xml existed at the last SprawdzProfile scan. These flags
	/// decide which slots get buttons, labels and dots.
	/// </summary>
	public bool profil1; 
	public bool profil2; 
	public bool profil3; 
	public bool profil4; 
	public bool profil5; 
	public bool profil6; 
	
	/// <summary>
	/// Progress value per slot, copied from Kucyki[0].Postep. It is the count of green dots out of
	/// ten.
	/// </summary>
	private int postep1=0;
	private int postep2=0;
	private int postep3=0;
	private int postep4=0;
	private int postep5=0;
	private int postep6=0;
	/// <summary>
	/// Set by either scene-change coroutine and never cleared in this component. It stops a second
	/// coroutine from starting while assets are unloading.
	/// </summary>
	private bool zwalnianie=false;
	
	private float screenWidth;
	private float screenHeight;
	/// <summary>
	/// 5 / 3.75 equals 4/3, about 1.333, the aspect ratio the layout is fitted to.
	/// </summary>
	private float targetRatio=5.0f / 3.75f;
	private float currentRatio; 
	private float scaleRatio; 
	/// <summary>
	/// Offsets that centre the fitted area on screen. Both are 0 when the screen is already close
	/// to 4:3.
	/// </summary>
	private float guiOffsetX;
	private float guiOffsetY;
	
	/// <summary>
	/// Calls run in a fixed order: cursor window, background, back button, delete buttons, play
	/// buttons, and then the labels and dots. Because deletes rescan before the labels are drawn, a
	/// deleted slot disappears within the same pass.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin=guiSkin;
		// Translates by the letterbox offset, then scales design units to the fitted area. For
		// example, a fitted width of 1440 with HorisontalResolution 1024 gives an x scale of about
		// 1.406.
		GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0),Quaternion.identity,new Vector3(screenWidth/HorisontalResolution, screenHeight/VerticalResolution, 1));
		// The cursor is a window with id 500, placed one unit right of and below the mouse.
		// WindowLoop draws its contents.
		GUI.Window (500, new Rect(Event.current.mousePosition.x+1, Event.current.mousePosition.y+1,CursorScale,CursorScale), WindowLoop, string.Empty, GroundStyle);
		// Keeps the cursor window in front of any other GUI window.
		GUI.BringWindowToFront(500);
		DrawTlo(TloOffset,Tlo);
	
	// Button [Powrot] 
		if( GUI.Button(new Rect(powrot_Button_offset.x,powrot_Button_offset.y,92,92),string.Empty,"Powrot") && !zwalnianie) StartCoroutine(ZwalnianiePamieciPowrot());
	
		// Delete buttons only appear for slots that exist. If the deleted slot was the active
		// profile, the stored active profile is reset to 0 in all three places.
		if (profil1 && GUI.Button (new Rect(Buttony_Offset2[0].x,Buttony_Offset2[0].y,131, 61),string.Empty,"SkasujProfil"))
		{ 	UsunProfil(1);
			if (MENU.grany_profil==1)
			{MENU.grany_profil=0; 
			PlayerPrefs.SetInt("GranyProfil", 0);
			xmlDataSettings="<SettingsCollection><GlobalSettings><Settings><GranyProfil>0</GranyProfil></Settings></GlobalSettings></SettingsCollection>";
			settingsCollection=SettingsContainer.LoadFromText(xmlDataSettings);
			settingsCollection.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));}
			// The rescan clears this slot's flag, so the labels and dots further down are skipped
			// for it in this same pass.
			SprawdzProfile();
		}
		if (profil2 && GUI.Button (new Rect(Buttony_Offset2[0].x,Buttony_Offset2[1].y,131, 61),string.Empty,"SkasujProfil"))
		{ 	UsunProfil(2);
			if (MENU.grany_profil==2)
			{MENU.grany_profil=0;
			PlayerPrefs.SetInt("GranyProfil", 0);
			xmlDataSettings="<SettingsCollection><GlobalSettings><Settings><GranyProfil>0</GranyProfil></Settings></GlobalSettings></SettingsCollection>";
			settingsCollection=SettingsContainer.LoadFromText(xmlDataSettings);
			settingsCollection.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));}
			SprawdzProfile();
		}
		if (profil3 && GUI.Button (new Rect(Buttony_Offset2[0].x,Buttony_Offset2[2].y,131, 61),string.Empty,"SkasujProfil")) 
		{	UsunProfil(3);
			if (MENU.grany_profil==3)
			{MENU.grany_profil=0;
			PlayerPrefs.SetInt("GranyProfil", 0);
			xmlDataSettings="<SettingsCollection><GlobalSettings><Settings><GranyProfil>0</GranyProfil></Settings></GlobalSettings></SettingsCollection>";
			settingsCollection=SettingsContainer.LoadFromText(xmlDataSettings);
			settingsCollection.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));}
			SprawdzProfile();
		}
		if (profil4 && GUI.Button (new Rect(Buttony_Offset2[0].x,Buttony_Offset2[3].y,131, 61),string.Empty,"SkasujProfil")) 
		{	UsunProfil(4);
			if (MENU.grany_profil==4)
			{MENU.grany_profil=0;
			PlayerPrefs.SetInt("GranyProfil", 0);
			xmlDataSettings="<SettingsCollection><GlobalSettings><Settings><GranyProfil>0</GranyProfil></Settings></GlobalSettings></SettingsCollection>";
			settingsCollection=SettingsContainer.LoadFromText(xmlDataSettings);
			settingsCollection.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));}
			SprawdzProfile();
		}
		if (profil5 && GUI.Button (new Rect(Buttony_Offset2[0].x,Buttony_Offset2[4].y,131, 61),string.Empty,"SkasujProfil")) 
		{	UsunProfil(5);
			if (MENU.grany_profil==5)
			{MENU.grany_profil=0; 
			PlayerPrefs.SetInt("GranyProfil", 0);
			xmlDataSettings="<SettingsCollection><GlobalSettings><Settings><GranyProfil>0</GranyProfil></Settings></GlobalSettings></SettingsCollection>";
			settingsCollection=SettingsContainer.LoadFromText(xmlDataSettings);
			settingsCollection.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));}
			SprawdzProfile();
		}
		if (profil6 && GUI.Button (new Rect(Buttony_Offset2[0].x,Buttony_Offset2[5].y,131, 61),string.Empty,"SkasujProfil")) 
		{	UsunProfil(6);
			if (MENU.grany_profil==6)
			{MENU.grany_profil=0; 
			PlayerPrefs.SetInt("GranyProfil", 0);
			xmlDataSettings="<SettingsCollection><GlobalSettings><Settings><GranyProfil>0</GranyProfil></Settings></GlobalSettings></SettingsCollection>";
			settingsCollection=SettingsContainer.LoadFromText(xmlDataSettings);
			settingsCollection.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));}
			SprawdzProfile();
		}
		
// Button [MENU] 
		if(profil1 && GUI.RepeatButton(new Rect(Buttony_Offset[0].x,Buttony_Offset[0].y, 131, 61), string.Empty,"GrajProfil"))
		{MENU.grany_profil=1; 
		// RepeatButton returns true on every frame while it is held, so this block can run several
		// times. The zwalnianie check means only the first run starts a scene change.
		PlayerPrefs.SetInt("GranyProfil", 1);
		xmlDataSettings="<SettingsCollection><GlobalSettings><Settings><GranyProfil>1</GranyProfil></Settings></GlobalSettings></SettingsCollection>";
		settingsCollection=SettingsContainer.LoadFromText(xmlDataSettings);
		settingsCollection.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));
		if(!zwalnianie) StartCoroutine(ZwalnianiePamieciDalej());
		}
		if(profil2&& GUI.RepeatButton(new Rect(Buttony_Offset[0].x,Buttony_Offset[1].y, 131, 61), string.Empty,"GrajProfil"))
		{MENU.grany_profil=2;
		PlayerPrefs.SetInt("GranyProfil", 2);
		xmlDataSettings="<SettingsCollection><GlobalSettings><Settings><GranyProfil>2</GranyProfil></Settings></GlobalSettings></SettingsCollection>";
		settingsCollection=SettingsContainer.LoadFromText(xmlDataSettings);
		settingsCollection.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));
		if(!zwalnianie) StartCoroutine(ZwalnianiePamieciDalej());
		}
		if(profil3&& GUI.RepeatButton(new Rect(Buttony_Offset[0].x,Buttony_Offset[2].y, 131, 61), string.Empty,"GrajProfil"))
		{MENU.grany_profil=3; 
		PlayerPrefs.SetInt("GranyProfil", 3);
		xmlDataSettings="<SettingsCollection><GlobalSettings><Settings><GranyProfil>3</GranyProfil></Settings></GlobalSettings></SettingsCollection>";
		settingsCollection=SettingsContainer.LoadFromText(xmlDataSettings);
		settingsCollection.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));
		if(!zwalnianie) StartCoroutine(ZwalnianiePamieciDalej());
		}
		if(profil4&& GUI.RepeatButton(new Rect(Buttony_Offset[0].x,Buttony_Offset[3].y, 131, 61), string.Empty,"GrajProfil"))
		{MENU.grany_profil=4; 
		PlayerPrefs.SetInt("GranyProfil", 4);
		xmlDataSettings="<SettingsCollection><GlobalSettings><Settings><GranyProfil>4</GranyProfil></Settings></GlobalSettings></SettingsCollection>";
		settingsCollection=SettingsContainer.LoadFromText(xmlDataSettings);
		settingsCollection.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));
		if(!zwalnianie) StartCoroutine(ZwalnianiePamieciDalej());
		}
		if(profil5 && GUI.RepeatButton(new Rect(Buttony_Offset[0].x,Buttony_Offset[4].y, 131, 61), string.Empty,"GrajProfil"))
		{MENU.grany_profil=5; 
		PlayerPrefs.SetInt("GranyProfil", 5);
		xmlDataSettings="<SettingsCollection><GlobalSettings><Settings><GranyProfil>5</GranyProfil></Settings></GlobalSettings></SettingsCollection>";
		settingsCollection=SettingsContainer.LoadFromText(xmlDataSettings);
		settingsCollection.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));
		if(!zwalnianie) StartCoroutine(ZwalnianiePamieciDalej());
		}
		if(profil6 && GUI.RepeatButton(new Rect(Buttony_Offset[0].x,Buttony_Offset[5].y, 131, 61), string.Empty,"GrajProfil"))
		{MENU.grany_profil=6; 
		PlayerPrefs.SetInt("GranyProfil", 6);
		xmlDataSettings="<SettingsCollection><GlobalSettings><Settings><GranyProfil>6</GranyProfil></Settings></GlobalSettings></SettingsCollection>";
		settingsCollection=SettingsContainer.LoadFromText(xmlDataSettings);
		settingsCollection.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));
		if(!zwalnianie) StartCoroutine(ZwalnianiePamieciDalej());
		}

// Button Name
		if(profil1) GUI.Label(new Rect(Nazwa_Profil_Offset[0].x,Nazwa_Profil_Offset[0].y,Nazwa_Profili_Rozmiar.x,Nazwa_Profili_Rozmiar.y), profil1Data.Kucyki[0].Imie);
		// Shows the name from the first Kucyki entry of each existing profile.
		if(profil2) GUI.Label(new Rect(Nazwa_Profil_Offset[0].x,Nazwa_Profil_Offset[1].y,Nazwa_Profili_Rozmiar.x,Nazwa_Profili_Rozmiar.y), profil2Data.Kucyki[0].Imie);
		if(profil3) GUI.Label(new Rect(Nazwa_Profil_Offset[0].x,Nazwa_Profil_Offset[2].y,Nazwa_Profili_Rozmiar.x,Nazwa_Profili_Rozmiar.y), profil3Data.Kucyki[0].Imie);
		if(profil4) GUI.Label(new Rect(Nazwa_Profil_Offset[0].x,Nazwa_Profil_Offset[3].y,Nazwa_Profili_Rozmiar.x,Nazwa_Profili_Rozmiar.y), profil4Data.Kucyki[0].Imie);
		if(profil5) GUI.Label(new Rect(Nazwa_Profil_Offset[0].x,Nazwa_Profil_Offset[4].y,Nazwa_Profili_Rozmiar.x,Nazwa_Profili_Rozmiar.y), profil5Data.Kucyki[0].Imie);
		if(profil6) GUI.Label(new Rect(Nazwa_Profil_Offset[0].x,Nazwa_Profil_Offset[5].y,Nazwa_Profili_Rozmiar.x,Nazwa_Profili_Rozmiar.y), profil6Data.Kucyki[0].Imie);
				
		if(profil1){
			// The label is sized from Scenariusz[0] plus 16, whichever picture is shown, so all
			// scenario pictures are expected to share that size.
			GUI.Label(new Rect(Scenariusze_Offset[0].x,Scenariusze_Offset[0].y,Scenariusz[0].width+16,Scenariusz[0].height+16), Scenariusz[profil1Data.Kucyki[0].Scenariusz-1]);
			pozy=0;
			// Draws ten dots, green for indices below the progress value and yellow for the rest.
			// Progress 3 gives three green and seven yellow; 10 or more gives all green; 0 or less
			// gives all yellow.
			for(var i=0;i<10;i++)
				if(i<postep1) GUI.DrawTexture(new Rect(Wyniki_Offset_start[0].x+i*odstep_kropek ,Wyniki_Offset_start[pozy].y,rozmiar_kropek.x,rozmiar_kropek.y),wynik_kropka_zielona);
				else GUI.DrawTexture(new Rect(Wyniki_Offset_start[0].x+i*odstep_kropek ,Wyniki_Offset_start[pozy].y,rozmiar_kropek.x,rozmiar_kropek.y),wynik_kropka_zolta);
		}
		
		if(profil2){
			GUI.Label(new Rect(Scenariusze_Offset[0].x,Scenariusze_Offset[1].y,Scenariusz[0].width+16,Scenariusz[0].height+16), Scenariusz[profil2Data.Kucyki[0].Scenariusz-1]);
			pozy=1;
			for(var j=0;j<10;j++)
				if(j<postep2) GUI.DrawTexture(new Rect(Wyniki_Offset_start[0].x+j*odstep_kropek ,Wyniki_Offset_start[pozy].y,rozmiar_kropek.x,rozmiar_kropek.y),wynik_kropka_zielona);
				else GUI.DrawTexture(new Rect(Wyniki_Offset_start[0].x+j*odstep_kropek ,Wyniki_Offset_start[pozy].y,rozmiar_kropek.x,rozmiar_kropek.y),wynik_kropka_zolta);	
		}
		
		if(profil3){
			GUI.Label(new Rect(Scenariusze_Offset[0].x,Scenariusze_Offset[2].y,Scenariusz[0].width+16,Scenariusz[0].height+16), Scenariusz[profil3Data.Kucyki[0].Scenariusz-1]);
			pozy=2;
			for(var k=0;k<10;k++)
				if(k<postep3) GUI.DrawTexture(new Rect(Wyniki_Offset_start[0].x+k*odstep_kropek ,Wyniki_Offset_start[pozy].y,rozmiar_kropek.x,rozmiar_kropek.y),wynik_kropka_zielona);
				else GUI.DrawTexture(new Rect(Wyniki_Offset_start[0].x+k*odstep_kropek ,Wyniki_Offset_start[pozy].y,rozmiar_kropek.x,rozmiar_kropek.y),wynik_kropka_zolta);
		}
		
		if(profil4){
			GUI.Label(new Rect(Scenariusze_Offset[0].x,Scenariusze_Offset[3].y,Scenariusz[0].width+16,Scenariusz[0].height+16), Scenariusz[profil4Data.Kucyki[0].Scenariusz-1]);
			pozy=3;
			for(var l=0;l<10;l++)
				if(l<postep4) GUI.DrawTexture(new Rect(Wyniki_Offset_start[0].x+l*odstep_kropek ,Wyniki_Offset_start[pozy].y,rozmiar_kropek.x,rozmiar_kropek.y),wynik_kropka_zielona);
				else GUI.DrawTexture(new Rect(Wyniki_Offset_start[0].x+l*odstep_kropek ,Wyniki_Offset_start[pozy].y,rozmiar_kropek.x,rozmiar_kropek.y),wynik_kropka_zolta);
		}
		
		if(profil5){
			GUI.Label(new Rect(Scenariusze_Offset[0].x,Scenariusze_Offset[4].y,Scenariusz[0].width+16,Scenariusz[0].height+16), Scenariusz[profil5Data.Kucyki[0].Scenariusz-1]);
			pozy=4;
			for(var m=0;m<10;m++)
				if(m<postep5) GUI.DrawTexture(new Rect(Wyniki_Offset_start[0].x+m*odstep_kropek ,Wyniki_Offset_start[pozy].y,rozmiar_kropek.x,rozmiar_kropek.y),wynik_kropka_zielona);
				else GUI.DrawTexture(new Rect(Wyniki_Offset_start[0].x+m*odstep_kropek ,Wyniki_Offset_start[pozy].y,rozmiar_kropek.x,rozmiar_kropek.y),wynik_kropka_zolta);
		}
		
		if(profil6){
			GUI.Label(new Rect(Scenariusze_Offset[0].x,Scenariusze_Offset[5].y,Scenariusz[0].width+16,Scenariusz[0].height+16), Scenariusz[profil6Data.Kucyki[0].Scenariusz-1]);
			pozy=5;
			for(var n=0;n<10;n++)
				if(n<postep6) GUI.DrawTexture(new Rect(Wyniki_Offset_start[0].x+n*odstep_kropek ,Wyniki_Offset_start[pozy].y,rozmiar_kropek.x,rozmiar_kropek.y),wynik_kropka_zielona);
				else GUI.DrawTexture(new Rect(Wyniki_Offset_start[0].x+n*odstep_kropek ,Wyniki_Offset_start[pozy].y,rozmiar_kropek.x,rozmiar_kropek.y),wynik_kropka_zolta);
		}
		
	}
	
	/// <summary>
	/// Recomputes the scale every frame, so a resolution or window-size change takes effect on the
	/// next OnGUI.
	/// </summary>
	public virtual void Update()
	{
		ScaleGUI();
	}

	/// <summary>
	/// Window function for the cursor. It draws at the window's own origin, using the pressed style
	/// while the left mouse button is held.
	/// </summary>
	public virtual void WindowLoop(int ID)
	{
		if(Input.GetMouseButton(0)) GUI.Label (new Rect(0, 0, CursorScale, CursorScale), string.Empty,CursorPressed);
		else GUI.Label (new Rect(0, 0, CursorScale, CursorScale),string.Empty,CursorNormal);	
	}

	public virtual void DrawTlo(Vector2 pos,Texture2D image)
	{
		// The background size is fixed at 1024 by 768 in design units, whatever size the texture
		// is.
		GUI.Label (new Rect(pos.x,pos.y,1024,768),image);
	}

	/// <summary>
	/// Checks the six slots in order. For each existing file it loads the profile and caches
	/// Kucyki[0].Postep. A missing file only clears the flag; the old profilNData is kept but is no
	/// longer read.
	/// </summary>
	public virtual void SprawdzProfile()
	{
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil1.xml");
		if (t.Exists)
		{ 
			// The file is expected to contain at least one Kucyki entry, because its Postep, Imie
			// and Scenariusz are read unchecked.
			profil1Data = GameContainer.Load(System.IO.Path.Combine(Application.persistentDataPath, "_DataFiles/profil1.xml"));
			postep1=profil1Data.Kucyki[0].Postep;
			profil1=true;
		}else profil1=false;
		
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil2.xml");
		if (t.Exists)
		{ 
			profil2Data = GameContainer.Load(System.IO.Path.Combine(Application.persistentDataPath, "_DataFiles/profil2.xml"));
			postep2=profil2Data.Kucyki[0].Postep;
			profil2=true;
		}else profil2=false;
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil3.xml");
		if (t.Exists)
		{ 
			profil3Data = GameContainer.Load(System.IO.Path.Combine(Application.persistentDataPath, "_DataFiles/profil3.xml"));
			postep3=profil3Data.Kucyki[0].Postep;
			profil3=true;
		}else profil3=false;
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil4.xml");
		if (t.Exists)
		{ 
			profil4Data = GameContainer.Load(System.IO.Path.Combine(Application.persistentDataPath, "_DataFiles/profil4.xml"));
			postep4=profil4Data.Kucyki[0].Postep;
			profil4=true;
		}else profil4=false;
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil5.xml");
		if (t.Exists)
		{ 
			profil5Data = GameContainer.Load(System.IO.Path.Combine(Application.persistentDataPath, "_DataFiles/profil5.xml"));
			postep5=profil5Data.Kucyki[0].Postep;
			profil5=true;
		}else profil5=false;
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil6.xml");
		if (t.Exists)
		{ 
			profil6Data = GameContainer.Load(System.IO.Path.Combine(Application.persistentDataPath, "_DataFiles/profil6.xml"));
			postep6=profil6Data.Kucyki[0].Postep;
			profil6=true;
		}else profil6=false;
	}
	
	/// <summary>
	/// Deletes every file tied to slot i that currently exists, and skips missing ones without
	/// error. The slot number is only used to build file names, so any integer is accepted.
	/// </summary>
	public virtual void UsunProfil(int i)
	{
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+i +".xml");
		if (t.Exists) t.Delete ();
		
		// The save-data file uses a different naming pattern from the rest: SaveData_profil_
		// followed by the slot number.
		plik_XML = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"SaveData_profil_" +i +".xml");
		if (plik_XML.Exists) plik_XML.Delete();
		
		// The per-slot files follow the pattern profil + slot + suffix. A file for a slot is
		// removed only if its suffix is listed here.
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_czeresnie" +".xml");
		if (t.Exists) t.Delete ();
		
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_dynia" +".xml");
		if (t.Exists) t.Delete ();
		
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_gruszki" +".xml");
		if (t.Exists) t.Delete ();
		
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_jablka" +".xml");
		if (t.Exists) t.Delete ();
	
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_kapusta" +".xml");
		if (t.Exists) t.Delete ();
	
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_marchewka" +".xml");
		if (t.Exists) t.Delete ();
		
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_plecak" +".xml");
		if (t.Exists) t.Delete ();
		
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_plecak2" +".xml");
		if (t.Exists) t.Delete ();
		
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_plecak3" +".xml");
		if (t.Exists) t.Delete ();
		
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_spichlerz" +".xml");
		if (t.Exists) t.Delete ();
		
		// These files put "_AI" after the area name, for example profil2_park_AI.xml for slot 2.
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_miasto_" +"AI" +".xml");
		if (t.Exists) t.Delete ();	
		
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_park_" +"AI" +".xml");
		if (t.Exists) t.Delete ();	
							
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_staw_" +"AI" +".xml");
		if (t.Exists) t.Delete ();	
		
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_las_" +"AI" +".xml");
		if (t.Exists) t.Delete ();	
		
		t = new FileInfo(Application.persistentDataPath +"/_DataFiles/" +"profil"+ i +"_centrumRozrywki_" +"AI" +".xml");
		if (t.Exists) t.Delete ();	
	}
	
	/// <summary>
	/// Used by the back button. It sets the guard first so that further clicks in the next frames
	/// cannot start another unload.
	/// </summary>
	public virtual IEnumerator ZwalnianiePamieciPowrot() {
		zwalnianie=true;
		AsyncOperation async = Resources.UnloadUnusedAssets();
		// Waits until asset unloading has finished before the scene changes.
		yield return async;
		Debug.Log("Moje zwalnianie pamieci");
		// Loads the scene by build index taken from the inspector field numer_sceny_menu.
		Application.LoadLevel(numer_sceny_menu);		
	}
	
	/// <summary>
	/// Used by the play buttons. It follows the same unload-then-load steps as
	/// ZwalnianiePamieciPowrot, but its target is level_menu.
	/// </summary>
	public virtual IEnumerator ZwalnianiePamieciDalej() {
		zwalnianie=true;
		AsyncOperation async = Resources.UnloadUnusedAssets();
		yield return async;
		Debug.Log("Moje zwalnianie pamieci");
		Application.LoadLevel(level_menu);		
	}
	

		
	/// <summary>
	/// Fits a 4:3 area inside the screen. If the screen is wider, the width is reduced; if it is
	/// taller, the height is reduced. Ratios between 1.33 and 1.34 use the full screen with no
	/// offset.
	/// </summary>
	public virtual void ScaleGUI()
	{

		screenWidth = Screen.width;
		screenHeight = Screen.height;
		currentRatio = screenWidth / screenHeight;
		// A value below 1 means the screen is wider than 4:3; a value above 1 means it is taller.
		scaleRatio = targetRatio / currentRatio;
	

		// if the current aspect ratio is not 4/3, scale width to the correct ratio
		if(currentRatio < 1.33f || !(currentRatio <= 1.34f))
		{
			// At 1920x1080 the ratio is about 1.778 and scaleRatio is 0.75. The width becomes
			// 1440, the height stays 1080, and guiOffsetX is 240.
			screenWidth *= Mathf.Min(scaleRatio, 1.0f);
			// At 1024x1024 scaleRatio is about 1.333. The width stays 1024, the height becomes
			// 768, and guiOffsetY is 128.
			screenHeight /= Mathf.Max(scaleRatio, 1.0f);
			// Splits the unused space equally between the two sides, which centres the area.
			guiOffsetX = (Screen.width - screenWidth) / 2;
			guiOffsetY = (Screen.height - screenHeight) / 2;
		}
		else guiOffsetX = guiOffsetY = 0;
		
	}
	
}
