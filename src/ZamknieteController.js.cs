/*
 * Draws a background, an opening-hours label and a close button inside a centered 4:3 area of the
 * window. ScaleGUI runs in Awake and again in each Update so that resolution changes are followed,
 * and it works out that area's size and offset. OnGUI turns them into a GUI matrix that maps a
 * HorizontalResolution by VerticalResolution layout onto the area. The close button sends Hide2 to
 * this object.
 */
using UnityEngine;

[System.Serializable]
public class ZamknieteController : MonoBehaviour
{
    public GUISkin guiSkin;
    public float HorizontalResolution;
    public float VerticalResolution;
    public Vector2 powrotSize;
    public Vector2 powrotOffset;
    public Texture2D tlo;
    public string godzinyOtwarciaText;
    public Vector2 godzinyOtwarciaSize;
    public Vector2 godzinyOtwarciaOffset;
    private float screenWidth;
    private float screenHeight;
    private float targetRatio = 1.3333334f;
    private float currentRatio;
    private float scaleRatio;
    private float guiOffsetX;
    private float guiOffsetY;

    public virtual void Awake ()
    {
        ScaleGUI();
    }

    public virtual void OnGUI ()
    {
        GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3(screenWidth / HorizontalResolution, screenHeight / VerticalResolution, 1));
        GUI.skin = guiSkin;
        GUI.Label(new Rect(0, 0, 1024, 768), tlo);
        GUI.Label(new Rect(godzinyOtwarciaOffset.x, godzinyOtwarciaOffset.y, godzinyOtwarciaSize.x, godzinyOtwarciaSize.y), godzinyOtwarciaText, "godzinyOtwarcia");
        // The click counts only when GUI.Button reports it and the left mouse button was released
        // in the same frame.
        if ((GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, powrotSize.x, powrotSize.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0)))
        {
            gameObject.SendMessage("Hide2");
        }
    }

    public virtual void Update ()
    {
        ScaleGUI();
    }

    public virtual void ScaleGUI ()
    {
        screenWidth = Screen.width;
        screenHeight = Screen.height;
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;
        // Aspect ratios from 1.33 to 1.34 count as 4:3. Otherwise a wider window is narrowed and a
        // taller one shortened; for example, 1920x1080 gives a ratio of 1.78, scaleRatio 0.75, a
        // width of 1440 and an x offset of 240.
        if (currentRatio < 1.33f || !(currentRatio <= 1.34f))
        {
            screenWidth = screenWidth * Mathf.Min(scaleRatio, 1.0f);
            screenHeight = screenHeight / Mathf.Max(scaleRatio, 1.0f);
            guiOffsetX = (Screen.width - screenWidth) / 2f;
            guiOffsetY = (Screen.height - screenHeight) / 2f;
        }
        else guiOffsetX = guiOffsetY = 0;
    }

    public virtual void Main ()
    {
    }
}
