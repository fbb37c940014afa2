/*
 * Every frame sets the renderer's main texture from tekstury at index
 * SettingsControllerScript.wyglad. When farma is set and GUI_farma.spi is not zero, the index is
 * shifted by 3, so wyglad 1 picks entry 4.
 */
using UnityEngine;

[System.Serializable]
public class TloPodKucykaWyglad : MonoBehaviour
{
    public bool farma;

    public Texture2D[] tekstury;

    public float currentScreenWidth;

    public float currentScreenHeight;

    public float defaultRatio = 1.33f;

    public float currentRatio;

    public float multiplier;

    public virtual void Awake()
    {
    }

    public virtual void Update()
    {
        if (!farma)
            renderer.material.SetTexture("_MainTex", tekstury[(int)SettingsControllerScript.wyglad]);
        else
            if (GUI_farma.spi == 0)
            renderer.material.SetTexture("_MainTex", tekstury[(int)SettingsControllerScript.wyglad]);
        else
            renderer.material.SetTexture("_MainTex", tekstury[3 + (int)SettingsControllerScript.wyglad]);
    }

    public virtual void Main()
    {
    }
}
