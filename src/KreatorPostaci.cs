/*
 * A character creation screen built with Unity's immediate-mode GUI. Start either wipes every
 * PlayerPrefs entry (when skasujWpisy is set) or restores the chosen sex, name, profession and
 * appearance indices from PlayerPrefs into static fields. OnGUI redraws every label and toolbar
 * each frame and writes the user's picks back into those statics. The save button stores the
 * statics under the same keys Start reads, then loads scene load_level. Because the selections are
 * static, all instances share them and they keep their values across scene loads; ScaleGUI
 * recomputes aspect-ratio values at start and every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class KreatorPostaci : MonoBehaviour
{
    /// <summary>
    /// Build index of the scene loaded once the profile has been saved.
    /// </summary>
    public int load_level;
    /// <summary>
    /// When true, Start erases all PlayerPrefs instead of loading the profile, so the static
    /// selections keep whatever values they already hold.
    /// </summary>
    public bool skasujWpisy;

    public GUISkin guiSkin;
    /// <summary>
    /// Reference layout size: OnGUI scales every offset by screen size divided by these, e.g. an
    /// 800x600 layout on a 1600x1200 screen is drawn at scale 2, so both must be nonzero.
    /// </summary>
    public float HorisontalResolution;
    public float VerticalResolution;

    public String NapisPlec = "Plec";
    /// <summary>
    /// Each offset Vector4 is read as x, y, width, height of a Rect in reference-resolution units.
    /// </summary>
    public Vector4 NapisPlecOffset = new Vector4(25, 25, 250, 30);
    public String[] PlecStrings = new string[] { "ON", "ONA" };
    /// <summary>
    /// Toolbar index into PlecStrings; OnGUI takes names from ListaImionMeskich when it is 0 and
    /// from ListaImionZenskich when it is 1.
    /// </summary>
    [NonSerialized] public static int Plec;
    /// <summary>
    /// Copy of Plec from the previous pass; a mismatch in OnGUI means the user switched sex.
    /// </summary>
    public int PlecTemp;
    public Vector4 PlecOffset = new Vector4(25, 25, 250, 30);

    public String NapisImie = "Imie";
    public Vector4 NapisImieOffset = new Vector4(25, 25, 250, 30);
    [NonSerialized] public static String Imie = "text field";
    public Vector4 ImieOffset = new Vector4(25, 25, 250, 30);
    public String[] ListaImionMeskich;
    public String[] ListaImionZenskich;
    /// <summary>
    /// False tells OnGUI to replace Imie with a random name on its next pass; it is set back to
    /// true once a name is in place.
    /// </summary>
    public bool ImieLosuj;
    public int ImieNumer;

    public String NapisZawod = "Wybierz Zawód";
    public Vector4 NapisZawodOffset = new Vector4(25, 25, 250, 30);
    public String[] ZawodStrings = new string[] { "ZAWÓD 1", "ZAWÓD 2", "ZAWÓD 3" };
    [NonSerialized] public static int Zawod;
    public Vector4 ZawodOffset = new Vector4(25, 25, 250, 30);

    public String NapisKolorSiersci = "Wybierz Kolor Siersci";
    public Vector4 NapisKolorSiersciOffset = new Vector4(25, 25, 250, 30);
    public Texture[] KolorSiersciGrafiki;
    [NonSerialized] public static int KolorSiersci;
    public Vector4 KolorSiersciOffset = new Vector4(25, 25, 250, 30);

    public String NapisKolor_StylGrzywy = "Wybierz Kolor/Styl Grzywy";
    public Vector4 NapisKolor_StylGrzywyOffset = new Vector4(25, 25, 250, 30);
    public Texture[] NapisKolor_StylGrzywyGrafiki;
    [NonSerialized] public static int Kolor_StylGrzywy;
    public Vector4 Kolor_StylGrzywyOffset = new Vector4(25, 25, 250, 30);

    public String NapisKolor_StylOgona = "Wybierz Kolor/Styl Ogona";
    public Vector4 NapisKolor_StylOgonaOffset = new Vector4(25, 25, 250, 30);
    public Texture[] NapisKolor_StylOgonaGrafiki;
    [NonSerialized] public static int Kolor_StylOgona;
    public Vector4 Kolor_StylOgonaOffset = new Vector4(25, 25, 250, 30);

    public String NapisUbranka = "Wybierz Ubranko";
    public Vector4 NapisUbrankaOffset = new Vector4(25, 25, 250, 30);
    public Texture[] UbrankaGrafiki;
    [NonSerialized] public static int Ubranko;
    public Vector4 UbrankaOffset = new Vector4(25, 25, 250, 30);

    public String NapisTatuaz = "Wybierz Tatuaz";
    public Vector4 NapisTatuazOffset = new Vector4(25, 25, 250, 30);
    public Texture[] TatuazGrafiki;
    [NonSerialized] public static int Tatuaz;
    public Vector4 TatuazOffset = new Vector4(25, 25, 250, 30);

    public String NapisOkulary = "Wybierz Okulary";
    public Vector4 NapisOkularyOffset = new Vector4(25, 25, 250, 30);
    public Texture[] OkularyGrafiki;
    [NonSerialized] public static int Okulary;
    public Vector4 OkularyOffset = new Vector4(25, 25, 250, 30);

    public String NapisZapiszProfil = "ZAPISZ PROFIL";
    public Vector4 ZapiszProfilOffset = new Vector4(25, 25, 250, 30);

    private float screenWidth;
    private float screenHeight;
    /// <summary>
    /// 4:3 target ratio (about 1.333) that ScaleGUI compares the screen's width/height ratio
    /// against.
    /// </summary>
    private float targetRatio = 4.0f / 3.0f;
    private float currentRatio;
    private float scaleRatio;
    private float guiOffsetX;

    public virtual void Start ()
    {
        Screen.showCursor = true;
        if(skasujWpisy)
        {
            PlayerPrefs.DeleteAll();
        }
        else
        {
            Plec = PlayerPrefs.GetInt("Plec");
            Imie = PlayerPrefs.GetString("Imie");
            Zawod = PlayerPrefs.GetInt("Zawod");

            KolorSiersci = PlayerPrefs.GetInt("KolorSiersci");
            Kolor_StylGrzywy = PlayerPrefs.GetInt("Kolor_StylGrzywy");
            Kolor_StylOgona = PlayerPrefs.GetInt("Kolor_StylOgona");
            Ubranko = PlayerPrefs.GetInt("Ubranko");
            Tatuaz = PlayerPrefs.GetInt("Tatuaz");
            Okulary = PlayerPrefs.GetInt("Okulary");
            // Syncing PlecTemp keeps OnGUI from treating the loaded sex as a change and
            // overwriting the loaded name with a random one.
            PlecTemp = Plec;
            // A stored name suppresses the random pick; when no name was stored, OnGUI draws one
            // on its first pass.
            ImieLosuj = !String.IsNullOrEmpty(Imie);
        }
        ScaleGUI();
    }

    public virtual void OnGUI ()
    {
        GUI.skin = guiSkin;

        // The matrix maps reference coordinates to the screen, e.g. 1280x720 with a 1024x768
        // reference scales x by 1.25 and y by 0.9375.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / HorisontalResolution, Screen.height / VerticalResolution, 1));

        GUI.Label(new Rect(NapisPlecOffset.x, NapisPlecOffset.y, NapisPlecOffset.z, NapisPlecOffset.w), NapisPlec);
        Plec = GUI.Toolbar(new Rect(PlecOffset.x, PlecOffset.y, PlecOffset.z, PlecOffset.w), Plec, PlecStrings);
        // Clearing ImieLosuj on a sex change makes the block below replace the name, including any
        // typed one, with a random entry from the list matching the new sex.
        if(PlecTemp != Plec)
        {
            PlecTemp = Plec;
            ImieLosuj = false;
        }

        GUI.Label(new Rect(NapisImieOffset.x, NapisImieOffset.y, NapisImieOffset.z, NapisImieOffset.w), NapisImie);
        if(!ImieLosuj)
        {
            if(Plec == 0)
            {
                // Random.Range with int arguments excludes the upper bound, so the index falls in
                // 0..Length-1; an empty list would make the indexing throw.
                ImieNumer = UnityEngine.Random.Range(0, ListaImionMeskich.Length);
                if(ImieNumer > ListaImionMeskich.Length) { ImieNumer = ListaImionMeskich.Length; }
                Imie = ListaImionMeskich[ImieNumer];
            }
            if(Plec == 1)
            {
                ImieNumer = UnityEngine.Random.Range(0, ListaImionZenskich.Length);
                if(ImieNumer > ListaImionZenskich.Length) { ImieNumer = ListaImionZenskich.Length; }
                Imie = ListaImionZenskich[ImieNumer];
            }
            ImieLosuj = true;
        }
        // The pick only sets the starting text; the field's return value replaces Imie every
        // frame, so edits the user types are kept.
        Imie = GUI.TextField(new Rect(ImieOffset.x, ImieOffset.y, ImieOffset.z, ImieOffset.w), Imie);

        GUI.Label(new Rect(NapisZawodOffset.x, NapisZawodOffset.y, NapisZawodOffset.z, NapisZawodOffset.w), NapisZawod);
        // A toolbar returns the clicked index or, with no click, the index passed in, so the
        // static holds the selection between frames.
        Zawod = GUI.Toolbar(new Rect(ZawodOffset.x, ZawodOffset.y, ZawodOffset.z, ZawodOffset.w), Zawod, ZawodStrings);

        GUI.Label(new Rect(NapisKolorSiersciOffset.x, NapisKolorSiersciOffset.y, NapisKolorSiersciOffset.z, NapisKolorSiersciOffset.w), NapisKolorSiersci);
        // Texture toolbars: the stored index ranges over the length of the matching Grafiki array.
        KolorSiersci = GUI.Toolbar(new Rect(KolorSiersciOffset.x, KolorSiersciOffset.y, KolorSiersciOffset.z, KolorSiersciOffset.w), KolorSiersci, KolorSiersciGrafiki);

        GUI.Label(new Rect(NapisKolor_StylGrzywyOffset.x, NapisKolor_StylGrzywyOffset.y, NapisKolor_StylGrzywyOffset.z, NapisKolor_StylGrzywyOffset.w), NapisKolor_StylGrzywy);
        Kolor_StylGrzywy = GUI.Toolbar(new Rect(Kolor_StylGrzywyOffset.x, Kolor_StylGrzywyOffset.y, Kolor_StylGrzywyOffset.z, Kolor_StylGrzywyOffset.w), Kolor_StylGrzywy, NapisKolor_StylGrzywyGrafiki);

        GUI.Label(new Rect(NapisKolor_StylOgonaOffset.x, NapisKolor_StylOgonaOffset.y, NapisKolor_StylOgonaOffset.z, NapisKolor_StylOgonaOffset.w), NapisKolor_StylOgona);
        Kolor_StylOgona = GUI.Toolbar(new Rect(Kolor_StylOgonaOffset.x, Kolor_StylOgonaOffset.y, Kolor_StylOgonaOffset.z, Kolor_StylOgonaOffset.w), Kolor_StylOgona, NapisKolor_StylOgonaGrafiki);

        GUI.Label(new Rect(NapisUbrankaOffset.x, NapisUbrankaOffset.y, NapisUbrankaOffset.z, NapisUbrankaOffset.w), NapisUbranka);
        Ubranko = GUI.Toolbar(new Rect(UbrankaOffset.x, UbrankaOffset.y, UbrankaOffset.z, UbrankaOffset.w), Ubranko, UbrankaGrafiki);

        GUI.Label(new Rect(NapisTatuazOffset.x, NapisTatuazOffset.y, NapisTatuazOffset.z, NapisTatuazOffset.w), NapisTatuaz);
        Tatuaz = GUI.Toolbar(new Rect(TatuazOffset.x, TatuazOffset.y, TatuazOffset.z, TatuazOffset.w), Tatuaz, TatuazGrafiki);

        GUI.Label(new Rect(NapisOkularyOffset.x, NapisOkularyOffset.y, NapisOkularyOffset.z, NapisOkularyOffset.w), NapisOkulary);
        Okulary = GUI.Toolbar(new Rect(OkularyOffset.x, OkularyOffset.y, OkularyOffset.z, OkularyOffset.w), Okulary, OkularyGrafiki);

        if(GUI.Button(new Rect(ZapiszProfilOffset.x, ZapiszProfilOffset.y, ZapiszProfilOffset.z, ZapiszProfilOffset.w), NapisZapiszProfil))
        {
            // Keys match those Start reads, so a later Start without skasujWpisy restores exactly
            // this profile.
            PlayerPrefs.SetInt("Plec", Plec);
            PlayerPrefs.SetString("Imie", Imie);
            PlayerPrefs.SetInt("Zawod", Zawod);

            PlayerPrefs.SetInt("KolorSiersci", KolorSiersci);
            PlayerPrefs.SetInt("Kolor_StylGrzywy", Kolor_StylGrzywy);
            PlayerPrefs.SetInt("Kolor_StylOgona", Kolor_StylOgona);
            PlayerPrefs.SetInt("Ubranko", Ubranko);
            PlayerPrefs.SetInt("Tatuaz", Tatuaz);
            PlayerPrefs.SetInt("Okulary", Okulary);
            // The scene is loaded only after every value has been written.
            Application.LoadLevel(load_level);
        }
    }

    public virtual void Update ()
    {
        // Recomputing every frame lets window resizes take effect.
        ScaleGUI();
    }

    public virtual void ScaleGUI ()
    {
        screenWidth = Screen.width;
        screenHeight = Screen.height;

        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;

        // True when the ratio lies outside 1.33..1.34, i.e. not 4:3: 1920x1080 gives ratio 1.778,
        // scaleRatio 0.75, screenWidth 1440 and guiOffsetX 240, while 1024x768 (1.333) gives
        // offset 0.
        if(currentRatio < 1.33f || !(currentRatio <= 1.34f))
        {
            screenWidth *= scaleRatio;
            guiOffsetX = (Screen.width - screenWidth) / 2.0f;	
        }
        else guiOffsetX = 0;
    }

    public virtual void Main ()
    {
    }
}
