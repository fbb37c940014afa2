/*
 * Start screen showing one of two background textures and a single button. Pressing the button
 * unloads unused assets, then loads the scene number selected by the balansowanie flag. zwalnianie
 * is set as the coroutine starts, so further clicks during unloading don't start a second load.
 * Layout uses HorizontalResolution x VerticalResolution design units, fitted to the screen every
 * frame by ScaleGUI like the other menus.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class WspolneGryStartScreen : MonoBehaviour
{
    public GUISkin guiSkin;

    public Texture2D[] tloTextures;

    public Vector2 tloOffset;

    public Vector2 tloSize;

    public Vector2 grajOffset;

    public Vector2 grajSize;

    public Vector2 powrotOffset;

    public Vector2 powrotSize;

    public float HorizontalResolution;

    public float VerticalResolution;

    public int wyscigiNumerSceny;

    public int balansowanieNumerSceny;

    public bool balansowanie;

    private bool zwalnianie;

    private float screenWidth;

    private float screenHeight;

    private float targetRatio = 1.3333334f;

    private float currentRatio;

    private float scaleRatio;

    private float guiOffsetX;
    private float guiOffsetY;

    public virtual void Awake()
    {
        ScaleGUI();
    }

    public virtual void Start()
    {
        mouseMenu.enableMouse = true;
    }

    public virtual void OnGUI()
    {
        // HorizontalResolution and VerticalResolution come from the inspector and must be
        // non-zero, since the scale divides by them.
        GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3(screenWidth / HorizontalResolution, screenHeight / VerticalResolution, 1));
        GUI.skin = guiSkin;
        if (balansowanie)
            GUI.Label(new Rect(tloOffset.x, tloOffset.y, tloSize.x, tloSize.y), tloTextures[0]);
        else
            GUI.Label(new Rect(tloOffset.x, tloOffset.y, tloSize.x, tloSize.y), tloTextures[1]);
        // GUI.Button reports the release of a click; Input.GetMouseButtonUp(0) additionally
        // requires the left button to have been released this frame.
        if (GUI.Button(new Rect(powrotOffset.x, powrotOffset.y, grajSize.x, grajSize.y), string.Empty, "graj") && Input.GetMouseButtonUp(0))
        {
            if (!zwalnianie)
                StartCoroutine(ZwalnianiePamieciDalej());
        }
    }

    public virtual void Update()
    {
        ScaleGUI();
    }

    public virtual IEnumerator ZwalnianiePamieciDalej()
    {
        zwalnianie = true;
        AsyncOperation async = Resources.UnloadUnusedAssets();
        // Yielding the AsyncOperation suspends the coroutine until unloading finishes, so the
        // scene load only starts afterwards.
        yield return async;
        Debug.Log("Moje zwalnianie pamieci");
        if (balansowanie)
            Application.LoadLevel(balansowanieNumerSceny);
        else
            Application.LoadLevel(wyscigiNumerSceny);
    }

    public virtual void ScaleGUI()
    {
        screenWidth = Screen.width;
        screenHeight = Screen.height;
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;
        // Near 4:3 the width is left as it is and the offset is 0, so an offset from an earlier
        // wider screen does not stay in place.
        if (currentRatio >= 1.33f && currentRatio <= 1.34f)
        {
            guiOffsetX = guiOffsetY = 0;
        }
        else
        {
            // For example, 800x480 gives ratio 1.667 and scaleRatio 0.8, so width becomes 640,
            // height stays 480 and the offsets are 80 and 0.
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
