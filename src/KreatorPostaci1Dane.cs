/*
 * Keeps the character creator's first-step choices in static fields, which outlive scene loads.
 * Awake resets them, together with KreatorPostaci2's appearance indices, so each scene containing
 * this component starts a fresh character.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class KreatorPostaci1Dane : MonoBehaviour
{
    [NonSerialized]
    public static int Plec;

    [NonSerialized]
    public static int Zawod;

    [NonSerialized]
    public static string Imie;

    [NonSerialized]
    public static bool losuj;

    public virtual void Awake()
    {
        Plec = 0;
        Zawod = 0;
        Imie = "brak";
        losuj = true;
        KreatorPostaci2.KolorSiersci = 0;
        KreatorPostaci2.KolorGrzywy = 0;
        KreatorPostaci2.KolorOgona = 0;
        KreatorPostaci2.Ubranko = 0;
        KreatorPostaci2.Tatuaz = 0;
        KreatorPostaci2.Okulary = 0;
    }

    public virtual void Main()
    {
    }
}
