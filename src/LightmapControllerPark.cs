/*
 * Runs the same day/night lightmap switch as the town controller, but always, for the park. Start
 * caches the Renderer under park, the Renderer under sciana and every active Renderer below
 * otoczenieLink, each with its original lightmapIndex. Update turns them off for hours 7 to 18 and
 * back on otherwise, acting only when temp shows a change. Unity runs Start before a component's
 * first Update, and both switch methods read the arrays Start fills.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LightmapControllerPark : MonoBehaviour
{
    public CzasController timeLink;

    public GameObject park;

    public GameObject sciana;

    private int parkOrgIndex;

    private int scianaOrgIndex;

    private Renderer parkLightmap;

    private Renderer scianaLightmap;

    public GameObject otoczenieLink;

    public Renderer[] otoczenieLightmap;

    public int[] otoczenieLightmapOrg;

    /// <summary>
    /// True while the baked lightmaps are applied. It starts false.
    /// </summary>
    private bool temp;

    private bool firstTime = true;

    public new virtual void Start()
    {
        parkLightmap = ((Renderer)(park.GetComponentInChildren(typeof(Renderer))));
        parkOrgIndex = parkLightmap.lightmapIndex;
        scianaLightmap = ((Renderer)(sciana.GetComponentInChildren(typeof(Renderer))));
        scianaOrgIndex = scianaLightmap.lightmapIndex;
        otoczenieLightmap = ((Renderer[])(otoczenieLink.GetComponentsInChildren<Renderer>() as Renderer[]));
        otoczenieLightmapOrg = new int[Extensions.get_length(otoczenieLightmap)];
        for (int i = 0; i < Extensions.get_length(otoczenieLightmap); i++)
        {
            otoczenieLightmapOrg[i] = otoczenieLightmap[i].lightmapIndex;
        }
    }

    public virtual void Update()
    {
        int godzina = timeLink.godzina;
        // firstTime forces the first frame to apply its state, as in the town: a scene loaded by
        // day drops its baked state at once.
        if (godzina >= 7 && godzina < 19 && (temp == true || firstTime == true))
        {
            TurnLightMapsOff();
            temp = false;
            firstTime = false;
        }
        // There is no firstTime test here, yet the first frame at night still calls
        // TurnLightMapsOn, because temp starts false.
        if (godzina < 7 || godzina >= 19)
        {
            if (!(temp))
            {
                TurnLightMapsOn();
                temp = true;
            }
        }
    }

    public virtual void TurnLightMapsOff()
    {
        parkLightmap.lightmapIndex = -1;
        scianaLightmap.lightmapIndex = -1;
        foreach (Renderer current in otoczenieLightmap)
        {
            current.lightmapIndex = -1;
        }
    }

    public virtual void TurnLightMapsOn()
    {
        // Restores the values captured in Start, matching each renderer to its stored index by
        // array position.
        parkLightmap.lightmapIndex = parkOrgIndex;
        scianaLightmap.lightmapIndex = scianaOrgIndex;
        for (int i = 0; i < Extensions.get_length(otoczenieLightmap); i++)
        {
            otoczenieLightmap[i].lightmapIndex = otoczenieLightmapOrg[i];
        }
    }

    public virtual void Main()
    {
    }
}
