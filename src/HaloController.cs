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
    }

    public virtual void Main()
    {
    }
}
