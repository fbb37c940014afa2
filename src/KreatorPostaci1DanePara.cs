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

    [NonSerialized]
    public static bool losuj;

    /// <summary>
    /// Same reset as KreatorPostaci1Dane but only for this set of statics; KreatorPostaci2
    /// appearance is left untouched.
    /// </summary>
    public virtual void Awake()
    {
        Plec = 0;
        Zawod = 0;
        Imie = "brak";
        losuj = true;
    }

    public virtual void Main()
    {
    }
}
