/*
 * Shows a credits screen drawn with immediate-mode GUI: a background texture, a back button and a
 * custom cursor, all scaled from a virtual resolution to the real screen. ScaleGUI runs in Awake
 * and in every Update, and stores the scaled size and offsets that OnGUI uses to build its GUI
 * matrix. The cursor is a small GUI window that follows the mouse, and its WindowLoop picks the
 * pressed or normal style. Pressing the back button starts ZwalnianiePamieci, which unloads unused
 * assets and then loads the scene numbered level_menu.
 */
using System;
using System.Collections;
[Serializable]
public class Credits : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIStyle CursorNormal;
    public UnityEngine.GUIStyle CursorPressed;
    public int CursorScale;
    public UnityEngine.GUIStyle GroundStyle;
    public UnityEngine.GUISkin guiSkin;
    public float HorisontalResolution;
    public float VerticalResolution;
    public UnityEngine.Texture2D Tlo;
    public UnityEngine.Vector2 TloOffset;
    public UnityEngine.Vector2 PowrotOffset;
    public int level_menu;
    /// <summary>
    /// Set when the unload coroutine starts, so further clicks on the back button start no second
    /// one.
    /// </summary>
    private bool zwalnianie;
    private float screenWidth;
    private float screenHeight;
    private float targetRatio;
    private float currentRatio;
    private float scaleRatio;
    private float guiOffsetX;
    private float guiOffsetY;
    public Credits()
    {
        CursorScale = 50;
        TloOffset = new UnityEngine.Vector2(0, 0);
        targetRatio = 1.3333334f;
    }
    public virtual void Awake()
    {
        UnityEngine.Screen.showCursor = false;
        ScaleGUI();
    }
    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = guiSkin;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(guiOffsetX, guiOffsetY, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(screenWidth / HorisontalResolution, screenHeight / VerticalResolution, 1));
        // The cursor window uses id 500 and sits one unit right of and below the mouse position,
        // which is read in the space of the matrix set just above. Its width and height are both
        // CursorScale.
        UnityEngine.GUI.Window(500, new UnityEngine.Rect(UnityEngine.Event.current.mousePosition.x + 1, UnityEngine.Event.current.mousePosition.y + 1, CursorScale, CursorScale), WindowLoop, string.Empty, GroundStyle);
        UnityEngine.GUI.BringWindowToFront(500);
        DrawTlo(TloOffset, Tlo);
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(PowrotOffset.x, PowrotOffset.y, 91, 91), string.Empty, "Powrot") && !zwalnianie)
        {
            StartCoroutine(ZwalnianiePamieci());
        }
    }
    public virtual void Update()
    {
        ScaleGUI();
    }
    public virtual void WindowLoop(int ID)
    {
        if (UnityEngine.Input.GetMouseButton(0))
        {
            UnityEngine.GUI.Label(new UnityEngine.Rect(0, 0, CursorScale, CursorScale), string.Empty, CursorPressed);
        }
        else
        {
            UnityEngine.GUI.Label(new UnityEngine.Rect(0, 0, CursorScale, CursorScale), string.Empty, CursorNormal);
        }
    }
    public virtual void DrawTlo(UnityEngine.Vector2 pos, UnityEngine.Texture2D image)
    {
        UnityEngine.GUI.Label(new UnityEngine.Rect(pos.x, pos.y, 1024, 768), image);
    }
    /// <summary>
    /// Waits for Resources.UnloadUnusedAssets to finish before loading level_menu. The flag is not
    /// cleared here.
    /// </summary>
    public virtual System.Collections.IEnumerator ZwalnianiePamieci()
    {
        zwalnianie = true;
        UnityEngine.AsyncOperation async = UnityEngine.Resources.UnloadUnusedAssets();
        yield return async;
        UnityEngine.Debug.Log("Moje zwalnianie pamieci");
        UnityEngine.Application.LoadLevel(level_menu);
    }
    /// <summary>
    /// Fits a 4:3 area into the screen by shrinking the width or the height and centring it with
    /// offsets. At 1920x1080 the ratio is 1.778 and scaleRatio is 0.75, giving width 1440, height
    /// 1080, guiOffsetX 240 and guiOffsetY 0. Ratios from 1.33 to 1.34 keep the full screen with
    /// zero offsets.
    /// </summary>
    public virtual void ScaleGUI()
    {
        screenWidth = UnityEngine.Screen.width;
        screenHeight = UnityEngine.Screen.height;
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;
        if (!(currentRatio >= 1.33f && currentRatio <= 1.34f))
        {
            screenWidth = screenWidth * UnityEngine.Mathf.Min(scaleRatio, 1.0f);
            screenHeight = screenHeight / UnityEngine.Mathf.Max(scaleRatio, 1.0f);
            guiOffsetX = (UnityEngine.Screen.width - screenWidth) / 2;
            guiOffsetY = (UnityEngine.Screen.height - screenHeight) / 2;
        }
        else guiOffsetX = guiOffsetY = 0;
    }
    public virtual void Main()
    {
    }
}
