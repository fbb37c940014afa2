/*
 * Shows a loading screen with a 14-dot bar, then frees unused assets and loads a scene by index.
 * StartLoading records the start time and the scene, and sets the static loading flag. From then
 * on, Update starts IncreaseBar every frame. IncreaseBar fills the bar over two seconds and then
 * hands off to ZwalnianiePamieci. ScaleGUI, rerun every frame, fits a centred 4:3 drawing area
 * that OnGUI draws through.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LoadingScreenController : MonoBehaviour
{
    public float HorizontalResolution;

    public float VerticalResolution;

    public Texture2D display;

    public Texture2D loadingPoint;

    public int numerSceny;

    private float fLerp;

    private float timeLerp;

    private float sizeX;

    [NonSerialized]
    public static bool loading;

    private int progress;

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
        // OnGUI draws nothing until StartLoading sets loading. The first IncreaseBar frame then
        // replaces progress with a value based on elapsed time.
        progress = 1;
        loading = false;
        ScaleGUI();
    }

    public virtual void OnGUI()
    {
        // Scales layout units so that HorizontalResolution by VerticalResolution spans the fitted
        // area, shifted by ScaleGUI's margins. With those fields at 1024 and 768, the background
        // rect fills that area exactly.
        GUI.matrix = Matrix4x4.TRS(new Vector3(guiOffsetX, guiOffsetY, 0), Quaternion.identity, new Vector3(screenWidth / HorizontalResolution, screenHeight / VerticalResolution, 1));
        if (loading)
        {
            GUI.DrawTexture(new Rect(0, 0, 1024, 768), display);
            // Dot n is drawn once progress reaches n, left to right along y 706. The spacing is 40
            // units for the first dots and about 40.3 after that.
            if (progress >= 1)
            {
                GUI.DrawTexture(new Rect(220, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
            if (progress >= 2)
            {
                GUI.DrawTexture(new Rect(260, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
            if (progress >= 3)
            {
                GUI.DrawTexture(new Rect(300, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
            if (progress >= 4)
            {
                GUI.DrawTexture(new Rect(340.3f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
            if (progress >= 5)
            {
                GUI.DrawTexture(new Rect(380.6f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
            if (progress >= 6)
            {
                GUI.DrawTexture(new Rect(420.9f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
            if (progress >= 7)
            {
                GUI.DrawTexture(new Rect(461.2f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
            if (progress >= 8)
            {
                GUI.DrawTexture(new Rect(501.5f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
            if (progress >= 9)
            {
                GUI.DrawTexture(new Rect(541.8f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
            if (progress >= 10)
            {
                GUI.DrawTexture(new Rect(582.1f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
            if (progress >= 11)
            {
                GUI.DrawTexture(new Rect(622.4f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
            if (progress >= 12)
            {
                GUI.DrawTexture(new Rect(662.7f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
            if (progress >= 13)
            {
                GUI.DrawTexture(new Rect(703, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
            if (progress >= 14)
            {
                GUI.DrawTexture(new Rect(743.3f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
            }
        }
    }

    public virtual void Update()
    {
        ScaleGUI();
        if (loading)
        {
            // Starts another IncreaseBar on every loading frame. All copies derive progress from
            // the same timeLerp, so they write the same value.
            StartCoroutine("IncreaseBar");
        }
    }

    public virtual IEnumerator IncreaseBar()
    {
        fLerp = 0;
        while (fLerp <= 1)
        {
            // Progress is elapsed time over two seconds. One second after StartLoading, fLerp is
            // 0.5 and progress is (int)(0.5 × 14) = 7, so seven dots show. Lerp clamps, so
            // progress never exceeds 14.
            fLerp = (Time.time - timeLerp) / 2;
            progress = ((int)(Mathf.Lerp(0, 1, fLerp) * 14));
            yield return null;
        }
        if (!(fLerp < 1))
        {
            StopCoroutine("IncreaseBar");
            // ZwalnianiePamieci sets zwalnianie before its first yield. Copies of IncreaseBar that
            // finish after it has started skip this call, so the unload and scene load are started
            // once.
            if (!(zwalnianie))
            {
                StartCoroutine_Auto(ZwalnianiePamieci());
            }
        }
    }

    public virtual void StartLoading(int numer)
    {
        timeLerp = Time.time;
        numerSceny = numer;
        loading = true;
    }

    public virtual IEnumerator ZwalnianiePamieci()
    {
        zwalnianie = true;
        // Loading of numerSceny waits until the asset unload has finished.
        AsyncOperation async = Resources.UnloadUnusedAssets();
        yield return async;
        Debug.Log("Moje zwalnianie pamieci");
        Application.LoadLevel(numerSceny);
    }

    public virtual void ScaleGUI()
    {
        screenWidth = Screen.width;
        screenHeight = Screen.height;
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;
        // Outside the range 1.33 to 1.34 the area is letterboxed. At 1920×1080 the ratio is about
        // 1.78 and scaleRatio is 0.75, so width becomes 1440, height stays 1080 and guiOffsetX is
        // 240. At 1024×1024 scaleRatio is about 1.33, so width stays 1024, height becomes 768 and
        // guiOffsetY is 128.
        if (currentRatio < 1.33f || !(currentRatio <= 1.34f))
        {
            screenWidth *= Mathf.Min(scaleRatio, 1.0f);
            screenHeight /= Mathf.Max(scaleRatio, 1.0f);
            guiOffsetX = (Screen.width - screenWidth) / 2f;
            guiOffsetY = (Screen.height - screenHeight) / 2f;
        }
        else guiOffsetX = guiOffsetY = 0;
    }

    public virtual void Main()
    {
    }
}
