/*
 * Runs a Unity IMGUI screen where the player picks a profession and a name for a character whose
 * sex is set opposite to the one stored in KreatorPostaci1Dane. It then stores the choices in
 * KreatorPostaci1DanePara and loads another scene. Awake copies the stored values in, and Update
 * re-runs ScaleGUI every frame so OnGUI always draws through a letterboxed matrix that fits the
 * current window. The save button starts a coroutine that unloads unused assets before calling
 * LoadLevel. The static losuj flag decides whether a random name is drawn once or the saved name
 * is kept.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using System.Collections;

[Serializable]
public class KreatorPostaci1Para : MonoBehaviour
{
    //GUI CURSOR
    public GUIStyle CursorNormal;
    public GUIStyle CursorPressed;
    /// <summary>
    /// Width and height, in reference GUI units, of the cursor window and its label.
    /// </summary>
    public int CursorScale = 50;

    public GUIStyle GroundStyle;
    /// <summary>
    /// Scene index passed to Application.LoadLevel once the save coroutine has unloaded assets.
    /// </summary>
    public int load_level;
    public bool skasujWpisy;
    public GUISkin guiSkin;
    //RESOLUTION
    public float HorisontalResolution;
    public float VerticalResolution;
    //TŁO
    public Texture2D Tlo;
    public Vector2 TloOffset = new Vector2(0, 0);
    //PŁEĆ
    public Texture2D[] Plec_1_Images;
    public Texture2D[] Plec_2_Images;
    public int Plec;
    public int PlecTemp;
    public Vector2 Plec_1_Offset = new Vector2(0, 0);
    public Vector2 Plec_2_Offset = new Vector2(0, 0);
    //IMIĘ
    public string Imie;
    public Vector4 ImieOffset = new Vector4(25, 25, 250, 30);
    public string[] ListaImionMeskich;
    public string[] ListaImionZenskich;
    public bool ImieLosuj;
    public int ImieNumer;
    //ZAWÓD
    public Texture2D[] Zawod_1_Images;
    public Texture2D[] Zawod_2_Images;
    public Texture2D[] Zawod_3_Images;
    public int Zawod;
    public Vector2 Zawod_1_Offset = new Vector2(0, 0);
    public Vector2 Zawod_2_Offset = new Vector2(0, 0);
    public Vector2 Zawod_3_Offset = new Vector2(0, 0);
    //ZATWIERDZENIE PROFILU
    public Vector2 ZapiszProfilOffset = new Vector2(0, 0);
    //POWRÓT
    public int numer_sceny_menu;
    public Vector2 powrot_offset;

    public int Plec1;
    public int Zawod1;
    public string Imie1;

    /// <summary>
    /// Set when the save coroutine starts, so repeated clicks on the save button don't start a
    /// second unload and load.
    /// </summary>
    private bool zwalnianie = false;
    private float screenWidth;
    private float screenHeight;
    /// <summary>
    /// 4:3, the aspect ratio ScaleGUI fits the GUI to.
    /// </summary>
    private float targetRatio = 1.3333334f;
    private float currentRatio;
    private float scaleRatio;
    private float guiOffsetX;
    private float guiOffsetY;




    public virtual void Awake()
    {

        Screen.showCursor = false;
        Plec1 = KreatorPostaci1Dane.Plec;
        Zawod1 = KreatorPostaci1Dane.Zawod;
        Imie1 = KreatorPostaci1Dane.Imie;
        // While a random name is pending, the saved profession and name are not restored, because
        // OnGUI will pick a name instead.
        if (!KreatorPostaci1DanePara.losuj)
        {
            Plec = KreatorPostaci1DanePara.Plec;
            Zawod = KreatorPostaci1DanePara.Zawod;
            Imie = KreatorPostaci1DanePara.Imie;
        }
        ScaleGUI();
    }

    public virtual void OnGUI()
    {
        GUI.skin = guiSkin;

        // Moves the origin to the letterbox offset and scales reference units to the fitted area,
        // so every Rect below is given in HorisontalResolution by VerticalResolution units.
        GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3(screenWidth / HorisontalResolution, screenHeight / VerticalResolution, 1));
        // Draws the cursor as window 500, one unit right of and below the pointer, and brings it
        // to the front so it stays above the other controls; the system cursor is hidden in Awake.
        GUI.Window(500, new Rect(Event.current.mousePosition.x + 1, Event.current.mousePosition.y + 1, CursorScale, CursorScale), WindowLoop, string.Empty, GroundStyle);
        GUI.BringWindowToFront(500);

        DrawTlo(TloOffset, Tlo);

        //PŁEĆ
        if (Plec1 == 0)
        {
            // Plec is forced to the opposite of Plec1 on every GUI pass, so a stored 0 gives 1
            // here; both branches place their picture at Plec_2_Offset.
            Plec = 1;
            GUI.Label(new Rect(Plec_2_Offset.x, Plec_2_Offset.y, Plec_2_Images[1].width, Plec_2_Images[1].height), Plec_2_Images[1]);
        }
        else if (Plec1 == 1)
        {
            Plec = 0;
            GUI.Label(new Rect(Plec_2_Offset.x, Plec_2_Offset.y, Plec_1_Images[0].width, Plec_1_Images[0].height), Plec_1_Images[0]);
        }

        //IMIĘ
        if ((KreatorPostaci1DanePara.losuj))
        {
            if (Plec == 0)
            {
                // Random.Range with integers excludes the upper bound, so a list of 5 names gives
                // an index from 0 to 4.
                ImieNumer = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(ListaImionMeskich));
                if (ImieNumer > UnityScript.Lang.Extensions.get_length(ListaImionMeskich))
                    ImieNumer = UnityScript.Lang.Extensions.get_length(ListaImionMeskich);
                Imie = ListaImionMeskich[ImieNumer];
            }
            if (Plec == 1)
            {
                ImieNumer = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(ListaImionZenskich));
                if (ImieNumer > UnityScript.Lang.Extensions.get_length(ListaImionZenskich))
                    ImieNumer = UnityScript.Lang.Extensions.get_length(ListaImionZenskich);
                Imie = ListaImionZenskich[ImieNumer];
            }
            // Cleared after one pick, so the name is drawn only once and later edits in the text
            // field are kept.
            KreatorPostaci1DanePara.losuj = false;
        }

        // The name is limited to 11 characters.
        Imie = GUI.TextField(new Rect(ImieOffset.x, ImieOffset.y, ImieOffset.z, ImieOffset.w), Imie, 11);

        // Each button is sized from its own image at the current Zawod index and sets Zawod while
        // held. With Zawod at 2, all three buttons use element 2 of their arrays, so each array
        // needs at least three entries.
        if (GUI.RepeatButton(new Rect(Zawod_1_Offset.x, Zawod_1_Offset.y, Zawod_1_Images[Zawod].width, Zawod_1_Images[Zawod].height), string.Empty))
            Zawod = 0;
        if (GUI.RepeatButton(new Rect(Zawod_2_Offset.x, Zawod_2_Offset.y, Zawod_2_Images[Zawod].width, Zawod_2_Images[Zawod].height), string.Empty))
            Zawod = 1;
        if (GUI.RepeatButton(new Rect(Zawod_3_Offset.x, Zawod_3_Offset.y, Zawod_3_Images[Zawod].width, Zawod_3_Images[Zawod].height), string.Empty))
            Zawod = 2;

        // Drawn after the buttons so the pictures sit on top; each picture changes with the
        // selected profession.
        GUI.Label(new Rect(Zawod_1_Offset.x, Zawod_1_Offset.y, Zawod_1_Images[Zawod].width, Zawod_1_Images[Zawod].height), Zawod_1_Images[Zawod]);
        GUI.Label(new Rect(Zawod_2_Offset.x, Zawod_2_Offset.y, Zawod_2_Images[Zawod].width, Zawod_2_Images[Zawod].height), Zawod_2_Images[Zawod]);
        GUI.Label(new Rect(Zawod_3_Offset.x, Zawod_3_Offset.y, Zawod_3_Images[Zawod].width, Zawod_3_Images[Zawod].height), Zawod_3_Images[Zawod]);

        //ZATWIERDZENIE PROFILU
        if (GUI.Button(new Rect(ZapiszProfilOffset.x, ZapiszProfilOffset.y, 91, 91), string.Empty, "ZapiszProfil"))
        {
            // Awake reads these saved values back the next time this scene loads, as long as losuj
            // stays false.
            KreatorPostaci1DanePara.Plec = Plec;
            KreatorPostaci1DanePara.Zawod = Zawod;
            KreatorPostaci1DanePara.Imie = Imie;
            KreatorPostaci1DanePara.losuj = false;
            if (!zwalnianie)
                StartCoroutine_Auto(ZwalnianiePamieciDalej());
        }

    }

    public virtual void Update()
    {
        ScaleGUI();
    }

    /// <summary>
    /// Cursor window content: uses the pressed style while the left mouse button is held and the
    /// normal style otherwise.
    /// </summary>
    public virtual void WindowLoop(int ID)
    {
        if (Input.GetMouseButton(0))
        {
            GUI.Label(new Rect(0, 0, CursorScale, CursorScale), string.Empty, CursorPressed);
        }
        else
        {
            GUI.Label(new Rect(0, 0, CursorScale, CursorScale), string.Empty, CursorNormal);
        }
    }

    public virtual void DrawTlo(Vector2 pos, Texture2D image)
    {
        // The background is always 1024 by 768 reference units, whatever the reference resolution
        // fields hold.
        GUI.Label(new Rect(pos.x, pos.y, 1024, 768), image);
    }

    public virtual IEnumerator ZwalnianiePamieciDalej()
    {
        zwalnianie = true;
        AsyncOperation async = Resources.UnloadUnusedAssets();
        // The next scene is loaded only after the unload operation has completed.
        yield return async;
        Debug.Log("Moje zwalnianie pamieci");
        Application.LoadLevel(load_level);
    }

    /// <summary>
    /// Fits a 4:3 area inside the window and centres it. For 1920x1080 the ratio is 1.778 and
    /// scaleRatio is 0.75, so width becomes 1440, height stays 1080 and guiOffsetX is 240. For
    /// 1280x1024 the ratio is 1.25 and scaleRatio is about 1.067, so height becomes 960 and
    /// guiOffsetY is 32.
    /// </summary>
    public virtual void ScaleGUI()
    {
        screenWidth = Screen.width;
        screenHeight = Screen.height;
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;

        // Ratios from 1.33 to 1.34 count as 4:3, so the full window is used with no offset.
        if ((currentRatio >= 1.33f) && (currentRatio <= 1.34f))
        {
            guiOffsetX = guiOffsetY = 0;
        }
        else
        {
            screenWidth *= Mathf.Min(scaleRatio, 1.0f);
            screenHeight /= Mathf.Max(scaleRatio, 1.0f);
            guiOffsetX = ((Screen.width - screenWidth) / 2);
            guiOffsetY = ((Screen.height - screenHeight) / 2);
        }
    }
}
