/*
 * Keeps the pond scene's lightmaps in step with the time of day, handling only the renderers under
 * otoczenieLink. Start records each active renderer's lightmapIndex. Update sets them to -1 for
 * hours 7 to 18 and restores the recorded values otherwise, switching only when temp shows a
 * change.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LightmapControllerStaw : MonoBehaviour
{
    public CzasController timeLink;

    public GameObject otoczenieLink;

    private Renderer[] otoczenieLightmap;

    /// <summary>
    /// Parallel to otoczenieLightmap: entry i holds renderer i's index as it was in Start.
    /// </summary>
    private int[] otoczenieLightmapOrg;

    private bool temp;

    private bool firstTime = true;

    public virtual void Start()
    {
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
        // Same as the park: firstTime removes the baked lightmaps on the first frame by day.
        if (godzina >= 7 && godzina < 19 && (temp == true || firstTime == true))
        {
            TurnLightMapsOff();
            temp = false;
            firstTime = false;
        }
        if (godzina < 7 || godzina >= 19)
        {
            // Because temp starts false, the first frame at night restores the lightmaps even
            // without a firstTime test.
            if (!(temp))
            {
                TurnLightMapsOn();
                temp = true;
            }
        }
    }

    public virtual void TurnLightMapsOff()
    {
        foreach (Renderer current in otoczenieLightmap)
        {
            current.lightmapIndex = -1;
        }
    }

    public virtual void TurnLightMapsOn()
    {
        for (int i = 0; i < Extensions.get_length(otoczenieLightmap); i++)
        {
            otoczenieLightmap[i].lightmapIndex = otoczenieLightmapOrg[i];
        }
    }

    public virtual void Main()
    {
    }
}
