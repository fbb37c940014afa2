/*
 * Every frame, rotates this object so its forward axis points at cameraLink's position.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LookAt : MonoBehaviour
{
    public Camera cameraLink;

    public virtual void Update()
    {
        transform.LookAt(cameraLink.transform);
    }

    public virtual void Main()
    {
    }
}
