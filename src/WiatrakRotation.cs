/*
 * Spins the object about its local negative X axis at speed degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class WiatrakRotation : MonoBehaviour {
    public float speed;

    void Update() {
        transform.Rotate(-Vector3.right * Time.deltaTime * speed);
    }
}
