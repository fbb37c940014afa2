/*
 * Removes baked lightmaps by day and restores them by night in the town scene. Start runs only
 * when lokacja is miasto. It records the model's first child Renderer, the Terrain under teren and
 * every active Renderer under otoczenieLink, each with its lightmapIndex. Update checks
 * CzasController.godzina against the day window of 7 to 18 and switches only when the state
 * changes. For any other lokacja nothing is cached and both switch methods do nothing.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LightmapController : MonoBehaviour
{
    public lokacje lokacja;

    public CzasController timeLink;

    public GameObject miastoModel;

    public GameObject teren;

    private int miastoOrgIndex;

    private int terenOrgIndex;

    private Renderer miastoLightmap;

    private Terrain terenLightmap;

    public GameObject otoczenieLink;

    public Renderer[] otoczenieLightmap;

    public int[] otoczenieLightmapOrg;

    private bool temp;

    /// <summary>
    /// Forces the first Update to apply the current state. Without it, a scene that starts by day
    /// would keep its baked lightmaps, because temp starts false.
    /// </summary>
    private bool firstTime = true;

    public virtual void Start()
    {
        if (lokacja == lokacje.miasto)
        {
            miastoLightmap = ((Renderer)(miastoModel.GetComponentInChildren(typeof(Renderer))));
            miastoOrgIndex = miastoLightmap.lightmapIndex;
            terenLightmap = ((Terrain)(teren.GetComponentInChildren(typeof(Terrain))));
            terenOrgIndex = terenLightmap.lightmapIndex;
            otoczenieLightmap = ((Renderer[])(otoczenieLink.GetComponentsInChildren<Renderer>() as Renderer[]));
            // The indices are stored in parallel to otoczenieLightmap, and TurnLightMapsOn
            // restores each renderer by array position. Both arrays must therefore keep the same
            // order and length.
            otoczenieLightmapOrg = new int[Extensions.get_length(otoczenieLightmap)];
            for (int i = 0; i < Extensions.get_length(otoczenieLightmap); i++)
            {
                otoczenieLightmapOrg[i] = otoczenieLightmap[i].lightmapIndex;
            }
        }
    }

    public virtual void Update()
    {
        int godzina = timeLink.godzina;
        if (godzina >= 7 && godzina < 19)
        {
            if (temp == true || firstTime == true)
            {
                TurnLightMapsOff();
                temp = false;
                firstTime = false;
            }
        }
        if (godzina < 7 || godzina >= 19)
        {
            if (!(temp) || firstTime == true)
            {
                TurnLightMapsOn();
                temp = true;
                firstTime = false;
            }
        }
    }

    public virtual void TurnLightMapsOff()
    {
        if (lokacja == lokacje.miasto)
        {
            // An index of -1 means no lightmap is applied to the renderer.
            miastoLightmap.lightmapIndex = -1;
            terenLightmap.lightmapIndex = -1;
            foreach (Renderer current in otoczenieLightmap)
            {
                current.lightmapIndex = -1;
            }
        }
    }

    public virtual void TurnLightMapsOn()
    {
        if (lokacja == lokacje.miasto)
        {
            miastoLightmap.lightmapIndex = miastoOrgIndex;
            terenLightmap.lightmapIndex = terenOrgIndex;
            for (int i = 0; i < Extensions.get_length(otoczenieLightmap); i++)
            {
                otoczenieLightmap[i].lightmapIndex = otoczenieLightmapOrg[i];
            }
        }
    }

    public virtual void Main()
    {
    }
}
