/*
 * Each frame, switches three link objects and their separately assigned sparkle objects on or off
 * by the static CzasController.godzinaGlobal. It uses daily hour windows like the town's opening
 * hours, but holds direct Transform references instead of looking up a child by name.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GodzinyOtwarciaCR : MonoBehaviour
{
    public Transform parkWodnyLink;

    public Transform sparkleParkWodnyLink;

    public Transform cyrkLink;

    public Transform sparkleCyrkLink;

    public Transform skateParkLink;

    public Transform sparkleSkateParkLink;

    public virtual void Update()
    {
        // The parkWodnyLink pair is active for hours 7 through 19.
        if (CzasController.godzinaGlobal > 6 && CzasController.godzinaGlobal < 20)
        {
            parkWodnyLink.gameObject.active = true;
            sparkleParkWodnyLink.gameObject.active = true;
        }
        else
        {
            parkWodnyLink.gameObject.active = false;
            sparkleParkWodnyLink.gameObject.active = false;
        }
        // cyrkLink and skateParkLink share hours 7 through 23. At hour 6 or lower, all four of
        // these objects are off.
        if (CzasController.godzinaGlobal > 6 && CzasController.godzinaGlobal < 24)
        {
            cyrkLink.gameObject.active = true;
            sparkleCyrkLink.gameObject.active = true;
            skateParkLink.gameObject.active = true;
            sparkleSkateParkLink.gameObject.active = true;
        }
        else
        {
            cyrkLink.gameObject.active = false;
            sparkleCyrkLink.gameObject.active = false;
            skateParkLink.gameObject.active = false;
            sparkleSkateParkLink.gameObject.active = false;
        }
    }

    public virtual void Main()
    {
    }
}
