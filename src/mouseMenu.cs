/*
 * Draws a cursor texture above other GUI or, in shooting scenes, a crosshair, and hides the system
 * cursor in Start. It fits the GUI to a 1024x768 layout using the same 4:3 rule as
 * MinigryStartScreenGUI, recomputed each Update, and can move a particle object to follow the
 * pointer.
 */
using System;

[Serializable]
public class mouseMenu : UnityEngine.MonoBehaviour
{
    [NonSerialized]
    public static bool enableMouse;
    public UnityEngine.Texture2D mouseNormal;
    public UnityEngine.Texture2D mouseClick;
    private object mouse;
    /// <summary>
    /// Offset from the pointer to the texture's corner, in 1024x768 layout units.
    /// </summary>
    public int x;
    public int y;
    public int w = 50;
    public int h = 50;
    public bool enableParticle;
    public UnityEngine.GameObject particle;
    public UnityEngine.Vector3 curScreenSpace;
    public UnityEngine.Texture2D celownik;
    public float celownikX;
    public float celownikY;
    public bool strzelnica;
    private float HorizontalResolution = 1024f;
    private float VerticalResolution = 768f;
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
        UnityEngine.Screen.showCursor = false;
    }

    public virtual void Update()
    {
        ScaleGUI();
        if (UnityEngine.Input.GetMouseButton(0))
            mouse = mouseClick;
        else
            mouse = mouseNormal;
        if (enableParticle)
        {
            // Projects the pointer onto the main camera's near clip plane so the particle sits
            // just in front of the camera; needs Camera.main and particle set.
            curScreenSpace = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, UnityEngine.Camera.main.nearClipPlane));
            particle.transform.position = curScreenSpace;
        }
    }

    public virtual void OnGUI()
    {
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(guiOffsetX, guiOffsetY, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(screenWidth / HorizontalResolution, screenHeight / VerticalResolution, 1));
        // Lower depth draws in front, so the cursor covers OnGUI output from scripts with a higher
        // depth.
        UnityEngine.GUI.depth = -9999;
        if (enableMouse)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Event.current.mousePosition.x + x, UnityEngine.Event.current.mousePosition.y + y, w, h), mouseNormal);
        else if (shootTargets.canStart && strzelnica)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Event.current.mousePosition.x + celownikX, UnityEngine.Event.current.mousePosition.y + celownikY, w, h), celownik);
    }

    public virtual void ScaleGUI()
    {
        screenWidth = UnityEngine.Screen.width;
        screenHeight = UnityEngine.Screen.height;
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;
        // Ratios from 1.33 to 1.34 count as 4:3, so 1024x768 gets scale 1 and no offset; any other
        // ratio is fitted into a centered 4:3 area.
        if (currentRatio < 1.33f || !(currentRatio <= 1.34f))
        {
            screenWidth *= UnityEngine.Mathf.Min(scaleRatio, 1.0f);
            screenHeight /= UnityEngine.Mathf.Max(scaleRatio, 1.0f);
            guiOffsetX = (UnityEngine.Screen.width - screenWidth) / 2;
            guiOffsetY = (UnityEngine.Screen.height - screenHeight) / 2;
        }
        else guiOffsetX = guiOffsetY = 0;
    }
}
