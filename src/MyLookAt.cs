/*
 * Turns this object every frame to face the main camera, which is looked up by tag once in Awake.
 */
using UnityEngine;

[System.Serializable]
public class MyLookAt : MonoBehaviour
{
    public Camera cameraLink;

    public virtual void Awake()
    {
        cameraLink = GameObject.FindGameObjectWithTag("MainCamera").camera;
    }

    public virtual void Update()
    {
        if (cameraLink)
        {
            var temp = cameraLink.transform.position - this.transform.position;
            // Keeping only the height difference makes the target the camera's x and z at this
            // object's own height, so it turns only around the vertical axis.
            temp.x = temp.z = 0f;
            this.transform.LookAt(cameraLink.transform.position - temp);
        }
    }

    public virtual void Main()
    {
    }
}
