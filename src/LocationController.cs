/*
 * Keeps state that must outlast scene loads in static fields: lastLocation, which LocationLoad
 * reads to pick the next scene, plus studioWizazu, minigra, rodzajGry, konkurs and praca. Awake
 * resets all six, so each scene containing this component starts from these defaults.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LocationController : MonoBehaviour
{
    [NonSerialized]
    public static string lastLocation;

    [NonSerialized]
    public static bool studioWizazu;

    [NonSerialized]
    public static bool minigra;

    [NonSerialized]
    public static gry rodzajGry;

    [NonSerialized]
    public static bool konkurs;

    [NonSerialized]
    public static string praca;

    public virtual void Awake()
    {
        lastLocation = "default";
        studioWizazu = false;
        minigra = false;
        rodzajGry = gry.balansowanie;
        konkurs = false;
        praca = "brak";
    }

    public virtual void Main()
    {
    }
}
