/*
 * Runs a scenario description screen. It hides the system cursor, draws its own cursor in a window
 * that follows the mouse, draws the background for the scenario in
 * WyborScenariusza.wybrany_scenariusz, and shows back and play buttons. Layout is authored at
 * HorisontalResolution by VerticalResolution and mapped to the screen through GUI.matrix, using
 * the sizes and offsets that ScaleGUI recomputes in Awake and every Update. Each button starts a
 * coroutine that unloads unused assets before loading the next level, and zwalnianie stops a
 * second coroutine from starting.
 */
using System;
using UnityEngine;

[Serializable]
public class ScenariuszeOpisy : MonoBehaviour
{
    public GUIStyle CursorNormal;

    public GUIStyle CursorPressed;

    public int CursorScale = 50;

    public GUIStyle GroundStyle;

    public GUISkin guiSkin;

    public float HorisontalResolution;

    public float VerticalResolution;

    public void Awake()
    {
        Screen.showCursor = false;
        ScaleGUI();
    }

    public void OnGUI()
    {
        GUI.skin = guiSkin;
        // Moves the layout by the letterbox offsets and scales it by the fitted screen size over
        // the design size, so a 1024 by 768 design on a 2048 by 1536 screen is drawn twice as
        // large.
        GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0f), Quaternion.identity, new Vector3(screenWidth/ HorisontalResolution, screenHeight/ VerticalResolution, 1f));
        GUI.Window(500,new Rect(Event.current.mousePosition.x + 1f, Event.current.mousePosition.y + 1f, (float)CursorScale, (float)CursorScale), WindowLoop, string.Empty, GroundStyle);
        GUI.BringWindowToFront(500);
        // Scenario numbers start at 1, so scenario 2 uses Tlo[1], and 0 draws no background.
        if (WyborScenariusza.wybrany_scenariusz != 0) DrawTlo(new Vector2(TloOffset.x, TloOffset.y), Tlo[WyborScenariusza.wybrany_scenariusz-1]);
        if (GUI.Button(new Rect(PowrotOffset.x, PowrotOffset.y, 91f, 91f), string.Empty, "Powrot") && !zwalnianie)
        {
            StartCoroutine(ZwalnianiePamieciPowrot());
        }
        if (GUI.Button(new Rect(GrajOffset.x, GrajOffset.y, 91f, 91f), string.Empty, "Graj"))
        {
            // Scenario 3 goes to the partner creator level, and every other scenario goes to
            // location selection.
            if ((WyborScenariusza.wybrany_scenariusz == 3))
            {
                if (!this.zwalnianie)
                {
                    StartCoroutine(ZwalnianiePamieciDalejPartner());
                }
            }
            else
               if (!this.zwalnianie)
            {
                StartCoroutine(ZwalnianiePamieciDalej());
            }
        }
    }

    public Vector2 GrajOffset;

    private float guiOffsetX;
    private float guiOffsetY;
    
    private float currentRatio;

    public int level_KreatorPartnera;

    public int level_WyborLokacji;

    public int level_WyborScenariusza;

    public System.Collections.IEnumerator ZwalnianiePamieciDalej()
    {
        zwalnianie = true;
        AsyncOperation async = Resources.UnloadUnusedAssets();
        // Waiting on the unload means the next level loads only after unused assets are released.
        yield return async;
        Debug.Log("Moje zwalnianie pamieci");
        Application.LoadLevel(level_WyborLokacji);
    }

    public Vector2 PowrotOffset;

    public System.Collections.IEnumerator ZwalnianiePamieciDalejPartner()
    {
        zwalnianie = true;
        AsyncOperation async = Resources.UnloadUnusedAssets();
        yield return async;
        Debug.Log("Moje zwalnianie pamieci");
        Application.LoadLevel(level_KreatorPartnera);
    }

    public System.Collections.IEnumerator ZwalnianiePamieciPowrot()
    {
        zwalnianie = true;
        AsyncOperation async = Resources.UnloadUnusedAssets();
        yield return async;
        Debug.Log("Moje zwalnianie pamieci");
        Application.LoadLevel(level_WyborScenariusza);
    }

    public void Update()
    {
        ScaleGUI();
    }

    /// <summary>
    /// The coroutines set this flag and nothing clears it, because the level load replaces the
    /// scene.
    /// </summary>
    private bool zwalnianie;

    public Texture2D[] Tlo;

    public Vector2 TloOffset = new Vector2(0f, 0f);

    private float screenHeight;

    private float screenWidth;

    private float scaleRatio;

    /// <summary>
    /// This is 4:3.
    /// </summary>
    private float targetRatio = 1.33333337f;

    public void Main()
    {
    }

    public void DrawTlo(Vector2 pos, Texture2D image)
    {
        GUI.Label(new Rect(pos.x, pos.y,  1024f, 768f), image);
    }

    public void ScaleGUI()
    {
        screenWidth = Screen.width;
        screenHeight = Screen.height;
        currentRatio = screenWidth/screenHeight;
        scaleRatio = targetRatio/currentRatio;
        // Aspect ratios from 1.33 to 1.34 count as 4:3 and keep full width with no offset;
        // ScaleGUI returns after clearing guiOffsetX.
        if (!(currentRatio < 1.33f || !(currentRatio <= 1.34f)))
        {
            guiOffsetX = guiOffsetY = 0;
            return;
        }
        // For 1920x1080 the ratio is 1.778 and scaleRatio is 0.75, so the width becomes 1440 and
        // guiOffsetX is 240. For 1280x1024 scaleRatio is 1.067, so the height becomes 960 and
        // guiOffsetY is 32.
        screenWidth *= Mathf.Min(scaleRatio, 1.0f);
        screenHeight /= Mathf.Max(scaleRatio, 1.0f);
        guiOffsetX = (Screen.width-screenWidth)/2f;
        guiOffsetY = (Screen.height-screenHeight)/2f;
    }

    public void WindowLoop(int ID)
    {
        // Uses the pressed cursor style while the left button is held.
        if(Input.GetMouseButton(0))
            GUI.Label(new Rect(0,0,CursorScale, CursorScale), string.Empty, CursorPressed);
        else
           GUI.Label(new Rect(0, 0, CursorScale, CursorScale), string.Empty, CursorNormal);
    }
}
