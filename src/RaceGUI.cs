/*
 * Draws the race HUD: a full-screen background plus the player's score and the time, read from the
 * first PlatformerController and TimerScript found at Awake. Layout uses a fixed 1024x768 space,
 * scaled into a letterboxed area by a GUI matrix that ScaleGUI recomputes every frame. The time
 * only refreshes while the static start flag is true, so before that it shows "00:00" or the last
 * value read.
 */
using UnityEngine;

[System.Serializable]
public class RaceText
{
    public string textPoints;

    public string textTime;

    public RaceText()
    {
        this.textPoints = string.Empty;
        this.textTime = string.Empty;
    }
}

[System.Serializable]
public class RaceGUI : MonoBehaviour
{
    public GUISkin guiSkin;

    public Texture2D guiImage;

    public Texture2D menuImage;

    public float nativeVerticalResolution = 768f;

    public float nativeHorizontalResolution = 1024f;

    public float score;

    public Transform pauseObject;

    private string myTime = "00:00";

    private PlatformerController playerInfo;

    private TimerScript timeInfo;

    /// <summary>
    /// Static, so its value outlives this object and scene loads until something sets it again.
    /// </summary>
    public static bool start = false;

    private float screenWidth;

    private float screenHeight;

    private float targetRatio = 1.3333334f;

    private float currentRatio;

    private float scaleRatio;

    private float guiOffsetX;
    private float guiOffsetY;

    public RaceText myText;

    public GameObject menuEscLink;

    public virtual void Awake()
    {
        playerInfo = (PlatformerController)FindObjectOfType(typeof(PlatformerController));
        if (!playerInfo)
            Debug.Log("No link to player's state manager.");
        timeInfo = (TimerScript)FindObjectOfType(typeof(TimerScript));
        if (!timeInfo)
            Debug.Log("No link to timer's state manager.");
        ScaleGUI();
    }

    public virtual void OnGUI()
    {
        GUI.skin = guiSkin;
        // Translates by the letterbox offset, then scales the 1024x768 design space to the fitted
        // area, so every Rect below is in design pixels.
        GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3(screenWidth / nativeHorizontalResolution, screenHeight / nativeVerticalResolution, 1));
        GUIStyle temp = new GUIStyle();
        temp.normal.background = guiImage;
        GUI.Label(new Rect(0, 0, 1024, 768), string.Empty, temp);
        score = playerInfo.GetScore();
        if (start)
            myTime = timeInfo.GetTime();
        // Positions are measured from the native right and bottom edges; in 1024x768 the points
        // label starts at x 804, y 693.
        GUI.Label(new Rect(nativeHorizontalResolution - 220, nativeVerticalResolution - 75, 200, 50), myText.textPoints + score);
        GUI.Label(new Rect(nativeHorizontalResolution - 850, nativeVerticalResolution - 70, 200, 50), myText.textTime + myTime);
    }

    public virtual void Update()
    {
        ScaleGUI();
    }

    public virtual void ScaleGUI()
    {
        screenWidth = Screen.width;
        screenHeight = Screen.height;
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;
        // A wider screen gets a centred 4:3 area with the full screen height, a narrower one with
        // the full width.
        if (currentRatio >= 1.33f && currentRatio <= 1.34f)
        {
            guiOffsetX = guiOffsetY = 0;
        }
        else
        {
            // For example, 1920x1080 gives ratio 1.778 and scaleRatio 0.75, so width becomes 1440,
            // height stays 1080 and the X offset is 240. 1280x1024 gives scaleRatio 1.067, so
            // width stays 1280, height becomes 960 and the Y offset is 32.
            screenWidth *= Mathf.Min(scaleRatio, 1.0f);
            screenHeight /= Mathf.Max(scaleRatio, 1.0f);
            guiOffsetX = (Screen.width - screenWidth) / 2f;
            guiOffsetY = (Screen.height - screenHeight) / 2f;
        }
    }

    public virtual void Main()
    {
    }
}
