/*
 * Declares the state of a Unity GUI component and sets it up when the component loads. The state
 * comes in three kinds. Public fields hold Inspector-set offsets, sizes, textures, styles and text
 * arrays. Private fields hold per-instance working values. Static fields hold flags and counters
 * that every instance shares. Awake runs once per instance: it fills the twelve topic labels,
 * hides the system cursor, records the current time scale and sets a few defaults. It then copies
 * the volume, appearance and profile values from SettingsControllerScript and MENU, and only after
 * that calls WczytajDane and then ScaleGUI, so those values are already in place when they run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public partial class GUI_miasto_park : MonoBehaviour
{
    public lokacje lokacja;
    /// <summary>
    /// Public fields on a MonoBehaviour are serialized, so the initializer here and on other public
    /// fields is only the default for a newly added component; the value saved with the scene or
    /// prefab replaces it.
    /// </summary>
    public int malzenstwo=0;

    public GUIStyle CursorNormal;
    public GUIStyle CursorPressed;
    /// <summary>
    /// Defaults to 50, but the Inspector value wins once one is saved.
    /// </summary>
    public int CursorScale = 50;

    public GUIStyle GroundStyle;

    /// <summary>
    /// The lengths of tutorial_images and tutorial_offset are set separately in the Inspector, and
    /// nothing in this class ties the two lengths together.
    /// </summary>
    public Texture2D[] tutorial_images;
    public Vector2[] tutorial_offset;
    /// <summary>
    /// Static, so one value is shared by every instance of the class and lasts across scene loads
    /// while the application runs; Unity never serializes static fields, so it never shows in the
    /// Inspector.
    /// </summary>
    [NonSerialized]
    public static int tutorial;

    public Texture2D[] GUI_tlo;

    /// <summary>
    /// Private and unserialized; Awake fills it with an explicit int cast of
    /// SettingsControllerScript.wyglad, so it holds only the whole-number form of that setting.
    /// </summary>
    int wyglad;

    public GUISkin guiSkin;

    public float HorizontalResolution;
    public float VerticalResolution;

    public string nazwa_gracza;
    public int plec;
    /// <summary>
    /// Static like tutorial, so a value set in one scene is still there when the next scene's
    /// instance reads it.
    /// </summary>
    [NonSerialized]
    public static int zawod;

    public Vector2 nazwa_offset;
    public Vector2 nazwa_size;

    public Texture2D[] Plec_Images;
    public Vector2 plec_offset;
    public Vector2 plec_size;
    public Texture2D[] Zawod_Images;
    public Vector2 zawod_offset;
    public Vector2 zawod_size;

    //statystyki
    public Camera kucyk_GUI_kamera;
    public Transform kucyk_GUI_object;
    public Vector3 kucyk_GUI_kamera_default;
    public Vector3 kucyk_GUI_kamera_statystyki;

    public Camera kucyk_listaPrzyjaciol_kamera;

    public GameObject kucykListaPrzyjaciol;

    public Texture2D statystyki_tlo;
    public Vector2 statystyki_button_offset;
    public Vector2 statystyki_button_size;
    public Vector2 statystyki_button_back_offset;
    public Vector2 statystyki_button_back_size;

    public Vector2 statystyki_label_text_size;
    public Vector2 statystyki_label_wiek_offset;
    public Vector2 statystyki_label_stanCywilny_offset;
    public Vector2 statystyki_label_aspiracje_offset;
    public Vector2 statystyki_label_zdrowie_offset;
    public Vector2 statystyki_label_dzieci_offset;
    public Vector2 statystyki_label_awanse_offset;
    public Vector2 statystyki_label_dziennyPrzychod_offset;
    public Vector2 statystyki_label_godzinyPracy_offset;
    public Vector2 statystyki_label_udzialWMinigrach_offset;
    public Vector2 statystyki_label_zwyciestwaWMinigrach_offset;
    public Vector2 statystyki_label_listaPrzyjaciol_offset;
    public Vector2 statystyki_label_lubiRozmawiacO_offset;
    public Vector2 statystyki_label_ulubionyKucyk_offset;
    public Vector2 statystyki_label_nielubianyKucyk_offset;

    public Texture2D statystyki_button_listaPrzyjaciol_texture;
    public Vector2 statystyki_button_listaPrzyjaciol_size;
    public Vector2 statystyki_button_listaPrzyjaciol_offset;

    /// <summary>
    /// Static bools start as false when the type is first used, and Awake does not reset them.
    /// </summary>
    [NonSerialized]
    public static bool statystyki;

    public Vector2 nazwa_statystyki_offset;

    public Vector2 powrotFarma_button_offset;
    public Vector2 powrotFarma_button_size;
    public int farma_numer_sceny;

    //-----------------------------------------------------------

    //MALE MENU
    [NonSerialized]
    public static bool male_menu;


    public Texture2D menu_texture;
    public Vector2 menu_texture_offset;
    public Vector2 menu_offset;
    public Vector2 menu_button_size;

    public Vector2 gramdalej_offset;
    public Vector2 ustawienia_offset;
    public Vector2 zapisz_gre_offset;

    public GameObject xml;

    public Vector2 menu_glowne_offset;
    public int menu_glowne_numer_sceny;

    //-----------------------------------------------------------

    //USTAWIENIA
    [NonSerialized]
    public static bool ustawienia;
    public Texture2D ustawienia_tlo;

    /// <summary>
    /// Not serialized; Awake copies SettingsControllerScript.soundVolume into it. The copy is a
    /// float, so later changes here do not flow back to the settings class.
    /// </summary>
    float MusicVolume;
    public Vector2 MusicVolume_offset;

    /// <summary>
    /// Filled in Awake from SettingsControllerScript.effectsVolume, as a separate float copy.
    /// </summary>
    float EfektyVolume;
    public Vector2 EfektyVolume_offset;

    public Vector2 wyglad_offset;

    public Vector2 powrot_ustawienia_offset;

    public Vector2 mius_plus_ustawienia_size;

    public Vector2 minus_ustawienia_offset;
    public Vector2 plus_ustawienia_offset;
    //-----------------------------------------------------------

    public Texture2D[] buttony_male_dzial_1;	//obrazy do dymkow

    //------
    public Vector2 kasa_total_main_offset;
    public Vector2 kasa_total_main_size;

    /// <summary>
    /// A static initializer runs once when the type is first used, not on each Awake or scene load.
    /// 2000 is therefore only the starting value for the whole run, and later changes carry over
    /// into later scenes.
    /// </summary>
    [NonSerialized]
    public static int kasa_total = 2000;

    public Vector2 kasa_total_offset;
    public Vector2 kasa_total_size;
    //------
    public Texture2D[] statystykiButtonTexture;

    public Texture2D[] farmaButtonTexture;
    //-----

    public Texture2D display;
    public Texture2D loadingPoint;
    /// <summary>
    /// Public and serialized, but Awake overwrites it with MENU.grany_profil before WczytajDane
    /// runs, so any Inspector value is replaced at runtime.
    /// </summary>
    public int numerProfilu;

    /// <summary>
    /// These private lerp and size values are not serialized, so each new instance starts them at
    /// zero.
    /// </summary>
    float fLerp;
    float timeLerp;
    float sizeX;
    /// <summary>
    /// Starts false, the same as the bool default; it is private, so the Inspector cannot change
    /// it.
    /// </summary>
    bool loading = false;
    /// <summary>
    /// Starts at zero on construction and is set to 1 by Awake.
    /// </summary>
    int progress;

    //-----
    public GameObject aiLink;
    //-----------netka------------------------
    bool ustawiono;
    //---------------kamera---------------------
    public Camera cameraLink;
    public Transform playerLink;
    //--------------bubles---------------------
    public bool dymki;
    public bool dymki2;
    public bool dymkiRelacje;

    public Vector2[] dymkiOffset;
    public Vector2 dymkiSize;

    /// <summary>
    /// Scroll positions like this one start at (0, 0), the top-left of the view, unless a saved
    /// value replaces them.
    /// </summary>
    public Vector2 scrollViewVector = Vector2.zero;
    public Vector2 scrollViewPositionOffset;
    public Vector2 scrollViewPositionSize;
    public Vector2 scrollViewOffset;
    public Vector2 scrollViewSize;

    public Vector2 arrowDownOffset;
    public Vector2 arrowUpOffset;
    public Vector2 arrowsSize;

    public Vector2 arrowExitOffset;

    /// <summary>
    /// Rect takes x, y, width, height, so the default is a 300 by 500 area anchored at the top-left
    /// corner (0, 0); a saved Inspector value replaces it.
    /// </summary>
    public Rect windowRect = new Rect(0, 0, 300, 500);

    public Vector2 buttonZapoznajOffset;
    public Vector2 buttonZapoznajSize;

    public Vector2 buttonNieZapoznajOffset;
    public Vector2 buttonNieZapoznajSize;

    //---------------------------------------
    public Transform targetLink;
    public Transform dymekPlayerLink;
    public Transform dymekTargetLink;

    public bool wTrakcie;
    //----------------------------------------

    //-------------------------------------------------------------------------
    //LISTA PRZYJACIOL
    [NonSerialized]
    public static bool listaPrzyjaciol;

    public Texture2D listaPrzyjaciolTlo;

    //SCROLLVIEW LISTA PRZYJACIOL
    public string iloscPrzyjaciol = String.Empty;

    public Vector2 przyjacieleScrollViewVector = Vector2.zero;
    public Vector2 przyjacieleScrollViewPositionOffset;
    public Vector2 przyjacieleScrollViewPositionSize;
    public Vector2 przyjacieleScrollViewOffset;
    public Vector2 przyjacieleScrollViewSize;

    public Vector2 przyjacieleBoxSize;
    public Vector2 przyjacieleBoxOffset;

    public Vector2 przyjacieleArrowDownOffset;
    public Vector2 przyjacieleArrowUpOffset;

    /// <summary>
    /// A private array of exactly six slots, created when the instance is constructed and not
    /// serialized, so valid indexes are 0 to 5.
    /// </summary>
    GameContainer[] profilData = new GameContainer[6];

    public AIKucyk[] przyjacieleDane;

    public Vector2 przyjacieleNothingOffset;

    public bool przyjacieleSelected;

    public Vector2 labelPlecOffset;
    public Vector2 labelWiekOffset;
    public Vector2 labelAspiracjeOffset;
    public Vector2 labelPracaOffset;
    public Vector2 labelStanCywilnyOffset;
    public Vector2 labelStopienZnajomosciOffset;
    public Vector2 labelNieLubiRozmawiacOOffset;
    public Vector2 labelLubiRozmawiacO1Offset;
    public Vector2 labelLubiRozmawiacO2Offset;
    public Vector2 labelLubiRozmawiacO3Offset;
    public Vector2 labelLubiRozmawiacO4Offset;
    public Vector2 labelLubiRozmawiacO5Offset;

    /// <summary>
    /// Public int, so it starts at 0 or at its saved Inspector value.
    /// </summary>
    public int selected;

    public String[] tekstPlec;
    public String[] tekstPraca;
    //--------------------------------------------------------------------------
    //MENU MINIGIER
    [NonSerialized]
    public static bool minigry1;
    [NonSerialized]
    public static bool minigry2;
    [NonSerialized]
    public static bool minigry3;

    public Texture2D minigryMenuTLO;
    public Vector2 minigryMenuOffset;
    public Vector2 minigryMenuSize;
    public Vector2 minigryMenuPowrotOffset;
    public Vector2 minigryMenuPowrotSize;

    public int memoryNumerSceny;
    public int puzzleNumerSceny;
    public int strzelnicaNumerSceny;
    public int wyscigiNumerSceny;
    public int balansowanieNumerSceny;
    public int minigraNumerSceny;

    public Vector2 minigryMenuButtonsSize;
    public Vector2[] minigryMenuButtonsOffset;
    //--------------------------------------------------------------------------
    //GAZETA
    [NonSerialized]
    public static bool gazeta;

    public Vector2 gazetaButtonOffset;
    public Vector2 gazetaButtonSize;

    public Vector2 gazetaPageOffset;
    public Vector2 gazetaPageSize;
    public Texture2D[] gazetaPages;

    public bool gazeta_page1;
    public bool gazeta_page2;

    public Vector2 gazetaPage1NextOffset;
    public Vector2 gazetaPage1NextSize;
    public Vector2 gazetaPage1PowrotOffset;
    public Vector2 gazetaPage1PowrotSize;
    public Vector2 gazetaPage2NextOffset;
    public Vector2 gazetaPage2NextSize;
    public Vector2 gazetaPage2PowrotOffset;
    public Vector2 gazetaPage2PowrotSize;

    public string[] gazetaRepertuarText;
    public Vector2 gazetaRepertuarTextSize;
    public Vector2[] gazetaRepertuarTextOffset;
    //--------------------------------------------------------------------------
    //MOZLIWOSCI

    [NonSerialized]
    public static bool idzDo;

    public Vector2 idzDoTloOffset;
    public Vector2 idzDoTloSize;
    public Texture2D idzDoTlo;

    public Vector2 idzDoPowrotOffset;
    public Vector2 idzDoPowrotSize;

    public Vector2[] idzDoButtonOffset;
    public Vector2 idzDoButtonSize;

    public int[] farmaNumerSceny;
    public int miastoNumerSceny;
    public int parkNumerSceny;
    public int lasNumerSceny;
    public int stawNumerSceny;
    public int centrumRozrywkiNumerSceny;
    public int udzialWMinigrach;
    public int zwyciestwaWMinigrach;
    public int balansowanieMultiNumerSceny;
    public int wyscigiMultiNumerSceny;
    [NonSerialized]
    public static int statGlod;
    [NonSerialized]
    public static int statEnergia;
    [NonSerialized]
    public static int statHigiena;
    public String statSzczescie;
    //paski statystyk liczone w StatystykiTrue
    int statSzczescieNum;
    float statGlodT;
    float statPonyPenniesT;
    float statEnergiaT;
    float statHigienaT;
    float statUrodaT;
    float statWiedzaT;
    float statTowarzyskoscT;
    float statKondycjaT;
    float statSzczescieT;
    //--------------------------------------------------------------------------
    public Vector2[] speedButtonSize;

    public Vector2[] speedButtonOffset;
    //--------------------------------------------------------------------------

    public Texture2D kropkaZielonaTexture;
    public Texture2D kropkaZoltaTexture;
    public Vector2 kropkaSize;
    public int kropkaOdstep;

    public Vector2 glodStartPoint;
    public Vector2 energiaStartPoint;
    public Vector2 higienaStartPoint;

    public int wiekStart;
    public int wiek;
    public String stanCywilny;
    public String aspiracje;
    public String zdrowie;
    public int dzieci;
    [NonSerialized]
    public static int awanse;
    [NonSerialized]
    public static int dziennyPrzychod;
    [NonSerialized]
    public static int dziennyPrzychodStart;
    [NonSerialized]
    public static int przepracowanyCzas;
    public String lubiRozmawiacO;
    public String ulubionyKucyk;
    public String nielubianyKucyk;
    int lubiRozmawiacOPieniadzach;
    int lubiRozmawiacODzieciach;
    int lubiRozmawiacODomu;
    int lubiRozmawiacORodzinie;
    int lubiRozmawiacOKucykach;
    int lubiRozmawiacOPogodzie;
    int lubiRozmawiacOPracy;
    int lubiRozmawiacOZabawie;
    int lubiRozmawiacOUrodzie;
    int lubiRozmawiacOTrendach;
    int lubiRozmawiacOZainteresowaniach;
    /// <summary>
    /// Holds 11 slots, indexes 0 to 10, while lubiRozmawiacString below holds 12.
    /// </summary>
    int[] lubiRozmawiacInt = new int[11];
    /// <summary>
    /// Sized 12 and filled in full by Awake, indexes 0 to 11; only indexes 0 to 10 have a matching
    /// slot in lubiRozmawiacInt.
    /// </summary>
    String[] lubiRozmawiacString = new String[12];
    //----------
    String[] AIKucykiImiona;
    int[] AIKucykiSympatia;
    /// <summary>
    /// These three ints start at zero and are not serialized.
    /// </summary>
    int maxFinal;
    int maxSympatiaFinal;
    int minSympatiaFinal;
    //-------
    //--------------------------------------------------------------------------
    //--------------------------------------------------------------------------
    //MENU PLECAKA
    [NonSerialized]
    public static bool plecak;

    public Texture2D plecak_tlo;

    public Vector2 plecakButtonSize;
    public Vector2 plecakButtonOffset;

    public Vector2 plecakPowrotSize;
    public Vector2 plecakPowrotOffset;

    //PLECAK SCROLLVIEW
    public Vector2 plecakScrollViewVector = Vector2.zero;
    public Vector2 plecakScrollViewPositionOffset;
    public Vector2 plecakScrollViewPositionSize;
    public Vector2 plecakScrollViewOffset;
    public Vector2 plecakScrollViewSize;

    public Vector2 plecakArrowDownOffset;
    public Vector2 plecakArrowUpOffset;

    bool hide;

    public Texture2D[] plecakItemsJasne;
    public Texture2D[] plecakItemsCiemne;
    public int[] plecakDane;
    public int item;

    public String[] dzienText;
    public Vector2 dzienTextSize;
    public Vector2 dzienTextOffset;
    public String czasText;
    public Vector2 czasTextSize;
    public Vector2 czasTextOffset;

    public Texture2D[] pogodaImagesGUI;
    public Texture2D[] pogodaImagesGazeta;
    public Vector2 pogodaSizeGUI;
    public Vector2 pogodaOffsetGUI;
    public Vector2 pogodaSizeGazeta;
    public Vector2 pogodaOffsetGazeta;

    //--------------------------------------------------------------------------
    //MENU PUCHARY

    public Texture2D puchary_tlo;

    [NonSerialized]
    public static bool puchary;

    public Vector2 pucharSizeGUI;
    public Vector2 pucharOffsetGUI;
    public Texture2D[] pucharyImages;
    public Vector2[] pucharySize;
    public Vector2[] pucharyOffset;

    /// <summary>
    /// The five puchar fields are private ints that start at zero on each new instance.
    /// </summary>
    int puchar1;
    int puchar2;
    int puchar3;
    int puchar4;
    int puchar5;

    public Vector2 pucharySizeTooltip;
    public Vector2 pucharyOffsetTooltip;
    public String[] pucharyTooltipText;
    //--------------------------------------------------------------------------
    [NonSerialized]
    public static string rodzajMinigierkiMulti;
    [NonSerialized]
    public static int scenariusz;
    public int postep;
    public Vector2 postepSize;
    public Vector2 postepOffset;
    /// <summary>
    /// Private, so these two limits are fixed in code at 24 and 100000 and cannot be changed from
    /// the Inspector.
    /// </summary>
    int postepMistrzSportuMax = 24;
    int postepMilionerzyMax = 100000;

    public String[] idzDoTooltipText;
    public Vector2 idzDoTooltipSize;
    public Vector2 idzDoTooltipOffset;

    /// <summary>
    /// Starts empty rather than null and is private, so only code in this class sets it.
    /// </summary>
    string plecakTooltipText = String.Empty;
    public Vector2 plecakTooltipSize;
    public Vector2 plecakTooltipOffset;
    //--------------------------------------------------------------------------
    [NonSerialized]
    public static bool statystyki2;

    public Vector2 statystykiDalejSize;
    public Vector2 statystykiDalejOffset;

    public Texture2D statystyki2Tlo;

    [NonSerialized]
    public static int statUroda;
    [NonSerialized]
    public static int statWiedza;
    [NonSerialized]
    public static int statTowarzyskosc;
    [NonSerialized]
    public static int statKondycja;

    public Vector2 kropka2Size;
    public int kropka2Odstep;

    public Vector2 urodaStatStartPoint;
    public Vector2 wiedzaStatStartPoint;
    public Vector2 towarzyskoscStatStartPoint;
    public Vector2 kondycjaStatStartPoint;

    bool rozmawial;
    //--------------------------------------------------------------------------
    //MENU PRACA
    [NonSerialized]
    public static bool praca;
    public Texture2D[] ekranPracaTloImages;
    public Texture2D[] ekranPracaLabelImages;
    public Texture2D pracaZielonaKropkaTexture;

    public Vector2 kropka3Size;
    public float kropka3Odstep;

    public Vector2 pracaStartPoint;

    /// <summary>
    /// pracaFirstTime and pracaKoniec start false and pracaProgress starts at zero on each new
    /// instance.
    /// </summary>
    bool pracaFirstTime;
    int pracaProgress;	//o ile pasek sie przesunal
    bool pracaKoniec;

    public Vector2 ekranPracaLabelSize;
    public Vector2 ekranPracaLabelOffset;

    public GameObject czasLink;
    //--------------------------------------------------------------------------
    [NonSerialized]
    public static int aktywnyKucyk;
    String tooltipMinigry;
    public String[] tooltipMinigryText;
    public Vector2 tooltipMinigrySize;
    public Vector2 tooltipMinigryOffset;

    [NonSerialized]
    public static string obecnaPraca;
    //--------------------------------------------------------------------------
    public String[] gazetaWydarzeniaBigText;
    public String[] gazetaWydarzeniaSmallText;
    public Vector2 gazetaWydarzeniaBigSize;
    public Vector2 gazetaWydarzeniaBigOffset;
    public Vector2 gazetaWydarzeniaSmallSize;
    public Vector2 gazetaWydarzeniaSmallOffset;
    [NonSerialized]
    public static int gazetaWydarzenia;
    public String[] gazetaWydarzeniaJutroSmallText;
    public Vector2 gazetaWydarzeniaJutroBigSize;
    public Vector2 gazetaWydarzeniaJutroBigOffset;
    public Vector2 gazetaWydarzeniaJutroSmallSize;
    public Vector2 gazetaWydarzeniaJutroSmallOffset;
    [NonSerialized]
    public static int gazetaWydarzeniaJutro;
    public String[] gazetaKonkursyBigText;
    public String[] gazetaKonkursySmallText;
    public Vector2 gazetaKonkursyBigOffset;
    public Vector2 gazetaKonkursySmallOffset;
    [NonSerialized]
    public static int gazetaKonkursy;
    public String[] gazetaKonkursyJutroSmallText;
    public Vector2 gazetaKonkursyJutroBigOffset;
    public Vector2 gazetaKonkursyJutroSmallOffset;
    [NonSerialized]
    public static int gazetaKonkursyJutro;
    public String[] gazetaPracaBigText;
    public Vector2 gazetaPracaBigSize;
    public Vector2[] gazetaPracaBigOffset;
    public String[] gazetaPracaSmallText;
    public Vector2 gazetaPracaSmallSize;
    public Vector2[] gazetaPracaSmallOffset;
    [NonSerialized]
    public static int gazetaPraca1;
    [NonSerialized]
    public static int gazetaPraca2;
    [NonSerialized]
    public static int gazetaPraca3;
    public Vector2 gazetaIdzDoButtonSize;
    public Vector2[] gazetaIdzDoButtonOffset;
    public Vector2 gazetaWezUdzialButtonSize;
    public Vector2 gazetaWezUdzialButtonOffset;
    [NonSerialized]
    public static int iloscZawodow;
    [NonSerialized]
    public static int zawodFryzjer;
    [NonSerialized]
    public static int zawodKucharz;
    [NonSerialized]
    public static int zawodNauczyciel;
    [NonSerialized]
    public static int zawodLekarz;
    [NonSerialized]
    public static int zawodHandlowiec;
    [NonSerialized]
    public static int zawodTrener;
    [NonSerialized]
    public static int zawodKelner;
    [NonSerialized]
    public static int zawodAktor;

    [NonSerialized]
    public static String biezacyKurs;
    [NonSerialized]
    public static int kursCzas;

    public Vector2 gazetaPogodaNaDzisOffset;
    public Vector2 gazetaImieninyDzisOffset;
    public Vector2 gazetaImieninyJutroOffset;
    public Vector2 gazetaImieninyDzisImieOffset;
    public Vector2 gazetaImieninyJutroImieOffset;
    public Vector2 gazetaRepertuarNapisOffset;
    //--------------------------------------------------------------------------
    public List<int> zawodyList;
    public int[] zawodyArray;
    public Vector2 scrollViewZawodyVector = Vector2.zero;
    public Vector2 scrollViewZawodyPositionOffset;
    public Vector2 scrollViewZawodyPositionSize;
    public Vector2 scrollViewZawodyOffset;
    public Vector2 scrollViewZawodySize;

    public Vector2 zawodStrzalkaSize;
    public Texture2D zawodStrzalkaLewoTexture;
    public Texture2D zawodStrzalkaPrawoTexture;
    public Vector2 zawodStrzalkaLewoOffset;
    public Vector2 zawodStrzalkaPrawoOffset;
    //--------------------------------------------------------------------------
    [NonSerialized]
    public static bool statystyki3;
    public Texture2D[] statystyki3Tlo;
    public Vector2 statystyki3PowrotSize;
    public Vector2 statystyki3PowrotOffset;
    public Vector2 statystyki_label_szczescie_offset;
    public Texture2D[] szczescieBuzki;
    public Vector2 szczescieBuzkaSize;
    public Vector2 szczescieBuzkaOffset;
    public Vector2 plecakUzyjSize;
    public Vector2 plecakUzyjOffset;
    public Vector2 plecakSprzedajOffset;
    //--------------------------------------------------------------------------
    public Texture2D ptaszekTak;
    public Texture2D ptaszekNie;
    public Vector2 ptaszekSize;
    public Vector2[] ptaszekOffsetSamouczek;
    public Vector2[] ptaszekOffsetSingiel;
    public Vector2[] ptaszekOffsetPara;
    public Vector2[] ptaszekOffsetMilionerzy;
    public Vector2[] ptaszekOffsetMistrzSportu;
    //--------------------------------------------------------------------------
    [NonSerialized]
    public static int dekoracje;
    [NonSerialized]
    public static bool gratulacje;
    public int ukonczonyScenariusz;
    public Texture2D gratulacjeTlo;
    public Vector2 gratulacjePrzyciskiSize;
    public Vector2 gratulacjeGrajDalejOffset;
    public Vector2 gratulacjeWyjscieOffset;

    public int stajnia;

    public int czasMalzenstwaStart;
    public int czasMalzenstwa;

    [NonSerialized]
    public static int szczotkownia;
    [NonSerialized]
    public static int prysznic;

    [NonSerialized]
    public static int iloscMarchewek;
    [NonSerialized]
    public static int iloscGruszek;
    [NonSerialized]
    public static int iloscPrzyjaciol2;

    bool plecakPrezent;

    [NonSerialized]
    public static bool gratulacjeMalzenstwo;
    public Texture2D malzenstwoTlo;

    [NonSerialized]
    public static bool gratulacjeDziecko;
    public Texture2D dzieckoTlo;
    public Vector2 gratulacjePowrotSize;
    public Vector2 gratulacjePowrotOffset;

    public String dzieckoLabelText;
    public Vector2 dzieckoLabelSize;
    public Vector2 dzieckoLabelOffset;

    public String dzieckoTextFieldText;
    public Vector2 dzieckoTextFieldSize;
    public Vector2 dzieckoTextFieldOffset;
    int plecDziecka;

    [NonSerialized]
    public static int dorosly;

    public int dzieckoDorosly;
    public int gralKonkurs;
    public String[] gralKonkursText;
    public String gralKonkursTooltip;
    public Vector2 gralKonkursSize;
    public Vector2 gralKonkursOffset;

    /// <summary>
    /// Starts at -1.0 here, but it is public, so a saved Inspector value replaces the -1.0 default;
    /// the same holds for doubleClickStart2 below.
    /// </summary>
    public float doubleClickStart = -1.0f;
    public bool disableClicks;
    public float doubleClickTime = 0.0f;
    public float doubleClickBlockTime = 0.0f;

    public float doubleClickStart2 = -1.0f;
    public bool disableClicks2;
    public float doubleClickTime2 = 0.0f;
    public float doubleClickBlockTime2 = 0.0f;

    //--------------------------------------------------------------------------
    public AudioClip kasaSound;
    public AudioClip jedzenieSound;

    public Texture2D[] blokadaTextures;
    public Texture2D blokadaTexture;
    public Vector2 blokadaSize;
    public Vector2 blokadaOffset;
    public bool blokada;
    /// <summary>
    /// zwalnianie and ostatnieTimeScale are private and start as false and 0.
    /// </summary>
    bool zwalnianie;
    float ostatnieTimeScale;
    //--------------------------------------------------------------------------
    String stopienZnajomosci;
    public String[] imieniny;
    public Transform kucykLink;
    public bool mozeAnulowacRuch;
    //--------------------------------------------------------------------------
    public int planszaMiasto;
    public int planszaPark;
    public int planszaStaw;
    public int planszaLas;
    public int planszaCentrumRozrywki;
    public int planszaParkWodny;
    public int planszaCyrk2;
    public int planszaSkatepark;
    public Texture2D[] planszePowitalne;
    [NonSerialized]
    public static int planszaSklep;
    [NonSerialized]
    public static int planszaSzkola;
    [NonSerialized]
    public static int planszaApteka;
    [NonSerialized]
    public static int planszaSalonPieknosci;
    [NonSerialized]
    public static int planszaTeatr;
    [NonSerialized]
    public static int planszaPlacZabaw;
    [NonSerialized]
    public static int planszaBiblioteka;
    [NonSerialized]
    public static int planszaUniwersytet;
    [NonSerialized]
    public static int planszaKawiarnia;
    [NonSerialized]
    public static int planszaRestauracja;
    [NonSerialized]
    public static int planszaDyskoteka;
    [NonSerialized]
    public static int planszaCyrk;
    [NonSerialized]
    public static int planszaAmfiteatr;
    //--------------------------------------------------------------------------
    [NonSerialized]
    public static bool zablokujKlikanie;
    //--------------------------------------------------------------------------
    public int rodzajStajni;

    public Texture2D kasaTlo;
    public Rect kasaTotaTloRect;
    public Rect cenaNapisRect;
    public Rect kasaTotalNapisRect;
    public Rect kasaTotalTextRect;
    public Rect cenaTextRect;
    //--------------------------------------------------------------------------
    public String sprzedajZaText = "0";
    public int[] przedmiotyCeny;
    //--------------------------------------------------------------------------
    [NonSerialized]
    public static int rodzajFarmy;
    public Texture2D textureSwinka;
    //--------------------------------------------------------------------------
    float screenWidth;
    float screenHeight;
    /// <summary>
    /// 4 divided by 3 stored as a float is 1.3333334, so this is a 4:3 layout; an 800 by 600 screen
    /// gives 800 / 600 = 1.3333334 and matches it exactly.
    /// </summary>
    float targetRatio = 1.3333334f; //the ratio your GUI is based on
    float currentRatio;
    float scaleRatio;
    float guiOffsetX;
    float guiOffsetY;
    //--------------------------------------------------------------------------
    bool allowQuitting = false;
    bool saving = false;
    /// <summary>
    /// Set in Awake to the Time.timeScale in effect when the component wakes.
    /// </summary>
    float lastTimeScale;

    /// <summary>
    /// Unity calls Awake once per instance when the component is loaded, before any Start. It is
    /// virtual, so a subclass can override it. The order inside matters: defaults and copied
    /// settings come first, and WczytajDane and ScaleGUI come last, so whatever those two methods
    /// assign replaces the defaults set here.
    /// </summary>
    public virtual void Awake()
    {
        // The array already exists because field initializers run before Awake; these lines fill
        // all twelve slots, indexes 0 to 11.
        lubiRozmawiacString[0] = "Money";
        lubiRozmawiacString[1] = "Children";
        lubiRozmawiacString[2] = "House";
        lubiRozmawiacString[3] = "Family";
        lubiRozmawiacString[4] = "Ponies";
        lubiRozmawiacString[5] = "Weather";
        lubiRozmawiacString[6] = "Work";
        lubiRozmawiacString[7] = "Entertainment";
        lubiRozmawiacString[8] = "Looks";
        lubiRozmawiacString[9] = "Latest trends";
        lubiRozmawiacString[10] = "Hobbies";
        // Index 11 is the last slot and holds the label used when no topic applies.
        lubiRozmawiacString[11] = "None";

        // Hides the operating-system cursor while this component is active.
        Screen.showCursor = false;

        // Time.timeScale is global and survives scene loads, so this captures whatever scale the
        // previous scene left in place, not always 1.
        lastTimeScale = Time.timeScale;

        // Overwrites any saved Inspector value with this placeholder; WczytajDane runs later and
        // can replace it again.
        nazwa_gracza = "Player name";
        // Unlike kasa_total, this static value is reset to empty every time an instance wakes, so
        // a value left over from an earlier scene is cleared here.
        rodzajMinigierkiMulti = String.Empty;

        progress = 1;

        // Both volumes are copied before WczytajDane, so they reflect the settings at load time.
        MusicVolume = SettingsControllerScript.soundVolume;
        EfektyVolume = SettingsControllerScript.effectsVolume;

        wyglad = (int)SettingsControllerScript.wyglad;

        // Set before WczytajDane, so the profile number is already in place when that call runs.
        numerProfilu = MENU.grany_profil;

        // Runs after every default above, so any field it assigns replaces the value just set.
        WczytajDane();
        // Called last, after the data has been loaded.
        ScaleGUI();
    }
}
