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
        // While lookAt is set the pony keeps turning towards the player.
        if (lookAt)
            transform.LookAt(playerLink.transform);
    }

    public virtual void Main()
    {
    }
}
