/*
 * Shows a still intro picture and then moves on to the scene numbered numer_sceny, or does so at
 * once when the wyjscie button is pressed. Start records the time base and sets go, so OnGUI draws
 * Tlo tinted by color_temp from the first frame. The drawing is scaled through the offsets and
 * sizes that ScaleGUI refreshes in every Update. Update fades the tint from colorCzarny to
 * colorBialy while fade_in is set, and back while fade_out is set. When the tint reaches
 * colorCzarny, ZwalnianiePamieci unloads unused assets and then loads the next scene.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
[Serializable]
public class LoaderPlansza2 : UnityEngine.MonoBehaviour
{
    public float nativeVerticalResolution;
    public float nativeHorisontalResolution;
    public UnityEngine.Texture2D Tlo;
    public UnityEngine.Vector2 TloOffset;
    public UnityEngine.Color colorCzarny;
    public UnityEngine.Color colorBialy;
    public UnityEngine.Color color_temp;
    public float duration;
    public float czas_wyswietlania;
    public bool fade_in;
    public bool fade_out;
    public float czas;
    public float lerp;
    public int numer_sceny;
    public bool go;
    /// <summary>
    /// Set by ZwalnianiePamieci so the end of the fade-out starts the unload only once, even though
    /// Update keeps reaching that branch every frame.
    /// </summary>
    private bool zwalnianie;
    private float screenWidth;
    private float screenHeight;
    private float targetRatio;
    private float currentRatio;
    private float scaleRatio;
    private float guiOffsetX;
    private float guiOffsetY;
    public LoaderPlansza2()
    {
        nativeVerticalResolution = 768f;
        nativeHorisontalResolution = 1017f;
        TloOffset = new UnityEngine.Vector2(0, 0);
        duration = 2f;
        targetRatio = 1.3333334f;
    }
    public virtual void Awake()
    {
        ScaleGUI();
    }
    public virtual void Start()
    {
        UnityEngine.Screen.showCursor = false;
        czas = UnityEngine.Time.time / duration;
        go = true;
    }
    public virtual void OnGUI()
    {
        if (go)
        {
            UnityEngine.GUI.color = color_temp;
            UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(guiOffsetX, guiOffsetY, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(screenWidth / nativeHorisontalResolution, screenHeight / nativeVerticalResolution, 1));
            DrawTlo(TloOffset, Tlo);
        }
    }
    public virtual void Update()
    {
        ScaleGUI();
        if (UnityEngine.Input.GetButtonDown("wyjscie"))
        {
            UnityEngine.Application.LoadLevel(numer_sceny);
        }
        if (go)
        {
            if (fade_out)
            {
                lerp = UnityEngine.Time.time / duration - czas;
                color_temp = UnityEngine.Color.Lerp(colorBialy, colorCzarny, lerp);
                // Color.Lerp clamps lerp at 1, so once the fade-out has run for duration seconds
                // the tint stays equal to colorCzarny.
                if (color_temp == colorCzarny && !zwalnianie)
                {
                    StartCoroutine(ZwalnianiePamieci());
                }
            }
            else if (!fade_in)
            {
                czas = UnityEngine.Time.time / duration;
            }
            if (fade_in)
            {
                lerp = UnityEngine.Time.time / duration - czas;
                color_temp = UnityEngine.Color.Lerp(colorCzarny, colorBialy, lerp);
            }
            else if (!fade_out)
            {
                czas = UnityEngine.Time.time / duration;
            }
        }
    }
    public virtual void DrawTlo(UnityEngine.Vector2 pos, UnityEngine.Texture2D image)
    {
        UnityEngine.GUI.Label(new UnityEngine.Rect(pos.x, pos.y, 1024, 768), image);
    }
    public virtual System.Collections.IEnumerator ZwalnianiePamieci()
    {
        zwalnianie = true;
        UnityEngine.AsyncOperation async = UnityEngine.Resources.UnloadUnusedAssets();
        yield return async;
        UnityEngine.Debug.Log("Moje zwalnianie pamieci");
        UnityEngine.Application.LoadLevel(numer_sceny);
    }
    /// <summary>
    /// In a portrait example at 1024x1280, the ratio is 0.8 and scaleRatio is about 1.667. The
    /// width stays 1024, the height becomes 768 and guiOffsetY is 256, which centres the 4:3 area
    /// vertically.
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
    /// <summary>
    /// Uses the same timing as LoaderPlansza1: hold for czas_wyswietlania seconds, stop the
    /// fade-in, pause 0.1 seconds so czas is reset, then start the fade-out.
    /// </summary>
    public virtual IEnumerator Main()
    {
        yield return new UnityEngine.WaitForSeconds(czas_wyswietlania);
        fade_in = false;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        fade_out = true;
    }
}
