/*
 * Copies the target's position, and optionally its forward direction, onto this object every
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class FollowTransform : MonoBehaviour
{
    public Transform targetTransform;
    public bool faceForward;
    private Transform thisTransform;

    public FollowTransform()
    {
    }

    public virtual void Start()
    {
        this.thisTransform = base.transform;
    }

    public virtual void Update()
    {
        // targetTransform must be assigned, or each Update throws.
        this.thisTransform.position = this.targetTransform.position;
        if (this.faceForward)
        {
            this.thisTransform.forward = this.targetTransform.forward;
        }
    }

    public virtual void Main()
    {
    }
}
