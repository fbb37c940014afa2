/*
 * Runs a screen where the player picks one of three locations and then starts a new game. Pressing
 * Play builds a new profile from the scenario and character-creator data, writes it and a settings
 * file under Application.persistentDataPath, shows a two-second loading bar and then loads the
 * scene for the chosen location. OnGUI draws in a fixed layout space of HorisontalResolution by
 * VerticalResolution units, scaled through a matrix whose sizes and offsets ScaleGUI recomputes
 * every Update. The `loading` flag splits OnGUI into the picker and the loading screen; once it is
 * set, Update starts IncreaseBar, which advances `progress` and finally hands off to
 * ZwalnianiePamieciDalej. Every scene change goes through a coroutine that sets `zwalnianie`,
 * waits for Resources.UnloadUnusedAssets and then calls Application.LoadLevel.
 */
using System;
using System.Collections;
using System.IO;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
    [Serializable]
    public class WyborLokacji : MonoBehaviour {
        /// <summary>
        /// Index of the chosen location: 0, 1 or 2, matching the three buttons in OnGUI. It selects
        /// the scene in the Play handler, and UstawDane stores it as RodzajFarmy.
        /// </summary>
        public int lokacja;
        public GUIStyle CursorNormal;
        public GUIStyle CursorPressed;
        /// <summary>
        /// Side length of the square cursor window and of the label drawn inside it, in layout
        /// units. The constructor sets it to 50.
        /// </summary>
        public int CursorScale;
        public GUIStyle GroundStyle;
        public GUISkin guiSkin;
        /// <summary>
        /// Together with VerticalResolution, this is the size of the layout space. OnGUI divides
        /// the area computed by ScaleGUI by these values to get the GUI scale, so they must not be
        /// zero.
        /// </summary>
        public float HorisontalResolution;
        public float VerticalResolution;
        public Texture2D Tlo;
        public Vector2 TloOffset;
        public Vector2 PowrotOffset;
        public int level_ScenariuszeOpisy;
        public int level_KreatorPartnera;
        public Texture2D lasTexture;
        public Texture2D lasRzekaTexture;
        public Texture2D lasRzekaJezioroTexture;
        public Rect lasRect;
        public Rect lasRzekaRect;
        public Rect lasRzekaJezioroRect;
        /// <summary>
        /// Highlight images for the chosen location, indexed by lokacja. OnGUI reads entries 0 to
        /// 2.
        /// </summary>
        public Texture2D[] ciemneTexture;
        /// <summary>
        /// Images for the second and third location in scenario 1, where they cannot be picked.
        /// Entries 0 and 1 are read.
        /// </summary>
        public Texture2D[] szareTexture;
        public Vector2 GrajOffset;
        /// <summary>
        /// Scene index that ZwalnianiePamieciDalej loads. The Play handler overwrites it with one
        /// of the three ...NumerSceny fields.
        /// </summary>
        public int level_Farma;
        public int lasNumerSceny;
        public int lasRzekaNumerSceny;
        public int lasRzekaJezioroNumerSceny;
        public Texture2D display;
        public Texture2D loadingPoint;
        /// <summary>
        /// Share of the two-second loading time that has passed, written by IncreaseBar. The bar is
        /// finished once this exceeds 1.
        /// </summary>
        float fLerp;
        /// <summary>
        /// Time.time when Play was pressed. IncreaseBar measures elapsed time from this value.
        /// </summary>
        float timeLerp;
        float sizeX;
        /// <summary>
        /// Set by the Play handler. It switches OnGUI to the loading screen and makes Update start
        /// IncreaseBar. Nothing in this class clears it.
        /// </summary>
        bool loading;
        /// <summary>
        /// Number of loading dots to draw, from 0 to 14. Awake sets it to 1, and IncreaseBar
        /// recomputes it every frame.
        /// </summary>
        int progress;
        /// <summary>
        /// Set at the start of each scene-change coroutine so that later button presses, or later
        /// IncreaseBar runs, do not start another one. StartCoroutine runs a coroutine up to its
        /// first yield at once, so the flag is already true when the starting call returns.
        /// </summary>
        bool zwalnianie;
        /// <summary>
        /// Profile that UstawDane fills and the Play handler saves. Only element 0 of Kucyki is
        /// written here.
        /// </summary>
        public GameContainer playerData;
        /// <summary>
        /// Aspiration names, indexed by scenario number minus one. Scenario 1 gives "Knowledge" and
        /// scenario 3 gives "Family", so the lookup needs a scenario from 1 to 6.
        /// </summary>
        string[] aspiracjeText;
        public int tutorial;
        /// <summary>
        /// Starting values that UstawDane derives from the scenario before copying them into the
        /// profile.
        /// </summary>
        public int pieniadze;
        public int glod;
        public int energia;
        public int higiena;
        /// <summary>
        /// "Single" or "Married" for the main character. stanCywilny2 holds the same for the
        /// partner.
        /// </summary>
        public string stanCywilny;
        /// <summary>
        /// Set to 0 in scenario 3 and to -1 otherwise, then copied to CzasMalzenstwaStart.
        /// </summary>
        public int czasMalzenstwaStart;
        /// <summary>
        /// Profession flags. UstawDane sets the one matching KreatorPostaci1Dane.Zawod (0, 1 or 2)
        /// to 1 and never writes 0 to the others.
        /// </summary>
        public int zawodFryzjer;
        public int zawodHandlowiec;
        public int zawodKelner;
        public string stanCywilny2;
        public int czasMalzenstwaStart2;
        public int zawodFryzjer2;
        public int zawodHandlowiec2;
        public int zawodKelner2;
        /// <summary>
        /// Screen size after ScaleGUI cuts it to the largest 4:3 area. OnGUI scales the layout to
        /// fit this area.
        /// </summary>
        float screenWidth;
        float screenHeight;
        /// <summary>
        /// The 4:3 aspect ratio, set in the constructor.
        /// </summary>
        float targetRatio;
        float currentRatio;
        float scaleRatio;
        /// <summary>
        /// Margin that centres the 4:3 area on screen. It is 0 when the screen is already close to
        /// 4:3.
        /// </summary>
        float guiOffsetX;
        float guiOffsetY;
        /// <summary>
        /// Unity applies the values serialized on the component after construction, so for public
        /// fields the values set here are only defaults.
        /// </summary>
        public WyborLokacji()
        {
            CursorScale = 50;
            TloOffset = new Vector2(0, 0);
            aspiracjeText = new String[] {"Knowledge", "Relations", "Family", "Money", "Sports champion", "Freedom"};
            targetRatio = 1.3333334f;
        }

        /// <summary>
        /// Hides the system cursor, which OnGUI replaces with window 500. UstawDane runs here with
        /// lokacja 0, so playerData is filled before any save. ScaleGUI runs so the first OnGUI
        /// already has sizes and offsets.
        /// </summary>
        public virtual void Awake()
        {
            Screen.showCursor = false;
            progress = 1;
            lokacja = 0;
            UstawDane();
            ScaleGUI();
        }

        public virtual void OnGUI()
        {
            GUI.skin = guiSkin;
            // The matrix moves the origin to the centred 4:3 area and scales layout units to fit
            // it. For example, with HorisontalResolution 1024 on a 1920x1080 screen, ScaleGUI
            // leaves screenWidth at 1440, so the x scale is 1440/1024 = 1.40625 and the x offset
            // is 240.
            GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3((screenWidth / HorisontalResolution), (screenHeight / VerticalResolution), 1));
            if (!loading)
            {
                // The custom cursor is a window CursorScale units square, placed one unit right of
                // and below the mouse position. WindowLoop draws its content.
                GUI.Window(
                    500,
                    new Rect(Event.current.mousePosition.x + 1, Event.current.mousePosition.y + 1, CursorScale, CursorScale),
                    new GUI.WindowFunction(WindowLoop),
                    String.Empty,
                    GroundStyle);
                // Keeps window 500 above any other window drawn by the GUI.
                GUI.BringWindowToFront(500);
                DrawTlo(TloOffset, Tlo);
                // Outside scenario 1 all three locations can be picked. Each invisible button sets
                // lokacja, and the label drawn over it shows the highlight image for the chosen
                // location and the plain image for the others.
                if ((WyborScenariusza.wybrany_scenariusz != 1))
                {
                    if (GUI.Button(new Rect(lasRect.x, lasRect.y, lasRect.width, lasRect.height), String.Empty))
                    {
                        lokacja = 0;
                    }

                    if ((lokacja == 0))
                    {
                        GUI.Label(new Rect(lasRect.x, lasRect.y, lasRect.width, lasRect.height), ciemneTexture[0]);
                    }

                    else
                    {
                        GUI.Label(new Rect(lasRect.x, lasRect.y, lasRect.width, lasRect.height), lasTexture);
                    }

                    if (GUI.Button(new Rect(lasRzekaRect.x, lasRzekaRect.y, lasRzekaRect.width, lasRzekaRect.height), String.Empty))
                    {
                        lokacja = 1;
                    }

                    if ((lokacja == 1))
                    {
                        GUI.Label(new Rect(lasRzekaRect.x, lasRzekaRect.y, lasRzekaRect.width, lasRzekaRect.height), ciemneTexture[1]);
                    }

                    else
                    {
                        GUI.Label(new Rect(lasRzekaRect.x, lasRzekaRect.y, lasRzekaRect.width, lasRzekaRect.height), lasRzekaTexture);
                    }

                    if (GUI.Button(new Rect(lasRzekaJezioroRect.x, lasRzekaJezioroRect.y, lasRzekaJezioroRect.width, lasRzekaJezioroRect.height), String.Empty))
                    {
                        lokacja = 2;
                    }

                    if ((lokacja == 2))
                    {
                        GUI.Label(new Rect(lasRzekaJezioroRect.x, lasRzekaJezioroRect.y, lasRzekaJezioroRect.width, lasRzekaJezioroRect.height), ciemneTexture[2]);
                    }

                    else
                    {
                        GUI.Label(new Rect(lasRzekaJezioroRect.x, lasRzekaJezioroRect.y, lasRzekaJezioroRect.width, lasRzekaJezioroRect.height), lasRzekaJezioroTexture);
                    }

                }

                else
                {
                    // Scenario 1 draws no buttons, so lokacja keeps the 0 set in Awake. The first
                    // location is shown as chosen and the other two as grey.
                    GUI.Label(new Rect(lasRect.x, lasRect.y, lasRect.width, lasRect.height), ciemneTexture[0]);
                    GUI.Label(new Rect(lasRzekaRect.x, lasRzekaRect.y, lasRzekaRect.width, lasRzekaRect.height), szareTexture[0]);
                    GUI.Label(new Rect(lasRzekaJezioroRect.x, lasRzekaJezioroRect.y, lasRzekaJezioroRect.width, lasRzekaJezioroRect.height), szareTexture[1]);
                }

                // Back returns to level_KreatorPartnera in scenario 3 and to
                // level_ScenariuszeOpisy in every other scenario. zwalnianie stops a second press
                // from starting another unload.
                if (GUI.Button(new Rect(PowrotOffset.x, PowrotOffset.y, 91, 91), String.Empty, "Powrot"))
                {
                    if ((WyborScenariusza.wybrany_scenariusz == 3))
                    {
                        if ((!zwalnianie))
                        {
                            StartCoroutine_Auto(ZwalnianiePamieciPowrotPartner());
                        }

                    }

                    else
                    {
                        if ((!zwalnianie))
                        {
                            StartCoroutine_Auto(ZwalnianiePamieciPowrot());
                        }

                    }

                }

                string dane_ustawien;
                SettingsContainer moje_ustaw;
                // UstawDane runs again here because lokacja may have changed since Awake and is
                // written to RodzajFarmy. It must run before the profile is saved.
                if (GUI.Button(new Rect(GrajOffset.x, GrajOffset.y, 91, 91), String.Empty, "Graj"))
                {
                    dane_ustawien = null;
                    moje_ustaw = null;
                    UstawDane();
                    // The profile path is persistentDataPath, then "_DataFiles/profil", the
                    // profile number and ".xml", so profile 2 is written to
                    // _DataFiles/profil2.xml. RuntimeServices.op_Addition joins the strings and
                    // the number.
                    playerData.Save(Path.Combine(Application.persistentDataPath, RuntimeServices.op_Addition(RuntimeServices.op_Addition("_DataFiles/profil", MENU.zakladany_profil), ".xml")));
                    PlayerPrefs.SetInt("GranyProfil", MENU.zakladany_profil);
                    // The settings file is rebuilt as a minimal XML document holding only
                    // GranyProfil. The same profile number is also stored in PlayerPrefs and in
                    // MENU.grany_profil.
                    dane_ustawien = RuntimeServices.op_Addition(RuntimeServices.op_Addition("<SettingsCollection><GlobalSettings><Settings><GranyProfil>", MENU.zakladany_profil), "</GranyProfil></Settings></GlobalSettings></SettingsCollection>");
                    moje_ustaw = SettingsContainer.LoadFromText(dane_ustawien);
                    moje_ustaw.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/ustawienia.xml"));
                    MENU.grany_profil = MENU.zakladany_profil;
                    // Maps lokacja to a scene index. For any other value, level_Farma keeps its
                    // earlier value.
                    if ((lokacja == 0))
                    {
                        level_Farma = lasNumerSceny;
                    }

                    else if ((lokacja == 1))
                    {
                        level_Farma = lasRzekaNumerSceny;
                    }

                    else if ((lokacja == 2))
                    {
                        level_Farma = lasRzekaJezioroNumerSceny;
                    }

                    // Marks the start of the loading animation. The next Update starts
                    // IncreaseBar, which counts two seconds from this time.
                    timeLerp = Time.time;
                    loading = true;
                }

            }

            else
            {
                // Loading screen: a full-size image, then a row of 14 dots at y 706. Dot k is
                // drawn once progress reaches k, and the dots run about 40 units apart from x 220
                // to x 743.3.
                GUI.DrawTexture(new Rect(0, 0, 1024, 768), display);
                if ((progress >= 1))
                {
                    GUI.DrawTexture(new Rect(220, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

                if ((progress >= 2))
                {
                    GUI.DrawTexture(new Rect(260, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

                if ((progress >= 3))
                {
                    GUI.DrawTexture(new Rect(300, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

                if ((progress >= 4))
                {
                    GUI.DrawTexture(new Rect(340.3f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

                if ((progress >= 5))
                {
                    GUI.DrawTexture(new Rect(380.6f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

                if ((progress >= 6))
                {
                    GUI.DrawTexture(new Rect(420.9f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

                if ((progress >= 7))
                {
                    GUI.DrawTexture(new Rect(461.2f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

                if ((progress >= 8))
                {
                    GUI.DrawTexture(new Rect(501.5f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

                if ((progress >= 9))
                {
                    GUI.DrawTexture(new Rect(541.8f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

                if ((progress >= 10))
                {
                    GUI.DrawTexture(new Rect(582.1f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

                if ((progress >= 11))
                {
                    GUI.DrawTexture(new Rect(622.4f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

                if ((progress >= 12))
                {
                    GUI.DrawTexture(new Rect(662.7f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

                if ((progress >= 13))
                {
                    GUI.DrawTexture(new Rect(703, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

                if ((progress >= 14))
                {
                    GUI.DrawTexture(new Rect(743.3f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
                }

            }

        }

        /// <summary>
        /// Content of cursor window 500: the pressed style while the left mouse button is held,
        /// otherwise the normal style. Either fills the whole window.
        /// </summary>
        public virtual void WindowLoop(int ID)
        {
            if (Input.GetMouseButton(0))
            {
                GUI.Label(new Rect(0, 0, CursorScale, CursorScale), String.Empty, CursorPressed);
            }

            else
            {
                GUI.Label(new Rect(0, 0, CursorScale, CursorScale), String.Empty, CursorNormal);
            }

        }

        /// <summary>
        /// Draws the background image as a 1024x768 label at pos, the same size as the
        /// loading-screen image.
        /// </summary>
        public virtual void DrawTlo(Vector2 pos, Texture2D image)
        {
            GUI.Label(new Rect(pos.x, pos.y, 1024, 768), image);
        }

        /// <summary>
        /// Each frame, fLerp becomes the time elapsed since timeLerp divided by 2, and progress
        /// becomes fLerp times 14, truncated. Mathf.Lerp clamps to 0..1, so progress stays between
        /// 0 and 14. For example, 1.5 s after Play, fLerp is 0.75 and progress is (int)10.5 = 10.
        /// The loop ends on the first frame after more than 2 s have passed.
        /// </summary>
        public virtual IEnumerator IncreaseBar()
        {
            {
                fLerp = 0;
                while ((fLerp <= 1f))
                {
                    fLerp = ((Time.time - timeLerp) / 2);
                    progress = ((int)(Mathf.Lerp(0, 1, fLerp) * 14));
                    yield return null;
                }
            }

            // After the loop, fLerp is above 1, so this branch runs. StopCoroutine by name stops
            // every IncreaseBar started by name on this component, and zwalnianie lets only the
            // first run start the scene change.
            if ((!(fLerp < 1f)))
            {
                StopCoroutine("IncreaseBar");
                if ((!zwalnianie))
                {
                    StartCoroutine_Auto(ZwalnianiePamieciDalej());
                }

            }

        }

        /// <summary>
        /// ScaleGUI runs every frame so a change of screen size is picked up. While loading is
        /// true, IncreaseBar is started by name each frame. Every run computes progress from the
        /// same timeLerp, so all runs agree on the value.
        /// </summary>
        public virtual void Update()
        {
            ScaleGUI();
            if (loading)
            {
                StartCoroutine("IncreaseBar");
            }

        }

        /// <summary>
        /// Unloads assets that are no longer referenced and yields on the operation until it
        /// finishes, then loads the scene at index level_ScenariuszeOpisy. zwalnianie is set before
        /// the first yield.
        /// </summary>
        public virtual IEnumerator ZwalnianiePamieciPowrot()
        {
            zwalnianie = true;
            AsyncOperation async = Resources.UnloadUnusedAssets();
            yield return async;
            Debug.Log("Moje zwalnianie pamieci");
            Application.LoadLevel(level_ScenariuszeOpisy);
        }

        /// <summary>
        /// Same unload-then-load sequence, ending in level_KreatorPartnera. Back uses it in
        /// scenario 3.
        /// </summary>
        public virtual IEnumerator ZwalnianiePamieciPowrotPartner()
        {
            zwalnianie = true;
            AsyncOperation async = Resources.UnloadUnusedAssets();
            yield return async;
            Debug.Log("Moje zwalnianie pamieci");
            Application.LoadLevel(level_KreatorPartnera);
        }

        /// <summary>
        /// Same unload-then-load sequence, ending in level_Farma, which the Play handler set from
        /// lokacja. IncreaseBar starts it.
        /// </summary>
        public virtual IEnumerator ZwalnianiePamieciDalej()
        {
            zwalnianie = true;
            AsyncOperation async = Resources.UnloadUnusedAssets();
            yield return async;
            Debug.Log("Moje zwalnianie pamieci");
            Application.LoadLevel(level_Farma);
        }

        /// <summary>
        /// Builds the new profile in playerData.Kucyki[0] from static scenario and creator state.
        /// It first derives starting values into the fields above, then writes the main character,
        /// the partner fields (suffix 2) and a third set (suffix 3). It runs in Awake and again
        /// before saving, so everything it writes must depend only on its inputs.
        /// </summary>
        public virtual void UstawDane()
        {
            // Scenario 1 starts with the tutorial on, 5500 money and glod, energia and higiena at
            // 50. Every other scenario starts with 2500 money and those values at 100.
            if ((WyborScenariusza.wybrany_scenariusz == 1))
            {
                tutorial = 1;
                pieniadze = 5500;
                glod = 50;
                energia = 50;
                higiena = 50;
            }

            else
            {
                tutorial = 0;
                pieniadze = 2500;
                glod = 100;
                energia = 100;
                higiena = 100;
            }

            // In scenario 3 both characters start married, with marriage start 0. Every other
            // scenario gives "Single" and -1. A Plec other than 0 or 1 leaves stanCywilny or
            // stanCywilny2 unchanged.
            if ((WyborScenariusza.wybrany_scenariusz == 3))
            {
                if ((KreatorPostaci1Dane.Plec == 0))
                {
                    stanCywilny = "Married";
                }

                else if ((KreatorPostaci1Dane.Plec == 1))
                {
                    stanCywilny = "Married";
                }

                if ((KreatorPostaci1DanePara.Plec == 0))
                {
                    stanCywilny2 = "Married";
                }

                else if ((KreatorPostaci1DanePara.Plec == 1))
                {
                    stanCywilny2 = "Married";
                }

                czasMalzenstwaStart = 0;
                czasMalzenstwaStart2 = 0;
            }

            else
            {
                stanCywilny = "Single";
                czasMalzenstwaStart = -1;
                stanCywilny2 = "Single";
                czasMalzenstwaStart2 = -1;
            }

            // Sets one profession flag to 1. A Zawod outside 0..2 sets none.
            if ((KreatorPostaci1Dane.Zawod == 0))
            {
                zawodFryzjer = 1;
            }

            else if ((KreatorPostaci1Dane.Zawod == 1))
            {
                zawodHandlowiec = 1;
            }

            else if ((KreatorPostaci1Dane.Zawod == 2))
            {
                zawodKelner = 1;
            }

            // Partner profession flags are set only in scenario 3, the only case in which the
            // partner record is filled.
            if ((WyborScenariusza.wybrany_scenariusz == 3))
            {
                if ((KreatorPostaci1DanePara.Zawod == 0))
                {
                    zawodFryzjer2 = 1;
                }

                else if ((KreatorPostaci1DanePara.Zawod == 1))
                {
                    zawodHandlowiec2 = 1;
                }

                else if ((KreatorPostaci1DanePara.Zawod == 2))
                {
                    zawodKelner2 = 1;
                }

            }

            playerData.Kucyki[0].Imie = KreatorPostaci1Dane.Imie;
            playerData.Kucyki[0].Plec = KreatorPostaci1Dane.Plec;
            playerData.Kucyki[0].Zawod = KreatorPostaci1Dane.Zawod;
            playerData.Kucyki[0].Tutorial = tutorial;
            playerData.Kucyki[0].KolorSiersci = KreatorPostaci2.KolorSiersci;
            playerData.Kucyki[0].KolorGrzywy = KreatorPostaci2.KolorGrzywy;
            playerData.Kucyki[0].KolorOgona = KreatorPostaci2.KolorOgona;
            playerData.Kucyki[0].Ubranko = KreatorPostaci2.Ubranko;
            playerData.Kucyki[0].Tatuaz = KreatorPostaci2.Tatuaz;
            playerData.Kucyki[0].Okulary = KreatorPostaci2.Okulary;
            playerData.Kucyki[0].Grzywa = 1;
            playerData.Kucyki[0].Ogon = 1;
            playerData.Kucyki[0].Scenariusz = WyborScenariusza.wybrany_scenariusz;
            playerData.Kucyki[0].Pieniadze = pieniadze;
            playerData.Kucyki[0].UdzialWMinigrach = 0;
            playerData.Kucyki[0].ZwyciestwaWMinigrach = 0;
            playerData.Kucyki[0].Glod = glod;
            playerData.Kucyki[0].Energia = energia;
            playerData.Kucyki[0].Higiena = higiena;
            playerData.Kucyki[0].Szczescie = "Happy";
            playerData.Kucyki[0].WiekStart = 0;
            playerData.Kucyki[0].Wiek = 0;
            playerData.Kucyki[0].StanCywilny = stanCywilny;
            // Scenario 0 leaves Aspiracje unset. Any other scenario takes aspiracjeText at
            // scenario minus one, so scenario 2 gives "Relations".
            if ((WyborScenariusza.wybrany_scenariusz != 0))
            {
                playerData.Kucyki[0].Aspiracje = aspiracjeText[WyborScenariusza.wybrany_scenariusz - 1];
            }

            playerData.Kucyki[0].Zdrowie = "Healthy";
            playerData.Kucyki[0].Dzieci = 0;
            playerData.Kucyki[0].Awanse = 0;
            playerData.Kucyki[0].DziennyPrzychod = 0;
            playerData.Kucyki[0].DziennyPrzychodStart = 0;
            playerData.Kucyki[0].PrzepracowanyCzas = 0;
            playerData.Kucyki[0].LubiRozmawiacO = "None";
            playerData.Kucyki[0].UlubionyKucyk = "None";
            playerData.Kucyki[0].NielubianyKucyk = "None";
            playerData.Kucyki[0].LubiRozmawiacOPieniadzach = 0;
            playerData.Kucyki[0].LubiRozmawiacODzieciach = 0;
            playerData.Kucyki[0].LubiRozmawiacODomu = 0;
            playerData.Kucyki[0].LubiRozmawiacORodzinie = 0;
            playerData.Kucyki[0].LubiRozmawiacOKucykach = 0;
            playerData.Kucyki[0].LubiRozmawiacOPogodzie = 0;
            playerData.Kucyki[0].LubiRozmawiacOPracy = 0;
            playerData.Kucyki[0].LubiRozmawiacOZabawie = 0;
            playerData.Kucyki[0].LubiRozmawiacOUrodzie = 0;
            playerData.Kucyki[0].LubiRozmawiacOTrendach = 0;
            playerData.Kucyki[0].LubiRozmawiacOZainteresowaniach = 0;
            playerData.Kucyki[0].Dzien = 0;
            playerData.Kucyki[0].Godzina = 14;
            playerData.Kucyki[0].Minuta = 0;
            playerData.Kucyki[0].LicznikDni = 0;
            playerData.Kucyki[0].OstatniaLokacja = "farma";
            playerData.Kucyki[0].posX = 8.0f;
            playerData.Kucyki[0].posY = 0.14f;
            playerData.Kucyki[0].posZ = -12.0f;
            playerData.Kucyki[0].rotX = 0;
            playerData.Kucyki[0].rotY = 0;
            playerData.Kucyki[0].rotZ = 0;
            playerData.Kucyki[0].Pogoda = "slonce";
            playerData.Kucyki[0].Gazeta = 0;
            playerData.Kucyki[0].RandPogoda = 0;
            playerData.Kucyki[0].RandCzasTrwania = 240;
            playerData.Kucyki[0].CzasLosowaniaPogody = 840.0f;
            playerData.Kucyki[0].DzienLosowaniaPogody = 0;
            playerData.Kucyki[0].Puchar1 = 3;
            playerData.Kucyki[0].Puchar2 = 3;
            playerData.Kucyki[0].Puchar3 = 3;
            playerData.Kucyki[0].Puchar4 = 3;
            playerData.Kucyki[0].Puchar5 = 3;
            playerData.Kucyki[0].lastPosX = 0;
            playerData.Kucyki[0].lastPosY = 0;
            playerData.Kucyki[0].lastPosZ = 0;
            playerData.Kucyki[0].lastRotX = 0;
            playerData.Kucyki[0].lastRotY = 0;
            playerData.Kucyki[0].lastRotZ = 0;
            playerData.Kucyki[0].Uroda = 220;
            playerData.Kucyki[0].Wiedza = 220;
            playerData.Kucyki[0].Towarzyskosc = 220;
            playerData.Kucyki[0].Kondycja = 220;
            playerData.Kucyki[0].AktywnyKucyk = 0;
            playerData.Kucyki[0].Praca = "brak";
            playerData.Kucyki[0].GazetaWydarzenia = 0;
            playerData.Kucyki[0].GazetaWydarzeniaJutro = 1;
            playerData.Kucyki[0].GazetaKonkursy = 0;
            playerData.Kucyki[0].GazetaKonkursyJutro = 1;
            playerData.Kucyki[0].GazetaPraca1 = 0;
            playerData.Kucyki[0].GazetaPraca2 = 1;
            playerData.Kucyki[0].GazetaPraca3 = 2;
            playerData.Kucyki[0].IloscZawodow = 1;
            playerData.Kucyki[0].ZawodFryzjer = zawodFryzjer;
            playerData.Kucyki[0].ZawodKucharz = 0;
            playerData.Kucyki[0].ZawodNauczyciel = 0;
            playerData.Kucyki[0].ZawodLekarz = 0;
            playerData.Kucyki[0].ZawodHandlowiec = zawodHandlowiec;
            playerData.Kucyki[0].ZawodTrener = 0;
            playerData.Kucyki[0].ZawodKelner = zawodKelner;
            playerData.Kucyki[0].ZawodAktor = 0;
            playerData.Kucyki[0].BiezacyKurs = "brak";
            playerData.Kucyki[0].KursCzas = 0;
            playerData.Kucyki[0].ZmiejszWiedza = 0;
            playerData.Kucyki[0].ZmiejszTowarzyskosc = 0;
            playerData.Kucyki[0].ZmiejszUroda = 0;
            playerData.Kucyki[0].ZmiejszKondycja = 0;
            playerData.Kucyki[0].NieJe = 0;
            playerData.Kucyki[0].NieMyjeSie = 0;
            playerData.Kucyki[0].NieSpi = 0;
            playerData.Kucyki[0].Mydlo = 0;
            playerData.Kucyki[0].Perfumy = 0;
            playerData.Kucyki[0].Szczotka = 0;
            playerData.Kucyki[0].Skaleczenie = 0;
            playerData.Kucyki[0].BolZeba = 0;
            playerData.Kucyki[0].Dekoracje = 0;
            playerData.Kucyki[0].UkonczonyScenariusz = 0;
            playerData.Kucyki[0].Studnia = 0;
            playerData.Kucyki[0].Kompostownik = 0;
            playerData.Kucyki[0].Stajnia = 0;
            playerData.Kucyki[0].RodzajStajni = 0;
            playerData.Kucyki[0].Spichlerz = 0;
            playerData.Kucyki[0].Szczotkownia = 0;
            playerData.Kucyki[0].Prysznic = 0;
            playerData.Kucyki[0].IloscMarchewek = 0;
            playerData.Kucyki[0].IloscGruszek = 0;
            playerData.Kucyki[0].IloscPrzyjaciol = 0;
            playerData.Kucyki[0].CzasMalzenstwaStart = czasMalzenstwaStart;
            playerData.Kucyki[0].CzasMalzenstwa = 0;
            playerData.Kucyki[0].Kamien = 1;
            playerData.Kucyki[0].Jablon = 1;
            playerData.Kucyki[0].Dorosly = 1;
            playerData.Kucyki[0].Postep = 0;
            playerData.Kucyki[0].GralKonkurs = 0;
            playerData.Kucyki[0].Dodano = 0;
            playerData.Kucyki[0].PlanszaSklep = 0;
            playerData.Kucyki[0].PlanszaSzkola = 0;
            playerData.Kucyki[0].PlanszaApteka = 0;
            playerData.Kucyki[0].PlanszaSalonPieknosci = 0;
            playerData.Kucyki[0].PlanszaTeatr = 0;
            playerData.Kucyki[0].PlanszaStudioWizazu = 0;
            playerData.Kucyki[0].PlanszaPlacZabaw = 0;
            playerData.Kucyki[0].PlanszaBiblioteka = 0;
            playerData.Kucyki[0].PlanszaUniwersytet = 0;
            playerData.Kucyki[0].PlanszaKawiarnia = 0;
            playerData.Kucyki[0].PlanszaRestauracja = 0;
            playerData.Kucyki[0].PlanszaDyskoteka = 0;
            playerData.Kucyki[0].PlanszaCyrk = 0;
            playerData.Kucyki[0].PlanszaCyrk2 = 0;
            playerData.Kucyki[0].PlanszaParkWodny = 0;
            playerData.Kucyki[0].PlanszaSkatepark = 0;
            playerData.Kucyki[0].PlanszaKiosk = 0;
            playerData.Kucyki[0].PlanszaAmfiteatr = 0;
            playerData.Kucyki[0].PlanszaMiasto = 0;
            playerData.Kucyki[0].PlanszaPark = 0;
            playerData.Kucyki[0].PlanszaStaw = 0;
            playerData.Kucyki[0].PlanszaLas = 0;
            playerData.Kucyki[0].PlanszaCentrumRozrywki = 0;
            // RodzajFarmy takes lokacja. This is why the Play handler calls UstawDane again before
            // saving.
            playerData.Kucyki[0].RodzajFarmy = lokacja;
            playerData.Kucyki[0].StajniaSpanieID = -1;
            playerData.Kucyki[0].KucykLOTag = "KucykGlowny";
            // Scenario 3 fills the partner fields from KreatorPostaci1DanePara and
            // KreatorPostaci2Para, with defaults that mirror the main character. Money 2500 and
            // glod, energia and higiena at 100 are constants here; they equal the main character's
            // values because this branch never runs in scenario 1. The partner starts at x 6.0
            // instead of 8.0.
            if ((WyborScenariusza.wybrany_scenariusz == 3))
            {
                playerData.Kucyki[0].Imie2 = KreatorPostaci1DanePara.Imie;
                playerData.Kucyki[0].Plec2 = KreatorPostaci1DanePara.Plec;
                playerData.Kucyki[0].Zawod2 = KreatorPostaci1DanePara.Zawod;
                playerData.Kucyki[0].KolorSiersci2 = KreatorPostaci2Para.KolorSiersci;
                playerData.Kucyki[0].KolorGrzywy2 = KreatorPostaci2Para.KolorGrzywy;
                playerData.Kucyki[0].KolorOgona2 = KreatorPostaci2Para.KolorOgona;
                playerData.Kucyki[0].Ubranko2 = KreatorPostaci2Para.Ubranko;
                playerData.Kucyki[0].Tatuaz2 = KreatorPostaci2Para.Tatuaz;
                playerData.Kucyki[0].Okulary2 = KreatorPostaci2Para.Okulary;
                playerData.Kucyki[0].Grzywa2 = 1;
                playerData.Kucyki[0].Ogon2 = 1;
                playerData.Kucyki[0].Pieniadze2 = 2500;
                playerData.Kucyki[0].UdzialWMinigrach2 = 0;
                playerData.Kucyki[0].ZwyciestwaWMinigrach2 = 0;
                playerData.Kucyki[0].Glod2 = 100;
                playerData.Kucyki[0].Energia2 = 100;
                playerData.Kucyki[0].Higiena2 = 100;
                playerData.Kucyki[0].Szczescie2 = "Happy";
                playerData.Kucyki[0].WiekStart2 = 0;
                playerData.Kucyki[0].Wiek2 = 0;
                playerData.Kucyki[0].StanCywilny2 = stanCywilny2;
                if ((WyborScenariusza.wybrany_scenariusz != 0))
                {
                    playerData.Kucyki[0].Aspiracje2 = aspiracjeText[WyborScenariusza.wybrany_scenariusz - 1];
                }

                playerData.Kucyki[0].Zdrowie2 = "Healthy";
                playerData.Kucyki[0].Dzieci2 = 0;
                playerData.Kucyki[0].Awanse2 = 0;
                playerData.Kucyki[0].DziennyPrzychod2 = 0;
                playerData.Kucyki[0].DziennyPrzychodStart2 = 0;
                playerData.Kucyki[0].PrzepracowanyCzas2 = 0;
                playerData.Kucyki[0].LubiRozmawiacO2 = "None";
                playerData.Kucyki[0].UlubionyKucyk2 = "None";
                playerData.Kucyki[0].NielubianyKucyk2 = "None";
                playerData.Kucyki[0].LubiRozmawiacOPieniadzach2 = 0;
                playerData.Kucyki[0].LubiRozmawiacODzieciach2 = 0;
                playerData.Kucyki[0].LubiRozmawiacODomu2 = 0;
                playerData.Kucyki[0].LubiRozmawiacORodzinie2 = 0;
                playerData.Kucyki[0].LubiRozmawiacOKucykach2 = 0;
                playerData.Kucyki[0].LubiRozmawiacOPogodzie2 = 0;
                playerData.Kucyki[0].LubiRozmawiacOPracy2 = 0;
                playerData.Kucyki[0].LubiRozmawiacOZabawie2 = 0;
                playerData.Kucyki[0].LubiRozmawiacOUrodzie2 = 0;
                playerData.Kucyki[0].LubiRozmawiacOTrendach2 = 0;
                playerData.Kucyki[0].LubiRozmawiacOZainteresowaniach2 = 0;
                playerData.Kucyki[0].OstatniaLokacja2 = "farma";
                playerData.Kucyki[0].posX2 = 6.0f;
                playerData.Kucyki[0].posY2 = 0.14f;
                playerData.Kucyki[0].posZ2 = -12.0f;
                playerData.Kucyki[0].rotX2 = 0;
                playerData.Kucyki[0].rotY2 = 0;
                playerData.Kucyki[0].rotZ2 = 0;
                playerData.Kucyki[0].Puchar12 = 3;
                playerData.Kucyki[0].Puchar22 = 3;
                playerData.Kucyki[0].Puchar32 = 3;
                playerData.Kucyki[0].Puchar42 = 3;
                playerData.Kucyki[0].Puchar52 = 3;
                playerData.Kucyki[0].lastPosX2 = 0;
                playerData.Kucyki[0].lastPosY2 = 0;
                playerData.Kucyki[0].lastPosZ2 = 0;
                playerData.Kucyki[0].lastRotX2 = 0;
                playerData.Kucyki[0].lastRotY2 = 0;
                playerData.Kucyki[0].lastRotZ2 = 0;
                playerData.Kucyki[0].Uroda2 = 220;
                playerData.Kucyki[0].Wiedza2 = 220;
                playerData.Kucyki[0].Towarzyskosc2 = 220;
                playerData.Kucyki[0].Kondycja2 = 220;
                playerData.Kucyki[0].Praca2 = "brak";
                playerData.Kucyki[0].IloscZawodow2 = 1;
                playerData.Kucyki[0].ZawodFryzjer2 = zawodFryzjer2;
                playerData.Kucyki[0].ZawodKucharz2 = 0;
                playerData.Kucyki[0].ZawodNauczyciel2 = 0;
                playerData.Kucyki[0].ZawodLekarz2 = 0;
                playerData.Kucyki[0].ZawodHandlowiec2 = zawodHandlowiec2;
                playerData.Kucyki[0].ZawodTrener2 = 0;
                playerData.Kucyki[0].ZawodKelner2 = zawodKelner2;
                playerData.Kucyki[0].ZawodAktor2 = 0;
                playerData.Kucyki[0].BiezacyKurs2 = "brak";
                playerData.Kucyki[0].KursCzas2 = 0;
                playerData.Kucyki[0].ZmiejszWiedza2 = 0;
                playerData.Kucyki[0].ZmiejszTowarzyskosc2 = 0;
                playerData.Kucyki[0].ZmiejszUroda2 = 0;
                playerData.Kucyki[0].ZmiejszKondycja2 = 0;
                playerData.Kucyki[0].NieJe2 = 0;
                playerData.Kucyki[0].NieMyjeSie2 = 0;
                playerData.Kucyki[0].NieSpi2 = 0;
                playerData.Kucyki[0].Mydlo2 = 0;
                playerData.Kucyki[0].Perfumy2 = 0;
                playerData.Kucyki[0].Szczotka2 = 0;
                playerData.Kucyki[0].Skaleczenie2 = 0;
                playerData.Kucyki[0].BolZeba2 = 0;
                playerData.Kucyki[0].Dorosly2 = 1;
                playerData.Kucyki[0].GralKonkurs2 = 0;
            }

            else
            {
                // Other scenarios write only the partner's position and rotation, with posY2 at
                // -5.0 instead of 0.14. All other partner fields keep whatever playerData already
                // held.
                playerData.Kucyki[0].posX2 = 6.0f;
                playerData.Kucyki[0].posY2 = -5.0f;
                playerData.Kucyki[0].posZ2 = -12.0f;
                playerData.Kucyki[0].rotX2 = 0;
                playerData.Kucyki[0].rotY2 = 0;
                playerData.Kucyki[0].rotZ2 = 0;
            }

            // Written in every scenario: the partner tag and StajniaSpanieID2 of -1, plus the
            // third set's position, rotation, uniform 0.6 scale, StajniaSpanieID3 of -1 and tag.
            playerData.Kucyki[0].StajniaSpanieID2 = -1;
            playerData.Kucyki[0].KucykLOTag2 = "KucykPartner";
            playerData.Kucyki[0].posX3 = 4.0f;
            playerData.Kucyki[0].posY3 = -5.0f;
            playerData.Kucyki[0].posZ3 = -12.0f;
            playerData.Kucyki[0].rotX3 = 0;
            playerData.Kucyki[0].rotY3 = 0;
            playerData.Kucyki[0].rotZ3 = 0;
            playerData.Kucyki[0].scaleX3 = 0.6f;
            playerData.Kucyki[0].scaleY3 = 0.6f;
            playerData.Kucyki[0].scaleZ3 = 0.6f;
            playerData.Kucyki[0].StajniaSpanieID3 = -1;
            playerData.Kucyki[0].KucykLOTag3 = "KucykDziecko";
        }

        /// <summary>
        /// Keeps the 4:3 layout from stretching. On a wider screen the GUI width is cut to 4:3 and
        /// centred horizontally, on a narrower one the height, centred vertically.
        /// </summary>
        public virtual void ScaleGUI()
        {
            screenWidth = Screen.width;
            screenHeight = Screen.height;
            currentRatio = screenWidth / screenHeight;
            scaleRatio = targetRatio / currentRatio;
            // Ratios from 1.33 to 1.34 count as 4:3. In that case screenWidth and screenHeight
            // stay at the full screen size and both offsets are 0, so a 1024x768 screen (1.3333)
            // is drawn without margins.
            if (((currentRatio < 1.33f) || (!(currentRatio <= 1.34f))))
            {
                // Worked example at 1920x1080: the ratio is 1.777, scaleRatio is 1.333/1.777 =
                // 0.75, the width becomes 1440 and the offset is (1920-1440)/2 = 240. A screen
                // narrower than 4:3 keeps its width and its height is cut to 4:3 instead.
                screenWidth *= Mathf.Min(scaleRatio, 1.0f);
                // Example at 1280x1024: the ratio is 1.25 and scaleRatio is 1.0667. The width
                // stays 1280, the height becomes 960, and guiOffsetY is (1024-960)/2 = 32.
                screenHeight /= Mathf.Max(scaleRatio, 1.0f);
                guiOffsetX = (Screen.width - screenWidth) / 2f;
                guiOffsetY = (Screen.height - screenHeight) / 2f;
            }
            else guiOffsetX = guiOffsetY = 0;

        }
    }
