using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class KucykLookAt : MonoBehaviour
{
    public GameObject playerLink;

    public bool lookAt;

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
