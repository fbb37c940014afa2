/*
 * Keeps a second set of the same static creator fields, separate from KreatorPostaci1Dane's, so
 * the choices for both characters survive scene loads side by side.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class KreatorPostaci1DanePara : MonoBehaviour
{
    [NonSerialized]
    public static int Plec;

    [NonSerialized]
    public static int Zawod;

    [NonSerialized]
    public static string Imie;

    /// <summary>
    /// Set to true on every Awake, like its counterpart. Imie likewise starts as the placeholder
    /// "brak" rather than null.
    /// </summary>
    [NonSerialized]
    public static bool losuj;

    /// <summary>
    /// Same reset as KreatorPostaci1Dane, for the partner's statics and KreatorPostaci2Para's
    /// appearance.
    /// </summary>
    public virtual void Awake()
    {
        Plec = 0;
        Zawod = 0;
        Imie = "brak";
        losuj = true;
        KreatorPostaci2Para.KolorSiersci = 0;
        KreatorPostaci2Para.KolorGrzywy = 0;
        KreatorPostaci2Para.KolorOgona = 0;
        KreatorPostaci2Para.Ubranko = 0;
        KreatorPostaci2Para.Tatuaz = 0;
        KreatorPostaci2Para.Okulary = 0;
    }

    public virtual void Main()
    {
    }
}
