/*
 * Draws the interior screen of whichever building budynekGUI selects, using Unity's immediate-mode
 * GUI, and applies the player's choices to the static state in GUI_miasto_park and CzasController
 * or through SendMessage to guiLink. OnGUI runs on every GUI event. In scenario 1 it first shows a
 * welcome board once per building; otherwise it draws the background, the job buttons, the money
 * display and that building's action, service or shopping panel. Most actions set iloscObrotow and
 * czas, which switches OnGUI to a clock view; the StartAnimCzas coroutine plays the clock, sends
 * AddGodziny to czasLink, applies deferred stat gains and clears czas again. Short notices
 * (niePraca, takPraca, blokada) are raised by OnGUI and cleared by timer coroutines, and ScaleGUI,
 * called from Awake and Update, supplies the letterbox scale and offset that OnGUI puts into
 * GUI.matrix.
 */
using System;
using Boo.Lang;
using System.Collections;
using UnityEngine;

/// <summary>
/// The purchase buttons play kasaSound through the component's audio property, so the GameObject
/// needs an AudioSource; the close buttons send Hide to this same GameObject, and nearly all layout
/// comes from the Inspector fields below.
/// </summary>
[Serializable]
public class BudynkiGUIController : MonoBehaviour
{
    /// <summary>
    /// Selects which building's panel OnGUI draws; it is compared with budynki members throughout,
    /// and its ToString() is matched with GUI_miasto_park.obecnaPraca to decide whether the
    /// ask-for-job or the work button appears.
    /// </summary>
    public budynki budynekGUI;
    /// <summary>
    /// Assigned to GUI.skin at the start of every OnGUI pass, so every style name passed to
    /// GUI.Button and GUI.Label in this class (przyciskZamknij, kasa, sklepJedzenie,
    /// strzalkaPowrot2 and the rest) is looked up in this skin.
    /// </summary>
    public GUISkin guiSkin;
    /// <summary>
    /// Design width in GUI units; OnGUI divides the letterboxed pixel width by it to get the
    /// horizontal scale, so every Rect in this class is measured in these units. A value of zero
    /// would make the scale infinite.
    /// </summary>
    public float HorizontalResolution;
    /// <summary>
    /// Design height in GUI units, used the same way for the vertical scale; the full-screen labels
    /// in OnGUI are 1024 by 768 in these units.
    /// </summary>
    public float VerticalResolution;
    /// <summary>
    /// Full-screen background of the building's main view; replaced by tloTexture2 while the second
    /// university page is shown.
    /// </summary>
    public Texture2D tloTexture;
    /// <summary>
    /// Receiver of the stat, healing and inventory messages sent with SendMessage (AddWiedza,
    /// AddTowarzyskosc, AddKondycja, SubGlod, AddGlod, Lecz, AddItem and others), both immediately
    /// from OnGUI and deferred from StartAnimCzas.
    /// </summary>
    public GameObject guiLink;
    /// <summary>
    /// Hint images for tutorial steps 66, 67 and 68 at indices 0, 1 and 2; drawn only in sklep,
    /// kawiarnia and salonPieknosci, at half their pixel size.
    /// </summary>
    public Texture2D[] tutorial_images;
    /// <summary>
    /// Top-left positions for tutorial_images, index for index.
    /// </summary>
    public Vector2[] tutorial_offset;
    public Vector2 powrotSize;
    /// <summary>
    /// Close button position, reused by the welcome board, the main view and every shop department,
    /// so moving it moves all of them.
    /// </summary>
    public Vector2 powrotOffset;
    public Vector2 kasaTextSize;
    /// <summary>
    /// Money text position used as-is inside a sklep department; in the main view OnGUI draws it
    /// 240 units further left.
    /// </summary>
    public Vector2 kasaTextOffset;
    public Vector2 kasaTextureSize;
    /// <summary>
    /// Coin icon position, shifted by the same 240 units as the money text in the main view.
    /// </summary>
    public Vector2 kasaTextureOffset;
    public Vector2 kawiarniaNapojeSize;
    /// <summary>
    /// One slot per drink button, indices 0 to 2, parallel to kawiarniaNapoje.
    /// </summary>
    public Vector2[] kawiarniaNapojeOffset;
    public Vector2 restauracjaDaniaSize;
    /// <summary>
    /// One slot per dish button, indices 0 to 2, parallel to restauracjaPotrawy.
    /// </summary>
    public Vector2[] restauracjaDaniaOffset;
    public Vector2 aptekaLekarstwaSize;
    /// <summary>
    /// One slot per medicine button, indices 0 to 4, parallel to aptekaLekarstwa.
    /// </summary>
    public Vector2[] aptekaLekarstwaOffset;
    public Vector2 sklepMenuSize;
    /// <summary>
    /// Four sklep menu buttons at indices 0 to 3, in the order jedzenie, zabawki, prezenty,
    /// higiena.
    /// </summary>
    public Vector2[] sklepMenuOffset;
    /// <summary>
    /// Department backgrounds at indices 0 jedzenie, 1 zabawki, 2 prezenty and 3 higiena, drawn by
    /// the else-if chain in OnGUI.
    /// </summary>
    public Texture2D[] sklepTloTextures;

    /// <summary>
    /// True while the sklep menu may be shown. Opening a department sets that department's flag and
    /// clears sklep in the same step; the back arrow and the close button reverse it.
    /// </summary>
    private bool sklep = true;
    private bool jedzenie = false;
    private bool zabawki = false;
    private bool prezenty = false;
    private bool higiena = false;

    /// <summary>
    /// Back-arrow position inside a department; the button uses the strzalkaPowrot2 style.
    /// </summary>
    public Vector2 znaczekCzerwonySize;
    public Vector2 znaczekCzerwonyOffset;
    /// <summary>
    /// Buy-button position inside a department, shown only while an item is selected and
    /// affordable.
    /// </summary>
    public Vector2 znaczekZielonySize;
    public Vector2 znaczekZielonyOffset;
    /// <summary>
    /// Index of the item selected in the open department, or -1 for none. The sklep menu block
    /// resets it every pass it runs, and it indexes the slot, preview and description arrays.
    /// </summary>
    private int opis;
    /// <summary>
    /// Price of the current selection, shared by the shop departments and the teatr repertoire; the
    /// buy and confirm buttons appear only while kasa_total is at least this value.
    /// </summary>
    private int cena;

    /// <summary>
    /// Top-left of the item description panel; its size is fixed at 250 by 533 units in OnGUI.
    /// </summary>
    public Vector2 opisy_offset;
    /// <summary>
    /// Description image per higiena item; the department reads indices 0 to 19.
    /// </summary>
    public Texture2D[] opisy_higiena;
    /// <summary>
    /// Item slot positions shared by all four departments; higiena reads indices 0 to 19, so at
    /// least 20 entries are needed.
    /// </summary>
    public Vector2[] buttony_male_dzial_offset;
    /// <summary>
    /// Preview images for higiena items; entry 0 also sets the clickable size of every slot in that
    /// department, plus a 10-unit margin.
    /// </summary>
    public Texture2D[] buttony_male_dzial_higiena;

    /// <summary>
    /// Description images for jedzenie items, indices 0 to 12.
    /// </summary>
    public Texture2D[] opisy_jedzenie;
    /// <summary>
    /// Preview images for jedzenie items; entry 0 sizes all jedzenie slots.
    /// </summary>
    public Texture2D[] buttony_male_dzial_jedzenie;

    /// <summary>
    /// Description images for zabawki items, indices 0 to 15.
    /// </summary>
    public Texture2D[] opisy_zabawki;
    /// <summary>
    /// Preview images for zabawki items; entry 0 sizes the slots.
    /// </summary>
    public Texture2D[] buttony_male_dzial_zabawki;

    /// <summary>
    /// Description images for prezenty items, indices 0 to 15.
    /// </summary>
    public Texture2D[] opisy_prezenty;
    /// <summary>
    /// Preview images for prezenty items; entry 0 sizes the slots.
    /// </summary>
    public Texture2D[] buttony_male_dzial_prezenty;

    public Vector2[] buttony_duze_dzial_offset;

    public Vector2[] buttony_duze2_dzial_offset;

    public Vector2 salonZabiegiSize;
    /// <summary>
    /// Five salon service slots, indices 0 to 4, parallel to salonPieknosciUslugi.
    /// </summary>
    public Vector2[] salonZabiegiOffset;

    /// <summary>
    /// Size and position of the teatr confirm button, drawn in the znaczekBialy style.
    /// </summary>
    public Vector2 zatwierdzSize;
    public Vector2 zatwierdzOffset;

    public Vector2 teatrRepertuarSize;
    /// <summary>
    /// Four repertoire slots; OnGUI reads indices 0 to 3 here and in teatrRepertuarFilmyText and
    /// teatrRepertuarFilmyCeny.
    /// </summary>
    public Vector2[] teatrRepertuarOffset;
    /// <summary>
    /// Drawn over the selected repertoire slot, with the title redrawn on top in the
    /// teatrButtonText style.
    /// </summary>
    public Texture2D teatrRepertuarCiemnyTexture;
    /// <summary>
    /// Repertoire titles, replaceable through UstawFilmy.
    /// </summary>
    public string[] teatrRepertuarFilmyText;
    /// <summary>
    /// Repertoire prices, replaceable through UstawCeny; the chosen one is copied into cena on
    /// selection.
    /// </summary>
    public int[] teatrRepertuarFilmyCeny;
    /// <summary>
    /// Selected repertoire index, or -1 for none; cleared by the close button and by StartAnimCzas
    /// when the clock finishes.
    /// </summary>
    public int film = -1;

    /// <summary>
    /// While true, OnGUI shows the clock view and skips the building panels and action buttons. In
    /// this class it is set by the building actions and cleared only near the end of StartAnimCzas.
    /// </summary>
    public bool czas;
    /// <summary>
    /// Full-screen background of the clock view.
    /// </summary>
    public Texture2D czasTloTexture;
    /// <summary>
    /// Clock frames cycled by StartAnimCzas; their count fixes the animation length, one turn being
    /// Length steps of 0.1 seconds.
    /// </summary>
    public Texture2D[] zegarTextures;
    public Vector2 zegarSize;
    public Vector2 zegarOffset;
    /// <summary>
    /// Index of the clock frame OnGUI draws; StartAnimCzas keeps it within 0 to
    /// zegarTextures.Length - 1.
    /// </summary>
    public int zegarProgress;
    /// <summary>
    /// Turns of the clock for the next animation; every action in this class sets it to 1, and
    /// StartAnimCzas also sends it with AddGodziny.
    /// </summary>
    public int iloscObrotow;
    /// <summary>
    /// Stops OnGUI from starting StartAnimCzas again on each pass: OnGUI clears it when it starts
    /// the coroutine, and the coroutine sets it again once the action's effects are applied.
    /// </summary>
    public bool firstTime = true;
    /// <summary>
    /// Receiver of the AddGodziny message sent at the end of each clock animation.
    /// </summary>
    public GameObject czasLink;
    /// <summary>
    /// Background used instead of tloTexture while uniwersytetStrona2 is true.
    /// </summary>
    public Texture2D tloTexture2;

    /// <summary>
    /// Copy of GUI_miasto_park.zawod, refreshed each pass the university panel is drawn.
    /// </summary>
    private int praca;
    private int pracaWybrana = -1;
    public Vector2 uniwersytetZapiszSieSize;
    /// <summary>
    /// Four enrolment button slots reused by both university pages: page one maps slots 0 to 3 to
    /// courses 0 to 3, page two maps them to courses 4 to 7.
    /// </summary>
    public Vector2[] uniwersytetZapiszSieOffset;
    /// <summary>
    /// Attend-course button, shown only while a course is running.
    /// </summary>
    public Vector2 uniwersytetIdzNaKursSize;
    public Vector2 uniwersytetIdzNaKursOffset;
    /// <summary>
    /// Arrow on page one that switches to page two.
    /// </summary>
    public Vector2 uniwersytetButtonDalej2Size;
    public Vector2 uniwersytetButtonDalej2Offset;
    /// <summary>
    /// Arrow on page two that returns to page one.
    /// </summary>
    public Vector2 uniwersytetButtonDalej1Size;
    public Vector2 uniwersytetButtonDalej1Offset;
    /// <summary>
    /// Panel behind the running course's name, with the name label at
    /// uniwersytetBiezacyKursTextOffset.
    /// </summary>
    public Texture2D uniwersytetBiezacyKursTexture;
    public Vector2 uniwersytetBiezacyKursSize;
    public Vector2 uniwersytetBiezacyKursOffset;
    public Vector2 uniwersytetBiezacyKursTextSize;
    public Vector2 uniwersytetBiezacyKursTextOffset;
    /// <summary>
    /// Frame behind the ten progress dots of the running course.
    /// </summary>
    public Texture2D uniwersytetPoleTexture;
    public Vector2 uniwersytetPoleSize;
    public Vector2 uniwersytetPoleOffset;

    /// <summary>
    /// Position of the hover tooltip text in kawiarnia, restauracja, apteka and salonPieknosci;
    /// OnGUI draws it 50 units left of this x.
    /// </summary>
    public Vector2 tooltipOpisOffset;
    public Vector2 tooltipOpisSize;

    public string[] uniwersytetPracaZawody;
    /// <summary>
    /// Tooltip strings attached through GUIContent to the buttons of each service building, indexed
    /// like the matching offset arrays: three drinks, three dishes, five medicines and five salon
    /// services.
    /// </summary>
    public string[] kawiarniaNapoje;
    public string[] restauracjaPotrawy;
    public string[] aptekaLekarstwa;
    public string[] salonPieknosciUslugi;

    public int pracaWynagrodzenie;

    /// <summary>
    /// Panel drawn behind the hover tooltip in the service buildings.
    /// </summary>
    public Texture2D tooltipTlo;
    public Vector2 tooltipTloOffset;
    public Vector2 tooltipTloSize;
    
    /// <summary>
    /// Effect text shown in the clock view for the action just taken; set together with czas and
    /// cleared by StartAnimCzas.
    /// </summary>
    private string statystykiTooltipText = string.Empty;
    public Vector2 statystykiTooltipOffset;
    public Vector2 statystykiTooltipSize;

    /// <summary>
    /// Hover texts for the four sklep menu buttons, shown through GUI.tooltip in the
    /// sklepMenuTooltip style.
    /// </summary>
    public string[] sklepTooltipText;
    public Vector2 sklepTooltipOffset;
    public Vector2 sklepTooltipSize;

    /// <summary>
    /// Set by ShowTooltip for one second and cleared on each pass of the sklep menu block.
    /// </summary>
    private string sklepDzialTooltipText = string.Empty;
    public Vector2 sklepDzialTooltipSize;
    public Vector2 sklepDzialTooltipOffset;

    /// <summary>
    /// Stat gains held back until the clock ends: service buttons store them here, StartAnimCzas
    /// sends each nonzero one with AddGlod, AddEnergia, AddHigiena or AddUroda and then zeroes all
    /// four. The close buttons zero them as well.
    /// </summary>
    private int glodTemp;
    private int energiaTemp;
    private int higienaTemp;
    private int urodaTemp;

    /// <summary>
    /// Ask-for-job button, shown while the player's current job is not this building.
    /// </summary>
    public Vector2 zapytajOPraceSize;
    public Vector2 zapytajOPraceOffset;

    /// <summary>
    /// Work button, shown instead once the current job is this building.
    /// </summary>
    public Vector2 pracujSize;
    public Vector2 pracujOffset;
    /// <summary>
    /// Refusal notice; takPracaTexture is drawn in the same rect when a job is granted.
    /// </summary>
    public Texture2D niePracaTexture;
    public Vector2 niePracaSize;
    public Vector2 niePracaOffset;
    public Texture2D takPracaTexture;

    /// <summary>
    /// Set when a job request is answered and cleared two seconds later by StartNiePraca or
    /// StartTakPraca; while either is true, several buildings hide their action or purchase
    /// buttons.
    /// </summary>
    private bool niePraca;
    private bool takPraca;

    /// <summary>
    /// Label under the refusal notice naming the profession this building requires.
    /// </summary>
    public Vector2 wymaganyZawodSize;
    public Vector2 wymaganyZawodOffset;

    /// <summary>
    /// Shared position of the single action button in biblioteka, cyrk, dyskoteka, amfiteatr,
    /// placZabaw and szkola.
    /// </summary>
    public Vector2 akcjaButtonSize;
    public Vector2 akcjaButtonOffset;

    /// <summary>
    /// Which university page is shown; it also picks tloTexture2 as the background and is reset to
    /// false by each close button.
    /// </summary>
    public bool uniwersytetStrona2 = false;

    /// <summary>
    /// Progress dots: green for completed groups of three sessions, yellow for the rest.
    /// </summary>
    public Texture2D kropkaZielonaTexture;
    public Texture2D kropkaZoltaTexture;

    public Vector2 kropkaSize;

    /// <summary>
    /// Horizontal step between dots: dot i is drawn at kropkaStartPoint.x + i * kropkaOdstep, so
    /// with a step of 20 and a start of 300 dot 3 sits at 360.
    /// </summary>
    public int kropkaOdstep;
    public Vector2 kropkaStartPoint;

    /// <summary>
    /// Course fees at indices 0 to 7 in the order fryzjer, lekarz, nauczyciel, kelner (page one),
    /// kucharz, trener, aktor, handlowiec (page two); eight entries are needed.
    /// </summary>
    public int[] cenaKursu;

    /// <summary>
    /// Played on each shop purchase.
    /// </summary>
    public AudioClip kasaSound;

    /// <summary>
    /// Three block notices chosen by StartBlokada: 0 when statGlod is 0, 1 when statEnergia is 0, 2
    /// when statHigiena is 0; the choice is copied into blokadaTexture for drawing.
    /// </summary>
    public Texture2D[] blokadaTextures;
    public Texture2D blokadaTexture;
    public Vector2 blokadaSize;
    public Vector2 blokadaOffset;

    /// <summary>
    /// True for one second after StartBlokada starts; hides the action and service buttons of
    /// several buildings while the notice shows.
    /// </summary>
    public bool blokada;

    /// <summary>
    /// Welcome board shown full-screen in scenario 1 until its building's plansza flag is set.
    /// </summary>
    public Texture2D planszaPowitalna;

    /// <summary>
    /// Pixel size of the letterboxed 4:3 area, recomputed by ScaleGUI; equal to the screen size
    /// only when the screen is already about 4:3.
    /// </summary>
    private float screenWidth;
    private float screenHeight;

    /// <summary>
    /// The 4:3 aspect ratio the layout is designed for.
    /// </summary>
    private float targetRatio = 1.3333334f;
    private float currentRatio;
    /// <summary>
    /// targetRatio divided by the screen's ratio: below 1 for screens wider than 4:3, above 1 for
    /// taller ones.
    /// </summary>
    private float scaleRatio;
    /// <summary>
    /// Pixel offsets that centre the letterboxed area; both zero on a 4:3 screen.
    /// </summary>
    private float guiOffsetX;
    private float guiOffsetY;

    /// <summary>
    /// Fills the scale and offset fields before the first OnGUI pass so the first frame is already
    /// placed correctly.
    /// </summary>
    public virtual void Awake()
    {
        ScaleGUI();
    }

    /// <summary>
    /// Rebuilds the whole panel on every GUI event, so all state lives in fields and
    /// GUI_miasto_park between passes. Most click handlers also require Input.GetMouseButtonUp(0),
    /// so they act only in a frame where the left button was released; the shop selection, back,
    /// buy and repertoire buttons omit that check.
    /// </summary>
    public virtual void OnGUI()
    {
        // Translates by the letterbox offset, then scales design units to pixels. On 1920x1080
        // ScaleGUI yields a 1440x1080 area shifted 240 px right, so with HorizontalResolution 1024
        // one unit is 1.40625 px wide.
        GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3(screenWidth / HorizontalResolution, screenHeight / VerticalResolution, 1));
        GUI.skin = guiSkin;
        // In scenario 1 each building first shows planszaPowitalna until its own plansza flag in
        // GUI_miasto_park becomes 1. While a board shows nothing else is drawn, because everything
        // after these branches sits inside the final else.
        if ((GUI_miasto_park.scenariusz == 1) && (budynekGUI == budynki.sklep) && GUI_miasto_park.planszaSklep == 0)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), planszaPowitalna);
            // The board is dismissed only by a GUI click in a frame where the left mouse button
            // was released; the flag then keeps it hidden on later visits.
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                GUI_miasto_park.planszaSklep = 1;
            }
        }
        else if ((GUI_miasto_park.scenariusz == 1) && (budynekGUI == budynki.szkola) && GUI_miasto_park.planszaSzkola == 0)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), planszaPowitalna);
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                GUI_miasto_park.planszaSzkola = 1;
            }
        }
        else if ((GUI_miasto_park.scenariusz == 1) && (budynekGUI == budynki.apteka) && GUI_miasto_park.planszaApteka == 0)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), planszaPowitalna);
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                GUI_miasto_park.planszaApteka = 1;
            }
        }
        else if ((GUI_miasto_park.scenariusz == 1) && (budynekGUI == budynki.salonPieknosci) && GUI_miasto_park.planszaSalonPieknosci == 0)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), planszaPowitalna);
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                GUI_miasto_park.planszaSalonPieknosci = 1;
            }
        }
        else if ((GUI_miasto_park.scenariusz == 1) && (budynekGUI == budynki.teatr) && GUI_miasto_park.planszaTeatr == 0)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), planszaPowitalna);
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                GUI_miasto_park.planszaTeatr = 1;
            }
        }
        else if ((GUI_miasto_park.scenariusz == 1) && (budynekGUI == budynki.placZabaw) && GUI_miasto_park.planszaPlacZabaw == 0)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), planszaPowitalna);
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                GUI_miasto_park.planszaPlacZabaw = 1;
            }
        } 
        else if ((GUI_miasto_park.scenariusz == 1) && (budynekGUI == budynki.biblioteka) && GUI_miasto_park.planszaBiblioteka == 0)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), planszaPowitalna);
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                GUI_miasto_park.planszaBiblioteka = 1;
            }
        } 
        else if ((GUI_miasto_park.scenariusz == 1) && (budynekGUI == budynki.uniwersytet) && GUI_miasto_park.planszaUniwersytet == 0)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), planszaPowitalna);
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                GUI_miasto_park.planszaUniwersytet = 1;
            }
        } 
        else if ((GUI_miasto_park.scenariusz == 1) && (budynekGUI == budynki.kawiarnia) && GUI_miasto_park.planszaKawiarnia == 0)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), planszaPowitalna);
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                GUI_miasto_park.planszaKawiarnia = 1;
            }
        } 
        else if ((GUI_miasto_park.scenariusz == 1) && (budynekGUI == budynki.restauracja) && GUI_miasto_park.planszaRestauracja == 0)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), planszaPowitalna);
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                GUI_miasto_park.planszaRestauracja = 1;
            }
        } 
        else if ((GUI_miasto_park.scenariusz == 1) && (budynekGUI == budynki.dyskoteka) && GUI_miasto_park.planszaDyskoteka == 0)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), planszaPowitalna);
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                GUI_miasto_park.planszaDyskoteka = 1;
            }
        } 
        else if ((GUI_miasto_park.scenariusz == 1) && (budynekGUI == budynki.cyrk) && GUI_miasto_park.planszaCyrk == 0)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), planszaPowitalna);
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                GUI_miasto_park.planszaCyrk = 1;
            }
        } 
        else if ((GUI_miasto_park.scenariusz == 1) && (budynekGUI == budynki.amfiteatr) && GUI_miasto_park.planszaAmfiteatr == 0)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), planszaPowitalna);
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                GUI_miasto_park.planszaAmfiteatr = 1;
            }
        } 
        else
        {
        // Main view, drawn only while no shop department is open and no clock animation runs.
        if ((jedzenie == false) && (zabawki == false) && (prezenty == false) && (higiena == false) && (czas == false))
        {
            if (!uniwersytetStrona2)
            {
                GUI.Label(new Rect(0, 0, 1024, 768), tloTexture);
            }
            else
            {
                GUI.Label(new Rect(0, 0, 1024, 768), tloTexture2);
            }
            // Closing is allowed only outside the tutorial (step 0) or at its final step 68. It
            // resets the per-visit state (repertoire, deferred stats, university page) before
            // sending Hide to this GameObject, so the next visit starts clean.
            if (((GUI_miasto_park.tutorial == 0) || (GUI_miasto_park.tutorial == 68)) && GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                film = -1;
                pracaWybrana = -1;
                glodTemp = 0;
                energiaTemp = 0;
                higienaTemp = 0;
                urodaTemp = 0;
                uniwersytetStrona2 = false;
                gameObject.SendMessage("Hide");
            }
            // Job controls exist in every building except cyrk, dyskoteka, biblioteka and
            // amfiteatr.
            if ((budynekGUI != budynki.cyrk) && (budynekGUI != budynki.dyskoteka) && (budynekGUI != budynki.biblioteka) && (budynekGUI != budynki.amfiteatr))
            {
                // obecnaPraca holds the name of the building where the player works, compared with
                // the enum member's ToString(); hiring below stores the same name, so after a
                // successful request the work button replaces this one.
                if (GUI_miasto_park.obecnaPraca != budynekGUI.ToString())
                {
                    if (GUI.Button(new Rect(zapytajOPraceOffset.x, zapytajOPraceOffset.y, zapytajOPraceSize.x, zapytajOPraceSize.y),
                            string.Empty, "zapytajOPrace") && Input.GetMouseButtonUp(0))
                    {
                        // Each building needs one profession flag set to 1. On success the job
                        // name is stored, daily income and its start value are set (100 here, 30
                        // at kawiarnia, sklep and salonPieknosci, 60 at restauracja, 120 at
                        // teatr), worked time and promotions reset, and the acceptance notice
                        // starts its two-second timer.
                        if ((budynekGUI == budynki.apteka) && (GUI_miasto_park.zawodLekarz == 1))
                        {
                            GUI_miasto_park.obecnaPraca = "apteka";
                            GUI_miasto_park.dziennyPrzychod = 100;
                            GUI_miasto_park.dziennyPrzychodStart = 100;
                            GUI_miasto_park.przepracowanyCzas = 0;
                            GUI_miasto_park.awanse = 0;
                            takPraca = true;
                            StartCoroutine(StartTakPraca());
                        }
                        else if ((budynekGUI == budynki.kawiarnia) && (GUI_miasto_park.zawodKelner == 1))
                        {
                            // During tutorial step 66, taking the job at kawiarnia, salonPieknosci
                            // or sklep advances the tutorial to 67.
                            if (GUI_miasto_park.tutorial == 66)
                            {
                                GUI_miasto_park.tutorial = 67;
                            }
                            GUI_miasto_park.obecnaPraca = "kawiarnia";
                            GUI_miasto_park.dziennyPrzychod = 30;
                            GUI_miasto_park.dziennyPrzychodStart = 30;
                            GUI_miasto_park.przepracowanyCzas = 0;
                            GUI_miasto_park.awanse = 0;
                            takPraca = true;
                            StartCoroutine(StartTakPraca());
                        }
                        else if ((budynekGUI == budynki.restauracja) && (GUI_miasto_park.zawodKucharz == 1))
                        {
                            GUI_miasto_park.obecnaPraca = "restauracja";
                            GUI_miasto_park.dziennyPrzychod = 60;
                            GUI_miasto_park.dziennyPrzychodStart = 60;
                            GUI_miasto_park.przepracowanyCzas = 0;
                            GUI_miasto_park.awanse = 0;
                            takPraca = true;
                            StartCoroutine(StartTakPraca());
                        }
                        else if ((budynekGUI == budynki.salonPieknosci) && (GUI_miasto_park.zawodFryzjer == 1))
                        {
                            if (GUI_miasto_park.tutorial == 66)
                            {
                                GUI_miasto_park.tutorial = 67;
                            }
                            GUI_miasto_park.obecnaPraca = "salonPieknosci";
                            GUI_miasto_park.dziennyPrzychod = 30;
                            GUI_miasto_park.dziennyPrzychodStart = 30;
                            GUI_miasto_park.przepracowanyCzas = 0;
                            GUI_miasto_park.awanse = 0;
                            takPraca = true;
                            StartCoroutine(StartTakPraca());
                        }
                        else if ((budynekGUI == budynki.sklep) && (GUI_miasto_park.zawodHandlowiec == 1))
                        {
                            if (GUI_miasto_park.tutorial == 66)
                            {
                                GUI_miasto_park.tutorial = 67;
                            }
                            GUI_miasto_park.obecnaPraca = "sklep";
                            GUI_miasto_park.dziennyPrzychod = 30;
                            GUI_miasto_park.dziennyPrzychodStart = 30;
                            GUI_miasto_park.przepracowanyCzas = 0;
                            GUI_miasto_park.awanse = 0;
                            takPraca = true;
                            StartCoroutine(StartTakPraca());
                        }
                        else if ((budynekGUI == budynki.teatr) && (GUI_miasto_park.zawodAktor == 1))
                        {
                            GUI_miasto_park.obecnaPraca = "teatr";
                            GUI_miasto_park.dziennyPrzychod = 120;
                            GUI_miasto_park.dziennyPrzychodStart = 120;
                            GUI_miasto_park.przepracowanyCzas = 0;
                            GUI_miasto_park.awanse = 0;
                            takPraca = true;
                            StartCoroutine(StartTakPraca());
                        }
                        else if ((budynekGUI == budynki.szkola) && (GUI_miasto_park.zawodNauczyciel == 1))
                        {
                            GUI_miasto_park.obecnaPraca = "szkola";
                            GUI_miasto_park.dziennyPrzychod = 100;
                            GUI_miasto_park.dziennyPrzychodStart = 100;
                            GUI_miasto_park.przepracowanyCzas = 0;
                            GUI_miasto_park.awanse = 0;
                            takPraca = true;
                            StartCoroutine(StartTakPraca());
                        }
                        else if ((budynekGUI == budynki.placZabaw) && (GUI_miasto_park.zawodTrener == 1))
                        {
                            GUI_miasto_park.obecnaPraca = "placZabaw";
                            GUI_miasto_park.dziennyPrzychod = 100;
                            GUI_miasto_park.dziennyPrzychodStart = 100;
                            GUI_miasto_park.przepracowanyCzas = 0;
                            GUI_miasto_park.awanse = 0;
                            takPraca = true;
                            StartCoroutine(StartTakPraca());
                        }
                        else
                        {
                            // When the building has no case above or the profession flag is
                            // missing, the refusal notice shows for two seconds.
                            niePraca = true;
                            StartCoroutine(StartNiePraca());
                        }

                    }
                }
                else
                {
                    // The button is still drawn at tutorial step 68, but the click is ignored
                    // there because the check follows GUI.Button.
                    if (GUI.Button(new Rect(pracujOffset.x, pracujOffset.y, pracujSize.x, pracujSize.y),
                                string.Empty, "pracuj") && (Input.GetMouseButtonUp(0)) && GUI_miasto_park.tutorial != 68)
                    {
                        // Outside the tutorial work needs nonzero statGlod, statEnergia and
                        // statHigiena; the first zero found, in that order, picks the block notice
                        // and work does not start.
                        if (GUI_miasto_park.tutorial == 0)
                        {
                            if (GUI_miasto_park.statGlod == 0)
                            {
                                StartCoroutine(StartBlokada(0));
                            }
                            else if (GUI_miasto_park.statEnergia == 0)
                            {
                                StartCoroutine(StartBlokada(1));
                            }
                            else if (GUI_miasto_park.statHigiena == 0)
                            {
                                StartCoroutine(StartBlokada(2));
                            }
                            else
                            {
                                if (GUI_miasto_park.tutorial == 67)
                                {
                                    GUI_miasto_park.tutorial = 68;
                                }
                                GUI_miasto_park.praca = true;
                            }
                        }
                        else
                        {
                            // During the tutorial the stat checks are skipped, and step 67
                            // advances to 68 once work starts.
                            if (GUI_miasto_park.tutorial == 67)
                            {
                                GUI_miasto_park.tutorial = 68;
                            }
                            GUI_miasto_park.praca = true;
                        }
                        
                    }
                }

                // Under the refusal notice the profession this building requires is printed as a
                // fixed English label.
                if (niePraca == true)
                {
                    GUI.Label(new Rect(niePracaOffset.x, niePracaOffset.y, niePracaSize.x, niePracaSize.y),
                                niePracaTexture);
                    if (budynekGUI == budynki.salonPieknosci)
                    {
                        GUI.Label(new Rect(wymaganyZawodOffset.x, wymaganyZawodOffset.y, wymaganyZawodSize.x, wymaganyZawodSize.y), "HAIRDRESSER", "wymaganyZawod");
                    }
                    else if (budynekGUI == budynki.restauracja)
                    {
                        GUI.Label(new Rect(wymaganyZawodOffset.x, wymaganyZawodOffset.y, wymaganyZawodSize.x, wymaganyZawodSize.y), "CHEF", "wymaganyZawod");
                    }
                    else if (budynekGUI == budynki.szkola)
                    {
                        GUI.Label(new Rect(wymaganyZawodOffset.x, wymaganyZawodOffset.y, wymaganyZawodSize.x, wymaganyZawodSize.y), "TEACHER", "wymaganyZawod");
                    }
                    else if (budynekGUI == budynki.apteka)
                    {
                        GUI.Label(new Rect(wymaganyZawodOffset.x, wymaganyZawodOffset.y, wymaganyZawodSize.x, wymaganyZawodSize.y), "DOCTOR", "wymaganyZawod");
                    }
                    else if (budynekGUI == budynki.placZabaw)
                    {
                        GUI.Label(new Rect(wymaganyZawodOffset.x, wymaganyZawodOffset.y, wymaganyZawodSize.x, wymaganyZawodSize.y), "TRAINER", "wymaganyZawod");
                    }
                    else if (budynekGUI == budynki.kawiarnia)
                    {
                        GUI.Label(new Rect(wymaganyZawodOffset.x, wymaganyZawodOffset.y, wymaganyZawodSize.x, wymaganyZawodSize.y), "WAITER", "wymaganyZawod");
                    }
                    else if (budynekGUI == budynki.teatr)
                    {
                        GUI.Label(new Rect(wymaganyZawodOffset.x, wymaganyZawodOffset.y, wymaganyZawodSize.x, wymaganyZawodSize.y), "ACTOR", "wymaganyZawod");
                    }
                    else if (budynekGUI == budynki.sklep)
                    {
                        GUI.Label(new Rect(wymaganyZawodOffset.x, wymaganyZawodOffset.y, wymaganyZawodSize.x, wymaganyZawodSize.y), "TRADER", "wymaganyZawod");
                    }
                }
                // Acceptance uses the refusal notice's rect, so only one of the two should be
                // visible at a time.
                if (takPraca == true)
                {
                    GUI.Label(new Rect(niePracaOffset.x, niePracaOffset.y, niePracaSize.x, niePracaSize.y),
                                takPracaTexture);
                }
                // Block notice chosen by StartBlokada, drawn over the job controls for one second.
                if (blokada == true)
                {
                    GUI.Label(new Rect(blokadaOffset.x, blokadaOffset.y, blokadaSize.x, blokadaSize.y),
                                blokadaTexture);
                }
            }
        }
        else if (jedzenie == true)
        {
            // Department views only swap the background here; their items, back, close and buy
            // buttons are drawn further down.
            GUI.Label(new Rect(0, 0, 1024, 768), sklepTloTextures[0]);
        }
        else if (zabawki == true)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), sklepTloTextures[1]);
        }
        else if (prezenty == true)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), sklepTloTextures[2]);
        }
        else if (higiena == true)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), sklepTloTextures[3]);
        }
        else if (czas == true)
        {
            GUI.Label(new Rect(0, 0, 1024, 768), czasTloTexture);
            // zegarProgress indexes zegarTextures directly, so it must stay below Length, which
            // StartAnimCzas ensures.
            GUI.Label(new Rect(zegarOffset.x, zegarOffset.y, zegarSize.x, zegarSize.y), zegarTextures[zegarProgress]);
            // Effect text of the action just taken, visible for the whole animation.
            GUI.Label(new Rect(statystykiTooltipOffset.x, statystykiTooltipOffset.y, statystykiTooltipSize.x, statystykiTooltipSize.y), statystykiTooltipText, "statystykiTooltip");
            // Starts the animation once per action; firstTime stays false until StartAnimCzas has
            // applied the effects.
            if (firstTime == true)
            {
                StartCoroutine(StartAnimCzas(iloscObrotow));
                firstTime = false;
            }
        }

        // Money is hidden on the sklep menu, in placZabaw, szkola and biblioteka, and during the
        // clock view. Outside a department it is drawn 240 units left of the configured offsets,
        // which are used unchanged inside a department.
        if (!((budynekGUI == budynki.sklep) && (sklep == true)) && !((budynekGUI == budynki.placZabaw) || (budynekGUI == budynki.szkola) || (budynekGUI == budynki.biblioteka)) && (czas == false))
        {
            if ((jedzenie == false) && (zabawki == false) && (prezenty == false) && (higiena == false))
            {
                GUI.Label(new Rect(kasaTextureOffset.x - 240, kasaTextureOffset.y, kasaTextureSize.x, kasaTextureSize.y),
                        string.Empty, "kasaIkona");
                GUI.Label(new Rect(kasaTextOffset.x - 240, kasaTextOffset.y, kasaTextSize.x, kasaTextSize.y),
                        GUI_miasto_park.kasa_total.ToString(), "kasa");
            }
            else
            {
                GUI.Label(new Rect(kasaTextureOffset.x, kasaTextureOffset.y, kasaTextureSize.x, kasaTextureSize.y),
                        string.Empty, "kasaIkona");
                GUI.Label(new Rect(kasaTextOffset.x, kasaTextOffset.y, kasaTextSize.x, kasaTextSize.y),
                        GUI_miasto_park.kasa_total.ToString(), "kasa");
            }
        }

        // Tutorial hints appear only in the three buildings where steps 66 to 68 take place.
        if (budynekGUI == budynki.sklep || budynekGUI == budynki.kawiarnia || budynekGUI == budynki.salonPieknosci)
        {
            if (GUI_miasto_park.tutorial == 66)
            {
                // Drawn at half the texture's pixel size: a 400x300 image covers 200x150 design
                // units before the GUI matrix scales it.
                GUI.Label(new Rect(tutorial_offset[0].x, tutorial_offset[0].y, tutorial_images[0].width/2, tutorial_images[0].height/2), tutorial_images[0]);
            }
            else if (GUI_miasto_park.tutorial == 67)
            {
                GUI.Label(new Rect(tutorial_offset[1].x, tutorial_offset[1].y, tutorial_images[1].width / 2, tutorial_images[1].height / 2), tutorial_images[1]);
            }
            else if (GUI_miasto_park.tutorial == 68)
            {
                GUI.Label(new Rect(tutorial_offset[2].x, tutorial_offset[2].y, tutorial_images[2].width / 2, tutorial_images[2].height / 2), tutorial_images[2]);
            }
        }

        // The building actions below share one pattern: apply or pay at once, set the clock text,
        // then set iloscObrotow to 1 and czas to true so the next pass shows the clock and starts
        // StartAnimCzas.
        if (budynekGUI == budynki.biblioteka && czas == false)
        {
            if (GUI.Button(new Rect(akcjaButtonOffset.x, akcjaButtonOffset.y, akcjaButtonSize.x, akcjaButtonSize.y), string.Empty, "akcjaButtonBiblioteka") && Input.GetMouseButtonUp(0))
            {
                // The knowledge gain is sent right away rather than through the deferred Temp
                // fields.
                guiLink.SendMessage("AddWiedza", 5);
                statystykiTooltipText = "+5 KNOWLEDGE";
                // zmiejszWiedza is assigned 1 here, while the social actions below add to
                // zmiejszTowarzyskosc, so only the latter grows with repeated visits.
                CzasController.zmiejszWiedza = 1;
                iloscObrotow = 1;
                czas = true;
            }
        }
        if (budynekGUI == budynki.cyrk && czas == false)
        {
            // The price check comes after GUI.Button, so with less than 40 the button is still
            // drawn but a click does nothing.
            if (GUI.Button(new Rect(akcjaButtonOffset.x, akcjaButtonOffset.y, akcjaButtonSize.x, akcjaButtonSize.y), string.Empty, "akcjaButtonCyrk") && Input.GetMouseButtonUp(0) && GUI_miasto_park.kasa_total >= 40)
            {
                // Pays 40, sends 10 sociability at once and adds 2 to zmiejszTowarzyskosc.
                GUI_miasto_park.kasa_total -= 40;
                guiLink.SendMessage("AddTowarzyskosc", 10);
                statystykiTooltipText = "+10 SOCIABILITY";
                CzasController.zmiejszTowarzyskosc += 2;
                iloscObrotow = 1;
                czas = true;
            }
        }
        if (budynekGUI == budynki.dyskoteka && czas == false)
        {
            // Costs 50 and grants 20 sociability, adding 5 to zmiejszTowarzyskosc; the button
            // stays drawn when money is short.
            if (GUI.Button(new Rect(akcjaButtonOffset.x, akcjaButtonOffset.y, akcjaButtonSize.x, akcjaButtonSize.y), string.Empty, "akcjaButtonDyskoteka") && Input.GetMouseButtonUp(0) && GUI_miasto_park.kasa_total >= 50)
            {
                GUI_miasto_park.kasa_total -= 50;
                guiLink.SendMessage("AddTowarzyskosc", 20);
                statystykiTooltipText = "+20 SOCIABILITY";
                CzasController.zmiejszTowarzyskosc += 5;
                iloscObrotow = 1;
                czas = true;
            }
        }
        if (budynekGUI == budynki.amfiteatr && czas == false)
        {
            // Same price and effect as the dyskoteka action, with its own button style.
            if (GUI.Button(new Rect(akcjaButtonOffset.x, akcjaButtonOffset.y, akcjaButtonSize.x, akcjaButtonSize.y), string.Empty, "akcjaButtonAmfiteatr") && Input.GetMouseButtonUp(0) && GUI_miasto_park.kasa_total >= 50)
            {
                GUI_miasto_park.kasa_total -= 50;
                guiLink.SendMessage("AddTowarzyskosc", 20);
                statystykiTooltipText = "+20 SOCIABILITY";
                CzasController.zmiejszTowarzyskosc += 5;
                iloscObrotow = 1;
                czas = true;
            }
        }

        // placZabaw and szkola hide their action while a job or block notice is showing.
        if (budynekGUI == budynki.placZabaw && czas == false && niePraca == false && takPraca == false && blokada == false)
        {
            if (GUI.Button(new Rect(akcjaButtonOffset.x, akcjaButtonOffset.y, akcjaButtonSize.x, akcjaButtonSize.y), string.Empty, "akcjaButtonPlacZabaw") && Input.GetMouseButtonUp(0))
            {
                // Sets zmiejszKondycja to 1 and sends 5 condition at once.
                CzasController.zmiejszKondycja = 1;
                guiLink.SendMessage("AddKondycja", 5);
                statystykiTooltipText = "+5 CONDITION";
                iloscObrotow = 1;
                czas = true;
            }
        }
        if (budynekGUI == budynki.szkola && czas == false && niePraca == false && takPraca == false && blokada == false)
        {
            // Grants 10 knowledge at once, twice the biblioteka amount, and sets zmiejszWiedza to
            // 1.
            if (GUI.Button(new Rect(akcjaButtonOffset.x, akcjaButtonOffset.y, akcjaButtonSize.x, akcjaButtonSize.y), string.Empty, "akcjaButtonSzkola") && Input.GetMouseButtonUp(0))
            {
                guiLink.SendMessage("AddWiedza", 10);
                statystykiTooltipText = "+10 KNOWLEDGE";
                CzasController.zmiejszWiedza = 1;
                iloscObrotow = 1;
                czas = true;
            }
        }

        // University panel, skipped during the clock view.
        if (budynekGUI == budynki.uniwersytet && czas == false)
        {
            praca = GUI_miasto_park.zawod;
            if (uniwersytetStrona2 == false)
            {
                // Switches to page two from the next pass, which also changes the background.
                if (GUI.Button(new Rect(uniwersytetButtonDalej2Offset.x, uniwersytetButtonDalej2Offset.y, uniwersytetButtonDalej2Size.x, uniwersytetButtonDalej2Size.y), string.Empty, "strzalkaDalej") && Input.GetMouseButtonUp(0))
                {
                    uniwersytetStrona2 = true;
                }
                // Each enrolment button is drawn only when the profession is not yet learned, no
                // course runs (biezacyKurs is "brak"), the fee is affordable and any stat minimums
                // are met; otherwise it is absent.
                if (GUI_miasto_park.zawodFryzjer != 1 && GUI_miasto_park.biezacyKurs == "brak" && GUI_miasto_park.kasa_total >= cenaKursu[0])
                {
                    if (GUI.Button(new Rect(uniwersytetZapiszSieOffset[0].x, uniwersytetZapiszSieOffset[0].y, uniwersytetZapiszSieSize.x, uniwersytetZapiszSieSize.y), string.Empty, "uniwersytetZapiszSie") && Input.GetMouseButtonUp(0))
                    {
                        // Enrolling stores the course name that StartAnimCzas later matches,
                        // charges the fee and grants 5 knowledge at once.
                        GUI_miasto_park.biezacyKurs = "fryzjer";
                        GUI_miasto_park.kasa_total -= cenaKursu[0];
                        guiLink.SendMessage("AddWiedza", 5);
                    }
                }
                // lekarz needs statWiedza of at least 700 and statKondycja of at least 300.
                if (GUI_miasto_park.zawodLekarz != 1 && GUI_miasto_park.biezacyKurs == "brak" && GUI_miasto_park.kasa_total >= cenaKursu[1] && GUI_miasto_park.statWiedza >= 700 && GUI_miasto_park.statKondycja >= 300)
                {
                    if (GUI.Button(new Rect(uniwersytetZapiszSieOffset[1].x, uniwersytetZapiszSieOffset[1].y, uniwersytetZapiszSieSize.x, uniwersytetZapiszSieSize.y), string.Empty, "uniwersytetZapiszSie") && Input.GetMouseButtonUp(0))
                    {
                        GUI_miasto_park.biezacyKurs = "lekarz";
                        GUI_miasto_park.kasa_total -= cenaKursu[1];
                        guiLink.SendMessage("AddWiedza", 5);
                    }
                }
                // nauczyciel needs statWiedza of at least 700 and statTowarzyskosc of at least
                // 300.
                if (GUI_miasto_park.zawodNauczyciel != 1 && GUI_miasto_park.biezacyKurs == "brak" && GUI_miasto_park.kasa_total >= cenaKursu[2] && GUI_miasto_park.statWiedza >= 700 && GUI_miasto_park.statTowarzyskosc >= 300)
                {
                    if (GUI.Button(new Rect(uniwersytetZapiszSieOffset[2].x, uniwersytetZapiszSieOffset[2].y, uniwersytetZapiszSieSize.x, uniwersytetZapiszSieSize.y), string.Empty, "uniwersytetZapiszSie") && Input.GetMouseButtonUp(0))
                    {
                        GUI_miasto_park.biezacyKurs = "nauczyciel";
                        GUI_miasto_park.kasa_total -= cenaKursu[2];
                        guiLink.SendMessage("AddWiedza", 5);
                    }
                }
                // kelner, like fryzjer, has no stat minimum, only the fee.
                if (GUI_miasto_park.zawodKelner != 1 && GUI_miasto_park.biezacyKurs == "brak" && GUI_miasto_park.kasa_total >= cenaKursu[3])
                {
                    if (GUI.Button(new Rect(uniwersytetZapiszSieOffset[3].x, uniwersytetZapiszSieOffset[3].y, uniwersytetZapiszSieSize.x, uniwersytetZapiszSieSize.y), string.Empty, "uniwersytetZapiszSie") && Input.GetMouseButtonUp(0))
                    {
                        GUI_miasto_park.biezacyKurs = "kelner";
                        GUI_miasto_park.kasa_total -= cenaKursu[3];
                        guiLink.SendMessage("AddWiedza", 5);
                    }
                }
            }
            else
            {
                // Back arrow to page one.
                if (GUI.Button(new Rect(uniwersytetButtonDalej1Offset.x, uniwersytetButtonDalej1Offset.y, uniwersytetButtonDalej1Size.x, uniwersytetButtonDalej1Size.y), string.Empty, "strzalkaPowrot") && Input.GetMouseButtonUp(0))
                {
                    uniwersytetStrona2 = false;
                }
                // kucharz uses slot 0 on this page but fee index 4, and needs statWiedza of at
                // least 500.
                if (GUI_miasto_park.zawodKucharz != 1 && GUI_miasto_park.biezacyKurs == "brak" && GUI_miasto_park.kasa_total >= cenaKursu[4] && GUI_miasto_park.statWiedza >= 500)
                {
                    if (GUI.Button(new Rect(uniwersytetZapiszSieOffset[0].x, uniwersytetZapiszSieOffset[0].y, uniwersytetZapiszSieSize.x, uniwersytetZapiszSieSize.y), string.Empty, "uniwersytetZapiszSie") && Input.GetMouseButtonUp(0))
                    {
                        GUI_miasto_park.biezacyKurs = "kucharz";
                        GUI_miasto_park.kasa_total -= cenaKursu[4];
                        guiLink.SendMessage("AddWiedza", 5);
                    }
                }
                // trener needs statKondycja of at least 700 and statTowarzyskosc of at least 300.
                if (GUI_miasto_park.zawodTrener != 1 && GUI_miasto_park.biezacyKurs == "brak" && GUI_miasto_park.kasa_total >= cenaKursu[5] && GUI_miasto_park.statKondycja >= 700 && GUI_miasto_park.statTowarzyskosc >= 300)
                {
                    if (GUI.Button(new Rect(uniwersytetZapiszSieOffset[1].x, uniwersytetZapiszSieOffset[1].y, uniwersytetZapiszSieSize.x, uniwersytetZapiszSieSize.y), string.Empty, "uniwersytetZapiszSie") && Input.GetMouseButtonUp(0))
                    {
                        GUI_miasto_park.biezacyKurs = "trener";
                        GUI_miasto_park.kasa_total -= cenaKursu[5];
                        guiLink.SendMessage("AddWiedza", 5);
                    }
                }
                // aktor needs statUroda of at least 700 and statTowarzyskosc of at least 500.
                if (GUI_miasto_park.zawodAktor != 1 && GUI_miasto_park.biezacyKurs == "brak" && GUI_miasto_park.kasa_total >= cenaKursu[6] && GUI_miasto_park.statUroda >= 700 && GUI_miasto_park.statTowarzyskosc >= 500)
                {
                    if (GUI.Button(new Rect(uniwersytetZapiszSieOffset[2].x, uniwersytetZapiszSieOffset[2].y, uniwersytetZapiszSieSize.x, uniwersytetZapiszSieSize.y), string.Empty, "uniwersytetZapiszSie") && Input.GetMouseButtonUp(0))
                    {
                        GUI_miasto_park.biezacyKurs = "aktor";
                        GUI_miasto_park.kasa_total -= cenaKursu[6];
                        guiLink.SendMessage("AddWiedza", 5);
                    }
                }
                // handlowiec has no stat minimum and uses fee index 7.
                if (GUI_miasto_park.zawodHandlowiec != 1 && GUI_miasto_park.biezacyKurs == "brak" && GUI_miasto_park.kasa_total >= cenaKursu[7])
                {
                    if (GUI.Button(new Rect(uniwersytetZapiszSieOffset[3].x, uniwersytetZapiszSieOffset[3].y, uniwersytetZapiszSieSize.x, uniwersytetZapiszSieSize.y), string.Empty, "uniwersytetZapiszSie") && Input.GetMouseButtonUp(0))
                    {
                        GUI_miasto_park.biezacyKurs = "handlowiec";
                        GUI_miasto_park.kasa_total -= cenaKursu[7];
                        guiLink.SendMessage("AddWiedza", 5);
                    }
                }
            }

            // While a course is running, the attend button and progress panel are drawn, and every
            // enrolment button above is absent because biezacyKurs is no longer "brak".
            if (GUI_miasto_park.biezacyKurs != "brak")
            {
                if (GUI.Button(new Rect(uniwersytetIdzNaKursOffset.x, uniwersytetIdzNaKursOffset.y, uniwersytetIdzNaKursSize.x, uniwersytetIdzNaKursSize.y), string.Empty, "uniwersytetIdzNaKurs") && Input.GetMouseButtonUp(0))
                {
                    // Attendance is blocked by a zero statGlod, statEnergia or statHigiena,
                    // checked in that order.
                    if (GUI_miasto_park.statGlod == 0)
                    {
                        StartCoroutine(StartBlokada(0));
                    }
                    else if (GUI_miasto_park.statEnergia == 0)
                    {
                        StartCoroutine(StartBlokada(1));
                    }
                    else if (GUI_miasto_park.statHigiena == 0)
                    {
                        StartCoroutine(StartBlokada(2));
                    }
                    else
                    {
                        // One session grants 1 knowledge, costs 5 each of glod, energia and
                        // higiena, and counts once; the profession itself is granted by
                        // StartAnimCzas when kursCzas reaches 30.
                        guiLink.SendMessage("AddWiedza", 1);
                        guiLink.SendMessage("SubGlod", 5);
                        guiLink.SendMessage("SubEnergia", 5);
                        guiLink.SendMessage("SubHigiena", 5);
                        GUI_miasto_park.kursCzas++;
                        CzasController.zmiejszWiedza = 1;
                        iloscObrotow = 1;
                        czas = true;
                    }

                }
                GUI.Label(new Rect(uniwersytetBiezacyKursOffset.x, uniwersytetBiezacyKursOffset.y, uniwersytetBiezacyKursSize.x, uniwersytetBiezacyKursSize.y), uniwersytetBiezacyKursTexture);
                // Shows the stored course name as-is.
                GUI.Label(new Rect(uniwersytetBiezacyKursTextOffset.x, uniwersytetBiezacyKursTextOffset.y, uniwersytetBiezacyKursTextSize.x, uniwersytetBiezacyKursTextSize.y), GUI_miasto_park.biezacyKurs, "uniwersytetBiezacyKurs");
                GUI.Label(new Rect(uniwersytetPoleOffset.x, uniwersytetPoleOffset.y, uniwersytetPoleSize.x, uniwersytetPoleSize.y), uniwersytetPoleTexture);
                // Ten dots, each worth three sessions in integer division: kursCzas 14 gives 14 /
                // 3 = 4, so dots 0 to 3 are green and 4 to 9 yellow; at 30 all ten are green.
                for (int i = 0; i < 10; i++)
                {
                    if (i < (GUI_miasto_park.kursCzas / 3))
                    {
                        GUI.DrawTexture(new Rect(i * kropkaOdstep + kropkaStartPoint.x, kropkaStartPoint.y, kropkaSize.x, kropkaSize.y), kropkaZielonaTexture);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(i * kropkaOdstep + kropkaStartPoint.x, kropkaStartPoint.y, kropkaSize.x, kropkaSize.y), kropkaZoltaTexture);
                    }
                }
            }
        }

        // Drinks are offered only outside the tutorial and while no clock or notice is active;
        // each button is drawn only when affordable.
        if (budynekGUI == budynki.kawiarnia && czas == false && niePraca == false && takPraca == false && blokada == false && GUI_miasto_park.tutorial == 0)
        {
            if (GUI_miasto_park.kasa_total >= 25)
            {
                if (GUI.Button(new Rect(kawiarniaNapojeOffset[0].x, kawiarniaNapojeOffset[0].y, kawiarniaNapojeSize.x, kawiarniaNapojeSize.y), new GUIContent(string.Empty, kawiarniaNapoje[0]), "kawiarniaKawa1") && Input.GetMouseButtonUp(0))
                {
                    GUI_miasto_park.kasa_total -= 25;
                    // The gain waits in glodTemp until the clock ends; 70 goes with the "+7" text,
                    // ten times the shown figure, like the other glod and higiena services.
                    glodTemp = 70;
                    statystykiTooltipText = "+7 HUNGER/THIRST";
                    iloscObrotow = 1;
                    czas = true;
                }
            }
            if (GUI_miasto_park.kasa_total >= 20)
            {
                if (GUI.Button(new Rect(kawiarniaNapojeOffset[1].x, kawiarniaNapojeOffset[1].y, kawiarniaNapojeSize.x, kawiarniaNapojeSize.y), new GUIContent(string.Empty, kawiarniaNapoje[1]), "kawiarniaKawa2") && Input.GetMouseButtonUp(0))
                {
                    GUI_miasto_park.kasa_total -= 20;
                    glodTemp = 50;
                    statystykiTooltipText = "+5 HUNGER/THIRST";
                    iloscObrotow = 1;
                    czas = true;
                }
            }
            if (GUI_miasto_park.kasa_total >= 15)
            {
                if (GUI.Button(new Rect(kawiarniaNapojeOffset[2].x, kawiarniaNapojeOffset[2].y, kawiarniaNapojeSize.x, kawiarniaNapojeSize.y), new GUIContent(string.Empty, kawiarniaNapoje[2]), "kawiarniaKawa3") && Input.GetMouseButtonUp(0))
                {
                    GUI_miasto_park.kasa_total -= 15;
                    glodTemp = 30;
                    statystykiTooltipText = "+3 HUNGER/THIRST";
                    iloscObrotow = 1;
                    czas = true;
                }
            }

            // Drawn after the buttons because GUI.tooltip holds the tooltip of the hovered control
            // among those already drawn in this pass.
            GUI.Label(new Rect(tooltipTloOffset.x, tooltipTloOffset.y, tooltipTloSize.x, tooltipTloSize.y), tooltipTlo);
            GUI.Label(new Rect(tooltipOpisOffset.x - 50, tooltipOpisOffset.y, tooltipOpisSize.x, tooltipOpisSize.y), GUI.tooltip, "kasa");
        }

        // Unlike kawiarnia, the dishes have no tutorial condition.
        if (budynekGUI == budynki.restauracja && czas == false && niePraca == false && takPraca == false && blokada == false)
        {
            if (GUI_miasto_park.kasa_total >= 25)
            {
                // 25 buys 50 glod, 30 buys 70 and 45 buys 100, all applied after the clock.
                if (GUI.Button(new Rect(restauracjaDaniaOffset[0].x, restauracjaDaniaOffset[0].y, restauracjaDaniaSize.x, restauracjaDaniaSize.y), new GUIContent(string.Empty, restauracjaPotrawy[0]), "restauracjaDanie1") && Input.GetMouseButtonUp(0))
                {
                    GUI_miasto_park.kasa_total -= 25;
                    glodTemp = 50;
                    statystykiTooltipText = "+5 HUNGER/THIRST";
                    iloscObrotow = 1;
                    czas = true;
                }
            }
            if (GUI_miasto_park.kasa_total >= 30)
            {
                if (GUI.Button(new Rect(restauracjaDaniaOffset[1].x, restauracjaDaniaOffset[1].y, restauracjaDaniaSize.x, restauracjaDaniaSize.y), new GUIContent(string.Empty, restauracjaPotrawy[1]), "restauracjaDanie2") && Input.GetMouseButtonUp(0))
                {
                    GUI_miasto_park.kasa_total -= 30;
                    glodTemp = 70;
                    statystykiTooltipText = "+7 HUNGER/THIRST";
                    iloscObrotow = 1;
                    czas = true;
                }
            }
            if (GUI_miasto_park.kasa_total >= 45)
            {
                if (GUI.Button(new Rect(restauracjaDaniaOffset[2].x, restauracjaDaniaOffset[2].y, restauracjaDaniaSize.x, restauracjaDaniaSize.y), new GUIContent(string.Empty, restauracjaPotrawy[2]), "restauracjaDanie3") && Input.GetMouseButtonUp(0))
                {
                    GUI_miasto_park.kasa_total -= 45;
                    glodTemp = 100;
                    statystykiTooltipText = "+10 HUNGER/THIRST";
                    iloscObrotow = 1;
                    czas = true;
                }
            }

            GUI.Label(new Rect(tooltipTloOffset.x, tooltipTloOffset.y, tooltipTloSize.x, tooltipTloSize.y), tooltipTlo);
            GUI.Label(new Rect(tooltipOpisOffset.x - 50, tooltipOpisOffset.y, tooltipOpisSize.x, tooltipOpisSize.y), GUI.tooltip, "kasa");
        }

        // Every medicine costs 30 and sends Lecz with its number 1 to 5 at once; only the clock
        // text waits for the animation.
        if (budynekGUI == budynki.apteka && czas == false && niePraca == false && takPraca == false && blokada == false)
        {
            if (GUI_miasto_park.kasa_total >= 30)
            {
                if (GUI.Button(new Rect(aptekaLekarstwaOffset[0].x, aptekaLekarstwaOffset[0].y, aptekaLekarstwaSize.x, aptekaLekarstwaSize.y), new GUIContent(string.Empty, aptekaLekarstwa[0]), "aptekaLekarstwo1") && Input.GetMouseButtonUp(0))
                {
                    guiLink.SendMessage("Lecz", 1);
                    GUI_miasto_park.kasa_total -= 30;
                    statystykiTooltipText = "Stomach ache treatment";
                    iloscObrotow = 1;
                    czas = true;
                }
            }
            if (GUI_miasto_park.kasa_total >= 30)
            {
                if (GUI.Button(new Rect(aptekaLekarstwaOffset[1].x, aptekaLekarstwaOffset[1].y, aptekaLekarstwaSize.x, aptekaLekarstwaSize.y), new GUIContent(string.Empty, aptekaLekarstwa[1]), "aptekaLekarstwo2") && Input.GetMouseButtonUp(0))
                {
                    guiLink.SendMessage("Lecz", 2);
                    GUI_miasto_park.kasa_total -= 30;
                    statystykiTooltipText = "Cut treatment";
                    iloscObrotow = 1;
                    czas = true;
                }
            }
            if (GUI_miasto_park.kasa_total >= 30)
            {
                if (GUI.Button(new Rect(aptekaLekarstwaOffset[2].x, aptekaLekarstwaOffset[2].y, aptekaLekarstwaSize.x, aptekaLekarstwaSize.y), new GUIContent(string.Empty, aptekaLekarstwa[2]), "aptekaLekarstwo3") && Input.GetMouseButtonUp(0))
                {
                    guiLink.SendMessage("Lecz", 3);
                    GUI_miasto_park.kasa_total -= 30;
                    statystykiTooltipText = "Headache treatment";
                    iloscObrotow = 1;
                    czas = true;
                }
            }
            if (GUI_miasto_park.kasa_total >= 30)
            {
                if (GUI.Button(new Rect(aptekaLekarstwaOffset[3].x, aptekaLekarstwaOffset[3].y, aptekaLekarstwaSize.x, aptekaLekarstwaSize.y), new GUIContent(string.Empty, aptekaLekarstwa[3]), "aptekaLekarstwo4") && Input.GetMouseButtonUp(0))
                {
                    guiLink.SendMessage("Lecz", 4);
                    GUI_miasto_park.kasa_total -= 30;
                    statystykiTooltipText = "Tooth ache treatment";
                    iloscObrotow = 1;
                    czas = true;
                }
            }
            if (GUI_miasto_park.kasa_total >= 30)
            {
                if (GUI.Button(new Rect(aptekaLekarstwaOffset[4].x, aptekaLekarstwaOffset[4].y, aptekaLekarstwaSize.x, aptekaLekarstwaSize.y), new GUIContent(string.Empty, aptekaLekarstwa[4]), "aptekaLekarstwo5") && Input.GetMouseButtonUp(0))
                {
                    guiLink.SendMessage("Lecz", 5);
                    GUI_miasto_park.kasa_total -= 30;
                    statystykiTooltipText = "Hair loss treatment";
                    iloscObrotow = 1;
                    czas = true;
                }
            }

            GUI.Label(new Rect(tooltipTloOffset.x, tooltipTloOffset.y, tooltipTloSize.x, tooltipTloSize.y), tooltipTlo);
            GUI.Label(new Rect(tooltipOpisOffset.x - 50, tooltipOpisOffset.y, tooltipOpisSize.x, tooltipOpisSize.y), GUI.tooltip, "kasa");
        }

        // Salon services, offered only outside the tutorial.
        if (budynekGUI == budynki.salonPieknosci && czas == false && niePraca == false && takPraca == false && blokada == false && GUI_miasto_park.tutorial == 0)
        {
            if (GUI_miasto_park.kasa_total >= 20)
            {
                if (GUI.Button(new Rect(salonZabiegiOffset[0].x, salonZabiegiOffset[0].y, salonZabiegiSize.x, salonZabiegiSize.y), new GUIContent(string.Empty, salonPieknosciUslugi[0]), "salonStrzyzenie") && Input.GetMouseButtonUp(0))
                {
                    GUI_miasto_park.kasa_total -= 20;
                    // Both higienaTemp and urodaTemp are held until StartAnimCzas applies them.
                    higienaTemp = 30;
                    urodaTemp = 5;
                    statystykiTooltipText = "+5 BEAUTY, +3 HYGIENE";
                    iloscObrotow = 1;
                    czas = true;
                }
            }
            if (GUI_miasto_park.kasa_total >= 30)
            {
                if (GUI.Button(new Rect(salonZabiegiOffset[1].x, salonZabiegiOffset[1].y, salonZabiegiSize.x, salonZabiegiSize.y), new GUIContent(string.Empty, salonPieknosciUslugi[1]), "salonModelowanie") && Input.GetMouseButtonUp(0))
                {
                    GUI_miasto_park.kasa_total -= 30;
                    higienaTemp = 30;
                    urodaTemp = 10;
                    statystykiTooltipText = "+10 BEAUTY, +3 HYGIENE";
                    iloscObrotow = 1;
                    czas = true;
                }
            }
            if (GUI_miasto_park.kasa_total >= 40)
            {
                if (GUI.Button(new Rect(salonZabiegiOffset[2].x, salonZabiegiOffset[2].y, salonZabiegiSize.x, salonZabiegiSize.y), new GUIContent(string.Empty, salonPieknosciUslugi[2]), "salonPielegnacja") && Input.GetMouseButtonUp(0))
                {
                    GUI_miasto_park.kasa_total -= 40;
                    higienaTemp = 70;
                    urodaTemp = 10;
                    statystykiTooltipText = "+10 BEAUTY, +7 HYGIENE";
                    iloscObrotow = 1;
                    czas = true;
                }
            }
            if (GUI_miasto_park.kasa_total >= 40)
            {
                if (GUI.Button(new Rect(salonZabiegiOffset[3].x, salonZabiegiOffset[3].y, salonZabiegiSize.x, salonZabiegiSize.y), new GUIContent(string.Empty, salonPieknosciUslugi[3]), "salonCzyszczenie") && Input.GetMouseButtonUp(0))
                {
                    GUI_miasto_park.kasa_total -= 40;
                    higienaTemp = 70;
                    urodaTemp = 10;
                    statystykiTooltipText = "+10 BEAUTY, +7 HYGIENE";
                    iloscObrotow = 1;
                    czas = true;
                }
            }
            if (GUI_miasto_park.kasa_total >= 50)
            {
                if (GUI.Button(new Rect(salonZabiegiOffset[4].x, salonZabiegiOffset[4].y, salonZabiegiSize.x, salonZabiegiSize.y), new GUIContent(string.Empty, salonPieknosciUslugi[4]), "salonMycie") && Input.GetMouseButtonUp(0))
                {
                    // This service also sets CzasController.zmiejszUroda to 1.
                    CzasController.zmiejszUroda = 1;
                    GUI_miasto_park.kasa_total -= 50;
                    higienaTemp = 100;
                    urodaTemp = 10;
                    statystykiTooltipText = "+20 BEAUTY, +10 HYGIENE";
                    iloscObrotow = 1;
                    czas = true;
                }
            }

            GUI.Label(new Rect(tooltipTloOffset.x, tooltipTloOffset.y, tooltipTloSize.x, tooltipTloSize.y), tooltipTlo);
            GUI.Label(new Rect(tooltipOpisOffset.x - 50, tooltipOpisOffset.y, tooltipOpisSize.x, tooltipOpisSize.y), GUI.tooltip, "kasa");
        }

        // Repertoire panel; four fixed slots.
        if (budynekGUI == budynki.teatr && czas == false && niePraca == false && takPraca == false && blokada == false)
        {
            // Selecting a play has no mouse-release check; the selection stays until the clock
            // ends or the panel closes.
            if (GUI.Button(new Rect(teatrRepertuarOffset[0].x, teatrRepertuarOffset[0].y, teatrRepertuarSize.x, teatrRepertuarSize.y), teatrRepertuarFilmyText[0], "teatrButtonPusty"))
            {
                film = 0;
                cena = teatrRepertuarFilmyCeny[0];
            }
            if (GUI.Button(new Rect(teatrRepertuarOffset[1].x, teatrRepertuarOffset[1].y, teatrRepertuarSize.x, teatrRepertuarSize.y), teatrRepertuarFilmyText[1], "teatrButtonPusty"))
            {
                film = 1;
                cena = teatrRepertuarFilmyCeny[1];
            }
            if (GUI.Button(new Rect(teatrRepertuarOffset[2].x, teatrRepertuarOffset[2].y, teatrRepertuarSize.x, teatrRepertuarSize.y), teatrRepertuarFilmyText[2], "teatrButtonPusty"))
            {
                film = 2;
                cena = teatrRepertuarFilmyCeny[2];
            }
            if (GUI.Button(new Rect(teatrRepertuarOffset[3].x, teatrRepertuarOffset[3].y, teatrRepertuarSize.x, teatrRepertuarSize.y), teatrRepertuarFilmyText[3], "teatrButtonPusty"))
            {
                film = 3;
                cena = teatrRepertuarFilmyCeny[3];
            }

            // Highlights the selected slot by drawing the dark texture and the title in a second
            // style over it.
            if (film > -1)
            {
                GUI.Label(new Rect(teatrRepertuarOffset[film].x, teatrRepertuarOffset[film].y, teatrRepertuarSize.x, teatrRepertuarSize.y), teatrRepertuarCiemnyTexture);
                GUI.Label(new Rect(teatrRepertuarOffset[film].x, teatrRepertuarOffset[film].y, teatrRepertuarSize.x, teatrRepertuarSize.y), teatrRepertuarFilmyText[film], "teatrButtonText");
            }

            // Confirm appears only for an affordable selection; it charges cena, sends 20
            // sociability at once and adds 5 to zmiejszTowarzyskosc.
            if (film > -1 && GUI_miasto_park.kasa_total >= cena)
            {
                if (GUI.Button(new Rect(zatwierdzOffset.x, zatwierdzOffset.y, zatwierdzSize.x, zatwierdzSize.y),
                        string.Empty, "znaczekBialy") && (Input.GetMouseButtonUp(0)))
                {
                    GUI_miasto_park.kasa_total -= cena;
                    guiLink.SendMessage("AddTowarzyskosc", 20);
                    statystykiTooltipText = "+20 SOCIABILITY";
                    CzasController.zmiejszTowarzyskosc += 5;
                    iloscObrotow = 1;
                    czas = true;
                }
            }
        }

        // sklep menu, shown only outside the tutorial and while no clock or notice is active.
        if ((budynekGUI == budynki.sklep) && (sklep == true) && czas == false && niePraca == false && takPraca == false && blokada == false && GUI_miasto_park.tutorial == 0)
        {
            // Resetting opis here means a department opens with nothing selected: this block runs
            // earlier in the same pass as the click that opens it, and the back arrow brings
            // control back here.
            opis = -1;
            sklepDzialTooltipText = string.Empty;

            // Opening a department sets its flag and clears sklep; from the next pass the else-if
            // chain above draws that department's background.
            if (GUI.Button(new Rect(sklepMenuOffset[0].x, sklepMenuOffset[0].y, sklepMenuSize.x, sklepMenuSize.y),
                    new GUIContent(string.Empty, sklepTooltipText[0]), "sklepJedzenie") && (Input.GetMouseButtonUp(0)))
            {
                jedzenie = true;
                sklep = false;
            }
            if (GUI.Button(new Rect(sklepMenuOffset[1].x, sklepMenuOffset[1].y, sklepMenuSize.x, sklepMenuSize.y),
                    new GUIContent(string.Empty, sklepTooltipText[1]), "sklepZabawki") && (Input.GetMouseButtonUp(0)))
            {
                zabawki = true;
                sklep = false;
            }
            if (GUI.Button(new Rect(sklepMenuOffset[2].x, sklepMenuOffset[2].y, sklepMenuSize.x, sklepMenuSize.y),
                    new GUIContent(string.Empty, sklepTooltipText[2]), "sklepPrezenty") && (Input.GetMouseButtonUp(0)))
            {
                prezenty = true;
                sklep = false;
            }
            if (GUI.Button(new Rect(sklepMenuOffset[3].x, sklepMenuOffset[3].y, sklepMenuSize.x, sklepMenuSize.y),
                    new GUIContent(string.Empty, sklepTooltipText[3]), "sklepHigiena") && (Input.GetMouseButtonUp(0)))
            {
                higiena = true;
                sklep = false;
            }
            // Hover text for whichever menu button is under the mouse.
            GUI.Label(new Rect(sklepTooltipOffset.x, sklepTooltipOffset.y, sklepTooltipSize.x, sklepTooltipSize.y), GUI.tooltip, "sklepMenuTooltip");
        }

        // Department view: slot grid, preview of the selection, description, back, close and buy
        // buttons.
        if (jedzenie == true)
        {
            // RepeatButton reports true on every pass while held, so the selection follows the
            // press; slot size is preview image 0 plus a 10-unit margin.
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[0].x, buttony_male_dzial_offset[0].y, buttony_male_dzial_jedzenie[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 0;
                // Prices here: item 0 costs 5, items 1 to 6 and 10 cost 10, items 7 to 9, 11 and
                // 12 cost 15.
                cena = 5;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[1].x, buttony_male_dzial_offset[1].y, buttony_male_dzial_jedzenie[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 1;
                cena = 10;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[2].x, buttony_male_dzial_offset[2].y, buttony_male_dzial_jedzenie[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 2;
                cena = 10;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[3].x, buttony_male_dzial_offset[3].y, buttony_male_dzial_jedzenie[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 3;
                cena = 10;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[4].x, buttony_male_dzial_offset[4].y, buttony_male_dzial_jedzenie[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 4;
                cena = 10;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[5].x, buttony_male_dzial_offset[5].y, buttony_male_dzial_jedzenie[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 5;
                cena = 10;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[6].x, buttony_male_dzial_offset[6].y, buttony_male_dzial_jedzenie[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 6;
                cena = 10;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[7].x, buttony_male_dzial_offset[7].y, buttony_male_dzial_jedzenie[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 7;
                cena = 15;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[8].x, buttony_male_dzial_offset[8].y, buttony_male_dzial_jedzenie[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 8;
                cena = 15;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[9].x, buttony_male_dzial_offset[9].y, buttony_male_dzial_jedzenie[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 9;
                cena = 15;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[10].x, buttony_male_dzial_offset[10].y, buttony_male_dzial_jedzenie[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 10;
                cena = 10;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[11].x, buttony_male_dzial_offset[11].y, buttony_male_dzial_jedzenie[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 11;
                cena = 15;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[12].x, buttony_male_dzial_offset[12].y, buttony_male_dzial_jedzenie[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 12;
                cena = 15;
            }

            if (opis != -1)
			{
                // The selected slot is redrawn with its own preview image, and its description is
                // drawn at opisy_offset in the NazwaGracza style.
                GUI.Label(new Rect(buttony_male_dzial_offset[opis].x, buttony_male_dzial_offset[opis].y, buttony_male_dzial_jedzenie[opis].width + 10, buttony_male_dzial_jedzenie[opis].height + 10), buttony_male_dzial_jedzenie[opis]);
                GUI.Label(new Rect(opisy_offset.x, opisy_offset.y, 250, 533), opisy_jedzenie[opis], "NazwaGracza");
            }

            // Back arrow to the menu; opis is cleared by the menu block on the next pass.
            if (GUI.Button(new Rect(znaczekCzerwonyOffset.x, znaczekCzerwonyOffset.y, znaczekCzerwonySize.x, znaczekCzerwonySize.y), string.Empty, "strzalkaPowrot2") == true)
            {
                sklep = true;
                jedzenie = false;
            }
            // Besides the usual reset it closes the department, so the menu shows on the next
            // visit.
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                film = -1;
                pracaWybrana = -1;
                glodTemp = 0;
                energiaTemp = 0;
                higienaTemp = 0;
                urodaTemp = 0;
                uniwersytetStrona2 = false;
                sklep = true;
                jedzenie = false;
                gameObject.SendMessage("Hide");
            }
            // Buy is offered only with a selection and enough money, and it has no mouse-release
            // check.
            if (GUI_miasto_park.kasa_total >= cena && opis != -1)
            {
                if (GUI.Button(new Rect(znaczekZielonyOffset.x, znaczekZielonyOffset.y, znaczekZielonySize.x, znaczekZielonySize.y), string.Empty, "znaczekZielony"))
                {
                    // Plays kasaSound through this GameObject's AudioSource.
                    audio.clip = kasaSound;
                    audio.Play();
                    GUI_miasto_park.kasa_total -= cena;
                    // AddItem receives a Vector2 of the item id and GUI_miasto_park.aktywnyKucyk;
                    // jedzenie items keep ids 0 to 12.
                    guiLink.SendMessage("AddItem", new Vector2(opis, GUI_miasto_park.aktywnyKucyk));
                }
            }
        }

        if (zabawki == true)
        {
            // Prices here: items 0 to 4 cost 50, 5 to 9 cost 30, 10 to 14 cost 40 and item 15
            // costs 100.
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[0].x, buttony_male_dzial_offset[0].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 0;
                cena = 50;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[1].x, buttony_male_dzial_offset[1].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 1;
                cena = 50;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[2].x, buttony_male_dzial_offset[2].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 2;
                cena = 50;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[3].x, buttony_male_dzial_offset[3].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 3;
                cena = 50;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[4].x, buttony_male_dzial_offset[4].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 4;
                cena = 50;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[5].x, buttony_male_dzial_offset[5].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 5;
                cena = 30;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[6].x, buttony_male_dzial_offset[6].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 6;
                cena = 30;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[7].x, buttony_male_dzial_offset[7].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 7;
                cena = 30;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[8].x, buttony_male_dzial_offset[8].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 8;
                cena = 30;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[9].x, buttony_male_dzial_offset[9].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 9;
                cena = 30;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[10].x, buttony_male_dzial_offset[10].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 10;
                cena = 40;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[11].x, buttony_male_dzial_offset[11].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 11;
                cena = 40;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[12].x, buttony_male_dzial_offset[12].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 12;
                cena = 40;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[13].x, buttony_male_dzial_offset[13].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 13;
                cena = 40;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[14].x, buttony_male_dzial_offset[14].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_zabawki[0].height + 10), string.Empty))
            {
                opis = 14;
                cena = 40;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[15].x, buttony_male_dzial_offset[15].y, buttony_male_dzial_zabawki[0].width + 10, buttony_male_dzial_jedzenie[0].height + 10), string.Empty))
            {
                opis = 15;
                cena = 100;
            }
            if (opis != -1)
            {
                GUI.Label(new Rect(buttony_male_dzial_offset[opis].x, buttony_male_dzial_offset[opis].y, buttony_male_dzial_zabawki[opis].width + 10, buttony_male_dzial_zabawki[opis].height + 10), buttony_male_dzial_zabawki[opis]);
                GUI.Label(new Rect(opisy_offset.x, opisy_offset.y, 250, 533), opisy_zabawki[opis], "NazwaGracza");
            }
            if (GUI.Button(new Rect(znaczekCzerwonyOffset.x, znaczekCzerwonyOffset.y, znaczekCzerwonySize.x, znaczekCzerwonySize.y), string.Empty, "strzalkaPowrot2") == true)
            {
                sklep = true;
                zabawki = false;
            }
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                film = -1;
                pracaWybrana = -1;
                glodTemp = 0;
                energiaTemp = 0;
                higienaTemp = 0;
                urodaTemp = 0;
                uniwersytetStrona2 = false;
                sklep = true;
                zabawki = false;
                gameObject.SendMessage("Hide");
            }
            if (GUI_miasto_park.kasa_total >= cena && opis != -1)
            {
                if (GUI.Button(new Rect(znaczekZielonyOffset.x, znaczekZielonyOffset.y, znaczekZielonySize.x, znaczekZielonySize.y), string.Empty, "znaczekZielony"))
                {
                    audio.clip = kasaSound;
                    audio.Play();
                    GUI_miasto_park.kasa_total -= cena;
                    // Toy ids are shifted by 13, past the 13 jedzenie ids, so opis 0 to 15 becomes
                    // ids 13 to 28.
                    guiLink.SendMessage("AddItem", new Vector2(opis + 13, GUI_miasto_park.aktywnyKucyk));
                }
            }
        }

        if (prezenty == true)
        {
            // Prices here: items 0 to 2 cost 50, 3 to 5 cost 30, and items 6 to 15 cost between
            // 250 and 450.
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[0].x, buttony_male_dzial_offset[0].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 0;
                cena = 50;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[1].x, buttony_male_dzial_offset[1].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 1;
                cena = 50;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[2].x, buttony_male_dzial_offset[2].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 2;
                cena = 50;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[3].x, buttony_male_dzial_offset[3].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 3;
                cena = 30;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[4].x, buttony_male_dzial_offset[4].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 4;
                cena = 30;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[5].x, buttony_male_dzial_offset[5].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 5;
                cena = 30;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[6].x, buttony_male_dzial_offset[6].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 6;
                cena = 300;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[7].x, buttony_male_dzial_offset[7].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 7;
                cena = 350;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[8].x, buttony_male_dzial_offset[8].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 8;
                cena = 250;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[9].x, buttony_male_dzial_offset[9].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 9;
                cena = 300;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[10].x, buttony_male_dzial_offset[10].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 10;
                cena = 300;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[11].x, buttony_male_dzial_offset[11].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 11;
                cena = 250;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[12].x, buttony_male_dzial_offset[12].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 12;
                cena = 250;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[13].x, buttony_male_dzial_offset[13].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 13;
                cena = 450;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[14].x, buttony_male_dzial_offset[14].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 14;
                cena = 400;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[15].x, buttony_male_dzial_offset[15].y, buttony_male_dzial_prezenty[0].width + 10, buttony_male_dzial_prezenty[0].height + 10), string.Empty))
            {
                opis = 15;
                cena = 400;
            }
            if (opis != -1)
            {
                GUI.Label(new Rect(buttony_male_dzial_offset[opis].x, buttony_male_dzial_offset[opis].y, buttony_male_dzial_prezenty[opis].width + 10, buttony_male_dzial_prezenty[opis].height + 10), buttony_male_dzial_prezenty[opis]);
                GUI.Label(new Rect(opisy_offset.x, opisy_offset.y, 250, 533), opisy_prezenty[opis], "NazwaGracza");
            }
            if (GUI.Button(new Rect(znaczekCzerwonyOffset.x, znaczekCzerwonyOffset.y, znaczekCzerwonySize.x, znaczekCzerwonySize.y), string.Empty, "strzalkaPowrot2") == true)
            {
                sklep = true;
                prezenty = false;
            }
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                film = -1;
                pracaWybrana = -1;
                glodTemp = 0;
                energiaTemp = 0;
                higienaTemp = 0;
                urodaTemp = 0;
                uniwersytetStrona2 = false;
                sklep = true;
                prezenty = false;
                gameObject.SendMessage("Hide");
            }
            if (GUI_miasto_park.kasa_total >= cena && opis != -1)
            {
                if (GUI.Button(new Rect(znaczekZielonyOffset.x, znaczekZielonyOffset.y, znaczekZielonySize.x, znaczekZielonySize.y), string.Empty, "znaczekZielony"))
                {
                    audio.clip = kasaSound;
                    audio.Play();
                    GUI_miasto_park.kasa_total -= cena;
                    // The shift of 29 follows the 16 toy ids, so gifts take ids 29 to 44.
                    guiLink.SendMessage("AddItem", new Vector2(opis + 29, GUI_miasto_park.aktywnyKucyk));
                }
            }
        }

        if (higiena == true)
        {
            // Prices here: items 0 to 4 cost 20, 5 to 14 cost 25 and 15 to 19 cost 70.
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[0].x, buttony_male_dzial_offset[0].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                 opis = 0;
                cena  = 20;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[1].x, buttony_male_dzial_offset[1].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                 opis = 1;
                cena  = 20;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[2].x, buttony_male_dzial_offset[2].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                 opis = 2;
                cena  = 20;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[3].x, buttony_male_dzial_offset[3].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                 opis = 3;
                cena  = 20;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[4].x, buttony_male_dzial_offset[4].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                 opis = 4;
                cena  = 20;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[5].x, buttony_male_dzial_offset[5].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 5;
                cena  = 25;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[6].x, buttony_male_dzial_offset[6].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 6;
                cena  = 25;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[7].x, buttony_male_dzial_offset[7].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 7;
                cena  = 25;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[8].x, buttony_male_dzial_offset[8].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 8;
                cena  = 25;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[9].x, buttony_male_dzial_offset[9].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 9;
                cena  = 25;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[10].x, buttony_male_dzial_offset[10].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 10;
                cena  = 25;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[11].x, buttony_male_dzial_offset[11].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 11;
                cena  = 25;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[12].x, buttony_male_dzial_offset[12].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 12;
                cena  = 25;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[13].x, buttony_male_dzial_offset[13].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 13;
                cena  = 25;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[14].x, buttony_male_dzial_offset[14].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 14;
                cena  = 25;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[15].x, buttony_male_dzial_offset[15].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 15;
                cena  = 70;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[16].x, buttony_male_dzial_offset[16].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 16;
                cena  = 70;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[17].x, buttony_male_dzial_offset[17].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 17;
                cena  = 70;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[18].x, buttony_male_dzial_offset[18].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 18;
                cena  = 70;
            }
            if (GUI.RepeatButton(new Rect(buttony_male_dzial_offset[19].x, buttony_male_dzial_offset[19].y, buttony_male_dzial_higiena[0].width + 10, buttony_male_dzial_higiena[0].height + 10), string.Empty))
            {
                opis = 19;
                cena  = 70;
            }
            if (opis != -1)
            {
                GUI.Label(new Rect(buttony_male_dzial_offset[opis].x, buttony_male_dzial_offset[opis].y, buttony_male_dzial_higiena[opis].width + 10, buttony_male_dzial_higiena[opis].height + 10), buttony_male_dzial_higiena[opis]);
                GUI.Label(new Rect(opisy_offset.x, opisy_offset.y, 250, 533), opisy_higiena[opis], "NazwaGracza");
            }
            if (GUI.Button(new Rect(znaczekCzerwonyOffset.x, znaczekCzerwonyOffset.y, znaczekCzerwonySize.x, znaczekCzerwonySize.y), string.Empty, "strzalkaPowrot2") == true)
            {
                sklep = true;
                higiena = false;
            }
            if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y),
                    string.Empty, "przyciskZamknij") && (Input.GetMouseButtonUp(0)))
            {
                film = -1;
                pracaWybrana = -1;
                glodTemp = 0;
                energiaTemp = 0;
                higienaTemp = 0;
                urodaTemp = 0;
                uniwersytetStrona2 = false;
                sklep = true;
                higiena = false;
                gameObject.SendMessage("Hide");
            }
            if (GUI_miasto_park.kasa_total >= cena && opis != -1)
            {
                if (GUI.Button(new Rect(znaczekZielonyOffset.x, znaczekZielonyOffset.y, znaczekZielonySize.x, znaczekZielonySize.y), string.Empty, "znaczekZielony"))
                {
                    audio.clip = kasaSound;
                    audio.Play();
                    GUI_miasto_park.kasa_total -= cena;
                    // The shift of 45 follows the 16 gift ids, so higiena opis 0 to 19 becomes ids
                    // 45 to 64.
                    guiLink.SendMessage("AddItem", new Vector2(opis + 45, GUI_miasto_park.aktywnyKucyk));
                }
            }
        }
        
        }
    }


    /// <summary>
    /// Recomputes each frame so a change of window size is picked up before the next OnGUI pass.
    /// </summary>
    public virtual void Update()
    {
        ScaleGUI();
    }

    /// <summary>
    /// Replaces the repertoire titles; the teatr panel reads indices 0 to 3, so the array needs at
    /// least four entries.
    /// </summary>
    public virtual void UstawFilmy(string[] filmy)
    {
        teatrRepertuarFilmyText = filmy;
    }

    /// <summary>
    /// Replaces the repertoire prices; a price is copied into cena only when its play is selected,
    /// so a new array takes effect on the next selection.
    /// </summary>
    public virtual void UstawCeny(int[] ceny)
    {
        teatrRepertuarFilmyCeny = ceny;
    }

    /// <summary>
    /// Plays the clock for the action just taken, then applies its deferred effects and returns
    /// OnGUI to the building view. It relies on OnGUI starting it only once per action through
    /// firstTime.
    /// </summary>
    public virtual IEnumerator StartAnimCzas(int iloscObrotow)
    {
        zegarProgress = 0;
        // Runs Length * iloscObrotow steps of 0.1 seconds each. With 8 frames and one turn,
        // zegarProgress goes 1, 2, ..., 7 and wraps to 0 on the last step.
        for (int i = 0; i < zegarTextures.Length * iloscObrotow; i++)
        {
            if (zegarProgress == zegarTextures.Length - 1)
            {
                zegarProgress = 0;
            }
            else
            {
                zegarProgress = zegarProgress + 1;
            }
            yield return new WaitForSeconds(0.1f);
            // Effects are applied at the second-to-last step; with 8 frames and one turn that is i
            // == 6. The loop needs at least two steps in total, otherwise this block never runs
            // and czas stays true.
            if (i == zegarTextures.Length * iloscObrotow - 2)
            {
                // Clears the repertoire selection so the teatr highlight is gone when the panel
                // returns.
                film = -1;
                // Advances game time by the number of turns played.
                czasLink.SendMessage("AddGodziny", iloscObrotow);
                // Brief pause after the time message before the stats are applied.
                yield return new WaitForSeconds(0.2f);
                if (glodTemp != 0)
                {
                    guiLink.SendMessage("AddGlod", glodTemp);
                }
                if (energiaTemp != 0)
                {
                    guiLink.SendMessage("AddEnergia", energiaTemp);
                }
                if (higienaTemp != 0)
                {
                    guiLink.SendMessage("AddHigiena", higienaTemp);
                }
                if (urodaTemp != 0)
                {
                    guiLink.SendMessage("AddUroda", urodaTemp);
                }

                // A course completes when the clock of the 30th session ends in the university:
                // the matching profession flag is set, the profession count rises and the course
                // slot is freed for the next enrolment.
                if (budynekGUI == budynki.uniwersytet && GUI_miasto_park.kursCzas == 30)
                {
                    if (GUI_miasto_park.biezacyKurs == "fryzjer")
                    {
                        GUI_miasto_park.zawodFryzjer = 1;
                    }
                    else if (GUI_miasto_park.biezacyKurs == "lekarz")
                    {
                        GUI_miasto_park.zawodLekarz = 1;
                    }
                    else if (GUI_miasto_park.biezacyKurs == "nauczyciel")
                    {
                        GUI_miasto_park.zawodNauczyciel = 1;
                    }
                    else if (GUI_miasto_park.biezacyKurs == "kelner")
                    {
                        GUI_miasto_park.zawodKelner = 1;
                    }
                    else if (GUI_miasto_park.biezacyKurs == "kucharz")
                    {
                        GUI_miasto_park.zawodKucharz = 1;
                    }
                    else if (GUI_miasto_park.biezacyKurs == "trener")
                    {
                        GUI_miasto_park.zawodTrener = 1;
                    }
                    else if (GUI_miasto_park.biezacyKurs == "aktor")
                    {
                        GUI_miasto_park.zawodAktor = 1;
                    }
                    else if (GUI_miasto_park.biezacyKurs == "handlowiec")
                    {
                        GUI_miasto_park.zawodHandlowiec = 1;
                    }
                    GUI_miasto_park.iloscZawodow++;
                    GUI_miasto_park.biezacyKurs = "brak";
                    GUI_miasto_park.kursCzas = 0;
                }

                // Clearing czas returns OnGUI to the building panels and firstTime is re-armed;
                // the loop still runs its final step afterwards, advancing zegarProgress once
                // more.
                glodTemp = 0;
                energiaTemp = 0;
                higienaTemp = 0;
                urodaTemp = 0;
                statystykiTooltipText = string.Empty;
                firstTime = true;
                czas = false;
            }
        }
        yield break;
    }

    /// <summary>
    /// Holds s in sklepDzialTooltipText for one second, then clears it.
    /// </summary>
    public virtual IEnumerator ShowTooltip(string s)
    {
        sklepDzialTooltipText = s;
        yield return new WaitForSeconds(1);
        sklepDzialTooltipText = string.Empty;
        yield break;
    }

    /// <summary>
    /// Clears the refusal notice after two seconds; if a second request comes in meanwhile, the
    /// first timer to finish clears the flag.
    /// </summary>
    public virtual IEnumerator StartNiePraca()
    {
        yield return new WaitForSeconds(2);
        niePraca = false;
        yield break;
    }

    /// <summary>
    /// Clears the acceptance notice after two seconds, with the same timing as StartNiePraca.
    /// </summary>
    public virtual IEnumerator StartTakPraca()
    {
        yield return new WaitForSeconds(2);
        takPraca = false;
        yield break;
    }

    /// <summary>
    /// Any i other than 0, 1 or 2 leaves the previous blokadaTexture in place but still shows the
    /// notice.
    /// </summary>
    public virtual IEnumerator StartBlokada(int i)
    {
        if (i == 0)
        {
            blokadaTexture = blokadaTextures[0];
        }
        else if (i == 1)
        {
            blokadaTexture = blokadaTextures[1];
        }
        else if (i == 2)
        {
            blokadaTexture = blokadaTextures[2];
        }
        // The notice and its hiding of several action panels last one second.
        blokada = true;
        yield return new WaitForSeconds(1);
        blokada = false;
        yield break;
    }

    /// <summary>
    /// Fits the 4:3 layout into the screen with bars on the longer side, writing the area size into
    /// screenWidth and screenHeight and its centring into guiOffsetX and guiOffsetY for OnGUI's
    /// matrix.
    /// </summary>
    public virtual void ScaleGUI()
    {
        screenWidth = Screen.width;
        screenHeight = Screen.height;
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;
        // A ratio from 1.33 to 1.34 counts as 4:3, and the whole screen is used.
        if (currentRatio >= 1.33f && currentRatio <= 1.34f)
        {
            guiOffsetX = guiOffsetY = 0;
        }
        else
        {
            // A wider screen (scaleRatio below 1) loses width and a taller one (above 1) loses
            // height. 1920x1080 gives ratio 1.778, scaleRatio 0.75, area 1440x1080 and offsets 240
            // and 0; 1280x1024 gives ratio 1.25, scaleRatio about 1.0667, area 1280x960 and
            // offsets 0 and 32.
            screenWidth = screenWidth * Mathf.Min(scaleRatio, 1.0f);
            screenHeight = screenHeight / Mathf.Max(scaleRatio, 1.0f);
            guiOffsetX = (Screen.width - screenWidth) / 2f;
            guiOffsetY = (Screen.height - screenHeight) / 2f;
        }
    }

    public virtual void Main()
    {
        
    }
}
