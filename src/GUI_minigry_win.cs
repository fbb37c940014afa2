/*
 * Draws the end-of-minigame results screen with Unity's immediate-mode GUI, awards trophies, stat
 * points and toys, and writes the outcome into the active profile's XML save. Awake loads the
 * profile and copies the active pony's money, win count and five trophy ranks into private fields.
 * A result call (SetPunktyCzas, SetPunktyCzasWinLose or SetPunktyWinLoseMiejsce), or Awake itself
 * in multiplayer, then runs StartData, which makes the screen visible and starts the counters. In
 * contests, Update counts the points down into match money and then moves that money into the
 * running total, while OnGUI picks the trophy tier and stat rewards from the time, score or race
 * place. The exit button sends the stat gains to the "Czas" object, saves through ZapiszDane and
 * loads the next scene after unloading unused assets; the tier logic runs earlier in the same
 * OnGUI pass, so what is sent and saved matches what is shown.
 */
using System;
using UnityEngine;
using System.Collections;
using System.IO;

[System.Serializable]
public class GUI_minigry_win : MonoBehaviour
{
	/// <summary>
	/// Selects which minigame's layout and reward rules OnGUI applies; multi skips the background,
	/// the points and money rows and the exit button, and in Awake it counts a win and starts the
	/// display at once.
	/// </summary>
	public minigry minigra;
	
	/// <summary>
	/// Skin whose custom styles OnGUI names by string, such as labelRight, labelLeft,
	/// kasaOgolemRight, nagrodyText, pucharyText, statystyki and wyjscie, so each of those styles
	/// must exist in it.
	/// </summary>
	public GUISkin guiSkin;
	
	/// <summary>
	/// Full-canvas background, drawn at 1024x768 from y -4 and skipped for races and multi.
	/// </summary>
	public Texture2D guiTlo;
	
	/// <summary>
	/// Virtual canvas size that every offset and size in this class is written in; OnGUI divides
	/// the scaled screen size by these values to build the GUI matrix, so both must be non-zero.
	/// </summary>
	public float HorizontalResolution;
	public float VerticalResolution;
	
	/// <summary>
	/// Drawn for memory in every case and for other minigames only when winOrLose is "win".
	/// </summary>
	public Texture2D winTexture;
	
	public Vector2 winTextureOffset;
	public Vector2 winTextureSize;
	
	/// <summary>
	/// Rectangle of the exit button, which is drawn for every mode except multi.
	/// </summary>
	public Vector2 wyjscieOffset;
	public Vector2 wyjscieSize;
	
	/// <summary>
	/// Build index loaded by ZwalnianiePamieci when a free-play minigame is left.
	/// </summary>
	public int centrumRozrywkiNumerSceny;
	/// <summary>
	/// Scene indexes for returning to the farm after a contest, indexed by
	/// CzasController.rodzajFarmy, so it needs an entry for every value that field can take.
	/// </summary>
	public int[] farmaNumerSceny;
	
	/// <summary>
	/// Displayed running money total; StartData seeds it from GUI_miasto_park.kasa_total and Update
	/// adds one per frame while draining kasaGraTemp.
	/// </summary>
	public int kasaOgolem = 0;
	/// <summary>
	/// Displayed money for this match; Update derives it from the points already counted, and a
	/// contest exit overwrites it with punktyStart * 2.
	/// </summary>
	public int kasaGra = 0;
	/// <summary>
	/// Amount still to move from kasaGra into kasaOgolem, one unit per frame.
	/// </summary>
	public int kasaGraTemp = 0;
	/// <summary>
	/// Raw score from the Set methods; drives the shooting-range tiers and the contest payout.
	/// </summary>
	public int punktyStart = 0;
	/// <summary>
	/// Points left on the countdown; StartData copies punktyStart here and Update lowers it to
	/// zero.
	/// </summary>
	public int punkty = 0;
	/// <summary>
	/// Money per point used by Update; punktyStart 100 with przelicznik 2 ends the countdown at
	/// kasaGra 200.
	/// </summary>
	public float przelicznik = 0;
	/// <summary>
	/// Time in whole seconds from the Set methods, with fractions cut off by the int cast; drives
	/// the memory, puzzle and balancing tiers.
	/// </summary>
	public int czas = 0;
	
	public Vector2 textSize;
	/// <summary>
	/// Slots of textOffset, textLiczbyOffset and text: 0 points, 1 match money, 2 total money, 3
	/// time, so each array needs at least four entries.
	/// </summary>
	public Vector2[] textOffset;
	public String[] text;
	
	public Vector2 textLiczbySize;
	public Vector2[] textLiczbyOffset;
	
	/// <summary>
	/// True while Update's point countdown runs; StartData sets it and the countdown clears it when
	/// the points reach zero.
	/// </summary>
	public bool start = false;
	/// <summary>
	/// Second counting phase that moves kasaGraTemp into kasaOgolem once wait is false; cleared
	/// when the transfer ends or when the exit button is pressed.
	/// </summary>
	private bool startOgolem = false;
	/// <summary>
	/// Holds the money transfer back until Wait(int) finishes its delay and sets this to false.
	/// </summary>
	private bool wait = true;
	private bool showOgolem = false;
	private bool startCount = false;
	
	/// <summary>
	/// Escape-menu object that StartData deactivates for every mode except multi.
	/// </summary>
	public GameObject menuEscLink;
	//dane profili
	private GameContainer[] profilData = new GameContainer[6];
	
	private int zwyciestwaWMinigrach = 0; //konkursy wygrane i swoboda
	/// <summary>
	/// Active pony's saved money; loaded in Awake, raised by punktyStart * 2 on a contest exit and
	/// written back by ZapiszDane.
	/// </summary>
	private int kasa_total = 0;
	/// <summary>
	/// Set to "win" or "lose" by the Set methods' flag, and any other flag value leaves it
	/// unchanged; the win texture and the win count test it by string comparison.
	/// </summary>
	public string winOrLose;
	
	//pucharki
	public Texture2D[] pucharyImages;
	
	//TEXTY
	public String[] textLeft;
	/// <summary>
	/// textLeft[0] is drawn in every contest except multi; entries 1 to 3 of each minigame sit at
	/// textLeftOffset 1 to 3 and all use textLeftSize[1], and the contest branches read textLeft up
	/// to index 18.
	/// </summary>
	public Vector2[] textLeftSize;
	public Vector2[] textLeftOffset;
	
	/// <summary>
	/// textRight[0] is drawn in every contest and, in free play, again as the label beside a won
	/// toy.
	/// </summary>
	public String[] textRight;
	public Vector2[] textRightSize;
	public Vector2[] textRightOffset;
	
	//leftPuchary
	public Vector2[] leftPucharySize;
	/// <summary>
	/// Three slots for the trophy tiers listed on the left; every image uses leftPucharySize[0],
	/// and puzzle, shooting range and races shift the column right by 20 or 40.
	/// </summary>
	public Vector2[] leftPucharyOffset;
	
	//rightPuchar
	public Vector2 rightPucharSize;
	/// <summary>
	/// Where the one trophy actually earned is drawn.
	/// </summary>
	public Vector2 rightPucharOffset;
	
	//punch text
	public String[] pucharyText;
	/// <summary>
	/// Entries 0 to 2 caption trophy tiers 1 to 3, and entry 3 is shown when no trophy is earned.
	/// </summary>
	public Vector2 pucharyTextSize;
	public Vector2 pucharyTextOffset;
	
	//wyscigi
	private int miejsce;
	
	//private zmienne
	private int puchar1 = 0;
	/// <summary>
	/// Best trophy rank per minigame for the active pony: puchar1 memory, puchar2 puzzle, puchar3
	/// shooting range, puchar4 balancing, puchar5 races. Lower is better, and OnGUI only ever
	/// lowers a stored value to the earned tier index 0, 1 or 2.
	/// </summary>
	private int puchar2 = 0;
	private int puchar3 = 0;
	private int puchar4 = 0;
	private int puchar5 = 0;
	/// <summary>
	/// Stat gains worked out by OnGUI for the current result and sent to the Czas object on exit;
	/// they start at zero, so a branch that sets none sends zero.
	/// </summary>
	private int wyscigKondycja = 0;
	private int minigryWiedza = 0;
	private int minigryTowarzyskosc = 0;
	
	/// <summary>
	/// Which of the profile's three pony slots (0 to 2) is active; selects which suffixed save
	/// fields Awake reads and ZapiszDane writes.
	/// </summary>
	private int aktywnyKucyk = 0;
	
	/// <summary>
	/// Gates all drawing in OnGUI; set by StartData.
	/// </summary>
	public bool show = false;
	
	/// <summary>
	/// Object named "Czas", found in Awake; the exit handler sends it the stat gains.
	/// </summary>
	private GameObject czasLink;
	
	//statystki
	public Vector2 statystykiSize;
	/// <summary>
	/// Two stat label slots; slot 1 is used only by the shooting range, which shows two stats.
	/// </summary>
	public Vector2[] statystykiOffset;
	
	//zabawka
	public Vector2 zabawkaSize;
	public Vector2 zabawkaOffset;
	/// <summary>
	/// zabawkaMis is indexed by mis (0 to 4) and zabawkaInne by both pilka (0 to 4) and fajerwerki
	/// (5 to 9), so zabawkaInne needs ten entries.
	/// </summary>
	public Texture2D[] zabawkaMis;
	public Texture2D[] zabawkaInne;
	
	/// <summary>
	/// Keeps LosujZabawke to one call while set, although OnGUI reaches it on every GUI event.
	/// </summary>
	public bool wylosowanoZabawke = false;
	/// <summary>
	/// Index of the drawn toy of each kind, or -1 if none; on a free-play exit each set index
	/// becomes a backpack item.
	/// </summary>
	public int mis = -1;
	public int pilka = -1;
	public int fajerwerki = -1;
	
	/// <summary>
	/// Set when a scene-loading coroutine starts; blocks the exit button and a second load.
	/// </summary>
	private bool zwalnianie = false;
	
	//skalowanie GUI do 4:3
	private float screenWidth;
	private float screenHeight;
	
	/// <summary>
	/// The 4:3 aspect ratio that ScaleGUI fits the GUI to.
	/// </summary>
	private float targetRatio = 1.3333334f;
	
	private float currentRatio;
	
	private float scaleRatio = 0.0f;
	
	/// <summary>
	/// Top-left corner of the 4:3 area on screen, recomputed by ScaleGUI.
	/// </summary>
	private float guiOffsetX = 0.0f;
	private float guiOffsetY = 0.0f;
	
	void Awake ()
	{		
		// Fills the screen size and offsets before any OnGUI call builds its matrix; with
		// MENU.grany_profil 0 nothing is loaded and the pony values stay at zero.
		ScaleGUI();
		
		// These fields are public and serialized, so they are forced back to their start values
		// whatever the inspector holds.
		start = false;
		show = false;
		wylosowanoZabawke = false;
		
		mis = -1;
		pilka = -1;
		fajerwerki = -1;
		
		//ref czasu
		czasLink = GameObject.Find("Czas");
		
		//dane profilu
		if (MENU.grany_profil != 0)
		{
			// Profile numbers are 1-based and index a six-slot array, so grany_profil must be 1 to
			// 6; ZapiszDane saves to this same path.
			profilData[MENU.grany_profil - 1] = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + MENU.grany_profil + ".xml"));
			
			//wczytaj dane
			aktywnyKucyk = profilData[MENU.grany_profil -1].Kucyki[0].AktywnyKucyk;
			
			if (aktywnyKucyk == 0)
			{
				kasa_total = profilData[MENU.grany_profil -1].Kucyki[0].Pieniadze;
				zwyciestwaWMinigrach = profilData[MENU.grany_profil -1].Kucyki[0].ZwyciestwaWMinigrach;
				
				puchar1 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar1;
				puchar2 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar2;
				puchar3 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar3;
				puchar4 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar4;
				puchar5 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar5;
			}
			else if (aktywnyKucyk == 1)
			{
				kasa_total = profilData[MENU.grany_profil -1].Kucyki[0].Pieniadze2;
				zwyciestwaWMinigrach = profilData[MENU.grany_profil -1].Kucyki[0].ZwyciestwaWMinigrach2;
				
				puchar1 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar12;
				puchar2 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar22;
				puchar3 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar32;
				puchar4 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar42;
				puchar5 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar52;
			}
			else if (aktywnyKucyk == 2)
			{
				kasa_total = profilData[MENU.grany_profil -1].Kucyki[0].Pieniadze3;
				zwyciestwaWMinigrach = profilData[MENU.grany_profil -1].Kucyki[0].ZwyciestwaWMinigrach3;
				
				puchar1 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar13;
				puchar2 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar23;
				puchar3 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar33;
				puchar4 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar43;
				puchar5 = profilData[MENU.grany_profil -1].Kucyki[0].Puchar53;
			}
		}
			
		//+1 do zwycięstw w minigrach dla kazego gracza
		if (minigra == minigry.multi)
		{
			// Multi counts as a minigame win as soon as the screen loads and starts displaying
			// without waiting for a Set call.
			zwyciestwaWMinigrach++;
			
			StartData();
		}
		
		// Clears the shared loading flag; OnGUI draws nothing while it is true.
		LoadingScreenController.loading = false;
	}
	
	/// <summary>
	/// Draws the results and, in the same branches, fixes the trophy tier, stat gains and toy. It
	/// runs for every GUI event, so each branch must give the same result when repeated: lowering a
	/// trophy rank and assigning fixed gains do, and the toy draw is guarded by wylosowanoZabawke.
	/// </summary>
	void OnGUI()
	{
		// Maps virtual coordinates onto the 4:3 area; with HorizontalResolution 1024,
		// VerticalResolution 768 and a 1440x1080 area, both axes scale by 1.406 and everything
		// shifts right by guiOffsetX.
		GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3(screenWidth / HorizontalResolution, screenHeight / VerticalResolution, 1));
		GUI.skin = guiSkin;
		
		if (show && !LoadingScreenController.loading)
		{
			//gui tlo
			if (minigra != minigry.wyscigi && minigra != minigry.multi)
				GUI.Label(new Rect(0, -4, 1024, 768), guiTlo);
			
			//win label
			if (minigra == minigry.memory ||  winOrLose == "win")
				GUI.Label(new Rect(winTextureOffset.x, winTextureOffset.y, winTextureSize.x, winTextureSize.y), winTexture);
				
			//napisy do memory i puzzle i strzelnicy i balansowania
			if (minigra == minigry.memory || minigra == minigry.puzzle || minigra == minigry.strzelnica || minigra == minigry.balansowanieNaPilce)
			{
				//czas
				GUI.Label(new Rect(textOffset[3].x, textOffset[3].y, textSize.x, textSize.y), text[3], "labelRight");
				// The time row (slot 3) appears only for memory, puzzle, shooting range and
				// balancing; races show no time.
				GUI.Label(new Rect(textLiczbyOffset[3].x, textLiczbyOffset[3].y, textLiczbySize.x, textLiczbySize.y), czas + " s", "labelLeft");
			}
			
			//wyscigi napisy
			if (minigra == minigry.wyscigi)
			{
				//punkty i kasa
				if (LocationController.konkurs)
				{
					// In race contests the three rows move 280 right and 100 up from their usual
					// slots.
					GUI.Label(new Rect(textOffset[0].x + 280, textOffset[0].y - 100, textSize.x, textSize.y), text[0], "labelRight");
					GUI.Label(new Rect(textLiczbyOffset[0].x + 280, textLiczbyOffset[0].y - 100, textLiczbySize.x, textLiczbySize.y), punkty.ToString(), "labelLeft");
					GUI.Label(new Rect(textOffset[1].x + 280, textOffset[1].y - 100, textSize.x, textSize.y), text[1], "labelRight");
					GUI.Label(new Rect(textLiczbyOffset[1].x + 280, textLiczbyOffset[1].y - 100, textLiczbySize.x, textLiczbySize.y), kasaGra.ToString(), "labelLeft");
					GUI.Label(new Rect(textOffset[2].x + 280, textOffset[2].y - 100, textSize.x, textSize.y), text[2], "kasaOgolemRight");
					GUI.Label(new Rect(textLiczbyOffset[2].x + 280, textLiczbyOffset[2].y - 100, textLiczbySize.x, textLiczbySize.y), kasaOgolem.ToString(), "kasaOgolemLeft");
				}
				else
				{
					// Free-play races show only the points, using text[0] at slot 2 shifted 255
					// right and 30 down.
					GUI.Label(new Rect(textOffset[2].x + 255, textOffset[2].y + 30, textSize.x, textSize.y), text[0], "labelRight");
					GUI.Label(new Rect(textLiczbyOffset[2].x + 255, textLiczbyOffset[2].y + 30, textLiczbySize.x, textLiczbySize.y), punkty.ToString(), "labelLeft");
				}
			}
			
			//punkty i kasa oraz liczby minigry
			else if (minigra != minigry.multi)
			{
				// Every other mode except multi shows the points; the money rows appear only in
				// contests.
				GUI.Label(new Rect(textOffset[0].x, textOffset[0].y, textSize.x, textSize.y), text[0], "labelRight");
				GUI.Label(new Rect(textLiczbyOffset[0].x, textLiczbyOffset[0].y, textLiczbySize.x, textLiczbySize.y), punkty.ToString(), "labelLeft");
				
				if (LocationController.konkurs)
				{
					GUI.Label(new Rect(textOffset[1].x, textOffset[1].y, textSize.x, textSize.y), text[1], "labelRight");
					GUI.Label(new Rect(textLiczbyOffset[1].x, textLiczbyOffset[1].y, textLiczbySize.x, textLiczbySize.y), kasaGra.ToString(), "labelLeft");
					GUI.Label(new Rect(textOffset[2].x, textOffset[2].y, textSize.x, textSize.y), text[2], "kasaOgolemRight");
					GUI.Label(new Rect(textLiczbyOffset[2].x, textLiczbyOffset[2].y, textLiczbySize.x, textLiczbySize.y), kasaOgolem.ToString(), "kasaOgolemLeft");
				}
			}
			
			//GUI POLEGAJACE
			if (minigra != minigry.multi && LocationController.konkurs)
				GUI.Label(new Rect(textLeftOffset[0].x, textLeftOffset[0].y, textLeftSize[0].x, textLeftSize[0].y), textLeft[0], "labelRight");
				
			// textRight[0] appears in every contest, multi included.
			if (LocationController.konkurs)
				GUI.Label(new Rect(textRightOffset[0].x, textRightOffset[0].y, textRightSize[0].x, textRightSize[0].y), textRight[0], "labelRight");
			
			//gui dla memory konkurs
			if (minigra == minigry.memory && LocationController.konkurs)
			{
				//memory nagrody
				GUI.Label(new Rect(textLeftOffset[1].x, textLeftOffset[1].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[1], "nagrodyText");
				GUI.Label(new Rect(textLeftOffset[2].x, textLeftOffset[2].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[2], "nagrodyText");
				GUI.Label(new Rect(textLeftOffset[3].x, textLeftOffset[3].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[3], "nagrodyText");
				
				//memory leftpuchary
				GUI.Label(new Rect(leftPucharyOffset[0].x, leftPucharyOffset[0].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[0]);
				GUI.Label(new Rect(leftPucharyOffset[1].x, leftPucharyOffset[1].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[1]);
				GUI.Label(new Rect(leftPucharyOffset[2].x, leftPucharyOffset[2].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[2]);
				
				//memory puchary unlock
				//60
				if (czas < 60)
				{
					// Under 60 s is tier 1, so the stored memory rank drops to 0; a stored 2 with
					// a 55 s finish becomes 0, and a stored 0 stays 0 even after a slower finish.
					GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[0]);
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[0], "pucharyText");
					
					//puchar 1 - pucharki - enables
					if (puchar1 > 0)
						puchar1 = 0;
						
					// Knowledge gain by band: 15 under 60 s, 10 under 80 s, 5 under 100 s, and 2
					// otherwise.
					minigryWiedza = 15;
				}
				//60 - 80
				else if (czas >= 60 && czas < 80)
				{
					GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[1]);
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[1], "pucharyText");
					
					//puchar 2
					if (puchar1 > 1)
						puchar1 = 1;
					
					minigryWiedza = 10;
				}
				//80 - 100
				else if (czas >= 80 && czas < 100)
				{
					GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[2]);
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[2], "pucharyText");
					
					//puchar 3
					if (puchar1 > 2)
						puchar1 = 2;
					
					minigryWiedza = 5;
				}
				else
				{
					// At 100 s or more no trophy is earned and puchar1 keeps its stored value.
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[3], "pucharyText");
					
					minigryWiedza = 2;
				}
			}
			//gui dla memory swobodna - nagrody
			else if (minigra == minigry.memory && !LocationController.konkurs)
			{
				//memory unlock
				//60
				if (czas < 60)
				{
					// Free-play memory uses the contest's time bands but gives a toy instead of a
					// trophy, and only under 60 s.
					minigryWiedza = 15;
					
					//losowanie jednej zabawki
					if (wylosowanoZabawke == false)
						LosujZabawke("fajerwerki");
					
					// The toy picture and label show only after a draw, so fajerwerki stays -1 for
					// slower finishes.
					if (fajerwerki != -1)
						GUI.Label(new Rect(zabawkaOffset.x, zabawkaOffset.y, zabawkaSize.x, zabawkaSize.y), zabawkaInne[fajerwerki]);
			
					GUI.Label(new Rect(textRightOffset[0].x, textRightOffset[0].y, textRightSize[0].x, textRightSize[0].y), textRight[0], "labelRight");
				}
				//60 - 80
				else if (czas >= 60 && czas < 80)
				{
					minigryWiedza = 10;
				}
				//80 - 100
				else if (czas >= 80 && czas < 100)
				{
					minigryWiedza = 5;
				}
				else
				{
					minigryWiedza = 2;
				}
				
				// Shows the knowledge gain fixed by the band above.
				GUI.Label(new Rect(statystykiOffset[0].x, statystykiOffset[0].y, statystykiSize.x, statystykiSize.y), "+" + minigryWiedza + " KNOWLEDGE", "statystyki");
			}
			//gui dla puzzle konkurs
			else if (minigra == minigry.puzzle && LocationController.konkurs)
			{
				// Puzzle uses textLeft 4 to 6 and trophy images 3 to 5, with the left column
				// shifted 20 right.
				GUI.Label(new Rect(textLeftOffset[1].x, textLeftOffset[1].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[4], "nagrodyText");
				GUI.Label(new Rect(textLeftOffset[2].x, textLeftOffset[2].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[5], "nagrodyText");
				GUI.Label(new Rect(textLeftOffset[3].x, textLeftOffset[3].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[6], "nagrodyText");
				
				//puzzle leftpuchary
				GUI.Label(new Rect(leftPucharyOffset[0].x + 20, leftPucharyOffset[0].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[3]);
				GUI.Label(new Rect(leftPucharyOffset[1].x + 20, leftPucharyOffset[1].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[4]);
				GUI.Label(new Rect(leftPucharyOffset[2].x + 20, leftPucharyOffset[2].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[5]);
				
				//puzzle puchary unlock
				//120
				if (czas < 120)
				{
					// Puzzle contest bands are under 120 s, 140 s and 160 s, giving knowledge 20,
					// 15 and 10, and 5 otherwise.
					GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[3]);
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[0], "pucharyText");
					
					//puchar 1 - pucharki - enables
					if (puchar2 > 0)
						puchar2 = 0;
						
					minigryWiedza = 20;
				}
				//120 - 140
				else if (czas >= 120 && czas < 140)
				{
					GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[4]);
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[1], "pucharyText");
					
					//puchar 2
					if (puchar2 > 1)
						puchar2 = 1;
					
					minigryWiedza = 15;
				}
				//140 - 160
				else if (czas >= 140 && czas < 160)
				{
					GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[5]);
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[2], "pucharyText");
					
					//puchar 3
					if (puchar2 > 2)
						puchar2 = 2;
					
					minigryWiedza = 10;
				}
				else
				{
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[3], "pucharyText");
					
					minigryWiedza = 5;
				}
			}
			//gui dla puzzle swobodna - nagrody
			else if (minigra == minigry.puzzle && !LocationController.konkurs)
			{
				//puzzle unlock
				if (czas < 60)
				{
					// Free-play puzzle uses tighter bands than the contest: a toy and 20 under 60
					// s, then 15 under 70 s, 10 under 80 s and 5 beyond.
					minigryWiedza = 20;
					
					//losowanie jednej zabawki
					if (wylosowanoZabawke == false)
						LosujZabawke("fajerwerki");
					
					if (fajerwerki != -1)
						GUI.Label(new Rect(zabawkaOffset.x, zabawkaOffset.y, zabawkaSize.x, zabawkaSize.y), zabawkaInne[fajerwerki]);
			
					GUI.Label(new Rect(textRightOffset[0].x, textRightOffset[0].y, textRightSize[0].x, textRightSize[0].y), textRight[0], "labelRight");
				}
				//60 - 70
				else if (czas >= 60 && czas < 70)
				{
					minigryWiedza = 15;
				}
				//70 - 80
				else if (czas >= 70 && czas < 80)
				{
					minigryWiedza = 10;
				}
				else
				{
					minigryWiedza = 5;
				}
				
				GUI.Label(new Rect(statystykiOffset[0].x, statystykiOffset[0].y, statystykiSize.x, statystykiSize.y), "+" + minigryWiedza + " KNOWLEDGE", "statystyki");
			}
			//gui dla strzelnica konkurs
			else if (minigra == minigry.strzelnica && LocationController.konkurs)
			{
				// Shooting range uses textLeft 7 to 9 and images 6 to 8, with the left column
				// shifted 40 right.
				GUI.Label(new Rect(textLeftOffset[1].x, textLeftOffset[1].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[7], "nagrodyText");
				GUI.Label(new Rect(textLeftOffset[2].x, textLeftOffset[2].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[8], "nagrodyText");
				GUI.Label(new Rect(textLeftOffset[3].x, textLeftOffset[3].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[9], "nagrodyText");
				
				//strzelnica leftpuchary
				GUI.Label(new Rect(leftPucharyOffset[0].x + 40, leftPucharyOffset[0].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[6]);
				GUI.Label(new Rect(leftPucharyOffset[1].x + 40, leftPucharyOffset[1].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[7]);
				GUI.Label(new Rect(leftPucharyOffset[2].x + 40, leftPucharyOffset[2].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[8]);
				
				//strzelnica puchary unlock
				//> 600
				if (punktyStart > 600)
				{
					// Shooting range tiers use the score, higher being better: over 600, over 400,
					// over 200; sociability is 5 in every band, and condition is 15, 10, 5 or 2.
					GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[6]);
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[0], "pucharyText");
					
					//puchar 1 - pucharki - enables
					
					if (puchar3 > 0)
						puchar3 = 0;

					minigryTowarzyskosc = 5;
					wyscigKondycja = 15;
				}
				//> 400
				else if (punktyStart > 400 && punktyStart <= 600)
				{
					GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[7]);
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[1], "pucharyText");

					//puchar 2
					if (puchar3 > 1)
						puchar3 = 1;
						
					minigryTowarzyskosc = 5;
					wyscigKondycja = 10;
				}
				//> 200
				else if (punktyStart > 200 && punktyStart <= 400)
				{
					GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[8]);
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[2], "pucharyText");

					//puchar 3
					if (puchar3 > 2)
						puchar3 = 2;

					minigryTowarzyskosc = 5;
					wyscigKondycja = 5;
				}
				else
				{
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[3], "pucharyText");
					
					minigryTowarzyskosc = 5;
					wyscigKondycja = 2;
				}
			}
			//gui dla strzelnica swobodna - nagrody
			else if (minigra == minigry.strzelnica && !LocationController.konkurs)
			{
				//strzelnica unlock
				if (punktyStart > 300)
				{
					// Free-play thresholds are half the contest ones, and only a score over 300
					// draws a mis toy; a score of exactly 300 falls in the next band.
					minigryTowarzyskosc = 5;
					wyscigKondycja = 15;
					
					//losowanie jednej zabawki
					if (wylosowanoZabawke == false)
						LosujZabawke("mis");
					
					if (mis != -1)
						GUI.Label(new Rect(zabawkaOffset.x, zabawkaOffset.y, zabawkaSize.x, zabawkaSize.y), zabawkaMis[mis]);
			
					GUI.Label(new Rect(textRightOffset[0].x, textRightOffset[0].y, textRightSize[0].x, textRightSize[0].y), textRight[0], "labelRight");
				}
				else if (punktyStart > 200 && punktyStart <= 300)
				{
					minigryTowarzyskosc = 5;
					wyscigKondycja = 10;
				}
				else if (punktyStart > 100 && punktyStart <= 200)
				{
					minigryTowarzyskosc = 5;
					wyscigKondycja = 5;
				}
				else
				{	
					minigryTowarzyskosc = 5;
					wyscigKondycja = 2;
				}
				
				// The one screen that shows two stats, using both statystykiOffset slots.
				GUI.Label(new Rect(statystykiOffset[0].x, statystykiOffset[0].y, statystykiSize.x, statystykiSize.y), "+" + minigryTowarzyskosc + " SOCIALBILITY", "statystyki");
				GUI.Label(new Rect(statystykiOffset[1].x, statystykiOffset[1].y, statystykiSize.x, statystykiSize.y), "+" + wyscigKondycja + " CONDITION", "statystyki");
			}
			//gui dla wyścigi konkurs
			else if (minigra == minigry.wyscigi && LocationController.konkurs)
			{
				//gui dla wyscigi
				GUI.Label(new Rect(textLeftOffset[1].x, textLeftOffset[1].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[10], "nagrodyText");
				GUI.Label(new Rect(textLeftOffset[2].x, textLeftOffset[2].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[11], "nagrodyText");
				GUI.Label(new Rect(textLeftOffset[3].x, textLeftOffset[3].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[12], "nagrodyText");
				
				// Compared as strings; any other myGameType draws no trophy and leaves
				// wyscigKondycja at its last value.
				if (RaceTypeGUI.myGameType == "pojedynczyWyscig")
				{
					//wyscigi leftpuchary
					GUI.Label(new Rect(leftPucharyOffset[0].x + 20, leftPucharyOffset[0].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[9]);
					GUI.Label(new Rect(leftPucharyOffset[1].x + 20, leftPucharyOffset[1].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[10]);
					GUI.Label(new Rect(leftPucharyOffset[2].x + 20, leftPucharyOffset[2].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[11]);
					
					//wyscigi puchary unlock
					//1 miejsce
					if (miejsce == 1)
					{
						// miejsce 1 to 3 map to tiers 1 to 3; any other value, including the
						// default 0 when SetPunktyWinLoseMiejsce has not run, earns none.
						GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[9]);
						GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[0], "pucharyText");
						
						//puchar 1 - pucharki - enables
						if (puchar5 > 0)
							puchar5 = 0;
							
						// Single-race condition is 15, 10, 5 or 2; the zawody branch gives 5 more
						// for each place.
						wyscigKondycja = 15;
					}
					//2 miejsce
					else if (miejsce == 2)
					{
						GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[10]);
						GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[1], "pucharyText");
						
						//puchar 2
						if (puchar5 > 1)
							puchar5 = 1;
							
						wyscigKondycja = 10;
					}
					//3 miejsce
					else if (miejsce == 3)
					{
						GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[11]);
						GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[2], "pucharyText");
						
						//puchar 3
						if (puchar5 > 2)
							puchar5 = 2;
							
						wyscigKondycja = 5;
					}
					else
					{
						GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[3], "pucharyText");
						
						wyscigKondycja = 2;
					}
				}
				else if (RaceTypeGUI.myGameType == "zawody")
				{
					// Zawody shows trophy images 12 to 14 but lowers the same puchar5 rank as
					// single races.
					GUI.Label(new Rect(leftPucharyOffset[0].x + 20, leftPucharyOffset[0].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[12]);
					
					GUI.Label(new Rect(leftPucharyOffset[1].x + 20, leftPucharyOffset[1].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[13]);
					
					GUI.Label(new Rect(leftPucharyOffset[2].x + 20, leftPucharyOffset[2].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[14]);
					
					//wyscigi puchary unlock
					//1 miejsce
					if (miejsce == 1)
					{
						GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[12]);
						GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[0], "pucharyText");
						
						//puchar 1 - pucharki - enables
						if (puchar5 > 0)
							puchar5 = 0;
							
						wyscigKondycja = 20;
					}
					//2 miejsce
					else if (miejsce == 2)
					{
						GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[13]);
						GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[1], "pucharyText");
						
						//puchar 2
						if (puchar5 > 1)
							puchar5 = 1;
							
						wyscigKondycja = 15;
					}
					//3 miejsce
					else if (miejsce == 3)
					{
						GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[14]);
						GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[2], "pucharyText");
						
						//puchar 3
						if (puchar5 > 2)
							puchar5 = 2;
							
						wyscigKondycja = 10;
					}
					else
					{
						GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[3], "pucharyText");
						
						wyscigKondycja = 5;
					}
				}
			}
			//gui dla wyscig swobodna, pojedyncza - nagrody
			else if (minigra == minigry.wyscigi && !LocationController.konkurs)
			{
				//wyscigi unlock
				if (RaceTypeGUI.myGameType == "pojedynczyWyscig")
				{
					// In free play only first place draws a pilka toy.
					if (miejsce == 1)
					{
						wyscigKondycja = 15;
						//losowanie jednej zabawki
						if (wylosowanoZabawke == false)
							LosujZabawke("pilka");
						
						if (pilka != -1)
							GUI.Label(new Rect(zabawkaOffset.x, zabawkaOffset.y, zabawkaSize.x, zabawkaSize.y), zabawkaInne[pilka]);
				
						GUI.Label(new Rect(textRightOffset[0].x, textRightOffset[0].y, textRightSize[0].x, textRightSize[0].y), textRight[0], "labelRight");
					}
					else if (miejsce == 2)
					{
						wyscigKondycja = 10;
					}
					else if (miejsce == 3)
					{
						wyscigKondycja = 5;
					}
					else
					{
						wyscigKondycja = 2;
					}
					
					// The single-race stat label is moved 50 left and 165 down from its slot; the
					// zawody label below stays at the slot.
					GUI.Label(new Rect(statystykiOffset[0].x - 50, statystykiOffset[0].y + 165, statystykiSize.x, statystykiSize.y), "+" + wyscigKondycja + " CONDITION", "statystyki");
				}
				else if (RaceTypeGUI.myGameType == "zawody")
				{
					if (miejsce == 1)
					{
						wyscigKondycja = 20;
						//losowanie jednej zabawki
						if (wylosowanoZabawke == false)
							LosujZabawke("pilka");
						
						if (pilka != -1)
							GUI.Label(new Rect(zabawkaOffset.x, zabawkaOffset.y, zabawkaSize.x, zabawkaSize.y), zabawkaInne[pilka]);
				
						GUI.Label(new Rect(textRightOffset[0].x, textRightOffset[0].y, textRightSize[0].x, textRightSize[0].y), textRight[0], "labelRight");
					}
					else if (miejsce == 2)
					{
						wyscigKondycja = 15;
					}
					else if (miejsce == 3)
					{
						wyscigKondycja = 10;
					}
					else
					{
						wyscigKondycja = 5;
					}
					
					GUI.Label(new Rect(statystykiOffset[0].x, statystykiOffset[0].y, statystykiSize.x, statystykiSize.y), "+" + wyscigKondycja + " CONDITION", "statystyki");
				}
			}
			//gui dla poziom balansowania na pilce konkurs
			else if (minigra == minigry.balansowanieNaPilce && LocationController.konkurs)
			{
				// Balancing uses textLeft 16 to 18 and images 15 to 17; here a longer time is
				// better.
				GUI.Label(new Rect(textLeftOffset[1].x, textLeftOffset[1].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[16], "nagrodyText");
				GUI.Label(new Rect(textLeftOffset[2].x, textLeftOffset[2].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[17], "nagrodyText");
				GUI.Label(new Rect(textLeftOffset[3].x, textLeftOffset[3].y, textLeftSize[1].x, textLeftSize[1].y), textLeft[18], "nagrodyText");
				
				//poziom balansowania na pilce leftpuchary
				GUI.Label(new Rect(leftPucharyOffset[0].x, leftPucharyOffset[0].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[15]);
				GUI.Label(new Rect(leftPucharyOffset[1].x, leftPucharyOffset[1].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[16]);
				GUI.Label(new Rect(leftPucharyOffset[2].x, leftPucharyOffset[2].y, leftPucharySize[0].x, leftPucharySize[0].y), pucharyImages[17]);
				
				//poziom balansowania na pilce puchary unlock
				//50
				if (czas > 50)
				{
					// Over 50 s is tier 1, over 25 s tier 2 and over 10 s tier 3, giving condition
					// 15, 10 or 5, and 2 at 10 s or less.
					GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[15]);
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[0], "pucharyText");
					
					//puchar 1 - pucharki - enables
					if (puchar4 > 0)
						puchar4 = 0;
						
					wyscigKondycja = 15;
				}
				//25 - 50
				else if (czas > 25 && czas <= 50)
				{
					GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[16]);
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[1], "pucharyText");
					
					//puchar 2
					if (puchar4 > 1)
						puchar4 = 1;
						
					wyscigKondycja = 10;
				}
				//10 - 25
				else if (czas > 10 && czas <= 25)
				{
					GUI.Label(new Rect(rightPucharOffset.x, rightPucharOffset.y, rightPucharSize.x, rightPucharSize.y), pucharyImages[17]);
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[2], "pucharyText");
					
					//puchar 3
					if (puchar4 > 2)
						puchar4 = 2;
						
					wyscigKondycja = 5;
				}
				else
				{
					GUI.Label(new Rect(pucharyTextOffset.x, pucharyTextOffset.y, pucharyTextSize.x, pucharyTextSize.y), pucharyText[3], "pucharyText");
					
					wyscigKondycja = 2;
				}
			}
			//gui dla poziom balansowania na pilce
			else if (minigra == minigry.balansowanieNaPilce && !LocationController.konkurs)
			{
				//poziom balansowania na pilce unlock
				if (czas > 30)
				{
					// Free-play balancing bands are over 30 s (with a toy), over 20 s and over 10
					// s.
					wyscigKondycja = 15;
					//losowanie jednej zabawki
					if (wylosowanoZabawke == false)
						LosujZabawke("pilka");
					
					if (pilka != -1)
						GUI.Label(new Rect(zabawkaOffset.x, zabawkaOffset.y, zabawkaSize.x, zabawkaSize.y), zabawkaInne[pilka]);
			
					GUI.Label(new Rect(textRightOffset[0].x, textRightOffset[0].y, textRightSize[0].x, textRightSize[0].y), textRight[0], "labelRight");
				}
				//20 - 30
				else if (czas > 20 && czas <= 30)
				{
					wyscigKondycja = 10;
				}
				//10 - 20
				else if (czas > 10 && czas <= 20)
				{
					wyscigKondycja = 5;
				}
				else
				{
					wyscigKondycja = 2;
				}
				
				GUI.Label(new Rect(statystykiOffset[0].x, statystykiOffset[0].y, statystykiSize.x, statystykiSize.y), "+" + wyscigKondycja + " CONDITION", "statystyki");
			}
			
			//wyjscie
			if (minigra != minigry.multi)
			{
				// Needs both GUI.Button's click and a left mouse release in this frame, and is
				// ignored once zwalnianie is set.
				if (GUI.Button(new Rect(wyjscieOffset.x, wyjscieOffset.y, wyjscieSize.x, wyjscieSize.y), "", "wyjscie")
					&& Input.GetMouseButtonUp(0) && !zwalnianie)
				{					
					//wyłącz gui
					start = false;
					startOgolem = false;
				
					//dodaj statystyki underObjects do lokacji
					czasLink.SendMessage("AddKondycja", wyscigKondycja);
					// Sends all three gains worked out above, zeros included.
					czasLink.SendMessage("AddWiedza", minigryWiedza);
					czasLink.SendMessage("AddTowarzyskosc", minigryTowarzyskosc);
					
					//odejmij zmniejszanie kondycji - 1
					CzasController.zmiejszKondycja = 1;
					
					//zwyciestwa w minigrach
					if (minigra == minigry.memory || minigra == minigry.balansowanieNaPilce
						|| winOrLose == "win")					
						zwyciestwaWMinigrach++;
				
					//wygrales cos wiec dodajesz kase
					if (LocationController.konkurs)
					{
						// The contest payout is twice the raw score, added straight to the saved
						// total: punktyStart 150 adds 300, and the displayed values are set to
						// match.
						kasa_total = kasa_total + (punktyStart * 2);
						punkty = 0;
						kasaGra = punktyStart * 2;
						kasaOgolem = kasa_total;
						
						StartCoroutine(Wait(0.5f));
						// Saves before the scene change so the money, win count and trophy ranks
						// reach disk.
						ZapiszDane();
						
						// Races send DestroyKucyki to the object named Podium before leaving.
						if (minigra == minigry.wyscigi)
							GameObject.Find("Podium").SendMessage("DestroyKucyki");
						
						//powrot do danej lokacji
						if (LocationController.lastLocation == "miasto")
						{
							// Each known location resets lastLocation to "default" and loads its
							// own build index; an unrecognised location loads no scene.
							LocationController.lastLocation = "default";
							
							if (zwalnianie == false)
								StartCoroutine(ZwalnianiePamieciKonkurs(11));
						}
						else if (LocationController.lastLocation == "park")
						{
							LocationController.lastLocation = "default";
							
							if (zwalnianie == false)
								StartCoroutine(ZwalnianiePamieciKonkurs(12));
						}
						else if (LocationController.lastLocation == "staw")
						{
							LocationController.lastLocation = "default";
							
							if (zwalnianie == false)
								StartCoroutine(ZwalnianiePamieciKonkurs(13));
						}
						else if (LocationController.lastLocation == "las")
						{
							LocationController.lastLocation = "default";
							
							if (zwalnianie == false)
								StartCoroutine(ZwalnianiePamieciKonkurs(14));
						}
						else if (LocationController.lastLocation == "centrumRozrywki")
						{
							LocationController.lastLocation = "default";
							
							if (zwalnianie == false)
								StartCoroutine(ZwalnianiePamieciKonkurs(15));
						}
						else if (LocationController.lastLocation == "farma")
						{
							// Farm returns take their scene from farmaNumerSceny by farm type.
							LocationController.lastLocation = "default";
							
							if (zwalnianie == false)
								StartCoroutine(ZwalnianiePamieciKonkurs(farmaNumerSceny[CzasController.rodzajFarmy]));
						}
					}
					else
					{
						//dodaj zabawke za sklepik temu mis
						if (mis != -1)
							gameObject.GetComponent<PlecakController>().AddItemAndSave(new Vector3(mis + 13, aktywnyKucyk, MENU.grany_profil));
						//dodaj zabawke za sklepik temu pilka
						if (pilka != -1)
							gameObject.GetComponent<PlecakController>().AddItemAndSave(new Vector3(pilka + 18, aktywnyKucyk, MENU.grany_profil));
						//dodaj zabawke za sklepik temu fajerwerki
						if (fajerwerki != -1)
							gameObject.GetComponent<PlecakController>().AddItemAndSave(new Vector3(fajerwerki + 18, aktywnyKucyk, MENU.grany_profil));
						
						// The toys were added to the backpack just above as a Vector3 of item id,
						// pony slot and profile; item ids are mis + 13 (13 to 17), pilka + 18 (18
						// to 22) and fajerwerki + 18 (23 to 27).
						StartCoroutine(Wait(0.5f));
						ZapiszDane();
						
						if (minigra == minigry.wyscigi)
							GameObject.Find("Podium").SendMessage("DestroyKucyki");
						
						// Marks the return as coming from a minigame before
						// centrumRozrywkiNumerSceny is loaded.
						LocationController.minigra = true;
						LocationController.lastLocation = "default";
						
						//zwalnianie pamieci
						if (zwalnianie == false)
								StartCoroutine(ZwalnianiePamieci());
					}
				}
			}
		}
	}
	
	//updateToText
	void Update()
	{
		// Rescales every frame so window resizes are followed. The rest runs only in contests:
		// kasaGra grows as punkty falls by one per frame, then after a one-second pause kasaOgolem
		// grows by one per frame until the match money is used up; both phases are frame-bound, so
		// a higher frame rate ends them sooner.
		ScaleGUI();
		
		//na licznik
		if (LocationController.konkurs)
		{
			//predkosc update
			if (start && punkty != 0)
			{
				// Money so far is the points already spent times przelicznik, truncated:
				// punktyStart 100, przelicznik 2 and punkty 40 give (100 - 40) * 2 = 120.
				kasaGra = (int)((punktyStart - punkty) * przelicznik);
				
				punkty--;
				if (punkty == 0)
				{					
					// That frame computed kasaGra with one point still left, so one przelicznik is
					// added: (100 - 1) * 2 + 2 = 200.
					kasaGra = (int)(kasaGra + przelicznik);
					kasaGraTemp = kasaGra;
					
					// Wait(1) resolves to the int overload, which clears wait after one second and
					// so lets the transfer below begin.
					StartCoroutine(Wait(1));
					
					startOgolem = true;
					
					start = false;
				}
			}
			else if (start && punkty == 0)
			{
				// When punkty is already 0, as after a zero score, the whole amount is computed at
				// once; punktyStart 0 gives 0.
				kasaGra = (int)((punktyStart - punkty) * przelicznik);
				kasaGraTemp = kasaGra;
				
				StartCoroutine(Wait(1));
				
				startOgolem = true;
				
				start = false;
			}
			
			// Moves one unit per frame, so kasaOgolem ends at its starting value plus kasaGraTemp.
			if (startOgolem && !wait && kasaGraTemp != 0)
			{
				kasaOgolem++;
				kasaGraTemp--;
				
				if (kasaGraTemp == 0)
					startOgolem = false;
			}
			else if (startOgolem && !wait && kasaGraTemp == 0)
				startOgolem = false;
		}
	}
	
	/// <summary>
	/// Coroutine that, after s seconds, releases Update's money transfer by clearing wait.
	/// </summary>
	public IEnumerator Wait(int s)
	{
		yield return new WaitForSeconds(s); 
		
		wait = false;
	}
	
	//zapisz dane do slotu
	public void ZapiszDane()
	{
		// Copies this screen's results and CzasController's static state into the profile loaded
		// by Awake, then writes the XML back to the same path. Per-pony fields go to the suffix
		// for aktywnyKucyk, while newspaper, time and weather fields are shared by all ponies.
		if (MENU.grany_profil != 0)
		{
			if (aktywnyKucyk == 0)
			{
				profilData[MENU.grany_profil - 1].Kucyki[0].Pieniadze = kasa_total;
				profilData[MENU.grany_profil -1].Kucyki[0].ZwyciestwaWMinigrach = zwyciestwaWMinigrach;
				
				//zapisz nagrody - najwazniejsze
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar1 = puchar1;
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar2 = puchar2;
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar3 = puchar3;
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar4 = puchar4;
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar5 = puchar5;
				
				// Pony needs and stats come from CzasController's static values, not from this
				// screen.
				profilData[MENU.grany_profil - 1].Kucyki[0].Glod = CzasController.glod;
				profilData[MENU.grany_profil - 1].Kucyki[0].Energia = CzasController.energia;
				profilData[MENU.grany_profil - 1].Kucyki[0].Higiena = CzasController.higiena;
				profilData[MENU.grany_profil - 1].Kucyki[0].Szczescie = CzasController.szczescie;
				profilData[MENU.grany_profil - 1].Kucyki[0].Uroda = CzasController.uroda;
				profilData[MENU.grany_profil - 1].Kucyki[0].Wiedza = CzasController.wiedza;
				profilData[MENU.grany_profil - 1].Kucyki[0].Towarzyskosc = CzasController.towarzyskosc;
				profilData[MENU.grany_profil - 1].Kucyki[0].Kondycja = CzasController.kondycja;
				
				// Writes the active slot back so the next load picks the same pony.
				profilData[MENU.grany_profil - 1].Kucyki[0].AktywnyKucyk = 0;
				
				//zmienne gazety
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaWydarzenia = CzasController.gazetaWydarzenia;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaWydarzeniaJutro = CzasController.gazetaWydarzeniaJutro;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaKonkursy = CzasController.gazetaKonkursy;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaKonkursyJutro = CzasController.gazetaKonkursyJutro;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaPraca1 = CzasController.gazetaPraca1;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaPraca2 = CzasController.gazetaPraca2;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaPraca3 = CzasController.gazetaPraca3;
				
				//zmienne zmiejszenia statystykowego
				profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszWiedza = CzasController.zmiejszWiedza;
				profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszTowarzyskosc = CzasController.zmiejszTowarzyskosc;
				profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszUroda = CzasController.zmiejszUroda;
				profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszKondycja = CzasController.zmiejszKondycja;
				
				profilData[MENU.grany_profil - 1].Kucyki[0].NieJe = CzasController.nieJe;
				profilData[MENU.grany_profil - 1].Kucyki[0].NieMyjeSie = CzasController.nieMyjeSie;
				profilData[MENU.grany_profil - 1].Kucyki[0].NieSpi = CzasController.nieSpi;
				profilData[MENU.grany_profil - 1].Kucyki[0].Skaleczenie = CzasController.skaleczenie;
				profilData[MENU.grany_profil - 1].Kucyki[0].BolZeba = CzasController.bolZeba;
				
				profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs = CzasController.gralKonkurs;
			}
			else if (aktywnyKucyk == 1)
			{
				// Same layout as slot 0 with the 2 suffix; the newspaper fields have no suffix.
				profilData[MENU.grany_profil - 1].Kucyki[0].Pieniadze2 = kasa_total;
				profilData[MENU.grany_profil -1].Kucyki[0].ZwyciestwaWMinigrach2 = zwyciestwaWMinigrach;
				
				//zapisz nagrody - najwazniejsze
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar12 = puchar1;
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar22 = puchar2;
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar32 = puchar3;
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar42 = puchar4;
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar52 = puchar5;
				
				profilData[MENU.grany_profil - 1].Kucyki[0].Glod2 = CzasController.glod;
				profilData[MENU.grany_profil - 1].Kucyki[0].Energia2 = CzasController.energia;
				profilData[MENU.grany_profil - 1].Kucyki[0].Higiena2 = CzasController.higiena;
				profilData[MENU.grany_profil - 1].Kucyki[0].Szczescie2 = CzasController.szczescie;
				profilData[MENU.grany_profil - 1].Kucyki[0].Uroda2 = CzasController.uroda;
				profilData[MENU.grany_profil - 1].Kucyki[0].Wiedza2 = CzasController.wiedza;
				profilData[MENU.grany_profil - 1].Kucyki[0].Towarzyskosc2 = CzasController.towarzyskosc;
				profilData[MENU.grany_profil - 1].Kucyki[0].Kondycja2 = CzasController.kondycja;
				
				profilData[MENU.grany_profil - 1].Kucyki[0].AktywnyKucyk = 1;
				
				//zmienne gazety
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaWydarzenia = CzasController.gazetaWydarzenia;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaWydarzeniaJutro = CzasController.gazetaWydarzeniaJutro;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaKonkursy = CzasController.gazetaKonkursy;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaKonkursyJutro = CzasController.gazetaKonkursyJutro;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaPraca1 = CzasController.gazetaPraca1;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaPraca2 = CzasController.gazetaPraca2;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaPraca3 = CzasController.gazetaPraca3;
				
				//zmienne zmiejszenia statystykowego
				profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszWiedza2 = CzasController.zmiejszWiedza;
				profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszTowarzyskosc2 = CzasController.zmiejszTowarzyskosc;
				profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszUroda2 = CzasController.zmiejszUroda;
				profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszKondycja2 = CzasController.zmiejszKondycja;
				
				profilData[MENU.grany_profil - 1].Kucyki[0].NieJe2 = CzasController.nieJe;
				profilData[MENU.grany_profil - 1].Kucyki[0].NieMyjeSie2 = CzasController.nieMyjeSie;
				profilData[MENU.grany_profil - 1].Kucyki[0].NieSpi2 = CzasController.nieSpi;
				profilData[MENU.grany_profil - 1].Kucyki[0].Skaleczenie2 = CzasController.skaleczenie;
				profilData[MENU.grany_profil - 1].Kucyki[0].BolZeba2 = CzasController.bolZeba;
				
				profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs2 = CzasController.gralKonkurs;
			}
			else if (aktywnyKucyk == 2)
			{
				// Slot 2 uses the 3 suffix.
				profilData[MENU.grany_profil - 1].Kucyki[0].Pieniadze3 = kasa_total;
				profilData[MENU.grany_profil -1].Kucyki[0].ZwyciestwaWMinigrach3 = zwyciestwaWMinigrach;
				
				//zapisz nagrody - najwazniejsze
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar13 = puchar1;
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar23 = puchar2;
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar33 = puchar3;
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar43 = puchar4;
				profilData[MENU.grany_profil - 1].Kucyki[0].Puchar53 = puchar5;
				
				profilData[MENU.grany_profil - 1].Kucyki[0].Glod3 = CzasController.glod;
				profilData[MENU.grany_profil - 1].Kucyki[0].Energia3 = CzasController.energia;
				profilData[MENU.grany_profil - 1].Kucyki[0].Higiena3 = CzasController.higiena;
				profilData[MENU.grany_profil - 1].Kucyki[0].Szczescie3 = CzasController.szczescie;
				profilData[MENU.grany_profil - 1].Kucyki[0].Uroda3 = CzasController.uroda;
				profilData[MENU.grany_profil - 1].Kucyki[0].Wiedza3 = CzasController.wiedza;
				profilData[MENU.grany_profil - 1].Kucyki[0].Towarzyskosc3 = CzasController.towarzyskosc;
				profilData[MENU.grany_profil - 1].Kucyki[0].Kondycja3 = CzasController.kondycja;
				
				profilData[MENU.grany_profil - 1].Kucyki[0].AktywnyKucyk = 2;
				
				//zmienne gazety
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaWydarzenia = CzasController.gazetaWydarzenia;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaWydarzeniaJutro = CzasController.gazetaWydarzeniaJutro;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaKonkursy = CzasController.gazetaKonkursy;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaKonkursyJutro = CzasController.gazetaKonkursyJutro;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaPraca1 = CzasController.gazetaPraca1;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaPraca2 = CzasController.gazetaPraca2;
				profilData[MENU.grany_profil - 1].Kucyki[0].GazetaPraca3 = CzasController.gazetaPraca3;
				
				//zmienne zmiejszenia statystykowego
				profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszWiedza3 = CzasController.zmiejszWiedza;
				profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszTowarzyskosc3 = CzasController.zmiejszTowarzyskosc;
				profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszUroda3 = CzasController.zmiejszUroda;
				profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszKondycja3 = CzasController.zmiejszKondycja;
				
				profilData[MENU.grany_profil - 1].Kucyki[0].NieJe3 = CzasController.nieJe;
				profilData[MENU.grany_profil - 1].Kucyki[0].NieMyjeSie3 = CzasController.nieMyjeSie;
				profilData[MENU.grany_profil - 1].Kucyki[0].NieSpi3 = CzasController.nieSpi;
				profilData[MENU.grany_profil - 1].Kucyki[0].Skaleczenie3 = CzasController.skaleczenie;
				profilData[MENU.grany_profil - 1].Kucyki[0].BolZeba3 = CzasController.bolZeba;
				
				profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs3 = CzasController.gralKonkurs;
			}
			
			// The fields below are written for every pony slot, including an aktywnyKucyk outside
			// 0 to 2.
			profilData[MENU.grany_profil - 1].Kucyki[0].Dodano = CzasController.dodano;
			
			//zmienne czas
			profilData[MENU.grany_profil - 1].Kucyki[0].Dzien = CzasController.dzienGlobal;
			profilData[MENU.grany_profil - 1].Kucyki[0].Godzina = CzasController.godzinaGlobal;
			profilData[MENU.grany_profil - 1].Kucyki[0].Minuta = CzasController.minutaGlobal;
			profilData[MENU.grany_profil - 1].Kucyki[0].LicznikDni = CzasController.licznikDniGlobal;
			
			//pogoda
			profilData[MENU.grany_profil - 1].Kucyki[0].Pogoda = CzasController.pogodaGlobal;
			profilData[MENU.grany_profil - 1].Kucyki[0].Gazeta = CzasController.gazetaGlobal;
			
			profilData[MENU.grany_profil - 1].Kucyki[0].RandPogoda = CzasController.randPogodaGlobal;
			profilData[MENU.grany_profil - 1].Kucyki[0].RandCzasTrwania = CzasController.randCzasTrwaniaGlobal;
			profilData[MENU.grany_profil - 1].Kucyki[0].CzasLosowaniaPogody = CzasController.czasLosowaniaPogodyGlobal;
			profilData[MENU.grany_profil - 1].Kucyki[0].DzienLosowaniaPogody = CzasController.dzienLosowaniaPogodyGlobal;        
			
			//Save the changes to disk:
			profilData[MENU.grany_profil - 1].Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + MENU.grany_profil + ".xml"));
		}
	}
	
	//wait sec
	public IEnumerator Wait (float sec)
	{
		// Waits sec seconds and changes nothing; float arguments such as 0.5f pick this overload
		// rather than Wait(int).
		yield return new WaitForSeconds(sec);
	}
	
	//metoda startuje dane
	public void StartData()
	{
		//wylacz menu
		if (minigra != minigry.multi)
			menuEscLink.active = false;
			
		// Hides the escape menu outside multi, enables the mouse, seeds the total and the point
		// countdown, then sets show and start; it reads punktyStart, which the Set methods assign
		// before calling it.
		mouseMenu.enableMouse = true;
	
		//grafika gui
		kasaOgolem = GUI_miasto_park.kasa_total;
		punkty = punktyStart;
		
		show = true;
		start = true;
	}
	
	//metoda ustawia punkty i czas
	public void SetPunktyCzas(Vector2 v)
	{
		// x is the score and y the time, both truncated by the cast: (250.7, 61.9) gives 250
		// points and 61 s.
		punktyStart = (int)v.x;
		czas = (int)v.y;
		
		//startuj dane
		StartData();
	}
	
	//metoda ustawia punkty, czas i czy win lub lose
	public void SetPunktyCzasWinLose(Vector3 v)
	{
		punktyStart = (int)v.x;
		czas = (int)v.y;
		
		// z 0 means win and 1 lose; any other value keeps the previous winOrLose.
		if (v.z == 0)
			winOrLose = "win";
		else if (v.z == 1)
			winOrLose = "lose";
		
		//startuj dane
		StartData();
	}
	
	//metoda ustawia punkty, czas i czy win lub lose
	public void SetPunktyWinLoseMiejsce(Vector3 v)
	{
		// Race variant: x is the score, y the win flag (0 win, 1 lose) and z the finishing place.
		punktyStart = (int)v.x;
		
		if (v.y == 0)
			winOrLose = "win";
		else if (v.y == 1)
			winOrLose = "lose";
		
		//miejsce w wyscigach
		miejsce = (int)v.z;
		
		//startuj dane
		StartData();
	}
	
	//metoda losuje zabawke
	public void LosujZabawke(string s)
	{
		// Random.Range with int arguments excludes the upper bound, so mis and pilka get 0 to 4
		// and fajerwerki 5 to 9; any other name sets no toy but still marks the draw as done.
		int n;
		
		if (s == "mis")
		{
			n = UnityEngine.Random.Range(0, 5);
			mis = n;
		}
		else if (s == "pilka")
		{
			n = UnityEngine.Random.Range(0, 5);
			pilka = n;
		}
		else if (s == "fajerwerki")
		{
			n = UnityEngine.Random.Range(5, 10);
			fajerwerki = n;
		}
		
		wylosowanoZabawke = true;
	}
	
	public IEnumerator ZwalnianiePamieci()
	{
		// Set before the first yield, so the exit button is blocked in the same frame; the level
		// loads only after unused assets finish unloading.
		zwalnianie = true;
		
		AsyncOperation async = Resources.UnloadUnusedAssets();
		yield return async;
		
		Debug.Log("Moje zwalnianie pamieci");
		
		Application.LoadLevel(centrumRozrywkiNumerSceny);
	}
	
	public IEnumerator ZwalnianiePamieciKonkurs(int numerSceny)
	{
		// Same sequence as ZwalnianiePamieci but loads the given build index, used for contest
		// returns.
		zwalnianie = true;
		
		AsyncOperation async = Resources.UnloadUnusedAssets();
		yield return async;
		
		Debug.Log("Moje zwalnianie pamieci");
		
		Application.LoadLevel(numerSceny);
	}
	
	void ScaleGUI()
	{
		// Called from Awake and every Update; fills screenWidth, screenHeight and the offsets that
		// OnGUI's matrix uses.
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
		currentRatio = screenWidth/screenHeight;
		
		scaleRatio = targetRatio / currentRatio;
		
  		// Widescreen pillarboxing: when the aspect ratio is not about 4:3, the virtual width
  		// shrinks to match 4:3 and the GUI is centred. Example: 1920x1080 gives ratio 1.778,
  		// scaleRatio 0.75, width 1440 and offset (1920-1440)/2 = 240. Screens inside 1.33 to 1.34
  		// keep the full width with no offset; a narrower screen keeps it and shrinks the height.
  		if( currentRatio < 1.33f || currentRatio > 1.34f ) 
		{
			screenWidth = screenWidth * Mathf.Min(scaleRatio, 1.0f);
			// On screens narrower than 4:3, scaleRatio exceeds 1, so the width stays and the
			// height shrinks: 1280x1024 gives ratio 1.25, scaleRatio 1.067, height 960 and offsetY
			// 32.
			screenHeight = screenHeight / Mathf.Max(scaleRatio, 1.0f);
			
			guiOffsetX = (Screen.width - screenWidth) / 2;
			guiOffsetY = (Screen.height - screenHeight) / 2;
		}
		else guiOffsetX = guiOffsetY = 0;
	}
}
