/*
 * Textures a model by indexing three texture arrays with Siersc, Ubranie and Tatuaz and writing
 * the results to the material's _MainTex, _Ubranie and _Tatuaz slots. The LPSet setters only store
 * an index, and the textures change when UpdateData runs, so callers set the indices first and
 * then call it. Each index must lie inside its array, or the lookup throws.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ListaPrzyjaciolKucykSierscUbranieTatuaz : MonoBehaviour
{
    public Texture[] KolorSiersci_tekstury;

    public int Siersc;

    public Texture[] Ubranie_tekstury;

    public int Ubranie;

    public Texture[] Tatuaz_tekstury;

    public int Tatuaz;

    public new virtual void Start()
    {
        LPSetDefaultPosition();
        renderer.material.SetTexture("_MainTex", KolorSiersci_tekstury[Siersc]);
        renderer.material.SetTexture("_Ubranie", Ubranie_tekstury[Ubranie]);
        renderer.material.SetTexture("_Tatuaz", Tatuaz_tekstury[Tatuaz]);
    }

    public virtual void UpdateData()
    {
        renderer.material.SetTexture("_MainTex", KolorSiersci_tekstury[Siersc]);
        renderer.material.SetTexture("_Ubranie", Ubranie_tekstury[Ubranie]);
        renderer.material.SetTexture("_Tatuaz", Tatuaz_tekstury[Tatuaz]);
    }

    public virtual void LPSetSiersc(int s)
    {
        Siersc = s;
    }

    public virtual void LPSetUbranie(int u)
    {
        Ubranie = u;
    }

    public virtual void LPSetTatuaz(int t)
    {
        Tatuaz = t;
    }

    /// <summary>
    /// Differs from the default position only in height: y is 3.97 instead of -0.5, a lift of 4.47
    /// units.
    /// </summary>
    public virtual void LPSetGoodPosition()
    {
        transform.localPosition = new Vector3(-5, 3.97f, -14.33f);
    }

    public virtual void LPSetDefaultPosition()
    {
        transform.localPosition = new Vector3(-5, -0.5f, -14.33f);
    }

    public virtual void Main()
    {
    }
}
