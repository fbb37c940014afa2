/*
 * Shows the race mode menu. Either of the two mode buttons stores its mode string in the static
 * myGameType and loads the "WyscigiRace" scene. The exit button sets
 * LocationController.lastLocation to "default" and loads the scene number given in the inspector.
 * Before every scene change it sends ZapiszDane to the object named "Czas". Awake resets the
 * shared static race state and enables the menu mouse, and the GUI uses the same letterboxed
 * 1024x768 scaling as the race HUD.
 */
using UnityEngine;

[System.Serializable]
public class GameTypeText
{
    public string textLoading;

    public GameTypeText()
    {
        this.textLoading = "Ladowanie...";
    }
}

[System.Serializable]
public class RaceTypeGUI : MonoBehaviour
{
    public GUISkin gSkin;

    public Texture2D backgroundImage;

    public float nativeVerticalResolution = 768f;

    public float nativeHorizontalResolution = 1024f;

    public static string myGameType = string.Empty;

    /// <summary>
    /// Static, so it outlives this scene; Awake puts it back to 2 each time the menu opens.
    /// </summary>
    public static int racesToEnd = 2;

    private bool isLoading = false;

    public static float score = 0;

    public static float score1 = 0;

    public static float score2 = 0;

    private float screenWidth;

    private float screenHeight;

    private float targetRatio = 1.3333334f;

    private float currentRatio;

    private float scaleRatio;

    private float guiOffsetX;
    private float guiOffsetY;

    public GameTypeText myText;

    public int centrumRozrywkiNumerSceny;

    public virtual void Awake()
    {
        ScaleGUI();
        // Time.timeScale is global and persists across scene loads, so it is set back to 1 here.
        Time.timeScale = 1;
        racesToEnd = 2;
        score = 0;
        score1 = 0;
        score2 = 0;
        mouseMenu.enableMouse = true;
    }

    public virtual void OnGUI()
    {
        if (gSkin)
            GUI.skin = gSkin;
        else
            Debug.Log("StartMenuGUI: GUI Skin object missing!");
        GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3(screenWidth / nativeHorizontalResolution, screenHeight / nativeVerticalResolution, 1));
        GUIStyle temp = new GUIStyle();
        temp.normal.background = backgroundImage;
        GUI.Label(new Rect(0, 0, 1024, 768), string.Empty, temp);
        // The three buttons share x 457 and sit 125 design pixels apart (y 357, 482 and 607);
        // their looks come from the named skin styles.
        if (GUI.Button(new Rect(nativeHorizontalResolution / 2 - 55, nativeVerticalResolution / 2 - 27, 500, 80), string.Empty, "przyciskPojedynczyWyscig"))
        {
            // Needs an active object named "Czas"; if none exists, Find returns null and this call
            // throws NullReferenceException.
            GameObject.Find("Czas").SendMessage("ZapiszDane");
            myGameType = "pojedynczyWyscig";
            // isLoading is checked after the buttons in this same OnGUI call, so the loading label
            // appears immediately.
            isLoading = true;
            Application.LoadLevel("WyscigiRace");
        }

        if (GUI.Button(new Rect(nativeHorizontalResolution / 2 - 55, nativeVerticalResolution / 2 + 98, 500, 80), string.Empty, "przyciskZawody"))
        {
            GameObject.Find("Czas").SendMessage("ZapiszDane");
            myGameType = "zawody";
            isLoading = true;
            Application.LoadLevel("WyscigiRace");
        }

        if (GUI.Button(new Rect(nativeHorizontalResolution / 2 - 55, nativeVerticalResolution / 2 + 223, 500, 80), string.Empty, "przyciskWyjscie"))
        {
            GameObject.Find("Czas").SendMessage("ZapiszDane");
            LocationController.lastLocation = "default";
            Application.LoadLevel(centrumRozrywkiNumerSceny);
        }

        if (isLoading)
            GUI.Label(new Rect(nativeHorizontalResolution - 190, nativeVerticalResolution - 60, 190, 70), myText.textLoading, "wyborRozgrywkiLadowanie");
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
        // Ratios from 1.33 to 1.34 count as 4:3 and get no offset; other ratios are fitted with a
        // centred 4:3 area.
        if (currentRatio >= 1.33f && currentRatio <= 1.34f)
        {
            guiOffsetX = guiOffsetY = 0;
        }
        else
        {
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
