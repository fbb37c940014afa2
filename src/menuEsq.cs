/*
 * Shows a pause menu toggled by Escape, drawn in a 1024 by 768 virtual space scaled into a centred
 * 4:3 area. While it is open, each OnGUI call sets Time.timeScale to 0, turns on
 * mouseMenu.enableMouse and sets pauseMemoGame; Escape or the return button restore them, and the
 * end button also loads scene 0. ScaleGUI runs in Awake and every Update, so the GUI matrix
 * follows resolution changes.
 */
using UnityEngine;
using System;

[Serializable]
public class menuEsq : MonoBehaviour
{
    public Texture2D backgroundMenu;
    /// <summary>
    /// Virtual coordinates for all menu rectangles; GUI.matrix maps them onto the scaled area.
    /// </summary>
    private float nativeHorizontalResolution =  1024;
    private float nativeVerticalResolution =  768;
    private float posX;
    /// <summary>
    /// Size multiplier for the background texture, which is drawn centred.
    /// </summary>
    public float proportion =  2;
    public GUISkin skinGUI;
    private bool displayMenu;
    private float volum;
    /// <summary>
    /// Static, so one value is shared by every instance; while it is true, Escape does not toggle
    /// the menu.
    /// </summary>
    [NonSerialized]
    public static bool paused;
    
    public AudioClip[] sounds;
    
    //zmienne potrzebne do dzwieku
    public string lastTooltip_before =  String.Empty;
    public string lastTooltip =  String.Empty;
    
    //Powiekszenie Volumenu
    public Vector2 HorizontalSlider_position =  new Vector2(0, 0);
    public Vector2 HorizontalSlider_size =  new Vector2(0, 0);
    
    [NonSerialized]
    public static bool pauseMemoGame;
    
    public virtual void Awake() {
        ScaleGUI();
    }
    
    public virtual void Start() {
        mouseMenu.enableMouse = false;
        displayMenu =  false;
        pauseMemoGame =  false;
    }
    
    public virtual void OnGUI() {
        // Reacting to KeyUp toggles once per press instead of on each repeated KeyDown.
        if (Event.current.type == (EventType.KeyUp) && Event.current.keyCode == ( KeyCode.Escape) && !paused) {
            displayMenu = !displayMenu;
            if (!displayMenu) {
                mouseMenu.enableMouse = false;
                pauseMemoGame =  false;
                paused =  false;
                Time.timeScale = 1;
            }
        }
        GUI.skin = skinGUI;
        // Scales the 1024 by 768 space to the area from ScaleGUI and shifts it by the offsets.
        // Example: on 1920 by 1080, currentRatio is about 1.778 and scaleRatio 0.75, so
        // screenWidth is 1440, screenHeight 1080, guiOffsetX 240 and guiOffsetY 0, and both scale
        // factors are 1.40625.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero + new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3(screenWidth / nativeHorizontalResolution,screenHeight / nativeVerticalResolution, 1));
        if (displayMenu) {
            mouseMenu.enableMouse = true;
            pauseMemoGame =  true;
            Time.timeScale = 0;
            // Example: a 300 by 200 texture with proportion 2 is drawn 600 by 400 at 212, 184.
            GUI.DrawTexture(new Rect(nativeHorizontalResolution / 2 - backgroundMenu.width * proportion / 2, nativeVerticalResolution / 2 - backgroundMenu.height * proportion / 2, backgroundMenu.width * proportion, backgroundMenu.height * proportion), backgroundMenu);
            if (GUI.Button(new Rect(nativeHorizontalResolution / 2 - 130, 600, 330, 200), new GUIContent(String.Empty, "Powrot"), "previous")) {
                Time.timeScale = 1;
                mouseMenu.enableMouse = false;
                paused =  false;
                pauseMemoGame =  false;
                displayMenu = false;
            }
            if (GUI.Button(new Rect((nativeHorizontalResolution / 2) + 330, 600, 330, 200), new GUIContent(String.Empty, "Koniec"), "koniec")) {
                displayMenu = false;
                Time.timeScale = 1;
                paused =  false;
                pauseMemoGame =  false;
                Application.LoadLevel(0);
            }
            
            //Dzwiek
            lastTooltip_before = GUI.tooltip;
            // GUI.tooltip holds the hovered button's tooltip; comparing it with the last one only
            // on Repaint plays a sound once when the pointer moves onto a button, not every frame,
            // and Play is skipped while a sound is already playing.
            if (Event.current.type == (EventType.Repaint) && GUI.tooltip != lastTooltip) {
                lastTooltip = GUI.tooltip;
                if (GUI.tooltip == "Powrot") {
                    audio.clip = sounds[0];
                    if (!audio.isPlaying) {
                        audio.Play();
                    }
                }
                if (lastTooltip == "Koniec") {
                    audio.clip = sounds[1];
                    if (!audio.isPlaying) {
                        audio.Play();
                    }
                }
                
            }
            
        }
    }

    /// <summary>
    /// Running every frame keeps the size and offsets current after a window resize.
    /// </summary>
    public virtual void Update() {
        ScaleGUI();
    }
    
    // Scale GUI aspect ratio to 4:3 but use built-in GUI matrix to scale
    private float screenWidth;
    private float screenHeight;
    private float targetRatio =  1.3333334f;
    private float currentRatio;
    private float scaleRatio;
    private float guiOffsetX;
    private float guiOffsetY;
    
    public virtual void ScaleGUI() {
        // Get orginal width and height
        screenWidth = Screen.width;
        screenHeight = Screen.height;
        // Calculate ratios
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;
        // Skip scaling on 4:3 monitors for more crispy GUI rendering
        if (currentRatio < 1.33f || currentRatio > 1.34f) {
            // Calculate offset for use with translation matrix based on scaleRatio
            screenWidth *= Mathf.Min(scaleRatio, 1.0f);
            // Example: 1280 by 1024 gives currentRatio 1.25 and scaleRatio about 1.067, so the
            // width stays 1280, screenHeight becomes 960 and guiOffsetY is 32.
            screenHeight /= Mathf.Max(scaleRatio, 1.0f);
            // Calculate X axis GUI offset
            guiOffsetX = (Screen.width - screenWidth) / 2;
            guiOffsetY = (Screen.height - screenHeight) / 2;
        }
        else guiOffsetX = guiOffsetY = 0;
    }
}
