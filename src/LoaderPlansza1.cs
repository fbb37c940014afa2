/*
 * Runs an intro screen that plays a movie texture and then moves on to the scene numbered
 * numer_sceny, either when the movie stops playing or when the wyjscie button is pressed. Awake
 * makes sure a _DataFiles folder exists under the persistent data path and computes the GUI
 * scaling that OnGUI uses. While go is true, OnGUI draws the Tlo texture tinted by color_temp, and
 * Update fades that tint between colorCzarny and colorBialy according to fade_in and fade_out. A
 * completed fade-out starts ZwalnianiePamieci, which unloads unused assets before loading the next
 * scene.
 */
using System;
using System.IO;
using System.Collections;
using Boo.Lang.Runtime;
[Serializable]
public class LoaderPlansza1 : UnityEngine.MonoBehaviour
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
    public UnityEngine.GameObject movieTexture;
    /// <summary>
    /// Set when the movie has stopped, so Update requests the scene load only once.
    /// </summary>
    public bool koniec;
    private bool zwalnianie;
    private float screenWidth;
    private float screenHeight;
    private float targetRatio;
    private float currentRatio;
    private float scaleRatio;
    private float guiOffsetX;
    private float guiOffsetY;
    public LoaderPlansza1()
    {
        nativeVerticalResolution = 768f;
        nativeHorisontalResolution = 1017f;
        TloOffset = new UnityEngine.Vector2(0, 0);
        duration = 2f;
        targetRatio = 1.3333334f;
    }
    public virtual void Awake()
    {
        if (!Directory.Exists(RuntimeServices.op_Addition(UnityEngine.Application.persistentDataPath, "/_DataFiles")))
        {
            DirectoryInfo directoryInfo = Directory.CreateDirectory(RuntimeServices.op_Addition(UnityEngine.Application.persistentDataPath, "/_DataFiles"));
        }
        ScaleGUI();
    }
    public virtual void Start()
    {
        UnityEngine.Screen.showCursor = false;
        czas = UnityEngine.Time.time / duration;
        // Play is called by name through late binding, because mainTexture is typed as a plain
        // texture.
        UnityScript.Lang.UnityRuntimeServices.Invoke(movieTexture.renderer.material.mainTexture, "Play", new object[] {}, typeof(UnityEngine.MonoBehaviour));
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
        if (!koniec)
        {
            if (UnityEngine.Input.GetButtonDown("wyjscie"))
            {
                UnityEngine.Application.LoadLevel(numer_sceny);
            }
            // isPlaying is also read by name. A false result marks the end and loads the next
            // scene.
            if (RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(movieTexture.renderer.material.mainTexture, "isPlaying"), false))
            {
                koniec = true;
                UnityEngine.Application.LoadLevel(numer_sceny);
            }
        }
        if (go)
        {
            if (fade_out)
            {
                // czas holds Time.time/duration from the last frame in which no fade ran, so lerp
                // is the elapsed time measured in units of duration. With duration 2 and a fade
                // starting at t=10, czas is 5. At t=11 lerp is 0.5, and at t=12 it is 1, where
                // Color.Lerp stops at colorCzarny.
                lerp = UnityEngine.Time.time / duration - czas;
                color_temp = UnityEngine.Color.Lerp(colorBialy, colorCzarny, lerp);
                if (color_temp == colorCzarny && !zwalnianie)
                {
                    StartCoroutine(ZwalnianiePamieci());
                }
            }
            else if (!fade_in)
            {
                // While neither fade runs, czas follows the current time, so the next fade starts
                // from lerp 0.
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
    /// Holds the picture for czas_wyswietlania seconds and ends the fade-in. It then waits 0.1
    /// seconds, during which Update refreshes czas, and starts the fade-out from lerp 0.
    /// </summary>
    public virtual IEnumerator Main()
    {
        yield return new UnityEngine.WaitForSeconds(czas_wyswietlania);
        fade_in = false;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        fade_out = true;
    }
}
