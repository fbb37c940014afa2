using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class HaloController : MonoBehaviour
{
    public Light swiatlo;

    public CzasController timeLink;

    public virtual void Update()
    {
        // The halo shines from 19:00 until before 7:00, as the lamps do.
        swiatlo.enabled = timeLink.godzina < 7 || timeLink.godzina >= 19;
    }

    public virtual void Main()
    {
    }
}
