/*
 * Runs the main menu. Awake loads up to six saved profile files and the settings file from the
 * persistent data folder, counts the profiles and finds the first free slot. It also reads the
 * name, last location and farm type of the last played profile. OnGUI draws a custom cursor, then
 * lays out buttons in a 1024x768 design space that ScaleGUI fits to the screen, with one layout
 * for no profiles and another once any exist. Most buttons start ZwalnianiePamieci, which unloads
 * unused assets and then loads a scene by build index. Continue instead sets loading, so Update
 * starts IncreaseBar, which fills a fourteen-dot bar over two seconds and then loads the scene of
 * the last location.
 */
using UnityEngine;
using System.Collections;
using System.IO;

using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MENU : MonoBehaviour
{
    [System.NonSerialized]
    public static int zakladany_profil;

    [System.NonSerialized]
    public static int grany_profil;

    public int level1_numer;

    public int level2_numer;

    public int level3_numer;

    public GUIStyle CursorNormal;

    public GUIStyle CursorPressed;

    public int CursorScale = 50;

    public GUIStyle GroundStyle;

    public Color colorCzarny;

    public GUISkin guiSkin;

    public float nativeVerticalResolution = 768f;

    public float nativeHorisontalResolution = 1024f;

    public Texture2D Tlo;

    public Vector2 TloOffset = new Vector2(0, 0);

    public Texture2D NowaGra;

    public Vector2 NowaGra_Offset = new Vector2(0, 0);

    public Texture2D GrajDalej;

    public Vector2 GrajDalej_Offset = new Vector2(0, 0);

    public Texture2D ZmienGracza;

    public Vector2 ZmienGracza_Offset = new Vector2(0, 0);

    public Texture2D Ustawienia;

    public Vector2 Ustawienia_Offset = new Vector2(0, 0);

    public Texture2D Tworcy;

    public Vector2 Tworcy_Offset = new Vector2(0, 0);

    public Texture2D Koniec;

    public Vector2 Koniec_Offset = new Vector2(0, 0);

    public Transform dzwiek_Klick;

    public string lastTooltip = string.Empty;

    public bool wyjscie;

    public int credits_level;

    public int scena_kreator_nr;

    public int scena_farma_nr;

    public int scena_usuwanieProfili_nr;

    public int scena_listaProfili_nr;

    public int scena_ustawienia_nr;

    public int scena_tworcy;

    /// <summary>
    /// Count of the profil1.xml to profil6.xml files found in Awake, so it runs from 0 to 6. OnGUI
    /// uses it to choose the layout, and New Game refuses to open the creator at 6.
    /// </summary>
    public int ilosc_zalozonych_profili;

    private string nazwa_gracza;

    public Vector2 nazwa_gracza_offset;

    public Texture2D menu_pasek;

    public Vector2 menu_pasek_offset;

    public string komunikat1;

    public string komunikat2;

    public string komunikat3;

    public string komunikat4;

    /// <summary>
    /// Text shown under the player name: komunikat2 from Awake, replaced by komunikat4 once New
    /// Game is pressed with all six slots used.
    /// </summary>
    private string info;

    public Vector2 NowaGra_BarakProfili_Offset = new Vector2(0, 0);

    public Vector2 Ustawienia_BarakProfili_Offset = new Vector2(0, 0);

    public Vector2 Tworcy_BarakProfili_Offset = new Vector2(0, 0);

    public Vector2 Koniec_BarakProfili_Offset = new Vector2(0, 0);

    private GameContainer profil1Data;

    private GameContainer profil2Data;

    private GameContainer profil3Data;

    private GameContainer profil4Data;

    private GameContainer profil5Data;

    private GameContainer profil6Data;

    public FileInfo t;

    public string test;

    private SettingsContainer ustawieniaData;

    /// <summary>
    /// Last played profile number from ustawienia.xml; Continue only appears when it is above 0.
    /// </summary>
    public int granyProfilXML;

    private string xmlData;

    private GameContainer gameCollection;

    public Texture2D display;

    public Texture2D loadingPoint;

    private float fLerp;

    private float timeLerp;

    private float sizeX;

    /// <summary>
    /// While true, OnGUI draws only the loading screen and Update keeps starting IncreaseBar.
    /// </summary>
    private bool loading;

    /// <summary>
    /// Number of loading dots drawn, from 0 to 14; Awake starts it at 1.
    /// </summary>
    private int progress;

    private string ostatniaLokacja;

    private int rodzajFarmy;

    /// <summary>
    /// Scene build index for each farm type; Continue indexes it with rodzajFarmy from the profile.
    /// </summary>
    public int[] farmaNumerSceny;

    public int miastoNumerSceny;

    public int parkNumerSceny;

    public int stawNumerSceny;

    public int lasNumerSceny;

    public int centrumRozrywkiNumerSceny;

    /// <summary>
    /// Set as soon as a scene load starts; every caller checks it, so only one ZwalnianiePamieci
    /// runs.
    /// </summary>
    private bool zwalnianie;

    private float screenWidth;

    private float screenHeight;

    private float targetRatio = 1.3333334f;

    private float currentRatio;

    private float scaleRatio;

    private float guiOffsetX;
    private float guiOffsetY;

    public virtual void Start()
    {
        Screen.showCursor = false;
        Time.timeScale = 1f;
    }

    public virtual void Awake()
    {
        ScaleGUI();
        Screen.showCursor = false;
        progress = 1;
        info = komunikat2;
        ilosc_zalozonych_profili = 0;
        // t is reused for every existence check and points at the same file that Path.Combine
        // builds for the load.
        t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil1.xml");
        if (t.Exists)
        {
            profil1Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil1.xml"));
            ilosc_zalozonych_profili++;
            test = profil1Data.Kucyki[0].Imie + string.Empty;
        }
        t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil2.xml");
        if (t.Exists)
        {
            profil2Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil2.xml"));
            ilosc_zalozonych_profili++;
        }
        t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil3.xml");
        if (t.Exists)
        {
            profil3Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil3.xml"));
            ilosc_zalozonych_profili++;
        }
        t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil4.xml");
        if (t.Exists)
        {
            profil4Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil4.xml"));
            ilosc_zalozonych_profili++;
        }
        t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil5.xml");
        if (t.Exists)
        {
            profil5Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil5.xml"));
            ilosc_zalozonych_profili++;
        }
        t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil6.xml");
        if (t.Exists)
        {
            profil6Data = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil6.xml"));
            ilosc_zalozonych_profili++;
        }
        // Runs after the profiles are counted; it checks the files again itself and stores the
        // first missing slot.
        wolny_profil();
        t = new FileInfo(Application.persistentDataPath + "/_DataFiles/ustawienia.xml");
        if (t.Exists)
        {
            ustawieniaData = SettingsContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));
            granyProfilXML = ustawieniaData.GlobalSettings[0].GranyProfil;
        }
        // When there is no settings file or the stored number is below 1, no profile counts as
        // played, and a one-pony default profile is written to profilDefault.xml.
        if (granyProfilXML < 1 || !t.Exists)
        {
            granyProfilXML = 0;
            xmlData = "<GameCollection><Kucyki><Kucyk><Imie>Brak</Imie><Plec>0</Plec><Zawod>0</Zawod>" + "<Tutorial>0</Tutorial><KolorSiersci>0</KolorSiersci><Grzywa>1</Grzywa><KolorGrzywy>0"+"</KolorGrzywy><Ogon>1</Ogon><KolorOgona>0</KolorOgona><Ubranko>0"+"</Ubranko><Tatuaz>0</Tatuaz><Okulary>0</Okulary><Scenariusz>1"+"</Scenariusz><Pieniadze>0</Pieniadze></Kucyk></Kucyki></GameCollection>";
            gameCollection = GameContainer.LoadFromText(xmlData);
            gameCollection.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profilDefault.xml"));
        }
        else
        {
            granyProfilXML = ustawieniaData.GlobalSettings[0].GranyProfil;
        }
        grany_profil = granyProfilXML;
        // Each branch reads the matching profilNData, so the stored number must name a profile
        // file that was loaded above; numbers outside 1 to 6 leave name, location and farm type
        // unset.
        int wybranyProfil = granyProfilXML;
        if (wybranyProfil == 1)
        {
            nazwa_gracza = profil1Data.Kucyki[0].Imie;
            ostatniaLokacja = profil1Data.Kucyki[0].OstatniaLokacja;
            rodzajFarmy = profil1Data.Kucyki[0].RodzajFarmy;
        }
        else if (wybranyProfil == 2)
        {
            nazwa_gracza = profil2Data.Kucyki[0].Imie;
            ostatniaLokacja = profil2Data.Kucyki[0].OstatniaLokacja;
            rodzajFarmy = profil2Data.Kucyki[0].RodzajFarmy;
        }
        else if (wybranyProfil == 3)
        {
            nazwa_gracza = profil3Data.Kucyki[0].Imie;
            ostatniaLokacja = profil3Data.Kucyki[0].OstatniaLokacja;
            rodzajFarmy = profil3Data.Kucyki[0].RodzajFarmy;
        }
        else if (wybranyProfil == 4)
        {
            nazwa_gracza = profil4Data.Kucyki[0].Imie;
            ostatniaLokacja = profil4Data.Kucyki[0].OstatniaLokacja;
            rodzajFarmy = profil4Data.Kucyki[0].RodzajFarmy;
        }
        else if (wybranyProfil == 5)
        {
            nazwa_gracza = profil5Data.Kucyki[0].Imie;
            ostatniaLokacja = profil5Data.Kucyki[0].OstatniaLokacja;
            rodzajFarmy = profil5Data.Kucyki[0].RodzajFarmy;
        }
        else if (wybranyProfil == 6)
        {
            nazwa_gracza = profil6Data.Kucyki[0].Imie;
            ostatniaLokacja = profil6Data.Kucyki[0].OstatniaLokacja;
            rodzajFarmy = profil6Data.Kucyki[0].RodzajFarmy;
        }
    }

    /// <summary>
    /// Checks the six files in order and takes the first one that is missing. With files 1, 2 and 4
    /// present, slot 3 is chosen; with all six present, the value stays 0.
    /// </summary>
    public virtual void wolny_profil()
    {
        zakladany_profil = 0;
        t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil1.xml");
        if (!t.Exists)
        {
            zakladany_profil = 1;
        }
        else
        {
            t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil2.xml");
            if (!t.Exists)
            {
                zakladany_profil = 2;
            }
            else
            {
                t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil3.xml");
                if (!t.Exists)
                {
                    zakladany_profil = 3;
                }
                else
                {
                    t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil4.xml");
                    if (!t.Exists)
                    {
                        zakladany_profil = 4;
                    }
                    else
                    {
                        t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil5.xml");
                        if (!t.Exists)
                        {
                            zakladany_profil = 5;
                        }
                        else
                        {
                            t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil6.xml");
                            if (!t.Exists)
                            {
                                zakladany_profil = 6;
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void OnGUI()
    {
        GUI.skin = guiSkin;
        GUI.color = colorCzarny;
        // The cursor window is drawn before GUI.matrix is set, so it sits in raw screen pixels one
        // pixel right of and below the mouse; BringWindowToFront keeps it above the menu.
        GUI.Window(500, new Rect(Event.current.mousePosition.x + 1, Event.current.mousePosition.y + 1, CursorScale, CursorScale), new GUI.WindowFunction(WindowLoop), string.Empty, GroundStyle);
        GUI.BringWindowToFront(500);
        // Maps the 1024x768 design space onto the area from ScaleGUI. At 1920x1080 both scales are
        // 1440/1024 = 1080/768 = 1.40625, and the origin moves 240 pixels to the right.
        GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3(screenWidth / nativeHorisontalResolution, screenHeight / nativeVerticalResolution, 1));
        if (!loading)
        {
            GUI.Label(new Rect(menu_pasek_offset.x, menu_pasek_offset.y, 1024, 768), menu_pasek);
            if (ilosc_zalozonych_profili > 0)
            {
                string komunikat = komunikat1 + nazwa_gracza;
                GUI.Label(new Rect(nazwa_gracza_offset.x, nazwa_gracza_offset.y, 800, 35), komunikat, "NazwaGraczaMenu");
                GUI.Label(new Rect(nazwa_gracza_offset.x, nazwa_gracza_offset.y + 45, 800, 80), info);
            }
            else
            {
                GUI.Label(new Rect(nazwa_gracza_offset.x, nazwa_gracza_offset.y + 25, 800, 35), komunikat3);
            }
            // Layout with no profiles: there is no Continue or Change Player button, and since the
            // count is 0 here, New Game always reaches the creator scene.
            if (ilosc_zalozonych_profili == 0)
            {
                if (GUI.Button(new Rect(NowaGra_BarakProfili_Offset.x, NowaGra_BarakProfili_Offset.y, NowaGra.width, NowaGra.height), string.Empty, "NowaGra")) if (ilosc_zalozonych_profili < 6)
                {
                    if (!zwalnianie) StartCoroutine(ZwalnianiePamieci(scena_kreator_nr));
                }
                else info = komunikat4;
                if (GUI.Button(new Rect(Ustawienia_BarakProfili_Offset.x, Ustawienia_BarakProfili_Offset.y, this.Ustawienia.width, this.Ustawienia.height), string.Empty, "Ustawienia")) if (!zwalnianie) StartCoroutine(ZwalnianiePamieci(scena_ustawienia_nr));
                if (GUI.Button(new Rect(Tworcy_BarakProfili_Offset.x, Tworcy_BarakProfili_Offset.y, Tworcy.width, Tworcy.height), string.Empty, "Tworcy")) if (!zwalnianie) StartCoroutine(ZwalnianiePamieci(scena_tworcy));
                if (GUI.Button(new Rect(Koniec_BarakProfili_Offset.x, Koniec_BarakProfili_Offset.y, Koniec.width, Koniec.height), string.Empty, "Koniec"))
                {
                    koniec();
                }
            }
            else
            {
                // With six profiles, New Game only swaps the info text to komunikat4.
                if (GUI.Button(new Rect(NowaGra_Offset.x, NowaGra_Offset.y, NowaGra.width, NowaGra.height), string.Empty, "NowaGra")) if (ilosc_zalozonych_profili < 6)
                {
                    if (!zwalnianie) StartCoroutine(ZwalnianiePamieci(scena_kreator_nr));
                }
                else info = komunikat4;
                // Continue needs a played profile from the settings file. It picks the scene for
                // the stored location and starts the timed loading screen instead of loading at
                // once.
                if (ilosc_zalozonych_profili > 0 && granyProfilXML > 0 && GUI.Button(new Rect(GrajDalej_Offset.x, GrajDalej_Offset.y, GrajDalej.width, GrajDalej.height), string.Empty, "GrajDalej"))
                {
                    timeLerp = Time.time;
                    // A location that matches no case keeps the scene number set in the Inspector.
                    if (ostatniaLokacja == "farma") scena_farma_nr = farmaNumerSceny[rodzajFarmy];
                    else if (ostatniaLokacja == "miasto") scena_farma_nr = miastoNumerSceny;
                    else if (ostatniaLokacja == "park") scena_farma_nr = parkNumerSceny;
                    else if (ostatniaLokacja == "staw") scena_farma_nr = stawNumerSceny;
                    else if (ostatniaLokacja == "las") scena_farma_nr = lasNumerSceny;
                    else if (ostatniaLokacja == "centrumRozrywki") scena_farma_nr = centrumRozrywkiNumerSceny;
                    loading = true;
                }
                if (ilosc_zalozonych_profili > 0 && GUI.Button(new Rect(ZmienGracza_Offset.x, ZmienGracza_Offset.y, ZmienGracza.width, ZmienGracza.height), string.Empty, "ZmienGracza")) if (!zwalnianie) StartCoroutine(ZwalnianiePamieci(scena_listaProfili_nr));
                if (GUI.Button(new Rect(Ustawienia_Offset.x, Ustawienia_Offset.y, this.Ustawienia.width, this.Ustawienia.height), string.Empty, "Ustawienia")) if (!zwalnianie) StartCoroutine(ZwalnianiePamieci(scena_ustawienia_nr));
                if (GUI.Button(new Rect(Tworcy_Offset.x, Tworcy_Offset.y, Tworcy.width, Tworcy.height), string.Empty, "Tworcy")) if (!zwalnianie) StartCoroutine(ZwalnianiePamieci(scena_tworcy));
                if (GUI.Button(new Rect(Koniec_Offset.x, Koniec_Offset.y, Koniec.width, Koniec.height), string.Empty, "Koniec"))
                {
                    koniec();
                }
            }
        }
        else
        {
            // Dots are about 40.3 units apart starting at x 220, and one more appears per step of
            // progress.
            GUI.DrawTexture(new Rect(0, 0, 1024, 768), display);
            if (progress >= 1) GUI.DrawTexture(new Rect(220, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            if (progress >= 2) GUI.DrawTexture(new Rect(260, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            if (progress >= 3) GUI.DrawTexture(new Rect(300, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            if (progress >= 4) GUI.DrawTexture(new Rect(340.3f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            if (progress >= 5) GUI.DrawTexture(new Rect(380.6f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            if (progress >= 6) GUI.DrawTexture(new Rect(420.9f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            if (progress >= 7) GUI.DrawTexture(new Rect(461.2f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            if (progress >= 8) GUI.DrawTexture(new Rect(501.5f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            if (progress >= 9) GUI.DrawTexture(new Rect(541.8f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            if (progress >= 10) GUI.DrawTexture(new Rect(582.1f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            if (progress >= 11) GUI.DrawTexture(new Rect(622.4f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            if (progress >= 12) GUI.DrawTexture(new Rect(662.7f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            if (progress >= 13) GUI.DrawTexture(new Rect(703, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            if (progress >= 14) GUI.DrawTexture(new Rect(743.3f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
        }
    }

    /// <summary>
    /// Fills the cursor window with the pressed style while the left mouse button is held.
    /// </summary>
    public virtual void WindowLoop(int ID)
    {
        if (Input.GetMouseButton(0)) GUI.Label(new Rect(0, 0, CursorScale, CursorScale), string.Empty, CursorPressed); else GUI.Label(new Rect(0, 0, CursorScale, CursorScale), string.Empty, CursorNormal);
    }

    public virtual void koniec()
    {
        Application.Quit();
    }

    public virtual void DrawTlo(Vector2 pos, Texture2D image)
    {
        GUI.Label(new Rect(pos.x, pos.y, 1024, 768), image);
    }

    /// <summary>
    /// Bottom-aligned helpers measure pos.y up from the bottom edge at 768 units: pos.y 10 puts the
    /// top of this 80x80 button at 768 - 80 - 10 = 678.
    /// </summary>
    public virtual void ButtonBottomAligned(Vector2 pos, string styl)
    {
        GUI.Button(new Rect(pos.x, nativeVerticalResolution - 80 - pos.y, 80, 80), string.Empty, styl);
    }

    public virtual void DrawImageBottomAligned(Vector2 pos, Texture2D image)
    {
        GUI.Label(new Rect(pos.x, nativeVerticalResolution - image.height - pos.y, image.width, image.height), image);
    }

    public virtual void DrawLabelBottomAligned(Vector2 pos, string text)
    {
        GUI.Label(new Rect(pos.x, nativeVerticalResolution - pos.y, 100, 100), text);
    }

    /// <summary>
    /// Right alignment uses the screen width expressed in design units at a height of 768:
    /// 1920x1080 gives 768 / 1080 * 1920, about 1365.3.
    /// </summary>
    public virtual void DrawImageBottomRightAligned(Vector2 pos, Texture2D image)
    {
        float nativeWidth = nativeVerticalResolution / Screen.height * Screen.width;
        GUI.Label(new Rect(nativeWidth - pos.x - image.width, nativeVerticalResolution - image.height - pos.y, image.width, image.height), image);
    }

    public virtual void DrawLabelBottomRightAligned(Vector2 pos, string text)
    {
        float nativeWidth = nativeVerticalResolution / Screen.height * Screen.width;
        GUI.Label(new Rect(nativeWidth - pos.x, nativeVerticalResolution - pos.y, 100, 100), text);
    }

    /// <summary>
    /// Progress is the time since Continue was pressed divided by two seconds, multiplied by 14 and
    /// truncated, so after one second fLerp is 0.5 and progress is 7. The loop ends once fLerp
    /// passes 1.
    /// </summary>
    public virtual IEnumerator IncreaseBar()
    {
        fLerp = 0;
        while (fLerp <= 1f)
        {
            fLerp = (Time.time - timeLerp) / 2;
            progress = (int)(Mathf.Lerp(0f, 1f, fLerp)*14);
            yield return null;
        }
        // Update starts another copy every frame while loading, and all copies share timeLerp; the
        // zwalnianie check lets only the first copy to finish start the load.
        if (!(fLerp < 1f))
        {
            StopCoroutine("IncreaseBar");
            if (!zwalnianie) StartCoroutine(ZwalnianiePamieci(scena_farma_nr));
        }
    }

    public virtual void Update()
    {
        ScaleGUI();
        if (loading) StartCoroutine("IncreaseBar");
    }

    /// <summary>
    /// zwalnianie is set before the first yield, and StartCoroutine runs up to that yield at once,
    /// so the flag is already true when the next caller checks it. The scene loads only after the
    /// unused assets are unloaded.
    /// </summary>
    public virtual IEnumerator ZwalnianiePamieci(int scena)
    {
        zwalnianie = true;
        yield return Resources.UnloadUnusedAssets();
        Debug.Log("Moje zwalnianie pamieci");
        Application.LoadLevel(scena);
    }

    /// <summary>
    /// Keeps 4:3 by narrowing the width and centring it. 1920x1080 gives ratio 1.78, scale 0.75,
    /// width 1440, offset 240. A 5:4 screen keeps its width
    /// and gets a 4:3 height, centred.
    /// </summary>
    public virtual void ScaleGUI()
    {
        screenWidth = Screen.width;
        screenHeight = Screen.height;
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;
        // Ratios from 1.33 to 1.34 count as 4:3 and get no offset; all others are fitted and
        // centred.
        if (currentRatio < 1.33f || !(currentRatio <= 1.34f))
        {
            screenWidth *= Mathf.Min(scaleRatio, 1.0f);
            // Only one of these two lines changes anything: width shrinks when scaleRatio is below
            // 1, height when it is above 1. For 1280x1024 the ratio is 1.25 and scaleRatio is
            // 1.0667, giving a height of 960 and a Y offset of 32.
            screenHeight /= Mathf.Max(scaleRatio, 1.0f);
            guiOffsetX = (Screen.width - screenWidth) / 2;
            guiOffsetY = (Screen.height - screenHeight) / 2;
        }
        else guiOffsetX = guiOffsetY = 0;
    }

    public virtual void Main()
    {
    }
}
