/*
 * Declares the data behind a Unity MonoBehaviour that uses Unity's immediate-mode GUI types:
 * textures, GUIStyles, a GUISkin, and many Vector2 offset and size pairs for panels such as the
 * main menu, statistics, shop, settings, newspaper, backpack, trophies, work screen and friend
 * lists. Public instance fields are serialized per component and filled in the inspector, so
 * values saved in a scene replace the initializers written here. Private instance fields are not
 * serialized and start from their initializers on each new instance. The static fields are all
 * marked NonSerialized, are shared by every instance and are reachable through the class name from
 * any script. They keep their values across scene loads and are never saved with a scene.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public partial class GUI_farma : MonoBehaviour {

    /// <summary>
    /// Per-component counterpart of the static tutorial field below: this one is saved with the
    /// scene and set in the inspector, while the static one is a single value shared by every
    /// instance and not saved.
    /// </summary>
    public int local_tutorial;
    /// <summary>
    /// tutorial_images and tutorial_offset are sized independently in the inspector, so any code
    /// that indexes both with one value needs their lengths kept equal there.
    /// </summary>
    public Texture2D[] tutorial_images;
    public Vector2[] tutorial_offset;
    
    [System.NonSerialized]
    public static int tutorial;
    
	//kursory do wyboru
	public GUIStyle CursorNormal;
    /// <summary>
    /// Each cursor mode has a normal and a pressed GUIStyle: the plain pair, the Budowanie pair and
    /// the Burzenie pair, six styles in all.
    /// </summary>
    public GUIStyle CursorPressed;
    public GUIStyle CursorBudowanie;
    public GUIStyle CursorPressedBudowanie;
    public GUIStyle CursorBurzenie;
    public GUIStyle CursorPressedBurzenie;
	/// <summary>
	/// The 50 is only the default for a newly added component; once the component is saved in a
	/// scene or prefab, the serialized value replaces it.
	/// </summary>
	public int CursorScale = 50;
    
    //domySlny styl kursora wypelnienia, ktory slupa sobie rosnie w okreslonym czasie
	public GUIStyle GroundStyle;
	
	//zmienna do określenia wygladu i wielkosci tekstu
	public GUISkin guiSkin;
	
	//rzeczywista rozdzielczość
	public float HorizontalResolution;
	public float VerticalResolution;
	
	//menu glowne
	
	public Texture2D[] GUI_tlo;
    /// <summary>
    /// Private and not serialized, so wyglad starts at 0 on every instance, whatever was chosen
    /// before.
    /// </summary>
    private int wyglad;
	
	//dla khccogo menu jest aktywne
	[System.NonSerialized]
	public static bool male_menu;
	/// <summary>
	/// Offset fields hold an x and y position, and size fields hold a width and height, both as
	/// Vector2; this naming holds through the rest of the class.
	/// </summary>
	public Texture2D menu_texture;
	public Vector2 menu_texture_offset;
	public Vector2 menu_offset;
	public Vector2 menu_button_size;
	
	public Vector2 gramdalej_offset;
	public Vector2 ustawienia_offset;
	public Vector2 zapisz_gre_offset;
    
    public GameObject xml;
	
	//wychodzi od gry i przechodzi do sceny numer:
	public Vector2 menu_glowne_offset;
	public int menu_glowne_numer_sceny;
	
	//zmienne do skryptu GUI_farma
	public int farma_numer_sceny;
	
	
	//STATYSTYKI
	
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
    /// kasa_total is set to 2000 once for the whole program, not once per GUI_farma. Because it is
    /// static, a change made in any scene stays until code sets it again, and Unity does not save
    /// it.
    /// </summary>
    [System.NonSerialized]
    public static int kasa_total = 2000;
	
	/// <summary>
	/// statystyki is one of a set of static bool flags named after screens, alongside sklep,
	/// ustawienia, idzDo, gazeta, plecak and others further down. Each starts false, and the
	/// declarations alone do not stop more than one from being true at once.
	/// </summary>
	[System.NonSerialized]
	public static bool statystyki;
	
	//nazwa gracza
	
	public Vector2 nazwa_statystyki_offset;
	
	//plec gracza
	public Texture2D[] Plec_Images;
	public Vector2 plec_offset; //np. 785, 694
	public Vector2 plec_size; //np. 467, 298
	
	//zawod gracza
	
	public Texture2D[] Zawod_Images;
	
	public Vector2 zawod_offset;
	public Vector2 zawod_size;
	
	//kamera od kucyka do statystyk
	public Camera kucyk_GUI_kamera;
	public Transform kucyk_GUI_object;
	/// <summary>
	/// The two camera positions in the comments differ only in x, 7.87 against 4.46, a shift of
	/// 3.41 units toward negative x, with y and z the same.
	/// </summary>
	public Vector3 kucyk_GUI_kamera_default; //7.87, 1.79, -45.16
	public Vector3 kucyk_GUI_kamera_statystyki; //4.46, 1.79, -45.16
	
	public Camera kucyk_listaPrzyjaciol_kamera;
	
	public GameObject kucykListaPrzyjaciol; //kucyk na scenie do pogladania listy przyjaciol
	
	
	//SKLEP GUI
	
	public Texture2D[] GUI_sklep_tlo;
	public Vector2 sklep_offset;
	public Vector2 sklep_button_size;
	
	[System.NonSerialized]
	public static bool sklep;
	
	public int sklep_dzial;
	
	public Vector2 powrot1_offset;
	public Vector2 powrot_offset;
	public Vector2 burzenie_offset;
	public Vector2 burzenie_button_size;
	public Vector2 wybierz_offset;
	public Vector2 kasa_total_main_offset;
	public Vector2 kasa_total_main_size;
	public Vector2 kasa_total_offset;
	public Vector2 kasa_total_size;
	public Vector2 nazwa_offset;
	public Vector2 nazwa_size;
	public Vector2 opisy_offset;
	
	// Dekoracje // Rosliny // Ogrodzenia // Wyposazenie // Stajnie // Chodniki
	public Texture2D[] opisy_dekoracje;
	public Texture2D[] opisy_rosliny;
	public Texture2D[] opisy_ogrodzenia;
	public Texture2D[] opisy_wyposazenie;
	public Texture2D[] opisy_stajnie;
	public Texture2D[] opisy_chodniki;
	
	public Vector2[] buttony_duze_offset;
	/// <summary>
	/// Going by the ranges in the comment, the 24 large-button textures form six groups of four in
	/// the same section order, so group n covers indexes 4n to 4n+3. For example, the fifth group,
	/// Stajnie (n = 4), covers 16 to 19.
	/// </summary>
	public Texture2D[] buttony_duze; //0 - 3 // 4 - 7 // 8 - 11 // 12 - 15 // 16 - 19 // 20 - 23
	
	public Vector2[] buttony_male_dzial_offset;
	/// <summary>
	/// Six small-button arrays, one per numbered slot, each laid out in the same six-section order
	/// noted beside it.
	/// </summary>
	public Texture2D[] buttony_male_dzial_1; // Dekoracje // Rosliny // Ogrodzenia // Wyposazenie // Stajnie // Chodniki
	public Texture2D[] buttony_male_dzial_2; // Dekoracje // Rosliny // Ogrodzenia // Wyposazenie // Stajnie // Chodniki
	public Texture2D[] buttony_male_dzial_3; // Dekoracje // Rosliny // Ogrodzenia // Wyposazenie // Stajnie // Chodniki
	public Texture2D[] buttony_male_dzial_4; // Dekoracje // Rosliny // Ogrodzenia // Wyposazenie // Stajnie // Chodniki
	public Texture2D[] buttony_male_dzial_5; // Dekoracje // Rosliny // Ogrodzenia // Wyposazenie // Stajnie // Chodniki
	public Texture2D[] buttony_male_dzial_6; // Dekoracje // Rosliny // Ogrodzenia // Wyposazenie // Stajnie // Chodniki
	
	//PODGLAD / BUDOWANIE WYBRANEGO OBIEKTU
	public int opis;
	/// <summary>
	/// opis, wybrany_obiekt and ukladaj are public and serialized, so their inspector values are
	/// the ones present when the scene loads.
	/// </summary>
	public int wybrany_obiekt;
	public bool ukladaj;
	
	//nazwa wybranego na wejsciu kucyka
	public string nazwa_gracza;
	
	public int plec;
	public int zawod;
	
	
	//GUI dla ustawien gry
	
	public Texture2D ustawienia_tlo;
	/// <summary>
	/// Both volumes are private floats and are not serialized, so each new instance starts them at
	/// 0 rather than at any inspector value.
	/// </summary>
	private float MusicVolume;
	/// <summary>
	/// Between the two noted points, x and y each grow by 72 for music; for effects below, they
	/// grow by 72 and 70.
	/// </summary>
	public Vector2 MusicVolume_offset; //istotne wartosci: 270, 693 // 342, 765
	private float	EfektyVolume;
	public Vector2 EfektyVolume_offset; //istotne wartosci: 270, 902 // 342, 972
	public Vector2 powrot_ustawienia_offset;
	
	public Vector2 wyglad_offset;
	
	public Vector2 mius_plus_ustawienia_size;
	public Vector2 minus_ustawienia_offset;
	public Vector2 plus_ustawienia_offset;
	
	[System.NonSerialized]
	public static bool ustawienia;
	
	
	//ekran pomocony w duzej czesci jak wczesniejsze menu glowne
	public Vector2 idzDo_button_offset;
	public Vector2 idzDo_button_size;
	
	[System.NonSerialized]
	public static bool idzDo;
	
	public Vector2 idzDoTloOffset;
	public Vector2 idzDoTloSize;
	public Texture2D idzDoTlo;	
	
	public Vector2 idzDoPowrotOffset;
	public Vector2 idzDoPowrotSize;
	
	public Vector2[] idzDoButtonOffset;
	public Vector2 idzDoButtonSize;
	public Texture2D[] idzDoButtonTexture;
	
	public Texture2D[] statystykiButtonTexture;
	public Texture2D[] budowanieButtonTexture;
	
	public Texture2D display;
	
	//ekran ladowania
	public Texture2D loadingPoint;
	/// <summary>
	/// The loading-screen fields are private and restart on each instance: timeLerp, sizeX and
	/// progress start at 0 and loading at false. fLerp has no initializer, so it also starts at 0.
	/// </summary>
	private float fLerp;
	private float timeLerp = 0;
	
	private float sizeX = 0;
	private bool loading = false;
	private int progress = 0;
    
    /// <summary>
    /// Six profile slots are allocated, indexes 0 to 5, but every element stays null until a
    /// GameContainer is assigned to it. xmlData and gameCollection likewise start null.
    /// </summary>
    private GameContainer[] profilData = new GameContainer[6];
    private string xmlData;
    
    private GameContainer gameCollection;
	
	//koniec ekranu ladowania
	
	
	//GAZETA STAGNATI
	
	[System.NonSerialized]
	public static bool gazeta;
	
	public Vector2 gazetaButtonOffset;
	public Vector2 gazetaButtonSize;
	
	public Vector2 gazetaPageOffset;
	public Vector2 gazetaPageSize;
	
	public Texture2D[] gazetaPages;
	
	//strona pierwsza oraz druga
	public bool gazeta_page1 = false;
	public bool gazeta_page2 = false;
	
	//NARZEDZIA DO PEWNYCH STRON GAZETKI - strona 1
	
	//nastepna strona
	public Vector2 gazetaPage1NextOffset;
	public Vector2 gazetaPage1NextSize;
	
	//powrot do ekranu farma
	public Vector2 gazetaPage1PowrotOffset;
	public Vector2 gazetaPage1PowrotSize;
	
	
	//NARZEDZIA DO PEWNYCH STRON GAZETKI - strona 2
	
	//nastepna strona
	public Vector2 gazetaPage2NextOffset;
	public Vector2 gazetaPage2NextSize;
	
	//powrot do ekranu farma
	public Vector2 gazetaPage2PowrotOffset;
	public Vector2 gazetaPage2PowrotSize;
	
	//text w repertuarze strony 2 gazetki
	public string[] gazetaRepertuarText;
	/// <summary>
	/// One size is shared by every repertoire text, with a separate offset per entry in
	/// gazetaRepertuarTextOffset. The text and offset arrays are sized independently in the
	/// inspector.
	/// </summary>
	public Vector2 gazetaRepertuarTextSize;
	public Vector2[] gazetaRepertuarTextOffset;
	
	//scenariusz numer
	
	public int farmaNumerSceny;
	//sceny do budynkow
	public int miastoNumerSceny;
	/// <summary>
	/// The scene numbers for each place are plain ints set in the inspector; their declarations do
	/// not tie them to the build's scene list.
	/// </summary>
	public int parkNumerSceny;
	public int lasNumerSceny;
	public int stawNumerSceny;
	public int centrumRozrywkiNumerSceny;
	
	////////////////
	//listaPrzyjaciol
	////////////////
	[System.NonSerialized]
	public static bool listaPrzyjaciol;
	public Texture2D listaPrzyjaciolTlo;
	
	/// <summary>
	/// The friend count is held as a string and starts empty rather than null.
	/// </summary>
	public string iloscPrzyjaciol = string.Empty;
	/// <summary>
	/// The scroll vector starts at Vector2.zero here, but as a serialized field the inspector value
	/// replaces that default.
	/// </summary>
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
	/// przyjacieleDane is public, so the AIKucyk entries it holds at load are the ones saved in the
	/// inspector.
	/// </summary>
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
	
	public int selected;
	public string[] tekstPlec;
	public string[] tekstPraca;
	////////////////
	////////////////
	
	public int numerProfilu;
	
	/////////////////
	//STATYSTYKI
	////////////////
	public int udzialWMinigrach;
	public int zwyciestwaWMinigrach;
	
	/// <summary>
	/// Per-button size and offset arrays with one entry per speed button; the inspector sizes the
	/// two arrays separately.
	/// </summary>
	public Vector2[] speedButtonSize;
	public Vector2[] speedButtonOffset;
	
	/// <summary>
	/// statGlod, statEnergia and statHigiena are ints, while statSzczescie is a string, so
	/// happiness is held as text, not as a number.
	/// </summary>
	public int statGlod;
	public int statEnergia;
	public int statHigiena;
	public string statSzczescie;
	public Texture2D kropkaZielonaTexture;
	public Texture2D kropkaZoltaTexture;
	public Vector2 kropkaSize;
	public int kropkaOdstep;
	public Vector2 glodStartPoint;
	public Vector2 energiaStartPoint;
	public Vector2 higienaStartPoint;
	
	//odstep jest obliczany jako Odstep = (obszar - (size.x*(maxStat))) / maxStat-1;
	
	public int wiekStart;
	public int wiek;
	public string stanCywilny; //singiel (+ ltst, mm), zaczeta, narzeczeni(+ ltst, mm), malzenstwo(+ ltst, mm)
	public string aspiracje;
	public string zdrowie;
	public int dzieci;
	public int awanse; // in-int, out-int
	public int dziennyPrzychod;
	public int dziennyPrzychodStart;
	public int przepracowanyCzas;
	public string lubiRozmawiacO;
	public string ulubionyKucyk;
	public string nielubianyKucyk;
	
	//drzewko relacji
	
	private int lubiRozmawiacOPieniadzach;
	private int lubiRozmawiacODzieciach;
	private int lubiRozmawiacODomu;
	private int lubiRozmawiacORodzinie;
	private int lubiRozmawiacOKucykach;
	private int lubiRozmawiacOPogodzie;
	private int lubiRozmawiacOPracy;
	private int lubiRozmawiacOZabawie;
	private int lubiRozmawiacOUrodzie;
	private int lubiRozmawiacOTrendach;
	private int lubiRozmawiacOZainteresowaniach;
	
	//randomList 0 - 10
	private int[] lubiRozmawiacInt = new int[11];
	//randomList 0 - 11
	private string[] lubiRozmawiacString = new string[12];
	
	/// <summary>
	/// AIKucykiImiona and AIKucykiSympatia are declared without arrays, so both are null until
	/// assigned. maxFinal, maxSympatiaFinal and minSympatiaFinal start at 0.
	/// </summary>
	private string[] AIKucykiImiona;
	private int[] AIKucykiSympatia;
	private int maxFinal;
	private int maxSympatiaFinal;
	private int minSympatiaFinal;
	////////////////
	////////////////
	
	
	//plecak
	[System.NonSerialized]
	public static bool plecak;
	
	public Texture2D plecak_tlo;
	
	public Vector2 plecakButtonSize;
	public Vector2 plecakButtonOffset;
	
	public Vector2 plecakPowrotSize;
	public Vector2 plecakPowrotOffset;
	
	//przyjacielenaEkranie
	public Vector2 plecakScrollViewVector = Vector2.zero;
	public Vector2 plecakScrollViewPositionOffset;
	public Vector2 plecakScrollViewPositionSize;
	public Vector2 plecakScrollViewOffset;
	public Vector2 plecakScrollViewSize;
	public Vector2 plecakArrowDownOffset;
	public Vector2 plecakArrowUpOffset;
	
	/// <summary>
	/// Jasne and Ciemne hold two texture variants per backpack item; the inspector sizes the two
	/// arrays separately.
	/// </summary>
	public Texture2D[] plecakItemsJasne;
	public Texture2D[] plecakItemsCiemne;	
	/// <summary>
	/// plecakDane is a fixed array, while plecakDataList further down is a List, so only the list
	/// can grow without being replaced.
	/// </summary>
	public int[] plecakDane;
	
	public int item;
	
	/// <summary>
	/// dzienText is an array of strings, while czasText is a single string.
	/// </summary>
	public string[] dzienText;
	public Vector2 dzienTextSize;
	public Vector2 dzienTextOffset;
	public string czasText;
	public Vector2 czasTextSize;
	public Vector2 czasTextOffset;
    
    public Transform playerLink;
	public Transform kucykPartnerLink;
	
	//skrypt pogoda
	
	//***pogodagazeta***
	//indexy zgodne ze skryptem pogoda i kolejnoscia podawania danych
	//pochmurno
	//sloneczko
	//wichura
	//burza
	//deszcz
	//snieg
	//5 osobnych pogodzinek
	public Texture2D[] pogodaImagesGUI; //gui podglad
	public Texture2D[] pogodaImagesGazeta; //w gazeta repertuar
	
	public Vector2 pogodaSizeGUI;
	public Vector2 pogodaOffsetGUI;
	
	public Vector2 pogodaSizeGazeta;
	public Vector2 pogodaOffsetGazeta;
	
	//skrypt pucharow
	public Texture2D puchary_tlo;
	
	//GRAFIKI WIELKOSC + OFFSETY
	public Vector2 pucharSizeGUI;
	public Vector2 pucharOffsetGUI;
	[System.NonSerialized]
	public static bool puchary;
	public Texture2D[] pucharyImages; //linijka 1 - szczotkarz, srybnee(promie+kocurek), zlote
										               //linijka 2 - kopytko, promien, kocurek, wolanturysta, sympatyk miasta
										               //linijka 3 - mistrz dzieci, mistrz parku, mistrz stawu, mistrz lasu
										               //linijka 4 - milionerzy, brew random, work random, mistrz biegu, szczotkarz placu zabaw
	public Vector2[] pucharySize;
	public Vector2[] pucharyOffset;
	//puchary uzyskane
	int puchar1 = 0;	int puchar2 = 0;	int puchar3 = 0;
	int puchar4 = 0;	int puchar5 = 0;	
	
	public Vector2 pucharySizeTooltip;
	public Vector2 pucharyOffsetTooltip;
	public string[] pucharyTooltipText;
	
	//scenariusz
	[System.NonSerialized]
	public static int scenariusz;
	public int postep = 0;
	
	public Vector2 postepSize;
	public Vector2 postepOffset;
	
	/// <summary>
	/// These caps are private, so the inspector cannot change them; they stay 24 and 100000 unless
	/// code in the class assigns them. 100000 is well within the int limit of 2147483647.
	/// </summary>
	private int postepMistrzSportuMax = 24;
	private int postepMilionerzyMax = 100000;
	
	//idzDo tooltip
	public string[] idzDoTooltipText;
	public Vector2 idzDoTooltipSize;
	public Vector2 idzDoTooltipOffset;
	
	//plecak tooltip
	string plecakTooltipText = string.Empty;
	public Vector2 plecakTooltipSize;
	public Vector2 plecakTooltipOffset;
	
	//statystyki ekran drugi
	[System.NonSerialized]
	public static bool statystyki2;
	public Vector2 statystykiDalejSize;
	public Vector2 statystykiDalejOffset;
	public Texture2D statystyki2Tlo;
	
	public int statUroda;
	public int statWiedza;
	public int statTowarzyskosc;
	public int statKondycja;
	
	public Vector2 kropka2Size;
	public int kropka2Odstep;
	public Vector2 urodaStatStartPoint;
	public Vector2 wiedzaStatStartPoint;
	public Vector2 towarzyskoscStatStartPoint;
	public Vector2 kondycjaStatStartPoint;
	
	//ekranPraca
	[System.NonSerialized]
	public static bool praca;
	public Texture2D[] ekranPracaTloImages;
	public Texture2D[] ekranPracaLabelImages;
	public Texture2D pracaZielonaKropkaTexture;
	public Vector2 kropka3Size;
	/// <summary>
	/// kropka3Odstep is a float, unlike the int spacings kropkaOdstep and kropka2Odstep.
	/// </summary>
	public float kropka3Odstep;
	public Vector2 pracaStartPoint;
	/// <summary>
	/// pracaFirstTime and pracaProgress have no initializers and start at false and 0. pracaKoniec
	/// is set to false explicitly, which is the same value.
	/// </summary>
	private bool pracaFirstTime;
	private int pracaProgress;
	private bool pracaKoniec = false;
	public Vector2 ekranPracaLabelSize;
	public Vector2 ekranPracaLabelOffset;
	public GameObject czasLink;
	private int aktywnyKucyk;

	//GAZETA STAGNATI 2
	
	//wydarzenia w gazeta jakie bedzie
	public string[] gazetaWydarzeniaBigText;
	public string[] gazetaWydarzeniaSmallText;
	
	public Vector2 gazetaWydarzeniaBigSize;
	public Vector2 gazetaWydarzeniaBigOffset;
	
	public Vector2 gazetaWydarzeniaSmallSize;
	public Vector2 gazetaWydarzeniaSmallOffset;
	
	public string[] gazetaWydarzeniaJutroSmallText;
	
	public Vector2 gazetaWydarzeniaJutroBigSize;
	public Vector2 gazetaWydarzeniaJutroBigOffset;
	
	public Vector2 gazetaWydarzeniaJutroSmallSize;
	public Vector2 gazetaWydarzeniaJutroSmallOffset;
	
	//okladka, zdjecia i wyniki zawodow w gazecie (StatystykiTrue)
	public Texture2D gazetaTexturaCover;
	public Texture2D gazetaTexturaCover1;
	public Texture2D gazetaTexturaCover2;
	public Texture2D szef;
	public Texture2D szefFelicia;
	public Texture2D szefShining;
	public Texture2D pilkarz;
	public Texture2D pilkarzApp;
	public Texture2D fryz;
	public Texture2D fryzFelicia;
	public Texture2D fryzShining;
	public Texture2D plywak;
	public Texture2D plywakFelicia;
	public Texture2D plywakShining;
	public Texture2D kelner;
	public Texture2D kelnerAppleFilly;
	public Texture2D kelnerLiraApple;
	/// <summary>
	/// The 10 here only sizes the default array. Because the field is public and serialized, the
	/// length and values saved in the inspector replace it.
	/// </summary>
	public int[] wyscigi = new int[10];
	public string wyscigPlywanie;
	public string wyscigGalopowanie;
	public string wyscigFutball;
	public string wyscigFireworks;
	public string wyscigDefileo;
	public AudioClip gazetaSound;
	public Vector2 statPosition;
	public int najwiekszeInwestowanie;
	public string najdrozszyBudynek;
	
	//konkursy jakie beda w gazeta
	
	public string[] gazetaKonkursyBigText;
	public string[] gazetaKonkursySmallText;
	
	public Vector2 gazetaKonkursyBigOffset;
	
	public Vector2 gazetaKonkursySmallOffset;
	
	public string[] gazetaKonkursyJutroSmallText;
	
	public Vector2 gazetaKonkursyJutroBigOffset;
	
	public Vector2 gazetaKonkursyJutroSmallOffset;
	
	//ogloszenia o pracy
	public string[] gazetaPracaBigText;
	public Vector2 gazetaPracaBigSize;
	public Vector2[] gazetaPracaBigOffset;
	public string[] gazetaPracaSmallText;
	public Vector2 gazetaPracaSmallSize;
	public Vector2[] gazetaPracaSmallOffset;
	
	public Vector2 gazetaIdzDoButtonSize;
	public Vector2[] gazetaIdzDoButtonOffset;
	
	public Vector2 gazetaWezUdzialButtonSize;
	public Vector2 gazetaWezUdzialButtonOffset;
	
	public Vector2 gazetaPogodaNaDzisOffset;
	
	public Vector2 gazetaImieninyDzisOffset;
	public Vector2 gazetaImieninyJutroOffset;
	
	public Vector2 gazetaImieninyDzisImieOffset;
	public Vector2 gazetaImieninyJutroImieOffset;
	
	public Vector2 gazetaRepertuarNapisOffset;
	
	/// <summary>
	/// These are static newspaper indexes shared by every instance. The ranges in the comments, 0-1
	/// and 0-6, are not enforced by the int type, and gazetaPraca2 and gazetaPraca3 carry no range
	/// note.
	/// </summary>
	[System.NonSerialized]
	public static int gazetaWydarzenia; //0-1
	[System.NonSerialized]
	public static int gazetaWydarzeniaJutro; //0-1
	[System.NonSerialized]
	public static int gazetaKonkursy; //0-1
	[System.NonSerialized]
	public static int gazetaKonkursyJutro; //0-1
	[System.NonSerialized]
	public static int gazetaPraca1; //0-6
	[System.NonSerialized]
	public static int gazetaPraca2;
	[System.NonSerialized]
	public static int gazetaPraca3;
	
	//zawody GUI
	
	//nuber sceny na minigierki
	public int minigraNumerSceny;
	
	//ilosc zawodow jakie sa do wyboru
	public int iloscZawodow;
	
	//labelki zawodow
	public int zawodFryzjer;
	public int zawodKucharz;
	public int zawodNauczyciel;
	public int zawodLekarz;
	public int zawodHandlowiec;
	public int zawodTrener;
	public int zawodKelner;
	public int zawodAktor;
	
	public List<int> zawodyList; //zawody jakie sa dostepne
	
	/// <summary>
	/// zawodyArray is marked as following the order of entries in the xml file, so reordering
	/// either the array or the file without the other changes which profession an index names.
	/// zawodyList above has no initializer here.
	/// </summary>
	public int[] zawodyArray; //zawody (UWAGA!!!) wedlug ukladu jak w pliku xml
	
	//scrollview
	public Vector2 scrollViewZawodyVector = Vector2.zero;
	
	public Vector2 scrollViewZawodyPositionOffset;
	public Vector2 scrollViewZawodyPositionSize;
	
	public Vector2 scrollViewZawodyOffset;
	public Vector2 scrollViewZawodySize;
	
	//strzalki
	public Vector2 zawodStrzalkaSize;
	public Texture2D zawodStrzalkaLewoTexture; //lewa grafika
	public Texture2D zawodStrzalkaPrawoTexture; //prawa grafika
	
	public Vector2 zawodStrzalkaLewoOffset;
	public Vector2 zawodStrzalkaPrawoOffset;
	
	
	
	//statystyki EKRAN TRZECI
	[System.NonSerialized]
	public static bool statystyki3;
	public Texture2D[] statystyki3Tlo;
	
	public Vector2 statystyki3PowrotSize;
	public Vector2 statystyki3PowrotOffset;// Y 8
	
	
	//spich
	
	[System.NonSerialized]
    public static bool spichlerz;
    public Texture2D spichlerzTlo;
    public Vector2 statystyki_label_szczescie_offset;
	public Texture2D[] szczescieBuzki;
	public Vector2 szczescieBuzkaSize;
	public Vector2 szczescieBuzkaOffset;
	
	//guzik uzyj item w plecaku
	public Vector2 plecakUzyjSize;
	public Vector2 plecakUzyjOffset;
	public Vector2 plecakSprzedajOffset;
    
    //plecakDataList
	public List<int> plecakDataList;
	
	//ptaszki odnosnie scenariusza
	public Texture2D ptaszekTak;
	public Texture2D ptaszekNie;
	public Vector2 ptaszekSize;
	public Vector2[] ptaszekOffsetSamouczek;
	public Vector2[] ptaszekOffsetSingiel;
	public Vector2[] ptaszekOffsetPara;	
	public Vector2[] ptaszekOffsetMilionerzy;
	public Vector2[] ptaszekOffsetMistrzSportu;
	
	//przedmioty dostepne w drodze do rosliny
	public int mydlo;
	public int perfumy;
	public int szczotka;
	
	//REGULUJE KTORY KUCYK ZOSTAL UTWORZONY
	
	//dekoracja
	[System.NonSerialized]
	public static int dekoracje;
	
	//jak spi
	//0 - nie wybrano nic
	//1 - dymek
	[System.NonSerialized]
	public static int spanie;
	
	/// <summary>
	/// spanie is documented as 0 for nothing chosen and 1 for the bubble; spi is a separate static
	/// int with no documented values.
	/// </summary>
	[System.NonSerialized]
	public static int spi;
	
	public Vector2 dymekSpanieSize;

	public Vector2 dymekIdzSpacOffset;
	public Vector2 dymekPowrotOffset;
	public Vector2 dymekObudzSieOffset;
	
	//gratulacje
	[System.NonSerialized]
	public static bool gratulacje;
	
	public int ukonczonyScenariusz = 0;
	
	public Texture2D gratulacjeTlo;
	
	public Vector2 gratulacjePrzyciskiSize;
	public Vector2 gratulacjeGrajDalejOffset;
	public Vector2 gratulacjeWyjscieOffset;
	
	//stajnia
	[System.NonSerialized]
	public static int stajnia;
	
	/// <summary>
	/// czasMalzenstwaStart and czasMalzenstwa are two separate serialized ints; neither is derived
	/// from the other here.
	/// </summary>
	public int czasMalzenstwaStart;
	public int czasMalzenstwa;
	
	//szczotkownia
	[System.NonSerialized]
    public static int szczotkownia;
	
	//prysznic
	[System.NonSerialized]
    public static int prysznic;
	
	//efekty po zdjeciu pozyczania z plecaka
	
	[System.NonSerialized]
	public static int iloscMarchewek;
	/// <summary>
	/// These static counters, together with kamien and jablon below, start at 0 and are shared
	/// across instances and scenes.
	/// </summary>
	[System.NonSerialized]
	public static int iloscGruszek;
	[System.NonSerialized]
	public static int iloscPrzyjaciol2;
	
	[System.NonSerialized]
    public static int kamien;
	[System.NonSerialized]
    public static int jablon;
	
	public int itemSpichlerz;
	/// <summary>
	/// spichlerzDane is a List, like plecakDataList, while plecakDane is an array.
	/// </summary>
	public List<int> spichlerzDane;
	public Vector2 spichlerzScrollViewVector = Vector2.zero;
	
	public Vector2 spichlerzScrollViewPositionOffset;
	public Vector2 spichlerzScrollViewPositionSize;
	
	public Vector2 spichlerzScrollViewOffset;
	public Vector2 spichlerzScrollViewSize;
	
	//test kucykGUI
	public GameObject kucykGUI;
	
	/// <summary>
	/// This private string has no initializer, so it starts null, not empty.
	/// </summary>
	private string obecnaPraca;

	//dorosly / dziecko
	[System.NonSerialized]
	public static int dorosly;
	
	/// <summary>
	/// This instance value sits beside the static dorosly; the two are independent fields.
	/// </summary>
	public int dzieckoDorosly;
	
	//gralKonkurs
	public int gralKonkurs; //1 - FRYZJER // 2 - KUCHARZ
	
	public string[] gralKonkursText;
	public string gralKonkursTooltip;
	
	public Vector2 gralKonkursSize;
	public Vector2 gralKonkursOffset;
	
	//podwojne klikniecie
	public float doubleClickStart = -1;
 /// <summary>
 /// There are two independent double-click sets. Each has a start time initialized to -1, a disable
 /// flag, a click window and a block time; the second set repeats the first with a 2 suffix.
 /// </summary>
 public bool disableClicks = false;
 public float doubleClickTime;

 public float doubleClickBlockTime;
 
 public float doubleClickStart2 = -1;
 public bool disableClicks2 = false;
 public float doubleClickTime2;

 public float doubleClickBlockTime2;
 
 //scripty na sprzedaz przedmiotu
 
 public AudioClip kasaSound;
 public AudioClip jedzenieSound;
 public AudioClip wezSound;
	
	/// <summary>
	/// zwalnianie is private and not serialized, so it starts false on every instance.
	/// </summary>
	private bool zwalnianie;
	
	/// <summary>
	/// ostatnieTimeScale and lastTimeScale at the end are separate private floats. Both start at 0,
	/// not at Unity's default Time.timeScale of 1.
	/// </summary>
	private float ostatnieTimeScale;
	
	public string[] sklepTooltipText;
	public Vector2 sklepTooltipOffset;
	public Vector2 sklepTooltipSize;
	
	//zabawa z kucykiem
	
	public Transform kucykLink;
	
	//listaKucykow kucyki na ekranie
    
	[System.NonSerialized]
    public static bool listaKucykow;
    
    public Vector2 buttonListaKucykowSize;
	public Vector2 buttonListaKucykowOffset;
    
    /// <summary>
    /// The default is a 300 by 500 rectangle at the top-left corner. As a public field, its
    /// inspector value replaces this default; windowRect2 further down has the same default.
    /// </summary>
    public Rect windowRect = new Rect(0, 0, 300, 500);
    
    //przyjacielenaEkranie
	public Vector2 scrollViewVector = Vector2.zero;
	public Vector2 scrollViewPositionOffset;
	public Vector2 scrollViewPositionSize;
	public Vector2 scrollViewOffset;
	public Vector2 scrollViewSize;
	public Vector2 arrowDownOffset;
	public Vector2 arrowUpOffset;
		
	public Vector2 arrowsSize;
	public Vector2 arrowExitOffset;
    
    
    //dymki
	public Vector2 dymkiSize;
	public Vector2[] dymkiOffset;
	
	public Rect windowRect2 = new Rect(0, 0, 300, 500);
    
    //przyjacielenaEkranie

	public Vector2 scrollViewVector2 = Vector2.zero;
	/// <summary>
	/// The second window uses its own scroll and arrow fields with a 2 suffix, independent of the
	/// first set.
	/// </summary>
	public Vector2 scrollViewPositionOffset2;
	public Vector2 scrollViewPositionSize2;
	public Vector2 scrollViewOffset2;
	public Vector2 scrollViewSize2;
	public Vector2 arrowDownOffset2;
	public Vector2 arrowUpOffset2;
		
	public Vector2 arrowsSize2;
	public Vector2 arrowExitOffset2;
        
    //dymki
	public Vector2 textKucykiOffset2;
	public Vector2 dymkiSize2;
	public Vector2[] dymkiOffset2;
	
	public bool dymkiRelacje;
	
	//rodzaje stajni w tolpek
	[System.NonSerialized]
	public static int rodzajStajni;
	
	public Transform targetLink;
	
	public Transform dymekPlayerLink;
	public Transform dymekTargetLink;
	
	/// <summary>
	/// wTrakcie and mozeAnulowacRuch are serialized bools that start false on a new component.
	/// </summary>
	public bool wTrakcie;
	public bool mozeAnulowacRuch;
	
	public int balansowanieMultiNumerSceny;
	public int wyscigiMultiNumerSceny;
	
	//rodzaj minigierki
	[System.NonSerialized]
    public static string rodzajMinigierkiMulti;
	
	public Transform[] kucykiLink;
	
	//kasaTotal
	public Texture2D kasaTlo;
	/// <summary>
	/// Five Rects for the money box. Each Rect carries position and size together, unlike the
	/// Vector2 offset and size pairs elsewhere.
	/// </summary>
	public Rect kasaTotaTloRect;
	public Rect cenaNapisRect;
	public Rect kasaTotalNapisRect;
	public Rect kasaTotalTextRect;
	public Rect cenaTextRect;
	
	//plecak
	public string sprzedajZaText = "0";
	/// <summary>
	/// sprzedajZaText above stores an amount as the text "0", while przedmiotyCeny holds prices as
	/// ints.
	/// </summary>
	public int[] przedmiotyCeny;
	
	//plecak link
	private bool plecakPrezent;
	
	//zostal ustalony przez settingsData
	[System.NonSerialized]
	public static int rodzajFarmy = 0;
	
	//mam id
	[System.NonSerialized]
	public static int myID;
	
	//imieniny
	public string[] imieniny;
	
	//plecak hybrydowy
	public Vector2 plecakMagazynPrzejdzSize;
	public Vector2 plecakMagazynPrzejdzOffset;
	
	public Vector2 plecakMagazynPrzeniesOffset;
	
	public bool plecakRozbudowany;
	
	public Texture2D textureSwinka;
	/// <summary>
	/// maKompost and maWode are ints, not bools, so they can hold counts as well as yes or no.
	/// </summary>
	public int maKompost;
	public int maWode;
	public Texture2D konewkaIkona;
	public Texture2D kompostIkona;
	public Vector2 itemySize;
	public Vector2 itemyOffset;
	
	
	////////////
	//skrypt 1//
	////////////
	
	
	private float screenWidth;
 
    /// <summary>
    /// screenWidth and screenHeight are private floats that start at 0 on each instance.
    /// </summary>
    private float screenHeight;
 
    // DON'T CHANGE THIS! This is the ratio we aim for
    private  float targetRatio = 1.3333334f;
 
    // DON'T RELIE ON THESE VALUES AFTER SetResolution() HAS BEEN CALLED!
    private float currentRatio;
 
    /// <summary>
    /// scaleRatio and the two GUI offsets are private and start at 0. targetRatio above,
    /// 1.3333334f, is the nearest float to 4/3, the ratio of 1024 by 768 or 800 by 600; a 1920 by
    /// 1080 screen gives about 1.78, which is wider.
    /// </summary>
    private float scaleRatio;
 
    private float guiOffsetX;
    private float guiOffsetY;
	
	////////////
	//skrypt 2//
	////////////
	
	private bool allowQuitting = false;
	
	/// <summary>
	/// saving starts false, like allowQuitting above; both are private and not serialized.
	/// </summary>
	private bool saving = false;
	private float lastTimeScale;

}
