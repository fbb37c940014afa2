/*
 * A second character creation screen built from picture buttons. Awake restores sex, profession
 * and name from static KreatorPostaci1Dane fields unless its losuj flag is set. OnGUI draws a
 * background, the sex and profession buttons, a name field, save and back buttons, and a cursor
 * window that follows the mouse. Clicking a sex sets both random flags, so that pass picks a name
 * from the matching list. Save and back copy the picks into KreatorPostaci1Dane and clear losuj so
 * a return restores them, then unload unused assets before loading load_level or numer_sceny_menu.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class KreatorPostaci1 : MonoBehaviour
{
    /// <summary>
    /// Styles for the cursor drawn in WindowLoop; CursorScale is its square side in GUI units.
    /// </summary>
    public GUIStyle CursorNormal;
    public GUIStyle CursorPressed;
    public int CursorScale = 50;
    public GUIStyle GroundStyle;
    public int load_level;
    public bool skasujWpisy;

    public GUISkin guiSkin;
    public float HorisontalResolution;
    public float VerticalResolution;

    public Texture2D Tlo;
    public Vector2 TloOffset = new Vector2(0, 0);

    /// <summary>
    /// Indexed by Plec, so each array needs at least two entries; the texture at the current index
    /// gives both the look and the size of that button.
    /// </summary>
    public Texture2D[] Plec_1_Images;
    public Texture2D[] Plec_2_Images;
    public int Plec;
    public int PlecTemp;
    public Vector2 Plec_1_Offset = new Vector2(0, 0);
    public Vector2 Plec_2_Offset = new Vector2(0, 0);

    public String Imie;
    public Vector4 ImieOffset = new Vector4(25, 25, 250, 30);
    public String[] ListaImionMeskich;
    public String[] ListaImionZenskich;
    public bool ImieLosuj;
    public int ImieNumer;

    /// <summary>
    /// Indexed by Zawod, which takes values 0 to 2, so each array needs at least three entries.
    /// </summary>
    public Texture2D[] Zawod_1_Images;
    public Texture2D[] Zawod_2_Images;
    public Texture2D[] Zawod_3_Images;
    public int Zawod;
    public Vector2 Zawod_1_Offset = new Vector2(0, 0);
    public Vector2 Zawod_2_Offset = new Vector2(0, 0);
    public Vector2 Zawod_3_Offset = new Vector2(0, 0);

    public Vector2 ZapiszProfilOffset = new Vector2(0, 0);
    public int numer_sceny_menu;
    public Vector2 powrot_offset;
    /// <summary>
    /// Set by either scene-change coroutine so that further clicks don't start another one.
    /// </summary>
    private bool zwalnianie;

    private float screenWidth;
    private float screenHeight;
    private float targetRatio = 4.0f / 3.0f;
    private float currentRatio;
    private float scaleRatio;
    private float guiOffsetX;
    private float guiOffsetY;

    public virtual void Awake ()
    {
        // The system cursor is hidden because OnGUI draws its own in window 500.
        Screen.showCursor = false;
        if(!KreatorPostaci1Dane.losuj)
        {
            Plec = KreatorPostaci1Dane.Plec;
            Zawod = KreatorPostaci1Dane.Zawod;
            Imie = KreatorPostaci1Dane.Imie;
        }
        // Setting this alone triggers no pick; a random name is drawn only while
        // KreatorPostaci1Dane.losuj is also true.
        ImieLosuj = true;
        ScaleGUI();
    }

    public virtual void OnGUI ()
    {
        GUI.skin = guiSkin;

        // Uses the letterboxed size and offsets from ScaleGUI, so the reference layout stays
        // centred at 4:3.
        GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3(screenWidth / HorisontalResolution, screenHeight / VerticalResolution, 1));

        // Window 500 is placed one unit past the mouse and brought to front every pass so the
        // cursor stays above all other controls.
        GUI.Window(500, new Rect(Event.current.mousePosition.x + 1, Event.current.mousePosition.y + 1, CursorScale, CursorScale), WindowLoop, string.Empty, GroundStyle);
        GUI.BringWindowToFront(500);

        DrawTlo(TloOffset, Tlo);

        // The empty-text buttons catch the clicks; the labels drawn after them put the pictures on
        // the same rects.
        if(GUI.Button(new Rect(Plec_1_Offset.x, Plec_1_Offset.y, Plec_1_Images[Plec].width, Plec_1_Images[Plec].height), string.Empty))
        {
            Plec = 0;
            ImieLosuj = true;
            KreatorPostaci1Dane.losuj = true;
        }
        if(GUI.Button(new Rect(Plec_2_Offset.x, Plec_2_Offset.y, Plec_2_Images[Plec].width, Plec_2_Images[Plec].height), string.Empty))
        {
            Plec = 1;
            ImieLosuj = true;
            KreatorPostaci1Dane.losuj = true;
        }
        GUI.Label(new Rect(Plec_1_Offset.x, Plec_1_Offset.y, Plec_1_Images[Plec].width, Plec_1_Images[Plec].height), Plec_1_Images[Plec]);
        GUI.Label(new Rect(Plec_2_Offset.x, Plec_2_Offset.y, Plec_2_Images[Plec].width, Plec_2_Images[Plec].height), Plec_2_Images[Plec]);

        // Both flags are cleared after the pick, so the name stays fixed and editable until
        // another sex click.
        if(ImieLosuj && KreatorPostaci1Dane.losuj)
        {
            if(Plec == 0)
            {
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
            KreatorPostaci1Dane.losuj = false;
            ImieLosuj = false;
        }
        // The name is capped at 11 characters.
        Imie = GUI.TextField(new Rect(ImieOffset.x, ImieOffset.y, ImieOffset.z, ImieOffset.w), Imie, 11);

        // RepeatButton reports true while held, so Zawod follows whichever button is pressed.
        if(GUI.RepeatButton(new Rect(Zawod_1_Offset.x, Zawod_1_Offset.y, Zawod_1_Images[Zawod].width, Zawod_1_Images[Zawod].height), string.Empty)) Zawod = 0;
        if(GUI.RepeatButton(new Rect(Zawod_2_Offset.x, Zawod_2_Offset.y, Zawod_2_Images[Zawod].width, Zawod_2_Images[Zawod].height), string.Empty)) Zawod = 1;
        if(GUI.RepeatButton(new Rect(Zawod_3_Offset.x, Zawod_3_Offset.y, Zawod_3_Images[Zawod].width, Zawod_3_Images[Zawod].height), string.Empty)) Zawod = 2;
        GUI.Label(new Rect(Zawod_1_Offset.x, Zawod_1_Offset.y, Zawod_1_Images[Zawod].width, Zawod_1_Images[Zawod].height), Zawod_1_Images[Zawod]);
        GUI.Label(new Rect(Zawod_2_Offset.x, Zawod_2_Offset.y, Zawod_2_Images[Zawod].width, Zawod_2_Images[Zawod].height), Zawod_2_Images[Zawod]);
        GUI.Label(new Rect(Zawod_3_Offset.x, Zawod_3_Offset.y, Zawod_3_Images[Zawod].width, Zawod_3_Images[Zawod].height), Zawod_3_Images[Zawod]);

        // A 91x91 button drawn with the skin's "ZapiszProfil" style.
        if(GUI.Button(new Rect(ZapiszProfilOffset.x, ZapiszProfilOffset.y, 91, 91), string.Empty, "ZapiszProfil"))
        {
            KreatorPostaci1Dane.Plec = Plec;
            KreatorPostaci1Dane.Zawod = Zawod;
            KreatorPostaci1Dane.Imie = Imie;

            KreatorPostaci1Dane.losuj = false;

            // The flag guard stops repeated clicks from queuing a second scene load.
            if(!zwalnianie)
                StartCoroutine(ZwalnianiePamieciDalej());
        }

        if(GUI.Button(new Rect(powrot_offset.x, powrot_offset.y, 91, 91), string.Empty, "Powrot"))
        {
            KreatorPostaci1Dane.Plec = Plec;
            KreatorPostaci1Dane.Zawod = Zawod;
            KreatorPostaci1Dane.Imie = Imie;

            KreatorPostaci1Dane.losuj = false;

            if(!zwalnianie)
                StartCoroutine(ZwalnianiePamieciPowrot());
        }
    }

    public virtual void Update ()
    {
        ScaleGUI();
    }

    public virtual void WindowLoop (int ID)
    {
        // Shows the pressed style while the left mouse button is held.
        if(Input.GetMouseButton(0))
            GUI.Label(new Rect(0, 0, CursorScale, CursorScale), string.Empty, CursorPressed);
        else
            GUI.Label(new Rect(0, 0, CursorScale, CursorScale), string.Empty, CursorNormal);
    }

    public virtual void DrawTlo (Vector2 pos, Texture2D image)
    {
        // The background is drawn at a fixed 1024x768 in reference units and scaled by GUI.matrix.
        GUI.Label(new Rect(pos.x, pos.y, 1024, 768), image);
    }

    public virtual IEnumerator ZwalnianiePamieciPowrot ()
    {
        // StartCoroutine runs up to the first yield at once, so the flag is already true on the
        // next OnGUI pass.
        zwalnianie = true;
        AsyncOperation async = Resources.UnloadUnusedAssets();
        yield return async;
        Debug.Log("Moje zwalnianie pamieci");
        Application.LoadLevel(numer_sceny_menu);
    }

    public virtual IEnumerator ZwalnianiePamieciDalej ()
    {
        zwalnianie = true;
        AsyncOperation async = Resources.UnloadUnusedAssets();
        yield return async;
        Debug.Log("Moje zwalnianie pamieci");
        Application.LoadLevel(load_level);
    }

    public virtual void ScaleGUI ()
    {
        screenWidth = Screen.width;
        screenHeight = Screen.height;

        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;

        if(currentRatio < 1.33f || !(currentRatio <= 1.34f))
        {
            // Wide screens shrink the width and tall ones shrink the height: 1920x1080 gives width
            // 1440 and offset X 240; 1280x1024 (scaleRatio 1.067) gives height 960 and offset Y
            // 32.
            screenWidth *= Mathf.Min(scaleRatio, 1.0f);
            screenHeight /= Mathf.Max(scaleRatio, 1.0f);
            guiOffsetX = (Screen.width - screenWidth) / 2.0f;
            guiOffsetY = (Screen.height - screenHeight) / 2.0f;
        }
        else guiOffsetX = guiOffsetY = 0;
    }

    public virtual void Main ()
    {
    }
}
