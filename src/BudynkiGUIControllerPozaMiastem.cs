/*
 * Draws the inside of one building, picked by budynekGUI, as an immediate-mode GUI. It turns
 * clicks into changes to GUI_miasto_park.kasa_total, stat messages and timed actions. Each OnGUI
 * pass first shows a welcome board when scenario 1 has not yet dismissed it for this building;
 * otherwise it draws the background, the cash counter and that building's controls. Most actions
 * charge money, store pending gains in the *Temp fields or send Add* messages to guiLink, then set
 * czas; the next pass starts StartAnimCzas, which spins the clock, sends AddGodziny to czasLink,
 * applies the pending gains and clears czas. The shop uses sklep, jedzenie, zabawki, prezenty and
 * higiena as a category menu plus one open department. ScaleGUI, run from Awake and Update,
 * supplies the drawing size and offsets that OnGUI turns into GUI.matrix.
 */
using System;
using Boo.Lang.Runtime;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BudynkiGUIControllerPozaMiastem : MonoBehaviour
{
	/// <summary>
	/// Chooses which building's controls OnGUI draws; every branch compares it with a budynki
	/// member, and the welcome-board checks use it to pick the matching GUI_miasto_park plansza
	/// flag.
	/// </summary>
	public budynki budynekGUI;
	public GUISkin guiSkin;
	/// <summary>
	/// Design-space width that divides the screen width in the GUI.matrix scale; every Rect in
	/// OnGUI is in this space, and the full-screen labels are drawn 1024 by 768 in it.
	/// </summary>
	public float HorizontalResolution;
	/// <summary>
	/// Design-space height, used the same way as HorizontalResolution for the vertical scale.
	/// </summary>
	public float VerticalResolution;
	public Texture2D tloTexture;
	/// <summary>
	/// Receives the stat and item messages sent from OnGUI and StartAnimCzas, such as AddWiedza,
	/// AddTowarzyskosc, AddKondycja, Lecz, AddItem, SubGlod and AddGlod.
	/// </summary>
	public GameObject guiLink;
	/// <summary>
	/// Three tutorial overlays, indexed 0 to 2 for tutorial steps 66, 67 and 68, each drawn at half
	/// its texture width and height at the matching tutorial_offset entry.
	/// </summary>
	public Texture2D[] tutorial_images;
	public Vector2[] tutorial_offset;
	/// <summary>
	/// Close-button rectangle, shared by the welcome boards, the plain building screen and each
	/// shop department.
	/// </summary>
	public Vector2 powrotSize;
	public Vector2 powrotOffset;
	/// <summary>
	/// Cash counter rectangle; on building screens with no department open it is shifted 240 units
	/// left of this offset.
	/// </summary>
	public Vector2 kasaTextSize;
	public Vector2 kasaTextOffset;
	public Vector2 kasaTextureSize;
	public Vector2 kasaTextureOffset;
	public Vector2 kawiarniaNapojeSize;
	/// <summary>
	/// Positions of the three drink buttons, indexed 0 to 2 together with kawiarniaNapoje, so both
	/// arrays need at least three entries.
	/// </summary>
	public Vector2[] kawiarniaNapojeOffset;
	public Vector2 restauracjaDaniaSize;
	/// <summary>
	/// Positions of the three dish buttons, indexed together with restauracjaPotrawy.
	/// </summary>
	public Vector2[] restauracjaDaniaOffset;
	public Vector2 aptekaLekarstwaSize;
	/// <summary>
	/// Positions of the five treatment buttons, indexed 0 to 4 together with aptekaLekarstwa.
	/// </summary>
	public Vector2[] aptekaLekarstwaOffset;
	public Vector2 sklepMenuSize;
	/// <summary>
	/// Positions of the four shop category buttons, indexed together with sklepTooltipText.
	/// </summary>
	public Vector2[] sklepMenuOffset;
	/// <summary>
	/// Department backgrounds: index 0 for jedzenie, 1 for zabawki, 2 for prezenty and 3 for
	/// higiena.
	/// </summary>
	public Texture2D[] sklepTloTextures;
	/// <summary>
	/// True while the shop shows its category menu; a category button clears it and sets one
	/// department flag, and leaving the department sets it back.
	/// </summary>
	private bool sklep;
	private bool jedzenie;
	private bool zabawki;
	private bool prezenty;
	private bool higiena;
	public Vector2 znaczekCzerwonySize;
	public Vector2 znaczekCzerwonyOffset;
	public Vector2 znaczekZielonySize;
	public Vector2 znaczekZielonyOffset;
	/// <summary>
	/// Index of the selected item in the open department, or -1 for none; every pass that draws the
	/// shop menu resets it to -1.
	/// </summary>
	private int opis;
	/// <summary>
	/// Price of the current selection, shared by the theatre (taken from teatrRepertuarFilmyCeny)
	/// and the shop departments; it is compared with kasa_total before the confirm or buy button is
	/// drawn.
	/// </summary>
	private int cena;
	/// <summary>
	/// Top-left corner of the 250 by 533 area where the selected item's description texture is
	/// drawn.
	/// </summary>
	public Vector2 opisy_offset;
	public Texture2D[] opisy_higiena;
	/// <summary>
	/// Item slot positions shared by all four departments; higiena uses indices up to 19, so at
	/// least 20 entries are needed.
	/// </summary>
	public Vector2[] buttony_male_dzial_offset;
	/// <summary>
	/// Icons for the higiena department; icon 0 sets the button size for every slot, while the
	/// highlighted copy uses the selected icon's own size.
	/// </summary>
	public Texture2D[] buttony_male_dzial_higiena;
	/// <summary>
	/// Description textures for jedzenie, indexed by opis, so one entry per item (13).
	/// </summary>
	public Texture2D[] opisy_jedzenie;
	public Texture2D[] buttony_male_dzial_jedzenie;
	/// <summary>
	/// Description textures for zabawki, one per item (16).
	/// </summary>
	public Texture2D[] opisy_zabawki;
	public Texture2D[] buttony_male_dzial_zabawki;
	/// <summary>
	/// Description textures for prezenty, one per item (16).
	/// </summary>
	public Texture2D[] opisy_prezenty;
	public Texture2D[] buttony_male_dzial_prezenty;
	public Vector2[] buttony_duze_dzial_offset;
	public Vector2[] buttony_duze2_dzial_offset;
	public Vector2 salonZabiegiSize;
	/// <summary>
	/// Positions of the five salon buttons, indexed together with salonPieknosciUslugi.
	/// </summary>
	public Vector2[] salonZabiegiOffset;
	public Vector2 zatwierdzSize;
	public Vector2 zatwierdzOffset;
	public Vector2 teatrRepertuarSize;
	/// <summary>
	/// Positions of the four theatre entries; the selected entry's dark overlay and title reuse the
	/// same rectangle.
	/// </summary>
	public Vector2[] teatrRepertuarOffset;
	public Texture2D teatrRepertuarCiemnyTexture;
	/// <summary>
	/// Titles for the four theatre buttons; UstawFilmy replaces the array and OnGUI reads indices 0
	/// to 3.
	/// </summary>
	public String[] teatrRepertuarFilmyText;
	/// <summary>
	/// Prices matched to teatrRepertuarFilmyText by index; UstawCeny replaces the array.
	/// </summary>
	public int[] teatrRepertuarFilmyCeny;
	/// <summary>
	/// Selected theatre entry, or -1 for none; StartAnimCzas and the close buttons set it back to
	/// -1.
	/// </summary>
	public int film;
	/// <summary>
	/// True while a timed action plays; it hides the building's action controls and switches the
	/// screen to the clock until StartAnimCzas clears it.
	/// </summary>
	public bool czas;
	public Texture2D czasTloTexture;
	/// <summary>
	/// Clock frames; StartAnimCzas cycles zegarProgress through them and keeps it within 0 to
	/// Length - 1.
	/// </summary>
	public Texture2D[] zegarTextures;
	public Vector2 zegarSize;
	public Vector2 zegarOffset;
	public int zegarProgress;
	/// <summary>
	/// Clock turns for the next time pass; every action in this class sets it to 1, and
	/// StartAnimCzas passes it on with AddGodziny.
	/// </summary>
	public int iloscObrotow;
	/// <summary>
	/// Guards the coroutine start: OnGUI starts StartAnimCzas only while this is true and clears it
	/// at once. StartAnimCzas sets it back to true when it finishes.
	/// </summary>
	public bool firstTime;
	/// <summary>
	/// Receives AddGodziny with the number of clock turns when a time pass completes.
	/// </summary>
	public GameObject czasLink;
	/// <summary>
	/// Background used instead of tloTexture while the second university page is shown.
	/// </summary>
	public Texture2D tloTexture2;
	private int praca;
	private int pracaWybrana;
	public Vector2 uniwersytetZapiszSieSize;
	/// <summary>
	/// Four enrolment button positions reused by both university pages: page one for fryzjer,
	/// lekarz, nauczyciel and kelner, page two for kucharz, trener, aktor and handlowiec.
	/// </summary>
	public Vector2[] uniwersytetZapiszSieOffset;
	public Vector2 uniwersytetIdzNaKursSize;
	public Vector2 uniwersytetIdzNaKursOffset;
	public Vector2 uniwersytetButtonDalej2Size;
	public Vector2 uniwersytetButtonDalej2Offset;
	public Vector2 uniwersytetButtonDalej1Size;
	public Vector2 uniwersytetButtonDalej1Offset;
	public Texture2D uniwersytetBiezacyKursTexture;
	public Vector2 uniwersytetBiezacyKursSize;
	public Vector2 uniwersytetBiezacyKursOffset;
	public Vector2 uniwersytetBiezacyKursTextSize;
	public Vector2 uniwersytetBiezacyKursTextOffset;
	public Texture2D uniwersytetPoleTexture;
	public Vector2 uniwersytetPoleSize;
	public Vector2 uniwersytetPoleOffset;
	/// <summary>
	/// The tooltip text label is drawn 50 units left of this offset, over the tooltipTlo
	/// background.
	/// </summary>
	public Vector2 tooltipOpisOffset;
	public Vector2 tooltipOpisSize;
	public String[] uniwersytetPracaZawody;
	/// <summary>
	/// Tooltip texts for the three drink buttons, passed through GUIContent and shown via
	/// GUI.tooltip.
	/// </summary>
	public String[] kawiarniaNapoje;
	public String[] restauracjaPotrawy;
	public String[] aptekaLekarstwa;
	public String[] salonPieknosciUslugi;
	public int pracaWynagrodzenie;
	public Texture2D tooltipTlo;
	public Vector2 tooltipTloOffset;
	public Vector2 tooltipTloSize;
	/// <summary>
	/// Result text shown under the clock during a time pass; set by the action that starts the pass
	/// and emptied when StartAnimCzas completes.
	/// </summary>
	private String statystykiTooltipText;
	public Vector2 statystykiTooltipOffset;
	public Vector2 statystykiTooltipSize;
	/// <summary>
	/// Tooltip texts for the four shop category buttons.
	/// </summary>
	public String[] sklepTooltipText;
	public Vector2 sklepTooltipOffset;
	public Vector2 sklepTooltipSize;
	/// <summary>
	/// Set for one second by ShowTooltip and emptied on every shop-menu pass.
	/// </summary>
	private String sklepDzialTooltipText;
	public Vector2 sklepDzialTooltipSize;
	public Vector2 sklepDzialTooltipOffset;
	/// <summary>
	/// Pending stat gains that StartAnimCzas sends after the clock, each only when non-zero; the
	/// close buttons zero all four.
	/// </summary>
	private int glodTemp;
	private int energiaTemp;
	private int higienaTemp;
	private int urodaTemp;
	public Vector2 zapytajOPraceSize;
	public Vector2 zapytajOPraceOffset;
	public Vector2 pracujSize;
	public Vector2 pracujOffset;
	public Texture2D niePracaTexture;
	public Vector2 niePracaSize;
	public Vector2 niePracaOffset;
	public Texture2D takPracaTexture;
	/// <summary>
	/// While niePraca or takPraca is true, the placZabaw, szkola, kawiarnia, restauracja, apteka,
	/// salonPieknosci, teatr and shop-menu controls are hidden; StartNiePraca and StartTakPraca
	/// clear the flags after two seconds.
	/// </summary>
	private bool niePraca;
	private bool takPraca;
	public Vector2 wymaganyZawodSize;
	public Vector2 wymaganyZawodOffset;
	public Vector2 akcjaButtonSize;
	public Vector2 akcjaButtonOffset;
	/// <summary>
	/// Selects the second university page and its background; the close buttons reset it.
	/// </summary>
	public bool uniwersytetStrona2;
	public Texture2D kropkaZielonaTexture;
	public Texture2D kropkaZoltaTexture;
	/// <summary>
	/// Progress-dot layout: dot i is drawn at x = kropkaStartPoint.x + i * kropkaOdstep, so with a
	/// start of 100 and a spacing of 30 the fourth dot (i = 3) sits at 190.
	/// </summary>
	public Vector2 kropkaSize;
	public int kropkaOdstep;
	public Vector2 kropkaStartPoint;
	/// <summary>
	/// Course prices by slot: 0 to 3 for the page-one courses and 4 to 7 for page two, so eight
	/// entries are needed.
	/// </summary>
	public int[] cenaKursu;
	/// <summary>
	/// Played through this object's AudioSource on each shop purchase.
	/// </summary>
	public AudioClip kasaSound;
	/// <summary>
	/// Three lock textures, chosen by StartBlokada when statGlod, statEnergia or statHigiena is 0.
	/// </summary>
	public Texture2D[] blokadaTextures;
	public Texture2D blokadaTexture;
	public Vector2 blokadaSize;
	public Vector2 blokadaOffset;
	/// <summary>
	/// True for one second after StartBlokada; it hides the same controls as niePraca.
	/// </summary>
	public bool blokada;
	/// <summary>
	/// Full-screen board shown once per building in scenario 1, until its close button is released.
	/// </summary>
	public Texture2D planszaPowitalna;
	/// <summary>
	/// Drawing size in pixels and top-left offset, computed by ScaleGUI and read by OnGUI to build
	/// GUI.matrix.
	/// </summary>
	private float screenWidth;
	private float screenHeight;
	private float targetRatio;
	private float currentRatio;
	private float scaleRatio;
	private float guiOffsetX;
	private float guiOffsetY;

	/// <summary>
	/// Sets the starting state: the shop on its category menu, no film or job picked, the clock
	/// coroutine free to start, empty tooltips and the 4:3 target ratio.
	/// </summary>
	public BudynkiGUIControllerPozaMiastem() : base()
	{
		this.sklep = true;
		this.film = -1;
		this.firstTime = true;
		this.pracaWybrana = -1;
		this.statystykiTooltipText = String.Empty;
		this.sklepDzialTooltipText = String.Empty;
		// 1.3333334 is 4/3 as a float; ScaleGUI divides it by the screen ratio.
		this.targetRatio = 1.3333334f;
	}

	/// <summary>
	/// Runs before the first OnGUI, so the first GUI.matrix is built from the real screen size and
	/// not from the zero defaults of the screen fields.
	/// </summary>
	public virtual void Awake()
	{
		this.ScaleGUI();
	}

	/// <summary>
	/// Runs once for each GUI event, so every check repeats for layout, repaint and input events.
	/// Branch order decides what is shown: a welcome board replaces everything else, the clock and
	/// department screens replace the main background, and later blocks draw over earlier ones.
	/// </summary>
	public virtual void OnGUI()
	{
		// Scales design coordinates by screen size over design resolution, then adds the ScaleGUI
		// offset. With HorizontalResolution 1024 and a 1440-wide drawing area offset by 240,
		// design x 512 lands at 512 * 1.40625 + 240 = 960, the centre of a 1920-pixel screen.
		GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0f),
			Quaternion.identity, new Vector3(screenWidth / HorizontalResolution, screenHeight / VerticalResolution,
				1f));
		// Named styles such as "przyciskZamknij", "kasa", "znaczekZielony" and "NazwaGracza" are
		// looked up in this skin, so guiSkin must define them.
		GUI.skin = this.guiSkin;
		// In scenario 1, each building shows its welcome board until its own GUI_miasto_park
		// plansza flag becomes non-zero; while a board is up, nothing else of the building is
		// drawn. The following branches differ only in the building they test and the flag they
		// read and set.
		if (GUI_miasto_park.scenariusz == 1 && this.budynekGUI == budynki.sklep &&
		    GUI_miasto_park.planszaSklep == 0)
		{
			GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.planszaPowitalna);
			// Both checks are needed: GUI.Button reports the click, and Input.GetMouseButtonUp(0)
			// limits it to the frame in which the left button is released. Setting the flag to 1
			// makes the next pass skip this branch.
			if (GUI.Button(
				    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
				    String.Empty, "przyciskZamknij"))
				if (Input.GetMouseButtonUp(0))
					GUI_miasto_park.planszaSklep = 1;
		}
		else if (GUI_miasto_park.scenariusz == 1 && this.budynekGUI == budynki.szkola &&
		         GUI_miasto_park.planszaSzkola == 0)
		{
			GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.planszaPowitalna);
			if (GUI.Button(
				    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
				    String.Empty, "przyciskZamknij"))
				if (Input.GetMouseButtonUp(0))
					GUI_miasto_park.planszaSzkola = 1;
		}
		else if (GUI_miasto_park.scenariusz == 1 && this.budynekGUI == budynki.apteka &&
		         GUI_miasto_park.planszaApteka == 0)
		{
			GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.planszaPowitalna);
			if (GUI.Button(
				    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
				    String.Empty, "przyciskZamknij"))
				if (Input.GetMouseButtonUp(0))
					GUI_miasto_park.planszaApteka = 1;
		}
		else if (GUI_miasto_park.scenariusz == 1 && this.budynekGUI == budynki.salonPieknosci &&
		         GUI_miasto_park.planszaSalonPieknosci == 0)
		{
			GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.planszaPowitalna);
			if (GUI.Button(
				    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
				    String.Empty, "przyciskZamknij"))
				if (Input.GetMouseButtonUp(0))
					GUI_miasto_park.planszaSalonPieknosci = 1;
		}
		else if (GUI_miasto_park.scenariusz == 1 && this.budynekGUI == budynki.teatr &&
		         GUI_miasto_park.planszaTeatr == 0)
		{
			GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.planszaPowitalna);
			if (GUI.Button(
				    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
				    String.Empty, "przyciskZamknij"))
				if (Input.GetMouseButtonUp(0))
					GUI_miasto_park.planszaTeatr = 1;
		}
		else if (GUI_miasto_park.scenariusz == 1 && this.budynekGUI == budynki.placZabaw &&
		         GUI_miasto_park.planszaPlacZabaw == 0)
		{
			GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.planszaPowitalna);
			if (GUI.Button(
				    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
				    String.Empty, "przyciskZamknij"))
				if (Input.GetMouseButtonUp(0))
					GUI_miasto_park.planszaPlacZabaw = 1;
		}
		else if (GUI_miasto_park.scenariusz == 1 && this.budynekGUI == budynki.biblioteka &&
		         GUI_miasto_park.planszaBiblioteka == 0)
		{
			GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.planszaPowitalna);
			if (GUI.Button(
				    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
				    String.Empty, "przyciskZamknij"))
				if (Input.GetMouseButtonUp(0))
					GUI_miasto_park.planszaBiblioteka = 1;
		}
		else if (GUI_miasto_park.scenariusz == 1 && this.budynekGUI == budynki.uniwersytet &&
		         GUI_miasto_park.planszaUniwersytet == 0)
		{
			GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.planszaPowitalna);
			if (GUI.Button(
				    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
				    String.Empty, "przyciskZamknij"))
				if (Input.GetMouseButtonUp(0))
					GUI_miasto_park.planszaUniwersytet = 1;
		}
		else if (GUI_miasto_park.scenariusz == 1 && this.budynekGUI == budynki.kawiarnia &&
		         GUI_miasto_park.planszaKawiarnia == 0)
		{
			GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.planszaPowitalna);
			if (GUI.Button(
				    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
				    String.Empty, "przyciskZamknij"))
				if (Input.GetMouseButtonUp(0))
					GUI_miasto_park.planszaKawiarnia = 1;
		}
		else if (GUI_miasto_park.scenariusz == 1 && this.budynekGUI == budynki.restauracja &&
		         GUI_miasto_park.planszaRestauracja == 0)
		{
			GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.planszaPowitalna);
			if (GUI.Button(
				    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
				    String.Empty, "przyciskZamknij"))
				if (Input.GetMouseButtonUp(0))
					GUI_miasto_park.planszaRestauracja = 1;
		}
		else if (GUI_miasto_park.scenariusz == 1 && this.budynekGUI == budynki.dyskoteka &&
		         GUI_miasto_park.planszaDyskoteka == 0)
		{
			GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.planszaPowitalna);
			if (GUI.Button(
				    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
				    String.Empty, "przyciskZamknij"))
				if (Input.GetMouseButtonUp(0))
					GUI_miasto_park.planszaDyskoteka = 1;
		}
		else if (GUI_miasto_park.scenariusz == 1 && this.budynekGUI == budynki.cyrk &&
		         GUI_miasto_park.planszaCyrk == 0)
		{
			GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.planszaPowitalna);
			if (GUI.Button(
				    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
				    String.Empty, "przyciskZamknij"))
				if (Input.GetMouseButtonUp(0))
					GUI_miasto_park.planszaCyrk = 1;
		}
		else
		{
			// The main background and the close button belong to the plain building screen; an
			// open department or a running time pass draws its own background instead, and the
			// clock screen has no close button.
			if (!this.jedzenie && !this.zabawki && !this.prezenty && !this.higiena && !this.czas)
			{
				if (!this.uniwersytetStrona2)
					GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.tloTexture);
				else
					GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.tloTexture2);
				// The close button appears only outside the tutorial or at tutorial step 68; at
				// any other non-zero step this screen has no way out.
				if (GUI_miasto_park.tutorial == 0 || GUI_miasto_park.tutorial == 68)
					if (GUI.Button(
						    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
						    String.Empty, "przyciskZamknij"))
						if (Input.GetMouseButtonUp(0))
						{
							// Closing forgets the theatre and job selection, drops pending stat
							// gains and the university page, then sends Hide to this object's
							// components. No shop flags are touched, since this branch only runs
							// with no department open.
							this.film = -1;
							this.pracaWybrana = -1;
							this.glodTemp = 0;
							this.energiaTemp = 0;
							this.higienaTemp = 0;
							this.urodaTemp = 0;
							this.uniwersytetStrona2 = false;
							gameObject.SendMessage("Hide");
						}
			}
			else if (this.jedzenie)
				GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.sklepTloTextures[0]);
			else if (this.zabawki)
				GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.sklepTloTextures[1]);
			else if (this.prezenty)
				GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.sklepTloTextures[2]);
			else if (this.higiena)
				GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.sklepTloTextures[3]);
			else if (this.czas)
			{
				// Clock screen for a time pass: its background, the current frame zegarProgress
				// and the result text set by the action.
				GUI.Label(new Rect(0f, 0f, 1024f, 768f), this.czasTloTexture);
				GUI.Label(
					new Rect(this.zegarOffset.x, this.zegarOffset.y, this.zegarSize.x, this.zegarSize.y),
					this.zegarTextures[this.zegarProgress]);
				GUI.Label(
					new Rect(this.statystykiTooltipOffset.x, this.statystykiTooltipOffset.y,
						this.statystykiTooltipSize.x, this.statystykiTooltipSize.y),
					this.statystykiTooltipText, "statystykiTooltip");
				// OnGUI runs several times per frame, so firstTime lets only one StartAnimCzas
				// coroutine start per time pass.
				if (this.firstTime)
				{
					StartCoroutine(this.StartAnimCzas(this.iloscObrotow));
					this.firstTime = false;
				}
			}

			// The cash counter is hidden on the shop's category menu and shown on other building
			// screens and inside a department.
			if (this.budynekGUI != budynki.sklep || !this.sklep)
			{
				// placZabaw, szkola and biblioteka show no cash counter, and neither does the
				// clock screen.
				if (this.budynekGUI != budynki.placZabaw && this.budynekGUI != budynki.szkola &&
				    this.budynekGUI != budynki.biblioteka && !this.czas)
					if (!this.jedzenie && !this.zabawki && !this.prezenty && !this.higiena)
					{
						// Outside a department the counter sits 240 units left of its configured
						// offset, so a kasaTextureOffset.x of 800 draws it at x 560; inside a
						// department it uses the offset as given.
						GUI.Label(
							new Rect(this.kasaTextureOffset.x - 240, this.kasaTextureOffset.y,
								this.kasaTextureSize.x, this.kasaTextureSize.y), String.Empty, "kasaIkona");
						GUI.Label(
							new Rect(this.kasaTextOffset.x - 240, this.kasaTextOffset.y,
								this.kasaTextSize.x, this.kasaTextSize.y),
							GUI_miasto_park.kasa_total.ToString(), "kasa");
					}
					else
					{
						GUI.Label(
							new Rect(this.kasaTextureOffset.x, this.kasaTextureOffset.y,
								this.kasaTextureSize.x, this.kasaTextureSize.y), String.Empty, "kasaIkona");
						GUI.Label(
							new Rect(this.kasaTextOffset.x, this.kasaTextOffset.y,
								this.kasaTextSize.x, this.kasaTextSize.y),
							GUI_miasto_park.kasa_total.ToString(), "kasa");
					}
			}

			// For apteka, restauracja and salonPieknosci, tutorial steps 66, 67 and 68 each
			// overlay one image at half its size; a 300 by 200 texture is drawn 150 by 100. These
			// buildings draw their buying controls only at tutorial 0, so during these steps only
			// the overlay, the cash counter and, at step 68, the close button appear.
			if (this.budynekGUI == budynki.apteka || this.budynekGUI == budynki.restauracja ||
			    this.budynekGUI == budynki.salonPieknosci)
				if (GUI_miasto_park.tutorial == 66)
					GUI.Label(
						new Rect(this.tutorial_offset[0].x, this.tutorial_offset[0].y,
							this.tutorial_images[0].width / 2, this.tutorial_images[0].height / 2),
						this.tutorial_images[0]);
				else if (GUI_miasto_park.tutorial == 67)
					GUI.Label(
						new Rect(this.tutorial_offset[1].x, this.tutorial_offset[1].y,
							this.tutorial_images[1].width / 2, this.tutorial_images[1].height / 2),
						this.tutorial_images[1]);
				else if (GUI_miasto_park.tutorial == 68)
					GUI.Label(
						new Rect(this.tutorial_offset[2].x, this.tutorial_offset[2].y,
							this.tutorial_images[2].width / 2, this.tutorial_images[2].height / 2),
						this.tutorial_images[2]);

			// The library action is free: it sends AddWiedza 5 at once, sets
			// CzasController.zmiejszWiedza to 1 and starts a one-turn time pass. Gains sent
			// directly, as here, do not wait for the clock, unlike the *Temp values.
			if (this.budynekGUI == budynki.biblioteka && !this.czas)
				if (GUI.Button(
					    new Rect(this.akcjaButtonOffset.x, this.akcjaButtonOffset.y,
						    this.akcjaButtonSize.x, this.akcjaButtonSize.y), String.Empty,
					    "akcjaButtonBiblioteka"))
					if (Input.GetMouseButtonUp(0))
					{
						this.guiLink.SendMessage("AddWiedza", 5);
						this.statystykiTooltipText = "+5 KNOWLEDGE";
						CzasController.zmiejszWiedza = 1;
						this.iloscObrotow = 1;
						this.czas = true;
					}

			// The circus button is drawn even when the player cannot pay, but a click with less
			// than 40 in kasa_total does nothing. zmiejszTowarzyskosc is raised by 2 rather than
			// set, so repeated visits add up.
			if (this.budynekGUI == budynki.cyrk && !this.czas)
				if (GUI.Button(
					    new Rect(this.akcjaButtonOffset.x, this.akcjaButtonOffset.y,
						    this.akcjaButtonSize.x, this.akcjaButtonSize.y), String.Empty,
					    "akcjaButtonCyrk"))
					if (Input.GetMouseButtonUp(0))
						if (GUI_miasto_park.kasa_total >= 40)
						{
							GUI_miasto_park.kasa_total -= 40;
							this.guiLink.SendMessage("AddTowarzyskosc", 10);
							this.statystykiTooltipText = "+10 SOCIABILITY";
							CzasController.zmiejszTowarzyskosc += 2;
							this.iloscObrotow = 1;
							this.czas = true;
						}

			// Same pattern as the circus: it costs 50, gives AddTowarzyskosc 20 and raises
			// zmiejszTowarzyskosc by 5.
			if (this.budynekGUI == budynki.dyskoteka && !this.czas)
				if (GUI.Button(
					    new Rect(this.akcjaButtonOffset.x, this.akcjaButtonOffset.y,
						    this.akcjaButtonSize.x, this.akcjaButtonSize.y), String.Empty,
					    "akcjaButtonDyskoteka"))
					if (Input.GetMouseButtonUp(0))
						if (GUI_miasto_park.kasa_total >= 50)
						{
							GUI_miasto_park.kasa_total -= 50;
							this.guiLink.SendMessage("AddTowarzyskosc", 20);
							this.statystykiTooltipText = "+20 SOCIABILITY";
							CzasController.zmiejszTowarzyskosc += 5;
							this.iloscObrotow = 1;
							this.czas = true;
						}

			// Free action that sends AddKondycja 5 and sets CzasController.zmiejszKondycja to 1;
			// it is hidden while niePraca, takPraca or blokada is set.
			if (this.budynekGUI == budynki.placZabaw && !this.czas && !this.niePraca && !this.takPraca &&
			    !this.blokada)
				if (GUI.Button(
					    new Rect(this.akcjaButtonOffset.x, this.akcjaButtonOffset.y,
						    this.akcjaButtonSize.x, this.akcjaButtonSize.y), String.Empty,
					    "akcjaButtonPlacZabaw"))
					if (Input.GetMouseButtonUp(0))
					{
						CzasController.zmiejszKondycja = 1;
						this.guiLink.SendMessage("AddKondycja", 5);
						this.statystykiTooltipText = "+5 CONDITION";
						this.iloscObrotow = 1;
						this.czas = true;
					}

			// Works like the library but gives 10, and is also hidden while niePraca, takPraca or
			// blokada is set.
			if (this.budynekGUI == budynki.szkola && !this.czas && !this.niePraca && !this.takPraca &&
			    !this.blokada)
				if (GUI.Button(
					    new Rect(this.akcjaButtonOffset.x, this.akcjaButtonOffset.y,
						    this.akcjaButtonSize.x, this.akcjaButtonSize.y), String.Empty,
					    "akcjaButtonSzkola"))
					if (Input.GetMouseButtonUp(0))
					{
						this.guiLink.SendMessage("AddWiedza", 10);
						this.statystykiTooltipText = "+10 KNOWLEDGE";
						CzasController.zmiejszWiedza = 1;
						this.iloscObrotow = 1;
						this.czas = true;
					}

			// University screen, drawn only outside a time pass. Each page offers four enrolment
			// buttons in the same four slots. A button appears only when that profession's
			// GUI_miasto_park zawod flag is not 1, no course is running (biezacyKurs is "brak"),
			// kasa_total covers its cenaKursu entry and the course's stat thresholds are met.
			if (this.budynekGUI == budynki.uniwersytet && !this.czas)
			{
				// praca follows GUI_miasto_park.zawod on every university pass.
				this.praca = GUI_miasto_park.zawod;
				if (!this.uniwersytetStrona2)
				{
					// Switches to page two on release; page two has a matching back arrow.
					if (GUI.Button(
						    new Rect(this.uniwersytetButtonDalej2Offset.x, this.uniwersytetButtonDalej2Offset.y,
							    this.uniwersytetButtonDalej2Size.x, this.uniwersytetButtonDalej2Size.y),
						    String.Empty, "strzalkaDalej"))
						if (Input.GetMouseButtonUp(0))
							this.uniwersytetStrona2 = true;
					// Fryzjer has no stat requirement. Enrolling stores the course name in
					// biezacyKurs, which hides every enrolment button from then on, charges
					// cenaKursu[0] and sends AddWiedza 5.
					if (GUI_miasto_park.zawodFryzjer != 1 &&
					    GUI_miasto_park.biezacyKurs == "brak" &&
					    GUI_miasto_park.kasa_total >= this.cenaKursu[0])
						if (GUI.Button(
							    new Rect(this.uniwersytetZapiszSieOffset[0].x, this.uniwersytetZapiszSieOffset[0].y,
								    this.uniwersytetZapiszSieSize.x, this.uniwersytetZapiszSieSize.y),
							    String.Empty, "uniwersytetZapiszSie"))
							if (Input.GetMouseButtonUp(0))
							{
								GUI_miasto_park.biezacyKurs = "fryzjer";
								GUI_miasto_park.kasa_total -= this.cenaKursu[0];
								this.guiLink.SendMessage("AddWiedza", 5);
							}

					// Lekarz also needs statWiedza 700 and statKondycja 300.
					if (GUI_miasto_park.zawodLekarz != 1 &&
					    GUI_miasto_park.biezacyKurs == "brak" &&
					    GUI_miasto_park.kasa_total >= this.cenaKursu[1] &&
					    GUI_miasto_park.statWiedza >= 700 &&
					    GUI_miasto_park.statKondycja >= 300)
						if (GUI.Button(
							    new Rect(this.uniwersytetZapiszSieOffset[1].x, this.uniwersytetZapiszSieOffset[1].y,
								    this.uniwersytetZapiszSieSize.x, this.uniwersytetZapiszSieSize.y),
							    String.Empty, "uniwersytetZapiszSie"))
							if (Input.GetMouseButtonUp(0))
							{
								GUI_miasto_park.biezacyKurs = "lekarz";
								GUI_miasto_park.kasa_total -= this.cenaKursu[1];
								this.guiLink.SendMessage("AddWiedza", 5);
							}

					// Nauczyciel needs statWiedza 700 and statTowarzyskosc 300; statTowarzyskosc
					// is read and compared through the Boo and UnityScript runtime helpers instead
					// of a direct comparison. GUI.Button sits at the end of the && chain, so it is
					// drawn only when every earlier condition holds, the same effect as the nested
					// if used for the other courses.
					if (GUI_miasto_park.zawodNauczyciel != 1 &&
					    GUI_miasto_park.biezacyKurs == "brak" &&
					    GUI_miasto_park.kasa_total >= this.cenaKursu[2] &&
					    GUI_miasto_park.statWiedza >= 700 &&
					    RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(typeof(GUI_miasto_park), "statTowarzyskosc"), 300)) &&
					    GUI.Button(
						    new Rect(this.uniwersytetZapiszSieOffset[2].x, this.uniwersytetZapiszSieOffset[2].y,
							    this.uniwersytetZapiszSieSize.x, this.uniwersytetZapiszSieSize.y),
						    String.Empty, "uniwersytetZapiszSie"))
						if (Input.GetMouseButtonUp(0))
						{
							GUI_miasto_park.biezacyKurs = "nauczyciel";
							GUI_miasto_park.kasa_total -= this.cenaKursu[2];
							this.guiLink.SendMessage("AddWiedza", 5);
						}

					// Kelner has no stat requirement and uses slot 3 and cenaKursu[3].
					if (GUI_miasto_park.zawodKelner != 1 &&
					    GUI_miasto_park.biezacyKurs == "brak" &&
					    GUI_miasto_park.kasa_total >= this.cenaKursu[3])
						if (GUI.Button(
							    new Rect(this.uniwersytetZapiszSieOffset[3].x, this.uniwersytetZapiszSieOffset[3].y,
								    this.uniwersytetZapiszSieSize.x, this.uniwersytetZapiszSieSize.y),
							    String.Empty, "uniwersytetZapiszSie"))
							if (Input.GetMouseButtonUp(0))
							{
								GUI_miasto_park.biezacyKurs = "kelner";
								GUI_miasto_park.kasa_total -= this.cenaKursu[3];
								this.guiLink.SendMessage("AddWiedza", 5);
							}
				}
				else
				{
					if (GUI.Button(
						    new Rect(this.uniwersytetButtonDalej1Offset.x, this.uniwersytetButtonDalej1Offset.y,
							    this.uniwersytetButtonDalej1Size.x, this.uniwersytetButtonDalej1Size.y),
						    String.Empty, "strzalkaPowrot"))
						if (Input.GetMouseButtonUp(0))
							this.uniwersytetStrona2 = false;
					// Kucharz needs statWiedza 500; the page-two courses reuse slots 0 to 3 with
					// cenaKursu[4] to cenaKursu[7].
					if (GUI_miasto_park.zawodKucharz != 1 &&
					    GUI_miasto_park.biezacyKurs == "brak" &&
					    GUI_miasto_park.kasa_total >= this.cenaKursu[4] &&
					    GUI_miasto_park.statWiedza >= 500)
						if (GUI.Button(
							    new Rect(this.uniwersytetZapiszSieOffset[0].x, this.uniwersytetZapiszSieOffset[0].y,
								    this.uniwersytetZapiszSieSize.x, this.uniwersytetZapiszSieSize.y),
							    String.Empty, "uniwersytetZapiszSie"))
							if (Input.GetMouseButtonUp(0))
							{
								GUI_miasto_park.biezacyKurs = "kucharz";
								GUI_miasto_park.kasa_total -= this.cenaKursu[4];
								this.guiLink.SendMessage("AddWiedza", 5);
							}

					// Trener needs statKondycja 700 and statTowarzyskosc 300, read through the
					// runtime helpers as for nauczyciel.
					if (GUI_miasto_park.zawodTrener != 1 &&
					    GUI_miasto_park.biezacyKurs == "brak" &&
					    GUI_miasto_park.kasa_total >= this.cenaKursu[5] &&
					    GUI_miasto_park.statKondycja >= 700 &&
					    RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(typeof(GUI_miasto_park), "statTowarzyskosc"), 300)) &&
					    GUI.Button(
						    new Rect(this.uniwersytetZapiszSieOffset[1].x, this.uniwersytetZapiszSieOffset[1].y,
							    this.uniwersytetZapiszSieSize.x, this.uniwersytetZapiszSieSize.y),
						    String.Empty, "uniwersytetZapiszSie"))
						if (Input.GetMouseButtonUp(0))
						{
							GUI_miasto_park.biezacyKurs = "trener";
							GUI_miasto_park.kasa_total -= this.cenaKursu[5];
							this.guiLink.SendMessage("AddWiedza", 5);
						}

					// Aktor needs statUroda 700 and statTowarzyskosc 500.
					if (GUI_miasto_park.zawodAktor != 1 &&
					    GUI_miasto_park.biezacyKurs == "brak" &&
					    GUI_miasto_park.kasa_total >= this.cenaKursu[6] &&
					    GUI_miasto_park.statUroda >= 700 &&
					    GUI_miasto_park.statTowarzyskosc >= 500)
						if (GUI.Button(
							    new Rect(this.uniwersytetZapiszSieOffset[2].x, this.uniwersytetZapiszSieOffset[2].y,
								    this.uniwersytetZapiszSieSize.x, this.uniwersytetZapiszSieSize.y),
							    String.Empty, "uniwersytetZapiszSie"))
							if (Input.GetMouseButtonUp(0))
							{
								GUI_miasto_park.biezacyKurs = "aktor";
								GUI_miasto_park.kasa_total -= this.cenaKursu[6];
								this.guiLink.SendMessage("AddWiedza", 5);
							}

					// Handlowiec has no stat requirement and uses slot 3 with cenaKursu[7].
					if (GUI_miasto_park.zawodHandlowiec != 1 &&
					    GUI_miasto_park.biezacyKurs == "brak" &&
					    GUI_miasto_park.kasa_total >= this.cenaKursu[7])
						if (GUI.Button(
							    new Rect(this.uniwersytetZapiszSieOffset[3].x, this.uniwersytetZapiszSieOffset[3].y,
								    this.uniwersytetZapiszSieSize.x, this.uniwersytetZapiszSieSize.y),
							    String.Empty, "uniwersytetZapiszSie"))
							if (Input.GetMouseButtonUp(0))
							{
								GUI_miasto_park.biezacyKurs = "handlowiec";
								GUI_miasto_park.kasa_total -= this.cenaKursu[7];
								this.guiLink.SendMessage("AddWiedza", 5);
							}
				}

				// While a course runs, the attend button, the course name and a ten-dot progress
				// bar are shown on both pages.
				if (GUI_miasto_park.biezacyKurs != "brak")
				{
					if (GUI.Button(
						    new Rect(this.uniwersytetIdzNaKursOffset.x, this.uniwersytetIdzNaKursOffset.y,
							    this.uniwersytetIdzNaKursSize.x, this.uniwersytetIdzNaKursSize.y),
						    String.Empty, "uniwersytetIdzNaKurs"))
						if (Input.GetMouseButtonUp(0))
						{
							// An attend click is refused with a one-second lock when statGlod,
							// statEnergia or statHigiena is 0, tested in that order, so
							// StartBlokada gets 0, 1 or 2. Otherwise the session gives AddWiedza
							// 1, costs 5 of each of the three stats and adds one to kursCzas
							// before the time pass.
							if (GUI_miasto_park.statGlod == 0)
								StartCoroutine(this.StartBlokada(0));
							else if (GUI_miasto_park.statEnergia == 0)
								StartCoroutine(this.StartBlokada(1));
							else if (GUI_miasto_park.statHigiena == 0)
								StartCoroutine(this.StartBlokada(2));
							else
							{
								this.guiLink.SendMessage("AddWiedza", 1);
								this.guiLink.SendMessage("SubGlod", 5);
								this.guiLink.SendMessage("SubEnergia", 5);
								this.guiLink.SendMessage("SubHigiena", 5);
								// StartAnimCzas completes the course when kursCzas is 30 at the
								// end of a university time pass, so thirty sessions finish one
								// course.
								GUI_miasto_park.kursCzas += 1;
								CzasController.zmiejszWiedza = 1;
								this.iloscObrotow = 1;
								this.czas = true;
							}
						}

					GUI.Label(
						new Rect(this.uniwersytetBiezacyKursOffset.x, this.uniwersytetBiezacyKursOffset.y,
							this.uniwersytetBiezacyKursSize.x, this.uniwersytetBiezacyKursSize.y),
						this.uniwersytetBiezacyKursTexture);
					GUI.Label(
						new Rect(this.uniwersytetBiezacyKursTextOffset.x, this.uniwersytetBiezacyKursTextOffset.y,
							this.uniwersytetBiezacyKursTextSize.x, this.uniwersytetBiezacyKursTextSize.y),
						GUI_miasto_park.biezacyKurs, "uniwersytetBiezacyKurs");
					GUI.Label(
						new Rect(this.uniwersytetPoleOffset.x, this.uniwersytetPoleOffset.y,
							this.uniwersytetPoleSize.x, this.uniwersytetPoleSize.y),
						this.uniwersytetPoleTexture);
					// Dots with an index below kursCzas / 3 are green and the rest yellow: at
					// kursCzas 15 the first five are green, and at 30 all ten are.
					for (var i = 0; i < 10; i++)
						if (i < GUI_miasto_park.kursCzas / 3)
							GUI.DrawTexture(new Rect(
									i * this.kropkaOdstep + this.kropkaStartPoint.x, this.kropkaStartPoint.y,
									this.kropkaSize.x, kropkaSize.y),
								this.kropkaZielonaTexture);
						else
							GUI.DrawTexture(new Rect(
									i * this.kropkaOdstep + this.kropkaStartPoint.x, this.kropkaStartPoint.y,
									this.kropkaSize.x, kropkaSize.y),
								this.kropkaZoltaTexture);
				}
			}

			// Three drinks with GUIContent tooltips; each button is drawn only when affordable.
			// Buying charges the price, stores the amount for AddGlod in glodTemp and starts a
			// one-turn time pass. The result text shows glodTemp / 10, so 70 reads +7.
			if (this.budynekGUI == budynki.kawiarnia && !this.czas && !this.niePraca && !this.takPraca &&
			    !this.blokada)
			{
				if (GUI_miasto_park.kasa_total >= 25 &&
				    GUI.Button(
					    new Rect(this.kawiarniaNapojeOffset[0].x, this.kawiarniaNapojeOffset[0].y,
						    this.kawiarniaNapojeSize.x, this.kawiarniaNapojeSize.y),
					    new GUIContent(String.Empty, this.kawiarniaNapoje[0]), "kawiarniaKawa1"))
					if (Input.GetMouseButtonUp(0))
					{
						GUI_miasto_park.kasa_total -= 25;
						this.glodTemp = 70;
						this.statystykiTooltipText = "+7 HUNGER/THIRST";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				if (GUI_miasto_park.kasa_total >= 20 &&
				    GUI.Button(
					    new Rect(this.kawiarniaNapojeOffset[1].x, this.kawiarniaNapojeOffset[1].y,
						    this.kawiarniaNapojeSize.x, this.kawiarniaNapojeSize.y),
					    new GUIContent(String.Empty, this.kawiarniaNapoje[1]), "kawiarniaKawa2"))
					if (Input.GetMouseButtonUp(0))
					{
						GUI_miasto_park.kasa_total -= 20;
						this.glodTemp = 50;
						this.statystykiTooltipText = "+5 HUNGER/THIRST";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				if (GUI_miasto_park.kasa_total >= 15 &&
				    GUI.Button(
					    new Rect(this.kawiarniaNapojeOffset[2].x, this.kawiarniaNapojeOffset[2].y,
						    this.kawiarniaNapojeSize.x, this.kawiarniaNapojeSize.y),
					    new GUIContent(String.Empty, this.kawiarniaNapoje[2]), "kawiarniaKawa3"))
					if (Input.GetMouseButtonUp(0))
					{
						GUI_miasto_park.kasa_total -= 15;
						this.glodTemp = 30;
						this.statystykiTooltipText = "+3 HUNGER/THIRST";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				// The tooltip background and GUI.tooltip are drawn after the buttons because
				// GUI.tooltip only holds the tooltip of a control drawn earlier in the same pass.
				GUI.Label(
					new Rect(this.tooltipTloOffset.x, this.tooltipTloOffset.y,
						this.tooltipTloSize.x, this.tooltipTloSize.y),
					this.tooltipTlo);
				GUI.Label(
					new Rect(this.tooltipOpisOffset.x - 50, this.tooltipOpisOffset.y, this.tooltipOpisSize.x,
						this.tooltipOpisSize.y), GUI.tooltip, "kasa");
			}

			// Same pattern as the drinks, with prices 25, 30 and 45 for glodTemp 50, 70 and 100,
			// and drawn only at tutorial 0.
			if (this.budynekGUI == budynki.restauracja && !this.czas && !this.niePraca && !this.takPraca &&
			    !this.blokada && GUI_miasto_park.tutorial == 0)
			{
				if (GUI_miasto_park.kasa_total >= 25 && GUI.Button(
					    new Rect(this.restauracjaDaniaOffset[0].x, this.restauracjaDaniaOffset[0].y,
						    this.restauracjaDaniaSize.x, this.restauracjaDaniaSize.y),
					    new GUIContent(String.Empty, this.restauracjaPotrawy[0]), "restauracjaDanie1"))
					if (Input.GetMouseButtonUp(0))
					{
						GUI_miasto_park.kasa_total -= 25;
						this.glodTemp = 50;
						this.statystykiTooltipText = "+5 HUNGER/THIRST";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				if (GUI_miasto_park.kasa_total >= 30 && GUI.Button(
					    new Rect(this.restauracjaDaniaOffset[1].x, this.restauracjaDaniaOffset[1].y,
						    this.restauracjaDaniaSize.x, this.restauracjaDaniaSize.y),
					    new GUIContent(String.Empty, this.restauracjaPotrawy[1]), "restauracjaDanie2"))
					if (Input.GetMouseButtonUp(0))
					{
						GUI_miasto_park.kasa_total -= 30;
						this.glodTemp = 70;
						this.statystykiTooltipText = "+7 HUNGER/THIRST";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				if (GUI_miasto_park.kasa_total >= 45 && GUI.Button(
					    new Rect(this.restauracjaDaniaOffset[2].x, this.restauracjaDaniaOffset[2].y,
						    this.restauracjaDaniaSize.x, this.restauracjaDaniaSize.y),
					    new GUIContent(String.Empty, this.restauracjaPotrawy[2]), "restauracjaDanie3"))
					if (Input.GetMouseButtonUp(0))
					{
						GUI_miasto_park.kasa_total -= 45;
						this.glodTemp = 100;
						this.statystykiTooltipText = "+10 HUNGER/THIRST";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				GUI.Label(
					new Rect(this.tooltipTloOffset.x, this.tooltipTloOffset.y,
						this.tooltipTloSize.x, this.tooltipTloSize.y),
					this.tooltipTlo);
				GUI.Label(
					new Rect(this.tooltipOpisOffset.x - 50, this.tooltipOpisOffset.y, this.tooltipOpisSize.x,
						this.tooltipOpisSize.y), GUI.tooltip, "kasa");
			}

			// Five treatments at 30 each, drawn only at tutorial 0. Each sends Lecz with its
			// number 1 to 5 at once, before the clock, and stores no pending gain.
			if (this.budynekGUI == budynki.apteka && !this.czas && !this.niePraca && !this.takPraca &&
			    !this.blokada && GUI_miasto_park.tutorial == 0)
			{
				if (GUI_miasto_park.kasa_total >= 30 && GUI.Button(
					    new Rect(this.aptekaLekarstwaOffset[0].x, this.aptekaLekarstwaOffset[0].y,
						    this.aptekaLekarstwaSize.x, this.aptekaLekarstwaSize.y),
					    new GUIContent(String.Empty, this.aptekaLekarstwa[0]), "aptekaLekarstwo1"))
					if (Input.GetMouseButtonUp(0))
					{
						this.guiLink.SendMessage("Lecz", 1);
						GUI_miasto_park.kasa_total -= 30;
						this.statystykiTooltipText = "Stomach ache treatment";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				if (GUI_miasto_park.kasa_total >= 30 && GUI.Button(
					    new Rect(this.aptekaLekarstwaOffset[1].x, this.aptekaLekarstwaOffset[1].y,
						    this.aptekaLekarstwaSize.x, this.aptekaLekarstwaSize.y),
					    new GUIContent(String.Empty, this.aptekaLekarstwa[1]), "aptekaLekarstwo2"))
					if (Input.GetMouseButtonUp(0))
					{
						this.guiLink.SendMessage("Lecz", 2);
						GUI_miasto_park.kasa_total -= 30;
						this.statystykiTooltipText = "Cut treatment";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				if (GUI_miasto_park.kasa_total >= 30 && GUI.Button(
					    new Rect(this.aptekaLekarstwaOffset[2].x, this.aptekaLekarstwaOffset[2].y,
						    this.aptekaLekarstwaSize.x, this.aptekaLekarstwaSize.y),
					    new GUIContent(String.Empty, this.aptekaLekarstwa[2]), "aptekaLekarstwo3"))
					if (Input.GetMouseButtonUp(0))
					{
						this.guiLink.SendMessage("Lecz", 3);
						GUI_miasto_park.kasa_total -= 30;
						this.statystykiTooltipText = "Headache treatment";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				if (GUI_miasto_park.kasa_total >= 30 && GUI.Button(
					    new Rect(this.aptekaLekarstwaOffset[3].x, this.aptekaLekarstwaOffset[3].y,
						    this.aptekaLekarstwaSize.x, this.aptekaLekarstwaSize.y),
					    new GUIContent(String.Empty, this.aptekaLekarstwa[3]), "aptekaLekarstwo4"))
					if (Input.GetMouseButtonUp(0))
					{
						this.guiLink.SendMessage("Lecz", 4);
						GUI_miasto_park.kasa_total -= 30;
						this.statystykiTooltipText = "Tooth ache treatment";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				if (GUI_miasto_park.kasa_total >= 30 && GUI.Button(
					    new Rect(this.aptekaLekarstwaOffset[4].x, this.aptekaLekarstwaOffset[4].y,
						    this.aptekaLekarstwaSize.x, this.aptekaLekarstwaSize.y),
					    new GUIContent(String.Empty, this.aptekaLekarstwa[4]), "aptekaLekarstwo5"))
					if (Input.GetMouseButtonUp(0))
					{
						this.guiLink.SendMessage("Lecz", 5);
						GUI_miasto_park.kasa_total -= 30;
						this.statystykiTooltipText = "Hair loss treatment";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				GUI.Label(
					new Rect(this.tooltipTloOffset.x, this.tooltipTloOffset.y,
						this.tooltipTloSize.x, this.tooltipTloSize.y),
					this.tooltipTlo);
				GUI.Label(
					new Rect(this.tooltipOpisOffset.x - 50, this.tooltipOpisOffset.y, this.tooltipOpisSize.x,
						this.tooltipOpisSize.y), GUI.tooltip, "kasa");
			}

			// Five services priced 20 to 50 that store higienaTemp and urodaTemp for StartAnimCzas
			// to send after the clock; drawn only at tutorial 0.
			if (this.budynekGUI == budynki.salonPieknosci && !this.czas && !this.niePraca && !this.takPraca &&
			    !this.blokada && GUI_miasto_park.tutorial == 0)
			{
				if (GUI_miasto_park.kasa_total >= 20 && GUI.Button(
					    new Rect(this.salonZabiegiOffset[0].x, this.salonZabiegiOffset[0].y,
						    this.salonZabiegiSize.x, this.salonZabiegiSize.y),
					    new GUIContent(String.Empty, this.salonPieknosciUslugi[0]), "salonStrzyzenie"))
					if (Input.GetMouseButtonUp(0))
					{
						GUI_miasto_park.kasa_total -= 20;
						this.higienaTemp = 30;
						this.urodaTemp = 5;
						this.statystykiTooltipText = "+5 BEAUTY, +3 HYGIENE";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				if (GUI_miasto_park.kasa_total >= 30 && GUI.Button(
					    new Rect(this.salonZabiegiOffset[1].x, this.salonZabiegiOffset[1].y,
						    this.salonZabiegiSize.x, this.salonZabiegiSize.y),
					    new GUIContent(String.Empty, this.salonPieknosciUslugi[1]), "salonModelowanie"))
					if (Input.GetMouseButtonUp(0))
					{
						GUI_miasto_park.kasa_total -= 30;
						this.higienaTemp = 30;
						this.urodaTemp = 10;
						this.statystykiTooltipText = "+10 BEAUTY, +3 HYGIENE";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				if (GUI_miasto_park.kasa_total >= 40 && GUI.Button(
					    new Rect(this.salonZabiegiOffset[2].x, this.salonZabiegiOffset[2].y,
						    this.salonZabiegiSize.x, this.salonZabiegiSize.y),
					    new GUIContent(String.Empty, this.salonPieknosciUslugi[2]), "salonPielegnacja"))
					if (Input.GetMouseButtonUp(0))
					{
						GUI_miasto_park.kasa_total -= 40;
						this.higienaTemp = 70;
						this.urodaTemp = 10;
						this.statystykiTooltipText = "+10 BEAUTY, +7 HYGIENE";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				if (GUI_miasto_park.kasa_total >= 40 && GUI.Button(
					    new Rect(this.salonZabiegiOffset[3].x, this.salonZabiegiOffset[3].y,
						    this.salonZabiegiSize.x, this.salonZabiegiSize.y),
					    new GUIContent(String.Empty, this.salonPieknosciUslugi[3]), "salonCzyszczenie"))
					if (Input.GetMouseButtonUp(0))
					{
						GUI_miasto_park.kasa_total -= 40;
						this.higienaTemp = 70;
						this.urodaTemp = 10;
						this.statystykiTooltipText = "+10 BEAUTY, +7 HYGIENE";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				if (GUI_miasto_park.kasa_total >= 50 && GUI.Button(
					    new Rect(this.salonZabiegiOffset[4].x, this.salonZabiegiOffset[4].y,
						    this.salonZabiegiSize.x, this.salonZabiegiSize.y),
					    new GUIContent(String.Empty, this.salonPieknosciUslugi[4]), "salonMycie"))
					if (Input.GetMouseButtonUp(0))
					{
						// This is the only service that sets CzasController.zmiejszUroda.
						CzasController.zmiejszUroda = 1;
						GUI_miasto_park.kasa_total -= 50;
						this.higienaTemp = 100;
						this.urodaTemp = 10;
						this.statystykiTooltipText = "+20 BEAUTY, +10 HYGIENE";
						this.iloscObrotow = 1;
						this.czas = true;
					}

				GUI.Label(
					new Rect(this.tooltipTloOffset.x, this.tooltipTloOffset.y,
						this.tooltipTloSize.x, this.tooltipTloSize.y),
					this.tooltipTlo);
				GUI.Label(
					new Rect(this.tooltipOpisOffset.x - 50, this.tooltipOpisOffset.y, this.tooltipOpisSize.x,
						this.tooltipOpisSize.y), GUI.tooltip, "kasa");
			}

			// Picking one of the four entries stores its index in film and its price in cena, on
			// the click alone without the mouse-up check. The picked entry is overlaid with the
			// dark texture and its title, and the confirm button appears only when kasa_total
			// covers cena.
			if (this.budynekGUI == budynki.teatr && !this.czas && !this.niePraca && !this.takPraca &&
			    !this.blokada)
			{
				if (GUI.Button(
					    new Rect(this.teatrRepertuarOffset[0].x, this.teatrRepertuarOffset[0].y,
						    this.teatrRepertuarSize.x, this.teatrRepertuarSize.y),
					    this.teatrRepertuarFilmyText[0], "teatrButtonPusty"))
				{
					this.film = 0;
					this.cena = this.teatrRepertuarFilmyCeny[0];
				}

				if (GUI.Button(
					    new Rect(this.teatrRepertuarOffset[1].x, this.teatrRepertuarOffset[1].y,
						    this.teatrRepertuarSize.x, this.teatrRepertuarSize.y),
					    this.teatrRepertuarFilmyText[1], "teatrButtonPusty"))
				{
					this.film = 1;
					this.cena = this.teatrRepertuarFilmyCeny[1];
				}

				if (GUI.Button(
					    new Rect(this.teatrRepertuarOffset[2].x, this.teatrRepertuarOffset[2].y,
						    this.teatrRepertuarSize.x, this.teatrRepertuarSize.y),
					    this.teatrRepertuarFilmyText[2], "teatrButtonPusty"))
				{
					this.film = 2;
					this.cena = this.teatrRepertuarFilmyCeny[2];
				}

				if (GUI.Button(
					    new Rect(this.teatrRepertuarOffset[3].x, this.teatrRepertuarOffset[3].y,
						    this.teatrRepertuarSize.x, this.teatrRepertuarSize.y),
					    this.teatrRepertuarFilmyText[3], "teatrButtonPusty"))
				{
					this.film = 3;
					this.cena = this.teatrRepertuarFilmyCeny[3];
				}

				// film indexes teatrRepertuarOffset and teatrRepertuarFilmyText, so it must stay
				// within 0 to 3; -1 means nothing is picked.
				if (this.film >= 0)
				{
					GUI.Label(
						new Rect(this.teatrRepertuarOffset[this.film].x, this.teatrRepertuarOffset[this.film].y,
							this.teatrRepertuarSize.x, this.teatrRepertuarSize.y),
						this.teatrRepertuarCiemnyTexture);
					GUI.Label(
						new Rect(this.teatrRepertuarOffset[this.film].x, this.teatrRepertuarOffset[this.film].y,
							this.teatrRepertuarSize.x, this.teatrRepertuarSize.y),
						this.teatrRepertuarFilmyText[this.film], "teatrButtonText");
				}

				if (this.film >= 0 && GUI_miasto_park.kasa_total >= this.cena)
					if (GUI.Button(
						    new Rect(this.zatwierdzOffset.x, this.zatwierdzOffset.y,
							    this.zatwierdzSize.x, this.zatwierdzSize.y), String.Empty, "znaczekBialy"))
						if (Input.GetMouseButtonUp(0))
						{
							// Confirming charges the price, sends AddTowarzyskosc 20 at once,
							// raises zmiejszTowarzyskosc by 5 and starts a one-turn time pass;
							// StartAnimCzas then clears film.
							GUI_miasto_park.kasa_total -= this.cena;
							this.guiLink.SendMessage("AddTowarzyskosc", 20);
							CzasController.zmiejszTowarzyskosc += 5;
							this.iloscObrotow = 1;
							this.czas = true;
						}
			}

			// Category menu, drawn while sklep is true and nothing blocks it. Resetting opis to -1
			// on each pass means a department opens with no item selected. Each category button
			// sets its department flag and clears sklep, which swaps this menu for the department
			// on the next pass.
			if (this.budynekGUI == budynki.sklep && this.sklep && !this.czas && !this.niePraca &&
			    !this.takPraca && !this.blokada)
			{
				this.opis = -1;
				this.sklepDzialTooltipText = String.Empty;
				if (GUI.Button(
					    new Rect(this.sklepMenuOffset[0].x, this.sklepMenuOffset[0].y,
						    this.sklepMenuSize.x, this.sklepMenuSize.y),
					    new GUIContent(String.Empty, this.sklepTooltipText[0]), "sklepJedzenie"))
					if (Input.GetMouseButtonUp(0))
					{
						this.jedzenie = true;
						this.sklep = false;
					}

				if (GUI.Button(
					    new Rect(this.sklepMenuOffset[1].x, this.sklepMenuOffset[1].y,
						    this.sklepMenuSize.x, this.sklepMenuSize.y),
					    new GUIContent(String.Empty, this.sklepTooltipText[1]), "sklepZabawki"))
					if (Input.GetMouseButtonUp(0))
					{
						this.zabawki = true;
						this.sklep = false;
					}

				if (GUI.Button(
					    new Rect(this.sklepMenuOffset[2].x, this.sklepMenuOffset[2].y,
						    this.sklepMenuSize.x, this.sklepMenuSize.y),
					    new GUIContent(String.Empty, this.sklepTooltipText[2]), "sklepPrezenty"))
					if (Input.GetMouseButtonUp(0))
					{
						this.prezenty = true;
						this.sklep = false;
					}

				if (GUI.Button(
					    new Rect(this.sklepMenuOffset[3].x, this.sklepMenuOffset[3].y,
						    this.sklepMenuSize.x, this.sklepMenuSize.y),
					    new GUIContent(String.Empty, this.sklepTooltipText[3]), "sklepHigiena"))
					if (Input.GetMouseButtonUp(0))
					{
						this.higiena = true;
						this.sklep = false;
					}

				// Drawn after the four buttons so GUI.tooltip holds the hovered category's text.
				GUI.Label(
					new Rect(this.sklepTooltipOffset.x, this.sklepTooltipOffset.y, this.sklepTooltipSize.x,
						this.sklepTooltipSize.y), GUI.tooltip, "sklepMenuTooltip");
			}

			// RepeatButton returns true on every pass while it is held, so pressing an item keeps
			// setting opis and cena to it. Every slot is sized from icon 0 plus 10 units, while
			// the highlighted copy uses the selected icon's own size plus 10.
			if (this.jedzenie)
			{
				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[0].x, this.buttony_male_dzial_offset[0].y,
						    this.buttony_male_dzial_jedzenie[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 0;
					this.cena = 5;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[1].x, this.buttony_male_dzial_offset[1].y,
						    this.buttony_male_dzial_jedzenie[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 1;
					this.cena = 10;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[2].x, this.buttony_male_dzial_offset[2].y,
						    this.buttony_male_dzial_jedzenie[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 2;
					this.cena = 10;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[3].x, this.buttony_male_dzial_offset[3].y,
						    this.buttony_male_dzial_jedzenie[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 3;
					this.cena = 10;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[4].x, this.buttony_male_dzial_offset[4].y,
						    this.buttony_male_dzial_jedzenie[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 4;
					this.cena = 10;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[5].x, this.buttony_male_dzial_offset[5].y,
						    this.buttony_male_dzial_jedzenie[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 5;
					this.cena = 10;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[6].x, this.buttony_male_dzial_offset[6].y,
						    this.buttony_male_dzial_jedzenie[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 6;
					this.cena = 10;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[7].x, this.buttony_male_dzial_offset[7].y,
						    this.buttony_male_dzial_jedzenie[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 7;
					this.cena = 15;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[8].x, this.buttony_male_dzial_offset[8].y,
						    this.buttony_male_dzial_jedzenie[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 8;
					this.cena = 15;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[9].x, this.buttony_male_dzial_offset[9].y,
						    this.buttony_male_dzial_jedzenie[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 9;
					this.cena = 15;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[10].x, this.buttony_male_dzial_offset[10].y,
						    this.buttony_male_dzial_jedzenie[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 10;
					this.cena = 10;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[11].x, this.buttony_male_dzial_offset[11].y,
						    this.buttony_male_dzial_jedzenie[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 11;
					this.cena = 15;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[12].x, this.buttony_male_dzial_offset[12].y,
						    this.buttony_male_dzial_jedzenie[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 12;
					this.cena = 15;
				}

				// With an item selected, its icon is redrawn over its slot and its description
				// from opisy_jedzenie is shown; both arrays need an entry for each of the 13
				// items.
				if (this.opis != -1)
				{
					GUI.Label(
						new Rect(this.buttony_male_dzial_offset[this.opis].x, this.buttony_male_dzial_offset[this.opis].y,
							this.buttony_male_dzial_jedzenie[this.opis].width + 10,
							this.buttony_male_dzial_jedzenie[this.opis].height + 10),
						this.buttony_male_dzial_jedzenie[this.opis]);
					GUI.Label(
						new Rect(this.opisy_offset.x, this.opisy_offset.y, 250f, 533f),
						this.opisy_jedzenie[this.opis], "NazwaGracza");
				}

				// The red arrow returns to the category menu; opis is left as it is, and the menu
				// resets it on its first pass.
				if (GUI.Button(
					    new Rect(this.znaczekCzerwonyOffset.x, this.znaczekCzerwonyOffset.y,
						    this.znaczekCzerwonySize.x, this.znaczekCzerwonySize.y), String.Empty,
					    "strzalkaPowrot2"))
				{
					this.sklep = true;
					this.jedzenie = false;
				}

				// Closing from a department makes the same resets as the main close button and
				// also returns the shop to its menu, so the shop opens there next time. This
				// button is drawn at every tutorial step.
				if (GUI.Button(
					    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
					    String.Empty, "przyciskZamknij"))
					if (Input.GetMouseButtonUp(0))
					{
						this.film = -1;
						this.pracaWybrana = -1;
						this.glodTemp = 0;
						this.energiaTemp = 0;
						this.higienaTemp = 0;
						this.urodaTemp = 0;
						this.uniwersytetStrona2 = false;
						this.sklep = true;
						this.jedzenie = false;
						gameObject.SendMessage("Hide");
					}

				// The buy button needs a selection and enough money, and like the red arrow it
				// acts on the click without the mouse-up check. It plays kasaSound, charges cena
				// and sends AddItem with a Vector2 of item id and GUI_miasto_park.aktywnyKucyk;
				// jedzenie items use ids 0 to 12.
				if (GUI_miasto_park.kasa_total >= this.cena && this.opis != -1)
					if (GUI.Button(
						    new Rect(this.znaczekZielonyOffset.x, this.znaczekZielonyOffset.y,
							    this.znaczekZielonySize.x, this.znaczekZielonySize.y), String.Empty,
						    "znaczekZielony"))
					{
						// this.audio is the AudioSource on this GameObject; the clip is reassigned
						// before each Play.
						this.audio.clip = this.kasaSound;
						this.audio.Play();
						GUI_miasto_park.kasa_total -= this.cena;
						this.guiLink.SendMessage("AddItem",
							new Vector2(this.opis, GUI_miasto_park.aktywnyKucyk));
					}
			}

			// Same layout and flow as jedzenie, with 16 items priced 30 to 100.
			if (this.zabawki)
			{
				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[0].x, this.buttony_male_dzial_offset[0].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 0;
					this.cena = 50;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[1].x, this.buttony_male_dzial_offset[1].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 1;
					this.cena = 50;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[2].x, this.buttony_male_dzial_offset[2].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 2;
					this.cena = 50;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[3].x, this.buttony_male_dzial_offset[3].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 3;
					this.cena = 50;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[4].x, this.buttony_male_dzial_offset[4].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 4;
					this.cena = 50;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[5].x, this.buttony_male_dzial_offset[5].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 5;
					this.cena = 30;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[6].x, this.buttony_male_dzial_offset[6].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 6;
					this.cena = 30;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[7].x, this.buttony_male_dzial_offset[7].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 7;
					this.cena = 30;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[8].x, this.buttony_male_dzial_offset[8].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 8;
					this.cena = 30;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[9].x, this.buttony_male_dzial_offset[9].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 9;
					this.cena = 30;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[10].x, this.buttony_male_dzial_offset[10].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 10;
					this.cena = 40;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[11].x, this.buttony_male_dzial_offset[11].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 11;
					this.cena = 40;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[12].x, this.buttony_male_dzial_offset[12].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 12;
					this.cena = 40;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[13].x, this.buttony_male_dzial_offset[13].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 13;
					this.cena = 40;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[14].x, this.buttony_male_dzial_offset[14].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_zabawki[0].height + 10), String.Empty))
				{
					this.opis = 14;
					this.cena = 40;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[15].x, this.buttony_male_dzial_offset[15].y,
						    this.buttony_male_dzial_zabawki[0].width + 10,
						    this.buttony_male_dzial_jedzenie[0].height + 10), String.Empty))
				{
					this.opis = 15;
					this.cena = 100;
				}

				if (this.opis != -1)
				{
					GUI.Label(
						new Rect(this.buttony_male_dzial_offset[this.opis].x, this.buttony_male_dzial_offset[this.opis].y,
							this.buttony_male_dzial_zabawki[this.opis].width + 10,
							this.buttony_male_dzial_zabawki[this.opis].height + 10),
						this.buttony_male_dzial_zabawki[this.opis]);
					GUI.Label(
						new Rect(this.opisy_offset.x, this.opisy_offset.y, 250f, 533f),
						this.opisy_zabawki[this.opis], "NazwaGracza");
				}

				if (GUI.Button(
					    new Rect(this.znaczekCzerwonyOffset.x, this.znaczekCzerwonyOffset.y,
						    this.znaczekCzerwonySize.x, this.znaczekCzerwonySize.y), String.Empty,
					    "strzalkaPowrot2"))
				{
					this.sklep = true;
					this.zabawki = false;
				}

				if (GUI.Button(
					    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
					    String.Empty, "przyciskZamknij"))
					if (Input.GetMouseButtonUp(0))
					{
						this.film = -1;
						this.pracaWybrana = -1;
						this.glodTemp = 0;
						this.energiaTemp = 0;
						this.higienaTemp = 0;
						this.urodaTemp = 0;
						this.uniwersytetStrona2 = false;
						this.sklep = true;
						this.zabawki = false;
						gameObject.SendMessage("Hide");
					}

				if (GUI_miasto_park.kasa_total >= this.cena && this.opis != -1)
					if (GUI.Button(
						    new Rect(this.znaczekZielonyOffset.x, this.znaczekZielonyOffset.y,
							    this.znaczekZielonySize.x, this.znaczekZielonySize.y), String.Empty,
						    "znaczekZielony"))
					{
						this.audio.clip = this.kasaSound;
						this.audio.Play();
						GUI_miasto_park.kasa_total -= this.cena;
						// The offset of 13 puts zabawki items 0 to 15 at ids 13 to 28, right after
						// the 13 jedzenie ids.
						this.guiLink.SendMessage("AddItem",
							new Vector2(this.opis + 13, GUI_miasto_park.aktywnyKucyk));
					}
			}

			// Same layout and flow as jedzenie, with 16 items priced 30 to 450.
			if (this.prezenty)
			{
				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[0].x, this.buttony_male_dzial_offset[0].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 0;
					this.cena = 50;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[1].x, this.buttony_male_dzial_offset[1].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 1;
					this.cena = 50;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[2].x, this.buttony_male_dzial_offset[2].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 2;
					this.cena = 50;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[3].x, this.buttony_male_dzial_offset[3].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 3;
					this.cena = 30;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[4].x, this.buttony_male_dzial_offset[4].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 4;
					this.cena = 30;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[5].x, this.buttony_male_dzial_offset[5].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 5;
					this.cena = 30;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[6].x, this.buttony_male_dzial_offset[6].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 6;
					this.cena = 300;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[7].x, this.buttony_male_dzial_offset[7].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 7;
					this.cena = 350;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[8].x, this.buttony_male_dzial_offset[8].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 8;
					this.cena = 250;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[9].x, this.buttony_male_dzial_offset[9].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 9;
					this.cena = 300;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[10].x, this.buttony_male_dzial_offset[10].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 10;
					this.cena = 300;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[11].x, this.buttony_male_dzial_offset[11].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 11;
					this.cena = 250;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[12].x, this.buttony_male_dzial_offset[12].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 12;
					this.cena = 250;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[13].x, this.buttony_male_dzial_offset[13].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 13;
					this.cena = 450;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[14].x, this.buttony_male_dzial_offset[14].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 14;
					this.cena = 400;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[15].x, this.buttony_male_dzial_offset[15].y,
						    this.buttony_male_dzial_prezenty[0].width + 10,
						    this.buttony_male_dzial_prezenty[0].height + 10), String.Empty))
				{
					this.opis = 15;
					this.cena = 400;
				}

				if (this.opis != -1)
				{
					GUI.Label(
						new Rect(this.buttony_male_dzial_offset[this.opis].x, this.buttony_male_dzial_offset[this.opis].y,
							this.buttony_male_dzial_prezenty[this.opis].width + 10,
							this.buttony_male_dzial_prezenty[this.opis].height + 10),
						this.buttony_male_dzial_prezenty[this.opis]);
					GUI.Label(
						new Rect(this.opisy_offset.x, this.opisy_offset.y, 250f, 533f),
						this.opisy_prezenty[this.opis], "NazwaGracza");
				}

				if (GUI.Button(
					    new Rect(this.znaczekCzerwonyOffset.x, this.znaczekCzerwonyOffset.y,
						    this.znaczekCzerwonySize.x, this.znaczekCzerwonySize.y), String.Empty,
					    "strzalkaPowrot2"))
				{
					this.sklep = true;
					this.prezenty = false;
				}

				if (GUI.Button(
					    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
					    String.Empty, "przyciskZamknij"))
					if (Input.GetMouseButtonUp(0))
					{
						this.film = -1;
						this.pracaWybrana = -1;
						this.glodTemp = 0;
						this.energiaTemp = 0;
						this.higienaTemp = 0;
						this.urodaTemp = 0;
						this.uniwersytetStrona2 = false;
						this.sklep = true;
						this.prezenty = false;
						gameObject.SendMessage("Hide");
					}

				if (GUI_miasto_park.kasa_total >= this.cena && this.opis != -1)
					if (GUI.Button(
						    new Rect(this.znaczekZielonyOffset.x, this.znaczekZielonyOffset.y,
							    this.znaczekZielonySize.x, this.znaczekZielonySize.y), String.Empty,
						    "znaczekZielony"))
					{
						this.audio.clip = this.kasaSound;
						this.audio.Play();
						GUI_miasto_park.kasa_total -= this.cena;
						// The offset of 29 puts prezenty items 0 to 15 at ids 29 to 44, right
						// after the zabawki range.
						this.guiLink.SendMessage("AddItem",
							new Vector2(this.opis + 29, GUI_miasto_park.aktywnyKucyk));
					}
			}

			// Same flow with 20 items priced 20 to 70, so buttony_male_dzial_offset,
			// buttony_male_dzial_higiena and opisy_higiena each need 20 entries.
			if (this.higiena)
			{
				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[0].x, this.buttony_male_dzial_offset[0].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 0;
					this.cena = 20;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[1].x, this.buttony_male_dzial_offset[1].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 1;
					this.cena = 20;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[2].x, this.buttony_male_dzial_offset[2].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 2;
					this.cena = 20;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[3].x, this.buttony_male_dzial_offset[3].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 3;
					this.cena = 20;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[4].x, this.buttony_male_dzial_offset[4].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 4;
					this.cena = 20;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[5].x, this.buttony_male_dzial_offset[5].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 5;
					this.cena = 25;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[6].x, this.buttony_male_dzial_offset[6].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 6;
					this.cena = 25;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[7].x, this.buttony_male_dzial_offset[7].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 7;
					this.cena = 25;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[8].x, this.buttony_male_dzial_offset[8].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 8;
					this.cena = 25;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[9].x, this.buttony_male_dzial_offset[9].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 9;
					this.cena = 25;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[10].x, this.buttony_male_dzial_offset[10].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 10;
					this.cena = 25;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[11].x, this.buttony_male_dzial_offset[11].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 11;
					this.cena = 25;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[12].x, this.buttony_male_dzial_offset[12].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 12;
					this.cena = 25;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[13].x, this.buttony_male_dzial_offset[13].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 13;
					this.cena = 25;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[14].x, this.buttony_male_dzial_offset[14].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 14;
					this.cena = 25;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[15].x, this.buttony_male_dzial_offset[15].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 15;
					this.cena = 70;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[16].x, this.buttony_male_dzial_offset[16].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 16;
					this.cena = 70;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[17].x, this.buttony_male_dzial_offset[17].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 17;
					this.cena = 70;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[18].x, this.buttony_male_dzial_offset[18].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 18;
					this.cena = 70;
				}

				if (GUI.RepeatButton(
					    new Rect(this.buttony_male_dzial_offset[19].x, this.buttony_male_dzial_offset[19].y,
						    this.buttony_male_dzial_higiena[0].width + 10,
						    this.buttony_male_dzial_higiena[0].height + 10), String.Empty))
				{
					this.opis = 19;
					this.cena = 70;
				}

				if (this.opis != -1)
				{
					GUI.Label(
						new Rect(this.buttony_male_dzial_offset[this.opis].x, this.buttony_male_dzial_offset[this.opis].y,
							this.buttony_male_dzial_higiena[this.opis].width + 10,
							this.buttony_male_dzial_higiena[this.opis].height + 10),
						this.buttony_male_dzial_higiena[this.opis]);
					GUI.Label(
						new Rect(this.opisy_offset.x, this.opisy_offset.y, 250f, 533f),
						this.opisy_higiena[this.opis], "NazwaGracza");
				}

				if (GUI.Button(
					    new Rect(this.znaczekCzerwonyOffset.x, this.znaczekCzerwonyOffset.y,
						    this.znaczekCzerwonySize.x, this.znaczekCzerwonySize.y), String.Empty,
					    "strzalkaPowrot2"))
				{
					this.sklep = true;
					this.higiena = false;
				}

				if (GUI.Button(
					    new Rect(this.powrotOffset.x, this.powrotOffset.y, this.powrotSize.x, this.powrotSize.y),
					    String.Empty, "przyciskZamknij"))
					if (Input.GetMouseButtonUp(0))
					{
						this.film = -1;
						this.pracaWybrana = -1;
						this.glodTemp = 0;
						this.energiaTemp = 0;
						this.higienaTemp = 0;
						this.urodaTemp = 0;
						this.uniwersytetStrona2 = false;
						this.sklep = true;
						this.higiena = false;
						gameObject.SendMessage("Hide");
					}

				if (GUI_miasto_park.kasa_total >= this.cena && this.opis != -1)
					if (GUI.Button(
						    new Rect(this.znaczekZielonyOffset.x, this.znaczekZielonyOffset.y,
							    this.znaczekZielonySize.x, this.znaczekZielonySize.y), String.Empty,
						    "znaczekZielony"))
					{
						this.audio.clip = this.kasaSound;
						this.audio.Play();
						GUI_miasto_park.kasa_total -= this.cena;
						// The offset of 45 puts higiena items 0 to 19 at ids 45 to 64, right after
						// the prezenty range.
						this.guiLink.SendMessage("AddItem",
							new Vector2(this.opis + 45, GUI_miasto_park.aktywnyKucyk));
					}
			}
		}
	}

	/// <summary>
	/// Recomputes the layout every frame, so a window resize or resolution change takes effect on
	/// the next OnGUI pass.
	/// </summary>
	public virtual void Update()
	{
		this.ScaleGUI();
	}

	/// <summary>
	/// Replaces the theatre titles; OnGUI reads indices 0 to 3, so the array needs at least four
	/// entries.
	/// </summary>
	public virtual void UstawFilmy(String[] filmy)
	{
		this.teatrRepertuarFilmyText = filmy;
	}

	/// <summary>
	/// Replaces the theatre prices, which match the titles by index; at least four entries are
	/// needed.
	/// </summary>
	public virtual void UstawCeny(int[] ceny)
	{
		this.teatrRepertuarFilmyCeny = ceny;
	}

	/// <summary>
	/// Plays the clock for iloscObrotow turns of zegarTextures.Length frames each, one frame per
	/// 0.1 seconds, and finishes the action on the second-to-last step. With 8 textures and one
	/// turn there are 8 steps, so completion runs at step 6, about 0.7 seconds in, and a 0.2-second
	/// pause follows before the gains are sent; the last step only advances the frame. With fewer
	/// than two steps in total, the completion branch is never reached and czas stays set.
	/// </summary>
	public virtual IEnumerator StartAnimCzas(int iloscObrotow)
	{
		this.zegarProgress = 0;
		for (var krok = 0; krok < this.zegarTextures.Length * iloscObrotow; krok++)
		{
			// Wraps from the last frame back to 0, so zegarProgress stays a valid index for the
			// clock label.
			if (this.zegarProgress == this.zegarTextures.Length - 1)
				this.zegarProgress = 0;
			else
				this.zegarProgress = this.zegarProgress + 1;
			yield return new WaitForSeconds(0.1f);
			if (krok == this.zegarTextures.Length * iloscObrotow - 2)
			{
				this.film = -1;
				// film is cleared and the hours are sent before the pause, the stat gains after
				// it.
				this.czasLink.SendMessage("AddGodziny", iloscObrotow);
				yield return new WaitForSeconds(0.2f);
				// Each pending gain is sent only when non-zero, so an action that stored none
				// sends nothing here.
				if (this.glodTemp != 0)
					this.guiLink.SendMessage("AddGlod", this.glodTemp);
				if (this.energiaTemp != 0)
					this.guiLink.SendMessage("AddEnergia", this.energiaTemp);
				if (this.higienaTemp != 0)
					this.guiLink.SendMessage("AddHigiena", this.higienaTemp);
				if (this.urodaTemp != 0)
					this.guiLink.SendMessage("AddUroda", this.urodaTemp);
				// On the thirtieth session the course ends: the matching profession flag in
				// GUI_miasto_park is set to 1, iloscZawodow is raised, and biezacyKurs goes back
				// to "brak" with kursCzas at 0, which shows the enrolment buttons again. If
				// biezacyKurs matches none of the eight names, the count and reset still happen.
				if (this.budynekGUI == budynki.uniwersytet && GUI_miasto_park.kursCzas == 30)
				{
					if (GUI_miasto_park.biezacyKurs == "fryzjer")
						GUI_miasto_park.zawodFryzjer = 1;
					else if (GUI_miasto_park.biezacyKurs == "lekarz")
						GUI_miasto_park.zawodLekarz = 1;
					else if (GUI_miasto_park.biezacyKurs == "nauczyciel")
						GUI_miasto_park.zawodNauczyciel = 1;
					else if (GUI_miasto_park.biezacyKurs == "kelner")
						GUI_miasto_park.zawodKelner = 1;
					else if (GUI_miasto_park.biezacyKurs == "kucharz")
						GUI_miasto_park.zawodKucharz = 1;
					else if (GUI_miasto_park.biezacyKurs == "trener")
						GUI_miasto_park.zawodTrener = 1;
					else if (GUI_miasto_park.biezacyKurs == "aktor")
						GUI_miasto_park.zawodAktor = 1;
					else if (GUI_miasto_park.biezacyKurs == "handlowiec")
						GUI_miasto_park.zawodHandlowiec = 1;
					GUI_miasto_park.iloscZawodow += 1;
					GUI_miasto_park.biezacyKurs = "brak";
					GUI_miasto_park.kursCzas = 0;
				}

				// Clearing czas ends the clock screen, and firstTime lets the next action start a
				// new coroutine. Only glodTemp is cleared here; energiaTemp, higienaTemp and
				// urodaTemp are zeroed by the close buttons.
				this.glodTemp = 0;
				this.statystykiTooltipText = String.Empty;
				this.firstTime = true;
				this.czas = false;
			}
		}
	}

	/// <summary>
	/// Shows s in sklepDzialTooltipText for one second, then empties it; a later call overwrites
	/// the text, and each coroutine still empties it when its own second is up.
	/// </summary>
	public virtual IEnumerator ShowTooltip(String s)
	{
		this.sklepDzialTooltipText = s;
		yield return new WaitForSeconds(1f);
		this.sklepDzialTooltipText = String.Empty;
	}

	/// <summary>
	/// Clears niePraca after two seconds, showing again the controls it hides.
	/// </summary>
	public virtual IEnumerator StartNiePraca()
	{
		yield return new WaitForSeconds(2f);
		this.niePraca = false;
	}

	/// <summary>
	/// Clears takPraca after two seconds, the same way StartNiePraca clears niePraca.
	/// </summary>
	public virtual IEnumerator StartTakPraca()
	{
		yield return new WaitForSeconds(2f);
		this.takPraca = false;
	}

	/// <summary>
	/// Picks the lock texture for i (0, 1 or 2; any other value keeps the previous texture), sets
	/// blokada, and clears it one second after this call.
	/// </summary>
	public virtual IEnumerator StartBlokada(int i)
	{
		if (i == 0)
			this.blokadaTexture = this.blokadaTextures[0];
		else if (i == 1)
			this.blokadaTexture = this.blokadaTextures[1];
		else if (i == 2)
			this.blokadaTexture = this.blokadaTextures[2];
		this.blokada = true;
		yield return new WaitForSeconds(1f);
		this.blokada = false;
	}

	/// <summary>
	/// Keeps the 1024x768 layout at 4:3 and centres it horizontally. When the screen ratio falls
	/// outside 1.33 to 1.34, the drawing width is scaled to the ratio the height allows, and the
	/// spare width is split into a left offset. Example: 1920x1080 has a ratio of 1.778, so
	/// scaleRatio is 0.75, the width becomes 1440 and guiOffsetX is 240. On a narrower screen such
	/// as 1280x1024 (ratio 1.25), the height shrinks to 960 and the top offset is 32.
	/// </summary>
	public virtual void ScaleGUI()
	{
		// Screen.width and Screen.height are ints; storing them in float fields makes the ratio a
		// float division.
		this.screenWidth = Screen.width;
		this.screenHeight = Screen.height;
		this.currentRatio = screenWidth / screenHeight;
		// Below 1 for screens wider than 4:3 and above 1 for narrower ones.
		this.scaleRatio = this.targetRatio / this.currentRatio;
		// The test is true for any ratio outside the band, above or below it. Inside the band the
		// full screen width is used and guiOffsetX is 0.
		if (this.currentRatio < 1.33f || !(this.currentRatio <= 1.34f))
		{
			// Outside the band, Min and Max make exactly one of these lines change its value: a
			// wide screen narrows the width, and a tall screen shortens the height.
			screenWidth = screenWidth*Mathf.Min(scaleRatio, 1.0f);
			screenHeight = screenHeight/Mathf.Max(scaleRatio, 1.0f);
			// Half the leftover space on each side centres the drawing area; OnGUI adds these
			// offsets in GUI.matrix.
			this.guiOffsetX = (Screen.width - this.screenWidth) / 2;
			this.guiOffsetY = (Screen.height - this.screenHeight) / 2;
		}
		else this.guiOffsetX = this.guiOffsetY = 0;
	}
}
